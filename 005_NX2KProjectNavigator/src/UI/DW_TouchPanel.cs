/*
 * Edits one touch panel's settings: its name, comment, port, an IP address split over four octet
 * boxes, its maker kind, and a grid of memory addresses with a name and comment for each. The
 * constructor keeps the passed TouchPanel as the saved state and edits a clone. Save checks the
 * clone through ValidateTouchPanelHandler, records differences against the saved state, makes a
 * new clone the saved state and raises SaveTouchPanel. Any text, combo, cell, paste or delete
 * change appends "*" to the title, starts a blinking icon and scrolling message, and raises
 * evh_ModifiedNotice. A successful save clears that marker, and so does the first Shown. A user
 * close with unsaved content asks whether to save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;
using WeifenLuo.WinFormsUI.Docking;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_TouchPanel : DW_Base
    {
        /// <summary>
        /// Holds the user-facing strings. The 前/中/後 triples are joined around numbers, so unit 3
        /// and panel 1 give the title "[ユニットID3][ﾀｯﾁﾊﾟﾈﾙ1]", and the address-range triple wraps
        /// MinAddress and MaxAddress in the same way.
        /// </summary>
        private  static class Msg
        {
            public const string 設定が変更されました反映するには登録ボタンを押してください = "設定が変更されました。反映するには、登録ボタンを押してください。";
            public const string アドレス = "アドレス";
            public const string ユニットID__ﾀｯﾁﾊﾟﾈﾙ__前 = "[ユニットID";
            public const string ユニットID__ﾀｯﾁﾊﾟﾈﾙ__中 = "][ﾀｯﾁﾊﾟﾈﾙ";
            public const string ユニットID__ﾀｯﾁﾊﾟﾈﾙ__後 = "]";
            public const string 設定が変更されています = "設定が変更されています。";
            public const string 変更を保存して閉じますか = "変更を保存して閉じますか？";
            public const string エラー = "エラー";
            public const string 指定したアドレスは操作できません = "指定したアドレスは操作できません";
            public const string 参照可能なアドレス範囲は__から__までです前 = "参照可能なアドレス範囲は ";
            public const string 参照可能なアドレス範囲は__から__までです中 = " から ";
            public const string 参照可能なアドレス範囲は__から__までです後 = " までです";
            public const string メーカを変更するとメーカの予約領域メモリにあったメモリ内容は上書きされてしまいます変更しますか = "メーカを変更すると、メーカの予約領域メモリにあったメモリ内容は上書きされてしまいます。変更しますか?";
            public const string 情報 = "情報";
            public const string コピーできません = "コピーできません";
            public const string 切り取りできません = "切り取りできません";
            public const string 貼り付けできません = "貼り付けできません";
            public const string セルを選択してください = "セルを選択してください。";
            public const string セルの取得に失敗しました = "セルの取得に失敗しました。";
            public const string 複数の範囲を選択できません = "複数の範囲を選択できません。";
            public const string 選択セルがありません = "選択セルがありません。";
            public const string 貼り付けるデータがありません = "貼り付けるデータがありません";
            public const string 貼り付けるデータが異常です = "貼り付けるデータが異常です";

            // 変更メッセージ最大文字数
            public const int ChangedMsgMaxWidth = 500;   // [px]
        }

        private const int DefaultStartAddress = 0;
        /// <summary>
        /// Initial number of grid rows and the cap ShowUserMemories applies; it matches the 1000
        /// maximum the designer gives numberOfDisplayNumericUpDown.
        /// </summary>
        private const int DefaultNumberOfDisplay = 1000;

        /// <summary>
        /// Validators return an error text; Save treats an empty string as valid and anything
        /// longer as a reason to refuse saving.
        /// </summary>
        public delegate string DelegateCheckTouchPanel(TouchPanel tp);

        /// <summary>
        /// Parses the up-down's Text rather than Value, so the number shown is the number used;
        /// text that is not an integer makes Convert.ToInt32 throw.
        /// </summary>
        private int StartAddress 
        {
            get { return Convert.ToInt32(startPositionNumericUpDown.Text); }
            set { startPositionNumericUpDown.Text = value.ToString(); }
        }

        private int NumberOfDisplay
        {
            get { return Convert.ToInt32(numberOfDisplayNumericUpDown.Text); }
            set { numberOfDisplayNumericUpDown.Text = value.ToString(); }
        }

        /// <summary>
        /// editTouchPanel is the working copy that the controls and grid write into; saveTouchPanel
        /// is the last saved state and is replaced by a clone of the working copy on each
        /// successful Save.
        /// </summary>
        private TouchPanel editTouchPanel;
        private TouchPanel saveTouchPanel;

        public TouchPanel TouchPanel
        {
            get { return saveTouchPanel; }
        }

        /// <summary>
        /// Compares content through IsEqual, not the "*" in the title, so hand-reverted edits count
        /// as unmodified here even while the title still shows "*".
        /// </summary>
        public bool IsModified
        {
            get { return !editTouchPanel.IsEqual(saveTouchPanel); }
        }

        private bool closeWithoutSave;
        /// <summary>
        /// When the owner sets this to true, formClosing skips the save prompt and the form closes
        /// with the edits dropped.
        /// </summary>
        public bool CloseWithoutSave
        {
            get { return closeWithoutSave; }
            set { closeWithoutSave = value; }
        }

        #region 編集中状態更新関連
        /// <summary>
        /// 編集データ更新通知イベント定義デリゲート
        /// </summary>
        /// <param name="unitID">対象ユニットID</param>
        /// <param name="tpID">対象タッチパネルID</param>
        /// <param name="modified">編集中か否か</param>
        public delegate void dlgModifiedNotice(int unitID, int tpID, bool modified);
        /// <summary>
        /// 編集データ更新通知イベントハンドラー
        /// </summary>
        public event dlgModifiedNotice evh_ModifiedNotice;
        #endregion 編集中状態更新関連

        /// <summary>
        /// Raised by Save only after saveTouchPanel has been replaced, so a handler reading the
        /// TouchPanel property sees the newly saved data.
        /// </summary>
        public event System.EventHandler SaveTouchPanel;
        public event DelegateCheckTouchPanel ValidateTouchPanelHandler;
        public event System.EventHandler DispHelp;

        /// <summary>
        /// Draws the scrolling "settings changed" message into pictureBox1; set up in the
        /// constructor, started by StartEditDisp and rewound by StopEditDisp.
        /// </summary>
        Graph.MessageScroll m_msgScroll;

        // アイコン点滅状態
        private bool m_iconFlag;
        // 編集元メーカ
        private string m_makerKindStr;
        // 右クリックで選択された行
        private int removeRowIndex;

        public DW_TouchPanel(TouchPanel tp)
        {
            InitializeComponent();

            // The message height is measured in a 500 x 100 px area with the bold font, then
            // centred in pictureBox1: a 30 px box and a 20 px text give an offset of 5, and a text
            // taller than the box clamps to 0.
            const string MsgEdit = Msg.設定が変更されました反映するには登録ボタンを押してください;
            System.Drawing.Font editMsgFont = new System.Drawing.Font("MS ゴシック", 11, System.Drawing.FontStyle.Bold);
            int editMsgAreaWidth = Msg.ChangedMsgMaxWidth;
            int editMsgAreaHeight = 100;
            Graph.StringSize.Init(editMsgAreaWidth, editMsgAreaHeight, editMsgFont);
            float editMsgHeight = Graph.StringSize.GetStringHeight(MsgEdit);
            Graph.StringSize.IsInit = false;

            int editMsgPos = (int)((pictureBox1.Height - editMsgHeight) / 2.0f);
            m_msgScroll = new Graph.MessageScroll();
            m_msgScroll.Init(ref pictureBox1, MsgEdit, 5, editMsgPos < 0 ? 0 : editMsgPos, 50, System.Drawing.Color.Yellow, System.Drawing.Color.Blue, editMsgAreaWidth, editMsgAreaHeight, editMsgFont);

            this.dgvMemory.AllowUserToAddRows = false;
            this.dgvMemory.TopLeftHeaderCell.Value = Msg.アドレス;

            // Added next to dgv_KeyDown, which the designer hooks to the same event, so both
            // handlers run on every key in the grid; both of them react to Delete.
            this.dgvMemory.KeyDown += new KeyEventHandler(this.dataGridViewUserMemory_KeyDown);

            // The saved state is the caller's own object, so the changes made to saveTouchPanel
            // below and in FormClosed reach the caller; only the working copy is a clone.
            saveTouchPanel = tp;
            editTouchPanel = saveTouchPanel.Clone();

            //編集元データ保存
            m_makerKindStr = saveTouchPanel.MakerKind;

            // The grid starts showing 1000 rows from address 0; ShowUserMemories later clamps
            // these to the panel's address range.
            startPositionNumericUpDown.Text = 0.ToString();
            numberOfDisplayNumericUpDown.Text = DefaultNumberOfDisplay.ToString();

            // With no maker set yet, the first candidate is applied to both copies and both get
            // their memory map loaded and their missing addresses filled, so the two copies start
            // out alike. The grid is bound to saveTouchPanel's memories last, until Shown rebinds
            // it to the working copy.
            comboBoxMakerKind.DataSource = TouchPanel.MakerKindCandidates;
            if (string.IsNullOrEmpty(editTouchPanel.MakerKind))
            {
                comboBoxMakerKind.SelectedIndex = 0;
                editTouchPanel.MakerKind = (string)comboBoxMakerKind.SelectedItem;
                editTouchPanel.loadMakerMemoryMap();
                ShowUserMemories(ref editTouchPanel);

                saveTouchPanel.MakerKind = editTouchPanel.MakerKind;
                saveTouchPanel.loadMakerMemoryMap();
                ShowUserMemories(ref saveTouchPanel);
            }
            else
            {
                comboBoxMakerKind.SelectedItem = editTouchPanel.MakerKind;
            }

            //Modify処理に合わせて編集中状態も通知するように修正
            foreach (Control control in this.Controls.OfType<Control>())
                AddModifyEventHandler(control);
            this.FormClosing += new FormClosingEventHandler(this.formClosing);
            // SelectionChangeCommitted fires only for user picks, not for the programmatic
            // SelectedItem assignments at construction or on cancel, so those never raise the
            // overwrite prompt.
            comboBoxMakerKind.SelectionChangeCommitted += new System.EventHandler(this.comboBoxMakerKind_SelectionChangeCommitted);
            // Right-clicking a cell opens the context menu and records the row that the delete
            // menu item acts on.
            this.dgvMemory.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMemory_CellMouseClick);

            this.Text = Msg.ユニットID__ﾀｯﾁﾊﾟﾈﾙ__前 + tp.UnitID.ToString() + Msg.ユニットID__ﾀｯﾁﾊﾟﾈﾙ__中 + tp.TouchPanelID.ToString() + Msg.ユニットID__ﾀｯﾁﾊﾟﾈﾙ__後;

            // Runs after InitializeComponent so the 0..255 limits replace the 0/0 limits and the
            // disabled checking that the designer gives each octet box.
            CC_TextBox_setting();
        }

        private void CC_TextBox_setting() 
        {
            cC_TP_TxtBox_IP1.UsedLimit = true;
            cC_TP_TxtBox_IP2.UsedLimit = true;
            cC_TP_TxtBox_IP3.UsedLimit = true;
            cC_TP_TxtBox_IP4.UsedLimit = true;

            cC_TP_TxtBox_IP1.MaxValue = 255;
            cC_TP_TxtBox_IP2.MaxValue = 255;
            cC_TP_TxtBox_IP3.MaxValue = 255;
            cC_TP_TxtBox_IP4.MaxValue = 255;

            cC_TP_TxtBox_IP1.MinValue = 0;
            cC_TP_TxtBox_IP2.MinValue = 0;
            cC_TP_TxtBox_IP3.MinValue = 0;
            cC_TP_TxtBox_IP4.MinValue = 0;
        }

        private void tooltip_setting() 
        {
            // ToolTip 表示までの時間[ms]
            toolTip_IP_mes.InitialDelay = 2000;
            // ToolTip 再表示までの時間[ms]
            toolTip_IP_mes.ReshowDelay = 1000;
            // 自動 ToolTip 非表示までの時間[ms]
            toolTip_IP_mes.AutoPopDelay = 10000;
            // 非アクティブ状態でも表示するか
            toolTip_IP_mes.ShowAlways = true;
        }

        /// <summary>
        /// Only user-started closes are checked. Yes saves, and a failed validation cancels the
        /// close so the edits stay on screen. No drops the edits but still clears the owner's
        /// editing mark. Cancel keeps the form open. Any other close reason passes without a
        /// prompt.
        /// </summary>
        private void formClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && closeWithoutSave == false && IsModified)
            {
                DialogResult ret = MessageBox.Show(Msg.設定が変更されています + "\n" + Msg.変更を保存して閉じますか, "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (ret == DialogResult.Yes)
                {
                    if (Save() == false)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (evh_ModifiedNotice != null)
                    {
                        //編集中表示解除
                        evh_ModifiedNotice(editTouchPanel.UnitID, editTouchPanel.TouchPanelID, false);
                    }
                }
                else if (ret == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (evh_ModifiedNotice != null)
                    {
                        //編集中表示解除
                        evh_ModifiedNotice(editTouchPanel.UnitID, editTouchPanel.TouchPanelID, false);
                    }
                }
            }
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e) 
        {
            Save();
        }

        /// <summary>
        /// Returns true only when validation passed and the working copy became the saved state;
        /// the caller of formClosing relies on false to keep the form open.
        /// </summary>
        public bool Save()
        {
            bool retval = false;

            string errMsg = string.Empty;
            // The validator sees the working copy before the IP address is rebuilt below, so it
            // checks the address last written by inputCheck.
            errMsg = ValidateTouchPanelHandler(editTouchPanel);

            if (errMsg.Length > 0)
            {
                // Brings this docked window forward in its DockPanel before the error box, so the
                // message appears next to the panel it refers to, e.g. when saving from a close
                // prompt.
                Show(DockPanel);
                MessageBox.Show(errMsg, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                retval = false;
            }
            else
            {
                // The difference list is rebuilt from scratch on each save, comparing the previous
                // saved state with the working copy.
                editTouchPanel.ClearDiffInfo();
                makeDiffInfo();
                // The IP address is rebuilt from the four boxes again at save time. It is not
                // part of the recorded differences.
                editTouchPanel.IPAddress = saveIPAddress();
                // A fresh clone becomes the saved state so later edits to the working copy do not
                // change what was just saved.
                saveTouchPanel = editTouchPanel.Clone();
                //保存データでレポート出力メーカを判定するため、保存したタイミングでメーカ情報を変更
                m_makerKindStr = saveTouchPanel.MakerKind;
                SaveTouchPanel(this, new EventArgs());

                // The marker, blinking display and notice are cleared only when the title carries
                // "*"; a save without it still replaces the saved state and raises SaveTouchPanel.
                if (Text.EndsWith("*"))
                {
                    Text = Text.Remove(Text.LastIndexOf("*"));

                    StopEditDisp();

                    if (evh_ModifiedNotice != null)
                    {
                        //編集中表示解除
                        evh_ModifiedNotice(editTouchPanel.UnitID, editTouchPanel.TouchPanelID, false);
                    }
                }
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// Joins the trimmed octet texts with dots and does no numeric checking, so an empty second
        /// box gives a text such as "192..0.1".
        /// </summary>
        private string saveIPAddress() 
        {
            string save_ip = "";
            string[] save_ip_parts = new string[4];
            save_ip_parts[0] = cC_TP_TxtBox_IP1.Text.Trim();
            save_ip_parts[1] = cC_TP_TxtBox_IP2.Text.Trim();
            save_ip_parts[2] = cC_TP_TxtBox_IP3.Text.Trim();
            save_ip_parts[3] = cC_TP_TxtBox_IP4.Text.Trim();
            save_ip = save_ip_parts[0] + "." + save_ip_parts[1] + "." + save_ip_parts[2] + "." + save_ip_parts[3];
            return save_ip;
        }

        /// <summary>
        /// Returns -1 when IPAddress is null or has fewer than four dot-separated parts; the boxes
        /// filled before the failure keep their new text.
        /// </summary>
        private int readIPAddress()
        {
            int ret = 0;

            try
            {
                // The split happens before any box is set. This matters because each Text
                // assignment fires TextChanged, and inputCheck then rewrites
                // editTouchPanel.IPAddress from the boxes as they stand at that moment.
                string[] ip_parts = editTouchPanel.IPAddress.Split('.');
                cC_TP_TxtBox_IP1.Text = ip_parts[0];
                cC_TP_TxtBox_IP2.Text = ip_parts[1];
                cC_TP_TxtBox_IP3.Text = ip_parts[2];
                cC_TP_TxtBox_IP4.Text = ip_parts[3];
            }
            catch {
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Records the panel name and comment, then every address present only in the saved state
        /// as cleared. Edited addresses are compared except SYSTEM_RESERVED ones. New addresses get
        /// a name entry from empty, plus an RW entry for SYSTEM_USE. A changed or new comment adds
        /// an empty line to DiffInfo.
        /// </summary>
        private void makeDiffInfo()
        {
            editTouchPanel.AddDiffInfo("Name", saveTouchPanel.Name, editTouchPanel.Name);
            editTouchPanel.AddDiffInfo("Comment", saveTouchPanel.Comment, editTouchPanel.Comment);

            // 削除されたメモリを捕捉
            foreach (int address in saveTouchPanel.UserMemories.Keys)
            {
                if (editTouchPanel.UserMemories.ContainsKey(address) == false)
                {
                    editTouchPanel.AddDiffInfo(address, "Name", saveTouchPanel.UserMemories[address].Name, string.Empty);
                    editTouchPanel.AddDiffInfo(address, "Comment", saveTouchPanel.UserMemories[address].Comment, string.Empty);
                }
            }

            string e_name, e_comment, s_comment, s_name;
            // 内容を更新、もしくは新たに作成したアドレスを捕捉
            foreach (int address in editTouchPanel.UserMemories.Keys)
            {
                e_name = editTouchPanel.UserMemories[address].Name;
                e_comment = editTouchPanel.UserMemories[address].Comment;

                // メモリ種別が予約領域以外
                if (editTouchPanel.UserMemories[address].Kind != TouchPanelMemory.MEMORY_KIND.SYSTEM_RESERVED)
                {
                    // レポート出力前にも、preGen_Report_MemoryMap()にて、差分引数用のリストは全メモリ-0サイズで埋められる
                    if (saveTouchPanel.UserMemories.ContainsKey(address))
                    {
                        s_comment = saveTouchPanel.UserMemories[address].Comment;
                        s_name = saveTouchPanel.UserMemories[address].Name;
                        if (s_name != e_name)
                        {
                            editTouchPanel.AddDiffInfo(address, "Name", s_name, e_name);
                        }

                        // 変更前タッチパネル名が「空」の場合
                        if (saveTouchPanel.Name == null || saveTouchPanel.Name == "")
                        {
                            // 該当アドレスが「システム確保データ、システム確保使用不可」の場合
                            if (editTouchPanel.UserMemories[address].Kind == TouchPanelMemory.MEMORY_KIND.SYSTEM_DATA ||
                                editTouchPanel.UserMemories[address].Kind == TouchPanelMemory.MEMORY_KIND.SYSTEM_USE)
                            {
                                // アドレスが空欄から名称が編集されているものはすべて比較を行う
                                editTouchPanel.AddDiffInfo(address, "Name", s_name, e_name);

                                if (editTouchPanel.UserMemories[address].Kind == TouchPanelMemory.MEMORY_KIND.SYSTEM_USE)
                                {
                                    editTouchPanel.AddDiffInfo(address, "RW", string.Empty, "Read");
                                }
                            }
                        }

                        if (s_comment != e_comment)
                        {
                            editTouchPanel.DiffInfo.Add("");
                        }
                    }
                    else
                    {
                        editTouchPanel.AddDiffInfo(address, "Name", string.Empty, e_name);
                        if (editTouchPanel.UserMemories[address].Kind == TouchPanelMemory.MEMORY_KIND.SYSTEM_USE)
                        {
                            editTouchPanel.AddDiffInfo(address, "RW", string.Empty, "Read");
                        }
                        editTouchPanel.DiffInfo.Add("");
                    }
                }
            }
        }

        /// <summary>
        /// 削除イベント（クリックで削除）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemDelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so NewRowIndex is -1; this also rejects the -1 index
            // recorded by a right-click on the column header. Rows that are not USER kind keep
            // their values.
            if (removeRowIndex != dgvMemory.NewRowIndex && isEditRow(removeRowIndex) == true)
            {
                foreach (DataGridViewCell cell in dgvMemory.Rows[removeRowIndex].Cells)
                {
                    cell.Value = null;

                }
            }
        }

        /// <summary>
        /// 右クリック操作でコンテキストメニューを表示するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMemory_CellMouseClick(object sender,System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // ContextMenuStrip.Show returns at once, so removeRowIndex is set before the user
                // can pick the menu item.
                this.cmsUserMemory.Show(Control.MousePosition);
                removeRowIndex = e.RowIndex;
            }
        }

        /// <summary>
        /// 入力操作の制限と削除操作(delete)イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewUserMemory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                foreach (DataGridViewCell cell in dgvMemory.SelectedCells)
                {
                    if (isEditRow(cell.RowIndex) == true)
                    {
                        cell.Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// 入力可能であるか判別する関数
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool isEditRow(int rowIndex)
        {
            // Reads the kind from the bound TouchPanelMemory rather than the row's ReadOnly flag;
            // both agree because ShowUserMemories makes only USER rows writable.
            TouchPanelMemory tpm = (TouchPanelMemory)dgvMemory.Rows[rowIndex].DataBoundItem;

            if (tpm.Kind == TouchPanelMemory.MEMORY_KIND.USER)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Clamps the view range, checks that every address in it exists in the panel's range, adds
        /// missing memory entries, rebinds the grid and styles each row by memory kind. It writes
        /// into the given panel's UserMemories, and the grid edits those same objects afterwards.
        /// </summary>
        private void ShowUserMemories(ref TouchPanel tp)
        {
            if (StartAddress < tp.MinAddress)
                StartAddress = tp.MinAddress;

            // A negative count becomes 0, and a count above 1000 is set back to 1000 rows.
            if (NumberOfDisplay < 0)
            {
                NumberOfDisplay = 0;
                numberOfDisplayNumericUpDown.Value = 0;
            }
            else if (DefaultNumberOfDisplay < NumberOfDisplay)
            {
                StartAddress = DefaultNumberOfDisplay; // 設計変更対応：表示行数を8000→1000行へ
                numberOfDisplayNumericUpDown.Value = DefaultNumberOfDisplay;
            }

            //先にすべてのメモリマップがあるか確認
            for (int i = StartAddress; i <= StartAddress + NumberOfDisplay; ++i)
            {
                if (i < tp.MinAddress || tp.MaxAddress + 1 < i)
                {
                    string error_string = "";
                    error_string += Msg.指定したアドレスは操作できません + "\r\n";
                    error_string += Msg.参照可能なアドレス範囲は__から__までです前 + tp.MinAddress + Msg.参照可能なアドレス範囲は__から__までです中 + tp.MaxAddress + Msg.参照可能なアドレス範囲は__から__までです後 + "\r\n";
                    MessageBox.Show(error_string, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                    NumberOfDisplay = i - StartAddress - 1;// 設計変更対応：起動時エラー表示のみだったが、表示件数自体変更する
                    return;
                }

                // Addresses that have no entry get one, so each bound row has an object; this can
                // add entries to the panel just by viewing a range.
                if (tp.UserMemories.ContainsKey(i) == false)
                    tp.AddUserMemory(i);
            }

            // The binding source holds the panel's own TouchPanelMemory instances, so grid edits
            // land directly in the panel passed in.
            touchPanelUserMemoryBindingSource.Clear();
            for (int i = StartAddress; i < (StartAddress + NumberOfDisplay); ++i)
                touchPanelUserMemoryBindingSource.Add(tp.UserMemories[i]);

            // Row headers show the address, and for one maker kind the register label from
            // MemNo_Mitsubishi is appended. USER rows are writable and white, SYSTEM_DATA and
            // SYSTEM_USE rows read-only and light gray, and SYSTEM_RESERVED rows read-only and
            // gray.
            for (int i = 0; i < this.dgvMemory.RowCount; ++i)
            {
                this.dgvMemory.Rows[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                if (tp.MakerKind == "MITSUBISHI")               //Mitsubishiの時だけ、メモリ番号表記変更
                { this.dgvMemory.Rows[i].HeaderCell.Value = MemNo_Mitsubishi(StartAddress + i); }
                else
                { this.dgvMemory.Rows[i].HeaderCell.Value = (StartAddress + i).ToString(); }
                TouchPanelMemory tpm = (TouchPanelMemory)dgvMemory.Rows[i].DataBoundItem;
                switch (tpm.Kind)
                {
                    case TouchPanelMemory.MEMORY_KIND.USER:
                        dgvMemory.Rows[i].ReadOnly = false;
                        dgvMemory.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        break;
                    case TouchPanelMemory.MEMORY_KIND.SYSTEM_DATA:
                    case TouchPanelMemory.MEMORY_KIND.SYSTEM_USE:
                        dgvMemory.Rows[i].ReadOnly = true;
                        dgvMemory.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        break;
                    case TouchPanelMemory.MEMORY_KIND.SYSTEM_RESERVED:
                        dgvMemory.Rows[i].ReadOnly = true;
                        dgvMemory.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Gray;
                        break;
                    default:
                        break;
                }
            }

            dgvMemory.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
        }

        /// <summary>
        /// Turns a flat index into "index ( prefix offset )" by range: 100 gives "100 ( D100 )",
        /// 4100 gives "4100 ( R4 )" and 8450 gives "8450 ( SD2 )". Indexes outside 0..8467 give an
        /// empty string, leaving that row header blank.
        /// </summary>
        private string MemNo_Mitsubishi(int index)
        {
            string return_str = "";

            if (0 <= index && index <= 4095)                    //Dレジスタ
            {
                return_str = index.ToString() + " ( D" + index.ToString() + " )";
            }
            else if (4096 <= index && index <= 8191)            //Rレジスタ
            {
                return_str = index.ToString() + " ( R" + (index - 4096).ToString() + " )";
            }
            else if (8192 <= index && index <= 8319)            //Lレジスタ
            {
                return_str = index.ToString() + " ( L" + (index - 8192).ToString() + " )";
            }
            else if (8320 <= index && index <= 8447)            //Mレジスタ
            {
                return_str = index.ToString() + " ( M" + (index - 8320).ToString() + " )";
            }
            else if (8448 <= index && index <= 8463)            //SDレジスタ
            {
                return_str = index.ToString() + " ( SD" + (index - 8448).ToString() + " )";
            }
            else if (8464 <= index && index <= 8467)            //SMレジスタ
            {
                return_str = index.ToString() + " ( SM" + (index - 8464).ToString() + " )";
            }

            return return_str;
        }

        private void DW_TouchPanel_Shown(object sender, EventArgs e)
        {
            // The grid is rebound here to the working copy, replacing the saved-state binding the
            // constructor may have made.
            ShowUserMemories(ref editTouchPanel);

            // The bindings and readIPAddress in Load fire TextChanged, which appends "*"; this
            // removes that marker so a freshly opened panel does not show as edited.
            if (Text.EndsWith("*"))
            {
                Text = Text.Remove(Text.LastIndexOf("*"));

                StopEditDisp();

                if (evh_ModifiedNotice != null)
                {
                    //編集中表示解除
                    evh_ModifiedNotice(editTouchPanel.UnitID, editTouchPanel.TouchPanelID, false);
                }
            }
        }

        private void DW_TouchPanel_Load(object sender, EventArgs e)
        {
            // OnPropertyChanged pushes each keystroke into the working copy at once, so IsModified
            // and Save see the current text without leaving the box.
            textBoxTouchPanelName.DataBindings.Add(new Binding("Text", editTouchPanel, "Name", false, DataSourceUpdateMode.OnPropertyChanged));
            txtComment.DataBindings.Add(new Binding("Text", editTouchPanel, "Comment", false, DataSourceUpdateMode.OnPropertyChanged));
            textBoxPort.DataBindings.Add(new Binding("Text", editTouchPanel, "Port", false, DataSourceUpdateMode.OnPropertyChanged));

            readIPAddress();
        }

        /// <summary>
        /// Once the port text has 5 characters, every key but backspace (8) is swallowed: with
        /// "50000" a further '1' is rejected. The check counts the whole text, so typing over a
        /// selection is blocked too.
        /// </summary>
        private void textBoxPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            NX2K_Project_Navigator.UI.CC_TxtBox_Number updown_sender = (NX2K_Project_Navigator.UI.CC_TxtBox_Number)sender;
            if (updown_sender.Text != null)
            {
                if (updown_sender.Text.Length >= 5 && e.KeyChar != 08)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter first and moves focus like Tab, or backwards
        /// with Shift. Multiline text boxes that accept Return or get Ctrl keep the key, as do rich
        /// text boxes and the grid with Ctrl.
        /// </summary>
        private void DW_TouchPanel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ActiveControl is TextBox)
                {
                    TextBox txt = (TextBox)ActiveControl;
                    if (txt.Multiline)
                    {
                        if (txt.AcceptsReturn == true || e.Control == true)
                            return;
                    }
                }
                if (ActiveControl is RichTextBox)
                {
                    if (e.Control == true)
                        return;
                }


                if (ActiveControl is DataGridView)
                {
                    if (e.Control == true)
                        return;
                }
                ProcessTabKey(!e.Shift);
                e.Handled = true;
            }
        }

        // コントロールへのModify処理（通知）登録
        private void AddModifyEventHandler(Control control)
        {
            // The view-range controls and the Refresh, Close and Save buttons change no panel
            // data, so they are skipped; returning early also skips the recursion, so their child
            // controls stay unhooked. The grid is not hooked here; cell edits go through
            // CellEndEdit instead.
            if ((control == null) || (control.Equals(startPositionNumericUpDown)) || (control.Equals(numberOfDisplayNumericUpDown)) || (control.Equals(this.buttonRefresh)) || (control.Equals(this.btnClose)) || (control.Equals(this.btnSave)))
                return;

            if (control is TextBox)
            {
                TextBox tb = (control as TextBox);
                tb.TextChanged += this.ModifyEventHandler;
            }
            else if (control is MaskedTextBox)
            {
                MaskedTextBox tb = (control as MaskedTextBox);
                tb.TextChanged += this.ModifyEventHandler;
            }
            else if (control is ComboBox)
            {
                ComboBox tb = (control as ComboBox);
                tb.TextChanged += this.ModifyEventHandler;
            }


            //再帰的にメンバーの設定
            foreach (Control subcontrol in control.Controls.OfType<Control>())
                AddModifyEventHandler(subcontrol);
        }

        /// <summary>
        /// Only the first change while no "*" is present appends it, starts the edit display and
        /// notifies; later calls do nothing until a save or Shown removes the marker.
        /// </summary>
        public void ModifyEventHandler(object sender, EventArgs e)
        {
            if (!Text.EndsWith("*"))
            {
                Text += "*";

                StartEditDisp();

                if (evh_ModifiedNotice != null)
                {
                    //編集中表示
                    evh_ModifiedNotice(editTouchPanel.UnitID, editTouchPanel.TouchPanelID, true);
                }
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            ShowUserMemories(ref editTouchPanel);
        }

        private void dataGridViewUserMemory_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Holds the cell text at the start of an edit, with null as "", so CellEndEdit can tell a
        /// real change from entering and leaving a cell: "ABC" left as "ABC" does not mark the
        /// form.
        /// </summary>
        private string m_dgvCellLast;
        private void dgvMemory_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            object objDat = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            m_dgvCellLast = ((objDat == null)?"":objDat.ToString());
        }

        private void dataGridViewUserMemory_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object objDat = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            string strDat = ((objDat == null) ? "" : objDat.ToString());
            if(m_dgvCellLast != strDat)
            {
                if (!Text.EndsWith("*"))
                {
                    Text += "*";

                    StartEditDisp();

                    if (evh_ModifiedNotice != null)
                    {
                        //編集中表示
                        evh_ModifiedNotice(editTouchPanel.UnitID, editTouchPanel.TouchPanelID, true);
                    }
                }
            }
        }

        /// <summary>
        /// The prompt defaults to Cancel. OK applies the chosen maker to the working copy and
        /// redraws the grid; Cancel puts the combo back to the working copy's maker without raising
        /// this event again.
        /// </summary>
        private void comboBoxMakerKind_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Msg.メーカを変更するとメーカの予約領域メモリにあったメモリ内容は上書きされてしまいます変更しますか, Msg.情報,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                editTouchPanel.MakerKind = (string)comboBoxMakerKind.SelectedItem;
                ShowUserMemories(ref editTouchPanel);
            }
            else
            {
                comboBoxMakerKind.SelectedItem = editTouchPanel.MakerKind;
            }
        }

        /// IPvによる文字数制限
        private void cC_TP_TxtBox_IP1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (checkKeyPress(sender, e, 10) == true) { return; }
        }
        /// IPvによる文字数制限
        private void cC_TP_TxtBox_IP2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (checkKeyPress(sender, e, 20) == true) { return; }

        }
        /// IPvによる文字数制限
        private void cC_TP_TxtBox_IP3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (checkKeyPress(sender, e, 30) == true) { return; }
        }
        /// IPvによる文字数制限
        private void cC_TP_TxtBox_IP4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (checkKeyPress(sender, e, 40) == true) { return; }
        }

        /* 数字とBackSpace以外の入力を無効にする。スペースが押された場合は次の入力欄へ移動する。
         * no=10:cC_TP_TxtBox_IP1, no=20:cC_TP_TxtBox_IP2, no=30:cC_TP_TxtBox_IP3, no=40:cC_TP_TxtBox_IP4
         * 戻り値：true -> 入力を無効にした
         *         false -> 入力可能 */
        private bool checkKeyPress(object sender, KeyPressEventArgs e, int no)
        {
            // Lets only '0'..'9' and backspace through; any other key is swallowed. Space also
            // moves focus to the next octet box, or from the fourth box to the comment box, so '.'
            // in the first box is swallowed and does not move focus.
            bool ret = false;

            if (!(e.KeyChar >= 0x30 && e.KeyChar <= 0x39) && (e.KeyChar != Convert.ToChar(8)))
            {
                switch (no)
                {
                    case 10:
                        if (e.KeyChar == Convert.ToChar(0x20))
                        {
                            this.ActiveControl = this.cC_TP_TxtBox_IP2;
                        }
                        break;
                    case 20:
                        if (e.KeyChar == Convert.ToChar(0x20))
                        {
                            this.ActiveControl = this.cC_TP_TxtBox_IP3;
                        }
                        break;
                    case 30:
                        if (e.KeyChar == Convert.ToChar(0x20))
                        {
                            this.ActiveControl = this.cC_TP_TxtBox_IP4;
                        }
                        break;
                    case 40:
                        if (e.KeyChar == Convert.ToChar(0x20))
                        {
                            this.ActiveControl = this.txtComment;
                        }
                        break;
                }
                
                e.Handled = true;
                ret = true;
            }
            
            return ret;
        }

        /* 入力値を確認し、不正な場合はメッセージを表示して入力をクリアする。
         * 桁数に達した場合は次の入力欄へ移動する。
         * tbNo=10:cC_TP_TxtBox_IP1, tbNo=20:cC_TP_TxtBox_IP2, tbNo=30:cC_TP_TxtBox_IP3, tbNo=40:cC_TP_TxtBox_IP4 */
        private void inputCheck(object sender, int tbNo)
        {
            // Runs on each octet change, first rewriting the working copy's IPAddress from all
            // four boxes, so it tracks the boxes before any save. A value rejected by the box's
            // InputCheck shows its message for 1500 ms and clears the box; clearing fires
            // TextChanged and runs this again with empty text.
            string msg = string.Empty;
            editTouchPanel.IPAddress = saveIPAddress();
            switch (tbNo)
            {
                case 10:
                    if (!cC_TP_TxtBox_IP1.InputCheck(out msg))
                    {
                        toolTip_IP_mes.Show(msg, this.cC_TP_TxtBox_IP1, 27, 30, 1500);
                        cC_TP_TxtBox_IP1.Text = string.Empty;
                        return;
                    }
                    // When the sender's text is as long as cC_TP_TxtBox_IP1's MaxLength, set
                    // through resources, focus jumps to the next box, so a full octet moves the
                    // caret on without a key.
                    if (((NX2K_Project_Navigator.UI.CC_TP_TxtBox)sender).Text.Length == cC_TP_TxtBox_IP1.MaxLength)
                    {
                        this.ActiveControl = this.cC_TP_TxtBox_IP2;
                        return;
                    }
                    break;
                case 20:
                    if (!cC_TP_TxtBox_IP2.InputCheck(out msg))
                    {
                        toolTip_IP_mes.Show(msg, this.cC_TP_TxtBox_IP2, 27, 30, 1500);
                        cC_TP_TxtBox_IP2.Text = string.Empty;
                        return;
                    }
                    if (((NX2K_Project_Navigator.UI.CC_TP_TxtBox)sender).Text.Length == cC_TP_TxtBox_IP1.MaxLength)
                    {
                        this.ActiveControl = this.cC_TP_TxtBox_IP3;
                        return;
                    }
                    break;
                case 30:
                    if (!cC_TP_TxtBox_IP3.InputCheck(out msg))
                    {
                        toolTip_IP_mes.Show(msg, this.cC_TP_TxtBox_IP3, 27, 30, 1500);
                        cC_TP_TxtBox_IP3.Text = string.Empty;
                        return;
                    }
                    if (((NX2K_Project_Navigator.UI.CC_TP_TxtBox)sender).Text.Length == cC_TP_TxtBox_IP1.MaxLength)
                    {
                        this.ActiveControl = this.cC_TP_TxtBox_IP4;
                        return;
                    }
                    break;
                case 40:
                    if (!cC_TP_TxtBox_IP4.InputCheck(out msg))
                    {
                        toolTip_IP_mes.Show(msg, this.cC_TP_TxtBox_IP4, 27, 30, 1500);
                        cC_TP_TxtBox_IP4.Text = string.Empty;
                        return;
                    }
                    if (((NX2K_Project_Navigator.UI.CC_TP_TxtBox)sender).Text.Length == cC_TP_TxtBox_IP1.MaxLength)
                    {
                        this.ActiveControl = this.txtComment;
                        return;
                    }
                    break;
            }
        }

        private void cC_TP_TxtBox_IP1_TextChanged(object sender, EventArgs e)
        {
            //文字数（桁）制限
            inputCheck(sender, 10);

        }

        private void cC_TP_TxtBox_IP2_TextChanged(object sender, EventArgs e)
        {
            //文字数（桁）制限

            inputCheck(sender, 20);
        }

        private void cC_TP_TxtBox_IP3_TextChanged(object sender, EventArgs e)
        {
            //文字数（桁）制限

            inputCheck(sender, 30);
        }

        private void cC_TP_TxtBox_IP4_TextChanged(object sender, EventArgs e)
        {
            //文字数（桁）制限

            inputCheck(sender, 40);
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Lets the owner show help for this window.
            DispHelp(this, new System.EventArgs());
        }

        /// <summary>
        /// Both copies get the new unit ID and the title is rebuilt around it, keeping the "*"
        /// marker when one is present.
        /// </summary>
        public void ReloadUnitID(int unitID)
        {
            saveTouchPanel.UnitID = unitID;
            editTouchPanel.UnitID = unitID;

            if (Text.EndsWith("*"))
            {
                this.Text = Msg.ユニットID__ﾀｯﾁﾊﾟﾈﾙ__前 + editTouchPanel.UnitID.ToString() + Msg.ユニットID__ﾀｯﾁﾊﾟﾈﾙ__中 + editTouchPanel.TouchPanelID.ToString() + Msg.ユニットID__ﾀｯﾁﾊﾟﾈﾙ__後 + "*";
            }
            else 
            {
                this.Text = Msg.ユニットID__ﾀｯﾁﾊﾟﾈﾙ__前 + editTouchPanel.UnitID.ToString() + Msg.ユニットID__ﾀｯﾁﾊﾟﾈﾙ__中 + editTouchPanel.TouchPanelID.ToString() + Msg.ユニットID__ﾀｯﾁﾊﾟﾈﾙ__後;
            }
        }

        #region アイコン点滅処理

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        extern static bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Resetting the flag makes the first 500 ms tick show the second icon; the Save button
        /// turns cyan and the scrolling message is started and made visible.
        /// </summary>
        private void StartEditDisp()
        {
            // アイコン点滅タイマ
            m_iconFlag = false;
            timer1.Enabled = true;
            // 登録ボタン色変更
            btnSave.BackColor = System.Drawing.Color.Cyan;
            // 編集中メッセージ開始
            m_msgScroll.DrowMessage();
            pictureBox1.Visible = true;
        }

        /// <summary>
        /// Also restores the normal icon, since the timer may have stopped while the alternate one
        /// was showing, and rewinds the message for the next edit.
        /// </summary>
        private void StopEditDisp()
        {
            // アイコン点滅タイマ
            timer1.Enabled = false;
            this.Icon = NX2K_Project_Navigator.Properties.Resources.settings;
            // 登録ボタン
            btnSave.BackColor = System.Drawing.SystemColors.Control;
            // 編集中メッセージ停止
            pictureBox1.Visible = false;
            m_msgScroll.ResetPos();
        }

        //タイマ割り込みによるアイコンの表示切り替え処理
        private void timer1_Tick(object sender,EventArgs e)
        {
            // The title is saved, padded with a space and put back after the icon swap, so it ends
            // unchanged, "*" included.
            string SaveText = this.Text;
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

            this.Text = SaveText;
        }
        #endregion 

        private void DW_TouchPanel_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Puts the maker noted at construction, or at the last save, back into the saved state. If
        /// the panel had no maker and was never saved, the empty value from construction returns to
        /// the caller's object.
        /// </summary>
        private void DW_TouchPanel_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //レポート出力メーカ復帰
            saveTouchPanel.MakerKind = m_makerKindStr;
        }


        /// <summary>
        /// Ctrl+C copies the selected rectangle, Ctrl+X copies it and then clears its writable
        /// cells, and Ctrl+V pastes at the rectangle's top-left cell. Delete without Ctrl clears
        /// writable cells and marks the form modified.
        /// </summary>
        private void dgv_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control)
            {
                string[,] sellect_data;
                string check_msg;
                int left_one, top_one;

                if (e.KeyCode == System.Windows.Forms.Keys.C)   //Ctrl+C
                {
                    check_msg = this.checkCellSelectRange((DataGridView)sender, out sellect_data, out left_one, out top_one);
                    if (check_msg != string.Empty)
                    {
                        MessageBox.Show(Msg.コピーできません + "\n" + check_msg);
                        return;
                    }
                    this.copyData(sellect_data);
                    return;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.X)  //Ctrl+X
                {
                    check_msg = this.checkCellSelectRange((DataGridView)sender, out sellect_data, out left_one, out top_one);
                    if (check_msg != string.Empty)
                    {
                        MessageBox.Show(Msg.切り取りできません + "\n" + check_msg);
                        return;
                    }
                    this.copyData(sellect_data);
                    this.deleteSellectCell((DataGridView)sender);
                    return;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V)  //Ctrl+V
                {
                    check_msg = this.checkCellSelectRange((DataGridView)sender, out sellect_data, out left_one, out top_one);
                    if (check_msg != string.Empty)
                    {
                        MessageBox.Show(Msg.貼り付けできません + "\n" + check_msg);
                        return;
                    }
                    this.pasteData((DataGridView)sender, sellect_data, left_one, top_one);
                    return;
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                this.deleteSellectCell((DataGridView)sender);
            }
        }

        /// <summary>
        /// データグリッドビューの選択範囲を確認して値を取り込む
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="value"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        private string checkCellSelectRange(DataGridView dgv, out string[,] value, out int left, out int top)
        {
            /*チェック項目
             * 1:選択セルの有無
             * 2:セルが選択範囲（1範囲のみ可能）
             */
            value = new string[0, 0];
            // The outputs start as an empty array and -1 so callers get defined values when an
            // error text is returned.
            left = -1;
            top = -1;


            //1:選択セルの有無
            if (dgv.SelectedCells.Count <= 0)
            {
                return Msg.セルを選択してください;
            }

            // The bounding box starts inverted, with left and top past the end and right and
            // bottom at -1, so the first selected cell sets all four.
            left = dgv.Columns.Count;
            top = dgv.Rows.Count;
            int right = -1;
            int bottom = -1;

            int row = -1;
            int column = -1;

            for (int i = 0; i < dgv.SelectedCells.Count; ++i)
            {
                row = dgv.SelectedCells[i].RowIndex;
                column = dgv.SelectedCells[i].ColumnIndex;

                if (column < left) { left = column; }
                if (row < top) { top = row; }
                if (right < column) { right = column; }
                if (bottom < row) { bottom = row; }
            }

            if (right < left || bottom < top)
            {
                return Msg.セルの取得に失敗しました;
            }

            // The array is indexed [column, row]. Each selected cell fills its slot, and empty
            // cells become "" so they are not taken for holes.
            string[,] sellect_data = new string[(right - left + 1), (bottom - top + 1)];

            for (int i = 0; i < dgv.SelectedCells.Count; ++i)
            {
                row = dgv.SelectedCells[i].RowIndex - top;
                column = dgv.SelectedCells[i].ColumnIndex - left;

                if (dgv.SelectedCells[i].Value != null)
                {
                    sellect_data[column, row] = dgv.SelectedCells[i].Value.ToString();
                }
                else
                {
                    sellect_data[column, row] = string.Empty;
                }
            }

            // A null slot means the bounding box holds unselected cells: cells at (row 2, col 0)
            // and (row 4, col 1) give a 2 x 3 box with 4 slots left null, so it is refused.
            foreach (string str in sellect_data)
            {
                if (str == null)
                {
                    return Msg.複数の範囲を選択できません;
                }
            }

            value = sellect_data;

            return string.Empty;
        }


        /// <summary>
        /// Rows are joined by "\n" and columns by "\t", so a 2 x 2 selection becomes "a\tb\nc\td";
        /// makeMapFromText reads the same layout back.
        /// </summary>
        private void copyData(string[,] sellect_data)
        {
            string str_value = "";
            for (int i = 0; i < sellect_data.GetLength(1); i++)
            {
                if (i > 0) { str_value += "\n"; }
                for (int k = 0; k < sellect_data.GetLength(0); k++)
                {
                    if (k > 0) { str_value += "\t"; }
                    str_value += sellect_data[k, i];
                }
            }

            // Clipboard.SetText rejects an empty string, so copying only one empty cell leaves the
            // clipboard as it was.
            if (str_value.Length > 0)
            {
                System.Windows.Forms.Clipboard.SetText(str_value);
            }
        }

        private void deleteSellectCell(DataGridView dgv)
        {
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                // Only writable cells of this grid are cleared, and they become "" rather than
                // null. ModifyEventHandler is called even when no cell was writable.
                if (cell.DataGridView == this.dgvMemory && !cell.ReadOnly)
                {
                    cell.Value = "";
                }
            }

            ModifyEventHandler(this.dgvMemory, EventArgs.Empty);
        }

        private string pasteData(DataGridView dgv, string[,] sellect_data, int left, int top)
        {
            // The selection array is only checked for being non-empty; the paste position comes
            // from left and top.
            if (sellect_data == null || sellect_data.Length <= 0)
            {
                return Msg.選択セルがありません;
            }

            string str_value = System.Windows.Forms.Clipboard.GetText();
            if (str_value == null || str_value.Length <= 0)
            {
                return Msg.貼り付けるデータがありません;
            }

            string[,] copy_data = this.makeMapFromText(str_value);
            if (copy_data == null || copy_data.Length <= 0)
            {
                return Msg.貼り付けるデータが異常です;
            }

            // A single clipboard value is written into every selected cell; a larger block is
            // placed from the top-left of the selection. Rows past the grid's end stop the paste,
            // and setCopyData skips columns past the end and read-only cells.
            if (copy_data.Length == 1)
            {  //コピーテキストが１データのときは選択範囲全部に張る
                foreach (DataGridViewCell cell in dgv.SelectedCells)
                {
                    this.setCopyData(dgv, cell.RowIndex, cell.ColumnIndex, copy_data[0, 0]);
                }
            }
            else
            {
                for (int k = 0; k < copy_data.GetLength(1); k++)
                {
                    if (top + k >= dgv.Rows.Count)
                    {
                        break;
                    }
                    for (int i = 0; i < copy_data.GetLength(0); i++)
                    {
                        this.setCopyData(dgv, (top + k), (left + i), copy_data[i, k]);
                    }
                }
            }

            return string.Empty;
        }


        private string[,] makeMapFromText(string text)
        {
            //改行コードを統一する
            text = text.Replace("\r\n", "\n");
            text = text.Replace("\r", "\n");
            if (text.EndsWith("\n"))
            {
                text = text.Substring(0, (text.Length - 1));
            }

            string[] rows = text.Split(new char[] { '\n' });
            string[][] cols = new string[rows.Length][];
            for (int i = 0; i < rows.Length; i++)
            {
                cols[i] = rows[i].Split(new char[] { '\t' });
            }

            // Every row must have as many tab-separated fields as the first; "a\tb\nc" returns
            // null, which pasteData reports as bad data.
            for (int i = 1; i < rows.Length; i++)
            {
                if (cols[0].Length != cols[i].Length)
                {
                    return null;
                }
            }

            // The result uses the same [column, row] layout as checkCellSelectRange, so pasteData
            // indexes both alike.
            String[,] ret = new String[cols[0].Length, rows.Length];
            for (int row = 0; row < rows.Length; row++)
            {
                for (int col = 0; col < cols[0].Length; col++)
                {
                    ret[col, row] = cols[row][col];
                }
            }
            return ret;
        }

        private void setCopyData(DataGridView dgv, int row, int column, string value)
        {
            // Out-of-range and read-only targets are skipped quietly, so a block hanging off the
            // right edge or over system rows pastes only its valid part.
            if (row < 0 || column < 0)
            {
                return;
            }
            if ((row >= dgv.Rows.Count || column >= dgv.Columns.Count))
            {
                return;
            }
            if (dgv[column, row].ReadOnly)
            {
                return;
            }

            dgv[column, row].Value = value;
            // Each pasted cell is added to the selection, so the pasted area stays highlighted;
            // ModifyEventHandler marks the form once, and later calls do nothing.
            dgv[column, row].Selected = true;

            ModifyEventHandler(this.dgvMemory, EventArgs.Empty);
        }


    }
}
