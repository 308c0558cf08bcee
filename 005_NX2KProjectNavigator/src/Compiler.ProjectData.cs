/*
 * Persists and reloads the compiler's per-project data and drives how compile results reach the
 * flowchart editor. Flow task and bin data are written as one XML file per flow under the
 * FlowTaskData and FlowBinData folders of m_projectFolder, and the UM, USM and UT lists go to
 * single XML files at the project root. CheckCompileNecessity compares those folders with the
 * FlowChart folder's .output files, their names and the task IDs to decide whether a merge must
 * run before compiling. Compile success and failure reporting are step machines: a Start method
 * arms a step field, and CompileOkEndProc or CompileErrorProc must then be polled until the step
 * returns to STANDBY.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NX_Fit_Lib.Data;
using NX2K_Project_Navigator.FileIO;
using NX2K_Project_Navigator.BoardInformation;
using ExpressionConverter;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.AccessControl;


namespace NX2K_Project_Navigator
{
    public partial class Compiler
    {
        /*********************************************************************
        Function Name   ： CheckFlowStepParam_Other_pReadCPUMemory
        Description     ： STEP解析 pReadCPUMemoryのパラメータ値をﾁｪｯｸする
        Parameter       ： TASK番号(taskIndex)
                            STEP番号(stepIndex)
        Return Value    ： エラーチェック結果
                           ・正常終了   ：　1　
                           ・ｴﾗｰ終了   ：　0　
        *********************************************************************/
        /// <summary>
        /// pReadCPUMemoryのパラメータ値をﾁｪｯｸする
        /// </summary>
        private int CheckFlowStepParam_Other_pReadCPUMemory(int taskIndex, int stepIndex)
        {
            // Starting at 1 means a parameter whose DataKind is not 0 skips the check entirely and
            // the step passes.
            int funcResult = 1;

            if (m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataKind == 0) // User
            {
                double val;
                bool result;
                // ConvertNumeric accepts a decimal number or a hex number with one trailing 'h',
                // so "80h" gives val = 128. A failed conversion still leaves val set, so the range
                // check below runs before the success flag is looked at.
                result = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal, out val);
                funcResult = CheckRange(val, 1, 128);
                // A failed conversion and an out-of-range value both count as the same error, so a
                // non-numeric entry and an entry of 200 produce the identical error code.
                if (funcResult == 0 || result == false)
                {
                    // The task ID and step ID recorded here are what SendCompileErrMessage later
                    // formats into the ErrorStep message that points the editor at the failing
                    // step.
                    this.m_compileErr.SetErrInfo(m_flowTaskData[taskIndex].FlowTaskID, m_flowTaskData[taskIndex].Step[stepIndex].StepID, CompileErrorInfo.COMPILE_ERROR.OTH_PREAD_CPU_MEMORY_NUM);
                    return 0;
                }
            }
            // Reaching this line means either the parameter was not a user value (1) or CheckRange
            // returned a non-zero value, which is passed through unchanged.
            return funcResult;
        }
        /*********************************************************************
        Function Name   ： WriteFileXmlFlowTaskData
        Description     ： Task情報を保存する
        Parameter       ： TaskData情報
        Return Value    ： エラーチェック結果
                           ・正常終了   ：　1　
                           ・ｴﾗｰ終了   ：　0　
        *********************************************************************/
        #region File Function

        /// <summary>
        /// Task情報を保存する
        /// </summary>
        /// <param name="flowTaskData"></param>
        /// <returns></returns>
        private int WriteFileXmlFlowTaskData(NX_Fit_Lib.Data.FlowTaskData[] flowTaskData)
        {
            int funcResult = 1;
            // The same folder name is read back by ReadFileXmlFlowTaskData and tested for
            // existence by CheckCompileNecessity and CheckFlowTaskFileNumAndName, so all of them
            // must stay in step if it changes.
            string sDir = m_projectFolder + "\\FlowTaskData";
            try
            {
                // Dircetoryチェック
                if (Directory.Exists(sDir) == false)
                {
                    // A missing folder is created, so the first save of a project needs no setup.
                    Directory.CreateDirectory(sDir);
                }
                // すでに存在するFileを削除
                else
                {
                    // An existing folder is emptied before writing, so a flow deleted since the
                    // last save leaves no .taskdata file behind to be read back or counted by
                    // CheckFlowTaskFileNumAndName.
                    DeleteFile.DelAllFileInFolder(sDir);
                }
                string sFile;
                XmlSerializer xs;
                // One serializer is built for the type and reused for every entry in the loop.
                xs = new XmlSerializer(typeof(NX_Fit_Lib.Data.FlowTaskData));
                for (int i = 0; i < flowTaskData.Length; i++)
                {
                    // Each file is named after FlowName, so the file set pairs with .bindata and
                    // .output files by base name; two flows with the same FlowName write the same
                    // path and the later one is what remains.
                    sFile = sDir + "\\" + flowTaskData[i].FlowName + ".taskdata";
                    // The false argument overwrites rather than appends, and the files are written
                    // as UTF-8, matching the encoding the read side uses.
                    StreamWriter writer = new StreamWriter(sFile, false, System.Text.Encoding.UTF8);
                    xs.Serialize(writer, flowTaskData[i]);
                    writer.Close();
                }
            }
            catch
            {
                // Any exception, from creating the folder, deleting files or serializing, turns
                // into 0; files written before the failure stay on disk.
                funcResult = 0;
            }
            return funcResult;
        }

        /// <summary>
        /// Task情報を読込む
        /// </summary>
        /// <param name="flowTaskData"></param>
        /// <returns></returns>
        public int ReadFileXmlFlowTaskData(out NX_Fit_Lib.Data.FlowTaskData[] flowTaskData, string prjFolderPath)
        {
            int funcResult;
            string buf = m_projectFolder;
            // The project folder field is swapped for the given path only for the duration of the
            // read, so the other overload reads from prjFolderPath.
            m_projectFolder = prjFolderPath;
            funcResult = ReadFileXmlFlowTaskData(out flowTaskData);
            // The inner overload catches its own exceptions, so control always returns here and
            // the caller's folder is restored.
            m_projectFolder = buf;
            return funcResult;
        }

        /// <summary>
        /// Task情報を読込む
        /// </summary>
        /// <param name="flowTaskData"></param>
        /// <returns></returns>
        public int ReadFileXmlFlowTaskData(out NX_Fit_Lib.Data.FlowTaskData[] flowTaskData)
        {
            int funcResult = 1;
            string sDir   = m_projectFolder + "\\FlowTaskData";
            // The out array is set to an empty array first, so a missing folder or an early
            // exception still hands the caller a non-null array.
            flowTaskData = new FlowTaskData[0];
            try
            {
                // Dircetoryチェック
                if (Directory.Exists(sDir) == false)
                {
                    // A missing FlowTaskData folder is reported as 0 without touching the file
                    // system further.
                    funcResult = 0;
                }
                else
                {
                    int iCnt = 0;
                    XmlSerializer xs;
                    FileStream fs;
                    StreamReader reader;
                    // The array order follows the order GetFiles returns; CheckFlowTaskIDAgree
                    // pairs task i with bin i by this order.
                    string[] sFile = Directory.GetFiles(sDir, "*.taskdata");

                    // If a file fails to deserialize, the array keeps this full length and the
                    // entries from the failing file onward remain null.
                    flowTaskData = new FlowTaskData[sFile.Length];
                    xs = new XmlSerializer(typeof(NX_Fit_Lib.Data.FlowTaskData));
                    for (iCnt = 0; iCnt < flowTaskData.Length; iCnt++)
                    {
                        // FileShare.ReadWrite lets the file be opened even while another process
                        // has it open for writing.
                        fs = new FileStream(sFile[iCnt], FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite);
                        reader = new StreamReader(fs, System.Text.Encoding.UTF8);
                        flowTaskData[iCnt] = (FlowTaskData)xs.Deserialize(reader);
                        reader.Close();
                        fs.Close();
                    }
                }
            }
            catch
            {
                funcResult = 0;
            }
            return funcResult;
        }

        /// <summary>
        /// Bin情報を保存する
        /// </summary>
        /// <param name="flowBinData"></param>
        /// <returns></returns>
        private int WriteFileXmlFlowBinData(NX_Fit_Lib.Data.FlowBinData[] flowBinData)
        {
            int funcResult = 1;
            string sDir = m_projectFolder + "\\FlowBinData";
            try
            {
                // Dircetoryチェック
                if (Directory.Exists(sDir) == false)
                {
                    Directory.CreateDirectory(sDir);
                }
                // すでに存在するFileを削除
                else
                {
                    DeleteFile.DelAllFileInFolder(sDir);
                }
                string sFile;
                XmlSerializer xs;
                xs = new XmlSerializer(typeof(NX_Fit_Lib.Data.FlowBinData));
                for (int i = 0; i < flowBinData.Length; i++)
                {
                    sFile = sDir + "\\" + flowBinData[i].FlowName + ".bindata";
                    StreamWriter writer = new StreamWriter(sFile, false, System.Text.Encoding.UTF8);
                    xs.Serialize(writer, flowBinData[i]);
                    writer.Close();
                }
            }
            catch
            {
                funcResult = 0;
            }
            return funcResult;
        }

        /// <summary>
        /// Bin情報を読み込む
        /// </summary>
        /// <param name="flowBinData"></param>
        /// <returns></returns>
        public int ReadFileXmlFlowBinData(out NX_Fit_Lib.Data.FlowBinData[] flowBinData, string prjFolderPath)
        {
            int funcResult;
            string buf = m_projectFolder;
            m_projectFolder = prjFolderPath;
            funcResult = ReadFileXmlFlowBinData(out flowBinData);
            m_projectFolder = buf;
            return funcResult;
        }

        /// <summary>
        /// Bin情報を読み込む
        /// </summary>
        /// <param name="flowBinData"></param>
        /// <returns></returns>
        public int ReadFileXmlFlowBinData(out NX_Fit_Lib.Data.FlowBinData[] flowBinData)
        {
            int funcResult = 1;
            string sDir = m_projectFolder + "\\FlowBinData";
            // As in the task reader, the out array starts empty so failures still return a
            // non-null array.
            flowBinData = new FlowBinData[0];
            try
            {
                int iCnt = 0;
                XmlSerializer xs;
                FileStream fs;
                StreamReader reader;
                // There is no folder check here, unlike the task reader; a missing FlowBinData
                // folder makes GetFiles throw, which the catch turns into 0 with the empty array.
                string[] sFile = Directory.GetFiles(sDir, "*.bindata");

                // Entries are indexed in GetFiles order, the same order CheckFlowTaskIDAgree
                // assumes when it pairs bins with tasks.
                flowBinData = new FlowBinData[sFile.Length];
                xs = new XmlSerializer(typeof(NX_Fit_Lib.Data.FlowBinData));
                for (iCnt = 0; iCnt < flowBinData.Length; iCnt++)
                {
                    fs = new FileStream(sFile[iCnt], FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite);
                    reader = new StreamReader(fs, System.Text.Encoding.UTF8);
                    flowBinData[iCnt] = (FlowBinData)xs.Deserialize(reader);
                    reader.Close();
                    fs.Close();
                }
            }
            catch
            {
                funcResult = 0;
            }
            return funcResult;
        }

        #endregion

        #region 初期設定データ検索

        /*********************************************************************
           *  初期設定データ検索
           *********************************************************************
        Function Name   ： 初期設定データ検索
        Description     ： 初期設定データから名称を検索する
        Parameter       ： ExtBoardData     検索データ
                           dataVal           記述されている名称
        Return Value    ： 情報
        *********************************************************************/
        /// <summary>
        /// 初期設定データから名称を検索する
        /// </summary>
        /// <param name="extBoard"></param>
        /// <param name="dataVal"></param>
        /// <returns></returns>
        private string SearchInitDataExtBoard(NX2K_Project_Navigator.BoardInformation.ExtBoardData extBoard, string dataVal)
        {
            // The result stays empty when nothing matches, so an empty return means "name not
            // found on this board".
            string retStr = "";
            // An empty name is never looked up, so it cannot match an empty, unnamed channel or
            // bit.
            if (dataVal != "")
            {
                // The board is cast to the concrete type that matches BoardSel, so the BoardSel
                // value and the object's real type must agree or the cast throws. Any BoardSel
                // value not listed falls through and returns an empty string.
                switch (extBoard.BoardSel)
                {
                    case NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL.IO:
                    case NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL.IOPNP:
                        retStr = SearchInitDataExtBoard_IO((NX2K_Project_Navigator.BoardInformation.IOBoardData)extBoard, dataVal);
                        break;
                    // Both axis board kinds share one search because it walks the whole ChName
                    // array, whatever its length.
                    case NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL.AXIS1:
                    case NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL.AXIS4:
                        retStr = SearchInitDataExtBoard_Axis((NX2K_Project_Navigator.BoardInformation.AxisBoardData)extBoard, dataVal);
                        break;
                    case NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL.AD:
                        retStr = SearchInitDataExtBoard_AD((NX2K_Project_Navigator.BoardInformation.ADBoardData)extBoard, dataVal);
                        break;
                    case NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL.AD2:
                        retStr = SearchInitDataExtBoard_AD2((NX2K_Project_Navigator.BoardInformation.AD2BoardData)extBoard, dataVal);
                        break;
                    case NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL.DA:
                        retStr = SearchInitDataExtBoard_DA((NX2K_Project_Navigator.BoardInformation.DABoardData)extBoard, dataVal);
                        break;
                    case NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL.CNT:
                        retStr = SearchInitDataExtBoard_Cnt((NX2K_Project_Navigator.BoardInformation.CntBoardData)extBoard, dataVal);
                        break;
                    case NX2K_Project_Navigator.BoardInformation.ExtBoardData.BOARD_SEL.SCI:
                        retStr = SearchInitDataExtBoard_SCI((NX2K_Project_Navigator.BoardInformation.SCIBoardData)extBoard, dataVal);
                        break;
                }

            }

            return retStr;
        }

        /*********************************************************************
         *  初期設定データ検索
         *********************************************************************
        Function Name   ： ExtBoardData
        Description     ： ExtBoardData
        Parameter       ： IOBoardData     検索データ
                           dataVal           記述されている名称
        Return Value    ： 情報
        *********************************************************************/
        /// <summary>
        /// 初期設定データから名称を検索する
        /// </summary>
        /// <param name="ioBoard"></param>
        /// <param name="dataVal"></param>
        /// <returns></returns>
        private string SearchInitDataExtBoard_IO(NX2K_Project_Navigator.BoardInformation.IOBoardData ioBoard, string dataVal)
        {
            string retStr = "";
            // The port name is checked before any bit name, so a name used for both the port and a
            // bit reports the port.
            if (ioBoard.PortName == dataVal)
            {
                retStr = "IO:ポート";
            }
            else
            {
                // Bits 0 to 15 are scanned, input before output at each index, so both arrays must
                // hold at least 16 entries; the first match ends the search.
                for (int iCnt = 0; iCnt < 16; iCnt++)
                {
                    if (ioBoard.InBitName[iCnt] == dataVal)
                    {
                        // The bit number is written with two digits, so a match at OutBitName[3]
                        // yields "IO:出力ビット03".
                        retStr = "IO:入力ビット" + iCnt.ToString("00");
                        break;
                    }
                    else if (ioBoard.OutBitName[iCnt] == dataVal)
                    {
                        retStr = "IO:出力ビット" + iCnt.ToString("00");
                        break;
                    }
                }
            }

            return retStr;
        }

        /*********************************************************************
         *  初期設定データ検索
         *********************************************************************
        Function Name   ： AxisBoardData
        Description     ： AxisBoardData
        Parameter       ： AxisBoardData     検索データ
                           dataVal           記述されている名称
        Return Value    ： 情報
        *********************************************************************/
        /// <summary>
        /// 初期設定データから名称を検索する
        /// </summary>
        /// <param name="axisBoard"></param>
        /// <param name="dataVal"></param>
        /// <returns></returns>
        private string SearchInitDataExtBoard_Axis(NX2K_Project_Navigator.BoardInformation.AxisBoardData axisBoard, string dataVal)
        {
            string retStr = "";
            // The count comes from the array itself, so any number of axis channels is searched.
            int count = axisBoard.ChName.Length;
            // Channel labels are 1-based: a match at ChName[0] gives "AXIS:1".
            for (int iCnt = 1; iCnt <= count; iCnt++)
            {
                if (axisBoard.ChName[iCnt - 1] == dataVal)
                {
                    retStr = "AXIS:" + iCnt.ToString();
                    break;
                }
            }

            return retStr;
        }

        /*********************************************************************
         *  初期設定データ検索
         *********************************************************************
        Function Name   ： ADBoardData
        Description     ： ADBoardData
        Parameter       ： ADBoardData     検索データ
                           dataVal           記述されている名称
        Return Value    ： 情報
        *********************************************************************/
        /// <summary>
        /// 初期設定データから名称を検索する
        /// </summary>
        /// <param name="adBoard"></param>
        /// <param name="dataVal"></param>
        /// <returns></returns>
        private string SearchInitDataExtBoard_AD(NX2K_Project_Navigator.BoardInformation.ADBoardData adBoard, string dataVal)
        {
            string retStr = "";
            // Only the first two channel names are searched, so ChName needs at least two entries;
            // a match at index 1 gives "AD:2".
            for (int iCnt = 1; iCnt <= 2; iCnt++)
            {
                if (adBoard.ChName[iCnt - 1] == dataVal)
                {
                    retStr = "AD:" + iCnt.ToString();
                    break;
                }
            }

            return retStr;
        }

        /*********************************************************************
        *  初期設定データ検索
        *********************************************************************
        Function Name   ： ADBoardData
        Description     ： ADBoardData
        Parameter       ： ADBoardData     検索データ
                           dataVal           記述されている名称
        Return Value    ： 情報
        *********************************************************************/
        /// <summary>
        /// 初期設定データから名称を検索する
        /// </summary>
        /// <param name="adBoard"></param>
        /// <param name="dataVal"></param>
        /// <returns></returns>
        private string SearchInitDataExtBoard_AD2(NX2K_Project_Navigator.BoardInformation.AD2BoardData adBoard, string dataVal)
        {
            string retStr = "";
            // Eight channel names are searched here, one-based in the label, so index 7 gives
            // "AD2:8".
            for (int iCnt = 1; iCnt <= 8; iCnt++)
            {
                if (adBoard.ChName[iCnt - 1] == dataVal)
                {
                    retStr = "AD2:" + iCnt.ToString();
                    break;
                }
            }

            return retStr;
        }

        /*********************************************************************
         *  初期設定データ検索
         *********************************************************************
        Function Name   ： DABoardData
        Description     ： DABoardData
        Parameter       ： ADBoardData     検索データ
                           dataVal           記述されている名称
        Return Value    ： 情報
        *********************************************************************/
        /// <summary>
        /// 初期設定データから名称を検索する
        /// </summary>
        /// <param name="daBoard"></param>
        /// <param name="dataVal"></param>
        /// <returns></returns>
        private string SearchInitDataExtBoard_DA(NX2K_Project_Navigator.BoardInformation.DABoardData daBoard, string dataVal)
        {
            string retStr = "";
            // Two channel names are searched, giving "DA:1" or "DA:2".
            for (int iCnt = 1; iCnt <= 2; iCnt++)
            {
                if (daBoard.ChName[iCnt - 1] == dataVal)
                {
                    retStr = "DA:" + iCnt.ToString();
                    break;
                }
            }

            return retStr;
        }

        /*********************************************************************
         *  初期設定データ検索
         *********************************************************************
        Function Name   ： CntBoardData
        Description     ： CntBoardData
        Parameter       ： CntBoardData    検索データ
                           dataVal           記述されている名称
        Return Value    ： 情報
        *********************************************************************/
        /// <summary>
        /// 初期設定データから名称を検索する
        /// </summary>
        /// <param name="cntBoard"></param>
        /// <param name="dataVal"></param>
        /// <returns></returns>
        private string SearchInitDataExtBoard_Cnt(NX2K_Project_Navigator.BoardInformation.CntBoardData cntBoard, string dataVal)
        {
            string retStr = "";
            // Four channel names are searched, giving "CNT:1" to "CNT:4".
            for (int iCnt = 1; iCnt <= 4; iCnt++)
            {
                if (cntBoard.ChName[iCnt - 1] == dataVal)
                {
                    retStr = "CNT:" + iCnt.ToString();
                    break;
                }
            }

            return retStr;
        }

        /*********************************************************************
         *  初期設定データ検索
         *********************************************************************
        Function Name   ： SCIBoardData
        Description     ： SCIBoardData
        Parameter       ： SCIBoardData    検索データ
                           dataVal           記述されている名称
        Return Value    ： 情報
        *********************************************************************/
        /// <summary>
        /// 初期設定データから名称を検索する
        /// </summary>
        /// <param name="sciBoard"></param>
        /// <param name="dataVal"></param>
        /// <returns></returns>
        private string SearchInitDataExtBoard_SCI(NX2K_Project_Navigator.BoardInformation.SCIBoardData sciBoard, string dataVal)
        {
            string retStr = "";
            int iCnt = 1;
            // The channel number is the 1-based position in the enumeration of ChData, so the
            // third entry that matches gives "SCI:3".
            foreach (NX2K_Project_Navigator.BoardInformation.SCIChData chData in sciBoard.ChData)
            {
                if (chData.ChName == dataVal)
                {
                    retStr = "SCI:" + iCnt.ToString();
                    break;
                }
                iCnt++;
            }

            return retStr;
        }

        #endregion

        #region UM/USM/UT管理場所 情報管理

        #region UM
        /// <summary>
        /// All members are public fields so XmlSerializer writes and reads them; a list of these is
        /// what SaveUMInfo and LoadUMInfo persist in m_umInfo.
        /// </summary>
        public struct UM_INFO
        {
            /// <summary>
            /// (unit - 1) * 40000 + the address in the unit - 1, as GetUnitID_flomUMNo reads it.
            /// </summary>
            public int UMNo;
            public string UMName;
            public int UMUnitID;
            public uint UMAddress;
            public double UMInitialValue;
            public List<int[]> PartsInfo;                       // { FlowTaskIndex, StepIndex, ParamIndex }
        }

        /// <summary>
        /// UM情報を保存
        /// </summary>
        private int SaveUMInfo()
        {
            int funcResult = 1;
            // The file sits directly in the project folder, unlike the per-flow files that go into
            // subfolders.
            string sFilePath = m_projectFolder + "\\" + @"UM_INFO.xml";

            try
            {
                FileStream writeStream;
                XmlSerializer xmlSeliralize = new XmlSerializer(typeof(List<UM_INFO>));
                // FileMode.Create truncates an existing file, so each save replaces the whole
                // list.
                writeStream = new FileStream(sFilePath, FileMode.Create);
                xmlSeliralize.Serialize(writeStream, m_umInfo);
                writeStream.Close();
            }
            catch (Exception e)
            {
                string s = e.Message;
                funcResult = 0;
            }

            return funcResult;
        }

        /// <summary>
        /// UM情報を読込む
        /// </summary>
        /// <returns></returns>
        public int LoadUMInfo()
        {
            int funcResult = 1;
            string sFilePath = m_projectFolder + "\\" + @"UM_INFO.xml";

            try            
            {
                FileStream readStream;
                XmlSerializer xmlSeliralize = new XmlSerializer(typeof(List<UM_INFO>));
                readStream = new FileStream(sFilePath, FileMode.Open);
                // The whole list is replaced; on any failure the catch leaves m_umInfo holding
                // whatever it held before.
                m_umInfo = (List<UM_INFO>)(xmlSeliralize.Deserialize(readStream));
                readStream.Close();
            }
            catch
            {
                funcResult = 0;
            }

            return funcResult;
        }
        #endregion

        #region USM
        /// <summary>
        /// The members reuse the UM names, so GetUSMNameList reads UMName for user string memory
        /// entries too.
        /// </summary>
        public struct USM_INFO
        {
            public int UMNo;                                    // 0-1999
            public string UMName;
            public int UMUnitID;
            public uint UMAddress;
            public double UMInitialValue;
            public List<int[]> PartsInfo;                       // { FlowTaskIndex, StepIndex, ParamIndex }
        }

        /// <summary>
        /// USM情報を保存
        /// </summary>
        private int SaveUSMInfo()
        {
            int funcResult = 1;
            // USM_INFO.xml is saved beside UM_INFO.xml in the project folder root.
            string sFilePath = m_projectFolder + "\\" + @"USM_INFO.xml";

            try
            {
                FileStream writeStream;
                XmlSerializer xmlSeliralize = new XmlSerializer(typeof(List<USM_INFO>));
                writeStream = new FileStream(sFilePath, FileMode.Create);
                xmlSeliralize.Serialize(writeStream, m_usmInfo);
                writeStream.Close();
            }
            catch (Exception e)
            {
                string s = e.Message;
                funcResult = 0;
            }

            return funcResult;
        }

        /// <summary>
        /// USM情報を読込む
        /// </summary>
        /// <returns></returns>
        public int LoadUSMInfo()
        {
            int funcResult = 1;
            string sFilePath = m_projectFolder + "\\" + @"USM_INFO.xml";

            try
            {
                FileStream readStream;
                XmlSerializer xmlSeliralize = new XmlSerializer(typeof(List<USM_INFO>));
                readStream = new FileStream(sFilePath, FileMode.Open);
                // On a missing or unreadable file m_usmInfo is left unchanged and 0 is returned.
                m_usmInfo = (List<USM_INFO>)(xmlSeliralize.Deserialize(readStream));
                readStream.Close();
            }
            catch
            {
                funcResult = 0;
            }

            return funcResult;
        }
        #endregion

        #region UT
        /// <summary>
        /// Unlike UM and USM entries, a UT entry keeps only a packed number and a name; SearchUT
        /// unpacks the number.
        /// </summary>
        public struct UT_INFO
        {
            public int UTNo;                                    // UnitID * 100 + UTNo(0-99)
            public string UTName;
            public List<int[]> PartsInfo;                       // { FlowTaskIndex, StepIndex, ParamIndex }
        }

        /// <summary>
        /// UT情報を保存
        /// </summary>
        private int SaveUTInfo()
        {
            int funcResult = 1;
            string sFilePath = m_projectFolder + "\\" + @"UT_INFO.xml";

            try
            {
                FileStream writeStream;
                XmlSerializer xmlSeliralize = new XmlSerializer(typeof(List<UT_INFO>));
                writeStream = new FileStream(sFilePath, FileMode.Create);
                // The list is written as it stands in m_utInfo; a failure returns 0 and leaves the
                // earlier file truncated only if the stream was already created.
                xmlSeliralize.Serialize(writeStream, m_utInfo);
                writeStream.Close();
            }
            catch
            {
                funcResult = 0;
            }

            return funcResult;
        }

        /// <summary>
        /// UT情報を読込む
        /// </summary>
        /// <returns></returns>
        public int LoadUTInfo()
        {
            int funcResult = 1;
            string sFilePath = m_projectFolder + "\\" + @"UT_INFO.xml";

            try
            {
                FileStream readStream;
                XmlSerializer xmlSeliralize = new XmlSerializer(typeof(List<UT_INFO>));
                readStream = new FileStream(sFilePath, FileMode.Open);
                // As with UM and USM, a failed load keeps the previous m_utInfo.
                m_utInfo = (List<UT_INFO>)(xmlSeliralize.Deserialize(readStream));
                readStream.Close();
            }
            catch
            {
                funcResult = 0;
            }

            return funcResult;
        }
        #endregion

        #region UM_get
        /// <summary>
        /// UMを探す
        /// </summary>
        /// <returns></returns>
        public int SearchUM(string umName, out UMData um)
        {
            int funcResult = 0;
            // initDataRead is called on every search, so m_cmplInitData reflects the init data at
            // search time; its result is not checked in this overload.
            initDataRead();
            if (m_cmplInitData.FindUM(umName, out um))
            {
                funcResult = 1;
            }
            return funcResult;
        }

        /// <summary>
        /// UMを探す
        /// </summary>
        /// <returns></returns>
        public int SearchUM(string umName, out UMData um, int unitNum)
        {
            int funcResult = 0;
            initDataRead();
            // unitNum is passed through to FindUM as its third argument.
            if (m_cmplInitData.FindUM(umName, out um, unitNum))
            {
                funcResult = 1;
            }
            return funcResult;
        }

        /// <summary>
        /// The ref outputs are written only when the name is found; otherwise the caller's values
        /// stay as they were and 0 is returned.
        /// </summary>
        public int SearchUM(string umName, ref int unitID, ref int fitAdrs, ref int nx2kAdrs, int unitNum)
        {
            int funcResult = 0;
            initDataRead();
            UMData um;
            if (m_cmplInitData.FindUM(umName, out um, unitNum))
            {
                // The unit ID and both addresses come straight from the UMData that FindUM
                // returned.
                unitID = um.UnitID;

                TypeBase typebase = new TypeBase();
                typebase.ParamName = "MAIN:ユーザメモリ";
                fitAdrs = um.FitAddress;
                nx2kAdrs = um.Nx2kAddress;

                funcResult = 1;
            }
            return funcResult;
        }

        /// <summary>
        /// Same lookup as the three-argument SearchUSM, but with unitNum passed through to FindUSM.
        /// </summary>
        public int SearchUSM(string usmName, ref int unitID, ref int usmNo, int unitNum)
        {
            int funcResult = 0;
            initDataRead();
            USMData usm;
            if (m_cmplInitData.FindUSM(usmName, out usm, unitNum))
            {
                unitID = usm.UnitID;

                TypeBase typebase = new TypeBase();
                typebase.ParamName = "MAIN:ユーザ文字列メモリ";
                // The USM number is the DataNo that TypeBase reports for the user string memory
                // parameter name, plus the memory's address within the unit.
                usmNo = (int)(typebase.DataNo + usm.Address);

                funcResult = 1;
            }
            return funcResult;
        }


        /// <summary>
        /// USMを探す
        /// </summary>
        /// <returns></returns>
        public int SearchUSM(string usmName, ref int unitID, ref int usmNo)
        {
            int funcResult = 0;

            // Unlike the other search methods, a failed initDataRead makes this overload return 0
            // before any lookup.
            if (initDataRead() == 0)
            {
                return 0;
            }

            USMData usm;
            if (m_cmplInitData.FindUSM(usmName, out usm))
            {
                unitID = usm.UnitID;

                TypeBase typebase = new TypeBase();
                typebase.ParamName = "MAIN:ユーザ文字列メモリ";
                usmNo = (int)(typebase.DataNo + usm.Address);

                funcResult = 1;
            }
            return funcResult;
        }

        /// <summary>
        /// UTを探す
        /// </summary>
        /// <returns></returns>
        public int SearchUT(string utName, ref int unitID, ref int utNo)
        {
            // Searches m_utInfo in memory only, so LoadUTInfo or GetUTNameList must have filled it
            // first; the first entry with a matching name wins.
            int funcResult = 0;
            for (int i = 0; i < m_utInfo.Count; i++)
            {
                if (utName == m_utInfo[i].UTName)
                {
                    // The packed number is split by 100, with 1 added to the unit part: a UTNo of
                    // 305 gives unitID 4 and utNo 5.
                    unitID = m_utInfo[i].UTNo / 100 + 1;
                    utNo = m_utInfo[i].UTNo % 100;
                    funcResult = 1;
                    break;
                }
            }
            return funcResult;
        }
        #endregion

        #region get UM/USM/UT Name List
        /// <summary>
        /// USM名称リストを取得
        /// </summary>
        /// <returns></returns>
        public string[] GetUSMNameList()
        {
            // USM情報取得
            LoadUSMInfo();

            // The load result is ignored, so if it fails the names come from whatever m_usmInfo
            // held before.
            string[] name = new string[m_usmInfo.Count];
            for (int i = 0; i < name.Length; i++)
            {
                name[i] = m_usmInfo[i].UMName;
            }

            return name;
        }

        /// <summary>
        /// UM名称リストを取得
        /// </summary>
        /// <returns></returns>
        public string[] GetUMNameList()
        {
            // UM情報取得
            LoadUMInfo();

            // Builds the names in list order from m_umInfo after reloading UM_INFO.xml.
            string[] name = new string[m_umInfo.Count];
            for (int i = 0; i < name.Length; i++)
            {
                name[i] = m_umInfo[i].UMName;
            }

            return name;
        }

        /// <summary>
        /// UT名称リストを取得
        /// </summary>
        /// <returns></returns>
        public string[] GetUTNameList()
        {
            // UT情報取得
            LoadUTInfo();

            // Builds the UT names in list order from m_utInfo after reloading UT_INFO.xml.
            string[] name = new string[m_utInfo.Count];
            for (int i = 0; i < name.Length; i++)
            {
                name[i] = m_utInfo[i].UTName;
            }

            return name;
        }
        #endregion

        #endregion

        #region コンパイル前参照処理

        private enum COMPILE_BEFORE_PROC_STEP
        {
            STANDBY,
            INPUT_MERGE,
            INPUT_MERGE_WAIT,
            START_COMPILE,
        }

        private enum DEVICE_SEL
        {
            NONE,
            IO_BOARD,
            AXIS_BOARD,
            AD_BOARD,
            AD2_BOARD,
            DA_BOARD,
            CNT_BOARD,
            SCI_BOARD,
            UM,
            USM,
            UT,
            TP,
            VAR_ID,
        }

        /// <summary>
        /// コンパイル前参照処理(マージ処理)必要性判定
        /// </summary>
        /// <returns></returns>
        public bool CheckCompileNecessity()
        {
            // True means a merge must run before compiling. With flowcharts present it is true
            // unless both folders exist and the names and IDs all agree. With no flowchart it is
            // true when names mismatch, or when only one folder exists and output_compiler.txt is
            // present.
            bool result = false;
            // Index 0 tracks the FlowTaskData folder and index 1 the FlowBinData folder; both
            // start true and are cleared when the folder is missing.
            bool[]flowTaskfileCheck = new bool[2] {
                true,
                true
            };
            bool hasFlowChart = false;
            //task,binファイルの存在チェック
            if (!Directory.Exists(m_projectFolder + "\\FlowTaskData"))
            {
                flowTaskfileCheck[0] = false;
            }
            if (!Directory.Exists(m_projectFolder + "\\FlowBinData"))
            {
                flowTaskfileCheck[1] = false;
            }

            //フローチャートファイルの存在チェック
            hasFlowChart = CheckFlowChartExists();

            //フローチャートが存在する
            if (hasFlowChart)
            {
                //task,binが存在する
                if (flowTaskfileCheck[0] && flowTaskfileCheck[1])
                {
                    //タスクファイル名とFlowTaskIDのチェック
                    if (!CheckFlowTaskFileNumAndName())
                    {
                        // A differing file count or an unpaired base name among task, bin and
                        // output files means the saved data no longer matches the flowcharts.
                        result = true;
                    }
                    else if(!CheckFlowTaskIDAgree())
                    {
                        // The ID check runs only after the name check passed, which guarantees
                        // equal task and bin file counts, so indexing bins by the task index stays
                        // in range.
                        result = true;
                    }
                }
                //task,binが存在しない
                else if(!flowTaskfileCheck[0] && !flowTaskfileCheck[1])
                {
                    // Flowcharts exist but neither saved folder does, so nothing compiled matches
                    // them yet.
                    result = true;
                }
                else
                {
                    // Exactly one of the two folders exists alongside flowcharts, which is also
                    // treated as needing a merge.
                    result = true;
                }
            }
            //フローチャートが存在しない
            else
            {
                //task,binが存在ずる
                if (flowTaskfileCheck[0] && flowTaskfileCheck[1])
                {
                    //タスクファイル名とFlowTaskIDのチェック
                    if (!CheckFlowTaskFileNumAndName())
                    {
                        // Without flowcharts the name check still runs, but the ID check is
                        // skipped because ReadTaskID has no flowchart files to read.
                        result = true;
                    }
                }
                //task,binの一方のみ存在する
                else if(flowTaskfileCheck[0] || flowTaskfileCheck[1])
                {
                    //output_compiler.txtが存在する
                    if (CheckOutputCompilerExists())
                    {
                        // With only one folder and no flowchart, a merge is needed only if
                        // output_compiler.txt is present; otherwise the result stays false.
                        result = true;
                    }
                }
            }


            //inputdiff.txtの存在チェック
            if (result == false && flowTaskfileCheck[0] && flowTaskfileCheck[1])
            {
                // An input_diff.txt in the FlowChart folder forces a merge even when every other
                // check passed, but only when both saved folders exist.
                string path = ProjectFolder + "\\FlowChart" + "\\" + "input_diff.txt";
                if (System.IO.File.Exists(path))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// タスクファイル名とFlowTaskIDのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckFlowTaskFileNumAndName()
        {
            // Returns true only when the task, bin and output counts are equal and every task file
            // has a bin file and an output file with the same base name.
            bool result = false;            //返却結果
            bool nextCheck = false;         //ファイル拡張子(.taskなど)を取り除いたファイル名が一致するか

            // Index 0 holds .taskdata paths, 1 holds .bindata paths and 2 holds .output paths.
            string[][] fileNames = new string[3][];        //フローチャートファイル名配列
            string[] checkFileName = new string[2];         //task,binなどを取り除いたファイル名

            //task,bin,floファイルの存在チェック
            fileNames[0] = System.IO.Directory.GetFiles(this.m_projectFolder + "\\FlowTaskData", "*.taskdata");
            fileNames[1] = System.IO.Directory.GetFiles(this.m_projectFolder + "\\FlowBinData", "*.bindata");
            // The FlowChart folder may be absent, which gives an empty output list instead of an
            // exception; the other two folders are assumed to exist because the caller checked
            // them.
            fileNames[2] = System.IO.Directory.Exists(this.m_projectFolder + "\\FlowChart") ? System.IO.Directory.GetFiles(this.m_projectFolder + "\\FlowChart", "*.output") : new string[0];


            //ファイル数が同じか
            if (fileNames[0].Length == fileNames[1].Length && fileNames[0].Length == fileNames[2].Length)
            {
                // Three empty sets count as matching, so an empty project needs no merge on this
                // check.
                if (fileNames[0].Length == 0)
                {
                    nextCheck = true;
                }
                else
                {
                    // Each task file is matched against the bin list and then the output list. For
                    // A.taskdata and B.taskdata with A.bindata and C.bindata, B finds no bin and
                    // the loop stops with false.
                    for (int i = 0; i < fileNames[0].Length; i++)
                    {
                        //対応するbinファイルがあるか
                        nextCheck = false;
                        for (int j = 0; j < fileNames[1].Length; j++)
                        {
                            // The file name without its extension is compared, so "A.taskdata"
                            // pairs with "A.bindata" and "A.output" regardless of extension.
                            checkFileName[0] = Path.GetFileNameWithoutExtension(fileNames[0][i]);
                            checkFileName[1] = Path.GetFileNameWithoutExtension(fileNames[1][j]);

                            if (checkFileName[0] == checkFileName[1])
                            {
                                nextCheck = true;
                                break;
                            }
                        }
                        // The first unpaired task file ends the outer loop with nextCheck false,
                        // which leaves the result false.
                        if (!nextCheck)
                        {
                            break;
                        }

                        //対応するfloファイルがあるか
                        nextCheck = false;
                        for (int j = 0; j < fileNames[2].Length; j++)
                        {
                            checkFileName[0] = Path.GetFileNameWithoutExtension(fileNames[0][i]);
                            checkFileName[1] = Path.GetFileNameWithoutExtension(fileNames[2][j]);

                            if (checkFileName[0] == checkFileName[1])
                            {
                                nextCheck = true;
                                break;
                            }
                        }
                        if (!nextCheck)
                        {
                            break;
                        }
                    }
                }


                //対応ファイルあり
                if (nextCheck)
                {
                    // nextCheck is true here only if the last task file checked, and so every
                    // earlier one, found both partners.
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// タスクIDのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckFlowTaskIDAgree()
        {
            // Starts true, so an empty task list means all IDs agree.
            bool result = true;   //返却結果
            bool nextCheck;       //フローチャートのUUIDと等しければtrue

            NX_Fit_Lib.Data.FlowTaskData[] flowTasks;
            NX_Fit_Lib.Data.FlowBinData[] flowBins;

            //フローチャート保存先からtask,binファイル読み込み
            ReadFileXmlFlowTaskData(out flowTasks, m_projectFolder);
            // Both reads use m_projectFolder, and their return codes are not checked; a failed
            // read leaves an empty or partly filled array.
            ReadFileXmlFlowBinData(out flowBins);

            // Task i is paired with bin i by index, which relies on both folders listing the same
            // base names in the same order.
            for (int i = 0; i < flowTasks.Length; i++)
            {
                uint[] flowchartUUID;           //フローチャートファイルから取得したUUID

                // The third ID to compare comes from the flowchart file named by the task's
                // FlowName.
                flowchartUUID = this.ReadTaskID(flowTasks[i].FlowName);

                nextCheck = true;
                // All four words must match across the task file, the bin file and the flowchart,
                // so each ID array needs at least four entries.
                for (int j = 0; j < 4; j++)
                {
                    if (flowTasks[i].FlowTaskID[j] != flowBins[i].FlowTaskID[j] || flowTasks[i].FlowTaskID[j] != flowchartUUID[j])
                    {
                        nextCheck = false;
                        break;
                    }
                }

                //対応ファイルなし
                if (!nextCheck)
                {
                    // One mismatching flow is enough to report disagreement, and the remaining
                    // flows are not checked.
                    result = false;
                    break;
                }
            }
            
            return result;
        }

        /// <summary>
        /// フローチャートが存在するかチェックする
        /// </summary>
        /// <returns></returns>
        private bool CheckFlowChartExists()
        {
            bool result = false;

            // A missing FlowChart folder is treated as no flowchart rather than as an error.
            if (Directory.Exists(m_projectFolder + "\\FlowChart"))
            {
                // Only .output files count, so a FlowChart folder holding other files alone still
                // reports no flowchart.
                String[] files = System.IO.Directory.GetFiles(m_projectFolder + "\\FlowChart" , "*.output");
                if (0 < files.Length)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// output_compiler.txtが存在するかチェックする
        /// </summary>
        /// <returns></returns>
        private bool CheckOutputCompilerExists()
        {
            // The file is looked for only inside the FlowChart folder; no folder means false.
            bool result = false;
            if (Directory.Exists(m_projectFolder + "\\FlowChart"))
            {
                if (File.Exists(m_projectFolder + "\\FlowChart\\output_compiler.txt"))
                {
                    result = true;
                }
            }

            return result;
        }

        // -------------------------------------------------
        // ユニットID"00"で検索しようとした変数、関数のチェック
        // -------------------------------------------------
        private int CheckSearchParamErr(NX_Fit_Lib.Data.StepSt stepSt, DEVICE_SEL[] resDevice)
        {
            // Returns 0 if any parameter needs a unit but has unitID 0, otherwise 1; resDevice
            // must have at least as many entries as typebaseIdx.
            int funcResult = 1;
            for (int iCnt = 0; iCnt < stepSt.unionCmd.typebaseIdx.Length; iCnt++)
            {
                // Entries whose datatype_l is 0, 16 or 32, or whose device is UM or UT, are
                // skipped whatever their unitID.
                if( stepSt.unionCmd.typebaseIdx[iCnt].datatype_l == 0 ||
                    stepSt.unionCmd.typebaseIdx[iCnt].datatype_l == 16 ||
                    stepSt.unionCmd.typebaseIdx[iCnt].datatype_l == 32 ||
                    resDevice[iCnt] == DEVICE_SEL.UM ||
                    resDevice[iCnt] == DEVICE_SEL.UT)
                {
                    //定数、UM、UTはスルー
                }
                else if( stepSt.unionCmd.typebaseIdx[iCnt].unitID == 0 )
                {
                    //UnitID"00"で検索しようとした変数、関数はエラーNG
                    funcResult = 0;
                }

            }

            // The loop does not stop on the first failure, but once funcResult is 0 it stays 0.
            return funcResult;
        }
        #endregion

        #region コンパイルエラー処理

        public delegate void delgCompileErrEventHandler(string msg);
        /// <summary>
        /// Takes a target name and a message, the same shape SendCompileErrMessage uses for its
        /// editor call.
        /// </summary>
        public delegate void delgSendMessageEventHandler(string trgtName, string msg);

        /// <summary>
        /// The two steps of CompileOkEndProc: SEND_OK sends the clear message once, then returns to
        /// STANDBY.
        /// </summary>
        private enum COMPILE_OK_END_STEP
        {
            STANDBY,
            SEND_OK,
        }

        /// <summary>
        /// The steps of CompileErrorProc, advanced one per poll until STANDBY is reached again.
        /// </summary>
        private enum COMPILE_ERROR_STEP
        {
            STANDBY,
            OPEN_EDITOR,
            OPEN_EDITOR_WAIT,
            SEND_ERROR,
        }

        #endregion

        #region エラーメッセージリテラル

        /// <summary>
        /// Message strings whose values mostly equal their identifiers; the 前 and 後 pairs wrap a
        /// name, so 前 + "x" + 後 gives 存在しない変数 "x" を式に使用しています.
        /// </summary>
        private static class Msg
        {

            /**************************************************************************
             * Compiler.cs
             *************************************************************************/
            // Console comment
            public const string プログラムチェック開始 = "プログラムチェック開始";
            public const string プログラムチェック正常終了 = "プログラムチェック正常終了";
            public const string プログラムチェック異常終了 = "プログラムチェック異常終了";

            public const string 通信タイムアウトが発生しました = "通信タイムアウトが発生しました";
            public const string 初期設定データのマージに失敗しました = "初期設定データのマージに失敗しました";
            public const string フローチャートエディタの起動に失敗しました = "フローチャートエディタの起動に失敗しました";
            public const string 列でエラーを検知しました = "列でエラーを検知しました";

            /*************************************
             * 式解析関連
             * ***********************************/
            public const string 式の解析に失敗しました = "式の解析に失敗しました";
            public const string 存在しない変数__を式に使用しています前 = "存在しない変数 \"";
            public const string 存在しない変数__を式に使用しています後 = "\" を式に使用しています";
            public const string 解析不能なトークン__があります前 = "解析不能なトークン \"";
            public const string 解析不能なトークン__があります後 = "\" があります";
        }
        #endregion

        /// <summary>
        /// コンパイラ状態
        /// </summary>
        public enum STATE
        {
            STANDBY,        // 待機中
            COMPILING,      // コンパイル中
        }

        private enum STEP_SPECIFY_TYPE
        {
            NEXT_STEP,
            JMP,
            EVENT,
            RETURN,
        }

        /// <summary>
        /// フローチャートエディタを起動する
        /// </summary>
        public void OpenFlowEditor(string procType)
        {
            // The input-diff request raises evh_Show_FlowChartEditor_Merge; every other procType raises
            // evh_Show_FlowChartEditor.
            if (procType == EDITOR_PROC_INPUT_DIFF)
            {
                // Without a subscribed handler nothing happens, so no editor is opened and no
                // error is raised.
                if (this.evh_Show_FlowChartEditor_Merge != null)
                {
                    this.evh_Show_FlowChartEditor_Merge(this, new EventArgs());
                }
            }
            else
            {
                // Every procType other than the input-diff one ends here.
                if (this.evh_Show_FlowChartEditor != null)
                {
                    this.evh_Show_FlowChartEditor(this, new EventArgs());
                }
            }
        }

        // 文字列からパスとファイル名分離
        private void SplitPath(String path, out String dir, out String name)
        {
            // Scans backwards for the last backslash, slash or colon; i ends just past it, or at 0
            // when none is found.
            int i;
            for (i = path.Length; i > 0; i--)
            {
                String substr = path.Substring(i - 1, 1);
                if (    (substr.Equals("\\")) 
                     || (substr.Equals("/"))
                     || (substr.Equals(":")))
                {
                    break;
                }
            }
            // The directory part keeps the separator: "C:\prj\a.fc" gives dir "C:\prj\" and name
            // "a.fc", and "C:a" gives dir "C:" and name "a".
            dir  = path.Substring(0, i);
            // With no separator i is 0, so dir is empty and name is the whole path.
            name = path.Substring(i);
        }

        /// <summary>
        /// フローチャートエディタの状態をチェック
        /// </summary>
        private int CheckFlowEditor()
        {
            // Returns 1 when the editor is visible and 2 otherwise; CompileErrorProc only tests
            // for 1.
            int funcResult = 2;
            if (this.m_flowChartEditor_Visible == true)
            {
                funcResult = 1;
            }
            return funcResult;
        }

        /// <summary>
        /// フローチャートにコンパイルエラーの通知を送る
        /// </summary>
        public void SendCompileErrMessage()
        {
            string message = "";

            // A message is sent only when all four task ID words are non-zero and StepID is not
            // negative; otherwise the method does nothing.
            if (    (this.m_compileErr.TaskID[0] != 0)
                 && (this.m_compileErr.TaskID[1] != 0)
                 && (this.m_compileErr.TaskID[2] != 0)
                 && (this.m_compileErr.TaskID[3] != 0)
                 && (0 <= this.m_compileErr.StepID)
                )
            {
                // The message has the form ErrorStep [uuid] [step], with the UUID built by
                // CreateUUIDString.
                message = "ErrorStep ["  
                            + this.CreateUUIDString(this.m_compileErr.TaskID) 
                            + "] ["
                            + m_compileErr.StepID.ToString()
                            + "]";

                // m_evhSendMessageToEditor is called with no null check, unlike the events in
                // OpenFlowEditor, so it must be assigned before an error is reported.
                this.m_evhSendMessageToEditor("flowchart_editor", message);
            }
        }

        /// <summary>
        /// UUIDを展開して文字列を生成する
        /// </summary>
        private string CreateUUIDString(uint[] uuid)
        {
            string temp = "";

            // Each word becomes eight lowercase hex digits, so four words give 32 characters.
            for (int i = 0; i < uuid.Length; i++)
            {
                temp += uuid[i].ToString("x8");
            }

            // Dashes are inserted from right to left so earlier positions stay valid: {1,2,3,4}
            // becomes "00000001-0000-0002-0000-000300000004". Fewer than three words makes the
            // first Insert throw.
            temp = temp.Insert(20, "-");
            temp = temp.Insert(16, "-");
            temp = temp.Insert(12, "-");
            temp = temp.Insert(8 , "-");

            return temp;
        }

        /// <summary>
        /// フローチャートにコンパイルエラークリアの通知を送る
        /// </summary>
        private void SendCompileErrorClearMessage()
        {
            string message;

            // This message carries no ID; it applies to the editor as a whole.
            message = "ErrorStepClear";

            // Like the error message, this goes through m_evhSendMessageToEditor without a null
            // check.
            this.m_evhSendMessageToEditor("flowchart_editor", message);
        }

        /// <summary>
        /// コンパイラ処理の開始
        /// </summary>
        private void StartCompileOkEndProc()
        {
            // Only arms the step; the clear message is sent on the next CompileOkEndProc poll.
            this.m_cmplOkEndStep = COMPILE_OK_END_STEP.SEND_OK;
        }

        /// <summary>
        /// コンパイル成功時終了処理
        /// </summary>
        private void CompileOkEndProc()
        {

            // Called repeatedly; after one send it returns to STANDBY, so further polls do nothing
            // until StartCompileOkEndProc arms it again.
            switch (this.m_cmplOkEndStep)
            {
                case COMPILE_OK_END_STEP.STANDBY:
                    break;
                case COMPILE_OK_END_STEP.SEND_OK:
                    this.SendCompileErrorClearMessage();
                    this.m_cmplOkEndStep = COMPILE_OK_END_STEP.STANDBY;
                    break;
            }
        }

        /// <summary>
        /// コンパイラ処理の開始
        /// </summary>
        private void StartCompileErrorProc()
        {
            // Only arms the step; CompileErrorProc must then be polled to open the editor and send
            // the error.
            this.m_cmplErrStep = COMPILE_ERROR_STEP.OPEN_EDITOR;
        }

        /// <summary>
        /// コンパイル失敗時終了処理
        /// </summary>
        private void CompileErrorProc()
        {
            int state;
            double msec;

            // One step runs per call. OPEN_EDITOR either sends at once or asks for the editor;
            // OPEN_EDITOR_WAIT waits for it to appear or time out; SEND_ERROR sends after a short
            // delay.
            switch (this.m_cmplErrStep)
            {
                case COMPILE_ERROR_STEP.OPEN_EDITOR:
                    // If the editor is already visible, the error is sent in this same call and
                    // the machine returns to STANDBY.
                    state = CheckFlowEditor();

                    if (state == 1)
                    {
                        this.SendCompileErrMessage();
                        this.m_cmplErrStep = COMPILE_ERROR_STEP.STANDBY;
                        break;
                    }
                    // The editor is asked to open in normal mode, and the timer is started so
                    // OPEN_EDITOR_WAIT can measure the timeout.
                    this.OpenFlowEditor(EDITOR_PROC_NORMAL);
                    this.m_cmplErrStep = COMPILE_ERROR_STEP.OPEN_EDITOR_WAIT;
                    this.m_ltimer_cmplErr.Start();
                    break;
                case COMPILE_ERROR_STEP.OPEN_EDITOR_WAIT:
                    state = CheckFlowEditor();

                    // Once visible, the timer is restarted to time the delay in SEND_ERROR rather
                    // than the time spent opening.
                    if (state == 1)
                    {
                        this.m_cmplErrStep = COMPILE_ERROR_STEP.SEND_ERROR;
                        this.m_ltimer_cmplErr.Start();
                        break;
                    }
                    msec = this.m_ltimer_cmplErr.GetLapsedTime();
                    // If the editor never becomes visible within EDITOR_COMM_TIMEOUT, the machine
                    // gives up, shows a red message and sends nothing.
                    if (EDITOR_COMM_TIMEOUT < msec)
                    {
                        this.m_cmplErrStep = COMPILE_ERROR_STEP.STANDBY;
                        SetMessage(MSG_ERR_OPEN_EDIROT,
                                      System.Drawing.Color.Red);
                    }
                    break;
                case COMPILE_ERROR_STEP.SEND_ERROR:
                    msec = this.m_ltimer_cmplErr.GetLapsedTime();

                    // The error is sent once the lapsed time since the editor appeared exceeds
                    // 500; until then each poll does nothing.
                    if (500 < msec)
                    {
                        this.SendCompileErrMessage();
                        this.m_cmplErrStep = COMPILE_ERROR_STEP.STANDBY;
                    }
                    break;
            }
        }

        /// <summary>
        /// strの値が数値に変換可能か検証し、可能であれば変換した値をdataに入れる
        /// </summary>
        /// <param name="str">数値として解析する文字列</param>
        /// <param name="data">strを数値に変換した値</param>
        /// <returns>変換の成否</returns>
        private bool ConvertNumeric(string str, out double data)
        {
            bool result = false;

            // data starts as NaN, and it stays NaN when an 'h' appears anywhere other than once at
            // the end, such as "h10".
            data = Double.NaN;

            // 16進数チェック
            if (str.Contains("h") == true)
            {
                // Comparing the first and last index finds more than one 'h'; "1h2h" fails this
                // test and returns false.
                int sIdx = str.IndexOf("h");
                int eIdx = str.LastIndexOf("h");

                // 末尾に1つだけ存在するか？
                if ((sIdx == eIdx) && (sIdx == str.Length - 1))
                {
                    // Only lowercase 'h' marks hex; "1FH" goes to the decimal branch and fails
                    // there.
                    string str_noh = str.Substring(0, str.Length - 1);
                    Int64 temp;

                    // HexNumber accepts upper and lower case digits but no sign: "1Fh" gives 31,
                    // "ffh" gives 255, and sixteen F digits wrap to -1 as a signed 64-bit value.
                    result = Int64.TryParse(str_noh,
                                             System.Globalization.NumberStyles.HexNumber,
                                             System.Globalization.NumberFormatInfo.CurrentInfo,
                                             out temp);
                    // On a failed hex parse temp is 0, so a lone "h" returns false with data 0.
                    data = temp;
                }
            }
            else
            {
                // Parses with the current culture's format; "1.5" gives 1.5, and on failure
                // TryParse sets data to 0.
                result = Double.TryParse(str, out data);
            }
            return result;
        }

    }
}
