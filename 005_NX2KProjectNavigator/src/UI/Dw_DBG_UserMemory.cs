/*
 * Runs a window that watches user memory entries, where each grid row pairs an entry, picked or
 * typed as an address or a name, with its monitored value. CellEndEdit registers a resolved entry
 * with the ProjectManager's monitor, the timer reads each value back and shows it in decimal or
 * hex, and leaving a value cell writes the typed value. A combo edit passes its text through
 * EditingControlShowing, SelectedIndexChanged or the Enter key, CellValidating and then
 * CellEndEdit, using m_comboboxEditingStr and m_comboboxStrEdited, and ends in UMInputCheck. The
 * saved address list in MoniList.UM is replayed through that same path at construction and rebuilt
 * on closing.
 */
#region "import"
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NX2K_Project_Navigator.BoardInformation;
using Graph;
using System.Linq;
#endregion

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ユーザメモリウィンドウ。
    /// </summary>
    public partial class DW_DBG_UserMemory : DW_Base
    {
        #region "private変数宣言"

        /// <summary>
        /// ユーザメモリリスト。
        /// </summary>
        private UserMemoryList m_userMemory;

        /// <summary>
        /// コンテキストメニュー表示位置。
        /// </summary>
        private int m_selRowIndex;

        /// <summary>
        /// ComboBoxコントロール。
        /// </summary>
        private DataGridViewComboBoxEditingControl m_dataGridViewComboBox;

        /// <summary>
        /// ComboBox文字列編集フラグ。
        /// </summary>
        private bool m_comboboxStrEdited;

        /// <summary>
        /// ComboBox編集中文字列。
        /// </summary>
        private string m_comboboxEditingStr = "";

        /// <summary>
        /// ComboBox Keyダウンイベント文字列。
        /// </summary>
        private string m_previewKeyDownStr = "";

        /// <summary>
        /// プロジェクトマネージャ。
        /// </summary>
        private ProjectManager m_prjManager;

        /// <summary>
        /// 直前のユーザメモリ名で使用(ボタンを２回押下対策)
        /// </summary>
        private string m_lastUmName;

        /// <summary>
        /// 初期化フラグ
        /// </summary>
        private bool m_moniListInitFlag;

        /// <summary>
        /// 初期化エントリ中indexを保持
        /// </summary>
        private int m_moniListInit_Index;

        /// <summary>
        /// hex表示フラグ
        /// </summary>
        private Dictionary<string, bool> m_hexDispFlag;

        #endregion

        #region "画面処理"

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="uml">ユーザメモリリスト</param>
        public DW_DBG_UserMemory(UserMemoryList uml, ref ProjectManager prjMngr)
        {
            // Must run first, because the code below uses the grid, its combo column and the timer
            // that it creates.
            this.InitializeComponent();

            //タイトル設定
            this.Text = DW_DBG_UserMemory.Msg.ユーザメモリ;


            m_userMemory = uml;      //ユーザメモリリスト保持
            m_prjManager = prjMngr;   //プロジェクトマネージャー

            //表示用ユーザメモリ項目を作成
            dgvcMemoryName.FlatStyle = FlatStyle.Popup;

            // One combo item is built per named entry as the address padded to seven digits in
            // brackets, followed by the name, so address 123 named X gives "[0000123]X"; entries
            // with an empty name get no item.
            List<string> temp = new List<string>();
            foreach (uint umNo in uml.Keys)
            {
                if (m_userMemory[umNo].Name != "")
                {
                    temp.Add("[" + m_userMemory[umNo].FitAddress.ToString("0000000") + "]"
                        + m_userMemory[umNo].Name);
                }
            }
            string[] tempArray = temp.ToArray();
            // The zero padding makes the text sort follow address order, so "[0000123]…" comes
            // before "[0001000]…".
            Array.Sort(tempArray);  //ソート
            //ComboBoxのリストに設定
            for (int i = 0; i < tempArray.Length; i++)
            {
                dgvcMemoryName.Items.Add(tempArray[i]);
            }


            //ComboBoxの内容からセル幅を延ばすかチェック
            int maxWidth = this.dgvcMemoryName.DropDownWidth;
            int stringWidth;
            int byCount = tempArray.Length;
            for (int i = 0; i < byCount; i++)
            {
                // Widens the drop-down to the widest item text, but never narrower than the width
                // set in the designer.
                stringWidth = (int)StringSize.GetStringWidth(tempArray[i]);
                if (maxWidth < stringWidth)
                {
                    maxWidth = stringWidth;
                }
            }
            this.dgvcMemoryName.DropDownWidth = maxWidth;

            //空行を作成
            this.dgvUM.Rows.Add();

            //表示方式用ディクショナリを初期化
            this.m_hexDispFlag = new Dictionary<string, bool>();
            // The form's BindingContext is made before the replay: made by the first combo cell under Mono, it
            // rebinds the grid, which ends the edit begun below before its editing control is shown.
            this.BindingContext = new BindingContext();
            // While the flag is set, EditingControlShowing loads the saved entry text and
            // CellValidating leaves it alone. Each BeginEdit/EndEdit pair on the last row's combo
            // cell makes CellEndEdit resolve that text, register it and append a new empty row,
            // and the next pass edits that new row. With two saved entries, the grid ends with two
            // filled rows plus the empty input row.
            this.m_moniListInitFlag = true;
            byCount = this.m_prjManager.MoniList.UM.Count;
            for (int i = 0; i < byCount; i++)
            {
                // Tells EditingControlShowing which saved entry to load for this pass.
                this.m_moniListInit_Index = i;
                //カレントセルを変更して編集を始めます
                this.dgvUM.Focus();
                this.dgvUM.CurrentCell = this.dgvUM[0, this.dgvUM.Rows.Count - 1];
                this.dgvUM.BeginEdit(false);
                this.dgvUM.EndEdit();
            }
            // Cleared so that later edits by the user go through normal validation.
            this.m_moniListInitFlag = false;


            //フラグ初期化
            m_comboboxStrEdited = false;

            //タイマ開始
            DispTimer.Enabled = true;
        }


       /// <summary>
        /// 閉じるボタンClickイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // ウィンドウを閉じる
            this.Close();
        }

        /// <summary>
        /// ユーザメモリ内容欄 マウスクリック時。
        /// クリック時の状態チェック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUM_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click records the row for the context menu handlers and opens the menu at
            // the cursor's screen position. A column header gives -1, which those handlers reject.
            if (e.Button == MouseButtons.Right)
            {
                //選択位置取得
                this.m_selRowIndex = e.RowIndex;

                //コンテキストメニュー表示
                this.cmsUserMemory.Show(MousePosition);
            }
            int rowIndex = e.RowIndex;
            // Header clicks report row -1 and have no cell to read.
            if (0 <= rowIndex)
            {
                this.m_lastUmName = (string)this.dgvUM.Rows[rowIndex].Cells[0].Value;
            }
        }

        /// <summary>
        /// コンテキストメニュー 削除 Click時。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last row is the empty input row and cannot be deleted, and a row with no entry
            // has nothing registered.
            if (m_selRowIndex >= 0 && m_selRowIndex != dgvUM.Rows.Count - 1 &&
                dgvUM.Rows[m_selRowIndex].Cells[0].Value != null)
            {
                String umName = this.dgvUM.Rows[m_selRowIndex].Cells[0].Value.ToString();
                // The entry is unregistered from the monitor while its row still exists, using the
                // same text it was added under.
                this.m_prjManager.DelMoniInfo_UM(umName);
                if (m_hexDispFlag.ContainsKey(umName) == false)
                {
                    m_hexDispFlag.Remove(umName);
                }
                this.dgvUM.Rows.RemoveAt(m_selRowIndex);

            }
        }

        /// <summary>
        /// ユーザメモリ内容欄 編集コントロール表示時。
        /// コンボボックスの場合にイベント追加。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUM_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Removing each handler before adding it keeps a single subscription when the grid
            // reuses the same editing control for later edits.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                m_dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;

                //ComboBoxSelectedチェンジイベントを除去、登録
                m_dataGridViewComboBox.SelectedIndexChanged -=
                    new EventHandler(this.dataGrid_ComboBoxSelectedChanged);
                m_dataGridViewComboBox.SelectedIndexChanged +=
                    new EventHandler(this.dataGrid_ComboBoxSelectedChanged);

                //PreviewKeyDownイベントを除去、登録
                m_dataGridViewComboBox.PreviewKeyDown -=
                    new PreviewKeyDownEventHandler(this.dataGrid_PreviewKeyDown);
                m_dataGridViewComboBox.PreviewKeyDown +=
                    new PreviewKeyDownEventHandler(this.dataGrid_PreviewKeyDown);

                //ドロップダウンコンボボックス化
                m_dataGridViewComboBox.DropDownStyle = ComboBoxStyle.DropDown;

                //コンボボックス編集文字列初期化
                if (m_moniListInitFlag)
                {
                    // During the constructor's replay, the saved entry becomes the pending text
                    // that CellEndEdit resolves.
                    this.m_comboboxEditingStr = this.m_prjManager.MoniList.UM[this.m_moniListInit_Index].ToString();
                }
                return;
            }

            // A value cell writes its content when its editor loses focus, through
            // dataGrid_TextBoxLeave.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl textEditControl =
                    (DataGridViewTextBoxEditingControl)e.Control;

                //TextBoxのLeaveイベントを除去、登録
                textEditControl.Leave -=
                    new EventHandler(this.dataGrid_TextBoxLeave);
                textEditControl.Leave +=
                    new EventHandler(this.dataGrid_TextBoxLeave);

                return;
            }
        }

        /// <summary>
        /// ComboBox 選択状態変化イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_ComboBoxSelectedChanged(object sender, EventArgs e)
        {
            // Picking from the list means CellValidating should take the shown selection, not a
            // cell value written earlier by the Enter key handler.
            m_comboboxStrEdited = false;

        }

        /// <summary>
        /// ComboBox プレビューキーダウンイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //keydown真ならENTERが押されてる
            if (e.KeyCode == Keys.Enter)
            {
                //編集中の文字列取得
                m_previewKeyDownStr = ((DataGridViewComboBoxEditingControl)sender).Text;


                //入力文字列がでエンプティでない場合は処理
                if (m_previewKeyDownStr != "")
                {
                    //リスト新規項目に登録
                    ((DataGridViewComboBoxEditingControl)sender).Items.Add(m_previewKeyDownStr);

                    //リスト項目ソート
                    ((DataGridViewComboBoxEditingControl)sender).Sorted = true;
                    ((DataGridViewComboBoxEditingControl)sender).Sorted = false;

                    //選択セルをキャストしておく
                    DataGridViewComboBoxCell cbc =
                        (DataGridViewComboBoxCell)(((DataGridViewComboBoxEditingControl)sender).
                        EditingControlDataGridView.SelectedCells[0]);


                    //編集内容を選択セルに反映
                    String umName = UMInputCheck(m_previewKeyDownStr, ref cbc);
                    // 上記で再構成されているので、cbc が選んでいた対象だとは限らない
                    ((DataGridViewComboBoxEditingControl)sender).
                        EditingControlDataGridView.SelectedCells[0].Value
                        = umName;

                    //編集中文字列変更
                    m_comboboxEditingStr = umName;

                    //コンボボックス文字列編集フラグ
                    m_comboboxStrEdited = true;
                }
            }
        }


        /// <summary>
        /// TextBox 編集完了イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_TextBoxLeave(object sender, EventArgs e)
        {
            DataGridView dataGrid = this.dgvUM;

            // A value is written only when the edited row has both an entry and a value;
            // EditingControlRowIndex selects the row being left.
            if (dataGrid.Rows[((DataGridViewTextBoxEditingControl)sender).
                EditingControlRowIndex].Cells[0].Value != null &&
                dataGrid.Rows[((DataGridViewTextBoxEditingControl)sender).
                EditingControlRowIndex].Cells[1].Value != null)
            {
                //UserMemory名
                String umName = dataGrid.Rows[((DataGridViewTextBoxEditingControl)sender).
                EditingControlRowIndex].Cells[0].Value.ToString();

                //UserMemory値
                String umVal = dataGrid.Rows[((DataGridViewTextBoxEditingControl)sender).
                EditingControlRowIndex].Cells[1].Value.ToString();

                // 数値にパース
                double val;
                // Plain decimal text such as "1.5" parses here; otherwise the hexadecimal form
                // shown by the timer is tried.
                bool b = Double.TryParse(umVal, out val);
                if( false == b )
                {
                    // "hh..h" 形式（16進表示）か調べる
                    if (umVal.Contains("h"))
                    {
                        // 簡易チェック(末尾に1つだけ含む)
                        int firstIndex = umVal.IndexOf("h");
                        int lt = umVal.LastIndexOf("h");

                        // Text is read as hex only when exactly one h ends it: "000000FFh" strips
                        // to "000000FF" and gives 255, while "h1h" or "1h2" stay unparsed.
                        if (firstIndex == lt && firstIndex == (umVal.Length-1))
                        {
                            // "hh..h" 形式（16進表示）
                            // 末尾の h を除いた文字列を作成
                            umVal = umVal.Substring(0, umVal.Length - 1);

                            // 文字列を変換(16進)
                            long valLong;
                            // A failed hex parse leaves 0, and nothing is written.
                            b = long.TryParse(umVal, System.Globalization.NumberStyles.HexNumber,
                                System.Globalization.NumberFormatInfo.CurrentInfo, out valLong);

                            // doubleにキャスト
                            val = (double)valLong;
                        }
                    }
                }


                //要素が空でない場合
                if (b && umName != null && umName != "")
                {
                    //テキストボックス編集終了で、監視に登録
                    m_prjManager.ManuOpe_UM_WriteVal(umName, val);
                }
            }
        }

        /// <summary>
        /// タイマ処理 UM値をグリッドに反映。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DispTimer_Tick(object sender, EventArgs e)
        {
            double moniVal = 0;     //実際のモニタから取得した値
            int rowIndex, byCount;  //カウンタ

            // Each tick rewrites the value cell of every row from the monitor, so a displayed
            // value is refreshed even while the user looks at it.
            byCount = dgvUM.RowCount;
            for (rowIndex = 0; rowIndex < byCount; rowIndex++)
            {
                //監視末尾項目を無視
                string s_umNo = ((String)dgvUM.Rows[rowIndex].Cells[0].Value);
                // The empty input row has no entry and is skipped.
                if (string.IsNullOrEmpty(s_umNo) == false)
                {
                    // The value is looked up by the row's full entry text, which is the same text
                    // CellEndEdit registered with AddMoniInfo_UM.
                    m_prjManager.GetMoniInfo_UM(s_umNo, ref moniVal);
                    if (m_hexDispFlag[s_umNo] == false)
                    {
                        // G17 shows enough digits to reproduce the double exactly when it is
                        // parsed back.
                        this.dgvUM.Rows[rowIndex].Cells[1].Value = moniVal.ToString("G17");
                    }
                    else
                    {
                        // The value is truncated to a long and shown with at least eight hex
                        // digits plus "h", so 255 shows as "000000FFh" and -1 as
                        // "FFFFFFFFFFFFFFFFh". Both forms parse back to the same number in
                        // dataGrid_TextBoxLeave.
                        this.dgvUM.Rows[rowIndex].Cells[1].Value = ((long)moniVal).ToString("X8") + "h";
                    }
                }
            }
        }

        /// <summary>
        /// 終了時。
        /// 格納変数にモニタ対象を反映後グリッドから全て削除する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DW_DBG_UserMemory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The saved address list is rebuilt from the grid in row order, so the next window's
            // constructor replays the same entries.
            int rowCount = dgvUM.Rows.Count;
            //グリッドの内容を格納変数に反映
            this.m_prjManager.MoniList.UM.Clear();
            for (int i = 0; i < rowCount; i++)
            {
                if (this.dgvUM.Rows[i].Cells[0].Value != null)
                {
                    String umStr = dgvUM.Rows[i].Cells[0].Value.ToString();
                    if (0 <= umStr.IndexOf('[') && 0 <= umStr.IndexOf(']'))
                    {
                        // Takes the digits between the first '[' and the first ']', so
                        // "[0001000]X" gives "0001000" and then 1000; text without both brackets
                        // is not saved.
                        umStr = umStr.Substring(umStr.IndexOf('[') + 1, umStr.IndexOf(']') - umStr.IndexOf('[') - 1);
                        int umadd;
                        bool b = int.TryParse(umStr, out umadd);
                        if (b)
                        {
                            this.m_prjManager.MoniList.UM.Add(umadd);
                        }
                    }
                }
            }
            // Unregisters each shown entry from the monitor; the loop stops before the last row,
            // which is the empty input row.
            for (int i = 0; i < (this.dgvUM.Rows.Count - 1); i++)
            {
                string umName = (string)this.dgvUM.Rows[i].Cells[0].Value;
                if (string.IsNullOrEmpty(umName) == false)
                {
                    this.m_prjManager.DelMoniInfo_UM(umName);
                }
            }
        }

        /// <summary>
        /// ユーザメモリ内容欄 セル値チェック時。
        /// 空行チェックを行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUM_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dataGrid = (DataGridView)sender;
            // During the constructor's replay the text is the saved address set by EditingControlShowing; EndEdit
            // validates the cell under Mono, whose empty editor text would replace it.
            if (dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell && !m_moniListInitFlag)
            {
                // Only the combo column is handled here; value cells are written when their editor
                // loses focus.
                DataGridViewComboBoxCell cbc =
                    (DataGridViewComboBoxCell)dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];

                //どちらを使うか選択(編集確定文字or選択文字)
                string checkStr = "";
                // After Enter, the key handler has already resolved the text, put it in the cell
                // and set the flag, so the cell value is used. Otherwise the text the user picked
                // or typed, seen as e.FormattedValue, is used.
                if (m_comboboxStrEdited &&
                    dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null &&
                    "" != dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())
                {
                    checkStr = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
                else if (e.FormattedValue.ToString() != "")
                {
                    checkStr = e.FormattedValue.ToString();
                }


                // CellEndEdit reads this pending text, resolves it and then clears it.
                m_comboboxEditingStr = checkStr;
            }
        }

        /// <summary>
        /// ユーザメモリ入力チェック。
        /// </summary>
        /// <param name="newUM">入力文字列</param>
        /// <param name="cbc">コンボボックス</param>
        private string UMInputCheck(String newUM, ref DataGridViewComboBoxCell cbc)
        {
            // Resolves typed or picked text to one item of the cell's list and rebuilds that list,
            // returning "" when no item matches.
            string resultStr = "";
            // +1 しているのは、アドレスのみの項目「[1234567]」が追加されるため
            string[] cbc_items = new string[cbc.Items.Count + 1];
            // These parallel arrays hold each item's address digits and name part at the same
            // index as cbc_items.
            string[] cbc_items_UM = new string[cbc.Items.Count];
            string[] cbc_items_Add = new string[cbc.Items.Count];

            //リスト分だけ格納、Addはダミー
            int byCount;
            for( byCount=0;byCount<cbc_items.Length-1;byCount++ )
            {
                cbc_items[byCount] = cbc.Items[byCount].ToString();

                // "[0000123]X" drops its leading "[" and splits on "]" into "0000123" and "X";
                // text that does not give exactly two parts gets an empty address and name.
                string[] items = cbc_items[byCount].Substring(1, cbc_items[byCount].Length - 1).Split(']');
                cbc_items_Add[byCount] = (items.Length == 2) ? items[0] : "";
                cbc_items_UM[byCount] = (items.Length == 2) ? items[1] : "";
            }
            // The spare last slot starts empty and is filled only when a new address-only item is
            // made.
            cbc_items[byCount] = "";
            string inputStr = newUM;
            // Brackets are removed so that "[123]" and "123" both parse as a number.
            inputStr = inputStr.Replace("[", "");
            inputStr = inputStr.Replace("]", "");


            int UMNo = -1;
            int AddNo = -1;
            bool b = int.TryParse(inputStr, out UMNo);
            if(b)
            {
                // A number outside the ranges of CheckUMNo leaves the result "".
                if (CheckUMNo(UMNo))
                {
                    //数値が入力された場合は「アドレス」と判断する
                    for (byCount = 0; byCount < cbc_items_Add.Length; byCount++)
                    {
                        // Input 123 matches an item whose digits "0000123" parse to 123, and the
                        // full item, name included, is returned.
                        b = int.TryParse(cbc_items_Add[byCount], out AddNo);
                        if (b && UMNo == AddNo)
                        {
                            resultStr = cbc_items[byCount];
                            break;
                        }
                    }
                    if (resultStr == "") //撤去してある[]で入力できるようにした．
                    {
                        // With no matching item, an address-only item such as "[0000123]" is made
                        // in the spare slot and sorted in among the other items.
                        cbc_items[cbc_items.Length - 1] = "[" + UMNo.ToString("0000000") + "]";
                        resultStr = cbc_items[cbc_items.Length - 1];
                        Array.Sort(cbc_items);   //ソート
                    }
                }
            }
            else
            {
                //文字列が入力された場合は「ユーザメモリ名」もしくは「アドレスのみ」と判断する
                for (byCount = 0; byCount < cbc_items_UM.Length; byCount++)
                {
                    // Text matches either the name part alone or the full item text, which is what
                    // the cell holds after an earlier pass.
                    if ((newUM == cbc_items_UM[byCount]) || (newUM == cbc_items[byCount]))
                    {
                        resultStr = cbc_items[byCount];
                        break;
                    }
                }
            }


            // Both the editing control's list and the cell's list are emptied, and the cell value
            // is cleared; the caller puts the returned text back.
            m_dataGridViewComboBox.Items.Clear();
            cbc.Value = null;
            cbc.Items.Clear();

            //集約して格納
            for (byCount = 0; byCount < cbc_items.Length; byCount++ )
            {
                string tgtStr = cbc_items[byCount];
                int UMNo_ = tgtStr.IndexOf(']');
                // The rebuild drops address-only items, ending in "]", unless that item is the one
                // just resolved, and it drops the empty slot. With items "[0000123]X" and
                // "[0000500]" and result "[0000123]X", "[0000500]" is removed.
                if (UMNo_ == tgtStr.Length-1 && resultStr != tgtStr)
                    continue;
                if (tgtStr == "")
                    continue;
                cbc.Items.Add(cbc_items[byCount]);

            }

            return resultStr;
        }

        /// <summary>
        /// ユーザメモリ内容欄 セル編集終了時。
        /// 空行チェックを行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUM_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGrid = (DataGridView)sender;
            if (dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell)
            {
                DataGridViewComboBoxCell cbc =
                    (DataGridViewComboBoxCell)dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                //ユーザメモリ名チェック
                //編集中文字列取得(編集文字列がある場合は編集を優先)
                string inputStr = m_comboboxEditingStr;


                // The pending text is resolved and the result replaces the cell value, which
                // becomes "" when nothing matched.
                dataGrid[e.ColumnIndex, e.RowIndex].Value = 
                    UMInputCheck(inputStr, ref cbc);
                // Cleared so that a later edit does not reuse stale text.
                m_comboboxEditingStr = "";


                if (dataGrid[e.ColumnIndex, e.RowIndex].Value != null)
                {
                    //グリッド文字列
                    string InfoStr = dataGrid[e.ColumnIndex, e.RowIndex].Value.ToString();

                    //コンボボックスの場合、グリッドから分かる値を監視に登録
                    if(InfoStr != null && InfoStr != "")
                    {
                        // The entry is registered under its full item text, which is the key that
                        // the timer, delete and close handlers also use.
                        this.m_prjManager.AddMoniInfo_UM(InfoStr);
                        // New entries start in decimal display; the ContainsKey check keeps
                        // Dictionary.Add from throwing when the same entry is entered again.
                        if (this.m_hexDispFlag.ContainsKey(InfoStr)==false)
                        {
                            this.m_hexDispFlag.Add(InfoStr, false);
                        }
                    }
                }

                //入力行が最終行の場合は行を追加
                if (dataGrid.Rows.Count - 1 == e.RowIndex)
                {
                    // A new empty row is added only when the last row received a non-empty entry,
                    // which keeps one trailing input row.
                    if (dataGrid[e.ColumnIndex, e.RowIndex].Value != null)        //編集が終わった状態でnullかもしれない
                    {
                        if ("" != dataGrid[e.ColumnIndex, e.RowIndex].Value.ToString())   //編集が終わった状態で""かもしれない
                        {
                            //グリッドに行を追加
                            dataGrid.Rows.Add();
                        }
                    }
                }

                //ユーザーメモリ番地を記録
                if (dataGrid[e.ColumnIndex, e.RowIndex].Value != null)
                {
                    m_lastUmName = dataGrid[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
                else
                {
                    m_lastUmName = "";
                }
            }
        }

        /// <summary>
        /// UM番号妥当性チェック。
        /// </summary>
        /// <param name="umno">入力されたUM番号</param>
        private bool CheckUMNo(int umno)
        {
            bool b_f = false;

            // The rack count scales both valid ranges; with zero racks no number is accepted.
            int rackCount = m_prjManager.UnitInfo_Real.Length;
            

            // With 2 racks, 1 to 80000 and 1000001 to 1020000 are accepted.
            if (((1 <= umno) && (umno <= 40000 * rackCount)) || 
                ((1000001 <= umno) && (umno <= 1000000 + 10000 * rackCount)))
            {
                b_f = true;
            }

            return b_f;
        }

        /// <summary>
        /// UM全指定解除時クリック時。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The top row is removed until only the trailing input row is left; each entry is
            // unregistered from the monitor before its row goes.
            while (1 < this.dgvUM.Rows.Count)
            {
                if (this.dgvUM.Rows[0].Cells[0].Value != null)
                {
                    string umName = this.dgvUM.Rows[0].Cells[0].Value.ToString();
                    this.m_prjManager.DelMoniInfo_UM(umName);
                    if (m_hexDispFlag.ContainsKey(umName)==false)
                    {
                        m_hexDispFlag.Remove(umName);
                    }
                }
                this.dgvUM.Rows.RemoveAt(0);

            }
        }

        /// <summary>
        /// コンテキストメニュー 16進数表示 Click時。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HexDispToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only entries registered through CellEndEdit have a flag to toggle.
            if (0 <= m_selRowIndex && m_selRowIndex < this.dgvUM.Rows.Count &&
                this.dgvUM.Rows[m_selRowIndex].Cells[0].Value != null)
            {
                string umName = this.dgvUM.Rows[m_selRowIndex].Cells[0].Value.ToString();
                if (m_hexDispFlag.ContainsKey(umName))
                {
                    // The new display mode appears at the next timer tick.
                    m_hexDispFlag[umName] = m_hexDispFlag[umName] ? false : true;
                }
            }
        }

        /// <summary>
        /// コンテキストメニュー 表示クリック時。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsUserMemory_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (0 < this.dgvUM.SelectedCells.Count)
                {
                    // The check mark is cleared first, so a row without a flag shows unchecked.
                    HexDispToolStripMenuItem.Checked = false;

                    int index = this.m_selRowIndex;
                    // The index excludes the last row, which is the empty input row.
                    if (0 <= index && index < this.dgvUM.Rows.Count - 1 &&
                        this.dgvUM.Rows[index].Cells[0] != null)
                    {
                        string umName = this.dgvUM.Rows[index].Cells[0].Value.ToString();

                        if (m_hexDispFlag.ContainsKey(umName))
                        {
                            HexDispToolStripMenuItem.Checked = m_hexDispFlag[umName];
                        }
                    }
                }
            }
        }
        #endregion

        //不揮発メモリ読込 ボタンイベント
        private void button_ReadNonvolatileMemory_Click(object sender, EventArgs e)
        {
        }

        //不揮発メモリ書込 ボタンイベント
        private void button_WriteNonvolatileMemory_Click(object sender, EventArgs e)
        {
        }
    }


}
