/*
 * Holds one task's binary data as three child blocks: flow information, step IDs and step data.
 * The blocks sit in ByteData at the indexes given by the private enum. The constructor creates
 * them empty, and SetByteData replaces them by splitting a byte array into three parts and each
 * part into records. HeaderData then writes each block's offset and size, so all three blocks must
 * be present.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NX2K_Project_Navigator.FileIO
{
	/// <summary>
	/// タスク用のバイナリデータ
	/// </summary>
	public class NX2KTaskBinaryData : BaseBinaryDataModel, IFBinaryFile
	{
		#region 属性

		/// <summary>
		/// データの種類分け
		/// </summary>
		private enum DATA
		{
			/// <summary>
			/// Each value is both the ByteData index read by the typed properties and the position
			/// of that part in the data SetByteData parses, so reordering the enum changes both.
			/// </summary>
			FLOWTASK_INFO,
			STEP_ID_LIST,
			STEP_DATA_LIST,
		}

		/// <summary>
		/// バイナリファイル名
		/// </summary>
		public string FileName
		{
			get
			{
				return "TaskData.bin";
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
		/// フロー情報
		/// </summary>
		public FlowTaskInfoBinaryBlock FlowTaskInfo
		{
			get
			{
				// Returns null instead of throwing when ByteData holds too few entries, as after a
				// failed SetByteData.
				if ((int)DATA.FLOWTASK_INFO < this.ByteData.Count)
				{
					return (FlowTaskInfoBinaryBlock)this.ByteData[(int)DATA.FLOWTASK_INFO];
				}
				return null;
			}
		}

		/// <summary>
		/// ステップのIDのリスト
		/// </summary>
		public StepIDListBinaryBlock StepIDList
		{
			get
			{
				if ((int)DATA.STEP_ID_LIST < this.ByteData.Count)
				{
					return (StepIDListBinaryBlock)this.ByteData[(int)DATA.STEP_ID_LIST];
				}
				return null;
			}
		}
		/// <summary>
		/// ステップのデータのリスト
		/// </summary>
		public StepDataListBinaryBlock StepDataList
		{
			get
			{
				if ((int)DATA.STEP_DATA_LIST < this.ByteData.Count)
				{
					return (StepDataListBinaryBlock)this.ByteData[(int)DATA.STEP_DATA_LIST];
				}
				return null;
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
				_headerData.AddRange(Int16To2Byte(3));

				//方針幅を揃えるためのダミー
				_headerData.AddRange(Int16To2Byte(-1));

				//各要素へのポインタとサイズ
				int ptr;
				ptr = GetStartPosition(this.FlowTaskInfo);

				_headerData.AddRange(Int32To4Byte(ptr));
				_headerData.AddRange(Int32To4Byte(this.FlowTaskInfo.DataSize));

				ptr = GetStartPosition(this.StepIDList);

				_headerData.AddRange(Int32To4Byte(ptr));
				_headerData.AddRange(Int32To4Byte(this.StepIDList.DataSize));

				ptr = GetStartPosition(this.StepDataList);

				_headerData.AddRange(Int32To4Byte(ptr));
				_headerData.AddRange(Int32To4Byte(this.StepDataList.DataSize));

				return _headerData;
			}
		}

		/// <summary>
		/// ヘッダーのサイズ
		/// </summary>
		public override int HeaderSize
		{
			get
			{
				//データ全体のサイズ（４バイト）＋要素数（２バイト）＋方針幅を揃えるためのダミー（２バイト）＋各要素のポインタ＋各要素のバイト数
				return 4 + 4 + ((ByteData.Count) * 4 + ByteData.Count * 4);
			}
		}
		#endregion

		#region public メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NX2KTaskBinaryData()
		{
			// Clearing first makes the three blocks land exactly at indexes 0, 1 and 2.
			ByteData.Clear();
			ByteData.Add(new FlowTaskInfoBinaryBlock());
			ByteData.Add(new StepIDListBinaryBlock());
			ByteData.Add(new StepDataListBinaryBlock());
		}

		/// <summary>
		/// バイナリデータから初期化
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool SetByteData(byte[] data)
		{
			bool ret = true;

			// ByteData is emptied before parsing, so a failure below leaves the object with no
			// blocks or only some of them, and the typed properties may then return null.
			ByteData.Clear();

			List<byte[]> _dataList;

			//データ全体を取得
			if (!GetMainDataList(data, out _dataList))
			{
				ret = false;
				return ret;
			}

			//要素数が異常
			if (_dataList.Count != 3)
			{
				return false;
			}

			int i = 0;

			foreach (var byteData in _dataList)
			{
				List<byte[]> _mainData;

				// Each top-level part is split again into its records. If any part fails to split,
				// false is returned and only the earlier blocks remain added.
				if (GetMainDataList(byteData, out _mainData))
				{

					switch (i)
					{
						case (int)DATA.FLOWTASK_INFO:
							FlowTaskInfoBinaryBlock outInfo = new FlowTaskInfoBinaryBlock();
							foreach (var v in _mainData)
							{
								// Flow-info records are appended to the block's own bytes, while
								// the two list blocks below wrap each record in a separate
								// ConcreteBinaryDataModel child.
								outInfo.AddByteArray(v);
							}
							ByteData.Add(outInfo);
							break;

						case (int)DATA.STEP_ID_LIST:

							StepIDListBinaryBlock outIDList = new StepIDListBinaryBlock();
							foreach (var v in _mainData)
							{
								ConcreteBinaryDataModel data1 = new ConcreteBinaryDataModel();
								data1.AddByteArray(v);

								outIDList.ByteData.Add(data1);
							}

							ByteData.Add(outIDList);
							break;

						case (int)DATA.STEP_DATA_LIST:

							StepDataListBinaryBlock outDataList = new StepDataListBinaryBlock();

							foreach (var v in _mainData)
							{
								ConcreteBinaryDataModel data1 = new ConcreteBinaryDataModel();
								data1.AddByteArray(v);

								outDataList.ByteData.Add(data1);
							}
							ByteData.Add(outDataList);

							break;
					}
				}
				else
				{
					ret = false;
					return ret;
				}

				i++;
			}

			return ret;
		}
		#endregion

	}
}
