/*
 * Keeps the project's ordered list of units, together with tables of user memories, user string
 * memories and user timers, and keeps the unit count of those tables matched to the list whenever
 * units are added, deleted or loaded. Edit screens call the validation methods. These check each
 * name on its own, then collect same-kind names from every unit, with the edited board or touch
 * panel standing in for its stored version, and report duplicates as one message string.
 * WriteDiffInfo drains pending change lines from boards, panels and tables into input_diff.txt,
 * then rebuilds input.txt and output_compiler.txt and runs the UpdateProjectID and SaveInitData
 * callbacks, so FolderPath and both callbacks must be set first. The project is saved to and
 * loaded from XML, and single boards can be imported from or exported to their own XML files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using NX2K_Project_Navigator.BoardInformation;


namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// Units are kept so that a unit's list position equals its number minus one; AddUnit, DelUnit,
    /// GetHandleUnit and the export methods all index by that rule.
    /// </summary>
    public class UnitManager
    {
        /// <summary>
        /// Ordered units; index i holds unit number i+1. The capacity of 60 only presizes the list
        /// and does not limit it.
        /// </summary>
        List<Unit> m_unitList;  
        /// <summary>
        /// Per-unit user tables; their unit count is set from the size of m_unitList after every
        /// add, delete or load.
        /// </summary>
        UserMemoryList m_userMemoryList;
        UserStringMemoryList m_userStringMemoryList;
        UserTimerList m_userTimerList;
        public delegate void UpdateProjectIDDelegate();
        public  delegate void SaveInitDataDelegate();
        /// <summary>
        /// Both callbacks are invoked by WriteDiffInfo without a null check, so they must be
        /// assigned before a diff write that produces output; otherwise the call throws, is caught
        /// there, and WriteDiffInfo returns false.
        /// </summary>
        public UnitManager.UpdateProjectIDDelegate UpdateProjectID;
        public UnitManager.SaveInitDataDelegate SaveInitData;
        /// <summary>
        /// Sequence number written as three digits in front of every line of one WriteDiffInfo
        /// pass; it counts from 0 to 999 and then wraps.
        /// </summary>
        int m_diffCnt;
        /// <summary>
        /// Manager-level change lines, filled by SetUnitNumDiffInfo and flushed and cleared by
        /// WriteDiffInfo.
        /// </summary>
        List<string> m_diffInfo;

        #region プロパティ
        /// <summary>
        /// Folder that receives input_diff.txt, input.txt and output_compiler.txt; each path is
        /// built by appending a backslash and the file name.
        /// </summary>
        public string FolderPath
        {
            get;
            set;
        }

       
        public int CurrentUnitSize
        { get { return m_unitList.Count; } }

        /// <summary>
        /// A null or empty name makes SetUnitNumDiffInfo record nothing.
        /// </summary>
        private string m_projectName = "";
        public string ProjectName
        {
            get
            {
                return m_projectName;
            }
            set
            {
                this.m_projectName = value;
            }
        }
        #endregion

        #region メッセージ
        /// <summary>
        /// Label and message texts used to build validation messages; the labels become
        /// PropertyName or TypeName of PrimaryElement entries.
        /// </summary>
        private static class Msg
        {
            public const string タッチパネル名称 = "タッチパネル名称";
            public const string メモリ名称 = "メモリ名称";
            public const string タッチパネル = "タッチパネル";
            public const string ポート名称 = "ポート名称";
            public const string ビット名称 = "ビット名称";
            public const string Ch名称 = "Ch名称";
            public const string 軸名称 = "軸名称";
            public const string ボード = "ボード";

            public const string と引数0 = "と{0}";
            public const string 引数1引数2で引数0が重複しています = "{1}{2}で{0}が重複しています。";
            public const string __が重複しています前 = "";
            public const string __が重複しています後 = "が重複しています。";
            public const string ユニットNo = "ユニットNo";

            public const string 名称が重複した場合重複しない名称に変更するか空欄にしてください = "名称が重複した場合、重複しない名称に変更するか、空欄にしてください。";

            public const string ユーザメモリ名 = "ユーザメモリ名";
            public const string ユーザ文字列メモリ名 = "ユーザ文字列メモリ名";
            public const string タイマ名 = "タイマ名";



        }
        #endregion

        /// <summary>
        /// A new manager starts with a single unit numbered 1.
        /// </summary>
        public UnitManager()
        {
            Init();
        }

        /// <summary>
        /// The user tables must exist before AddUnit(1), because AddUnit sets their unit count;
        /// afterwards the diff counter and the pending manager lines are reset.
        /// </summary>
        public void Init()
        {
            m_unitList = new List<Unit>(60);       
            m_userMemoryList = new UserMemoryList();
            m_userStringMemoryList = new UserStringMemoryList();
            m_userTimerList = new UserTimerList();
            //ユニットを1で初期化
            AddUnit(1);
            m_diffCnt = 0;
            m_diffInfo = new List<string>();
        }

        /// <summary>
        /// Records the unit count that a pending change will produce, computed as the current count
        /// plus diff. With 3 units and diff -1, the line ends in "2". Nothing is recorded while no
        /// project name is set.
        /// </summary>
        public void SetUnitNumDiffInfo(int diff)
        {
            if ((this.m_projectName != null) && (this.m_projectName.Length > 0))
            {
                int value = this.m_unitList.Count + diff;
                this.m_diffInfo.Add("UNIT unitNum=\"\" → \"" + value.ToString() + "\"");
            }
        }

        #region ユニット操作
        /// <summary>
        /// ユニット追加
        /// </summary>
        /// <returns></returns>
        public bool AddUnit()
        {
            // Appends a unit numbered one past the current count, so this fails once 25 units are
            // present.
            return AddUnit(m_unitList.Count + 1);
        }

        /// <summary>
        /// ユニットを挿入する
        /// </summary>
        /// <param name="unitNo"></param>
        /// <returns></returns>
        public bool AddUnit(int unitNo)
        {
            // Only numbers 1 to 25 are accepted, and unitNo may be at most Count+1, because
            // List.Insert rejects an index past the end. Units at or after the insert position
            // shift back, but their UnitID values are not changed here.
            if (0 < unitNo && unitNo <= 25)
            {

                Unit unit = new Unit();
                unit.UnitID = unitNo;

                int index = unitNo - 1;
                m_unitList.Insert(index, unit);

                // Keep every user table sized to the new unit count.
                m_userMemoryList.SetNumberOfUnit(m_unitList.Count);
                m_userStringMemoryList.SetNumberOfUnit(m_unitList.Count);
                m_userTimerList.SetNumberOfUnit(m_unitList.Count);
                
                return true;
            }
            return false;
        }


        /// <summary>
        /// ユニットを削除する
        /// </summary>
        /// <param name="unitNo"></param>
        /// <returns>範囲の妥当性</returns>
        public bool DelUnit(int unitNo)
        {
            // Numbers 1 to 64 pass this check, but the unit must also exist, because RemoveAt
            // throws for an index past the end.
            if (1 <= unitNo && unitNo <= 64)
            {
                // Renumber first. Every unit with a higher UnitID moves down by one, so removing
                // unit 2 of 4 turns units 3 and 4 into 2 and 3, and the numbers stay matched to
                // list positions.
                foreach (Unit u in this.m_unitList)
                {
                    if (unitNo < u.UnitID)
                    {
                        u.UnitID -= 1;
                    }
                }


                int index = unitNo - 1;
                m_unitList.RemoveAt(index);


                // Shrink the user tables, then drop their entries that refer to units beyond the
                // new count.
                m_userMemoryList.SetNumberOfUnit(m_unitList.Count);
                m_userStringMemoryList.SetNumberOfUnit(m_unitList.Count);
                m_userTimerList.SetNumberOfUnit(m_unitList.Count);

                m_userMemoryList.DeleteOutOfRange();
                m_userStringMemoryList.DeleteOutOfRange();
                m_userTimerList.DeleteOutOfRange();

                return true;
            }
            return false;
        }


        public bool DelUnitFormDiffInfo(int unitID)
        {
            // For each board slot 1 to 8 of the unit, calls DelBoardFormDiffInfo. The unit must
            // exist, because the result of GetHandleUnit is used directly.
            if (1 <= unitID && unitID <= 64)
            {

                for (int boardID = 1; boardID <= 8; ++boardID)
                {
                    this.GetHandleUnit(unitID).DelBoardFormDiffInfo(boardID);
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// ユニット情報複数行文字列取得
        /// </summary>
        /// <param name="unitNo"></param>
        /// <returns></returns>
        public List<string> GetUnitInfo(int unitNo)
        {
            // Returns a one-element list with the unit's Comment, or an empty list when unitNo is
            // outside 1..Count.
            int index = unitNo - 1;

            List<string> infoList = new List<string>(); ;

            if (index < 0 || index > m_unitList.Count - 1)
            {
                return infoList;
            }

            infoList.Add(m_unitList[index].Comment);
            return infoList;
        }

        /// <summary>
        /// 指定されたユニットオブジェクトを返す
        /// </summary>
        /// <param name="unitNo"></param>
        /// <returns></returns>
        public Unit GetHandleUnit(int unitNo)
        {
            // Converts a 1-based number to a list index and returns null for 0, negatives or
            // numbers past the count, so callers must check the result.
            int unitIndex = unitNo - 1;

            if (unitIndex < 0 || unitIndex > m_unitList.Count - 1)
            {
                return null;
            }

            return m_unitList[unitIndex];

        }

        /// <summary>
        /// ユーザメモリを返す
        /// </summary>
        /// <returns></returns>
        public UserMemoryList GetHandleUserMemory()
        {
            return this.m_userMemoryList;
        }

        /// <summary>
        /// Replaces the table outright; its unit count is not adjusted here, so the supplied table
        /// must match CurrentUnitSize.
        /// </summary>
        public void SetUserMemory(UserMemoryList _userMemoryList)
        {
            m_userMemoryList = _userMemoryList;
        }

        /// <summary>
        /// ユーザ文字列メモリを返す
        /// </summary>
        /// <returns></returns>
        public UserStringMemoryList GetHandleUserStringMemory()
        {
            return this.m_userStringMemoryList;
        }

        /// <summary>
        /// Replaces the string memory table without adjusting its unit count.
        /// </summary>
        public void SetStringUserMemory(UserStringMemoryList userStringMemory)
        {
            this.m_userStringMemoryList = userStringMemory;
        }
        /// <summary>
        /// ユーザタイマーを返す
        /// </summary>
        /// <returns></returns>
        public UserTimerList GetHandleUserTimer()
        {
            return this.m_userTimerList;
        }
        #endregion

        #region 編集画面にてエラーがないか確認
        /// <summary>
        /// Runs the per-name Validator check on each element under the user memory label, then
        /// appends duplicate-name errors for the whole list. An empty result means no error.
        /// </summary>
        public string ValidateNewUserMemory(List<PrimaryElement> checkList)
        {

            string errMsg = string.Empty;
            Validator validator = new Validator();
            foreach (PrimaryElement check in checkList)
            {
                errMsg += validator.NameValidation(Msg.ユーザメモリ名, check.Value);
            }

            errMsg += this.validateRedefineName(checkList);

            return errMsg;
        }

        public string ValidateNewUserStringMemory(List<PrimaryElement> checkList)
        {
            // Same steps as for user memory, except that the label gets a leading space in the
            // per-name messages.
            string errMsg = string.Empty;
            Validator validator = new Validator();
            foreach (PrimaryElement check in checkList)
            {
                errMsg += validator.NameValidation(" " + Msg.ユーザ文字列メモリ名, check.Value);
            }

            errMsg += this.validateRedefineName(checkList);

            return errMsg;
        }

        public string ValidateNewTimer(List<PrimaryElement> checkList)
        {
            // Same steps as for user memory, under the timer label.
            string errMsg = string.Empty;
            Validator validator = new Validator();
            foreach (PrimaryElement check in checkList)
            {
                errMsg += validator.NameValidation(Msg.タイマ名, check.Value);
            }
            errMsg += this.validateRedefineName(checkList);
            return errMsg;
        }

        /// <summary>
        /// タッチパネルにて編集画面にてエラーがないかの確認
        /// </summary>
        /// <param name="newTP"></param>
        /// <returns></returns>
        public string ValidateNewTouchPanel(TouchPanel newTP)
        {
            // Checks the edited panel's name and each of its memory names on their own first, then
            // looks for duplicates across all units.
            string errMsg = string.Empty;
            Validator validator = new Validator();
            errMsg += validator.NameValidation(Msg.タッチパネル名称, newTP.Name);
            foreach (int memoryNum in newTP.UserMemories.Keys)
            {
                errMsg += validator.NameValidation(Msg.メモリ名称, newTP.UserMemories[memoryNum].Name);
            }

            List<PrimaryElement> checkList = new List<PrimaryElement>();
            List<PrimaryElement> memList = new List<PrimaryElement>();
            // Builds two lists: every panel name in every unit, and the non-system memory names of
            // the edited panel only. The edited panel replaces the stored one with the same UnitID
            // and TouchPanelID, so its new names are what gets compared.
            foreach (Unit unit in m_unitList)
            {
                foreach (TouchPanel tp in unit.touchPanelList)
                {
                    TouchPanel checkTP = tp;
                    if (newTP.UnitID == checkTP.UnitID &&
                        newTP.TouchPanelID == checkTP.TouchPanelID)
                    {
                        checkTP = newTP;

                        foreach (int memNum in checkTP.UserMemories.Keys)
                        {
                            if (checkTP.UserMemories[memNum].Kind != TouchPanelMemory.MEMORY_KIND.SYSTEM_USE)
                            {
                                memList.Add(new PrimaryElement(Msg.タッチパネル, Msg.メモリ名称, checkTP.UserMemories[memNum].Name, checkTP.UnitID, checkTP.TouchPanelID));
                            }

                        }
                    }
                    checkList.Add(new PrimaryElement(Msg.タッチパネル, Msg.タッチパネル名称, checkTP.Name, checkTP.UnitID, checkTP.TouchPanelID));
                }

            }

            // Panel names and memory names are checked in separate passes, so a memory may share a
            // name with a panel.
            errMsg += validateRedefineName(checkList);
            errMsg += validateRedefineName(memList);
            return errMsg;
        }

        /// <summary>
        /// ボードにて編集画面にてエラーがないかの確認
        /// </summary>
        /// <param name="newBrd"></param>
        /// <returns></returns>
        public string ValidateNewBoard(ExtensionBoard newBrd)
        {
            // Picks by board type which property keys hold names to check; for DA, only keys
            // matching ch1Name or ch2Name count. Types not listed here get no check and return an
            // empty string.
            string errMsg = string.Empty;
            if (newBrd.BoardTypeName == "IO" || newBrd.BoardTypeName ==  "IO(PNP)")
            {
                errMsg += validateNewBoard(newBrd, new System.Text.RegularExpressions.Regex("portName"), Msg.ポート名称);
                // Bit keys from in_bit00Name to out_bit19Name match. Port names and bit names are
                // checked in separate passes, so a port name may equal a bit name.
                errMsg += validateNewBoard(newBrd, new System.Text.RegularExpressions.Regex("(in|out)_bit[01][0-9]Name"), Msg.ビット名称);
            }
            else if (newBrd.BoardTypeName == "AD" || newBrd.BoardTypeName == "AD2")
            {
                errMsg += validateNewBoard(newBrd, new System.Text.RegularExpressions.Regex("ch[1-8]Name"), Msg.Ch名称);
            }
            else if (newBrd.BoardTypeName == "DA")
            {
                errMsg += validateNewBoard(newBrd, new System.Text.RegularExpressions.Regex("ch[12]Name"), Msg.Ch名称);
            }
            else if (newBrd.BoardTypeName == "CNT")
            {
                errMsg += validateNewBoard(newBrd, new System.Text.RegularExpressions.Regex("ch[1-4]Name"), Msg.Ch名称);
            }
            else if (newBrd.BoardTypeName == "SCI")
            {
                errMsg += validateNewBoard(newBrd, new System.Text.RegularExpressions.Regex("ch[1-4]Name"), Msg.Ch名称);
            }
            else if (newBrd.BoardTypeName == "P1" || newBrd.BoardTypeName == "P4")
            {
                errMsg += validateNewBoard(newBrd, new System.Text.RegularExpressions.Regex("ch[1-4]Name"), Msg.軸名称);
            }
            return errMsg;
        }

        /// <summary>
        /// ボードにて編集画面にてエラーがないかの確認の内部処理
        /// </summary>
        /// <param name="newBrd"></param>
        /// <param name="propertyRegex"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private string validateNewBoard(ExtensionBoard newBrd, System.Text.RegularExpressions.Regex propertyRegex, string propertyName)
        {
            // First validates each matching name of the edited board on its own, then reduces its
            // type to a family key and collects the matching names of every board in that family
            // across all units.
            string errMsg = string.Empty;
            Validator validator = new Validator();
            foreach (string propertyNameKey in newBrd.GetPropertyNameList())
            {
                if (propertyRegex.IsMatch(propertyNameKey))
                {
                    errMsg += validator.NameValidation(propertyName, (string)newBrd.GetProperty(propertyNameKey));
                }
            }

            string brdRegex = newBrd.BoardTypeName;
            // The checks run in order and each tests the already reduced value; only type names
            // starting with "P" become "P", so "IO(PNP)" is compared as the IO family.
            if (brdRegex.StartsWith("P"))
            {
                brdRegex = "P";
            }
            if (brdRegex.Contains("AD"))
            {
                brdRegex = "AD";
            }
            if (brdRegex.Contains("IO"))
            {
                brdRegex = "IO";
            }
            List<PrimaryElement> checkList = new List<PrimaryElement>();
            // The edited board replaces the stored board with the same UnitID and BoardID. A board
            // is included when its type text contains the family key: "AD" admits AD and AD2, and
            // "P" admits any type containing P, whose keys are then filtered by propertyRegex.
            foreach (Unit unit in m_unitList)
            {
                foreach (ExtensionBoard brd in unit.boardList)
                {
                    ExtensionBoard checkBrd = brd;
                    if (newBrd.BoardID == brd.BoardID && newBrd.UnitID == brd.UnitID)
                    {
                        checkBrd = newBrd;
                    }
                    if (!checkBrd.BoardTypeName.Contains(brdRegex))
                    {
                        continue;
                    }
                    foreach (string propertyNameKey in checkBrd.GetPropertyNameList())
                    {
                        if (propertyRegex.IsMatch(propertyNameKey))
                        {
                            checkList.Add(new PrimaryElement(Msg.ボード, propertyName, (string)checkBrd.GetProperty(propertyNameKey), checkBrd.UnitID, checkBrd.BoardID));
                        }
                    }
                }
            }
            errMsg += validateRedefineName(checkList);
            return errMsg;
        }

        /// <summary>
        /// 名称の重複をチェックする
        /// </summary>
        /// <param name="checkList"></param>
        /// <returns></returns>
        private string validateRedefineName(List<PrimaryElement> checkList)
        {
            // Compares each non-empty value with every later one. On a match it adds one message
            // and removes the later element, stepping toIndex back so that the element sliding
            // into that slot is still checked. Values A, B, A, A give two messages for A. The list
            // passed in is modified.
            string errMsg = string.Empty;
            for (int fromIndex = 0; fromIndex < checkList.Count - 1; fromIndex++)
            {
                for (int toIndex = fromIndex + 1; toIndex < checkList.Count; toIndex++)
                {
                    if (checkList[fromIndex].Value != null && checkList[fromIndex].Value != string.Empty && checkList[fromIndex].Value == checkList[toIndex].Value)
                    {
                        // Elements with BoardOrTPID 0, such as those built by the two-argument
                        // constructor, get the short form with only the property and value.
                        if (checkList[fromIndex].BoardOrTPID == 0)
                        {
                            errMsg += checkList[fromIndex].PropertyName + " " + checkList[fromIndex].Value + " が重複しています。\r\n";
                        }
                        else
                        {
                            string second = "";
                            // When the two matches are on different units or boards or panels, the
                            // first element's location is added as a second place; two matches on
                            // the same board or panel name only one location.
                            if ((checkList[fromIndex].UnitID != checkList[toIndex].UnitID) || (checkList[fromIndex].BoardOrTPID != checkList[toIndex].BoardOrTPID))
                            {
                                second = string.Format("と{0}", Msg.ユニットNo + checkList[fromIndex].UnitID.ToString() + checkList[fromIndex].TypeName + "No" + checkList[fromIndex].BoardOrTPID.ToString());
                            }
                            errMsg += string.Format("{1}{2}で{0}が重複しています。",checkList[fromIndex].PropertyName + " " + checkList[fromIndex].Value + " ", Msg.ユニットNo + checkList[toIndex].UnitID.ToString() + checkList[toIndex].TypeName + "No" + checkList[toIndex].BoardOrTPID.ToString(), second);
                        }
                        checkList.RemoveAt(toIndex--);
                    }
                }
            }
            // A closing hint line is added once when any duplicate was found.
            if (errMsg.Length > 0)
            {
                errMsg += Msg.名称が重複した場合重複しない名称に変更するか空欄にしてください + "\r\n";
            }
            return errMsg;
        }
        #endregion

        #region 入力差分情報ファイル出力
        public bool WriteDiffInfo()
        {
            return WriteDiffInfo(true);
        }

        /// <summary>
        /// Gathers pending change lines from every board slot, touch panel, user table and this
        /// manager, puts m_diffCnt in front of each as three digits (7 becomes "007"), and clears
        /// each source as it goes. Any exception returns false, and the cleared lines are not
        /// restored.
        /// </summary>
        public bool WriteDiffInfo(bool update_count)
        {
            bool isSuccess = true;
            StringBuilder sb = new StringBuilder();

            // Set when a touch panel or user table holds an empty line. Such entries are not
            // written, but they force the output files to be rebuilt even when there is no text to
            // append.
            bool isFlag = false;

            for (int unitNo = 0; unitNo < m_unitList.Count; unitNo++)
            {
                // ユニットに格納されたボードの登録
                for (int boardID = 1; boardID <= 8; boardID++)
                {
                    // All eight slots are visited. Slots whose type is "--" write nothing but
                    // still have their lines cleared.
                    ExtensionBoard brd = m_unitList[unitNo].GetHandleBoard(boardID);

                    if (brd.BoardTypeName != "--")
                    {
                        for (int i = 0; i < brd.DiffInfo.Count; i++)
                        {
                            sb.Append(m_diffCnt.ToString("000") + " " + brd.DiffInfo[i] + "\r\n");
                        }

                    }
                    brd.ClearDiffInfo();
                }

                // GetHandleUnit takes a 1-based number, hence unitNo + 1.
                for (int touchID = 1; touchID <= this.GetHandleUnit(unitNo + 1).TouchPanelCount; ++touchID)
                {
                    TouchPanel touchpanel = this.GetHandleUnit(unitNo + 1).GetHandleTouchPanel(touchID);
                    for (int i = 0; i < touchpanel.DiffInfo.Count; ++i)
                    {
                        if(touchpanel.DiffInfo[i] == "")
                        {
                            isFlag = true;
                        }
                        else
                        {
                            sb.Append(m_diffCnt.ToString("000") + " " + touchpanel.DiffInfo[i] + "\r\n");
                        }
                    }
                    touchpanel.ClearDiffInfo();
                }
            }

            for (int i = 0; i < m_userMemoryList.DiffInfo.Count; i++)
            {
                if (m_userMemoryList.DiffInfo[i] == "")
                {
                    isFlag = true;
                }
                else
                {
                    sb.Append(m_diffCnt.ToString("000") + " " + m_userMemoryList.DiffInfo[i] + "\r\n");
                }
            }
            m_userMemoryList.ClearDiffInfo();


            for (int i = 0; i < m_userStringMemoryList.DiffInfo.Count; i++)
            {
                if (m_userStringMemoryList.DiffInfo[i] == "")
                {
                    isFlag = true;
                }
                else
                {
                    sb.Append(m_diffCnt.ToString("000") + " " + m_userStringMemoryList.DiffInfo[i] + "\r\n");
                }
            }
            m_userStringMemoryList.ClearDiffInfo();

            for (int i = 0; i < m_userTimerList.DiffInfo.Count; i++)
            {
                if (m_userTimerList.DiffInfo[i] == "")
                {
                    isFlag = true;
                }
                else
                {
                    sb.Append(m_diffCnt.ToString("000") + " " + m_userTimerList.DiffInfo[i] + "\r\n");
                }
            }
            m_userTimerList.ClearDiffInfo();
            for (int j = 0; j < m_diffInfo.Count; ++j)
            {
                sb.Append(m_diffCnt.ToString("000") + " " + m_diffInfo[j] + "\r\n");
            }
            m_diffInfo.Clear();
            try
            {
                // Append mode keeps earlier passes in the file. Opening with FileShare.None fails
                // if the file is already open elsewhere, and that failure lands in the catch.
                if (sb.ToString() != string.Empty)
                {
                    FileStream outputFileStream =
                        new FileStream(this.FolderPath + "\\" + "input_diff.txt", FileMode.Append, FileAccess.Write,FileShare.None);
                    StreamWriter sw = new StreamWriter(outputFileStream, Encoding.UTF8);
                    sw.Write(sb.ToString());
                    sw.Flush();
                    sw.Close();

                    // The counter advances only after a successful append and only when
                    // update_count is true; with m_diffCnt at 999, the next value is 0.
                    if (update_count)
                    {
                        m_diffCnt = ((1000 <= (m_diffCnt + 1))) ? 0 : (m_diffCnt + 1);
                    }


                    // The editor merges input_diff.txt and then rereads input.txt for the names:
                    // input.txt is written before UpdateProjectID sends it MergeInputDiffReq.
                    OutputBoardInfoForEditor(this.FolderPath + "\\input.txt");
                    this.UpdateProjectID();
                    this.SaveInitData();
                    OutputBoardInfoForCompiler();
                }
                else
                {
                    // 登録情報に差分がなくても、ボード削除などの変更があった場合はコンパイル用ファイルを出力する
                    if (isFlag == true)
                    {
                        OutputBoardInfoForEditor(this.FolderPath + "\\input.txt");
                        this.UpdateProjectID();
                        this.SaveInitData();
                        OutputBoardInfoForCompiler();
                    }
                }
            }
            catch
            {
                isSuccess = false;
            }

            return isSuccess;
        }
        #endregion


        #region 入力、コンパイルファイル出力
        /// <summary>
        /// BoardInfo保存
        /// </summary>
        /// <param name="saveFilePass"></param>
        /// <returns></returns>
        public bool OutputBoardInfoForEditor(string saveFilePass)
        {
            // Creates the target folder if needed and overwrites the file.
            string dirName = Path.GetDirectoryName(saveFilePass);
            if (dirName != null && !Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }
            FileStream file = new FileStream(saveFilePass, FileMode.Create);
            StreamWriter sw = new StreamWriter(file);

            // Boards are grouped by type across all units, so each family is numbered from 0 in
            // unit order. Families are written in the order AD, DA, IO, CNT, P, SCI, then user
            // memory, user timers and the unit section.
            List<BaseADBoard> adBrd = new List<BaseADBoard>();
            List<DABoard> daBrd = new List<DABoard>();
            List<IOBoard> ioBrd = new List<IOBoard>();
            List<CounterBoard> cntBrd = new List<CounterBoard>();
            List<ExtensionBoard> pBrd = new List<ExtensionBoard>();
            List<SCIBoard> sciBrd = new List<SCIBoard>();

            foreach (Unit unit in m_unitList)
            {
                foreach (ExtensionBoard brd in unit.boardList)
                {
                    // The type is matched against ToString(); boards whose text matches no case
                    // are left out of this file.
                    switch (brd.ToString())
                    {
                        case "AD":
                        case "AD2":
                            adBrd.Add((BaseADBoard)brd);
                            break;
                        case "DA":
                            daBrd.Add((DABoard)brd);
                            break;

                        case "IO":
                        case "IO(PNP)":
                            ioBrd.Add((IOBoard)brd);
                            break;

                        case "CNT":
                            cntBrd.Add((CounterBoard)brd);
                            break;
                        case "P1":
                        case "P4":
                            pBrd.Add(brd);
                            break;
                        case "SCI":
                            sciBrd.Add((SCIBoard)brd);
                            break;
                    }

                }
            }

            List<string> outputList = new List<string>();
            int adBrdNo = 0;
            // AD and AD2 share one counter, so an AD board followed by an AD2 board are written as
            // numbers 0 and 1.
            foreach (BaseADBoard brd in adBrd)
            {
                switch (brd.ToString())
                {
                    case "AD":
                        outputList.AddRange(((ADBoard)brd).OutputBoardInfoForEditor(adBrdNo++));
                        break;

                    case "AD2":
                        outputList.AddRange(((AD2Board)brd).OutputBoardInfoForEditor(adBrdNo++));
                        break;
                }
            }

            int daBrdNo = 0;
            foreach (DABoard brd in daBrd)
            {
                outputList.AddRange(brd.OutputBoardInfoForEditor(daBrdNo++));
            }

            int ioBrdNo = 0;
            foreach (IOBoard brd in ioBrd)
            {
                outputList.AddRange(brd.OutputBoardInfoForEditor(ioBrdNo++));
            }


            int cntBrdNo = 0;
            foreach (CounterBoard brd in cntBrd)
            {
                outputList.AddRange(brd.OutputBoardInfoForEditor(cntBrdNo++));
            }

            int pBrdNo = 0;
            foreach (ExtensionBoard brd in pBrd)
            {
                switch (brd.ToString())
                {
                    case "P1":
                        outputList.AddRange(((P1Board)brd).OutputBoardInfoForEditor(pBrdNo++));
                        break;

                    case "P4":
                        // The counter moves by four for a P4 board, so P1, P4, P1 are passed 0, 1
                        // and 5.
                        outputList.AddRange(((P4Board)brd).OutputBoardInfoForEditor(pBrdNo));
                        pBrdNo+= 4;
                        break;
                }
            }

            int sciBrdNo = 0;
            foreach (ExtensionBoard brd in sciBrd)
            {
                outputList.AddRange(brd.OutputBoardInfoForEditor(sciBrdNo++));
            }
            // ユーザメモリ
            outputList.AddRange(m_userMemoryList.OutputUserMemoryForEditor());

            // ユーザタイマー
            outputList.AddRange(m_userTimerList.OutputUserTimerForEditor());


            // The unit count section always comes last.
            outputList.Add("[UNIT]");
            outputList.Add("unitNum=" + m_unitList.Count);


            foreach (string output in outputList)
            {
                sw.WriteLine(output);
            }
            sw.Flush();
            sw.Close();
            file.Close();
            return true;
        }

        /// <summary>
        /// コンパイラ用文字列変換
        /// コンパイラ用ファイルに保存
        /// </summary>
        /// <returns></returns>
        public bool OutputBoardInfoForCompiler()
        {
            // Overwrites output_compiler.txt. For each unit it writes a header and compiler lines
            // for each board, then the unit's touch panels; after all units come the user memory,
            // string memory and timer data.
            string saveFilePath = this.FolderPath + "\\" + "output_compiler.txt";
            FileStream fileOutput = new FileStream(saveFilePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fileOutput);

            List<string> outputList = new List<string>();
            int unitCount = 0;
            int boardCount;
            string boardInfo;
            foreach (Unit unit in m_unitList)
            {
                // Unit and board numbers in the headers come from list positions counted from 1,
                // not from the stored UnitID and BoardID.
                unitCount++;
                boardCount = 1;
                foreach (ExtensionBoard brd in unit.boardList)
                {
                    
                    boardInfo = string.Format("[UnitID={0},BoardID={1},BoardName={2}]",unitCount,boardCount,brd.ToString());
                    outputList.Add(boardInfo);
                    boardCount++;
                    switch (brd.ToString())
                    {
                        case "AD":
                        case "AD2":
                        case "DA":
                        case "IO":
                        case "IO(PNP)":
                        case "CNT":
                        case "P1":
                        case "P4":
                        case "SCI":
                            outputList.AddRange(brd.OutputBoardInfoForCompiler());
                            break;
                        // A "Null" slot gets no header, so the one just added is removed; any
                        // other unlisted type keeps its header with no lines after it.
                        case "Null":
                            outputList.RemoveAt(outputList.Count - 1);
                            break;
                    }
                }
                foreach (TouchPanel tp in unit.touchPanelList)
                {
                    outputList.AddRange(tp.OutputTouchPanelForEditor());
                }
            }
            outputList.AddRange(m_userMemoryList.OutputUserMemoryForEditor());
            outputList.AddRange(m_userStringMemoryList.OutputUserMemoryForEditor());
            outputList.AddRange(m_userTimerList.OutputUserTimerForEditor());

            foreach (string output in outputList)
            {
                sw.WriteLine(output);
            }
            sw.Flush();
            sw.Close();
            return true;
        }
        #endregion
        #region プロジェクトファイル入出力
        public void Save(XmlDocument doc)
        {
            // Appends a BoardInfo root, so doc must not already have a document element. Units
            // follow in list order, then the user memory, string memory and timer tables.
            XmlElement root = doc.CreateElement("BoardInfo");
            doc.AppendChild(root);

            // 各ユニット情報
            foreach (Unit unit in m_unitList)
            {
                XmlElement xe = unit.Save(doc);
                root.AppendChild(xe);
            }

            // ユーザメモリ
            root.AppendChild(m_userMemoryList.Save(doc));
            // ユーザ文字列メモリ
            root.AppendChild(m_userStringMemoryList.Save(doc));
            // ユーザタイマー
            root.AppendChild(m_userTimerList.Save(doc));
        }

        public void Load(XmlDocument doc)
        {
            // Elements are found by tag anywhere in doc, so the document order of Unit elements
            // becomes the 1-based unit numbering.
            XmlNodeList unitList = doc.GetElementsByTagName("Unit");
            XmlNodeList umemList = doc.GetElementsByTagName("UserMemory");
            //ユーザー文字数列
            XmlNodeList usermem_strings = doc.GetElementsByTagName("UserStringMemory");
            //ユーザーTimer
            XmlNodeList timerList = doc.GetElementsByTagName("UserTimer");

            m_unitList = new List<Unit>(60);
            m_userMemoryList = new UserMemoryList();
            m_userStringMemoryList = new UserStringMemoryList();
            m_userTimerList = new UserTimerList();
            // The user tables are sized to the Unit element count before their data loads.
            m_userMemoryList.SetNumberOfUnit(unitList.Count);
            m_userStringMemoryList.SetNumberOfUnit(unitList.Count);
            m_userTimerList.SetNumberOfUnit(unitList.Count);
            
            foreach (XmlElement unit_data in unitList)
            {
                Unit unit = new Unit();
                unit.Load(unit_data);
                m_unitList.Add(unit);
            }

            foreach (XmlElement usermem_data in umemList)
            {
                m_userMemoryList.Load(usermem_data);
            }


            foreach (XmlElement usermem_strings_data in usermem_strings)
            {
                m_userStringMemoryList.Load(usermem_strings_data);
            }

            
            foreach (XmlElement timerData in timerList)
            {
                m_userTimerList.Load(timerData);
            }
            // Flushes any change lines raised while loading, which can write files under
            // FolderPath and run both callbacks.
            this.WriteDiffInfo();
        }
        #endregion

        #region Function-Tool用
        public bool IsExistingDiffFile
        {
            get
            {
                // False when FolderPath is unset; otherwise reports whether input_diff.txt exists
                // there.
                if (FolderPath == null)
                {
                    return false;
                }

                string diffFileName = this.FolderPath + "\\" + "input_diff.txt";

                return System.IO.File.Exists(diffFileName);

            }
        }

        public string Import(string src, ref ExtensionBoard brd)
        {
            // External resolution is turned off before the file at src is read. The first
            // FunctionBoard element goes to the board. A FormatException from the board comes back
            // as its message, and an empty string means success; errors while reading the file are
            // not caught here.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(src);

            try
            {
                brd.Import((XmlElement)doc.GetElementsByTagName("FunctionBoard").Item(0));
            }
            catch (FormatException ex)
            {
                return ex.Message;    
            }

            return string.Empty;
        }

        public string ImportP4(string src, ref ExtensionBoard brd, int Pn)
        {
            // Same steps as Import, with Pn passed on; brd must be a P4Board, or the cast throws.
            P4Board p4brd = (P4Board)brd;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(src);

            try
            {
                p4brd.Import((XmlElement)doc.GetElementsByTagName("FunctionBoard").Item(0), Pn);
            }
            catch (FormatException ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        public string ImportSample(System.IO.Stream src, ref ExtensionBoard brd, int Pn)
        {
            // Reads from a stream and chooses the P4 overload by runtime type, so Pn is used only
            // for P4 boards. The load is inside the try here, but only a FormatException is turned
            // into a message.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(src);

                if (brd is P4Board)
                {
                    P4Board p4brd = (P4Board)brd;

                    p4brd.Import((XmlElement)doc.GetElementsByTagName("FunctionBoard").Item(0), Pn);
                }
                else
                {
                    brd.Import((XmlElement)doc.GetElementsByTagName("FunctionBoard").Item(0));
                }

            }
            catch (FormatException ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        public string Export(string src, int unitNo, int boardNo)
        {
            // Writes the board picked by 1-based unit and board numbers under a BoradExportData
            // root to src. Out-of-range numbers throw from the list indexers, and success returns
            // an empty string.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("BoradExportData");
            doc.AppendChild(root);

            root.AppendChild(m_unitList[unitNo - 1].boardList[boardNo - 1].Export(doc));

            doc.Save(src);

            return string.Empty;
        }

        public string ExportP4(string src, int unitNo, int boardNo, int Pn)
        {
            // Same steps as Export, for a board that must be a P4Board, with Pn passed on.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("BoradExportData");
            doc.AppendChild(root);

            P4Board brd = (P4Board)m_unitList[unitNo - 1].boardList[boardNo - 1];

            root.AppendChild(brd.Export(doc, Pn));

            doc.Save(src);

            return string.Empty;
        }

        #endregion
    }


    /// <summary>
    /// One name to check for duplicates, with where it came from. TypeName and the IDs only
    /// describe the location in messages, and BoardOrTPID 0 selects the short message form.
    /// </summary>
    public class PrimaryElement
    {
        public string PropertyName;
        public string Value;
        public int UnitID;
        public int BoardOrTPID;
        public string TypeName;

        public PrimaryElement(string typeName, string propertyName, string value, int unitID, int brdOrTPID)
        {
            this.PropertyName = propertyName;
            this.TypeName = typeName;
            this.Value = value;
            this.UnitID = unitID;
            this.BoardOrTPID = brdOrTPID;
        }
        /// <summary>
        /// Builds an entry without a location: both IDs are 0 and the type is empty, so duplicate
        /// messages name only the property and value.
        /// </summary>
        public PrimaryElement(string name, string value)
        {
            this.PropertyName = name;
            this.TypeName = string.Empty;
            this.Value = value;
            this.UnitID = 0;
            this.BoardOrTPID = 0;
        }
    }

}
