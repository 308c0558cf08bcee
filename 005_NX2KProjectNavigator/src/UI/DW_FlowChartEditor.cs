/*
 * Hosts an in-process flowchart editor form inside a docking window by reparenting it with
 * SetParent into an MdiClient that fills myPanel. The host mirrors the editor's title, relays its
 * own size to it, and reacts to its maximize and modified notifications. Init must run before
 * SetFlowChartEditor and before any resize, since it creates the MdiClient and stores the message
 * delegate that SizeChanged uses. A user close is postponed: it is cancelled,
 * ClosingFlowChartEditor is raised, and EndTimer polls until the editor form is gone, then closes
 * again with m_closedFlag set so the second attempt passes. Maximizing floats the window over the
 * primary screen, and restoring docks it back as a document.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using WeifenLuo.WinFormsUI.Docking;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_FlowChartEditor : DW_Base
    {
        // フローチャートエディターの正式プロセス名(chgEditorSize.batのPROCESSNAME与えられているもの)
        private const string EDITOR_PROC_NAME = "flowchart_editor";

        // 編集プロセスのイベント受け取り用デリゲート
        public delegate void delgSendMessageEventHandler(string trgtName, string msg);

        /// <summary>
        /// 埋め込むフローチャートエディターのウィンドウ
        /// </summary>
        private fe.MainForm frm_FlowChartEditor;

        /// <summary>
        /// 終了フラグ
        /// </summary>
        private bool m_closedFlag;

        /// <summary>
        /// 埋めこませるウィンドウ用コンテナ
        /// </summary>
        private MdiClient m_mdiClient;

        /// <summary>
        /// 外部プロセスからの参照用プロセス
        /// </summary>
        private static Process m_editorProcess;

        /// <summary>
        /// エディタのウィンドウハンドル
        /// </summary>
        private IntPtr m_editorMainHandle;

        /// <summary>
        /// システム終了要求フラグ
        /// </summary>
        private bool m_sysFinClose;

        /// <summary>
        /// エディタを閉じるときに、他のDW_Modules_Editor_Procの変数に通知するデリゲート
        /// </summary>
        public event EventHandler ClosingFlowChartEditor;

        /// <summary>
        /// システム終了要求あり
        /// </summary>
        public bool SysFinClose { get { return m_sysFinClose; } set { m_sysFinClose = value; } }

        /// <summary>
        /// フローチャートエディターへのメッセージ送信イベント
        /// </summary>
        private event delgSendMessageEventHandler evh_SendMessageToEditor;

        /// <summary>
        /// 最大化有効
        /// </summary>
        private bool m_maximizeFlag;

        /// <summary>
        /// 本ウインドウ最大化時Size保持用
        /// </summary>
        private Size m_wndSizeMaximize;

        /// <summary>
        /// アイコン点滅状態
        /// </summary>
        private bool m_iconFlag = false;

        public DW_FlowChartEditor()
        {
            InitializeComponent();

            // Subscribed here, so any change into Float, including the one Maximize makes, arms
            // SizeChangeTimer.
            this.DockStateChanged += new EventHandler(DW_FlowChartEditor_DockStateChanged);

            // ウインドウ最大化ステータス初期化
            m_maximizeFlag = false;

            // Viewの最大化アイコンを設定
            if (frm_FlowChartEditor != null)
                frm_FlowChartEditor.SetMaximizeButtonImage();

            // ウインドウ最大化時の Size を保持
            m_wndSizeMaximize = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
        }

        /// <summary>
        /// DockStateChanged
        /// 画面を 「 Float ⇒ 最大化」 で表示
        /// </summary>
        private void DW_FlowChartEditor_DockStateChanged(object sender, EventArgs e)
        {
            // The resize is left to SizeChangeTimer, which runs on a later tick of the message
            // loop, after the dock state change has been handled.
            if (this.DockState == DockState.Float)
            {
                // Timer を「 Float ⇒ 最大化 」へ
                SizeChangeTimer.Enabled = true;
            }
        }

        public void Init(delgSendMessageEventHandler evhSendMessage)
        {
            // デリゲートを登録
            this.evh_SendMessageToEditor = evhSendMessage;

            // 埋めこませるウィンドウ用コンテナを作成
            m_mdiClient = new MdiClient();
            // This container's handle becomes the editor window's parent, and its client size is
            // the one reported to the editor in SizeChanged.
            m_mdiClient.Parent = myPanel;
            m_mdiClient.Dock = DockStyle.Fill;

            // このウインドウが閉じられたときのイベント
            FormClosing += new FormClosingEventHandler(formClosingEventHandler);
            this.Disposed += new EventHandler(disposedEventHandler);

            // 終了フラグ
            m_closedFlag = false;

            // While SysFinClose stays false, EndTimer closes this window itself once the editor
            // has gone.
            m_sysFinClose = false;
        }

        /// <summary>
        /// m_mdiClient を親とし、子として各エディタの frm を配置
        /// </summary>
        public IntPtr SetFlowChartEditor(Process editorProcess, DockPanel parentDockPanel, ref fe.MainForm frm)
        {

            // The editor form is reparented into the container first, and the cascade layout is
            // applied afterwards.
            SetEditorInDW(editorProcess, m_mdiClient, ref frm);

            //コンテナのウィンドウが最初から最大化された状態で開く
            m_mdiClient.LayoutMdi(MdiLayout.Cascade);

            // The editor form's handle, also kept for DispTimer to read the title from.
            return m_editorMainHandle;
        }

        /// <summary>
        /// 親プロセスを指定したウィンドウの子プロセスとして表示させるエディタを埋め込ませる
        /// </summary>
        private void SetEditorInDW(Process _editorProcess, MdiClient _mc, ref fe.MainForm frm)
        {
            // 外部プロセスからの参照用にプロセス保持
            m_editorProcess = _editorProcess;

            // ウィンドウ参照を保持
            frm_FlowChartEditor = frm;

            // ウィンドウイベント登録
            frm_FlowChartEditor.evh_Maximize += new fe.MainForm.dlgMaximize(this.Maximize);
            // m_editorProcess is static, so every instance shares the process passed in most
            // recently. The maximize event toggles this window through Maximize, and the modified
            // event drives the icon blinking in ModifiedNotice.
            frm_FlowChartEditor.evh_ModifiedNotice += new fe.MainForm.dlgModifiedNotice(this.ModifiedNotice);

            // ウィンドウ表示
            frm.Show();

            // ウィンドウ親の設定
            SetParent(frm.Handle, m_mdiClient.Handle);

            // ウィンドウのハンドルを保持
            m_editorMainHandle = frm.Handle;

        }

        /// <summary>
        /// システム終了時ユーザプログラム保存用
        /// </summary>
        public void SaveAllPrg()
        {
            // Requires SetFlowChartEditor to have stored the editor form first.
            frm_FlowChartEditor.SaveAllPrg();
        }

        private void formClosingEventHandler(object sender, FormClosingEventArgs e)
        {
            // Only a user close made before the editor has gone is intercepted. Other close
            // reasons, and the second Close issued by EndTimer after m_closedFlag is set, go
            // through.
            if (e.CloseReason == CloseReason.UserClosing && !m_closedFlag)
            {
                this.ClosingFlowChartEditor(this, new EventArgs());

                // 埋めこまれる相手が終了していない場合は、猶予を持たせて終了
                e.Cancel = true;
                // EndTimer has no Interval set in the designer, so it ticks at the Windows Forms
                // default of 100 ms until the editor form is hidden, disposed or cleared.
                EndTimer.Enabled = true;
            }
        }

        private void disposedEventHandler(object sender, EventArgs e)
        {
        }

        private void DW_FlowChartEditor_SizeChanged(object sender, EventArgs e)
        {
            // Any resize counts as leaving the maximized state and resets the editor's button to
            // the maximize image; Maximize and SizeChangeTimer set the flag again after their own
            // resize.
            m_maximizeFlag = false;
            if (frm_FlowChartEditor != null)
                frm_FlowChartEditor.SetMaximizeButtonImage();

            string sndMsg = "SizeChanged ";
            Size mdiClientSize = m_mdiClient.ClientSize;
            // Sent with the editor's process name as target, e.g. "SizeChanged 800,600" for an 800
            // by 600 container client area.
            sndMsg = sndMsg + mdiClientSize.Width.ToString() + "," + mdiClientSize.Height.ToString();

            // エディターへ要求を通知
            evh_SendMessageToEditor(EDITOR_PROC_NAME, sndMsg);

            // エディタのウィンドウの親をm_mdiClientに再設定
            try
            {
                // The editor form is detached from and reattached to the container after every
                // resize; an exception is written to the console and otherwise ignored.
                if (frm_FlowChartEditor != null)
                {
                    // 親設定を解除
                    SetParent(frm_FlowChartEditor.Handle, (IntPtr)0);

                    // 設定しなおす
                    SetParent(frm_FlowChartEditor.Handle, m_mdiClient.Handle);
                }
            }
            catch (Exception mes)
            {
                Console.WriteLine(mes.Message);
            }
        }


        /// <summary>
        /// 親プロセスのイベントにより、子プロセスへ終了通知が来てから親プロセスを終了する
        /// 何らかの理由でプロセスの強制終了ができなかったときに使用
        /// </summary>
        private void EndTimer_Tick(object sender, EventArgs e)
        {
            // 終了確認用フラグ
            bool existFlag = false;

            // The editor counts as running only while its form exists, is not disposed and is
            // visible, so hiding it is enough to end the wait.
            if (frm_FlowChartEditor != null && !frm_FlowChartEditor.IsDisposed && frm_FlowChartEditor.Visible)
            {
                existFlag = true;
            }

            // エディタが終了している場合は、本ウインドウを閉じる
            if (existFlag == false)
            {
                frm_FlowChartEditor.Dispose();
                frm_FlowChartEditor = null;
                System.GC.Collect();

                EndTimer.Enabled = false;
                // With the flag set, the Close below passes formClosingEventHandler without being
                // cancelled again.
                m_closedFlag = true;
                // During system shutdown this window is not closed here; closing is left to the
                // code that set SysFinClose.
                if (!m_sysFinClose)
                {
                    this.Close();
                }
            }
        }

        #region Timerイベント

        // プロセスを監視して、Titleを取ってくるために監視
        private void DispTimer_Tick(object sender, EventArgs e)
        {
            // DispTimer is enabled from the designer and polls at the 100 ms default; nothing
            // happens until an editor handle has been stored.
            if (m_editorMainHandle != System.IntPtr.Zero)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(100);
                // At most 99 characters of the title fit into the 100-character buffer.
                GetWindowText(m_editorMainHandle, sb, sb.Capacity);

                // The bare editor title carries no document name, so the window shows the fixed
                // text; otherwise the prefix is removed, e.g. "Flowchart Editor - Task1" shows
                // "Task1".
                if (sb.ToString() == "Flowchart Editor")
                {
                    this.Text = Msg.ユーザプログラム;
                }
                else
                {
                    this.Text = sb.ToString().Replace("Flowchart Editor - ", "");
                }
            }
        }

        // Sizeを画面一杯に
        private void SizeChangeTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first, so each arming of this 10 ms timer resizes only once.
            SizeChangeTimer.Enabled = false;

            int x, y;

            y = Screen.PrimaryScreen.Bounds.Height;
            x = Screen.PrimaryScreen.Bounds.Width;
            // Covers the whole primary screen from (0, 0), for example 1920 by 1080 on a display
            // of that size.
            this.FloatAt(new Rectangle(new Point(0, 0), new Size(x, y)));

            SetFormStyle();

            // Set after FloatAt and SetFormStyle: a SizeChanged raised by that resize clears the
            // flag, and setting it afterwards keeps the window marked as maximized.
            m_maximizeFlag = true;
            if (frm_FlowChartEditor != null)
                frm_FlowChartEditor.SetMinimizeButtonImage();
        }
        #endregion

        #region Virtual処理

        private void DW_FlowChartEditor_LocationChanged(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 最大化
        /// </summary>
        /// <returns>
        ///     true:最大化成功
        ///     false:最大化失敗
        /// </returns>
        private bool Maximize()
        {
            // Runs through the editor's maximize event and toggles between floating full screen
            // and docked as a document. It returns true only on the maximize branch; the restore
            // branch also returns false.
            bool ret = false;

            // 表示制御
            if (!m_maximizeFlag)
            {
                // This change to Float also raises DockStateChanged, which arms SizeChangeTimer,
                // so the full-screen float is repeated on its next tick.
                this.DockState = DockState.Float;

                // ウインドウサイズをセット 
                int x, y;
                y = Screen.PrimaryScreen.Bounds.Height;
                x = Screen.PrimaryScreen.Bounds.Width;
                this.FloatAt(new Rectangle(new Point(0, 0), new Size(x, y)));
                SetFormStyle();
                // Set after the resize for the same reason as in SizeChangeTimer_Tick, so that a
                // SizeChanged raised during FloatAt cannot leave it false.
                m_maximizeFlag = true;

                if (frm_FlowChartEditor != null)
                    frm_FlowChartEditor.SetMinimizeButtonImage();
                ret = true;
            }
            else
            {
                this.DockState = DockState.Document;
                m_maximizeFlag = false;
                if (frm_FlowChartEditor != null)
                    frm_FlowChartEditor.SetMaximizeButtonImage();
            }
            return ret;
        }

        private void DW_FlowChartEditor_Load(object sender, EventArgs e)
        {

        }

        #region アイコン点滅

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private extern static bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Window の親を 指定したウィンドウに設定
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        // ウィンドウタイトルとのMatch用
        [DllImport("user32.dll")]
        private static extern int GetWindowText(IntPtr hWnd, System.Text.StringBuilder lpStr, int nMaxCount);

        // タイマーイベント（アイコン点滅）
        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 runs every 500 ms while there are unsaved changes and alternates the two
            // icons, so one full blink takes one second.
            string strTitle = this.Text;
            this.Text = this.Text + " ";        // Write process may
            if (m_iconFlag)
            {
                m_iconFlag = false;
                this.Icon = global::NX2K_Project_Navigator.Properties.Resources.flow_chart_edit;
            }
            else
            {
                m_iconFlag = true;
                this.Icon = global::NX2K_Project_Navigator.Properties.Resources.flow_chart_edit2;
            }
            // The replaced icon is not destroyed here: its handle belongs to the Icon object, which
            // releases it itself.
            this.Text = strTitle;                // restore.
        }

        /// <summary>
        /// ユーザプログラム更新あり
        /// </summary>
        /// <param name="modified">
        ///     true:ユーザプログラム更新あり
        ///     false:ユーザプログラム更新なし
        /// </param>
        private void ModifiedNotice(bool modified)
        {
            if (modified)
            {
                // Reset so that the first tick after enabling shows flow_chart_edit2.
                m_iconFlag = false;
                timer1.Enabled = true;
            }
            else
            {
                // When the changes are gone, blinking stops and the normal icon is put back, with
                // the same title save and restore as in timer1_Tick.
                timer1.Enabled = false;
                string strTitle = this.Text;
                this.Text = this.Text + " ";        // Write process may
                this.Icon = global::NX2K_Project_Navigator.Properties.Resources.flow_chart_edit;
                this.Text = strTitle;                // restore.
            }
        }

        #endregion

        /// <summary>
        /// Holds the window title shown when the editor's own title carries no document name.
        /// </summary>
        private static class Msg
        {
            // ドキュメント・ウィンドウ用文字列       2014.12.17
            public const string ユーザプログラム = "ユーザプログラム";
        }
    }
}
