/*
 * Edits a project's user-timer table in a grid bound to uTBindingSource, then writes the edited
 * rows back into a UserTimerList shared with the caller. Init copies each stored entry into a
 * fresh UserTimer row, so grid edits touch only copies until save clears UtList and refills it
 * with clones. Saving and the close prompt both run the same steps in order: setIDforNewUM gives
 * every row a valid ID, then makeDiffInfo compares rows with the stored list. Clipboard commands,
 * row insert and delete, and comma-separated import and export all work on the grid rows.
 * IsModified drives the title asterisk, the blinking icon and the scrolling banner.
 */
using NX2K_Project_Navigator.BoardInformation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ユーザタイマフォーム
    /// </summary>
    /// <see cref="DW_Base" />
    public partial class DW_UserTimer : DW_Base
    {
        /// <summary>
        /// Returns an error text for the collected name elements; save treats any non-empty result
        /// as a failure and shows it, while an empty string lets saving go on.
        /// </summary>
        public delegate string ValidateUserTimerHandler(List<PrimaryElement> checkList);

        /// <summary>
        /// The shared dictionary is keyed by timer ID; grid edits reach it only when save rebuilds
        /// it.
        /// </summary>
        public Dictionary<string, UserTimer> UserTimerList
        {
            get { return m_userTimerList.UtList; }
        }
        /// <summary>
        /// Difference lines written by makeDiffInfo; they are rebuilt on every save and on every
        /// close check.
        /// </summary>
        public List<string> DiffInfo
        {
            get { return m_userTimerList.DiffInfo; }
        }

        /// <summary>
        /// Set by Init to the caller's own object, so the UtList and DiffInfo changes made by save
        /// are visible to the caller.
        /// </summary>
        private UserTimerList m_userTimerList;
        /// <summary>
        /// Raised at the end of a successful save, after UtList has been rebuilt, with this form as
        /// sender.
        /// </summary>
        public event EventHandler SaveUserTimer;
        /// <summary>
        /// Called by save with one PrimaryElement per bound row.
        /// </summary>
        public event ValidateUserTimerHandler ValidateUserTimer;
        /// <summary>
        /// When true, FormClosing checks for unsaved differences. Init and the close button set it,
        /// Cancel clears it so the form closes without asking, and the closing handler clears it
        /// after Yes or No so the close that follows does not ask again.
        /// </summary>
        private bool isAskSave;
        public bool IsModified
        {
            get
            {
                this.Text.TrimEnd('*');
                return m_isModified;
            }
            // Setting true while the title has no trailing "*" appends one, starts the 500 ms
            // blink timer, turns the OK button cyan and shows the banner. Later true sets change
            // nothing else, because the title already ends with "*". Setting false undoes each of
            // these steps.
            set
            {
                m_isModified = value;
                if (value && this.Text.EndsWith("*") == false)
                {
                    this.Text += "*";
                    // Starting at false makes the first tick switch to the second icon.
                    m_iconFlag = false;
                    timer1.Enabled = true;
                    btnOK.BackColor = Color.Cyan;
                    m_msgScroll.DrowMessage();
                    pictureBox1.Visible = true;
                }
                else if (value == false)
                {
                    timer1.Enabled = false;
                    this.Icon = NX2K_Project_Navigator.Properties.Resources.settings;
                    btnOK.BackColor = System.Drawing.SystemColors.Control;
                    pictureBox1.Visible = false;
                    m_msgScroll.ResetPos();
                    this.Text = this.Text.TrimEnd('*');
                }
            }
        }
        /// <summary>
        /// Draws the scrolling "settings changed" banner into pictureBox1.
        /// </summary>
        private Graph.MessageScroll m_msgScroll;
        private bool m_isModified;
        /// <summary>
        /// Chooses which icon the next timer tick shows; every tick flips it.
        /// </summary>
        private bool m_iconFlag;
        /// <summary>
        /// Cell text captured when editing began; CellEndEdit compares against it, so only a real
        /// change marks the form modified.
        /// </summary>
        private string m_dgvCellLast;
        /// <summary>
        /// Project file path; the text before its last backslash is the starting folder for the
        /// import and export dialogs.
        /// </summary>
        private string m_prjPath;

        /// <summary>
        /// Measures the banner text with StringSize over a 600x100 area and centers it vertically
        /// in pictureBox1. For example, a 30-pixel box and a 16-pixel text height give top = (30 -
        /// 16) / 2 = 7. A text taller than the box gives a negative value, which is clamped to 0.
        /// </summary>
        public DW_UserTimer()
        {
            InitializeComponent();

            string msg = Msg.設定が変更されました反映するには登録ボタンを押してください;
            System.Drawing.Font font = new System.Drawing.Font("MS ゴシック", 11, System.Drawing.FontStyle.Bold);
            int X = 600;
            int Y = 100;
            Graph.StringSize.Init(X, Y, font);
            float strHeight = Graph.StringSize.GetStringHeight(msg);
            // Clears the helper's initialised flag once this single measurement is done.
            Graph.StringSize.IsInit = false;
            int top = (int)((pictureBox1.Height - strHeight) / 2.0);

            m_msgScroll = new Graph.MessageScroll();
            // Passes the same area and font used for measuring, so the banner's layout matches the
            // computed top.
            m_msgScroll.Init(ref pictureBox1, msg, 5
                            , top < 0 ? 0 : top, 50, Color.Yellow, Color.Blue
                            , X, Y, font);
        }
        /// <summary>
        /// Builds one new UserTimer per stored entry. The ID column takes the dictionary key rather
        /// than the stored object's ID, and the stored entries are never bound to the grid.
        /// </summary>
        public void Init(UserTimerList _utl,string prjPath)
        {
            m_userTimerList = _utl;
            isAskSave = true;
            m_prjPath = prjPath;

            foreach (String key in _utl.UtList.Keys)
            {
                UserTimer userTimer = new UserTimer();
                userTimer.ID = key;
                userTimer.Name = _utl.UtList[key].Name;
                userTimer.Comment = _utl.UtList[key].Comment;
                uTBindingSource.Add(userTimer);
            }

            // The closing check is attached only here, after m_userTimerList is set, because the
            // handler reads it.
            this.FormClosing += new FormClosingEventHandler(FormClosingEventHandler);
        }

        #region イベントハンドラ
        /// <summary>
        /// ユーザータイマデータの更新
        /// </summary>
        /// <remarks>
        /// 入力されたユーザータイマデータをListに入れる
        /// </remarks>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The result is ignored; every failure path has already shown its own message or left
            // the form unchanged.
            save();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            isAskSave = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isAskSave = false;
            this.Close();
        }

        /// <summary>
        /// Returns false, leaving UtList untouched, when the rows exceed MaxAddress + 1 or the
        /// validator reports an error. For example, MaxAddress 99 allows 100 rows; a 101st row
        /// brings up the warning with the maximum shown as 100.
        /// </summary>
        private bool save()
        {
            if (uTBindingSource.List.Count > m_userTimerList.MaxAddress + 1)
            {
                MessageBox.Show(Msg.ユーザタイマーの登録数が最大値を超えています + "\n" + Msg.最大値 + " = " + (m_userTimerList.MaxAddress + 1).ToString(), Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            // The grid's empty new-row placeholder has no DataBoundItem, so it adds no element.
            List<PrimaryElement> chekList = new List<PrimaryElement>();
            foreach (DataGridViewRow row in dgvUserTimer.Rows)
            {
                UserTimer data = (UserTimer)row.DataBoundItem;
                if (data != null)
                {
                    chekList.Add(new PrimaryElement(Msg.タイマ名, data.Name));
                }
            }
            //名前空白チェック
            string err = ValidateUserTimer(chekList);
            if (err.Length > 0)
            {
                MessageBox.Show(err, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            // IDs are assigned first so makeDiffInfo can match rows against stored keys. The diff
            // must also be built before UtList is cleared, because it reads the old names.
            setIDforNewUM();
            m_userTimerList.ClearDiffInfo();
            makeDiffInfo();

            // Stores clones, so later grid edits do not change the saved entries.
            m_userTimerList.UtList.Clear();
            foreach (DataGridViewRow row in dgvUserTimer.Rows)
            {
                if (row.DataBoundItem != null)
                {
                    UserTimer ut = ((UserTimer)row.DataBoundItem).Clone();
                    // A row still without an ID ends the rebuild early, and SaveUserTimer is not
                    // raised.
                    if (ut.ID == null)
                    {
                        return false;
                    }
                    else
                    {
                        m_userTimerList.UtList.Add(ut.ID, ut);
                    }
                }
            }
            SaveUserTimer(this, new EventArgs());
            // Cleared only after the event, so a failed save keeps the modified marks.
            IsModified = false;
            return true;
        }

        /// <summary>
        /// Prompts only when the user or the MDI parent closes the form; other close reasons skip
        /// the check. It recomputes IDs and differences, so the prompt depends on real differences
        /// from UtList, not on IsModified. Rows get IDs here even if the user then declines to
        /// save.
        /// </summary>
        private void FormClosingEventHandler(object sender, FormClosingEventArgs e)
        {
            if (isAskSave)
            {
                if (e.CloseReason == CloseReason.UserClosing
                || e.CloseReason == CloseReason.MdiFormClosing)
                {
                    setIDforNewUM();
                    m_userTimerList.ClearDiffInfo();
                    makeDiffInfo();
                    if (m_userTimerList.DiffInfo.Count > 0)
                    {
                        DialogResult ret = MessageBox.Show(Msg.内容が変更されています保存してから閉じますか, Msg.確認, MessageBoxButtons.YesNoCancel
                                                            , MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        
                        switch (ret)
                        {
                            // Yes closes only if save succeeds; if save fails, the form stays open
                            // and will ask again on the next close.
                            case DialogResult.Yes:
                                //保存
                                if (save() == false)
                                {
                                    e.Cancel = true;
                                    isAskSave = true;
                                }
                                else
                                {
                                    isAskSave = false;
                                }
                                return;

                            case DialogResult.No:
                                //保存しない
                                isAskSave = false;
                                return;

                            // Cancel, or a dismissed dialog, keeps the form open and leaves the
                            // check active.
                            default:
                                //閉じない
                                e.Cancel = true;
                                isAskSave = true;
                                return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes two passes over the rows. The first clears any ID that is not "timer" followed by
        /// an integer from MinAddress to MaxAddress (at least 8 characters in all) and registers
        /// the IDs it keeps in a scratch list with the same bounds. The second gives each row with
        /// a null ID the result of GetNewID. For example, "timer005" parses to 5 and is kept if in
        /// range, while "timer5" is only 6 characters and is cleared.
        /// </summary>
        private void setIDforNewUM()
        {
            int i;
            UserTimerList utmp = new UserTimerList();
            utmp.MaxAddress = m_userTimerList.MaxAddress;
            utmp.MinAddress = m_userTimerList.MinAddress;

            foreach (DataGridViewRow row in dgvUserTimer.Rows)
            {
                UserTimer data = (UserTimer)row.DataBoundItem;
                if (data != null)
                {
                    if ((data.ID == null) || (data.ID == String.Empty) || (data.ID.Length < 8) || (data.ID.Substring(0, 5) != "timer")
                        || (int.TryParse(data.ID.Substring(5), out i) == false))
                    {
                        data.ID = null;
                    }
                    else
                    {
                        if ((i < utmp.MinAddress) || (utmp.MaxAddress < i))
                        {
                            //アドレス可能領域を超えている行はIDを初期化する
                            data.ID = null;
                        }
                        else
                        {
                            // All kept IDs are registered before any new ID is requested, so the
                            // scratch list holds every kept ID when GetNewID runs.
                            utmp.AddUserTimer(data.ID, data);
                        }
                    }
                }
            }
            foreach (DataGridViewRow row in dgvUserTimer.Rows)
            {
                UserTimer data = (UserTimer)row.DataBoundItem;
                if (data != null)
                {
                    //IDに値が入ってない物に対して、割り当てられていないIDを割り当てる
                    if (data.ID == null)
                    {
                        data.ID = utmp.GetNewID();
                    }
                }
            }
        }

        /// <summary>
        /// Commits the cell being edited first, so its value is compared too. A stored ID that no
        /// row carries counts as deleted and is recorded as name old to empty, followed by a blank
        /// line. Rows with a stored ID record name changes, and a comment change appends only a
        /// blank line. Any other row counts as new. Either way, a comment-only edit still makes
        /// DiffInfo non-empty, so closing asks to save.
        /// </summary>
        private void makeDiffInfo()
        {
            dgvUserTimer.CommitEdit(DataGridViewDataErrorContexts.Commit);

            //削除した行のチェック
            foreach (String id in m_userTimerList.UtList.Keys)
            {
                bool isDelete = true;
                foreach (DataGridViewRow row in dgvUserTimer.Rows)
                {
                    UserTimer ut = (UserTimer)row.DataBoundItem;
                    if (ut != null)
                    {
                        if (ut.ID == id)
                        {
                            isDelete = false;
                        }
                    }
                }
                if (isDelete)
                {
                    //現在の値を全部空白で記録！
                    //すでに保存してあるユーザーメモリが削除されたはず。
                    m_userTimerList.AddDiffInfo(id, "Name", m_userTimerList.UtList[id].Name, String.Empty);
                    m_userTimerList.DiffInfo.Add(""); //改行を入れる
                }
            }

            //編集された行と追加された行のチェック
            foreach (DataGridViewRow row in dgvUserTimer.Rows)
            {
                UserTimer ut = (UserTimer)row.DataBoundItem;
                if (ut != null)
                {
                    //追加されたユーザーメモリだった場合。
                    String id = ut.ID;
                    // The null check comes first because the dictionary lookup cannot take a null
                    // key.
                    if (ut.ID != null && m_userTimerList.UtList.ContainsKey(ut.ID))
                    {
                        //編集ユーザーメモリかな？
                        String oldName = m_userTimerList.UtList[id].Name;
                        if (oldName != ut.Name)
                        {
                            m_userTimerList.AddDiffInfo(id, "Name", oldName, ut.Name);
                        }

                        String oldComment = m_userTimerList.UtList[id].Comment;
                        if (oldComment != ut.Comment)
                        {
                            m_userTimerList.DiffInfo.Add(""); //改行を入れる
                        }
                    }
                    else
                    {
                        m_userTimerList.AddDiffInfo(ut.ID, "Name", String.Empty, ut.Name);
                        m_userTimerList.DiffInfo.Add(""); //改行を入れる
                    }
                }
            }
        }

        #endregion

        #region コンテキストメニュー

        /// <summary>
        /// Acts only when the menu was opened on the grid with at least one cell selected. The
        /// selection rectangle is computed once; each command is refused, with the reason from
        /// checkCellSelectRange, when that reason is non-empty. Cut is a copy followed by clearing
        /// the selected cells.
        /// </summary>
        private void cmsUT_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip contextMenu = (ContextMenuStrip)sender;
            string[,] value;
            string result;
            int left, top;

            if (contextMenu.SourceControl == dgvUserTimer)
            {
                DataGridView dgv = dgvUserTimer;
                if (dgv.SelectedCells == null || dgv.SelectedCells.Count == 0)
                {
                    return;
                }
                ((ContextMenuStrip)sender).Close();
                result = checkCellSelectRange(dgv, out value, out left, out top);
                if (e.ClickedItem == InsTimerToolStripMenuItem)
                {
                    if (result != String.Empty)
                    {
                        MessageBox.Show(Msg.挿入できません + "\n" + result);
                    }
                    else
                    {
                        insertUT(top, value);
                    }
                }
                else if (e.ClickedItem == DelTimerToolStripMenuItem)
                {
                    if (result != String.Empty)
                    {
                        MessageBox.Show(Msg.削除できません + "\n" + result);
                    }
                    else
                    {
                        deleteUT(top, value);
                    }
                }
                else if (e.ClickedItem == tsmiCopy)
                {
                    if (result != String.Empty)
                    {
                        MessageBox.Show(Msg.コピーできません + "\n" + result);
                    }
                    else
                    {
                        copyData(value);
                    }
                }
                else if (e.ClickedItem == tsmiCut)
                {
                    if (result != String.Empty)
                    {
                        MessageBox.Show(Msg.切り取りできません + "\n" + result);
                    }
                    else
                    {
                        copyData(value);
                        deleteSellectCell(dgv);
                    }
                }
                else if (e.ClickedItem == tsmiPaste)
                {
                    if (result != String.Empty)
                    {
                        MessageBox.Show(Msg.貼り付けできません + "\n" + result);
                    }
                    else
                    {
                        pasteData(dgv, value, left, top);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one blank UserTimer per selected row (the map's second dimension is rows) at
        /// top. It keeps the scroll position and selects the inserted rows. For example, with rows
        /// 3 and 4 selected, two blank rows go in at 3 and the old rows move to 5 and 6. The new
        /// rows have null IDs until save or close assigns them.
        /// </summary>
        private bool insertUT(int top, string[,] sel)
        {
            int refIndex;
            refIndex = dgvUserTimer.FirstDisplayedScrollingRowIndex;
            for (int i = 0; i < sel.GetLength(1); i++)
            {
                uTBindingSource.List.Insert(top + i, new UserTimer());
            }

            uTBindingSource.ResetBindings(false);
            dgvUserTimer.ClearSelection();
            dgvUserTimer.FirstDisplayedScrollingRowIndex = refIndex;
            for (int i = 0; i < sel.GetLength(1); i++)
            {
                dgvUserTimer.Rows[top + i].Selected = true;
            }
            return true;
        }

        /// <summary>
        /// Selects the whole target rows so the user sees what will go, and the confirmation
        /// defaults to Cancel. Each RemoveAt(top) moves the next row up into position top, so the
        /// same index is removed repeatedly. The loop stops early once the list is too short.
        /// </summary>
        private bool deleteUT(int top, string[,] sel)
        {
            int i;

            for (i = 0; i < sel.GetLength(1); i++)
            {
                dgvUserTimer.Rows[top + i].Selected = true;
            }
            DialogResult result = MessageBox.Show(Msg.削除してもよろしいですか, Msg.確認, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.OK)
            {
                return false;
            }

            int refIndex;
            refIndex = dgvUserTimer.FirstDisplayedScrollingRowIndex;
            for (i = 0; i < sel.GetLength(1); i++)
            {
                if (uTBindingSource.List.Count <= top)
                {
                    break;
                }
                uTBindingSource.List.RemoveAt(top);
            }

            uTBindingSource.ResetBindings(false);
            dgvUserTimer.ClearSelection();
            // Clamped, because the old first visible row may no longer exist after removal.
            dgvUserTimer.FirstDisplayedScrollingRowIndex = Math.Min(refIndex, dgvUserTimer.Rows.Count - 1);
            for (i = 0; i < sel.GetLength(1); i++)
            {
                if (dgvUserTimer.Rows.Count <= top + i)
                {
                    break;
                }
                dgvUserTimer.Rows[top + i].Selected = true;
            }
            IsModified = true;
            return true;
        }
        #endregion

        #region データグリッドビュー コピー 切り取り 貼り付け

        /// <summary>
        /// Runs only for data cells; header clicks have negative indexes. When the current
        /// selection is not a filled rectangle, it is replaced by the right-clicked cell, so the
        /// menu commands get a valid one-cell range.
        /// </summary>
        private void dgvUserTimer_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridView dgv = (DataGridView)sender;
            string[,] value;
            int top, left;
            string result = checkCellSelectRange(dgv, out value, out top, out left);
            if (result != "")
            {
                dgv.ClearSelection();
                dgv[e.ColumnIndex, e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// The designer disables the grid's built-in clipboard copy, so Ctrl+C, Ctrl+X and Ctrl+V
        /// go only through here. Delete clears the selected cells the same way cut does, without
        /// copying.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                string[,] value;
                string result;
                int left, top;

                if (e.KeyCode == Keys.C)
                {
                    result = checkCellSelectRange((DataGridView)sender, out value, out left, out top);
                    if (result != String.Empty)
                    {
                        MessageBox.Show(Msg.コピーできません + "\n" + result);
                    }
                    else
                    {
                        copyData(value);
                    }
                }
                else if (e.KeyCode == Keys.X)
                {
                    result = checkCellSelectRange((DataGridView)sender, out value, out left, out top);
                    if (result != String.Empty)
                    {
                        MessageBox.Show(Msg.切り取りできません + "\n" + result);
                    }
                    else
                    {
                        copyData(value);
                        deleteSellectCell((DataGridView)sender);
                    }
                }
                else if (e.KeyCode == Keys.V)
                {
                    result = checkCellSelectRange((DataGridView)sender, out value, out left, out top);
                    if (result != String.Empty)
                    {
                        MessageBox.Show(Msg.貼り付けできません + "\n" + result);
                    }
                    else
                    {
                        pasteData((DataGridView)sender, value, left, top);
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                deleteSellectCell((DataGridView)sender);
            }
        }

        /// <summary>
        /// 選択されたセルを参照のためのマップに写します。
        /// </summary>
        /// <param name="dgv">対象データグリッドビュー</param>
        /// <param name="value">生成するマップを格納する参照</param>
        /// <param name="left">対象領域の左端列</param>
        /// <param name="top">対象領域の上端行</param>
        private string checkCellSelectRange(DataGridView dgv, out string[,] value, out int left, out int top)
        {
            value = new string[0, 0];
            left = -1;
            top = -1;
            if (dgv.SelectedCells.Count <= 0)
            {
                return Msg.セルを選択してください;
            }
            // Starting at the counts ensures any real index is smaller, so the first visible cell
            // always sets left and top.
            left = dgv.Columns.Count;
            top = dgv.Rows.Count;

            int right = -1;
            int bottom = -1;
            int r;
            int c;
            for (int i = 0; i < dgv.SelectedCells.Count; i++)
            {
                if (dgv.SelectedCells[i].Visible == false)
                {
                    continue;
                }
                r = dgv.SelectedCells[i].RowIndex;
                c = dgv.SelectedCells[i].ColumnIndex;
                if (c < left)
                {
                    left = c;
                }
                if (r < top)
                {
                    top = r;
                }
                if (right < c)
                {
                    right = c;
                }
                if (bottom < r)
                {
                    bottom = r;
                }
            }
            // Reached when every selected cell is hidden, so no index updated the bounds.
            if (right < left || bottom < top)
            {
                return Msg.セルの取得に失敗しました;
            }
            string[,] map = new string[right - left + 1, bottom - top + 1];
            for (int i = 0; i < dgv.SelectedCells.Count; i++)
            {
                if (dgv.SelectedCells[i].Visible == false)
                {
                    continue;
                }
                r = dgv.SelectedCells[i].RowIndex - top;
                c = dgv.SelectedCells[i].ColumnIndex - left;
                if (dgv.SelectedCells[i].Value != null)
                {
                    map[c, r] = dgv.SelectedCells[i].Value.ToString();
                }
                else
                {
                    map[c, r] = String.Empty;
                }
            }
            string result;
            // A null entry is a hole in the rectangle. For example, selecting only (column 1, row
            // 2) and (column 2, row 3) gives a 2x2 map with two nulls, so the selection is
            // refused.
            foreach (string cell in map)
            {
                if (cell == null)
                {
                    result = Msg.複数の範囲を選択できません;
                    return result;
                }
            }
            value = map;     //参照としてわたされたvalueを更新する
            return String.Empty;
        }

        /// <summary>
        /// Joins columns with tabs and rows with "\n", the layout spreadsheets paste. For example,
        /// a 2x2 map a,b / c,d becomes "a\tb\nc\td". If every cell is empty the text is empty, and
        /// the clipboard is left unchanged.
        /// </summary>
        private void copyData(string[,] sellect_data)
        {
            string sAllStr = "";
            for (int i = 0; i < sellect_data.GetLength(1); i++)
            {
                if (i > 0)
                {
                    sAllStr = sAllStr + "\n";
                }
                for (int j = 0; j < sellect_data.GetLength(0); j++)
                {
                    if (j > 0)
                    {
                        sAllStr = sAllStr + "\t";
                    }
                    sAllStr = sAllStr + sellect_data[j, i];
                }
            }
            //クリップボードに保存 
            if (sAllStr.Length > 0)
            {
                Clipboard.SetText(sAllStr);
            }
        }

        /// <summary>
        /// Column 0 is the read-only ID, so it is never cleared.
        /// </summary>
        private void deleteSellectCell(DataGridView dgv)
        {
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                if (cell.Visible && cell.ColumnIndex > 0)
                {
                    cell.Value = "";
                }
            }
        }

        /// <summary>
        /// A single clipboard value fills every selected cell. Otherwise the block is written from
        /// the selection's top-left, whatever the selection's size. addRow runs first so that every
        /// target row index exists in the list.
        /// </summary>
        private string pasteData(DataGridView dgv, string[,] sellect_data, int left, int top)
        {
            if (sellect_data == null || sellect_data.Length <= 0)
            {
                return Msg.選択セルがありません;
            }
            string text = Clipboard.GetText();

            if (text == null || text.Length <= 0)
            {
                return Msg.貼り付けるデータがありません;
            }
            string[,] map = makeMapFromText(text);
            if (map == null || map.Length <= 0)
            {
                return Msg.貼り付けるデータが異常です;
            }

            addRow(dgv, top, map);

            if (map.Length == 1)
            {
                //貼り付けデータの長さが一つなら、選択領域全体に同じ値を貼り付け
                foreach (DataGridViewCell cell in dgv.SelectedCells)
                {
                    setCopyData(dgv, cell.RowIndex, cell.ColumnIndex, map[0, 0]);
                }
            }
            else
            {
                //選択領域が大きくても最初の一つに貼り付け 
                for (int i = 0; i < map.GetLength(1); i++)
                {
                    for (int j = 0; j < map.GetLength(0); j++)
                    {
                        setCopyData(dgv, top + i, left + j, map[j, i]);
                    }
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Turns CRLF and lone CR into "\n" and drops one trailing newline, so copied spreadsheet
        /// text does not yield an empty last row. Returns null unless every line has the same
        /// number of tab fields. For example, "a\tb\r\nc\td\r\n" becomes a 2x2 map.
        /// </summary>
        private string[,] makeMapFromText(string text)
        {
            text = text.Replace("\r\n", "\n");
            text = text.Replace("\r", "\n");
            if (text.EndsWith("\n"))
            {
                text = text.Substring(0, text.Length - 1);
            }
            string[] lines = text.Split('\n');
            string[][] maps = new string[lines.Length][];

            for (int i = 0; i < lines.Length; i++)
            {
                maps[i] = lines[i].Split('\t');
            }

            for (int i = 1; i < lines.Length; i++)
            {
                if (maps[0].Length != maps[i].Length)
                {
                    return null;
                }
            }
            string[,] result = new string[maps[0].Length, lines.Length];
            for (int i = 0; i < lines.Length; i++)
            {
                for (int j = 0; j < maps[0].Length; j++)
                {
                    result[j, i] = maps[i][j];
                }
            }
            return result;
        }

        /// <summary>
        /// Does nothing when the row count already exceeds top plus the pasted height. Otherwise it
        /// appends blank timers for indexes from the current count through top plus the height. For
        /// example, 5 rows with top 3 and 3 pasted rows add items for indexes 5 and 6. The scroll
        /// position, selected rows and selected cells are saved beforehand and restored afterwards.
        /// </summary>
        private void addRow(DataGridView dgv, int top, string[,] map)
        {
            //足りない分はデフォルトの内容で補う

            if (dgv.Rows.Count > top + map.GetLength(1))
            {
                //足りているならデフォルト内容で埋める必要はない
                return;
            }
            //現在のセルフォーカス、行選択情報を一時保存する
            int refIndex = dgv.FirstDisplayedScrollingRowIndex;
            List<int> selectedRows = new List<int>();
            foreach (DataGridViewRow row in dgv.SelectedRows)
            {
                selectedRows.Add(row.Index);
            }
            List<Point> selectedCells = new List<Point>();
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                selectedCells.Add(new Point(cell.ColumnIndex, cell.RowIndex));
            }

            uTBindingSource.ResetBindings(false);
            for (int i = dgv.Rows.Count; i <= top + map.GetLength(1); i++)
            {
                uTBindingSource.List.Add(new UserTimer());
            }
            uTBindingSource.ResetBindings(false);
            dgv.ClearSelection();
            dgv.FirstDisplayedScrollingRowIndex = refIndex;
            foreach (int index in selectedRows)
            {
                dgv.Rows[index].Selected = true;
            }
            foreach (Point cell in selectedCells)
            {
                dgv[cell.X, cell.Y].Selected = true;
            }
        }

        /// <summary>
        /// row、columnで指定されたデータグリッドビューのセルにvalueを書き込みます。
        /// </summary>
        /// <param name="dgv">対象データグリッドビュー</param>
        /// <param name="row">書き込む行番号</param>
        /// <param name="column">書き込む列番号</param>
        /// <param name="value">書き込む値</param>
        /// <remarks>rowの主唱とcolumnの列数によって値の変更をしない機能がある</remarks>
        private void setCopyData(DataGridView dgv, int row, int column, string value)
        {
            // Only the name and comment columns are written; the ID column and out-of-range
            // positions are ignored. Each written cell is selected and marks the form modified.
            if (row < 0 || column < 0)
            {
                return;
            }
            if (column >= dgv.Columns.Count)
            {
                return;
            }
            UserTimer utCell = (UserTimer)uTBindingSource.List[row];
            if (column == name.Index)
            {
                dgv[column, row].Value = value;
                dgv[column, row].Selected = true;
                IsModified = true;
            }
            else if (column == comment.Index)
            {
                dgv[column, row].Value = value;
                dgv[column, row].Selected = true;
                IsModified = true;
            }
        }
        #endregion

        /// <summary>
        /// Greys every row beyond index MaxAddress. For example, MaxAddress 99 greys rows 100 and
        /// up, the rows that would make save refuse.
        /// </summary>
        private void dgvUserTimer_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            //登録数が最大数を超えた行はグレーにする
            if (dgvUserTimer.Rows.Count > m_userTimerList.MaxAddress + 1)
            {
                for (int index = dgvUserTimer.Rows.Count - 1; index > m_userTimerList.MaxAddress; index--)
                {
                    dgvUserTimer.Rows[index].DefaultCellStyle.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Swaps between the two icons on each tick, so the icon blinks at the timer's 500 ms
        /// interval while unsaved changes exist. The title is restored to its exact previous text.
        /// </summary>
        protected virtual void timer1_Tick(object sender, EventArgs e)
        {
            String bkstr = this.Text;
            this.Text = this.Text + " ";
            if (m_iconFlag)
            {
                m_iconFlag = false;
                this.Icon = NX2K_Project_Navigator.Properties.Resources.settings;
            }
            else
            {
                m_iconFlag = true;
                this.Icon = NX2K_Project_Navigator.Properties.Resources.settings2;
            }
            this.Text = bkstr;
        }

        private void dgvUserTimer_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            object tmp = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // A null value is stored as "", so editing an empty cell and leaving it empty counts
            // as no change.
            m_dgvCellLast = tmp == null ? "" : tmp.ToString();
        }

        private void dgvUserTimer_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object tmp = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            String cellValue = tmp == null ? "" : tmp.ToString();
            if (m_dgvCellLast != cellValue)
            {
                IsModified = true;
            }
        }

        #region インポート・エクスポート
        /// <summary>
        /// Exports the stored UtList, meaning the last saved state, not the grid rows.
        /// </summary>
        private void Export()
        {
            SaveFileDialog exportFileDialog = new SaveFileDialog();
            exportFileDialog.Filter = Msg.ユーザタイマ設定ファイルnx2kut;
            exportFileDialog.InitialDirectory = m_prjPath.Substring(0, m_prjPath.LastIndexOf('\\'));
            DialogResult dialogResult = exportFileDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                String filePath = exportFileDialog.FileName;
                SaveExportFile(filePath);
            }
        }

        /// <summary>
        /// Overwrites the file in UTF-8 with one "ID,Name,Comment" line per entry; any exception is
        /// shown in a message box.
        /// </summary>
        private void SaveExportFile(String filePath)
        {
            try
            {
                StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8);
                foreach (UserTimer userTimer in m_userTimerList.UtList.Values)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(userTimer.ID.ToString()); sb.Append(",");
                    sb.Append(userTimer.Name.ToString()); sb.Append(",");
                    sb.Append(userTimer.Comment);
                    writer.WriteLine(sb.ToString());
                }
                writer.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Export();
        }

        /// <summary>
        /// Replaces the grid rows and marks the form modified; UtList stays unchanged until save.
        /// </summary>
        private void Import()
        {
            OpenFileDialog importFileDialog = new OpenFileDialog();
            importFileDialog.Filter = Msg.ユーザタイマ設定ファイルnx2kut;
            importFileDialog.InitialDirectory = m_prjPath.Substring(0, m_prjPath.LastIndexOf('\\'));
            DialogResult dialogResult = importFileDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                String filePath = importFileDialog.FileName;
                LoadImportFile(filePath);
                IsModified = true;
            }
        }

        /// <summary>
        /// Reads the whole file into a scratch list before clearing the grid, so a read error
        /// leaves the current rows in place. The rows are then rebuilt from the scratch list's keys
        /// and values.
        /// </summary>
        private void LoadImportFile(String filePath)
        {
            try
            {
                StreamReader reader = new StreamReader(filePath, Encoding.UTF8);

                String line;
                String[] data;
                UserTimer userTimer;
                UserTimerList tmp = new UserTimerList();
                while (reader.EndOfStream == false)
                {
                    userTimer = new UserTimer();
                    line = reader.ReadLine();
                    data = line.Split(new char[] { ',' }, 3);
                    // Lines with fewer than 3 fields are skipped; the comment, the last field,
                    // keeps its commas.
                    if (data.Length == 3)
                    {
                        userTimer.ID = data[0];
                        userTimer.Name = data[1];
                        userTimer.Comment = data[2];
                        tmp.AddUserTimer(userTimer.ID, userTimer);
                    }
                }
                reader.Close();
                uTBindingSource.Clear();
                foreach (String key in tmp.UtList.Keys)
                {
                    userTimer = new UserTimer();
                    userTimer.ID = key;
                    userTimer.Name = tmp.UtList[key].Name;
                    userTimer.Comment = tmp.UtList[key].Comment;
                    uTBindingSource.Add(userTimer);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }


        private void btnImport_Click(object sender, EventArgs e)
        {
            Import();
        }
        #endregion
    }
}
