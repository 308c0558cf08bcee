/*
 * Packs the per-unit data blocks into one binary initialisation file and rebuilds them from bytes.
 * HeaderData writes the total size, the element count and a -1 filler, then a start position and a
 * size for each element. SetByteData empties the element list and refills it from the chunks that
 * GetMainDataList splits out.
 */
using System.Collections.Generic;

namespace NX2K_Project_Navigator.FileIO
{
	/// <summary>
	/// 初期化データ用のバイナリデータ（ユニット毎のデータを要素とする）
	/// </summary>
	public class InitBinaryDataModel : BinaryBlockBase, IFBinaryFile
	{
		/// <summary>
		/// バイナリファイル名
		/// </summary>
		public string FileName
		{
			get
			{
				return "InitData.bin";
			}
		}

		/// <summary>
		/// バイナリファイルが存在する親フォルダ名
		/// </summary>
		public string FolderName
		{
			get
			{
				return "BinaryData";
			}
		}

		/// <summary>
		/// ヘッダー
		/// </summary>
		public override List<byte> HeaderData
		{
			get
			{
				List<byte> _headerData = new List<byte>();

				//データ全体のサイズ
				_headerData.AddRange(DataSizeToByteArray);

				//要素数
				_headerData.AddRange(Int16To2Byte(ElementCount));

				//方針幅を揃えるためのダミー
				_headerData.AddRange(Int16To2Byte(-1));

				//各要素へのポインタとサイズ
				foreach (BaseBinaryDataModel v in ByteData)
				{
					// One start-position and size pair is written per element, in ByteData order,
					// so this part of the header grows by one pair for each unit added.
					_headerData.AddRange(Int32To4Byte(GetStartPosition(v)));
					_headerData.AddRange(Int32To4Byte(v.DataSize));
				}
				return _headerData;
			}
		}

		/// <summary>
		/// バイナリデータから初期化
		/// </summary>
		public bool SetByteData(byte[] data)
		{
			// The list is emptied before parsing, so a failed parse leaves the model empty rather
			// than holding the previous elements.
			ByteData.Clear();

			List<byte[]> _dataList;
			if (!GetMainDataList(data, out _dataList))
			{
				return false;
			}

			// Each chunk becomes its own ConcreteBinaryDataModel, keeping the element order of the
			// input bytes.
			foreach (var v in _dataList)
			{
				ConcreteBinaryDataModel unitData = new ConcreteBinaryDataModel();
				unitData.AddByteArray(v);
				ByteData.Add(unitData);
			}
			return true;
		}
	}
}
