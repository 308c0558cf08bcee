/*
 * Reads a project's compiler output text file into a caller-supplied CompileInitData object.
 * Separately, a static path loads an initialization binary file and hands its contents out as
 * jagged byte arrays. ReadInitDataFile reads the text file line by line and passes each line to
 * CheckInitDataText, which updates the current unit number, board number and section kind; these
 * three values are owned by the read loop. Bracketed header lines change that section state, and
 * every other line goes to a per-kind helper that writes into the matching board, user memory,
 * string memory, timer or TP entry. After the whole file is read, UMDataKeyChange re-keys the user
 * memory entries by their names, and the static pair shares one model field, so
 * ReadFileInitBinData must run before GetFileInitBinData returns loaded data.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;

namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>
    /// The static members and the instance members share no state: the static ones work only on
    /// initData, the instance ones only on m_cmplInitData and TPname.
    /// </summary>
    public class InitBinaryReader : BaseBinaryRreader
    {
        public const int SUCCESS = 1;                  // バイナリファイルの読み込み成功
        public const int ERROR = 0;                    // バイナリファイルの読み込み失敗
        public const int WAIT = 2;

        /// <summary>
        /// Shared by all callers of the static methods. ReadFileInitBinData replaces it with a
        /// fresh model before each load, and GetFileInitBinData converts whatever it holds at that
        /// moment; before any load it is the default model created by this initializer.
        /// </summary>
        private static InitBinaryDataModel initData = new InitBinaryDataModel();

        /// <summary>
        /// Key suffixes for setting lines. Each constant's value is the same text as its name, and
        /// the parsers append it to a channel or bit prefix such as ch2 or out_bit05, then compare
        /// the result with the whole key of a line.
        /// </summary>
        private static class Msg
        {
            public const string 非常停止時出力 = "非常停止時出力";
            public const string カウント方向 = "カウント方向";
            public const string 逓倍設定 = "逓倍設定";
            public const string 分解能 = "分解能";
            public const string Z相カウンタクリア = "Z相カウンタクリア";
            public const string Z相入力論理 = "Z相入力論理";
            public const string エンコード = "エンコード";
            public const string スタートコード = "スタートコード";
            public const string エンドコード = "エンドコード";
            public const string ボーレート = "ボーレート";
            public const string データ長 = "データ長";
            public const string ストップビット = "ストップビット";
            public const string パリティ = "パリティ";

            public const string 入力分解能 = "入力分解能";
            public const string 出力分解能 = "出力分解能";
            public const string 出力パルスモード = "出力パルスモード";
            public const string FBカウント方向 = "FBカウント方向";
            public const string FB入力モード設定 = "FB入力モード設定";
            public const string ALM入力信号論理 = "ALM入力信号論理";
            public const string ORG入力信号論理 = "ORG入力信号論理";
            public const string EL入力信号論理 = "EL入力信号論理";
            public const string INP入力使用未使用 = "INP入力使用未使用";
            public const string INP入力信号論理 = "INP入力信号論理";
            public const string Z相入力信号論理 = "Z相入力信号論理";
            public const string 偏差クリア出力信号論理 = "偏差クリア出力信号論理";
            public const string サーボON出力信号論理 = "サーボON出力信号論理";
            public const string ALMクリア出力信号論理 = "ALMクリア出力信号論理";
            public const string ブレーキ解除出力信号論理 = "ブレーキ解除出力信号論理";
            public const string EL停止モード = "EL停止モード";
            public const string 原点復帰方法 = "原点復帰方法";
            public const string 原点復帰方向 = "原点復帰方向";
            public const string 原点復帰速度 = "原点復帰速度";
            public const string 原点復帰加速時間 = "原点復帰加速時間";
            public const string 原点復帰減速時間 = "原点復帰減速時間";
            public const string 最大速度 = "最大速度";
            public const string 最小速度 = "最小速度";
            /// <summary>
            /// CheckInitDataText_SCI compares parity values against a literal with this same text
            /// rather than against this constant.
            /// </summary>
            public const string 無し = "無し";   
        }

        #region ReadFileBinData
        /// <summary>
		/// 初期化バイナリファイルの読み出し
		/// </summary>
		/// <param name="prjPath">プロジェクトパス</param>
		/// <returns>読み込み状態</returns>
		public static int ReadFileInitBinData(string prjPath)
        {
            // A new model is built on each call so that values from an earlier load do not carry
            // over; its FolderName and FileName give the location of the file below the project
            // folder.
            initData = new InitBinaryDataModel();
            // The parts are joined with backslashes and prjPath is used as given, so a prjPath
            // that already ends with a backslash yields a doubled separator.
            string path = prjPath + "\\" + initData.FolderName + "\\" + initData.FileName;

            // Reading and status reporting are delegated to the inherited ReadFileBinData, which
            // receives the freshly created model to fill; its return value is passed straight back
            // to the caller.
            return ReadFileBinData(path, initData);
        }

        /// <summary>
        /// Hands out the shared model as an array of byte arrays through the ref parameter,
        /// replacing whatever array the caller passed in.
        /// </summary>
        public static int GetFileInitBinData(ref byte[][] initData_Bin)
        {
            // The status is never changed, so this method always returns SUCCESS, even when no
            // load has happened or the last load failed.
            int status = SUCCESS;

            // The conversion works on the current static model, so the result reflects the most
            // recent ReadFileInitBinData call, or the default model if none has run.
            initData_Bin = initData.ToByteDoubleArray();

            return status;
        }
        #endregion

        /// <summary>
        /// Holds the name from the most recent tpName= line. CheckInitDataText_TP uses it to find
        /// or create the TPData entry of the current unit, and it keeps its value across sections
        /// until another tpName= line replaces it.
        /// </summary>
        public string TPname;
        /// <summary>
        /// The object created here is replaced in the constructor, so every parsing write goes into
        /// the object the caller supplied.
        /// </summary>
        private NX2K_Project_Navigator.BoardInformation.CompileInitData m_cmplInitData = new NX2K_Project_Navigator.BoardInformation.CompileInitData();


        /// <summary>
        /// Stores the caller's CompileInitData object, so the units, boards and memory entries the
        /// parser adds are visible through that same object.
        /// </summary>
        public InitBinaryReader(ref NX2K_Project_Navigator.BoardInformation.CompileInitData cmplInitData)
        {
            m_cmplInitData = cmplInitData;
        }

        /// <summary>
        /// Fills the stored CompileInitData from a project's compiler output file and reports
        /// SUCCESS or ERROR. Data parsed before a failure stays in the object; nothing is rolled
        /// back.
        /// </summary>
        public int ReadInitDataFile(string folderPath)
        {
            int status = SUCCESS;
            // The file location is fixed relative to folderPath: the FlowChart subfolder and the
            // file name output_compiler.txt.
            string path = folderPath + "\\FlowChart\\output_compiler.txt";
            try
            {
                // A missing file is reported as ERROR without throwing; the key change after the
                // try block still runs.
                if (!File.Exists(path))
                {
                    status = ERROR;
                }
                else
                {
                    // The file is read as UTF-8 text, and the using block closes it even when a
                    // line throws.
                    using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
                    {
                        // Section state lives outside the line loop because a header line sets it
                        // and the setting lines after it depend on it. All three values are passed
                        // by reference so CheckInitDataText can update them. They start at 0, 0
                        // and NONE, so setting lines before the first header match no section and
                        // are ignored.
                        int unitID = 0;
                        int boardID = 0;
                        BoardInformation.ExtBoardData.BOARD_SEL boardSel = BoardInformation.ExtBoardData.BOARD_SEL.NONE;

                        while (!sr.EndOfStream)
                        {
                            string line = sr.ReadLine();
                            CheckInitDataText(line, ref unitID, ref boardID, ref boardSel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from a line stops reading at that line, for example a header with
                // too few parts, a non-numeric TP header number or a USM key whose number does not
                // parse. The message is kept only in this local variable and the status becomes
                // ERROR.
                string message = ex.Message;
                status = ERROR;
            }
            // This call runs after the try block whatever the status, so user memory entries are
            // re-keyed even after a partial read; an exception from it is not caught here and
            // reaches the caller.
            UMDataKeyChange();

            return status;

        }

        // ****************************** 共通チェック関数群 ******************************
        #region Check
        /// <summary>
        /// 要素解析
        /// </summary>
        /// <param name="str">1行ずつ</param>        
        private void CheckInitDataText(string str, ref int unitID, ref int boardID, ref BoardInformation.ExtBoardData.BOARD_SEL boardSel)
        {
            // Classifies one line. A bracketed header updates the section state passed by
            // reference and returns, while any other line is stored according to the current
            // section. Headers are detected with Contains for [UnitID and [TP_, but with exact
            // equality for [UM], [USM] and [TIMER], so those three must stand alone on their line
            // with no extra spaces.
            if(str.Contains("[UnitID"))
            {
                // Brackets are removed before splitting. The header must hold at least three
                // comma-separated parts, each with an '=' sign; fewer parts, or a part without
                // '=', throw an IndexOutOfRangeException that ends the read.
                str = str.Replace("[","");
                str = str.Replace("]","");

                string[] tmpArray = str.Split(',');
                // Only the text after '=' in each part is used, and the text before it is not
                // checked. For the header [UnitID=1,B=2,K=P4], unitID becomes 1, boardID becomes 2
                // and boardSel becomes AXIS4.
                string[] unitStr = tmpArray[0].Split('=');
                string[] boardStr = tmpArray[1].Split('=');
                string[] kindStr = tmpArray[2].Split('=');

                // (IDに該当する文字コードをintへキャスト)
                int.TryParse(unitStr[1],out unitID);
                // A TryParse failure leaves the ID at 0 instead of throwing. The first setting
                // line of that section then indexes with -1 and throws, which ends the read.
                int.TryParse(boardStr[1],out boardID);

                // An unknown kind returns without touching boardSel. The lines that follow are
                // then stored under the previous section's kind, but with the new unit and board
                // numbers already assigned above.
                switch(kindStr[1])
                {
                    default:        return;
                    case "P1":      boardSel = BoardInformation.ExtBoardData.BOARD_SEL.AXIS1;        return;
                    case "P4":      boardSel = BoardInformation.ExtBoardData.BOARD_SEL.AXIS4;        return;
                    case "IO":      boardSel = BoardInformation.ExtBoardData.BOARD_SEL.IO;           return;
                    case "IO(PNP)": boardSel = BoardInformation.ExtBoardData.BOARD_SEL.IOPNP;        return;
                    case "AD":      boardSel = BoardInformation.ExtBoardData.BOARD_SEL.AD;           return;
                    case "AD2":     boardSel = BoardInformation.ExtBoardData.BOARD_SEL.AD2;          return;
                    case "DA":      boardSel = BoardInformation.ExtBoardData.BOARD_SEL.DA;           return;
                    case "CNT":     boardSel = BoardInformation.ExtBoardData.BOARD_SEL.CNT;          return;
                    case "SCI":     boardSel = BoardInformation.ExtBoardData.BOARD_SEL.SCI;          return;
                }
            }
            else if (str == "[UM]")
            {
                // The UM, USM and TIMER headers change only the kind; unitID and boardID keep the
                // values from the last unit or TP header.
                boardSel = BoardInformation.ExtBoardData.BOARD_SEL.UM;
                return;
            }
            else if (str == "[USM]")
            {
                boardSel = BoardInformation.ExtBoardData.BOARD_SEL.USM;
                return;
            }
            else if (str == "[TIMER]")
            {
                boardSel = BoardInformation.ExtBoardData.BOARD_SEL.UT;
                return;
            }
            else if (str.Contains("[TP_"))
            {
                str = str.Replace("[", "");
                str = str.Replace("]", "");

                // A [TP_a_b] header gives the unit after the first underscore and the board after
                // the second, with the board offset by 15: [TP_2_1] becomes unitID 2 and boardID
                // 16. Convert.ToInt32 throws on non-numeric text, which ends the read with ERROR.
                string[] tmpArray = str.Split('_');                
                // (IDに該当する文字コードをintへキャスト)
                unitID  = Convert.ToInt32(tmpArray[1]);
                // In a TP section, boardID is only stored in a newly created TPData entry; TP
                // lines never index ExtBoard with it.
                boardID = Convert.ToInt32(tmpArray[2]) + 15;

                boardSel = BoardInformation.ExtBoardData.BOARD_SEL.TP;
                return;
            }

            
            // Every section kind except UM and TIMER, including NONE, USM and TP, pads UnitData
            // with new UnitData objects until it holds at least unitID entries, so UnitData[unitID
            // - 1] exists for the code below. For unitID 3 and an empty list, three entries are
            // added; a list that is already long enough is left unchanged.
            if ((boardSel != BoardInformation.ExtBoardData.BOARD_SEL.UM ) && (boardSel != BoardInformation.ExtBoardData.BOARD_SEL.UT))
            {
                while (m_cmplInitData.UnitData.Count < unitID)
                {
                     m_cmplInitData.UnitData.Add(new BoardInformation.UnitData());
                }
                
            }

            // Each board kind creates its board object only when the slot is empty, so several
            // sections with the same unit and board numbers fill one object. Unit and board
            // numbers are 1-based in the file, and the helper then casts the slot to the type it
            // expects.
            switch (boardSel)
            {
                default: break;
                case BoardInformation.ExtBoardData.BOARD_SEL.IO:
                    if (m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] == null)
                        m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] = new BoardInformation.IOBoardData();
                    CheckInitDataText_IO(str, ref unitID, ref boardID);
                    break;

                // The PNP variant gets its own object type but is parsed by the same IO helper.
                case BoardInformation.ExtBoardData.BOARD_SEL.IOPNP:
                    if (m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] == null)
                        m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] = new BoardInformation.IOPNPBoardData();
                    CheckInitDataText_IO(str, ref unitID, ref boardID);

                    break;

                case BoardInformation.ExtBoardData.BOARD_SEL.AD:
                    if (m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] == null)
                        m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] = new BoardInformation.ADBoardData();
                    CheckInitDataText_AD(str, ref unitID, ref boardID);
                    break;

                case BoardInformation.ExtBoardData.BOARD_SEL.AD2:
                    if (m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] == null)
                        m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] = new BoardInformation.AD2BoardData();
                    CheckInitDataText_AD2(str, ref unitID, ref boardID);
                    break;

                case BoardInformation.ExtBoardData.BOARD_SEL.DA:
                    if (m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] == null)
                        m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] = new BoardInformation.DABoardData();
                    CheckInitDataText_DA(str, ref unitID, ref boardID);
                    break;

                case BoardInformation.ExtBoardData.BOARD_SEL.CNT:
                    if (m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] == null)
                        m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] = new BoardInformation.CntBoardData();
                    CheckInitDataText_Cnt(str, ref unitID, ref boardID);
                    break;

                // P1 and P4 differ only in the constructor argument, 1 or 4.
                // CheckInitDataText_Axis takes its loop bound from the object's ChName array, not
                // from the kind.
                case BoardInformation.ExtBoardData.BOARD_SEL.AXIS1:
                    if (m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] == null)
                        m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] = new BoardInformation.AxisBoardData(1);
                    CheckInitDataText_Axis(str, ref unitID, ref boardID);
                    break;

                case BoardInformation.ExtBoardData.BOARD_SEL.AXIS4:
                    if (m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] == null)
                        m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] = new BoardInformation.AxisBoardData(4);
                    CheckInitDataText_Axis(str, ref unitID, ref boardID);
                    break;

                case BoardInformation.ExtBoardData.BOARD_SEL.SCI:

                    if (m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] == null)
                        m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1] = new BoardInformation.SCIBoardData();

                    CheckInitDataText_SCI(str, ref unitID, ref boardID);
                    break;

                case BoardInformation.ExtBoardData.BOARD_SEL.UM:
                    // Exceptions from user memory lines are swallowed here, so a malformed UM line
                    // is skipped and reading continues. Examples are a line without '=' or one
                    // whose key is shorter than two characters. The other kinds let exceptions
                    // reach ReadInitDataFile.
                    try {
                        CheckInitDataText_UM(str);
                    }catch (Exception ex) {
                        string message = ex.Message;
                    }
                    break;

                // Timer and string memory lines are not wrapped in a try, so a malformed line
                // there ends the whole read.
                case BoardInformation.ExtBoardData.BOARD_SEL.UT:
                    CheckInitDataText_UT(str);
                    break;
                case BoardInformation.ExtBoardData.BOARD_SEL.USM:
                    CheckInitDataText_USM(str);
                    break;
                case BoardInformation.ExtBoardData.BOARD_SEL.TP:
                    // A tpName= line only records the name. The TP entry itself is found or
                    // created by the next setting line of the section, so the name line has to
                    // come before the memory lines.
                    if (str.Contains("tpName="))
                    {
                        string[] tmpArray = str.Split('=');
                        TPname = tmpArray[1];
                        return;
                    }
                    else
                    {
                        CheckInitDataText_TP(str, ref unitID, ref boardID);
                        break;
                    }
                    
            }


        }
        #endregion

        // ****************************** 各チェック関数群 ******************************
        #region 各要素チェック

        #region IOボード用チェック関数
        private void CheckInitDataText_IO(string str, ref int unitID, ref int boardID)
        {
            // The value is the text between the first and second '=' signs, so a value containing
            // '=' is cut there. The branch is chosen by Contains on the whole line, value
            // included. Bit keys are matched by building each of the 16 possible names with a
            // two-digit index: in_bit03Name=Start sets InBitName[3] to Start, while in_bit3Name or
            // an index above 15 matches nothing.
            string[] tmpStrNext = str.Split('=');
            if (str.Contains("in_bit"))
            {    
                for (int index = 0; index < 16; ++index)
                {
                    if (tmpStrNext[0] == "in_bit" + index.ToString("00") + "Name")
                    {
                        ((BoardInformation.IOBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).InBitName[index] = tmpStrNext[1];
                        return;
                    }
                }
            }
            else if (str.Contains("out_bit"))
            {
                // For output bits, the emergency-stop entry is the bit prefix plus the Msg.非常停止時出力
                // suffix. Only the exact text True gives true; any other value, including
                // lower-case true, gives false.
                for (int index = 0; index < 16; ++index)
                {
                    if (tmpStrNext[0] == "out_bit" + index.ToString("00") + "Name")
                    {
                        ((BoardInformation.IOBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).OutBitName[index] = tmpStrNext[1];
                        return;
                    }
                    else if (tmpStrNext[0] == "out_bit" + index.ToString("00") + Msg.非常停止時出力)
                    {
                        ((BoardInformation.IOBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).OutBitEmgState[index]
                                                                                            = ((tmpStrNext[1] == "True") ? true : false);
                        return;
                    }
                }
            }
            else if (str.Contains("portName"))
            {
                ((BoardInformation.IOBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).PortName = tmpStrNext[1];
            }
        }
        #endregion

        #region ADボード用チェック関数
        /// <summary>
        /// Reads an AD board's settings: one Range key for the whole board, and Name, Max, Min and
        /// MoveAvgCnt keys for channels ch1 and ch2.
        /// </summary>
        private void CheckInitDataText_AD(string str, ref int unitID, ref int boardID)
        {
            string[] tmpStrNext = str.Split('=');
            if (tmpStrNext[0] == "Range")
            {
                // Codes 0 to 4 map to the RANGE members in the listed order; any other code leaves
                // CommonRange as it was.
                switch (tmpStrNext[1])
                {
                    default         : return;
                    case "0"        :
                        ((BoardInformation.ADBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).CommonRange = BoardInformation.BaseADBoardData.RANGE._0_P5;
                        return;
                    case "1"        :
                        ((BoardInformation.ADBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).CommonRange = BoardInformation.BaseADBoardData.RANGE._0_P10;
                        return;
                    case "2"        : 
                        ((BoardInformation.ADBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).CommonRange = BoardInformation.BaseADBoardData.RANGE.M5_P5;
                        return;
                    case "3"        : 
                        ((BoardInformation.ADBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).CommonRange = BoardInformation.BaseADBoardData.RANGE.M10_P10;
                        return;
                    case "4"        : 
                        ((BoardInformation.ADBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).CommonRange = BoardInformation.BaseADBoardData.RANGE._0_P20;
                        return;
                }
            }
            // Channel keys are 1-based in the file and 0-based in the arrays, so ch2Max=10 stores
            // 10 in Max[1]. The double parses use the current culture's number format and store 0
            // when the text does not parse, so a malformed number becomes 0 without an error.
            for (int index = 0; index < 2; ++index)
            {
                double doubleValue = 0;

                if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Name")
                {
                    ((BoardInformation.ADBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ChName[index] = tmpStrNext[1];
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Max")
                {    
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.ADBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Max[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Min")
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.ADBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Min[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "MoveAvgCnt")
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.ADBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).MoveAvgCnt[index] = doubleValue;
                    return;
                }
            }
        }
        #endregion

        #region AD2ボード用チェック関数
        /// <summary>
        /// Works like the AD parser but for eight channels, each with its own InputRange code
        /// instead of one board-wide Range.
        /// </summary>
        private void CheckInitDataText_AD2(string str, ref int unitID, ref int boardID)
        {
            string[] tmpStrNext = str.Split('=');

            for (int index = 0; index < 8; ++index)
            {
                double doubleValue = 0;
                string ch = "ch" + (index+1).ToString("0");

                if (tmpStrNext[0] == ch + "Name")
                {
                    ((BoardInformation.AD2BoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ChName[index] = tmpStrNext[1];
                    return;
                }
                else if (tmpStrNext[0] == ch + "InputRange")
                {
                    // This switch uses continue instead of return, so the loop goes on to the
                    // remaining channel numbers. Keys are compared whole, so none of them can
                    // match, and an unknown code leaves InputRange[index] unchanged.
                    switch (tmpStrNext[1])
                    {
                        default         :   continue;
                        case "0"        :
                            ((BoardInformation.AD2BoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).InputRange[index] = BoardInformation.BaseADBoardData.RANGE._0_P5;
                            continue;
                        case "1"        :
                            ((BoardInformation.AD2BoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).InputRange[index] = BoardInformation.BaseADBoardData.RANGE._0_P10;
                            continue;
                        case "2"        :
                            ((BoardInformation.AD2BoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).InputRange[index] = BoardInformation.BaseADBoardData.RANGE.M5_P5;
                            continue;
                        case "3"        :
                            ((BoardInformation.AD2BoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).InputRange[index] = BoardInformation.BaseADBoardData.RANGE.M10_P10;
                            continue;
                        case "4"        :
                            ((BoardInformation.AD2BoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).InputRange[index] = BoardInformation.BaseADBoardData.RANGE._0_P20;
                            continue;
                    }
                }
                else if (tmpStrNext[0] == ch + "Max")
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.AD2BoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Max[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == ch + "Min")
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.AD2BoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Min[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == ch + "MoveAvgCnt")
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.AD2BoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).MoveAvgCnt[index] = doubleValue;
                }
            }
        }
        #endregion

        #region DAボード用チェック関数
        /// <summary>
        /// Reads two DA channels: Name, Max, Min, a Range code and a numeric emergency-stop value.
        /// </summary>
        private void CheckInitDataText_DA(string str, ref int unitID, ref int boardID)
        {

            string[] tmpStrNext = str.Split('=');

            for (int index = 0; index < 2; ++index)
            {
                double doubleValue = 0;

                if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Name")
                {
                    ((BoardInformation.DABoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ChName[index] = tmpStrNext[1];
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Max")
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.DABoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Max[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Min")
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.DABoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Min[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Range")
                {
                    // Only codes 0 to 3 are mapped here. Code 4, which the AD parsers accept,
                    // leaves Range[index] unchanged, like any other unknown code.
                    switch (tmpStrNext[1])
                    {
                        default     : return;
                        case "0"    :
                            ((BoardInformation.DABoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Range[index] = BoardInformation.DABoardData.RANGE._0_P5;
                            return;
                        case "1"    :
                            ((BoardInformation.DABoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Range[index] = BoardInformation.DABoardData.RANGE._0_P10;
                            return;
                        case "2"    :
                            ((BoardInformation.DABoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Range[index] = BoardInformation.DABoardData.RANGE.M5_P5;
                            return;
                        case "3"    :
                            ((BoardInformation.DABoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Range[index] = BoardInformation.DABoardData.RANGE.M10_P10;
                            return;
                    }
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.非常停止時出力)
                {
                    // Unlike the IO board's True/False flag, the DA emergency-stop value is parsed
                    // as a number and becomes 0 if it does not parse.
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.DABoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).EmgState[index] = doubleValue;
                    return;
                }
            }
        }
        #endregion

        #region カウントボード用チェック関数
        /// <summary>
        /// Reads four counter channels. Name, direction and the two Z-phase flags are stored
        /// directly, and each flag is true only for the exact text True.
        /// </summary>
        private void CheckInitDataText_Cnt(string str, ref int unitID, ref int boardID)
        {

            string[] tmpStrNext = str.Split('=');

            for (int index = 0; index < 4; ++index)
            {
                double doubleValue = 0;
                if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Name")
                {
                    ((BoardInformation.CntBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ChName[index] = tmpStrNext[1];
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.カウント方向)
                {
                    ((BoardInformation.CntBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Dir[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.逓倍設定)
                {
                    // Codes 0, 1 and 2 map to EVA1, EVA2 and EVA4; other codes leave Eva[index]
                    // unchanged.
                    switch (tmpStrNext[1])
                    {
                        default     : return;
                        case "0"    :
                            ((BoardInformation.CntBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Eva[index] = BoardInformation.CntBoardData.EVALUATION.EVA1;
                            return;
                        case "1"    :
                            ((BoardInformation.CntBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Eva[index] = BoardInformation.CntBoardData.EVALUATION.EVA2;
                            return;
                        case "2"    :
                            ((BoardInformation.CntBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Eva[index] = BoardInformation.CntBoardData.EVALUATION.EVA4;
                            return;
                    }
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.分解能)
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.CntBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Reso[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.Z相カウンタクリア)
                {
                        ((BoardInformation.CntBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ZClear[index] = ((tmpStrNext[1] == "True") ? true : false);
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.Z相入力論理)
                {
                        ((BoardInformation.CntBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ZLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                }
            }
        }
        #endregion

        #region シリアル通信ボード用チェック関数
        /// <summary>
        /// Reads up to four serial channels into the ChData entries of an SCI board.
        /// </summary>
        private void CheckInitDataText_SCI(string str, ref int unitID, ref int boardID)
        {
            string[] tmpStrNext = str.Split('=');

            for (int index = 0; index < 4; ++index)
            {
                double doubleValue = 0;
                // The slot is cast on each loop pass, so the line is stored into the board object
                // created when the section's first setting line was handled.
                var scibd = (BoardInformation.SCIBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1];
                if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Name")
                {
                    scibd.ChData[index].ChName = tmpStrNext[1];
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.エンコード)
                {
                    // Only the first character of the value is kept. An empty value throws an
                    // IndexOutOfRangeException, which CheckInitDataText does not catch, so the
                    // read ends with ERROR.
                    scibd.ChData[index].DataCategory = tmpStrNext[1][0];
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.スタートコード)
                {
                    // Start and end codes are split on '-' into a list of strings with no
                    // conversion, so A-B-C gives three entries and an empty value gives one empty
                    // entry.
                    scibd.ChData[index].StartCode = tmpStrNext[1].Split('-').ToList();
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.エンドコード)
                {
                    scibd.ChData[index].EndCode = tmpStrNext[1].Split('-').ToList();
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.ボーレート)
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    scibd.ChData[index].Baudrate = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.データ長)
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    scibd.ChData[index].DataLength = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.ストップビット)
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    scibd.ChData[index].StopBit = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.パリティ)
                {
                    // Parity accepts the exact texts 無し, EVEN and ODD; any other value leaves
                    // Parity unchanged.
                    if (tmpStrNext[1] == "無し")
                    {
                        scibd.ChData[index].Parity = BoardInformation.SCIChData.PARITY.NONE;
                        return;
                    }

                    if (tmpStrNext[1] == "EVEN")
                    {
                        scibd.ChData[index].Parity = BoardInformation.SCIChData.PARITY.EVEN;
                        return;
                    }

                    if (tmpStrNext[1] == "ODD")
                    {
                        scibd.ChData[index].Parity = BoardInformation.SCIChData.PARITY.ODD;
                        return;
                    }
                }
            }
        }
        #endregion

        #region CPUボード(軸ボード)用チェック関数
        /// <summary>
        /// The loop bound is the length of the board's ChName array, so a key naming a channel
        /// beyond it matches nothing and is ignored.
        /// </summary>
        private void CheckInitDataText_Axis(string str, ref int unitID, ref int boardID)
        {
            int chLength = ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ChName.Length;
     
            string[] tmpStrNext = str.Split('=');
            
            for (int index = 0; index < chLength; ++index)
            {
                double doubleValue = 0;
                int intValue       = 0;

                if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "Name")
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ChName[index] = tmpStrNext[1];
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.入力分解能)
                {    
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Reso[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.出力分解能)
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).Reso[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "出力パルスモード")
                {
                    // Integer settings use int.TryParse: this pulse mode, the EL stop mode, the
                    // return method and the acceleration and deceleration times. A value written
                    // with a decimal point, such as 1.5, fails to parse and is stored as 0.
                    int.TryParse(tmpStrNext[1], out intValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).PulseMode[index] = intValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "FBカウント方向")
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).FBDir[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + "FB入力モード設定")
                {
                    // FB input mode codes 0, 1 and 2 map to EVA1, EVA2 and EVA4 of the axis
                    // board's own enum; other codes are ignored.
                    switch (tmpStrNext[1])
                    {
                        default     : return;
                        case "0"    :
                            ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).FBEva[index] = BoardInformation.AxisBoardData.EVALUATION.EVA1;                            
                            return;
                        case "1"    :
                            ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).FBEva[index] = BoardInformation.AxisBoardData.EVALUATION.EVA2;                            
                            return;
                        case "2"    :
                            ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).FBEva[index] = BoardInformation.AxisBoardData.EVALUATION.EVA4;   
                            return;
                    }
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.ALM入力信号論理)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).AlmLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.ORG入力信号論理)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).OrgLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.EL入力信号論理)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ELLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.INP入力使用未使用)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).InpUse[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.INP入力信号論理)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).InpLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.Z相入力信号論理)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ZLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.偏差クリア出力信号論理)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).DevClrLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.サーボON出力信号論理)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).SvOnLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.ALMクリア出力信号論理)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).AlmClrLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.ブレーキ解除出力信号論理)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).BreakLogic[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.EL停止モード)
                {
                    int.TryParse(tmpStrNext[1], out intValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).ELStopMode[index] = intValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.原点復帰方法)
                {
                    int.TryParse(tmpStrNext[1], out intValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).OrgMethod[index] = intValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.原点復帰方向)
                {
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).OrgDir[index] = ((tmpStrNext[1] == "True") ? true : false);
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.原点復帰速度)
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).OrgSpeed[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.原点復帰加速時間)
                {
                    int.TryParse(tmpStrNext[1], out intValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).OrgAccelTime[index] = intValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.原点復帰減速時間)
                {
                    int.TryParse(tmpStrNext[1], out intValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).OrgDecelTime[index] = intValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.最大速度)
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).MaxSpeed[index] = doubleValue;
                    return;
                }
                else if (tmpStrNext[0] == "ch" + (index + 1).ToString("0") + Msg.最小速度)
                {
                    double.TryParse(tmpStrNext[1], out doubleValue);
                    ((BoardInformation.AxisBoardData)m_cmplInitData.UnitData[unitID - 1].ExtBoard[boardID - 1]).MinSpeed[index] = doubleValue;
                    return;
                }
            }
        }
        #endregion

        #region ユーザメモリ用チェック関数
        /// <summary>
        /// Builds user memory entries keyed by the number in the key: um0005Name=Speed gives key
        /// 0005 with Name Speed, and um0005Address=20 sets FitAddress to 20 on the same entry.
        /// Lines with the same number fill one entry in any order.
        /// </summary>
        private void CheckInitDataText_UM(string str)
        {
            string[] tmpStrNext = str.Split('=');
            // Lines whose key does not start with um are ignored. Substring throws for a key
            // shorter than two characters, and the caller's try block swallows that.
            if (tmpStrNext[0].Substring(0, 2) != "um") { return; }
  
            string key = tmpStrNext[0];
            // Each listed word is removed wherever it occurs in the key, so what remains, normally
            // the number, becomes the dictionary key.
            key = key.Replace("um", "");
            key = key.Replace("Address", "");
            key = key.Replace("Name", "");
            key = key.Replace("InitialValue", "");
            key = key.Replace("Comment", "");
            key = key.Replace("UnitID", "");

            // An entry is created the first time its number appears, so a Comment or UnitID line
            // alone still creates an entry, though neither value is stored.
            if (!m_cmplInitData.UMData.ContainsKey(key))
                m_cmplInitData.UMData[key] = new BoardInformation.UMData();

            if (tmpStrNext[0].Contains("Name"))
                m_cmplInitData.UMData[key].Name = tmpStrNext[1];

            // Unparsable address and initial value texts are stored as 0.
            if (tmpStrNext[0].Contains("Address"))
            {
                int addr = 0;
                int.TryParse(tmpStrNext[1], out addr);
                m_cmplInitData.UMData[key].FitAddress = addr;
            }

            if (tmpStrNext[0].Contains("InitialValue"))
            {
                double val = 0;
                double.TryParse(tmpStrNext[1], out val);
                m_cmplInitData.UMData[key].InitialValue = val;
            }
        }
        #endregion

        #region ユーザ文字列メモリ用チェック関数
        private void CheckInitDataText_USM(string str)
        {
            // "usm00012Name=xxx": the address is the number in the prefix; the unit is left 0 and
            // FindUSM works it out from the address.
            string[] tmpStrNext = str.Split('=');
            // Only keys that start with usm and end with Name are used; other string memory lines
            // are ignored.
            if (!tmpStrNext[0].StartsWith("usm") || !tmpStrNext[0].EndsWith("Name")) { return; }

            BoardInformation.USMData usm = new BoardInformation.USMData();
            usm.Name = tmpStrNext[1];
            // The address is the text between the three-letter prefix and the four-letter suffix,
            // which is Length - 7 characters long: usm00012Name gives Substring(3, 5), which is
            // 00012, and address 12. uint.Parse throws on empty or non-numeric text, and that
            // exception ends the read.
            usm.Address = uint.Parse(tmpStrNext[0].Substring(3, tmpStrNext[0].Length - 7));
            // Entries are keyed by name, so a later line with the same name replaces the earlier
            // entry.
            m_cmplInitData.USMData[usm.Name] = usm;
        }
        #endregion

        #region タイマー用チェック関数
        /// <summary>
        /// Adds one named UTData for each timer Name line, in file order and without checking for
        /// duplicates; other timer lines are read but create nothing.
        /// </summary>
        private void CheckInitDataText_UT(string str)
        {
            string[] tmpStrNext = str.Split('=');

            // A new object is created for every line, but only a Name line adds it to the list.
            BoardInformation.UTData utdata = new BoardInformation.UTData();

            // The key must start with timer, and its part from index 8 on must be exactly Name, so
            // three characters sit between them: timer001Name matches, timer01Name does not. A key
            // shorter than eight characters makes one of the Substring calls throw, and because
            // timer lines have no try, the read ends with ERROR.
            if(tmpStrNext[0].Substring(0, 5) == "timer")
            {
                if(tmpStrNext[0].Substring(8, tmpStrNext[0].Length - 8) == "Name")
                {
                    utdata.Name = tmpStrNext[1];
                    m_cmplInitData.UTData.Add(utdata);
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// Finds the current unit's TPData entry whose Name equals TPname and creates it, with the
        /// current unit and board numbers, if none exists. It then records a memory name and number
        /// from a Name= line.
        /// </summary>
        private void CheckInitDataText_TP(string str, ref int unitID, ref int boardID)
        {
            string[] tmpStrNext = str.Split('=');
            int       index;
            bool flg = false;
            // The search runs again for every line of the section, and the first match wins. When
            // no entry matches, index is set below to the newly added last entry.
            for (index = 0; index < m_cmplInitData.UnitData[unitID - 1].TPData.Count; index++)
            {
                if (m_cmplInitData.UnitData[unitID - 1].TPData[index].Name == TPname)
                {
                    flg = true;
                    break;
                }
            }
            if (!flg)
            {
                // The entry is created by the first setting line after tpName=, whatever that line
                // holds, so a TP section produces an entry even without memory lines.
                m_cmplInitData.UnitData[unitID - 1].TPData.Add(new BoardInformation.TPData());
                index = m_cmplInitData.UnitData[unitID -1].TPData.Count - 1;
                m_cmplInitData.UnitData[unitID - 1].TPData[index].Name    = TPname;
                m_cmplInitData.UnitData[unitID - 1].TPData[index].UnitID  = unitID;
                m_cmplInitData.UnitData[unitID - 1].TPData[index].BoardID = boardID;
            }
            if (str.Contains("Name="))
            {
                tmpStrNext = str.Split('=');
                // Empty values are skipped, so MemName and MemNo always grow together and stay the
                // same length.
                if (tmpStrNext[1] != string.Empty)
                {
                    m_cmplInitData.UnitData[unitID - 1].TPData[index].MemName.Add(tmpStrNext[1]);
                    // The number is the key with mem and Name removed: mem3Name=Start adds Start
                    // to MemName and 3 to MemNo, and text that does not parse adds 0.
                    tmpStrNext[0] = tmpStrNext[0].Replace("mem", "");
                    tmpStrNext[0] = tmpStrNext[0].Replace("Name", "");
                    int memno;
                    int.TryParse(tmpStrNext[0], out memno);
                    m_cmplInitData.UnitData[unitID - 1].TPData[index].MemNo.Add(memno);
                }
            }   
        }
        #endregion

        #region umのキー名と、リスト番号の同期
        /// <summary>
        /// Replaces the numeric keys set by CheckInitDataText_UM with each entry's Name. The keys
        /// are copied to a list first because the dictionary is changed inside both loops.
        /// </summary>
        private void UMDataKeyChange()
        {
            
            List<string> keys = m_cmplInitData.UMData.Keys.ToList();
            string tmpKey;
            // The first loop adds each entry under its name while its old key still exists. For
            // {0005: Name Speed}, the map briefly holds both 0005 and Speed. Two entries with the
            // same name end as one, and the later key in enumeration order wins.
            foreach (string key in keys)
            {
                 tmpKey = m_cmplInitData.UMData[key].Name;
                 m_cmplInitData.UMData[tmpKey] = m_cmplInitData.UMData[key];
            }

            
            // Every key present at the start is removed, even a key that already equals its
            // entry's name. Entries already keyed by name before this call are therefore dropped,
            // such as those from an earlier ReadInitDataFile on the same object. In the 0005
            // example only Speed remains.
            foreach (string key in keys)
            {
                m_cmplInitData.UMData.Remove(key);
            }
            
        }

        #endregion

        #endregion
    }
}
