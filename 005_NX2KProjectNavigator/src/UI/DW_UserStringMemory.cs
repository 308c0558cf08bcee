/*
 * A document window for editing user string memory entries, each an address with a name and a
 * comment. Init copies the project's list into a separate edit list. ViewUpdate builds the grid
 * rows for a chosen address window from that copy, and cell edits, clipboard actions, row insert
 * and delete, moves and imports all change only the copy; moves are also logged as origin and
 * target address pairs. save checks names through the ValidateUserMemory event, writes the copy
 * back into the project list with diff records, and raises SaveUserMemory. Until then IsModified
 * keeps the asterisk, flashing icon and scrolling message shown, and closing asks whether to save.
 */
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.Properties;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ユーザ文字列メモリドキュメントクラス
    /// </summary>
    public partial class DW_UserStringMemory : DW_Base
    {
        #region 定数
        /// <summary>
        /// Upper bound on the rows shown at once; it clamps both the spinner's Maximum and the row
        /// count ViewUpdate builds.
        /// </summary>
        private const int D_MAX_DISP_NUM = 10000;
        #endregion

        #region プロパティー
        /// <summary>
        /// メモリリスト
        /// </summary>
        public UserStringMemoryList UserStringMemoryList
        {
            // Returns the list given to Init, not the edit copy, so it shows grid edits only after
            // save has written them back.
            get { return this.m_USMList; }
        }

        /// <summary>
        /// 比較情報
        /// </summary>
        public List<string> DiffInfo
        {
            // Diff records that save builds; save clears them before adding new ones, so they
            // describe only the latest save.
            get { return this.m_USMList.DiffInfo; }
        }

        /// <summary>
        /// ウインドウのアドレス範囲情報
        /// </summary>
        public WindowLayoutInfo UIInfo
        {
            // Start address and row count of the displayed range: SetUIInitData copies it into the
            // text box and spinner, and the Update button copies the controls back into it.
            get
            {
                return this.m_UIInfo;
            }
            set
            {
                this.m_UIInfo = value;
            }
        }
        #endregion

        #region プロパティー
        /// <summary>
        /// 変更フラグ
        /// </summary>
        public Boolean IsModified
        {
            get { return m_isModified; }
            // Setting true adds "*" to the title, starts the 500 ms icon timer, colours the OK
            // button and shows the scrolling message; once the title ends in "*" further true
            // settings change nothing. Setting false undoes each of these and trims trailing
            // asterisks.
            set
            {
                m_isModified = value;
                if ((value) && (!this.Text.EndsWith("*")))
                {
                    this.Text += "*";
                    // Reset so the first timer tick switches to the second icon.
                    m_iconFlag = false;
                    this.timer1.Enabled = true;
                    button1.BackColor = Color.Cyan;
                    m_msgScroll.DrowMessage();
                    this.pictureBox1.Visible = true;
                }
                else if (!value)
                {
                    this.timer1.Enabled = false;
                    this.Icon = Resources.settings;
                    button1.BackColor = SystemColors.Control;
                    this.pictureBox1.Visible = false;
                    m_msgScroll.ResetPos();
                    this.Text = this.Text.TrimEnd(new char[] { '*' });
                }
            }
        }
        #endregion

        #region フィールド

        /// <summary>
        /// Project list given to Init; only save, and makeMoveDiff called from it, write into it.
        /// </summary>
        private UserStringMemoryList m_USMList = null;
        /// <summary>
        /// Working copy that every edit path changes; Init fills it with Clone results of the
        /// project entries, so grid changes reach m_USMList only through save.
        /// </summary>
        private UserStringMemoryList m_EditUSMList = null;
        /// <summary>
        /// Whether FormClosing should look for unsaved changes; Cancel and a finished save set it
        /// false so the window closes without asking.
        /// </summary>
        private Boolean isAskSave = false;
        private WindowLayoutInfo m_UIInfo = null;

        /// <summary>
        /// Two parallel lists: index 0 holds each moved entry's origin address and index 1 its
        /// current address, and the same position in both forms one move. makeMoveDiff reads and
        /// clears them during save.
        /// </summary>
        private System.Collections.Generic.List<UInt32>[] m_MoveAddressList;

        private Graph.MessageScroll m_msgScroll = null;

        private Boolean m_isModified;

        private bool m_iconFlag = false;

        /// <summary>
        /// Cell text taken when editing starts; CellEndEdit compares against it to decide whether
        /// IsModified is set.
        /// </summary>
        private string m_dgvCellLast;

        private string m_prjPath;

        /// <summary>
        /// Move dialog, created on the first move and then reused; frm_moveum_buttonon hides it
        /// rather than closing it.
        /// </summary>
        private Frm_MoveUM m_Frm_MoveUM;
        #endregion

        #region イベント
        /// <summary>
        /// Raised by save with the names to check; a non-empty returned string stops the save and
        /// is shown as a warning.
        /// </summary>
        public event ValidateUserMemoryHandler ValidateUserMemory;
        public delegate string ValidateUserMemoryHandler(List<PrimaryElement> checkList);

        /// <summary>
        /// Raised by save only after the project list holds every change.
        /// </summary>
        public event EventHandler SaveUserMemory;

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DW_UserStringMemory()
        {
            InitializeComponent();

            //変更していますメッセージ表示部の設定
            string tmp = Msg.設定が変更されました反映するには登録ボタンを押してください;
            // The message is measured with this font and a 500 by 100 area so it can be centred
            // vertically inside pictureBox1.
            Font font = new Font("MS ゴシック", 11, FontStyle.Bold);
            int width = 500;
            int height = 100;
            Graph.StringSize.Init(width, height, font);
            float height2 = Graph.StringSize.GetStringHeight(tmp);
            Graph.StringSize.IsInit = false;
            // Vertical offset that centres the text; for a 30-pixel box and 14-pixel text it is 8,
            // and text taller than the box gives a negative value, clamped to 0 below.
            int dy = (int)((double)(this.pictureBox1.Height - height2) / 2);

            this.m_msgScroll = new Graph.MessageScroll();
            this.m_msgScroll.Init(ref this.pictureBox1, tmp, 5, (dy < 0 ? 0 : dy),
                                   50,
                                   Color.Yellow, Color.Blue, width, height, font);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="_uml"></param>
        public void Init(UserStringMemoryList _uml, string prjPath)
        {

            // Must run before the window is used, since every handler reads m_USMList,
            // m_EditUSMList and m_MoveAddressList, which stay null until here.
            this.m_USMList = _uml;
            this.m_prjPath = prjPath;
            this.m_EditUSMList = new UserStringMemoryList();
            // Each entry is copied with Clone, so the grid and the project list do not share entry
            // objects.
            foreach (UInt32 key in this.m_USMList.Keys)
            {
                this.m_EditUSMList.AddUserStringMemory(this.m_USMList[key].Clone());
            }

            this.m_MoveAddressList = new List<uint>[2];
            this.m_MoveAddressList[0] = new List<uint>();
            this.m_MoveAddressList[1] = new List<uint>();

            // Closing asks about unsaved changes unless Cancel or a save turns this off.
            this.isAskSave = true;
            this.HideOnClose = false;
            this.FormClosing += new FormClosingEventHandler(this.FormClosingEventHandler);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(dataGridView1_DataError);

            // The address column is read-only, so it is shaded like a control.
            this.dataGridView1.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;

            // Default layout; SetUIInitData may replace it and then reapplies the range.
            this.m_UIInfo = new WindowLayoutInfo();

            // The first fill uses whatever the start text box and spinner hold, with 100 rows from
            // the spinner's designer value.
            this.ViewUpdate();
        }

        #region 画面初期化処理関連

        /// <summary>
        /// 画面表示情報更新処理
        /// </summary>
        private void ViewUpdate()
        {
            // Notifications and binding are paused while the list is rebuilt, so the grid
            // refreshes once, at ResetBindings below, and not once per added row.
            this.userMemoryBindingSource.RaiseListChangedEvents = false;
            this.userMemoryBindingSource.SuspendBinding();
            this.userMemoryBindingSource.Clear();

            UInt32 minAdr = this.m_USMList.MinAddress;
            UInt32 maxAdr = this.m_USMList.MaxAddress;

            this.lblMemoryScope.Text =
                Msg.利用可能なユーザ文字列メモリ番地__から__前 +
                minAdr.ToString() +
                Msg.利用可能なユーザ文字列メモリ番地__から__中 +
                maxAdr.ToString() +
                Msg.利用可能なユーザ文字列メモリ番地__から__後;

            // The spinner's Maximum is MaxAddress kept within 100 to 10000: a MaxAddress of 50
            // gives 100 and one of 20000 gives 10000.
            UInt32 maxNum = maxAdr;
            if (maxAdr < 100)
            {
                maxNum = 100;
            }
            if (maxAdr > D_MAX_DISP_NUM)
            {
                maxNum = D_MAX_DISP_NUM;
            }
            this.udShowAdrsLength.Maximum = maxNum;

            UInt32 topAdr;
            // Text that does not parse gives 0, which then goes through the same range check as
            // any other start address.
            UInt32.TryParse(this.tbStartAdrs.Text, out topAdr);
            if ((topAdr < minAdr) || (maxAdr < topAdr))
            {
                topAdr = this.m_USMList.MinAddress;
                this.tbStartAdrs.Text = topAdr.ToString();
            }

            UInt32 showAdrsLength = (UInt32)this.udShowAdrsLength.Value;
            if (showAdrsLength > D_MAX_DISP_NUM)
            {
                showAdrsLength = D_MAX_DISP_NUM;
            }
            // The last row must not pass MaxAddress. With range 1 to 500, start 450 and length
            // 100, 450 + 100 exceeds 500, so the length becomes 51 and rows 450 to 500 are shown.
            if (topAdr + showAdrsLength > maxAdr)
            {
                showAdrsLength = maxAdr - topAdr + 1;
                // Written back so the spinner shows the shortened length; it is at least 1 because
                // topAdr never exceeds maxAdr here.
                this.udShowAdrsLength.Value = showAdrsLength;
            }

            // Every address in the window gets a row: addresses not in the edit list get a blank
            // entry with only Address set, and others get a clone. Grid edits therefore change
            // these row objects, and CellEndEdit copies them back into the edit list.
            for (UInt32 adr = topAdr; adr < topAdr + showAdrsLength; adr++)
            {
                UserStringMemory one = new UserStringMemory();
                one.Address = adr;
                if (this.m_EditUSMList.ContainsKey(adr))
                {
                    one = this.m_EditUSMList[adr].Clone();
                }
                this.userMemoryBindingSource.Add(one);
            }
            this.userMemoryBindingSource.RaiseListChangedEvents = true;
            this.userMemoryBindingSource.ResumeBinding();
            this.userMemoryBindingSource.ResetBindings(false);
        }

        #region 検索

        /// <summary>
        /// ユーザメモリ番地検索
        /// </summary>
        private string FindUserMemory(string tgt, int mode)
        {
            // Searches the edit list, so unsaved edits are found. Modes 0 to 3 are name exact,
            // name partial, comment exact and comment partial, as find_button_Click builds them;
            // any other mode returns an empty string.
            string rtn = string.Empty;
            List<UserStringMemory> lst = new List<UserStringMemory>();
            foreach (UInt32 key in this.m_EditUSMList.Keys)
            {
                lst.Add(this.m_EditUSMList[key]);
            }

            string modestring;
            List<UserStringMemory> find;
            switch (mode)
            {
                // 名前の完全一致
                case 0:
                    modestring = Msg.名前完全一致;
                    find = lst.FindAll(um => { return um.Name == tgt; });
                    break;
                // 名前の部分一致
                case 1:
                    modestring = Msg.名前部分一致;
                    find = lst.FindAll(um => { return um.Name.Contains(tgt); });
                    break;
                // コメントの完全一致
                case 2:
                    modestring = Msg.コメント完全一致;
                    find = lst.FindAll(um => { return um.Comment == tgt; });
                    break;
                // コメントの部分一致
                case 3:
                    modestring = Msg.コメント部分一致;
                    // Only the comment partial match skips entries whose Comment is null.
                    find = lst.FindAll(um => { return (um.Comment != null && um.Comment.Contains(tgt)); });
                    break;
                default:
                    return string.Empty;
            }

            // Header line with the quoted search text, the hit count and the mode label, followed
            // by one "[address]:name/comment" line per hit.
            rtn += Msg.__の検索結果__件__前+ tgt + Msg.__の検索結果__件__中1 + find.Count.ToString() + Msg.__の検索結果__件__中2 + modestring + Msg.__の検索結果__件__後 + Environment.NewLine;
            // Sorts hits by ascending address using explicit comparisons, which avoids subtracting
            // two unsigned addresses.
            find.Sort((x, y) => { return ((x.Address != y.Address) ? ((x.Address > y.Address) ? 1 : -1) : 0); });
            foreach (UserStringMemory um in find)
            {
                rtn += "[" + um.Address.ToString() + "]:" + um.Name + "/" + um.Comment + Environment.NewLine;
            }

            return rtn;
        }
        #endregion

        #endregion

        // 「OK」ボタン押下時処理
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The result of save is not used; the window stays open after saving or after a failed
            // check.
            save();
        }

        // 「キャンセル」ボタン押下時処理
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both flags are cleared before Close so FormClosing does not prompt, and the edit
            // list is dropped with the window.
            this.isAskSave = false;
            this.IsModified = false;
            this.Close();
        }

        // 「閉じる」ボタン押下時処理
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Unlike Cancel, this keeps the prompt, so unsaved changes are asked about in
            // FormClosing.
            this.isAskSave = true;
            this.Close();
        }

        // 「更新」ボタン押下時処理
        private void Update_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being typed in, which runs CellEndEdit, before the range is
            // stored and the rows are rebuilt; without it the rebuild would lose that text.
            this.dataGridView1.EndEdit();
            this.SaveAddressRange();
            this.ViewUpdate();
        }

        // 「移動」ボタン押下時処理
        private void button5_Click(object sender, EventArgs e)
        {
            this.move();
        }

        private bool save()
        {
            bool rtn = false;
            // Only entries whose name is not empty are sent for validation; nothing is written
            // when validation returns a message.
            List<PrimaryElement> checkList = new List<PrimaryElement>();
            foreach (UInt32 um_key in this.m_EditUSMList.Keys)
            {
                UserStringMemory new_um = this.m_EditUSMList[um_key];
                if (new_um.Name != string.Empty)
                {
                    checkList.Add(new PrimaryElement(Msg.ユーザー文字列変数名, new_um.Name));
                }
            }
            string error_message = this.ValidateUserMemory(checkList);
            if (error_message.Length > 0)
            {
                MessageBox.Show(error_message, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                rtn = false;
            }
            else
            {
                //比較情報のクリア
                this.m_USMList.ClearDiffInfo();

                //比較情報の生成
                this.makeMoveDiff();

                // Addresses no longer in the edit list are reset to blank entries in the project list.
                foreach (UInt32 um_key in this.m_USMList.Keys.ToList())
                {
                    // Keys are copied with ToList because this loop assigns into m_USMList while
                    // going through it. Addresses dropped from the edit list, for example by an
                    // import or by delete, are replaced with blank entries, not removed.
                    if (!this.m_EditUSMList.ContainsKey(um_key))
                    {
                        UserStringMemory old_um = this.m_USMList[um_key];
                        UserStringMemory initUM = new UserStringMemory();
                        initUM.Address = um_key;
                        initUM.Name = String.Empty;
                        initUM.Comment = String.Empty;
                        // A name diff is recorded only when the old name had text.
                        if ((old_um.Name != null) && (old_um.Name != String.Empty))
                        {
                            this.m_USMList.AddDiffInfo(um_key, "Name", old_um.Name, initUM.Name);
                        }
                        if ((old_um.Comment != null) && (old_um.Comment != String.Empty))
                        {
                            this.m_USMList.DiffInfo.Add("");
                        }
                        // A blank entry replaces the old one, so the address stays present in the
                        // project list.
                        this.m_USMList[um_key] = initUM;
                    }
                }

                //変更情報を更新
                foreach (UInt32 um_key in this.m_EditUSMList.Keys)
                {
                    // A clone is stored so the project list and the edit list never share an
                    // entry; null texts become empty strings.
                    UserStringMemory new_um = this.m_EditUSMList[um_key].Clone();
                    if (new_um.Name == null)
                    {
                        new_um.Name = String.Empty;
                    }
                    if (new_um.Comment == null)
                    {
                        new_um.Comment = String.Empty;
                    }

                    UInt32 um_adr = new_um.Address;
                    if (this.m_USMList.ContainsKey(um_adr) == false)
                    {
                        // An address that is new to the project list is added only when it has a
                        // name or a comment, so blank rows never enter it.
                        if ((new_um.Name != "") || (new_um.Comment != ""))
                        {
                            //新規追加
                            this.m_USMList.AddUserStringMemory(new_um);
                            this.m_USMList.AddDiffInfo(um_adr, "Name", "", new_um.Name);
                            this.m_USMList.DiffInfo.Add("");
                        }
                    }
                    else
                    {
                        //既存アドレスの変更
                        if (new_um.Name != this.m_USMList[um_adr].Name)
                        {
                            this.m_USMList.AddDiffInfo(um_adr, "Name", this.m_USMList[um_adr].Name, new_um.Name);
                        }
                        if (new_um.Comment != this.m_USMList[um_adr].Comment)
                        {
                            this.m_USMList.DiffInfo.Add("");
                        }
                        // The entry is replaced even when both texts are unchanged.
                        this.m_USMList[um_adr] = new_um;
                    }
                }

                // Raised only after every address has been written; IsModified is then cleared,
                // which removes the asterisk, flashing icon and message.
                this.SaveUserMemory(this, new EventArgs());
                IsModified = false;
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// 更新有無チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormClosingEventHandler(object sender, FormClosingEventArgs e)
        {
            // Only a user close or an MDI parent close is checked; any other close reason closes
            // without asking.
            if (this.isAskSave)
            {
                if ((e.CloseReason == CloseReason.UserClosing) || (e.CloseReason == CloseReason.MdiFormClosing))
                {
                    // A change is an address new to the project list that has any text, or a name
                    // or comment that differs from the project entry; pending moves count as a
                    // change even when the texts now match.
                    bool isChange = false;
                    foreach (UInt32 key in this.m_EditUSMList.Keys)
                    {
                        if (!this.m_USMList.ContainsKey(key))
                        {

                            if (((this.m_EditUSMList[key].Name != null) && (this.m_EditUSMList[key].Name != String.Empty)) ||
                                ((this.m_EditUSMList[key].Comment != null) && (this.m_EditUSMList[key].Comment != String.Empty)))
                            {
                                isChange = true;
                                break;
                            }
                        }
                        else if (this.m_EditUSMList[key].Name != this.m_USMList[key].Name)
                        {
                            isChange = true;
                            break;
                        }
                        else if (this.m_EditUSMList[key].Comment != this.m_USMList[key].Comment)
                        {
                            isChange = true;
                            break;
                        }
                    }
                    if ( m_MoveAddressList[0].Count > 0)
                    {
                        isChange = true;
                    }

                    if (isChange)
                    {
                        DialogResult result = MessageBox.Show(Msg.内容が変更されています保存してから閉じますか, Msg.確認, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        switch (result)
                        {
                            case DialogResult.Yes: //[はい]ボタンがクリックされた時の処理
                                // A failed save keeps the window open and the prompt active; a
                                // successful one turns the prompt off so it is not asked again.
                                if (this.save() == false)
                                {
                                    e.Cancel = true;
                                    this.isAskSave = true;
                                }
                                else
                                {
                                    this.isAskSave = false;
                                }
                                break;
                            case DialogResult.No: //[いいえ]の時の処理
                                // No closes without saving; the edit list is dropped with the
                                // window.
                                this.isAskSave = false;
                                break;
                            case DialogResult.Cancel: //[キャンセル]の時の処理
                                this.isAskSave = true;
                                e.Cancel = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DataGridViewのセル編集開始時の処理
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Null becomes "" so it compares equal to an empty cell at the end of editing.
            DataGridViewCell currentCell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
            object val = currentCell.Value;
            this.m_dgvCellLast = (val == null) ? ("") : (val.ToString());
        }

        /// <summary>
        /// DataGridViewのセル編集終了時の処理
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // The bound row object is taken from the binding source at the grid row's index; it
            // already holds the edited value.
            UserStringMemory um = (UserStringMemory)this.userMemoryBindingSource.List[e.RowIndex];
            if (um.Name == null)
            {
                um.Name = String.Empty;
            }
            if (um.Comment == null)
            {
                um.Comment = String.Empty;
            }

            // The existing entry is removed first and a clone added in its place, so the grid row
            // and the edit list stay separate objects.
            if (this.m_EditUSMList.ContainsKey(um.Address))
            {
                this.m_EditUSMList.DelUserStringMemory(um.Address);
            }

            this.m_EditUSMList.AddUserStringMemory(um.Clone());

            DataGridViewCell currentCell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
            object val = currentCell.Value;
            string val_str = (val == null) ? ("") : (val.ToString());

            // The entry is copied on every edit end, but IsModified is set only when the text
            // changed; editing "" into "" leaves it unset.
            if (this.m_dgvCellLast != val_str)
            {
                this.IsModified = true;
            }
        }

        /// <summary>
        /// 検索ボタンクリック時の処理
        /// </summary>
        private void find_button_Click(object sender, EventArgs e)
        {
            if (this.FindTextbox.Text == string.Empty)
            {
                return;
            }

            // The radio buttons pick name (0) or comment (2), and the check box adds 1 for a
            // partial match; comment with the box checked gives mode 3.
            int mode = 0;
            if (this.radioButton1.Checked)
            {
                mode = 0;
            }
            else
            {
                mode = 2;
            }
            if (this.checkBox1.Checked)
            {
                mode += 1;
            }
            // Results are appended, so earlier searches stay visible in the answer box.
            this.AnsTextbox.AppendText(FindUserMemory(this.FindTextbox.Text, mode));
        }

        /// <summary>
        /// DataView周りのエラーをキャッチする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // エラーの発生した列の名前を取得
            string columnName = this.dataGridView1.Columns[e.ColumnIndex].Name;

            // 値が不正なセル
            DataGridViewCell cell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // エラーの記入されたValue
            string input = cell.EditedFormattedValue.ToString();

            // エラーメッセージを表示
            MessageBox.Show
                (
                    "'" + columnName + "' のデータの値 '" + input + "' が不正です。",
                    Msg.エラー,
                    MessageBoxButtons.OK
                );

            // 値を更新
            cell.Value = 0d;

            // 元の値に戻すためキャンセルをTrueにしておく
            e.Cancel = true;
        }

        /// <summary>
        /// ウインドウのアドレス情報を設定
        /// </summary>
        /// <param name="UIInfo"></param>
        public void SetUIInitData(WindowLayoutInfo UIInfo)
        {
            // The layout is stored first, copied into the controls, then the rows are rebuilt;
            // ViewUpdate clamps a start or length that is out of range.
            this.m_UIInfo = UIInfo;

            this.SetAddressRange();

            this.ViewUpdate(); // 存在しないアドレス新規作成のため
        }

        /// <summary>
        /// ウインドウのアドレス情報からアドレス範囲を設定
        /// </summary>
        private void SetAddressRange()
        {
            // AddressLength must lie between the spinner's current Minimum and Maximum, since
            // setting Value outside them throws.
            this.tbStartAdrs.Text = this.UIInfo.StartAddress.ToString();
            this.udShowAdrsLength.Value = this.UIInfo.AddressLength;
        }

        /// <summary>
        /// ウインドウのアドレス情報にアドレス範囲をセット
        /// </summary>
        private void SaveAddressRange()
        {
            int value;
            // A value that does not parse leaves the stored field unchanged; the length is read
            // from the spinner's text, not its Value.
            if (int.TryParse(this.tbStartAdrs.Text, out value))
            {
                this.UIInfo.StartAddress = value;
            }
            if (int.TryParse(this.udShowAdrsLength.Text, out value))
            {
                this.UIInfo.AddressLength = value;
            }
        }

        #region コンテキストメニュー

        /// <summary>
        /// Handles every menu item: the selection is checked once, and each item shows its own
        /// message and stops when the selection is not a single filled rectangle.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip cms = (ContextMenuStrip)sender;
            // Only acts when the menu was opened on the grid.
            if (cms.SourceControl == this.dataGridView1)
            {
                DataGridView dgv = this.dataGridView1;
                if ((dgv.SelectedCells == null) || (dgv.SelectedCells.Count == 0))
                {
                    return;
                }
                ((ContextMenuStrip)sender).Close();

                string[,] sellect_data;
                int left;
                int top;
                string key = this.checkCellSelectRange(dgv, out sellect_data, out left, out top);

                if (e.ClickedItem == this.tsmiInsert)
                {
                    if (key != string.Empty)
                    {
                        MessageBox.Show(Msg.挿入できません + "\n" + key);
                        return;
                    }
                    // Insert shifts entries by the number of selected rows, starting at the top
                    // selected row.
                    this.insertUSM(top, sellect_data, this.m_USMList.MaxAddress);
                    return;
                }
                if (e.ClickedItem == this.tsmiDelete)
                {
                    if (key != string.Empty)
                    {
                        MessageBox.Show(Msg.削除できません + "\n" + key);
                        return;
                    }
                    this.deleteUSM(top, sellect_data, this.m_USMList.MaxAddress);
                    return;
                }
                if (e.ClickedItem == this.tsmiCopy)
                {
                    if (key != string.Empty)
                    {
                        MessageBox.Show(Msg.コピーできません + "\n" + key);
                        return;
                    }
                    this.copyData(sellect_data);
                    return;
                }
                if (e.ClickedItem == this.tsmiCut)
                {
                    if (key != string.Empty)
                    {
                        MessageBox.Show(Msg.切り取りできません + "\n" + key);
                        return;
                    }
                    this.copyData(sellect_data);
                    // Cut is a copy followed by clearing the selected name and comment cells.
                    this.deleteSellectCell(dgv);
                    return;
                }
                if (e.ClickedItem == this.tsmiPaste)
                {
                    if (key != string.Empty)
                    {
                        MessageBox.Show(Msg.貼り付けできません + "\n" + key);
                        return;
                    }
                    this.pasteData(dgv, sellect_data, left, top);
                    return;
                }
                if (e.ClickedItem == this.tsmiMove)
                {
                    if (key != string.Empty)
                    {
                        MessageBox.Show(Msg.移動できません + "\n" + key);
                        return;
                    }
                    this.move();
                }
            }
        }

        /// <summary>
        /// Inserts as many blank addresses as rows are selected, at the top selected row, by
        /// shifting later entries up; entries pushed past max are dropped after a confirmation.
        /// </summary>
        private bool insertUSM(int top, string[,] sel, UInt32 max)
        {
            //Maxまで移動し、一部がMaxからハミ出る場合は警告
            List<UserStringMemory> overAddress = new List<UserStringMemory>();
            // These are the last addresses before max that the shift pushes past it: with max 500
            // and 3 selected rows, addresses 498 to 500 are checked.
            for (UInt32 adr = max - (uint)sel.GetLength(1) + 1; adr <= max; adr++)
            {
                if (this.m_EditUSMList.ContainsKey(adr))
                {
                    if ((this.m_EditUSMList[adr].Name.Length > 0)||(this.m_EditUSMList[adr].Comment.Length >0))
                    {
                        overAddress.Add(this.m_EditUSMList[adr]);
                    }
                }
            }
            if (0 < overAddress.Count)
            {
                string str = "";
                for (int i = 0; i < overAddress.Count; i++)
                {
                    if (i != 0)
                    {
                        str += ",";
                    }
                    str += Msg.ユーザ文字列メモリ + "[" + overAddress[i].Address + "]";
                }
                str += Msg.は登録されています + "\n" + Msg.削除してもよろしいですか;
                DialogResult ret = MessageBox.Show(str, Msg.確認, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (ret != DialogResult.OK)
                {
                    return false;
                }
            }

            int index = this.dataGridView1.FirstDisplayedScrollingRowIndex;
            // Address of the top selected row; every entry from it up to max moves up by the
            // selected row count.
            UInt32 adr_ = ((UserStringMemory)this.userMemoryBindingSource.List[top]).Address;
            List<UInt32> beyond = new List<UInt32>();
            foreach (UInt32 adr in this.m_EditUSMList.Keys)
            {
                if (this.m_EditUSMList[adr].Address >= adr_ && this.m_EditUSMList[adr].Address <= max)
                {
                    beyond.Add(adr);
                }
            }
            // Entries are shifted from the highest address down, so none lands on one not yet
            // moved: with entries at 100 and 102 and a shift of 2, 102 goes to 104 before 100 goes
            // to 102.
            beyond.Sort();
            beyond.Reverse();
            for (int i = 0; i < beyond.Count; i++)
            {
                UserStringMemory um = this.m_EditUSMList[beyond[i]].Clone();
                this.m_EditUSMList.DelUserStringMemory(um.Address);
                um.Address = um.Address + (UInt32)sel.GetLength(1);
                // An entry shifted past max is not added back; this is the loss the warning above
                // asked about.
                if (um.Address <= max)
                {
                    this.m_EditUSMList.AddUserStringMemory(um);
                }
            }

            ViewUpdate();

            // The scroll position is restored and the inserted blank rows are selected.
            this.dataGridView1.ClearSelection();
            this.dataGridView1.FirstDisplayedScrollingRowIndex = index;
            for (int x = 0; x < sel.GetLength(1); x++)
            {
                this.dataGridView1.Rows[top + x].Selected = true;
            }
            return true;
        }

        /// <summary>
        /// Deletes the selected rows' entries and shifts later entries down by the selected row
        /// count, after a confirmation.
        /// </summary>
        private bool deleteUSM(int top, string[,] sel, UInt32 max)
        {
            UserStringMemory um = null;

            // The whole rows are selected so the user sees what the confirmation covers.
            for (int x = 0; x < sel.GetLength(1); x++)
            {
                this.dataGridView1.Rows[top + x].Selected = true;
            }
            DialogResult ret = MessageBox.Show(Msg.削除してもよろしいですか, Msg.確認, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (ret != DialogResult.OK)
            {
                return false;
            }

            int index = this.dataGridView1.FirstDisplayedScrollingRowIndex;
            for (int i = top; i < top + sel.GetLength(1); i++)
            {
                um = (UserStringMemory)this.userMemoryBindingSource.List[i];
                if (this.m_EditUSMList.ContainsKey(um.Address))
                {
                    this.m_EditUSMList.DelUserStringMemory(um.Address);
                }
            }

            // Address of the bottom selected row; entries above it up to max move down. With rows
            // 10 to 12 deleted, an entry at 15 moves to 12.
            UInt32 adr_ = ((UserStringMemory)this.userMemoryBindingSource.List[top + sel.GetLength(1) - 1]).Address;
            List<UInt32> beyond = new List<UInt32>();
            foreach (UInt32 adr in this.m_EditUSMList.Keys)
            {
                if ((this.m_EditUSMList[adr].Address > adr_) && (this.m_EditUSMList[adr].Address <= max))
                {
                    beyond.Add(adr);
                }
            }
            // Ascending order, so each entry moves into an address that is already free.
            beyond.Sort();
            for (int i = 0; i < beyond.Count; i++)
            {
                um = this.m_EditUSMList[beyond[i]].Clone();
                this.m_EditUSMList.DelUserStringMemory(um.Address);
                um.Address = um.Address - (UInt32)sel.GetLength(1);
                this.m_EditUSMList.AddUserStringMemory(um);
            }

            ViewUpdate();

            this.dataGridView1.ClearSelection();
            // Clamped to the last row in case the restored index is past it.
            this.dataGridView1.FirstDisplayedScrollingRowIndex = Math.Min(index, this.dataGridView1.Rows.Count - 1);
            for (int x = 0; x < sel.GetLength(1); x++)
            {
                this.dataGridView1.Rows[top + x].Selected = true;
            }

            return true;
        }

        /// <summary>
        /// Before the menu opens on a data cell, a selection the menu cannot use is reduced to the
        /// clicked cell so the menu acts on that cell.
        /// </summary>
        private void dataGridView1_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Header cells have index -1 and get no special handling.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            DataGridView dgv = (DataGridView)sender;
            string[,] sellect_data;
            int left;
            int top;
            string key = this.checkCellSelectRange(dgv, out sellect_data, out left, out top);
            if (key != "")
            {
                dgv.ClearSelection();
                dgv[e.ColumnIndex, e.RowIndex].Selected = true;
            }
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C, Ctrl+X and Ctrl+V use the same helpers as the menu; the grid's own clipboard
            // copy is disabled in the designer, so these handlers are the only copy path.
            if (e.Control)
            {
                string[,] sellect_data;
                int left;
                int top;
                string key;

                if (e.KeyCode == Keys.C)
                {
                    key = this.checkCellSelectRange((DataGridView)sender, out sellect_data, out left, out top);
                    if (key != string.Empty)
                    {
                        MessageBox.Show(Msg.コピーできません + "\n" + key);
                        return;
                    }
                    this.copyData(sellect_data);
                }
                else if (e.KeyCode == Keys.X)
                {
                    key = this.checkCellSelectRange((DataGridView)sender, out sellect_data, out left, out top);
                    if (key != string.Empty)
                    {
                        MessageBox.Show(Msg.切り取りできません + "\n" + key);
                        return;
                    }
                    this.copyData(sellect_data);
                    this.deleteSellectCell((DataGridView)sender);
                }
                else if (e.KeyCode == Keys.V)
                {
                    key = this.checkCellSelectRange((DataGridView)sender, out sellect_data, out left, out top);
                    if (key != string.Empty)
                    {
                        MessageBox.Show(Msg.貼り付けできません + "\n" + key);
                        return;
                    }
                    this.pasteData((DataGridView)sender, sellect_data, left, top);
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete clears name and comment cells without shifting rows, unlike the Delete
                // menu item.
                this.deleteSellectCell((DataGridView)sender);
            }
        }

        /// <summary>
        /// Returns an empty string and the selected texts as a [column, row] array when the
        /// selected cells fill one rectangle; otherwise it returns a message and a 0 by 0 array.
        /// left and top are the rectangle's first column and row.
        /// </summary>
        private string checkCellSelectRange(DataGridView dgv, out string[,] value, out int left, out int top)
        {
            value = new string[0, 0];
            left = -1;
            top = -1;
            if (dgv.SelectedCells.Count <= 0)
            {
                return Msg.セルを選択してください;
            }
            // Starts left and top above any real index and right and bottom below, so the loop
            // finds the bounding box of the selection.
            left = dgv.Columns.Count;
            top = dgv.Rows.Count;
            int right = -1;
            int bottom = -1;
            int rowIndex;
            int columnIndex;
            for (int i = 0; i < dgv.SelectedCells.Count; i++)
            {
                rowIndex = dgv.SelectedCells[i].RowIndex;
                columnIndex = dgv.SelectedCells[i].ColumnIndex;
                if (columnIndex < left)
                {
                    left = columnIndex;
                }
                if (rowIndex < top)
                {
                    top = rowIndex;
                }
                if (right < columnIndex)
                {
                    right = columnIndex;
                }
                if (bottom < rowIndex)
                {
                    bottom = rowIndex;
                }
            }
            if ((right < left) || (bottom < top))
            {
                return Msg.セルの取得に失敗しました;
            }
            // Sized to the bounding box with the column first, as [column, row].
            string[,] strArray = new string[right - left + 1, bottom - top + 1];
            for (int k = 0; k < dgv.SelectedCells.Count; k++)
            {
                rowIndex = dgv.SelectedCells[k].RowIndex - top;
                columnIndex = dgv.SelectedCells[k].ColumnIndex - left;
                // Null cell values are stored as empty strings, so after this loop only slots that
                // were not selected stay null.
                if (dgv.SelectedCells[k].Value != null)
                {
                    strArray[columnIndex, rowIndex] = dgv.SelectedCells[k].Value.ToString();
                }
                else
                {
                    strArray[columnIndex, rowIndex] = string.Empty;
                }
            }
            // Any null slot means the selection has holes: selecting only column 1 of row 0 and
            // column 2 of row 1 gives a 2 by 2 box with two null slots, which is refused.
            for (int j = 0; j < strArray.GetLength(0); j++)
            {
                for (int m = 0; m < strArray.GetLength(1); m++)
                {
                    if (strArray[j, m] == null)
                    {
                        return Msg.複数の範囲を選択できません;
                    }
                }
            }
            value = strArray;
            return string.Empty;
        }

        /// <summary>
        /// Writes the block as text with rows separated by "\n" and columns by "\t", the layout
        /// makeMapFromText reads back.
        /// </summary>
        private void copyData(string[,] sellect_data)
        {
            string str = "";
            for (int i = 0; i < sellect_data.GetLength(1); i++)
            {
                if (i > 0)
                {
                    str = str + "\n";
                }
                for (int j = 0; j < sellect_data.GetLength(0); j++)
                {
                    if (j > 0)
                    {
                        str = str + "\t";
                    }
                    str = str + sellect_data[j, i];
                }
            }
            // An all-empty selection, such as one blank cell, leaves the clipboard unchanged.
            if (str.Length > 0)
            {
                Clipboard.SetText(str);
            }
        }

        private void deleteSellectCell(DataGridView dgv)
        {
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                // Column 0 holds the row's address as UInt32 and is never cleared.
                UInt32 key = (UInt32)dgv[0, cell.RowIndex].Value;
                if (cell.ColumnIndex > 0)
                {
                    cell.Value = "";
                    // The grid cell is always cleared, but the edit list and IsModified change
                    // only when the address already has an entry.
                    if (this.m_EditUSMList.ContainsKey(key))
                    {
                        if (cell.ColumnIndex == this.nameDataGridViewTextBoxColumn.Index)
                        {
                            this.m_EditUSMList[key].Name = string.Empty;
                        }
                        else
                        {
                            this.m_EditUSMList[key].Comment = string.Empty;
                        }
                        this.IsModified = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string after pasting, or a message when there is no selection or the
        /// clipboard text is empty or not a rectangle.
        /// </summary>
        private string pasteData(DataGridView dgv, string[,] sellect_data, int left, int top)
        {
            int col;
            if ((sellect_data == null) || (sellect_data.Length <= 0))
            {
                return Msg.選択セルがありません;
            }
            string text = Clipboard.GetText();
            if ((text == null) || (text.Length <= 0))
            {
                return Msg.貼り付けるデータがありません;
            }
            string[,] strArray = this.makeMapFromText(text);
            if ((strArray == null) || (strArray.Length <= 0))
            {
                return Msg.貼り付けるデータが異常です;
            }
            // A single clipboard value is written into every selected cell.
            if (strArray.Length == 1)
            {
                foreach (DataGridViewCell cell in dgv.SelectedCells)
                {
                    this.setCopyData(dgv, cell.RowIndex, cell.ColumnIndex, strArray[0, 0]);
                }
            }
            else
            {
                int row = 0;
                while (row < strArray.GetLength(1))
                {
                    // A larger block is pasted from the selection's top-left cell; rows past the
                    // grid end are dropped, so 3 rows pasted at row 98 of 100 fill rows 98 and 99
                    // only.
                    if ((top + row) >= dgv.Rows.Count)
                    {
                        break;
                    }
                    col = 0;
                    while (col < strArray.GetLength(0))
                    {
                        this.setCopyData(dgv, top + row, left + col, strArray[col, row]);
                        col++;
                    }
                    row++;
                }
            }
            // Set after any paste that reaches here, even one whose cells were all skipped.
            this.IsModified = true;
            return string.Empty;
        }

        private string[,] makeMapFromText(string text)
        {
            // Line endings are reduced to "\n" and one trailing newline is removed, so
            // "a\tb\nc\td\n" becomes a 2 by 2 block.
            text = text.Replace("\r\n", "\n");
            text = text.Replace("\r", "\n");
            if (text.EndsWith("\n"))
            {
                text = text.Substring(0, text.Length - 1);
            }
            string[] split = text.Split(new char[] { '\n' });
            string[][] strArray2 = new string[split.Length][];
            for (int index = 0; index < split.Length; index++)
            {
                strArray2[index] = split[index].Split(new char[] { '\t' });
            }
            // Rows with differing column counts make the text unusable and null is returned.
            for (int i = 1; i < split.Length; i++)
            {
                if (strArray2[0].Length != strArray2[i].Length)
                {
                    return null;
                }
            }
            // Rearranged to [column, row], the same layout checkCellSelectRange builds.
            string[,] strArray3 = new string[strArray2[0].Length, split.Length];
            for (int j = 0; j < split.Length; j++)
            {
                for (int k = 0; k < strArray2[0].Length; k++)
                {
                    strArray3[k, j] = strArray2[j][k];
                }
            }
            return strArray3;
        }

        private void setCopyData(DataGridView dgv, int row, int column, string value)
        {
            // Column 0, the address, is never written; positions outside the grid are ignored.
            if ((row >= 0) && (column >= 1))
            {
                if ((row < dgv.Rows.Count) && (column < dgv.Columns.Count))
                {
                    UInt32 adr = (UInt32)dgv[0, row].Value;
                    // A blank entry is created for an address not yet in the edit list, so pasted
                    // text is kept for it.
                    if (!this.m_EditUSMList.ContainsKey(adr))
                    {
                        UserStringMemory item = new UserStringMemory();
                        item.Address = adr;
                        item.Name = string.Empty;
                        item.Comment = string.Empty;
                        this.m_EditUSMList.AddUserStringMemory(item);
                    }
                    // Any column other than the name column is treated as the comment.
                    if (column == this.nameDataGridViewTextBoxColumn.Index)
                    {
                        this.m_EditUSMList[adr].Name = value;
                        dgv[column, row].Value = value;
                        dgv[column, row].Selected = true;
                        this.IsModified = true;
                    }
                    else
                    {
                        this.m_EditUSMList[adr].Comment = value;
                        dgv[column, row].Value = value;
                        dgv[column, row].Selected = true;
                        this.IsModified = true;
                    }
                }
            }
        }

        private void move()
        {
            DataGridView dgv = this.dataGridView1;
            string[,] sellect_data;
            int left;
            int top;
            // When the selection is not a rectangle, the first selected cell gives the start row
            // and sellect_data stays 0 by 0, so the row count falls back to 1.
            string key = this.checkCellSelectRange(dgv, out sellect_data, out left, out top);
            if (key != string.Empty)
            {
                if (dgv.SelectedCells.Count > 0)
                {
                    top = dgv.SelectedCells[0].RowIndex;
                }
            }
            // fromAdr holds the selected row count here, at least 1.
            UInt32 fromAdr = (UInt32)sellect_data.GetLength(1);
            if (fromAdr <= 0)
            {
                fromAdr = 1;
            }
            UInt32 nblock = ((UserStringMemory)this.userMemoryBindingSource[top]).Address;
            if (this.m_Frm_MoveUM == null)
            {
                this.m_Frm_MoveUM = new Frm_MoveUM(new EventHandler(this.frm_moveum_buttonon));
                this.m_Frm_MoveUM.Text = Msg.ユーザ文字列メモリ移動;
            }
            this.m_Frm_MoveUM.SetInitValue(nblock, nblock, fromAdr);
            this.m_Frm_MoveUM.Owner = this;
            // The dialog is shown without blocking; its buttons call frm_moveum_buttonon.
            this.m_Frm_MoveUM.Show();
        }

        private void frm_moveum_buttonon(object sender, EventArgs e)
        {
            // Only OK moves anything. A failed check returns before Hide, leaving the dialog open
            // so the values can be changed.
            if (this.m_Frm_MoveUM.DialogResult == DialogResult.OK)
            {
                uint from = this.m_Frm_MoveUM.MoveFromAddress;
                uint to = this.m_Frm_MoveUM.MoveToAddress;
                uint num = this.m_Frm_MoveUM.MoveNum;

                // 存在チェック
                if (!this.checkMoveRange(from, to, num))
                {
                    return;
                }
                if (!this.checkMoveToAdr(from, to, num))
                {
                    return;
                }
                this.moveUM(from, to, num);
                this.IsModified = true;

            }
            this.m_Frm_MoveUM.Hide();
            this.Activate();
        }
        private bool checkMoveRange(UInt32 from, UInt32 to, UInt32 num)
        {
            UInt32 min = this.m_USMList.MinAddress;
            UInt32 max = this.m_USMList.MaxAddress;

            // Both the source and the target block must fit between MinAddress and MaxAddress:
            // with range 1 to 500, a move of 3 from 499 ends at 501 and is refused.
            if (from < min || to < min || max < from + num -1 || max < to + num -1)
            {
                string msg = Msg.アドレスの範囲を超えています + "\n" + Msg.アドレス範囲__から__前 + min + Msg.アドレス範囲__から__中 + max + Msg.アドレス範囲__から__後;
                MessageBox.Show(msg, Msg.エラー, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }
        private bool checkMoveToAdr(UInt32 from, UInt32 to, UInt32 num)
        {
            // A move onto the same address changes nothing, so no overwrite question is asked.
            if (from == to)
            {
                return true;
            }

            // One answer covers the whole target block; the first occupied address asks it and Yes
            // stops the scan.
            for(UInt32 adr = to; adr < to + num; adr++ )
            {
                if (this.m_EditUSMList.IsEntry(adr))
                {
                    string  msg = Msg.移動先にユーザ文字列メモリが登録されています  + "\n" + Msg.上書きしてもよろしいですか;
                    DialogResult result = MessageBox.Show(msg, Msg.確認, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.No)
                    {
                        return false;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return true;
        }

        private void moveUM(UInt32 from, UInt32 to, UInt32 num)
        {
            int prev = this.dataGridView1.FirstDisplayedScrollingRowIndex;
            // The copy order depends on the direction so overlapping blocks are not overwritten
            // before they are read: moving 3 from 10 to 12 copies 12 to 14, then 11 to 13, then 10
            // to 12.
            if (from < to)
            {
                UInt32 fromLast = from + num - 1;
                UInt32 toLast = to + num - 1;
                for (UInt32 i = 0; i < num; i++)
                {
                    this.moveUM(fromLast, toLast);
                    fromLast--;
                    toLast--;
                }
            }
            else if (to < from)
            {
                UInt32 fromLast = from;
                UInt32 toLast = to;
                // Moving down walks forward from the first address for the same reason.
                while (fromLast < from + num)
                {
                    this.moveUM(fromLast, toLast);
                    fromLast++;
                    toLast++;
                }
            }

            ViewUpdate();

            // Restores the scroll position that ViewUpdate reset.
            this.dataGridView1.FirstDisplayedScrollingRowIndex = prev;
        }
        /// <summary>
        /// Moves one address and updates the move log. If an entry now at from was moved earlier,
        /// its pair's current address becomes to, and the pair is dropped when it returns to its
        /// origin: moving 10 to 12 and later 12 to 10 removes the pair. Otherwise a new pair is
        /// logged unless from is already an origin.
        /// </summary>
        private void moveUM(UInt32 from, UInt32 to)
        {
            if (this.m_MoveAddressList[1].Contains(from))
            {
                while (this.m_MoveAddressList[1].Contains(from))
                {
                    int idx = this.m_MoveAddressList[1].IndexOf(from);
                    this.m_MoveAddressList[1][idx] = to;
                    if (this.m_MoveAddressList[0][idx] == this.m_MoveAddressList[1][idx])
                    {
                        this.m_MoveAddressList[0].RemoveAt(idx);
                        this.m_MoveAddressList[1].RemoveAt(idx);
                    }
                }
            }
            else
            {
                if (!this.m_MoveAddressList[0].Contains(from))
                {
                    this.m_MoveAddressList[0].Add(from);
                    this.m_MoveAddressList[1].Add(to);
                }
            }

            // The target is overwritten either way: with the source entry, or with a blank
            // placeholder when the source has none.
            UserStringMemory set;
            if (this.m_EditUSMList.ContainsKey(from))
            {
                set = this.m_EditUSMList[from];
                this.m_EditUSMList.Remove(from);
            }
            else
            {
                set = new UserStringMemory();
                set.Name = string.Empty;
                set.Comment = string.Empty;
            }
            set.Address = to;
            this.m_EditUSMList.Remove(to);
            this.m_EditUSMList.Add(to, set);
        }

        private void makeMoveDiff()
        {
            UInt32 toAdr;
            UInt32 fromAdr;
            string tmpName = "";
            List<UInt32> addRemove = new List<UInt32>();
            List<string> nameList = new List<string>();
            for (int i = 0; i < this.m_MoveAddressList[0].Count; i++)
            {
                tmpName = "";
                fromAdr = this.m_MoveAddressList[0][i];
                toAdr = this.m_MoveAddressList[1][i];
                // Each pair is logged as a move from origin to target together with the name now
                // at the target.
                if (this.m_EditUSMList.ContainsKey(toAdr))
                {
                    tmpName = this.m_EditUSMList[toAdr].Name;
                }
                // When the target is also the origin of a later pair, this pair is written with
                // the "Name_" marker and queued; the loop after this one adds a "Name_" to "Name"
                // entry for each queued address once all pairs are written.
                if (this.m_MoveAddressList[0].LastIndexOf(toAdr) > i)
                {
                    this.m_USMList.AddDiffInfo2(fromAdr, "Name", toAdr, "Name_", tmpName);
                    addRemove.Add(toAdr);
                    nameList.Add(tmpName);
                }
                else
                {
                    this.m_USMList.AddDiffInfo2(fromAdr, "Name", toAdr, "Name", tmpName);
                }

                // An origin left empty in the edit list is blanked in the project list as well.
                if (!this.m_EditUSMList.ContainsKey(fromAdr))
                {
                    if (this.m_USMList.ContainsKey(fromAdr))
                    {
                        this.m_USMList.Remove(fromAdr);
                        UserStringMemory initUM = new UserStringMemory();
                        initUM.Address = fromAdr;
                        initUM.Name = String.Empty;
                        initUM.Comment = String.Empty;
                        this.m_USMList.AddUserStringMemory(initUM);
                    }
                }
            }
            for (int i = 0; i < addRemove.Count; i++)
            {
                this.m_USMList.AddDiffInfo2(addRemove[i], "Name_", addRemove[i], "Name", nameList[i]);
            }

            // The log is cleared, so these moves no longer count as pending for the close prompt.
            this.m_MoveAddressList[0].Clear();
            this.m_MoveAddressList[1].Clear();
        }
        #endregion
        /// <summary>
        /// Title変わり対応
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void timer1_Tick(object sender, EventArgs e)
        {
            // Each 500 ms tick switches between two icons while changes are unsaved; the title is
            // briefly changed and then set back.
            string title = this.Text;
            this.Text = this.Text + " ";
            if (m_iconFlag)
            {
                m_iconFlag = false;
                this.Icon = Resources.settings;
            }
            else
            {
                m_iconFlag = true;
                this.Icon = Resources.settings2;
            }
            this.Text = title;
        }
        #region Import / Export 関連

        /// <summary>
        /// エクスポート操作
        /// </summary>
        private void Export()
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            //ファイルの種類を設定
            saveFileDialog.Filter = Msg.ユーザ文字列メモリ設定ファイルnx2kusm;
            // The dialog starts in the folder part of m_prjPath, which must contain a backslash,
            // since LastIndexOf returning -1 makes Substring throw.
            saveFileDialog.InitialDirectory = this.m_prjPath.Substring(0, this.m_prjPath.LastIndexOf('\\'));
            System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string filePath = saveFileDialog.FileName;
                this.SaveExportFile(filePath);
            }
        }

        /// <summary>
        /// エクスポートファイル保存
        /// </summary>
        /// <param name="filePath"></param>
        private void SaveExportFile(string filePath)
        {
            // Exports the project list, not the edit copy, so unsaved edits are left out. Each
            // line is "UnitID,Address,Name,Comment"; a comment may contain commas because the
            // import splits into at most four fields.
            try
            {
                // ファイルに書き出すためのStreamWriter
                StreamWriter sr = new StreamWriter(filePath, false, System.Text.Encoding.UTF8);

                // 各行の情報から
                foreach (UserStringMemory us in this.m_USMList.Values)
                {
                    StringBuilder sb = new StringBuilder();
                    // 各ユニットIDを出力
                    sb.Append(us.UnitID.ToString());
                    sb.Append(",");

                    // アドレスを出力
                    sb.Append(us.Address.ToString());
                    sb.Append(",");

                    // 変数名を出力
                    sb.Append(us.Name);
                    sb.Append(",");

                    // 説明を出力
                    sb.Append(us.Comment);

                    // ファイルに書きだす
                    sr.WriteLine(sb.ToString());
                }
                sr.Close();
            }
            catch (Exception ex)
            {
                // Any write error is shown to the user and nothing else changes.
                MessageBox.Show(ex.Message, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// エクスポートボタンクリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            this.Export();
        }
        #endregion

        #region Import / Export 関連

        /// <summary>
        /// インポート操作
        /// </summary>
        private void Import()
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            //ファイルの種類を設定
            openFileDialog.Filter = Msg.ユーザ文字列メモリ設定ファイルnx2kusm;
            // Same starting folder rule as Export.
            openFileDialog.InitialDirectory = this.m_prjPath.Substring(0, this.m_prjPath.LastIndexOf('\\'));
            System.Windows.Forms.DialogResult result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;
                // The view is refreshed and the window marked as modified only when the file
                // was read.
                if (this.LoadImportFile(filePath))
                {
                    this.ViewUpdate();
                    this.IsModified = true;
                }
            }
        }

        /// <summary>
        /// インポートファイル読み込み
        /// </summary>
        /// <param name="filePath"></param>
        private bool LoadImportFile(string filePath)
        {
            // The old edit list is kept so an exception while reading can put it back.
            UserStringMemoryList before = this.m_EditUSMList;
            try
            {
                // ファイルから読み込むためのStreamReader
                System.IO.StreamReader sr = new System.IO.StreamReader(filePath, System.Text.Encoding.UTF8);
                // A new edit list is started before the first line is read. A file whose lines
                // do not parse still leaves the list empty.
                this.m_EditUSMList = new UserStringMemoryList();
                // ストリームの末尾まで繰り返す
                UInt32 num = 0;
                while (!sr.EndOfStream)
                {
                    UserStringMemory usm = new UserStringMemory();
                    string line = sr.ReadLine();
                    // A limit of 4 keeps commas inside the comment; lines with fewer than 4 fields
                    // are skipped.
                    string[] values = line.Split(new char[] { ',' }, 4);
                    if (values.Length == 4)
                    {
                        double result;
                        // A field that fails to parse gives 0, and fractions are cut off when
                        // cast: "12.7" becomes 12.
                        double.TryParse(values[0], out result);
                        usm.UnitID = (int)result;
                        double.TryParse(values[1], out result);
                        usm.Address = (uint)result;
                        usm.Name = values[2];
                        usm.Comment = values[3];
                        // The imported lines fully replace the edit list; addresses missing from
                        // the file are blanked in the project list by the next save.
                        this.m_EditUSMList.Add(usm.Address, usm);
                    }
                    num++;
                }
                sr.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Restores the edit list as it was before the import, and Import then skips the
                // refresh and modified flag.
                this.m_EditUSMList = before;
                MessageBox.Show(ex.Message, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// インポートボタンクリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            this.Import();
        }

        #endregion

        #endregion

        #region Win32API
        [DllImport("user32.dll", EntryPoint = "DestroyIcon", CharSet = CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);
        #endregion

        #region メッセージ
        /// <summary>
        /// Texts for dialogs, labels and search output; several are joined as before, middle and
        /// after parts around numbers or search text.
        /// </summary>
        private static class Msg
        {
            public const string 設定が変更されました反映するには登録ボタンを押してください = "設定が変更されました。反映するには、登録ボタンを押してください。";
            public const string 利用可能なユーザ文字列メモリ番地__から__前 = "※利用可能なユーザ文字列メモリ番地：";
            public const string 利用可能なユーザ文字列メモリ番地__から__中 = "～";
            public const string 利用可能なユーザ文字列メモリ番地__から__後 = "";
            public const string 名前完全一致 = "名前-完全一致";
            public const string 名前部分一致 = "名前-部分一致";
            public const string コメント完全一致 = "コメント-完全一致";
            public const string コメント部分一致 = "コメント-部分一致";
            public const string __の検索結果__件__前 = "\"";
            public const string __の検索結果__件__中1 = "\"の検索結果:";
            public const string __の検索結果__件__中2 = "件 (";
            public const string __の検索結果__件__後 = ")";
            public const string ユーザー文字列変数名 = "ユーザー文字列変数名";
            public const string エラー = "エラー";
            public const string 内容が変更されています保存してから閉じますか = "内容が変更されています。保存してから閉じますか？";
            public const string 確認 = "確認";
            public const string 挿入できません = "挿入できません";
            public const string 削除できません = "削除できません";
            public const string コピーできません = "コピーできません";
            public const string 切り取りできません = "切り取りできません";
            public const string 貼り付けできません = "貼り付けできません";
            public const string 移動できません = "移動できません";
            public const string ユーザ文字列メモリ = "ユーザ文字列メモリ";
            public const string は登録されています = "は登録されています。";
            public const string 削除してもよろしいですか = "削除してもよろしいですか？";
            public const string セルを選択してください = "セルを選択してください。";
            public const string セルの取得に失敗しました = "セルの取得に失敗しました。";
            public const string 複数の範囲を選択できません = "複数の範囲を選択できません。";
            public const string 選択セルがありません = "選択セルがありません。";
            public const string 貼り付けるデータがありません = "貼り付けるデータがありません";
            public const string 貼り付けるデータが異常です = "貼り付けるデータが異常です";
            public const string ユーザ文字列メモリ移動 = "ユーザ文字列メモリ移動";
            public const string アドレスの範囲を超えています = "アドレスの範囲を超えています。";
            public const string アドレス範囲__から__前 = "アドレス範囲： ";
            public const string アドレス範囲__から__中 = "～ ";
            public const string アドレス範囲__から__後 = " ";
            public const string 移動先にユーザ文字列メモリが登録されています = "移動先にユーザ文字列メモリが登録されています。";
            public const string 上書きしてもよろしいですか = "上書きしてもよろしいですか？";
            public const string ユーザ文字列メモリ設定ファイルnx2kusm = "ユーザ文字列メモリ設定ファイル|*.nx2kusm";
        }
        #endregion
    }
}
