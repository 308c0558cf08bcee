/*
 * Builds the step-data-list block header in the shared layout: total size, a two-byte element
 * count, a two-byte -1 filler, and then a start position and size for each child record in
 * ByteData order.
 */
using System.Collections.Generic;

namespace NX2K_Project_Navigator.FileIO
{
	/// <summary>
	/// ステップのデータのリスト
	/// </summary>
	public class StepDataListBinaryBlock : BinaryBlockBase
	{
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
				int ptr;
				foreach (BaseBinaryDataModel v in ByteData)
				{
					ptr = GetStartPosition(v);

					_headerData.AddRange(Int32To4Byte(ptr));
					_headerData.AddRange(Int32To4Byte(v.DataSize));
				}
				return _headerData;
			}
		}
	}
}
