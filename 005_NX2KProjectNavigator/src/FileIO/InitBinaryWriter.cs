/*
 * Builds one initialization byte record per unit from the project's unit, board, touch panel and
 * user memory data, and writes the result to a file. SetInitBinData calls CreateInitBinData and
 * wraps each unit's bytes in a ConcreteBinaryDataModel inside the static initData. WriteInitData
 * later passes that same static model to the base writer, so SetInitBinData must run first, and
 * every instance shares the result. Inside a unit record, each slot's board-type code picks a
 * board-specific helper that turns the board's named properties into a fixed-size parameter block.
 * Multi-byte numbers go most significant byte first: shifts do this for integers, and reversed
 * BitConverter output does it for doubles on a little-endian host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>初期化情報</summary>
    public class InitBinaryWriter : BaseBinaryWriter
    {
        #region 宣言
        private static NX2KTaskBinaryData taskData = new NX2KTaskBinaryData();

        /// <summary>
        /// バイナリモデル
        /// </summary>
        private static InitBinaryDataModel initData = new InitBinaryDataModel();

        /// <summary>
        /// プロパティ名用文字列
        /// </summary>
        public static class Msg
        {
            /// <summary>
            /// These strings serve two purposes. They are suffixes of GetProperty keys, combined
            /// with prefixes such as "ch1" or "out_bit00", and they are also the option texts
            /// matched in the switch helpers. Each one must equal the stored text exactly, or the
            /// lookup or match fails.
            /// </summary>
            public const string 非常停止時出力 = "非常停止時出力";
            public const string フィルタ使用 = "フィルタ使用";
            public const string フィルタ値 = "フィルタ値";
            public const string 保持 = "保持";
            public const string 出力パルスモード = "出力パルスモード";
            public const string FBカウント方向 = "FBカウント方向";
            public const string FB入力モード設定 = "FB入力モード設定";
            public const string ALM入力信号論理 = "ALM入力信号論理";
            public const string ORG入力信号論理 = "ORG入力信号論理";
            public const string EL入力信号論理 = "EL入力信号論理";
            public const string INP入力使用未使用 = "INP入力使用未使用";
            public const string INP入力信号論理 = "INP入力信号論理";
            public const string Z相入力信号論理 = "Z相入力信号論理";
            public const string 原点復帰方法 = "原点復帰方法";
            public const string 原点復帰方向 = "原点復帰方向";
            public const string 偏差クリア出力信号論理 = "偏差クリア出力信号論理";
            public const string EL停止モード = "EL停止モード";
            public const string 出力分解能 = "出力分解能";
            public const string 入力分解能 = "入力分解能";
            public const string 最小速度 = "最小速度";
            public const string 最大速度 = "最大速度";
            public const string 原点復帰速度 = "原点復帰速度";
            public const string 原点復帰加速時間 = "原点復帰加速時間";
            public const string 原点復帰減速時間 = "原点復帰減速時間";
            public const string 出力パルスパターン1 = "出力パルスパターン1";
            public const string 出力パルスパターン2 = "出力パルスパターン2";
            public const string 出力パルスパターン3 = "出力パルスパターン3";
            public const string 出力パルスパターン4 = "出力パルスパターン4";
            public const string 出力パルスパターン5 = "出力パルスパターン5";
            public const string 出力パルスパターン6 = "出力パルスパターン6";
            public const string 出力パルスパターン7 = "出力パルスパターン7";
            public const string 出力パルスパターン8 = "出力パルスパターン8";
            public const string 角度90度位相差1逓倍 = "90度位相差1逓倍";
            public const string 角度90度位相差2逓倍 = "90度位相差2逓倍";
            public const string 角度90度位相差4逓倍 = "90度位相差4逓倍";
            /// <summary>
            /// Half-width katakana in the name and value must stay byte-identical to the option
            /// text that GetFBInputMode compares against.
            /// </summary>
            public const string EAｶｳﾝﾄｱｯﾌﾟEBｶｳﾝﾄﾀﾞｳﾝ = "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ";
            public const string 動作1 = "動作1";
            public const string 動作2 = "動作2";
            public const string 動作3 = "動作3";
            public const string 動作1Z相使用 = "動作1(Z相使用)";
            public const string 動作2Z相使用 = "動作2(Z相使用)";
            public const string 動作3Z相使用 = "動作3(Z相使用)";
            public const string 非常停止時出力保持有効 = "非常停止時出力保持有効";
            public const string カウント方向 = "カウント方向";
            public const string 逓倍設定 = "逓倍設定";
            public const string 入力インパルスモード = "入力インパルスモード";
            public const string 分解能 = "分解能";
            public const string Z相カウンタクリア = "Z相カウンタクリア";
            public const string Z相入力論理 = "Z相入力論理";
            /// <summary>
            /// The digit comes first in each value, so these cannot be used as identifiers
            /// directly. GetMultiply maps them to codes in reverse order.
            /// </summary>
            public const string 逓倍1 = "1逓倍";
            public const string 逓倍2 = "2逓倍";
            public const string 逓倍4 = "4逓倍";
            public const string _2相パルス = "2相パルス";
            public const string パルス_方向 = "パルス/方向";
            public const string CW_CCW = "CW/CCW";
            public const string 単相パルス = "単相パルス";
            public const string _3相パルス = "3相パルス";
            public const string ボーレート = "ボーレート";
            public const string エンコード = "エンコード";
            public const string データ長 = "データ長";
            public const string ストップビット = "ストップビット";
            public const string パリティ = "パリティ";
        }
        #endregion


        /// <summary>
        /// 初期化データを設定します
        /// </summary>
        /// <param name="prjID"></param>
        /// <param name="unitManager"></param>
        /// <returns></returns>
        public bool SetInitBinData(uint[] prjID, ref UnitManager unitManager)
        {
            // Nothing in this method ever sets ret to false, so the method returns true whenever
            // it completes.
            bool ret = true;
            // The list is replaced on each call so records from an earlier call never remain.
            // Afterwards it holds one ConcreteBinaryDataModel per unit, in unit order, which is
            // what WriteInitData writes.
            initData.ByteData = new List<object>();
            byte[][] initDataArray = CreateInitBinData(prjID, ref unitManager);{
                foreach (var unitInitData in initDataArray)
                {
                    // A fresh model per unit keeps each unit's bytes a separate element of
                    // initData.ByteData.
                    var byteModel = new ConcreteBinaryDataModel();
                    
                    {
                        foreach (var cell in unitInitData)
                            {
                                byteModel.ByteData.Add(cell);
                            }
                    }
                    initData.ByteData.Add(byteModel);
                }
            }
            return ret;
        }

        /// <summary>
        /// 初期化データを作成します
        /// </summary>
        /// <param name="prjID"></param>
        /// <param name="unitManager"></param>
        /// <returns></returns>
        private byte[][] CreateInitBinData(uint[] prjID, ref UnitManager unitManager)
        {
            // One byte array per unit. Index i here holds the unit that GetHandleUnit(i + 1)
            // returns, because units are numbered from 1.
            byte[][] initDataArray = new byte[unitManager.CurrentUnitSize][];

            List<byte> byteDataList = new List<byte>();

            // Fetched once and scanned again for every unit. The address windows in the loop
            // decide which cells belong to which unit.
            UserMemoryList userMemoryList = unitManager.GetHandleUserMemory();
            // Fixed at 64 bytes, so every unit record starts with a 64-byte block. The same table
            // is copied into each unit.
            byte[] lowControllerLedState = new byte[64];
            // Overwritten by each slot's parameter block before it is copied. Its initial size of
            // one byte is never written.
            byte[] retByte = new byte[1];

            byte touchPanelCount = 0;

            // Entries for existing units are set to 1 and the rest stay 0. For example, 3 units
            // give 1,1,1 followed by 61 zeros.
            for (int i = 0; i < unitManager.CurrentUnitSize; i++)
            {
                lowControllerLedState[i] = 1;
            }

            for (int i = 0; i < unitManager.CurrentUnitSize; i++)
            {
                // The list is reused across units. Clearing it and the panel counter keeps one
                // unit's bytes and count out of the next unit's record.
                byteDataList.Clear();
                touchPanelCount = 0;

                // 1.下位コントローラの LED が点灯動作しているかどうかを初期化します
                for (int j = 0; j < lowControllerLedState.Length; j++)
                {
                    byteDataList.Add(lowControllerLedState[j]);
                }

                // 2.プロジェクト ID を高バイトから、ユニット ID が格納されている高バイトのアドレスに代入します
                for (int j = 0; j < 2; j++)
                {
                    // Each of the first two IDs is split into four bytes, most significant first.
                    // For example, 0x12345678 becomes 12 34 56 78. prjID needs at least two
                    // elements or indexing throws.
                    byteDataList.Add((byte)((prjID[j] & (0xFF000000)) >> 24));
                    byteDataList.Add((byte)((prjID[j] & (0xFF0000)) >> 16));
                    byteDataList.Add((byte)((prjID[j] & (0xFF00)) >> 8));
                    byteDataList.Add((byte)(prjID[j] & 0xFF));
                }

                // 4.装着状態データファイルにスロット 1 のボードの装着状態コードを転送します
                // 5.ユニット情報ファイルにスロット 1 の下位コントローラの属性データを転送します
                // 6.スロット#9～#16 についても 5.項と同様に、下位コントローラの属性データを転送します
                for (int j = 0; j < 15; j++)
                {
                    // Only j 0..7 map to real slots 1..8. The board's ToString() text becomes its
                    // type code, and 0xFF means no match.
                    if (0 <= j && j < 8)
                        byteDataList.Add(GetExtBoardType(unitManager.GetHandleUnit(i + 1).GetHandleBoard(j + 1).ToString()));
                    else
                        byteDataList.Add((byte)(0xFF));
                }
                // This trailing zero rounds the type table up to 16 bytes: 8 real codes, 7 filler
                // bytes and this one.
                byteDataList.Add((byte)0);


                // ７.パラメータの設定
                for (int j = 0; j < 15; j++)
                {
                    // Parameter blocks are appended back to back for slots 1..8 only, with no
                    // length prefix. A slot whose code is 0xFF contributes zero bytes, so the
                    // reader must infer each block's size from the type table.
                    if (0 <= j && j < 8)
                    {
                        // The type code is derived again from the board name rather than read from
                        // the list, so it matches the code written for the same slot above.
                        retByte = GetExtBoardParamBinData(GetExtBoardType(unitManager.GetHandleUnit(i + 1).GetHandleBoard(j + 1).ToString()), j+1, unitManager.GetHandleUnit(i + 1));
                        for (int k = 0; k < retByte.Length; k++)
                        {
                            byteDataList.Add(retByte[k]);
                        }
                    }
                }

                // ８.タッチパネル情報 
                for (int j = 0; j < unitManager.GetHandleUnit(i + 1).touchPanelList.Count; j++)
                {
                    // A first pass counts only panels whose TPkind() is not -1. The count byte is
                    // written before the entries, and the second loop emits exactly those panels.
                    if (unitManager.GetHandleUnit(i + 1).touchPanelList[j].TPkind() != (-1)) touchPanelCount++;
                }

                // Three zero bytes followed by the one-byte count make a 4-byte field.
                byteDataList.Add((byte)(0));
                byteDataList.Add((byte)(0));
                byteDataList.Add((byte)(0));

                byteDataList.Add(touchPanelCount);

                int[] ipValue = new int[4];
                int port;

                // Each counted panel adds 12 bytes: a 4-byte kind, 4 IP octets and a 4-byte port.
                for (int j = 0; j < unitManager.GetHandleUnit(i + 1).touchPanelList.Count; j++)
                {
                    if (unitManager.GetHandleUnit(i + 1).touchPanelList[j].TPkind() != (-1))
                    {
                        // TPkind() is written as 4 bytes, most significant first. For example, a
                        // kind of 3 becomes 00 00 00 03.
                        byteDataList.Add((byte)((unitManager.GetHandleUnit(i + 1).touchPanelList[j].TPkind() & 0xFF000000) >> 24));
                        byteDataList.Add((byte)((unitManager.GetHandleUnit(i + 1).touchPanelList[j].TPkind() & 0xFF0000) >> 16));
                        byteDataList.Add((byte)((unitManager.GetHandleUnit(i + 1).touchPanelList[j].TPkind() & 0xFF00) >> 8));
                        byteDataList.Add((byte)(unitManager.GetHandleUnit(i + 1).touchPanelList[j].TPkind() & 0xFF));

                        // Only the first four array elements are used. Each is cast to byte, which
                        // keeps its low 8 bits.
                        ipValue = unitManager.GetHandleUnit(i + 1).touchPanelList[j].GET_IP();
                        byteDataList.Add((byte)ipValue[0]);
                        byteDataList.Add((byte)ipValue[1]);
                        byteDataList.Add((byte)ipValue[2]);
                        byteDataList.Add((byte)ipValue[3]);
                        // If Port does not parse, port is 0 and 00 00 00 00 is written. For
                        // example, "5000" becomes 00 00 13 88.
                        int.TryParse(unitManager.GetHandleUnit(i + 1).touchPanelList[j].Port, out port);
                        byteDataList.Add((byte)((port & 0xFF000000) >> 24));
                        byteDataList.Add((byte)((port & 0xFF0000) >> 16));
                        byteDataList.Add((byte)((port & 0xFF00) >> 8));
                        byteDataList.Add((byte)(port & 0xFF));

                    }
                }

                // count is kept in step with initList, so the 4-byte count written below equals
                // the number of address/value pairs that follow.
                int count = 0;
                List<UserMemory> initList = new List<UserMemory>();
                foreach (var cell in userMemoryList.Values)
                {
                    // Only cells inside the non-volatile or volatile range are candidates; the
                    // inner test then keeps those in this unit's window: 1..40000 and
                    // 1000001..1010000, each shifted by 40000 and 10000 per unit index. For unit
                    // index 2 the windows are 80001..120000 and 1020001..1030000.
                    if (((userMemoryList.NonVolatileMemoryMinAdrs <= cell.FitAddress) && (cell.FitAddress <= userMemoryList.NonVolatileMemoryMaxAdrs))
                    || ((userMemoryList.VolatileMemoryMinAdrs <= cell.FitAddress) && (cell.FitAddress <= userMemoryList.VolatileMemoryMaxAdrs)))
                        if (((1 + 40000 * i <= cell.FitAddress) && (cell.FitAddress <= 40000 + 40000 * i))
                            || ((1000001 + 10000 * i <= cell.FitAddress) && (cell.FitAddress <= 1010000 + 10000 * i)))
                            if (cell.InitialValue != 0)
                            {
                                // Cells whose InitialValue is 0 are left out. The record lists
                                // only non-zero start values.
                                count++;
                                initList.Add(cell);
                            }
                }

                // An int gives 4 bytes, reversed to most significant first on a little-endian
                // host. For example, 3 becomes 00 00 00 03.
                byteDataList.AddRange(BitConverter.GetBytes(count).Reverse());
                foreach (var cell in initList)
                {
                    // Each entry is the address, reversed the same way, with a width set by
                    // FitAddress's type. Then comes the initial value widened to an 8-byte double.
                    byteDataList.AddRange(BitConverter.GetBytes(cell.FitAddress).Reverse());
                    byteDataList.AddRange(BitConverter.GetBytes((double)cell.InitialValue).Reverse());
                }

                // Copies the finished list into a new array, so the next unit's Clear() does not
                // affect it.
                initDataArray[i] = new byte[byteDataList.Count];
                byteDataList.ToArray().CopyTo(initDataArray[i],0);
            }
            return initDataArray;
        }

        /// <summary>
        /// 初期化ファイルを出力します
        /// </summary>
        /// <param name="prjPath"></param>
        /// <returns></returns>
        public bool WriteInitData(string prjPath)
        {
            // Paths are joined with a backslash under prjPath, using the folder and file names the
            // static model carries. The bytes written are whatever the last SetInitBinData call
            // left in initData.
            string fileDpath = prjPath + "\\" + initData.FolderName;
            string fileFpath = fileDpath + "\\" + initData.FileName;
            return writeBinData(fileDpath, fileFpath, initData);
        }

        /// <summary>
        /// 拡張ボード名から拡張ボードの種類を取得します
        /// </summary>
        /// <param name="boardName"></param>
        /// <returns></returns>
        private byte GetExtBoardType(string boardName)
        {
            // 0xFF is returned for any name not listed, including empty slots. It is also the
            // filler value used in the type table.
            byte retByte = 0xFF;
            switch (boardName)
            {
                case "P1":
                    retByte = 0x01;
                    break;
                case "P4":
                    retByte = 0x02;
                    break;
                case "IO":
                    retByte = 0x03;
                    break;
                case "AD":
                    retByte = 0x04;
                    break;
                case "DA":
                    retByte = 0x05;
                    break;
                case "CNT":
                    retByte = 0x06;
                    break;
                case "SCI":
                    retByte = 0x07;
                    break;
                case "AD2":
                    retByte = 0x08;
                    break;
                // IO(PNP) gets its own code 0x09 but shares the IO parameter builder in
                // GetExtBoardParamBinData.
                case "IO(PNP)":
                    retByte = 0x09;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// 拡張ボードの種類ごとのパラメータを取得します
        /// </summary>
        /// <param name="boardType"></param>
        /// <param name="boardIndex"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private byte[] GetExtBoardParamBinData(byte boardType, int boardIndex, Unit unit)
        {
            // Stays empty for 0xFF or any unlisted code, so that slot adds no bytes to the record.
            byte[] retBinData = new byte[0];
            switch (boardType)
            {
                case 0x01 :     // P1
                    // The axis count sets the block size: each axis adds 76 bytes (12 flag bytes
                    // and 8 doubles), so P1 gives 76 bytes and P4 gives 304.
                    retBinData = GetExtBoardParamBinData_Axis(unit.GetHandleBoard(boardIndex), 1);
                    break;
                case 0x02 :     // P4
                    retBinData = GetExtBoardParamBinData_Axis(unit.GetHandleBoard(boardIndex), 4);
                    break;
                case 0x03 :     // IO
                case 0x09:     // IO(PNP)
                    retBinData = GetExtBoardParamBinData_IO(unit.GetHandleBoard(boardIndex));
                    break;
                case 0x04 :     // AD
                    retBinData = GetExtBoardParamBinData_AD(unit.GetHandleBoard(boardIndex));
                    break;
                case 0x05 :     // DA
                    retBinData = GetExtBoardParamBinData_DA(unit.GetHandleBoard(boardIndex));
                    break;

                case 0x06 :     // CNT
                    retBinData = GetExtBoardParamBinData_Cnt(unit.GetHandleBoard(boardIndex));
                    break;
                case 0x07 :     // SCI
                    retBinData = GetExtBoardParamBinData_Sci(unit.GetHandleBoard(boardIndex));
                    break;
                case 0x08 :     // AD2
                    retBinData = GetExtBoardParamBinData_AD2(unit.GetHandleBoard(boardIndex));
                    break;
            }
            return retBinData;
        }

        /// <summary>
        /// IOボードの初期化データを取得します
        /// </summary>
        /// <param name="extBoard"></param>
        /// <returns></returns>
        private byte[] GetExtBoardParamBinData_IO(ExtensionBoard extBoard)
        {
            // The IO block is always 20 bytes: 16 output modes, a 2-byte filter value and two zero
            // bytes.
            byte[] retBinData = new byte[0];
            List<byte> byteData = new List<byte>();
            ushort filterValue = 0;

            for (int i = 0; i < 16; i++)
            {
                // Keys run from "out_bit00" through "out_bit15" plus the suffix. The property must
                // hold a string, or the cast throws.
                byteData.Add(GetSw((string)extBoard.GetProperty("out_bit" + i.ToString("00") + Msg.非常停止時出力)));
            }

            // フィルタ
            if ((bool)extBoard.GetProperty(Msg.フィルタ使用))
            {
                // If the text does not parse, filterValue is set to 0 by TryParse. For example,
                // "300" is written as 01 2C.
                ushort.TryParse((string)extBoard.GetProperty(Msg.フィルタ値), out filterValue);
            }
            else
            {
                // When filtering is off, 1 is written instead of the stored value.
                filterValue = 1;
            }
            byteData.Add((byte)((filterValue & 0xFF00) >> 8));
            byteData.Add((byte)((filterValue & 0xFF)));

            byteData.Add((byte)(0));    // コイルアドレス
            byteData.Add((byte)(0));    // Byteデータ

            retBinData = byteData.ToArray();
            return retBinData;
        }

        /// <summary>
        /// Maps an output mode text to ON=1, OFF=0 and 保持=2. Any other text, including null, also
        /// gives 0 and cannot be told apart from OFF.
        /// </summary>
        private byte GetSw(string str)
        {
            byte retByte = 0;
            switch (str)
            {
                case "ON":
                    retByte = 1;
                    break;
                case "OFF":
                    retByte = 0;
                    break;
                case Msg.保持:
                    retByte = 2;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// P1,P4ボードの初期化データを取得します
        /// </summary>
        /// <param name="extBoard"></param>
        /// <param name="axisNum"></param>
        /// <returns></returns>
        private byte[] GetExtBoardParamBinData_Axis(ExtensionBoard extBoard, int axisNum)
        {
            byte[] retBinData = new byte[0];
            List<byte> byteData = new List<byte>();
            byte[] doubleByteData;
            double doubleData = 0;

            for (int i = 1; i <= axisNum; i++)
            {
                // Keys are "ch1".."chN" plus the suffix, with N being axisNum.
                string head = "ch" + i.ToString("0");
                byteData.Add(GetOutputPulsePattern((string)extBoard.GetProperty(head + Msg.出力パルスモード)));
                // This flag is written inverted: true becomes 0 and false becomes 1, unlike the
                // ALM and ORG flags that follow.
                byteData.Add(((bool)extBoard.GetProperty(head + Msg.FBカウント方向) ? (byte)0 : (byte)1));
                byteData.Add(GetFBInputMode((string)extBoard.GetProperty(head + Msg.FB入力モード設定)));
                byteData.Add(((bool)extBoard.GetProperty(head + Msg.ALM入力信号論理)) ? (byte)1 : (byte)0);
                byteData.Add(((bool)extBoard.GetProperty(head + Msg.ORG入力信号論理)) ? (byte)1 : (byte)0);
                byteData.Add(((bool)extBoard.GetProperty(head + Msg.EL入力信号論理)) ? (byte)0 : (byte)1);   // LowActive / HighActive が逆なので反転させている
                // One byte carries three states. It is 2 when INP is unused, and otherwise 1 or 0
                // from the INP logic flag.
                byteData.Add(((bool)extBoard.GetProperty(head + Msg.INP入力使用未使用)) ? ((bool)extBoard.GetProperty(head + Msg.INP入力信号論理) ? (byte)1 : (byte)0) : (byte)2);
                byteData.Add(((bool)extBoard.GetProperty(head + Msg.Z相入力信号論理)) ? (byte)1 : (byte)0);
                byteData.Add(GetOrgRetMethod((string)extBoard.GetProperty(head + Msg.原点復帰方法)));
                byteData.Add(((bool)extBoard.GetProperty(head + Msg.原点復帰方向)) ? (byte)1 : (byte)0); // UpがTrue,DownがFalse
                byteData.Add(((bool)extBoard.GetProperty(head + Msg.偏差クリア出力信号論理)) ? (byte)1 : (byte)0);
                byteData.Add(((bool)extBoard.GetProperty(head + Msg.EL停止モード)) ? (byte)1 : (byte)0);

                // 出力／入力分解能、最小／最大速度、原点復帰速度、加速／減速時間は実数型で保持しているのでバイナリに変換し直す
                double.TryParse((string)extBoard.GetProperty(head + Msg.出力分解能), out doubleData);
                double tempdoubleData = doubleData;
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }
                double.TryParse((string)extBoard.GetProperty(head + Msg.入力分解能), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }

                double.TryParse((string)extBoard.GetProperty(head + Msg.最小速度), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData + tempdoubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }

                double.TryParse((string)extBoard.GetProperty(head + Msg.最大速度), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }

                double.TryParse((string)extBoard.GetProperty(head + Msg.最小速度), out doubleData);
                doubleData += tempdoubleData;
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }

                double.TryParse((string)extBoard.GetProperty(head + Msg.原点復帰速度), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }

                double.TryParse((string)extBoard.GetProperty(head + Msg.原点復帰加速時間), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }

                double.TryParse((string)extBoard.GetProperty(head + Msg.原点復帰減速時間), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }
            }

            retBinData = byteData.ToArray();
            return retBinData;
        }

        /// <summary>
        /// Pattern texts 1..8 map to codes 0..7. Unmatched text also gives 0, the same as pattern
        /// 1.
        /// </summary>
        private byte GetOutputPulsePattern(string str)
        {
            byte retByte = 0;

            switch (str)
            {
                case Msg.出力パルスパターン1:
                    retByte = 0;
                    break;
                case Msg.出力パルスパターン2:
                    retByte = 1;
                    break;
                case Msg.出力パルスパターン3:
                    retByte = 2;
                    break;
                case Msg.出力パルスパターン4:
                    retByte = 3;
                    break;
                case Msg.出力パルスパターン5:
                    retByte = 4;
                    break;
                case Msg.出力パルスパターン6:
                    retByte = 5;
                    break;
                case Msg.出力パルスパターン7:
                    retByte = 6;
                    break;
                case Msg.出力パルスパターン8:
                    retByte = 7;
                    break;
            }

            return retByte;
        }

        /// <summary>
        /// The three multiplication modes map to 0..2 and the EA/EB up/down mode to 3. Unknown text
        /// falls back to 0.
        /// </summary>
        private byte GetFBInputMode(string str)
        {
            byte retByte = 0;
            switch (str)
            {
                case Msg.角度90度位相差1逓倍:
                    retByte = 0;
                    break;
                case Msg.角度90度位相差2逓倍:
                    retByte = 1;
                    break;
                case Msg.角度90度位相差4逓倍:
                    retByte = 2;
                    break;
                case Msg.EAｶｳﾝﾄｱｯﾌﾟEBｶｳﾝﾄﾀﾞｳﾝ:
                    retByte = 3;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// Plain modes 動作1..3 map to 0..2 and their Z相使用 variants to 3..5. Unknown text gives 0.
        /// </summary>
        private byte GetOrgRetMethod(string str)
        {
            byte retByte = 0;
            switch (str)
            {
                case Msg.動作1:
                    retByte = 0;
                    break;
                case Msg.動作2:
                    retByte = 1;
                    break;
                case Msg.動作3:
                    retByte = 2;
                    break;
                case Msg.動作1Z相使用:
                    retByte = 3;
                    break;
                case Msg.動作2Z相使用:
                    retByte = 4;
                    break;
                case Msg.動作3Z相使用:
                    retByte = 5;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// ADボードの初期化データを取得します
        /// </summary>
        /// <param name="extBoard"></param>
        /// <returns></returns>
        private byte[] GetExtBoardParamBinData_AD(ExtensionBoard extBoard)
        {
            // The AD block is 36 bytes: range, two moving-average counts and a zero byte, then a
            // min/max double pair for each of 2 channels.
            byte[] retBinData = new byte[0];
            List<byte> byteData = new List<byte>();
            byte[] doubleByteData;
            double doubleData;

            byteData.Add(GetADRange((string)extBoard.GetProperty("Range")));
            // The property must hold a boxed byte, because unboxing to byte from any other type
            // throws.
            byteData.Add((byte)extBoard.GetProperty("ch1MoveAvgCnt"));
            byteData.Add((byte)extBoard.GetProperty("ch2MoveAvgCnt"));
            byteData.Add((byte)0);  //Unused区間

            for (int i = 1; i <= 2; i++)
            {
                double.TryParse((string)extBoard.GetProperty("ch" + i.ToString("0") + "Min"), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }
                double.TryParse((string)extBoard.GetProperty("ch" + i.ToString("0") + "Max"), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }
            }

            retBinData = byteData.ToArray();
            return retBinData;
        }

        /// <summary>
        /// AD2ボードの初期化データを取得します
        /// </summary>
        /// <param name="extBoard"></param>
        /// <returns></returns>
        private byte[] GetExtBoardParamBinData_AD2(ExtensionBoard extBoard)
        {
            // The AD2 block is 164 bytes: 4 leading zero bytes, then 20 bytes for each of 8
            // channels (range, average count, two zeros, min and max doubles).
            byte[] retBinData = new byte[0];
            List<byte> byteData = new List<byte>();
            byte[] doubleByteData;
            double doubleData;

            byteData.Add((byte)0);  // Unused区間
            byteData.Add((byte)0);  // Unused区間
            byteData.Add((byte)0);  // Unused区間
            byteData.Add((byte)0);  // Unused区間

            for (int i = 1; i <= 8; i++)
            {
                string head = "ch" + i.ToString("0");
                byteData.Add(GetADRange((string)extBoard.GetProperty(head + "InputRange")));
                byteData.Add((byte)extBoard.GetProperty(head + "MoveAvgCnt"));
                byteData.Add((byte)0);  // Unused区間
                byteData.Add((byte)0);  // Unused区間

                double.TryParse((string)extBoard.GetProperty(head + "Min"), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }
                double.TryParse((string)extBoard.GetProperty(head + "Max"), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }
            }

            retBinData = byteData.ToArray();
            return retBinData;
        }

        /// <summary>
        /// DAボードの初期化データを取得
        /// </summary>
        /// <param name="extBoard"></param>
        /// <returns></returns>
        private byte[] GetExtBoardParamBinData_DA(ExtensionBoard extBoard)
        {
            // The DA block is 64 bytes. Each of 2 channels takes 32: 3 zeros, range, min, max, 3
            // zeros, the hold flag and the emergency-stop value.
            byte[] retBinData = new byte[0];
            List<byte> byteData = new List<byte>();
            byte[] doubleByteData;
            double doubleData;

            for (int i = 1; i <= 2; i++)
            {
                byteData.Add((byte)0);
                byteData.Add((byte)0);
                byteData.Add((byte)0);

                byteData.Add(GetDARange((string)extBoard.GetProperty("ch" + i.ToString("0") + "Range")));

                // 最小値、最大値の２つ
                double.TryParse((string)extBoard.GetProperty("ch" + i.ToString("0") + "Min"), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }
                double.TryParse((string)extBoard.GetProperty("ch" + i.ToString("0") + "Max"), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }

                byteData.Add((byte)0);
                byteData.Add((byte)0);
                byteData.Add((byte)0);

                // The hold flag shares a 4-byte group with the three zeros before it, followed by
                // the emergency-stop output value as a double.
                byteData.Add((((bool)extBoard.GetProperty("ch" + i.ToString("0") + Msg.非常停止時出力保持有効)) ? (byte)1 : (byte)0));

                double.TryParse((string)extBoard.GetProperty("ch" + i.ToString("0") + Msg.非常停止時出力), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }
            }

            retBinData = byteData.ToArray();
            return retBinData;
        }

        /// <summary>
        /// Reverse lookup from range text to its key in NX2KLibrary.ADInputRangeData, taking the
        /// first match. Unknown text gives 0, and the key is cast to byte.
        /// </summary>
        private byte GetADRange(string str)
        {
            byte retByte = 0;
            if (NX2KLibrary.ADInputRangeData.ContainsValue(str))
                retByte = (byte)NX2KLibrary.ADInputRangeData.FirstOrDefault(x => x.Value == str).Key;

            return retByte;
        }

        /// <summary>
        /// Same reverse lookup as GetADRange but against DAInputRangeData, also returning 0 on no
        /// match.
        /// </summary>
        private byte GetDARange(string str)
        {
            byte retByte = 0;
            if (NX2KLibrary.DAInputRangeData.ContainsValue(str))
                retByte = (byte)NX2KLibrary.DAInputRangeData.FirstOrDefault(x => x.Value == str).Key;
            return retByte;
        }

        /// <summary>
        /// CNT ボードの初期化データを取得します
        /// </summary>
        /// <param name="extBoard"></param>
        /// <returns></returns>
        private byte[] GetExtBoardParamBinData_Cnt(ExtensionBoard extBoard)
        {
            // The CNT block is 64 bytes. Each of 4 channels takes 16: mode, direction, a zero,
            // multiplication, the resolution double, two Z-phase flags and two zeros.
            byte[] retBinData = new byte[0];
            List<byte> byteData = new List<byte>();
            double doubleData;
            byte[] doubleByteData;

            for (int i = 1; i <= 4; i++)
            {
                string head = "ch" + i.ToString("0");
                byteData.Add(GetPulseInputMethod((string)extBoard.GetProperty(head + Msg.入力インパルスモード)));
                // Count direction is inverted, with true written as 0. The Z相入力論理 flag below is
                // inverted in the same way, while Z相カウンタクリア is not.
                byteData.Add((((bool)extBoard.GetProperty(head + Msg.カウント方向)) ? (byte)0 : (byte)1));
                byteData.Add((byte)0);  // Unused
                byteData.Add(GetMultiply((string)extBoard.GetProperty(head + Msg.逓倍設定)));
                double.TryParse((string)extBoard.GetProperty(head + Msg.分解能), out doubleData);
                doubleByteData = BitConverter.GetBytes(doubleData);
                for (int j = doubleByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(doubleByteData[j]);
                }

                byteData.Add((((bool)extBoard.GetProperty(head + Msg.Z相カウンタクリア)) ? (byte)1 : (byte)0));
                byteData.Add((((bool)extBoard.GetProperty(head + Msg.Z相入力論理)) ? (byte)0 : (byte)1));
                byteData.Add((byte)0);  // Unused
                byteData.Add((byte)0);  // Unused
            }

            retBinData = byteData.ToArray();
            return retBinData;
        }

        /// <summary>
        /// The mapping runs in reverse: 1逓倍 gives 2, 2逓倍 gives 1 and 4逓倍 gives 0. Unknown text also
        /// gives 0, the same as 4逓倍.
        /// </summary>
        private byte GetMultiply(string str)
        {
            byte retByte = 0;
            switch (str)
            {
                case Msg.逓倍1:
                    retByte = 2;    // 1逓倍
                    break;
                case Msg.逓倍2:
                    retByte = 1;    // 2逓倍
                    break;
                case Msg.逓倍4:
                    retByte = 0;    // 4逓倍
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// The five input modes map to 0..4 in declaration order. Unknown text gives 0, the same as
        /// 2相パルス.
        /// </summary>
        private byte GetPulseInputMethod(string str)
        {
            byte retByte = 0;
            switch (str)
            {
                case Msg._2相パルス:
                    retByte = 0;
                    break;
                case Msg.パルス_方向:
                    retByte = 1;
                    break;
                case Msg.CW_CCW:
                    retByte = 2;
                    break;
                case Msg.単相パルス:
                    retByte = 3;
                    break;
                case Msg._3相パルス:
                    retByte = 4;
                    break;
            }
            return retByte;
        }

        /// <summary>
        /// SCI ボードの初期化データを取得
        /// </summary>
        /// <param name="extBoard"></param>
        /// <returns></returns>
        private byte[] GetExtBoardParamBinData_Sci(ExtensionBoard extBoard)
        {
            // The SCI block is 80 bytes, 20 per channel: 4-byte baud rate, 4 start-code bytes, 4
            // end-code bytes, two lengths, encoding, data length, stop bits, parity and two zeros.
            byte[] retBinData = new byte[0];
            List<byte> byteData = new List<byte>();
            byte[] ushortByteData;
            char ch;

            for (int i = 1; i <= 4; i++)
            {
                string head = "ch" + i.ToString("0");
                // The baud rate is stored as a boxed int and written as 4 bytes. For example, 9600
                // becomes 00 00 25 80.
                ushortByteData = BitConverter.GetBytes((int)extBoard.GetProperty(head + Msg.ボーレート));
                for (int j = ushortByteData.Length - 1; 0 <= j; j--)
                {
                    byteData.Add(ushortByteData[j]);
                }
                // extBoard must be an SCIBoard, or the cast throws. Codes longer than 4 characters
                // are cut to 4 and shorter ones are padded with zeros, and each char keeps only
                // its low 8 bits.
                List<char> charList = ((SCIBoard)extBoard).GetStartCodeAsciiList(i);
                for (int j = 0; j < 4; j++)
                {
                    if (j < charList.Count())
                        byteData.Add((byte)charList[j]);
                    else
                        byteData.Add((byte)0);
                }
                List<char> charList2 = ((SCIBoard)extBoard).GetEndCodeAsciiList(i);
                for (int j = 0; j < 4; j++)
                {
                    if (j < charList2.Count())
                        byteData.Add((byte)charList2[j]);
                    else
                        byteData.Add((byte)0);
                }
                // The lengths come from the board itself, separately from the 4-byte code fields,
                // and are cast to byte.
                byteData.Add((byte)(((SCIBoard)extBoard).GetStartCodeLength(i)));
                byteData.Add((byte)(((SCIBoard)extBoard).GetEndCodeLength(i)));


                // The encoding is stored as a boxed char and written as one byte, keeping its low
                // 8 bits.
                ch = (char)extBoard.GetProperty(head + Msg.エンコード);

                byteData.Add((byte)ch);
                // Only element [0] of the int's bytes is kept, which is the lowest byte on a
                // little-endian host. For example, a data length of 8 is written as 08.
                byteData.Add(BitConverter.GetBytes((int)extBoard.GetProperty(head + Msg.データ長))[0]);
                byteData.Add(BitConverter.GetBytes((int)extBoard.GetProperty(head + Msg.ストップビット))[0]);

                string str = (string)extBoard.GetProperty(head + Msg.パリティ);

                // EVEN becomes 2 and ODD becomes 1. Any other text, including null, becomes 0.
                if (str == "EVEN")
                    byteData.Add((byte)0x2);
                else if (str == "ODD")
                    byteData.Add((byte)0x1);
                else
                    byteData.Add((byte)0);

                byteData.Add((byte)0);  // Unused
                byteData.Add((byte)0);  // Unused
            }

            retBinData = byteData.ToArray();
            return retBinData;
        }
    }
}
