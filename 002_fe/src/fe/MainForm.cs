/*
 * Main MDI window of the editor: it hosts the toolbar, the menus and tabbed palette lists, and
 * passes almost every command to feh.EventManager.Instance, using the clicked item as sender so
 * the manager can tell commands apart. Load picks its arguments either from the process command
 * line or from the constructor, calls feh.Api.Initialize with the window handle, and ends the
 * process if that fails. After that it starts timer1, whose ticks are forwarded, and a one-shot
 * timer that may show a startup dialog. WM_COPYDATA strings either resize the window or go to the
 * event manager. Edit callbacks from the manager show or hide a scrolling "modified" banner and
 * raise evh_ModifiedNotice. Once FormClosing has run its teardown, the terminating flag stops tick
 * and message forwarding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace fe
{
    /// <summary>
    /// Is itself the MDI container for the editing documents, and owns the parameter forms it
    /// creates in its constructor and closes in FormClosing.
    /// </summary>
    public class MainForm : Form
    {
        #region メンバ
        /// <summary>
        /// Item under the last single right-click in any palette list. It is set when the context
        /// menu is shown and read by the menu's Help item. It is never cleared, so it keeps the
        /// last hit item.
        /// </summary>
        ListViewItem    m_selListViewItem = null;
        /// <summary>
        /// Raised from toolStrip1_MouseEnter with this form as sender, unless the zoom combo box
        /// has focus.
        /// </summary>
        public event EventHandler evh_SetFocus_NX2KNavi;
        /// <summary>
        /// Raised by the maximize/docking toolbar button. The bool the handler returns is ignored.
        /// </summary>
        public event dlgMaximize evh_Maximize;
        /// <summary>
        /// Raised with true on every edit callback. It is raised with false only on a reset
        /// callback when the event manager reports nothing modified.
        /// </summary>
        public event dlgModifiedNotice evh_ModifiedNotice;
        /// <summary>
        /// Standard Win32 message id through which another process hands this window a block of
        /// data; handled in WndProc.
        /// </summary>
        const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Win32 extended window style added in CreateParams so the window is created as a tool
        /// window.
        /// </summary>
        const int WS_EX_TOOLWINDOW = 0x00000080;

        /// <summary>
        /// Managed mirror of the native COPYDATASTRUCT. The field order and types must match the
        /// native layout, because WndProc reads it straight from the message lParam with GetLParam.
        /// </summary>
        struct COPYDATASTRUCT
        {
            public IntPtr dwData;  // 任意の値
            public uint cbData;  // 文字列のバイト数+1
            public IntPtr lpData;  // 送信したい文字列へのポインタ
            private COPYDATASTRUCT(int i) {
                this.dwData = IntPtr.Zero;
                this.cbData = 0;
                this.lpData = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Decides whether timerInquireStartup_Tick shows the startup dialog. The constructor
        /// resets it to false, so a caller must set it after construction and before that timer
        /// fires, about 200 ms after Load.
        /// </summary>
        public bool StartupAsk {
            set { m_startupAsk = value; }
            get { return m_startupAsk; }
        }
        bool        m_startupAsk = false;

        #endregion

        #region 定数
        /// <summary>
        /// Fixed UI strings: the banner text measured and scrolled in the constructor, and the two
        /// captions that SetMaximizeButtonImage and SetMinimizeButtonImage switch between.
        /// </summary>
        static class Msg
        {
            public const string プログラムが変更されました = "プログラムが変更されました。";
            public const string 最大化 = "最大化";
            public const string ドッキング = "ﾄﾞｯｷﾝｸﾞ";
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Parameter windows are created once in the constructor and are public so other code can
        /// reach them. FormClosing closes them.
        /// </summary>
        public ParameterForm               parameter_form;
        public ParameterForm_CalcExp       parameter_form_calcexp;
        public ParameterForm_List          parameter_form_list;
        public ParameterForm_Axis          parameter_form_Axis;
        public ContextMenu                 context_menu;
        /// <summary>
        /// Set to true at the end of the FormClosing teardown. After that, WndProc stops handling
        /// WM_COPYDATA and timer1_Tick stops forwarding, so nothing reaches the event manager after
        /// feh.Api.Terminate.
        /// </summary>
        bool                               terminating = false;
        /// <summary>
        /// Copy of the constructor arguments. An empty array means the form runs as a standalone
        /// program (RunningAsExe). Otherwise these arguments replace the process command line in
        /// MainForm_Load.
        /// </summary>
        string[]                           m_arguments;
        #endregion

        #region ツールウィンドウ
        /// <summary>
        /// Adds WS_EX_TOOLWINDOW to the base creation parameters. Together with ShowInTaskbar =
        /// false in the designer code, this keeps the window out of the taskbar.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp;
                cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// InitializeComponent must run first, because the later steps use pictureBox1 and
        /// toolStripContainer1. args comes from params and may be empty. A null array would throw
        /// at the Clone call.
        /// </summary>
        public MainForm(params string[] args)
        {
            InitializeComponent();

            m_startupAsk = false;

            IsMdiContainer = true;
            parameter_form = new ParameterForm();
            parameter_form_calcexp = new ParameterForm_CalcExp();
            parameter_form_list = new ParameterForm_List();
            parameter_form_Axis = new ParameterForm_Axis();
            context_menu = new ContextMenu();

            {
                // The parameter-part control gets its detail control nested in panel_detail. Then
                // it and the task control are both added to parameter_form.panel1, in that order.
                ParameterPartControl parameter_part_control =
                    new ParameterPartControl();
                parameter_part_control.panel_detail.Controls.Add(
                    new ParameterPartDetailControl()
                    );
                parameter_form.panel1.Controls.Add(parameter_part_control);
            }
            {
                ParameterTaskControl parameter_task_control =
                    new ParameterTaskControl();
                parameter_form.panel1.Controls.Add(parameter_task_control);
            }

            // Cloned so that later changes to the caller's array do not alter how Load parses the
            // arguments.
            this.m_arguments = (string[])args.Clone();

            // These two callbacks drive the modified banner: Callback_Edit shows it and
            // Callback_ResetEdit may hide it.
            feh.EventManager.Instance.OnCallbackEdit += Callback_Edit;
            feh.EventManager.Instance.OnCallbackResetEdit += Callback_ResetEdit;

            string mes = Msg.プログラムが変更されました;
            Font mojiFont = new Font("MS ゴシック", 11, FontStyle.Bold);
            int WidthLimit = 500;
            int HeightLimit = 100;
            // Measures the banner text height with the bold 11-point font inside a 500 by 100
            // limit. The same limits and font are passed to MessageScroll.Init below.
            Graph.StringSize.Init(WidthLimit, HeightLimit, mojiFont);
            float HeightNow = Graph.StringSize.GetStringHeight(mes); ;
            Graph.StringSize.IsInit = false;

            // Centers the text vertically in pictureBox1. For example, a box 30 high and text 18
            // high give y = 6. If the text is taller than the box, y goes negative and is clamped
            // to 0 in the Init call.
            int y = (int)((pictureBox1.Height - HeightNow) / 2);

            // Binds the scroller to pictureBox1 with a horizontal start of 5 and yellow and blue
            // colors. Nothing is drawn until Callback_Edit calls DrowMessage.
            m_msgScroll = new Graph.MessageScroll();
            m_msgScroll.Init(ref pictureBox1, mes, 5, y < 0 ? 0 : y,
                500, Color.Yellow, Color.Blue, WidthLimit, HeightLimit, mojiFont
                );

            // Shrinks the container to exactly its top tool strip panel, so the toolbar area takes
            // only the space of its rows. The SizeChanged handler repeats this when the panel
            // grows.
            toolStripContainer1.Size = new System.Drawing.Size(toolStripContainer1.TopToolStripPanel.Size.Width, toolStripContainer1.TopToolStripPanel.Size.Height);
        }
        #endregion


        #region public
        /// <summary>
        /// WinForms adds an MdiClient control when IsMdiContainer is true. This returns the first
        /// one in Controls, or null if none is present.
        /// </summary>
        public System.Windows.Forms.MdiClient GetMdiClient()
        {
            foreach (Control c in Controls) {
                if (c is MdiClient) {
                    return (MdiClient)c;
                }
            }

            return null;
        }

        /// <summary>
        /// True exactly when the form was constructed with no arguments.
        /// </summary>
        public bool RunningAsExe() {
            return (m_arguments.Length == 0);
        }
        #endregion

        #region event handler
        #region public
        /// <summary>
        /// Only WM_COPYDATA is handled here, and only before termination. The payload is read as a
        /// null-terminated UTF-16 string from lpData. A string containing "SizeChanged" anywhere
        /// must have the form "word W,H". For example, "SizeChanged 800,600" gives an 800 by 600
        /// window moved to 0,0. A missing part or a non-number makes Split indexing or Int32.Parse
        /// throw. Any other non-empty string goes to the event manager's MainWndProc with the same
        /// message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (!terminating
                && m.Msg == WM_COPYDATA)
            {
                COPYDATASTRUCT cds = new COPYDATASTRUCT();
                // Copies the native structure that lParam points to into the managed struct.
                cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                string recieveString;
                // Null or empty payloads are ignored, but they still reach base.WndProc below.
                if ((recieveString = Marshal.PtrToStringUni(cds.lpData)) != null && recieveString != "") {
                    if (recieveString.Contains("SizeChanged")) {
                        string[] strs = recieveString.Split(' ');
                        string[] strnums = strs[1].Split(',');
                        Size = new Size(Int32.Parse(strnums[0]), Int32.Parse(strnums[1]));
                        this.Location = new Point(0, 0);
                    } else {
                        feh.EventManager.Instance.MainWndProc(ref m);
                    }
                }

            }
            // overrideしたWndProc内でbaseのWndProcを呼び出さないと、
            // 親クラスのイベント処理内で実装しているイベントが処理されない
            base.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// The teardown runs only when no MDI child is open. When children remain, e.Cancel is left
        /// untouched and nothing here is done. Order matters: the event manager is notified and the
        /// API is terminated first. Only then are terminating and the timer set, so that later
        /// messages and ticks are not forwarded.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool hasChildren = (0 < this.MdiChildren.Length);
            if (!hasChildren)
            {
                e.Cancel = false;

                feh.EventManager.Instance.MainClosing(sender, e);

                feh.Api.Terminate();

                parameter_form.Close();
                parameter_form_calcexp.Close();
                parameter_form_Axis.Close();

                terminating = true;
                timer1.Enabled = false;
            }
        }


        /// <summary>
        /// Shared click handler for most toolbar buttons and menu items. The sender tells the event
        /// manager which command was chosen.
        /// </summary>
        private void Menu_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        /// <summary>
        /// timer1 keeps the default WinForms interval of 100 ms, since the designer code sets none.
        /// It is enabled in Load after a successful initialize and disabled in FormClosing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!terminating)
            {
                feh.EventManager.Instance.MainTick(sender, e);
            }
        }
        #endregion
        #region other

        /// <summary>
        /// Starts a copy drag whose data is the text of the first selected item. The lists have
        /// MultiSelect off, so at most one item is selected. An empty selection starts no drag. The
        /// drag runs on this form, so MainForm_QueryContinueDrag can cancel it.
        /// </summary>
        private void ItemDragImpl(
            ListView list_view, Form main_form
            ) {
            if (list_view.SelectedItems.Count == 0) {
                return;
            }

            string cmd = list_view.SelectedItems[0].Text;
            main_form.DoDragDrop(cmd, DragDropEffects.Copy);
        }

        /// <summary>
        /// Each of the nine palette lists has its own ItemDrag handler, and all of them pass their
        /// list to ItemDragImpl.
        /// </summary>
        private void listView_io_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDragImpl(listView_io, this);
        }

        private void listView_axis_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDragImpl(listView_axis, this);
        }

        private void listView_ad_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDragImpl(listView_ad, this);
        }

        private void listView_da_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDragImpl(listView_da, this);
        }

        private void listView_counter_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDragImpl(listView_counter, this);
        }

        private void listView_sci_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDragImpl(listView_sci, this);
        }

        private void listView_string_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDragImpl(listView_string, this);
        }

        private void listView_operation_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDragImpl(listView_operation, this);
        }
        private void listView_other_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDragImpl(listView_other, this);
        }

        /// <summary>
        /// Cascade, tile and close-all are always switched together, on both the menu and the
        /// toolbar.
        /// </summary>
        private void UpdateWindowMenu(bool flag)
        {
            toolStripMenuItem_cascade.Enabled = flag;
            toolStripButton_cascade.Enabled = flag;

            toolStripMenuItem_tile_vertically.Enabled = flag;
            toolStripButton_tile_vertically.Enabled = flag;

            toolStripMenuItem_close_all.Enabled = flag;
        }

        /// <summary>
        /// New depends only on debugging. The three save commands need both a non-debugging state
        /// and an active document. The view and mode commands depend only on an active document,
        /// and replace only on debugging. For example, debugging with an active child turns save
        /// and replace off but leaves zoom and grid on. Open, undo and redo are not touched here.
        /// </summary>
        private void UpdateActiveDocumentMenu(bool is_debugging, bool active_exists)
        {
            toolStripMenuItem_new.Enabled = (!is_debugging);
            toolStripButton_new.Enabled = (!is_debugging);

            if (is_debugging)
            {
                toolStripMenuItem_save.Enabled = false;
                toolStripButton_save.Enabled = false;
                toolStripMenuItem_save_as.Enabled = false;
                toolStripButton_save_as.Enabled = false;
                toolStripButton_save_all.Enabled = false;
            }
            else {

                toolStripMenuItem_save.Enabled = active_exists;
                toolStripButton_save.Enabled = active_exists;

                toolStripMenuItem_save_as.Enabled = active_exists;
                toolStripButton_save_as.Enabled = active_exists;

                toolStripButton_save_all.Enabled = active_exists;

           
            }

            toolStripMenuItem_zoom_in.Enabled = active_exists;
            toolStripButton_zoom_in.Enabled = active_exists;

            toolStripMenuItem_zoom_out.Enabled = active_exists;
            toolStripButton_zoom_out.Enabled = active_exists;

            toolStripMenuItem_reset_zoom.Enabled = active_exists;
            toolStripButton_reset_zoom.Enabled = active_exists;

            toolStripMenuItem_fit_content.Enabled = active_exists;
            toolStripButton_fit_content.Enabled = active_exists;

            toolStripComboBox_zoom.Enabled = active_exists;

            toolStripMenuItem_snap_lines.Enabled = active_exists;
            toolStripButton_snap_lines.Enabled = active_exists;

            toolStripMenuItem_grid.Enabled = active_exists;
            toolStripButton_grid.Enabled = active_exists;

            toolStripButton_selection_mode.Enabled = active_exists;
            toolStripButton_connector_mode.Enabled = active_exists;
            toolStripButton_hand_mode.Enabled = active_exists;

            toolStripButton_replace.Enabled = !is_debugging;
        }

        /// <summary>
        /// Cut and copy share one flag. Paste follows cloned_exists, so it can be on even when
        /// nothing is selected.
        /// </summary>
        private void UpdateEditMenu(
            bool copyable_exists, bool deletable_exists, bool cloned_exists
            )
        {
            toolStripMenuItem_cut.Enabled = copyable_exists;
            toolStripButton_cut.Enabled = copyable_exists;

            toolStripMenuItem_copy.Enabled = copyable_exists;
            toolStripButton_copy.Enabled = copyable_exists;

            toolStripMenuItem_delete.Enabled = deletable_exists;
            toolStripButton_delete.Enabled = deletable_exists;


            toolStripMenuItem_paste.Enabled = cloned_exists;
            toolStripButton_paste.Enabled = cloned_exists;
        }

        /// <summary>
        /// Entry point for refreshing the command states. The window commands are on whenever any
        /// MDI child exists. The delete-all-breakpoints button is visible only while debugging. The
        /// edit flags from the caller take effect only with an active child and no debugging;
        /// otherwise cut, copy, paste and delete are all forced off.
        /// </summary>
        public void UpdateMenu(
            bool is_debugging,
            bool copyable_exists, bool deletable_exists, bool cloned_exists
            )
        {
            if (0 < this.MdiChildren.Length)
            {
                UpdateWindowMenu(true);

            }
            else
            {
                UpdateWindowMenu(false);
            }

            toolStripButton_delete_all_breakpoints.Visible = is_debugging;

            if (this.ActiveMdiChild != null)
            {
                UpdateActiveDocumentMenu(is_debugging, true);

                if (is_debugging)
                {
                    UpdateEditMenu(false, false, false);
                }
                else
                {
                    UpdateEditMenu(copyable_exists, deletable_exists, cloned_exists);
                }

            }
            else
            {
                UpdateActiveDocumentMenu(is_debugging, false);
                UpdateEditMenu(false, false, false);
            }
        }

        /// <summary>
        /// This and the following thin handlers only forward to MainToolChanged. The menu item and
        /// the toolbar button for one command each have their own handler, and the event manager
        /// receives the actual sender.
        /// </summary>
        private void toolStripMenuItem_delete_all_breakpoints_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripMenuItem_snap_lines_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripButton_snap_lines_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripMenuItem_grid_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripButton_grid_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }


        private void toolStripMenuItem_undo_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripMenuItem_redo_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }


        private void toolStripButton_undo_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripButton_redo_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }



        /// <summary>
        /// Just before the window list drops down, activation is cleared and then set again to the
        /// same child. The active child ends up unchanged.
        /// </summary>
        private void ToolStripMenuItem_windows_DropDownOpening(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                Form active_child = this.ActiveMdiChild;
                this.ActivateMdiChild(null);
                this.ActivateMdiChild(active_child);
            }
        }

        /// <summary>
        /// After the zoom choice is forwarded, focus leaves the combo box for toolStrip1 if the box
        /// held it. This also lets toolStrip1_MouseEnter raise its focus event again.
        /// </summary>
        private void toolStripComboBox_zoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);

            if (toolStripComboBox_zoom.Focused)
            {
                toolStrip1.Focus();
            }
        }

        /// <summary>
        /// KeyData includes the modifier keys. So only a plain Enter applies the typed zoom value;
        /// Shift+Enter, for example, does not match.
        /// </summary>
        private void toolStripComboBox_zoom_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyData == Keys.Return)
            {
                feh.EventManager.Instance.MainToolChanged(sender, e);
                toolStrip1.Focus();
            }
        }

        /// <summary>
        /// Forwards every resize to the event manager. The two console lines bracket the call.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            Console.WriteLine("MainForm_Resize 1");

            feh.EventManager.Instance.MainResize(sender, e);

            Console.WriteLine("MainForm_Resize 2");
        }

        /// <summary>
        /// Bit value 2 of KeyState means the right mouse button is down. Pressing it during a
        /// palette drag cancels the drag.
        /// </summary>
        private void MainForm_QueryContinueDrag(
            object sender, QueryContinueDragEventArgs e
            ) {
            if ((e.KeyState & 2) == 2)
            {
                e.Action = DragAction.Cancel;
            }
        }

        private void toolStripMenuItem_add_all_parts_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripMenuItem_run_auto_test_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        /// <summary>
        /// As a standalone program the form gets a sizable border (the designer code sets None) and
        /// shows the top-level menus. Environment.GetCommandLineArgs includes the program path as
        /// its first element; it matches no switch and is never taken as a value. When the form is
        /// embedded, the constructor arguments are used instead.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            string[] arguments;
            if (RunningAsExe())
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                toolStripMenuItem_file.Visible = true;
                toolStripMenuItem_edit.Visible = true;
                toolStripMenuItem_view.Visible = true;
                ToolStripMenuItem_tools.Visible = true;
                ToolStripMenuItem_windows.Visible = true;
                ToolStripMenuItem_help.Visible = true;

                arguments = System.Environment.GetCommandLineArgs();
            }
            else
            {
                arguments = (string[])this.m_arguments.Clone();
            }

            {
                string processBinaryName = System.String.Empty;
                string debugPortName = System.String.Empty;
                string rootProjectName = System.String.Empty;

                bool processBinaryNameNext = false;
                bool debugPortNameNext = false;
                bool rootProjectNameNext = false;

                // Each switch marks the next plain argument as its value. For example, "/proc
                // a.exe /project p" sets the process binary to a.exe and the root project to p,
                // and leaves the debug port empty. If two switches are pending at once, the next
                // plain argument goes to the first in the order proc, debugger, project. With a
                // repeated switch, the last value wins.
                for (int i = 0; i < arguments.Length; ++i)
                {
                    string arg = arguments[i];

                    if (@"/proc" == arg)
                    {
                        processBinaryNameNext = true;
                    }
                    else if (@"/debugger" == arg)
                    {
                        debugPortNameNext = true;
                    }
                    else if (@"/project" == arg)
                    {
                        rootProjectNameNext = true;
                    }
                    else if (processBinaryNameNext)
                    {
                        processBinaryName = arg;
                        processBinaryNameNext = false;
                    }
                    else if (debugPortNameNext)
                    {
                        debugPortName = arg;
                        debugPortNameNext = false;
                    }
                    else if (rootProjectNameNext)
                    {
                        rootProjectName = arg;
                        rootProjectNameNext = false;
                    }

                }

                // Receives the window handle and the three parsed strings; any of the strings may
                // be empty. On failure, a localized error is shown and the process exits with code
                // 1, so none of the steps below run.
                bool ret = feh.Api.Initialize(
                    this.Handle.ToInt32(),
                    processBinaryName,
                    debugPortName,
                    rootProjectName
                    );

                if (ret == false)
                {
                    MessageBox.Show(
                        Resources.GetString("IDS_MSG_INITIALIZE_ERROR"),
                        Resources.GetString("IDS_FLOWCHART_EDITOR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1
                        );

                    System.Environment.Exit(1);
                }
            }

            // The banner and its button stay hidden until the first edit callback.
            this.pictureBox1.Visible = false;
            this.EditPrgTopMostButton.Visible = false;

            timer1.Enabled = true;

            // Turning the timer off and on again restarts it. It fires once, 200 ms later, on the
            // message loop after Load returns, and its tick then disables it.
            timerInquireStartup.Enabled = false;
            timerInquireStartup.Enabled = true;
            
        }

        #endregion

        /// <summary>
        /// Toggles always-on-top and keeps the button's checked state in step with the actual
        /// TopMost value.
        /// </summary>
        private void toolStripButtonTopMost_Click(object sender, EventArgs e) {
            TopMost = !TopMost;
            toolStripButtonTopMost.Checked = TopMost;
        }

        private void toolStripButton_delete_all_breakpoints_Click(object sender, EventArgs e) {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripButton_search_Click(object sender, EventArgs e) {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripButtonReplace_Click(object sender, EventArgs e) {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void toolStripButton_option_Click(object sender, EventArgs e)
        {
            feh.EventManager.Instance.MainToolChanged(sender, e);
        }

        private void MainForm_VisibleChanged(object sender, EventArgs e) {
        }


        public void FinProc()
        {
        }

        /// <summary>
        /// No focus event is raised while the zoom combo box has focus. Otherwise subscribers are
        /// told that the mouse entered the toolbar.
        /// </summary>
        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            if (toolStripComboBox_zoom.Focused)
            {
                return;
            }

            if(evh_SetFocus_NX2KNavi != null) {
                evh_SetFocus_NX2KNavi(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The timer disables itself first so that the dialog can appear only once. Nothing happens
        /// if the stored setting is off or StartupAsk is false. A NEW or OPEN choice replays a
        /// click on the matching toolbar button through MainToolChanged. Any other result does
        /// nothing. The setting is stored inverted from NextCheck: a checked box stores false, so
        /// the next start returns early.
        /// </summary>
        private void timerInquireStartup_Tick(object sender, EventArgs e) {
            timerInquireStartup.Enabled = false;

            // 起動に質問するか・・・
            if (!feh.EventManager.Instance.GetInquireStartupSetting()) {
                return;
            }

            // 起動に質問する
            if (m_startupAsk) {
                FormInquireStartup f = new FormInquireStartup();
                f.ShowDialog();
                switch (f.ButtonState) {
                    case FormInquireStartup.BUTTON_STATE.NEW:
                        {
                            feh.EventManager.Instance.MainToolChanged(toolStripButton_new, e);
                        }
                        break;
                    case FormInquireStartup.BUTTON_STATE.OPEN:
                        {
                            feh.EventManager.Instance.MainToolChanged(toolStripButton_open, e);
                        }
                        break;
                }
                feh.EventManager.Instance.SetInquireStartupSetting(!f.NextCheck);
            }
        }

        /// <summary>
        /// ビューリストをクリック
        /// </summary>
        private void ListViewMousClick(object sender, MouseEventArgs e) {
            // Only a single right-click over an item shows the menu, at the click point in list
            // coordinates, and remembers that item. A click on empty space leaves the previous
            // item in place.
            if (e.Button == MouseButtons.Right && e.Clicks == 1) {
                ListView listView = (ListView)sender;
                ListViewItem listViewItemSelected = listView.GetItemAt(e.X, e.Y);
                if (listViewItemSelected != null) {
                    Point menuShowPos = new Point(e.X, e.Y);
                    this.contextMenuStrip1.Show(listView, menuShowPos);
                    m_selListViewItem = listViewItemSelected;
                }
            }
        }

        /// <summary>
        /// コンテクストメニューの「ヘルプ」をクリック
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e) {
            // Maps the remembered item's text to a help topic through
            // ParameterForm.ChangePartsHelp. It then opens that topic in Manual\Help.chm, a
            // relative path. Nothing opens if no item has been right-clicked yet.
            if (m_selListViewItem != null) {
                string partsHelp = ParameterForm.ChangePartsHelp(this.m_selListViewItem.Text);
                Help.ShowHelp(null, @"Manual\Help.chm", HelpNavigator.Topic, partsHelp);
            }
        }
        #region プロジェクトマネージャタブ
        /// <summary>
        /// Signature of evh_Maximize. Its return value is ignored by the caller.
        /// </summary>
        public delegate bool dlgMaximize();
        private void toolStripButtonMaxmize_Click(object sender, EventArgs e) {
            if (evh_Maximize != null) {
                evh_Maximize();
            }
        }

        /// <summary>
        /// Puts the button in its "maximize" look. SetMinimizeButtonImage below switches it to the
        /// docking caption and image; callers choose which one applies.
        /// </summary>
        public void SetMaximizeButtonImage() {
            this.toolStripButtonMaxmize.Text = Msg.最大化;
            this.toolStripButtonMaxmize.Image = Properties.Resources.Maximize;
        }
        public void SetMinimizeButtonImage() {
            this.toolStripButtonMaxmize.Text = Msg.ドッキング;
            this.toolStripButtonMaxmize.Image = Properties.Resources.Minimize;
        }
        #endregion

        #region パネル・編集中のプログラムの状態メッセージ
        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Signature of evh_ModifiedNotice; the argument is true when edited and false when reset.
        /// </summary>
        public delegate void dlgModifiedNotice(bool modified);

        /// <summary>
        /// Scroller created in the constructor and bound to pictureBox1; Callback_Edit redraws
        /// through it.
        /// </summary>
        private Graph.MessageScroll m_msgScroll;

        /// <summary>
        /// Runs on every edit callback from the event manager. It notifies subscribers, redraws the
        /// scrolling text and shows the banner with its button.
        /// </summary>
        private void Callback_Edit() {
            if (evh_ModifiedNotice != null) {
                evh_ModifiedNotice(true);
            }
            this.m_msgScroll.DrowMessage();
            this.pictureBox1.Visible = true;
            this.EditPrgTopMostButton.Visible = true;
        }

        /// <summary>
        /// The banner is hidden only if the event manager reports that nothing is modified.
        /// Otherwise the reset is ignored and the banner stays.
        /// </summary>
        private void Callback_ResetEdit() {
            if (!feh.EventManager.Instance.CheckModified()) {
                if (evh_ModifiedNotice != null) {
                    evh_ModifiedNotice(false);
                }
                this.pictureBox1.Visible = false;
                this.EditPrgTopMostButton.Visible = false;
            }
        }
        #endregion

        #region プログラム保存

        /// <summary>
        /// The cyan banner button only forwards to the event manager's EditPrgTopMost.
        /// </summary>
        private void EditPrgTopMostButton_Click(object sender, EventArgs e) {
            feh.EventManager.Instance.EditPrgTopMost();
        }

        private void toolStripButton_save_all_Click(object sender, EventArgs e) {
            this.SaveAllPrg();
        }

        /// <summary>
        /// toolStripButton_save_all_Click で呼ばれる処理への入口
        /// </summary>
        public void SaveAllPrg() {
            // Passing the save-all button as sender makes the event manager handle this exactly
            // like a toolbar click.
            feh.EventManager.Instance.MainToolChanged(this.toolStripButton_save_all, EventArgs.Empty);
        }
        /// <summary>
        /// 未保存のプログラムの収拾処理で呼ばれる処理への入口
        /// </summary>
        public void SaveAllPrgEX() {
            // Unlike SaveAllPrg, this passes the form itself as sender and calls a separate
            // event-manager entry.
            feh.EventManager.Instance.SaveAllPrgEX(this, EventArgs.Empty);
        }

        /// <summary>
        /// 保存しますか・・・のメッセージを出力
        /// </summary>
        /// <returns>保存OKでtrue</returns>
        public bool CheckModified() {
            return feh.EventManager.Instance.CheckModified();
        }

        #endregion


        #region Tool Bar / ツールバー
        /// <summary>
        /// toolStrip1 uses Flow layout, so extra button rows make the top panel taller. The
        /// container follows the panel size to keep the content below it in place.
        /// </summary>
        private void toolStripContainer1_TopToolStripPanel_SizeChanged(object sender, EventArgs e) {
            this.toolStripContainer1.Size = new System.Drawing.Size(this.toolStripContainer1.TopToolStripPanel.Size.Width, this.toolStripContainer1.TopToolStripPanel.Size.Height);
        }

        private void SetToolStripPos() {
            int xPos = 0, yPos = 0;
            for (int i = 0; i < 8; ++i) {
                feh.EventManager.Instance.GetToolStripPos(i, ref xPos, ref yPos);
            }
        }
        #endregion

        /// <summary>
        /// Delegates directly to the event manager; this form keeps no state for it.
        /// </summary>
        public void OpenAllPrg() {
            feh.EventManager.Instance.OpenAllPrg();
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container holds the timers, the image list and the context menu created
        /// with it in InitializeComponent, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every handler in this class. Most commands go to
        /// Menu_Click, while undo, redo, snap, grid and a few others have their own handlers.
        /// menuStrip1 lists the MDI children under the window menu. The form starts borderless and
        /// out of the taskbar, and Load restores a sizable border when the form runs standalone.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new ToolStripEx();
            this.toolStripButton_new = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_open = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_save_as = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_save_all = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_copy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_cut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_paste = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_undo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_redo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_reset_zoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_zoom_out = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_zoom_in = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_fit_content = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBox_zoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_snap_lines = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_grid = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_selection_mode = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_connector_mode = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_hand_mode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_cascade = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_tile_vertically = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_search = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_replace = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_option = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_delete_all_breakpoints = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMaxmize = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTopMost = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_file = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_new = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_save_as = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_undo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_redo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_cut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_view = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_reset_zoom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_zoom_in = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_zoom_out = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_fit_content = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_snap_lines = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_grid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_debug = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_delete_all_breakpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_tools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_option = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_windows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_cascade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_tile_vertically = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_close_all = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_about = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_test = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_add_all_parts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_run_auto_test = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listView_io = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listView_axis = new System.Windows.Forms.ListView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.listView_ad = new System.Windows.Forms.ListView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.listView_da = new System.Windows.Forms.ListView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.listView_counter = new System.Windows.Forms.ListView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.listView_sci = new System.Windows.Forms.ListView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.listView_operation = new System.Windows.Forms.ListView();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.listView_string = new System.Windows.Forms.ListView();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.listView_other = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerInquireStartup = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.EditPrgTopMostButton = new System.Windows.Forms.Button();
            this.mdiClientController1 = new MdiClientController();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.TopToolStripPanel.SizeChanged += new System.EventHandler(this.toolStripContainer1_TopToolStripPanel_SizeChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ClickThrough = true;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_new,
            this.toolStripButton_open,
            this.toolStripButton_save,
            this.toolStripButton_save_as,
            this.toolStripButton_save_all,
            this.toolStripSeparator3,
            this.toolStripButton_copy,
            this.toolStripButton_cut,
            this.toolStripButton_paste,
            this.toolStripButton_delete,
            this.toolStripSeparator4,
            this.toolStripButton_undo,
            this.toolStripButton_redo,
            this.toolStripSeparator8,
            this.toolStripButton_reset_zoom,
            this.toolStripButton_zoom_out,
            this.toolStripButton_zoom_in,
            this.toolStripButton_fit_content,
            this.toolStripComboBox_zoom,
            this.toolStripSeparator2,
            this.toolStripButton_snap_lines,
            this.toolStripButton_grid,
            this.toolStripButton_selection_mode,
            this.toolStripButton_connector_mode,
            this.toolStripButton_hand_mode,
            this.toolStripSeparator5,
            this.toolStripButton_cascade,
            this.toolStripButton_tile_vertically,
            this.toolStripSeparator9,
            this.toolStripButton_search,
            this.toolStripButton_replace,
            this.toolStripButton_option,
            this.toolStripSeparator10,
            this.toolStripButton_delete_all_breakpoints,
            this.toolStripButtonMaxmize,
            this.toolStripButtonTopMost});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButton_new
            // 
            this.toolStripButton_new.Image = global::fe.Properties.Resources.NewDocumentHS;
            resources.ApplyResources(this.toolStripButton_new, "toolStripButton_new");
            this.toolStripButton_new.Name = "toolStripButton_new";
            this.toolStripButton_new.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_open
            // 
            this.toolStripButton_open.Image = global::fe.Properties.Resources.OpenHH;
            resources.ApplyResources(this.toolStripButton_open, "toolStripButton_open");
            this.toolStripButton_open.Name = "toolStripButton_open";
            this.toolStripButton_open.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_save
            // 
            this.toolStripButton_save.Image = global::fe.Properties.Resources.SaveHH;
            resources.ApplyResources(this.toolStripButton_save, "toolStripButton_save");
            this.toolStripButton_save.Name = "toolStripButton_save";
            this.toolStripButton_save.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_save_as
            // 
            this.toolStripButton_save_as.Image = global::fe.Properties.Resources.SaveAsHH;
            resources.ApplyResources(this.toolStripButton_save_as, "toolStripButton_save_as");
            this.toolStripButton_save_as.Name = "toolStripButton_save_as";
            this.toolStripButton_save_as.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_save_all
            // 
            this.toolStripButton_save_all.Image = global::fe.Properties.Resources.disks_black;
            resources.ApplyResources(this.toolStripButton_save_all, "toolStripButton_save_all");
            this.toolStripButton_save_all.Name = "toolStripButton_save_all";
            this.toolStripButton_save_all.Click += new System.EventHandler(this.toolStripButton_save_all_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton_copy
            // 
            this.toolStripButton_copy.Image = global::fe.Properties.Resources.copy1;
            resources.ApplyResources(this.toolStripButton_copy, "toolStripButton_copy");
            this.toolStripButton_copy.Name = "toolStripButton_copy";
            this.toolStripButton_copy.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_cut
            // 
            this.toolStripButton_cut.Image = global::fe.Properties.Resources.cut1;
            resources.ApplyResources(this.toolStripButton_cut, "toolStripButton_cut");
            this.toolStripButton_cut.Name = "toolStripButton_cut";
            this.toolStripButton_cut.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_paste
            // 
            this.toolStripButton_paste.Image = global::fe.Properties.Resources.paste1;
            resources.ApplyResources(this.toolStripButton_paste, "toolStripButton_paste");
            this.toolStripButton_paste.Name = "toolStripButton_paste";
            this.toolStripButton_paste.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_delete
            // 
            this.toolStripButton_delete.Image = global::fe.Properties.Resources.delete1;
            resources.ApplyResources(this.toolStripButton_delete, "toolStripButton_delete");
            this.toolStripButton_delete.Name = "toolStripButton_delete";
            this.toolStripButton_delete.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButton_undo
            // 
            resources.ApplyResources(this.toolStripButton_undo, "toolStripButton_undo");
            this.toolStripButton_undo.Image = global::fe.Properties.Resources.Edit_UndoHL;
            this.toolStripButton_undo.Name = "toolStripButton_undo";
            this.toolStripButton_undo.Click += new System.EventHandler(this.toolStripButton_undo_Click);
            // 
            // toolStripButton_redo
            // 
            resources.ApplyResources(this.toolStripButton_redo, "toolStripButton_redo");
            this.toolStripButton_redo.Image = global::fe.Properties.Resources.Edit_redoHL;
            this.toolStripButton_redo.Name = "toolStripButton_redo";
            this.toolStripButton_redo.Click += new System.EventHandler(this.toolStripButton_redo_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripButton_reset_zoom
            // 
            this.toolStripButton_reset_zoom.Image = global::fe.Properties.Resources.ZoomResetHH;
            resources.ApplyResources(this.toolStripButton_reset_zoom, "toolStripButton_reset_zoom");
            this.toolStripButton_reset_zoom.Name = "toolStripButton_reset_zoom";
            this.toolStripButton_reset_zoom.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_zoom_out
            // 
            this.toolStripButton_zoom_out.Image = global::fe.Properties.Resources.ZoomOut_HH;
            resources.ApplyResources(this.toolStripButton_zoom_out, "toolStripButton_zoom_out");
            this.toolStripButton_zoom_out.Name = "toolStripButton_zoom_out";
            this.toolStripButton_zoom_out.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_zoom_in
            // 
            this.toolStripButton_zoom_in.Image = global::fe.Properties.Resources.ZoomIn_HH;
            resources.ApplyResources(this.toolStripButton_zoom_in, "toolStripButton_zoom_in");
            this.toolStripButton_zoom_in.Name = "toolStripButton_zoom_in";
            this.toolStripButton_zoom_in.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_fit_content
            // 
            this.toolStripButton_fit_content.Image = global::fe.Properties.Resources.ZoomAllHH;
            resources.ApplyResources(this.toolStripButton_fit_content, "toolStripButton_fit_content");
            this.toolStripButton_fit_content.Name = "toolStripButton_fit_content";
            this.toolStripButton_fit_content.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripComboBox_zoom
            // 
            resources.ApplyResources(this.toolStripComboBox_zoom, "toolStripComboBox_zoom");
            this.toolStripComboBox_zoom.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBox_zoom.Items"),
            resources.GetString("toolStripComboBox_zoom.Items1"),
            resources.GetString("toolStripComboBox_zoom.Items2"),
            resources.GetString("toolStripComboBox_zoom.Items3"),
            resources.GetString("toolStripComboBox_zoom.Items4"),
            resources.GetString("toolStripComboBox_zoom.Items5"),
            resources.GetString("toolStripComboBox_zoom.Items6"),
            resources.GetString("toolStripComboBox_zoom.Items7"),
            resources.GetString("toolStripComboBox_zoom.Items8"),
            resources.GetString("toolStripComboBox_zoom.Items9")});
            this.toolStripComboBox_zoom.Name = "toolStripComboBox_zoom";
            this.toolStripComboBox_zoom.Tag = "";
            this.toolStripComboBox_zoom.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_zoom_SelectedIndexChanged);
            this.toolStripComboBox_zoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBox_zoom_KeyDown);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton_snap_lines
            // 
            this.toolStripButton_snap_lines.Image = global::fe.Properties.Resources.snap;
            resources.ApplyResources(this.toolStripButton_snap_lines, "toolStripButton_snap_lines");
            this.toolStripButton_snap_lines.Name = "toolStripButton_snap_lines";
            this.toolStripButton_snap_lines.Click += new System.EventHandler(this.toolStripButton_snap_lines_Click);
            // 
            // toolStripButton_grid
            // 
            this.toolStripButton_grid.Image = global::fe.Properties.Resources.grid;
            resources.ApplyResources(this.toolStripButton_grid, "toolStripButton_grid");
            this.toolStripButton_grid.Name = "toolStripButton_grid";
            this.toolStripButton_grid.Click += new System.EventHandler(this.toolStripButton_grid_Click);
            // 
            // toolStripButton_selection_mode
            // 
            this.toolStripButton_selection_mode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_selection_mode.Image = global::fe.Properties.Resources.arrow;
            resources.ApplyResources(this.toolStripButton_selection_mode, "toolStripButton_selection_mode");
            this.toolStripButton_selection_mode.Name = "toolStripButton_selection_mode";
            this.toolStripButton_selection_mode.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_connector_mode
            // 
            this.toolStripButton_connector_mode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_connector_mode.Image = global::fe.Properties.Resources.connector;
            resources.ApplyResources(this.toolStripButton_connector_mode, "toolStripButton_connector_mode");
            this.toolStripButton_connector_mode.Name = "toolStripButton_connector_mode";
            this.toolStripButton_connector_mode.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_hand_mode
            // 
            this.toolStripButton_hand_mode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_hand_mode.Image = global::fe.Properties.Resources.hand2;
            resources.ApplyResources(this.toolStripButton_hand_mode, "toolStripButton_hand_mode");
            this.toolStripButton_hand_mode.Name = "toolStripButton_hand_mode";
            this.toolStripButton_hand_mode.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButton_cascade
            // 
            this.toolStripButton_cascade.Image = global::fe.Properties.Resources.CascadeWindowsHS;
            resources.ApplyResources(this.toolStripButton_cascade, "toolStripButton_cascade");
            this.toolStripButton_cascade.Name = "toolStripButton_cascade";
            this.toolStripButton_cascade.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripButton_tile_vertically
            // 
            this.toolStripButton_tile_vertically.Image = global::fe.Properties.Resources.TileWindowsVerticallyHS;
            resources.ApplyResources(this.toolStripButton_tile_vertically, "toolStripButton_tile_vertically");
            this.toolStripButton_tile_vertically.Name = "toolStripButton_tile_vertically";
            this.toolStripButton_tile_vertically.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripButton_search
            // 
            resources.ApplyResources(this.toolStripButton_search, "toolStripButton_search");
            this.toolStripButton_search.Name = "toolStripButton_search";
            this.toolStripButton_search.Click += new System.EventHandler(this.toolStripButton_search_Click);
            // 
            // toolStripButton_replace
            // 
            this.toolStripButton_replace.Image = global::fe.Properties.Resources.Replace;
            resources.ApplyResources(this.toolStripButton_replace, "toolStripButton_replace");
            this.toolStripButton_replace.Name = "toolStripButton_replace";
            this.toolStripButton_replace.Click += new System.EventHandler(this.toolStripButtonReplace_Click);
            // 
            // toolStripButton_option
            // 
            resources.ApplyResources(this.toolStripButton_option, "toolStripButton_option");
            this.toolStripButton_option.Name = "toolStripButton_option";
            this.toolStripButton_option.Click += new System.EventHandler(this.toolStripButton_option_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // toolStripButton_delete_all_breakpoints
            // 
            resources.ApplyResources(this.toolStripButton_delete_all_breakpoints, "toolStripButton_delete_all_breakpoints");
            this.toolStripButton_delete_all_breakpoints.Name = "toolStripButton_delete_all_breakpoints";
            this.toolStripButton_delete_all_breakpoints.Click += new System.EventHandler(this.toolStripButton_delete_all_breakpoints_Click);
            // 
            // toolStripButtonMaxmize
            // 
            this.toolStripButtonMaxmize.Image = global::fe.Properties.Resources.Maximize;
            resources.ApplyResources(this.toolStripButtonMaxmize, "toolStripButtonMaxmize");
            this.toolStripButtonMaxmize.Name = "toolStripButtonMaxmize";
            this.toolStripButtonMaxmize.Click += new System.EventHandler(this.toolStripButtonMaxmize_Click);
            // 
            // toolStripButtonTopMost
            // 
            this.toolStripButtonTopMost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonTopMost, "toolStripButtonTopMost");
            this.toolStripButtonTopMost.Name = "toolStripButtonTopMost";
            this.toolStripButtonTopMost.Click += new System.EventHandler(this.toolStripButtonTopMost_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_file,
            this.toolStripMenuItem_edit,
            this.toolStripMenuItem_view,
            this.toolStripMenuItem_debug,
            this.ToolStripMenuItem_tools,
            this.ToolStripMenuItem_windows,
            this.ToolStripMenuItem_help,
            this.toolStripMenuItem_test});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.MdiWindowListItem = this.ToolStripMenuItem_windows;
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItem_file
            // 
            this.toolStripMenuItem_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_new,
            this.toolStripMenuItem_open,
            this.toolStripMenuItem_save,
            this.toolStripMenuItem_save_as,
            this.toolStripSeparator1,
            this.toolStripMenuItem_exit});
            this.toolStripMenuItem_file.Name = "toolStripMenuItem_file";
            resources.ApplyResources(this.toolStripMenuItem_file, "toolStripMenuItem_file");
            // 
            // toolStripMenuItem_new
            // 
            this.toolStripMenuItem_new.Image = global::fe.Properties.Resources.NewDocumentHS;
            resources.ApplyResources(this.toolStripMenuItem_new, "toolStripMenuItem_new");
            this.toolStripMenuItem_new.Name = "toolStripMenuItem_new";
            this.toolStripMenuItem_new.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_open
            // 
            this.toolStripMenuItem_open.Image = global::fe.Properties.Resources.OpenHH;
            resources.ApplyResources(this.toolStripMenuItem_open, "toolStripMenuItem_open");
            this.toolStripMenuItem_open.Name = "toolStripMenuItem_open";
            this.toolStripMenuItem_open.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_save
            // 
            this.toolStripMenuItem_save.Image = global::fe.Properties.Resources.SaveHH;
            resources.ApplyResources(this.toolStripMenuItem_save, "toolStripMenuItem_save");
            this.toolStripMenuItem_save.Name = "toolStripMenuItem_save";
            this.toolStripMenuItem_save.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_save_as
            // 
            this.toolStripMenuItem_save_as.Image = global::fe.Properties.Resources.SaveAsHH;
            resources.ApplyResources(this.toolStripMenuItem_save_as, "toolStripMenuItem_save_as");
            this.toolStripMenuItem_save_as.Name = "toolStripMenuItem_save_as";
            this.toolStripMenuItem_save_as.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItem_exit
            // 
            this.toolStripMenuItem_exit.Name = "toolStripMenuItem_exit";
            resources.ApplyResources(this.toolStripMenuItem_exit, "toolStripMenuItem_exit");
            this.toolStripMenuItem_exit.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_edit
            // 
            this.toolStripMenuItem_edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_undo,
            this.toolStripMenuItem_redo,
            this.toolStripSeparator7,
            this.toolStripMenuItem_cut,
            this.toolStripMenuItem_copy,
            this.toolStripMenuItem_paste,
            this.toolStripMenuItem_delete});
            this.toolStripMenuItem_edit.Name = "toolStripMenuItem_edit";
            resources.ApplyResources(this.toolStripMenuItem_edit, "toolStripMenuItem_edit");
            // 
            // toolStripMenuItem_undo
            // 
            resources.ApplyResources(this.toolStripMenuItem_undo, "toolStripMenuItem_undo");
            this.toolStripMenuItem_undo.Image = global::fe.Properties.Resources.Edit_UndoHL;
            this.toolStripMenuItem_undo.Name = "toolStripMenuItem_undo";
            this.toolStripMenuItem_undo.Click += new System.EventHandler(this.toolStripMenuItem_undo_Click);
            // 
            // toolStripMenuItem_redo
            // 
            resources.ApplyResources(this.toolStripMenuItem_redo, "toolStripMenuItem_redo");
            this.toolStripMenuItem_redo.Image = global::fe.Properties.Resources.Edit_redoHL;
            this.toolStripMenuItem_redo.Name = "toolStripMenuItem_redo";
            this.toolStripMenuItem_redo.Click += new System.EventHandler(this.toolStripMenuItem_redo_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripMenuItem_cut
            // 
            this.toolStripMenuItem_cut.Image = global::fe.Properties.Resources.cut1;
            this.toolStripMenuItem_cut.Name = "toolStripMenuItem_cut";
            resources.ApplyResources(this.toolStripMenuItem_cut, "toolStripMenuItem_cut");
            this.toolStripMenuItem_cut.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_copy
            // 
            this.toolStripMenuItem_copy.Image = global::fe.Properties.Resources.copy1;
            this.toolStripMenuItem_copy.Name = "toolStripMenuItem_copy";
            resources.ApplyResources(this.toolStripMenuItem_copy, "toolStripMenuItem_copy");
            this.toolStripMenuItem_copy.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_paste
            // 
            this.toolStripMenuItem_paste.Image = global::fe.Properties.Resources.paste1;
            this.toolStripMenuItem_paste.Name = "toolStripMenuItem_paste";
            resources.ApplyResources(this.toolStripMenuItem_paste, "toolStripMenuItem_paste");
            this.toolStripMenuItem_paste.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_delete
            // 
            this.toolStripMenuItem_delete.Image = global::fe.Properties.Resources.delete1;
            this.toolStripMenuItem_delete.Name = "toolStripMenuItem_delete";
            resources.ApplyResources(this.toolStripMenuItem_delete, "toolStripMenuItem_delete");
            this.toolStripMenuItem_delete.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_view
            // 
            this.toolStripMenuItem_view.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_reset_zoom,
            this.toolStripMenuItem_zoom_in,
            this.toolStripMenuItem_zoom_out,
            this.toolStripMenuItem_fit_content,
            this.toolStripSeparator6,
            this.toolStripMenuItem_snap_lines,
            this.toolStripMenuItem_grid});
            this.toolStripMenuItem_view.Name = "toolStripMenuItem_view";
            resources.ApplyResources(this.toolStripMenuItem_view, "toolStripMenuItem_view");
            // 
            // toolStripMenuItem_reset_zoom
            // 
            this.toolStripMenuItem_reset_zoom.Image = global::fe.Properties.Resources.ZoomResetHH;
            resources.ApplyResources(this.toolStripMenuItem_reset_zoom, "toolStripMenuItem_reset_zoom");
            this.toolStripMenuItem_reset_zoom.Name = "toolStripMenuItem_reset_zoom";
            this.toolStripMenuItem_reset_zoom.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_zoom_in
            // 
            this.toolStripMenuItem_zoom_in.Image = global::fe.Properties.Resources.ZoomIn_HH;
            resources.ApplyResources(this.toolStripMenuItem_zoom_in, "toolStripMenuItem_zoom_in");
            this.toolStripMenuItem_zoom_in.Name = "toolStripMenuItem_zoom_in";
            this.toolStripMenuItem_zoom_in.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_zoom_out
            // 
            this.toolStripMenuItem_zoom_out.Image = global::fe.Properties.Resources.ZoomOut_HH;
            resources.ApplyResources(this.toolStripMenuItem_zoom_out, "toolStripMenuItem_zoom_out");
            this.toolStripMenuItem_zoom_out.Name = "toolStripMenuItem_zoom_out";
            this.toolStripMenuItem_zoom_out.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_fit_content
            // 
            this.toolStripMenuItem_fit_content.Image = global::fe.Properties.Resources.ZoomAllHH;
            resources.ApplyResources(this.toolStripMenuItem_fit_content, "toolStripMenuItem_fit_content");
            this.toolStripMenuItem_fit_content.Name = "toolStripMenuItem_fit_content";
            this.toolStripMenuItem_fit_content.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripMenuItem_snap_lines
            // 
            this.toolStripMenuItem_snap_lines.Image = global::fe.Properties.Resources.snap;
            resources.ApplyResources(this.toolStripMenuItem_snap_lines, "toolStripMenuItem_snap_lines");
            this.toolStripMenuItem_snap_lines.Name = "toolStripMenuItem_snap_lines";
            this.toolStripMenuItem_snap_lines.Click += new System.EventHandler(this.toolStripMenuItem_snap_lines_Click);
            // 
            // toolStripMenuItem_grid
            // 
            this.toolStripMenuItem_grid.Image = global::fe.Properties.Resources.grid;
            resources.ApplyResources(this.toolStripMenuItem_grid, "toolStripMenuItem_grid");
            this.toolStripMenuItem_grid.Name = "toolStripMenuItem_grid";
            this.toolStripMenuItem_grid.Click += new System.EventHandler(this.toolStripMenuItem_grid_Click);
            // 
            // toolStripMenuItem_debug
            // 
            this.toolStripMenuItem_debug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_delete_all_breakpoints});
            this.toolStripMenuItem_debug.Name = "toolStripMenuItem_debug";
            resources.ApplyResources(this.toolStripMenuItem_debug, "toolStripMenuItem_debug");
            // 
            // toolStripMenuItem_delete_all_breakpoints
            // 
            this.toolStripMenuItem_delete_all_breakpoints.Name = "toolStripMenuItem_delete_all_breakpoints";
            resources.ApplyResources(this.toolStripMenuItem_delete_all_breakpoints, "toolStripMenuItem_delete_all_breakpoints");
            this.toolStripMenuItem_delete_all_breakpoints.Click += new System.EventHandler(this.toolStripMenuItem_delete_all_breakpoints_Click);
            // 
            // ToolStripMenuItem_tools
            // 
            this.ToolStripMenuItem_tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_option});
            this.ToolStripMenuItem_tools.Name = "ToolStripMenuItem_tools";
            resources.ApplyResources(this.ToolStripMenuItem_tools, "ToolStripMenuItem_tools");
            // 
            // toolStripMenuItem_option
            // 
            this.toolStripMenuItem_option.Name = "toolStripMenuItem_option";
            resources.ApplyResources(this.toolStripMenuItem_option, "toolStripMenuItem_option");
            this.toolStripMenuItem_option.Click += new System.EventHandler(this.Menu_Click);
            // 
            // ToolStripMenuItem_windows
            // 
            this.ToolStripMenuItem_windows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_cascade,
            this.toolStripMenuItem_tile_vertically,
            this.toolStripMenuItem_close_all});
            resources.ApplyResources(this.ToolStripMenuItem_windows, "ToolStripMenuItem_windows");
            this.ToolStripMenuItem_windows.Name = "ToolStripMenuItem_windows";
            this.ToolStripMenuItem_windows.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_windows_DropDownOpening);
            // 
            // toolStripMenuItem_cascade
            // 
            this.toolStripMenuItem_cascade.Image = global::fe.Properties.Resources.CascadeWindowsHS;
            resources.ApplyResources(this.toolStripMenuItem_cascade, "toolStripMenuItem_cascade");
            this.toolStripMenuItem_cascade.Name = "toolStripMenuItem_cascade";
            this.toolStripMenuItem_cascade.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_tile_vertically
            // 
            this.toolStripMenuItem_tile_vertically.Image = global::fe.Properties.Resources.TileWindowsVerticallyHS;
            resources.ApplyResources(this.toolStripMenuItem_tile_vertically, "toolStripMenuItem_tile_vertically");
            this.toolStripMenuItem_tile_vertically.Name = "toolStripMenuItem_tile_vertically";
            this.toolStripMenuItem_tile_vertically.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_close_all
            // 
            this.toolStripMenuItem_close_all.Name = "toolStripMenuItem_close_all";
            resources.ApplyResources(this.toolStripMenuItem_close_all, "toolStripMenuItem_close_all");
            this.toolStripMenuItem_close_all.Click += new System.EventHandler(this.Menu_Click);
            // 
            // ToolStripMenuItem_help
            // 
            this.ToolStripMenuItem_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_about});
            this.ToolStripMenuItem_help.Name = "ToolStripMenuItem_help";
            resources.ApplyResources(this.ToolStripMenuItem_help, "ToolStripMenuItem_help");
            // 
            // toolStripMenuItem_about
            // 
            this.toolStripMenuItem_about.Name = "toolStripMenuItem_about";
            resources.ApplyResources(this.toolStripMenuItem_about, "toolStripMenuItem_about");
            this.toolStripMenuItem_about.Click += new System.EventHandler(this.Menu_Click);
            // 
            // toolStripMenuItem_test
            // 
            this.toolStripMenuItem_test.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_add_all_parts,
            this.toolStripMenuItem_run_auto_test});
            this.toolStripMenuItem_test.Name = "toolStripMenuItem_test";
            resources.ApplyResources(this.toolStripMenuItem_test, "toolStripMenuItem_test");
            // 
            // toolStripMenuItem_add_all_parts
            // 
            this.toolStripMenuItem_add_all_parts.Name = "toolStripMenuItem_add_all_parts";
            resources.ApplyResources(this.toolStripMenuItem_add_all_parts, "toolStripMenuItem_add_all_parts");
            this.toolStripMenuItem_add_all_parts.Click += new System.EventHandler(this.toolStripMenuItem_add_all_parts_Click);
            // 
            // toolStripMenuItem_run_auto_test
            // 
            this.toolStripMenuItem_run_auto_test.Name = "toolStripMenuItem_run_auto_test";
            resources.ApplyResources(this.toolStripMenuItem_run_auto_test, "toolStripMenuItem_run_auto_test");
            this.toolStripMenuItem_run_auto_test.Click += new System.EventHandler(this.toolStripMenuItem_run_auto_test_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage7);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listView_io);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listView_io
            // 
            resources.ApplyResources(this.listView_io, "listView_io");
            this.listView_io.LargeImageList = this.imageList1;
            this.listView_io.MultiSelect = false;
            this.listView_io.Name = "listView_io";
            this.listView_io.UseCompatibleStateImageBehavior = false;
            this.listView_io.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMousClick);
            this.listView_io.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_io_ItemDrag);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "terminator.png");
            this.imageList1.Images.SetKeyName(1, "process.png");
            this.imageList1.Images.SetKeyName(2, "predifined_process.png");
            this.imageList1.Images.SetKeyName(3, "decision.png");
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listView_axis);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listView_axis
            // 
            resources.ApplyResources(this.listView_axis, "listView_axis");
            this.listView_axis.LargeImageList = this.imageList1;
            this.listView_axis.MultiSelect = false;
            this.listView_axis.Name = "listView_axis";
            this.listView_axis.UseCompatibleStateImageBehavior = false;
            this.listView_axis.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMousClick);
            this.listView_axis.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_axis_ItemDrag);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.listView_ad);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // listView_ad
            // 
            resources.ApplyResources(this.listView_ad, "listView_ad");
            this.listView_ad.LargeImageList = this.imageList1;
            this.listView_ad.MultiSelect = false;
            this.listView_ad.Name = "listView_ad";
            this.listView_ad.UseCompatibleStateImageBehavior = false;
            this.listView_ad.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMousClick);
            this.listView_ad.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ad_ItemDrag);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.listView_da);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // listView_da
            // 
            resources.ApplyResources(this.listView_da, "listView_da");
            this.listView_da.LargeImageList = this.imageList1;
            this.listView_da.MultiSelect = false;
            this.listView_da.Name = "listView_da";
            this.listView_da.UseCompatibleStateImageBehavior = false;
            this.listView_da.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMousClick);
            this.listView_da.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_da_ItemDrag);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.listView_counter);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // listView_counter
            // 
            resources.ApplyResources(this.listView_counter, "listView_counter");
            this.listView_counter.LargeImageList = this.imageList1;
            this.listView_counter.MultiSelect = false;
            this.listView_counter.Name = "listView_counter";
            this.listView_counter.UseCompatibleStateImageBehavior = false;
            this.listView_counter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMousClick);
            this.listView_counter.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_counter_ItemDrag);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.listView_sci);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // listView_sci
            // 
            resources.ApplyResources(this.listView_sci, "listView_sci");
            this.listView_sci.LargeImageList = this.imageList1;
            this.listView_sci.MultiSelect = false;
            this.listView_sci.Name = "listView_sci";
            this.listView_sci.UseCompatibleStateImageBehavior = false;
            this.listView_sci.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMousClick);
            this.listView_sci.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_sci_ItemDrag);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.listView_operation);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // listView_operation
            // 
            resources.ApplyResources(this.listView_operation, "listView_operation");
            this.listView_operation.LargeImageList = this.imageList1;
            this.listView_operation.MultiSelect = false;
            this.listView_operation.Name = "listView_operation";
            this.listView_operation.UseCompatibleStateImageBehavior = false;
            this.listView_operation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMousClick);
            this.listView_operation.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_operation_ItemDrag);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.listView_string);
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // listView_string
            // 
            resources.ApplyResources(this.listView_string, "listView_string");
            this.listView_string.LargeImageList = this.imageList1;
            this.listView_string.MultiSelect = false;
            this.listView_string.Name = "listView_string";
            this.listView_string.UseCompatibleStateImageBehavior = false;
            this.listView_string.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMousClick);
            this.listView_string.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_string_ItemDrag);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.listView_other);
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // listView_other
            // 
            resources.ApplyResources(this.listView_other, "listView_other");
            this.listView_other.LargeImageList = this.imageList1;
            this.listView_other.MultiSelect = false;
            this.listView_other.Name = "listView_other";
            this.listView_other.UseCompatibleStateImageBehavior = false;
            this.listView_other.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMousClick);
            this.listView_other.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_other_ItemDrag);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerInquireStartup
            // 
            this.timerInquireStartup.Interval = 200;
            this.timerInquireStartup.Tick += new System.EventHandler(this.timerInquireStartup_Tick);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // EditPrgTopMostButton
            // 
            this.EditPrgTopMostButton.BackColor = System.Drawing.Color.Cyan;
            resources.ApplyResources(this.EditPrgTopMostButton, "EditPrgTopMostButton");
            this.EditPrgTopMostButton.Name = "EditPrgTopMostButton";
            this.EditPrgTopMostButton.UseVisualStyleBackColor = false;
            this.EditPrgTopMostButton.Click += new System.EventHandler(this.EditPrgTopMostButton_Click);
            // 
            // mdiClientController1
            // 
            this.mdiClientController1.AutoScroll = false;
            this.mdiClientController1.ParentForm = this;
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.EditPrgTopMostButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.MainForm_QueryContinueDrag);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_file;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_new;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_open;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_save;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_save_as;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_exit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_windows;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_cascade;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tile_vertically;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_tools;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_option;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_help;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_about;
        /// <summary>
        /// Extended tool strip created with ClickThrough on, so a click on an inactive window can
        /// reach its buttons.
        /// </summary>
        public ToolStripEx toolStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.ListView listView_io;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        public System.Windows.Forms.ListView listView_other;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Periodic tick forwarded to the event manager until termination.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.ListView listView_axis;
        public System.Windows.Forms.ListView listView_ad;
        public System.Windows.Forms.ListView listView_da;
        public System.Windows.Forms.ListView listView_counter;
        public System.Windows.Forms.ListView listView_operation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_open;
        private System.Windows.Forms.ToolStripButton toolStripButton_save_as;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton toolStripButton_hand_mode;
        private System.Windows.Forms.ToolStripButton toolStripButton_new;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_edit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_view;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_cut;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_copy;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_paste;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_delete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_reset_zoom;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_zoom_in;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_zoom_out;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_fit_content;
        public System.Windows.Forms.ToolStripButton toolStripButton_connector_mode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_close_all;
        public System.Windows.Forms.ToolStripButton toolStripButton_selection_mode;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_debug;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_delete_all_breakpoints;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_grid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_undo;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_redo;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// Bound to this form in InitializeComponent with AutoScroll off, for the form's MDI client
        /// area.
        /// </summary>
        private MdiClientController mdiClientController1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_add_all_parts;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_test;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_run_auto_test;
        private System.Windows.Forms.ToolStripButton toolStripButtonTopMost;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        public System.Windows.Forms.ToolStripButton toolStripButton_save;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_snap_lines;
        private System.Windows.Forms.TabPage tabPage8;
        public System.Windows.Forms.ListView listView_sci;
        private System.Windows.Forms.TabPage tabPage9;
        public System.Windows.Forms.ListView listView_string;
        /// <summary>
        /// One-shot timer with a 200 ms interval; it is restarted at the end of Load.
        /// </summary>
        private System.Windows.Forms.Timer timerInquireStartup;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        /// <summary>
        /// Surface the modified-program banner scrolls on. It is hidden in Load, shown by
        /// Callback_Edit and hidden by Callback_ResetEdit.
        /// </summary>
        protected System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Shown and hidden together with pictureBox1. Its click forwards to EditPrgTopMost.
        /// </summary>
        private System.Windows.Forms.Button EditPrgTopMostButton;
        private System.Windows.Forms.ToolStripButton toolStripButton_save_all;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        public System.Windows.Forms.ToolStripButton toolStripButton_copy;
        public System.Windows.Forms.ToolStripButton toolStripButton_cut;
        public System.Windows.Forms.ToolStripButton toolStripButton_paste;
        public System.Windows.Forms.ToolStripButton toolStripButton_delete;
        public System.Windows.Forms.ToolStripButton toolStripButton_undo;
        public System.Windows.Forms.ToolStripButton toolStripButton_redo;
        private System.Windows.Forms.ToolStripButton toolStripButton_reset_zoom;
        private System.Windows.Forms.ToolStripButton toolStripButton_zoom_out;
        private System.Windows.Forms.ToolStripButton toolStripButton_zoom_in;
        public System.Windows.Forms.ToolStripButton toolStripButton_fit_content;
        /// <summary>
        /// Zoom selector whose selection change and Enter key both forward to MainToolChanged. Its
        /// items come from the form's resources.
        /// </summary>
        public System.Windows.Forms.ToolStripComboBox toolStripComboBox_zoom;
        public System.Windows.Forms.ToolStripButton toolStripButton_snap_lines;
        public System.Windows.Forms.ToolStripButton toolStripButton_grid;
        private System.Windows.Forms.ToolStripButton toolStripButton_cascade;
        private System.Windows.Forms.ToolStripButton toolStripButton_tile_vertically;
        private System.Windows.Forms.ToolStripButton toolStripButton_search;
        public System.Windows.Forms.ToolStripButton toolStripButton_replace;
        private System.Windows.Forms.ToolStripButton toolStripButton_option;
        private System.Windows.Forms.ToolStripButton toolStripButton_delete_all_breakpoints;
        /// <summary>
        /// Toolbar button that raises evh_Maximize. Its text and image are swapped by
        /// SetMaximizeButtonImage and SetMinimizeButtonImage.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonMaxmize;
        private System.Windows.Forms.Splitter splitter1;
        #endregion
    }
}
