/*
 * Main window of the project navigator. It builds the docking tool windows and a ProjectManager,
 * passes menu and toolbar commands to that manager, and shows the manager's state back in the UI.
 * When started with "-test" and an existing .nx2kprj path, it skips the UI, compiles that project
 * and closes once the compiler is back in STANDBY. In normal use, WinForms timers drive it:
 * StepTimer calls m_projectManager.Step(), InterlockTimer enables or disables every command from
 * the manager's states, and DispMessageTimer and DispTimer copy messages and unit state into the
 * windows. Closing is staged: FormClosing cancels itself, a worker thread checks for unsaved
 * changes, ClosingProc asks, saves and starts the manager's finish steps, and FinWaitTimer calls
 * Close again once they reach FIN.
 */
using FormInquireStartup = fe.FormInquireStartup;
using NX2K_Project_Navigator.Const;
using NX2K_Project_Navigator.Search;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using WeifenLuo.WinFormsUI.Docking;
using ApplicationInfo;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// MDI container form whose client area is a DockPanel holding the tool windows. KeyPreview is
    /// on, so key presses reach MainForm_KeyPress before the focused control sees them. Almost
    /// every handler here reads or drives m_projectManager, which must exist before any timer tick
    /// or event runs.
    /// </summary>
    public class MainForm : Form
    {
        #region サブクラス
        #region サブクラス → プロジェクトの編集状況
        /// <summary>
        /// Result of the modification check run on a worker thread during closing. UNDEFINE means
        /// the check has not finished yet, and ClosingProcTimer_Tick keeps polling for as long as
        /// the flag holds it.
        /// </summary>
        private enum PROJECT_MODIFIED
        {
            MODIFIED,
            NON_MODIFIED,
            UNDEFINE
        }
        #endregion
        #region サブクラス → プロジェクト別名保存時の確認
        /// <summary>
        /// Records which action is waiting for the flow chart editor's "ModifiedRes" reply. WndProc
        /// reads it when the reply arrives, to decide whether to start debugging, save, open
        /// save-as, or continue closing the application.
        /// </summary>
        private enum CONFIRM_MODIFIED
        {
            START_DEBUG,
            SAVE_PRJ,
            SAVEAS_PRJ,
            END_APP
        }
        #endregion
        #region サブクラス → 定数
        /// <summary>
        /// User-facing text in one place. Constants whose names end in 前 or 後 are a prefix and a
        /// suffix placed around a network name, file name or address, e.g. prefix + pc.NetName +
        /// suffix.
        /// </summary>
        private static class Msg
        {
            public const string プロジェクトを開きます                      = "プロジェクトを開きます…";
            public const string プロジェクトを開きました                     = "プロジェクトを開きました";
            public const string プロジェクトの保存中です                     = "プロジェクトの保存中です…";
            public const string プロジェクトを保存しました                   = "プロジェクトを保存しました";
            public const string NXFitを終了します                       = "NX-Fitを終了します…";

            public const string プロジェクトは変更されています保存しますか    = "プロジェクトは変更されています。保存しますか？";
            public const string 確認                                     = "確認";
            
            public const string ユニットのIPアドレスを何々へ変更します前    = "ユニットのIPアドレスを ";
            public const string ユニットのIPアドレスを何々へ変更します後    = " へ変更します";
            public const string PCネットワーク何何からユニットへ接続試行を開始します前 = "PCネットワーク\"";
            public const string PCネットワーク何何からユニットへ接続試行を開始します後 = "\"からユニットへ接続試行を開始します";
            public const string ユニットのIPアドレスを何々へ変更できませんでした前     = "ユニットのIPアドレスを ";
            public const string ユニットのIPアドレスを何々へ変更できませんでした後     = " へ変更できませんでした";
            public const string ユニットのIPアドレス変更結果失敗                       = "ユニットのIPアドレス変更結果：失敗";
            public const string ユニットのIPアドレス変更を終了します                    = "ユニットのIPアドレス変更を終了します";

            public const string ユニットのIPアドレス書き換えに成功しました    = "ユニットのIPアドレス書き換えに成功しました";

            public const string ユニットのサブネットマスクを何々へ変更します前  = "ユニットのサブネットマスクを ";
            public const string ユニットのサブネットマスクを何々へ変更します後  = " へ変更します前";
            public const string ユニットのIPアドレス書き換えに失敗しました      = "ユニットのIPアドレス書き換えに失敗しました";

            public const string ユニットのサブネットマスク変更に成功しました    = "ユニットのサブネットマスク変更に成功しました";
            public const string 書き換え結果成功                            = "書き換え結果成功";

            public const string ユニットのサブネットマスク変更に失敗しました    = "ユニットのサブネットマスク変更に失敗しました";
            public const string 書き換え結果失敗                            = "書き換え結果：失敗";

            public const string ユニットのIPアドレス変更に成功しましたNX2Kを再起動して下さい = "ユニットのIPアドレス変更に成功しました。NX2Kを再起動して下さい。";

            public const string 何々をユニット接続ネットワーク設定に変更しました前 = "\"";
            public const string 何々をユニット接続ネットワーク設定に変更しました後 = "\"をユニット接続ネットワーク設定に変更しました";
            public const string テスト接続を開始します                = "テスト接続を開始します";
            public const string 何々をユニット接続ネットワーク設定に変更します前 = "\"";
            public const string 何々をユニット接続ネットワーク設定に変更します後 = "\"をユニット接続ネットワーク設定に変更します";
            public const string 何々をユニット接続ネットワーク設定に変更できませんでした前  = "\"";
            public const string 何々をユニット接続ネットワーク設定に変更できませんでした後  = "\"をユニット接続ネットワーク設定に変更できませんでした";
            public const string テスト接続失敗                       = "テスト接続：失敗";
            public const string テスト接続を終了します                = "テスト接続を終了します";

            public const string 接続試行結果            = "接続試行結果 :";
            public const string 成功                   = "成功";
            public const string 失敗                   = "失敗";

            public const string ダウンロード                = "ダウンロード";
            public const string プロジェクトをダウンロードします = "プロジェクトをダウンロードします。";
            public const string よろしいですか               = "よろしいですか？";
            public const string はい                       = "はい";
            public const string いいえ                      = "いいえ";
            public const string アップロード用データを含める   = "アップロード用データを含める";

            public const string 現在接続しているユニット構成をプロジェクトに取り込みます = "現在、接続しているユニット構成をプロジェクトに取り込みます。";
            public const string 警告 = "警告";
            public const string エラー = "エラー";

            public const string プロジェクトを新規作成する前にユーザプログラムエディタを閉じて下さい = "プロジェクトを新規作成する前にユーザプログラムエディタを閉じて下さい";

            public const string 新規作成 = "新規作成";

            public const string プロジェクトファイルnx2k = "プロジェクト ファイル (*.nx2k)|*.nx2k";

            public const string 別名保存したプロジェクトを開けませんでした          = "別名保存したプロジェクトを開けませんでした ";
            public const string 別名保存に失敗しました = "別名保存に失敗しました";
            public const string 保存フォルダにdプロジェクト名と同一のプロジェクトファイル何々があります前 = "保存フォルダにdプロジェクト名と同一のプロジェクトファイル\"";
            public const string 保存フォルダにdプロジェクト名と同一のプロジェクトファイル何々があります後 = "\"があります";
            public const string 上書きしますか = "上書きしますか？";
            public const string 情報            = "情報";

            public const string プロジェクトが保存されていませんドキュメントを生成する前に保存しますか = "プロジェクトが保存されていません。ドキュメントを生成する前に保存しますか？";
            public const string PDFファイル                = "PDFファイル";
            public const string すべてのファイル               = "すべてのファイル";
            public const string ドキュメントの保存先を選択して下さい = "ドキュメントの保存先を選択して下さい";

            public const string ドキュメント生成を開始します = "ドキュメント生成を開始します";
            public const string ドキュメントを生成しました   = "ドキュメントを生成しました";
            public const string ドキュメント作成に失敗しました = "ドキュメント作成に失敗しました。";

            public const string プロジェクトファイルが開けません = "プロジェクトファイルが開けません";

            public const string 書き込み保護の解除 = "書き込み保護の解除";
            public const string 書き込み保護の設定 = "書き込み保護の設定";
            public const string 初期設定           = "初期設定";

            public const string アップロード               = "アップロード";
            public const string プロジェクトをアップロードします = "プロジェクトをアップロードします。";

            public const string 接続に失敗しました = "接続に失敗しました。";

            public const string 名前を付けて保存 = "名前を付けて保存";

            public const string ユーザプログラムが編集中ですユーザプログラムを保存してください = "ユーザプログラムが編集中です。ユーザプログラムを保存してください。";

            public const string 非常停止状態 = "非常停止状態";
            public const string 正常         = "正常";
            public const string システムリセットを実行します = "システムリセットを実行します";

            public const string プロジェクトのユニット数と実際に接続しているユニット数が一致しないためダウンロードできません = "プロジェクトのユニット数と実際に接続しているユニット数が一致しないためダウンロードできません";
        }
        #endregion
        #endregion
        #region メンバ変数
        /// <summary>
        /// Win32 message id for WM_COPYDATA. SendMessage uses it to pass strings to the editor
        /// window, and WndProc uses it to recognise strings the editor sends back.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;
        private const string OPENNIG_PROJECT = "プロジェクトを開きます…";
        private const string OPENED_PROJECT = "プロジェクトを開きました";
        public const string MSG_SAVE_PROJECT_START = "プロジェクトの保存中です…";
        public const string MSG_SAVE_PROJECT = "プロジェクトを保存しました";
        /// <summary>
        /// Path relative to ProjectManager.ExePath. ClosingProc writes the dock layout to this
        /// file, and initUI reads it on the next start; when the file is missing or cannot be
        /// loaded, the default layout is built instead.
        /// </summary>
        public const string CONFIG_FILE_PATH = "Param/project_navigator.conf";
        // <summary>
        /// デザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStripBar;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripStatusLabel tsStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem toolBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiInitSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinMonitorDebugger;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinConsole;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinUserMemory;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinUserTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateDoc;
        private System.Windows.Forms.ToolStripMenuItem debugMenu;
        private System.Windows.Forms.ToolStripMenuItem ConnectNx2kToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DisconnectNx2kToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiDebugRun;
        private System.Windows.Forms.ToolStripMenuItem tsmiCompile;
        private System.Windows.Forms.ToolStripMenuItem tsmiDownload;
        private System.Windows.Forms.ToolStripMenuItem UploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DiscompileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinInit;
        private System.Windows.Forms.ToolStripButton tsbConnectNx2k;
        private System.Windows.Forms.ToolStripButton tsbCompile;
        private System.Windows.Forms.ToolStripButton tsbUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton tsbDiscompile;
        private System.Windows.Forms.ToolStripButton tsbDownload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbDebugStop;
        private System.Windows.Forms.ToolStripButton tsbDebugPause;
        private System.Windows.Forms.ToolStripButton tsbDebugRun;
        private System.Windows.Forms.ToolStripButton tsbDebugStepRun;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton tsbUserTimerEdit;
        private System.Windows.Forms.ToolStripButton tsbUserMemoryEdit;
        private System.Windows.Forms.ToolStripButton tsbDisconnectNx2k;
        public WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinflowChartEditer;
        /// <summary>
        /// Enabled by ClosingProc after the manager's finish steps start. It polls FinProcStep
        /// until FIN and then performs the final Close.
        /// </summary>
        private System.Windows.Forms.Timer FinWaitTimer;
        /// <summary>
        /// Enabled at start; each tick moves pending messages from the manager and from
        /// m_logMessage into the console.
        /// </summary>
        private System.Windows.Forms.Timer DispMessageTimer;
        private System.Windows.Forms.ToolStripButton tsbFlowChartEditor;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinNavi;
        /// <summary>
        /// Enabled at start; each tick runs Interlock so that every command's Enabled state follows
        /// the current connection, compile and closing states.
        /// </summary>
        private System.Windows.Forms.Timer InterlockTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbCreateDoc;
        private System.Windows.Forms.ToolStripMenuItem UnitStateToolStripMenuItem;
        /// <summary>
        /// Enabled at start; each tick updates the unit state and alarm text in the unit state
        /// monitor and alarm history windows.
        /// </summary>
        private System.Windows.Forms.Timer DispTimer;
        private System.Windows.Forms.ToolStripButton SysResetToolStripButton;
        private System.Windows.Forms.ToolStripButton tsbDownloadStop;
        private System.Windows.Forms.ToolStripMenuItem DownloadStopToolStripMenuItem;
        /// <summary>
        /// Started by UpdateAlarmList and stopped once the manager's alarm history request is back
        /// in STAMDBY.
        /// </summary>
        private System.Windows.Forms.Timer WaitGetAlarmHistoryTimer;
        private System.Windows.Forms.ToolStripMenuItem ファームウェア更新ToolStripMenuItem;
        /// <summary>
        /// Started by FormClosing; it waits for the modification-check thread to set
        /// m_isModifiedProjectFlag before ClosingProc runs.
        /// </summary>
        private System.Windows.Forms.Timer ClosingProcTimer;
        private System.Windows.Forms.ToolStripButton tsbUserStringMemoryEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinUserStringMemory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem protectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ReadOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeProtectModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePassToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiDebugStop;
        private System.Windows.Forms.ToolStripProgressBar tsProgressBar;
        private System.Windows.Forms.ToolStripMenuItem tsmiNetConf;
        private System.Windows.Forms.ToolStripButton tsbNetConf;
        private System.Windows.Forms.ToolStripMenuItem tsmiNx2kIPReconfig;
        private System.Windows.Forms.ToolStripMenuItem tsmiNetConfWizard;
        private System.Windows.Forms.ToolStripMenuItem tsmiNetConfDetail;
        /// <summary>
        /// Toggles the initial setting window's title every 500 ms to make it flash; the count is
        /// set in Navigating_InitSetting.
        /// </summary>
        private System.Windows.Forms.Timer FlashInitSettingWindowTimer;
        private System.Windows.Forms.ToolStripMenuItem SetMacAdrToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WriteValidationCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbSearchUM;
        private System.Windows.Forms.ToolStripMenuItem tsmiGetBoardData;
        private System.Windows.Forms.ToolStripButton tsbGetBoardData;
        private System.Windows.Forms.ToolStripMenuItem tsmiWinSearchUM;
        private System.Windows.Forms.ToolStripMenuItem tsmiSysReset;
        private System.Windows.Forms.ToolStripMenuItem tsmiDebugStepRun;
        /// <summary>
        /// One-shot 10 ms timer. It runs saveAsPrj after the editor replies, so the save-as dialog
        /// opens after WndProc has returned instead of inside it.
        /// </summary>
        private System.Windows.Forms.Timer SaveAsPrjTimer;
        /// <summary>
        /// One-shot 300 ms timer started by ConnectNX2K; its tick starts the actual debug
        /// connection.
        /// </summary>
        private System.Windows.Forms.Timer StartConnectTimer;
        /// <summary>
        /// Its tick creates and shows the navigation dialog FormNaviBase and wires its events to
        /// this form.
        /// </summary>
        private System.Windows.Forms.Timer NaviTtimer;
        private System.Windows.Forms.Timer StepTimer2;
        /// <summary>
        /// One-shot timer. StepTimer_Tick starts it after a monitor timeout so that the modal
        /// network selection dialog opens outside the step tick.
        /// </summary>
        private System.Windows.Forms.Timer ShowSelectNetworkTimer;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AllDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EtherTimeoutEnableToolStripMenuItem;

        #region プロジェクトマネージャインスタンス
        /// <summary>
        /// Central model and controller. Every command handler and timer tick here reads its states
        /// (MoniDebuggerState, CompilerState, FinProcStep, DownLoadState and others) or calls into
        /// it.
        /// </summary>
        private ProjectManager m_projectManager;
        #endregion
        #region DW_Console
        private DW_Console m_Console;
        #endregion
        #region DW_MonitorDebugger
        private DW_MonitorDebugger m_MonitorDebugger;
        #endregion
        #region DW_UserMemory
        private DW_UserMemory m_UM;
        /// <summary>
        /// Remembered position and size of the user memory window. It survives the window being
        /// closed, so a reopened window appears where the last floating one was.
        /// </summary>
        private UserMemoryUIInfo m_UM_UIInfo;
        #endregion
        #region DW_UserStringMemory
        private DW_UserStringMemory m_USM;
        /// <summary>
        /// Remembered layout of the user string memory window, used in the same way as m_UM_UIInfo.
        /// </summary>
        private WindowLayoutInfo m_USM_UIInfo;
        #endregion
        #region DW_UserTimer
        private DW_UserTimer m_UT;
        /// <summary>
        /// Remembered layout of the user timer window. It is written only when that window closes
        /// while floating.
        /// </summary>
        private WindowLayoutInfo m_UT_UIInfo;
        #endregion
        #region DW_Navigating
        private DW_Navigating m_Navigating;
        #endregion
        #region DW_InitSetting
        private DW_InitSetting m_InitSetting;
        #endregion
        #region DW_FlowChartEditor
        private DW_FlowChartEditor m_Editor;
        #endregion
        #region DW_Search
        private DW_Search m_searchBox;
        #endregion
        #region Frm_NetConf
        /// <summary>
        /// m_NetConfig is the detailed network settings dialog. m_Nx2kIPReConfig is the same form
        /// type built with the unit IP reconfiguration part shown, and ip_ChengeNX2KIPConfig and
        /// the set-IP completion handlers lock and unlock that instance.
        /// </summary>
        private Frm_NetConf m_NetConfig;
        private Frm_NetConf m_Nx2kIPReConfig;
        #endregion
        #region Frm_NetConfWizard
        private Frm_NetworkConfWizard m_NetConfWizard;
        #endregion
        #region Frm_NetSelect
        private Frm_NetSelect m_NetSelect;
        #endregion
        #region　プログレスバー
        /// <summary>
        /// Background worker started around each save. Its DoWork handlers are added and removed
        /// per save, and it can be cancelled through CancelAsync.
        /// </summary>
        private BackgroundWorker m_ProgressBarWorker;
        private System.Windows.Forms.Timer progressbarTimer;
        #endregion
        #region その他
        /// <summary>
        /// Used only in the compile-only run. It becomes true once a tick has seen the compiler in
        /// COMPILING, so the form is not closed before the compile has started.
        /// </summary>
        private bool isStartCompile;

        /// <summary>
        /// Created here and not by the designer because the compile-only path never calls
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer CompileCheckTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Shared by both start modes: 50 ms in the compile-only run and 30 ms in normal use. Its
        /// tick calls m_projectManager.Step().
        /// </summary>
        private System.Windows.Forms.Timer StepTimer = new System.Windows.Forms.Timer();
        private string m_specialStr = "";

        DW_UnitStateMonitor m_DW_UnitStateMonitor;

        DW_AlarmHistory m_DW_AlarmHistory;

        private WeifenLuo.WinFormsUI.Docking.DeserializeDockContent m_deserializeDockContent;

        /// <summary>
        /// Message hub for the console. Text boxes are registered with AddTextBox (the console and
        /// the network dialogs' consoles) and unregistered when their forms close.
        /// </summary>
        private NX2K_Project_Navigator.Log.LogMessage m_logMessage;

        /// <summary>
        /// Same field layout as the Win32 COPYDATASTRUCT: dwData is an application value, cbData is
        /// the byte count, and lpData points to the data. SendMessage and WndProc both marshal
        /// strings through it.
        /// </summary>
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public uint cbData;
            public IntPtr lpData;
        }
        /// <summary>
        /// Window handle returned by DW_FlowChartEditor.SetFlowChartEditor. While it is
        /// IntPtr.Zero, SendMessage sends nothing.
        /// </summary>
        private IntPtr flowEditorWinHandle = IntPtr.Zero;

        /// <summary>
        /// True while the application is closing. Interlock then disables nearly every command and
        /// the whole form; ClosingProc and the editor's reply clear it again when the close is
        /// cancelled.
        /// </summary>
        private bool m_formClosingFlag;
        /// <summary>
        /// When true, the next FormClosing passes through instead of starting the modification
        /// check. FinWaitTimer sets it after the finish steps, and MainForm_Load sets it when
        /// startup is cancelled.
        /// </summary>
        private bool m_formClosedFlag;
        /// <summary>
        /// Written by the worker thread started in FormClosing and read by ClosingProcTimer_Tick on
        /// the UI thread; UNDEFINE marks that the result is not ready.
        /// </summary>
        private PROJECT_MODIFIED m_isModifiedProjectFlag;
        private Thread m_isModifiedProjectThread;
        private CONFIRM_MODIFIED m_confirmModified;

        /// <summary>
        /// When false, FormClosing no longer asks the running editor whether its programs are
        /// modified. WndProc clears it before closing again, which stops the query from repeating.
        /// </summary>
        private bool m_checkEditorProcFlag;

        fe.MainForm frm_FlowChartEditor;

        /// <summary>
        /// Run state seen on the previous DispTimer tick. Starting at ERROR means a unit already in
        /// error at the first tick does not pop up the unit state monitor; only a change into ERROR
        /// does.
        /// </summary>
        NX2kConst.NX2K_RUN_STATE m_nx2kRunState_Last;

        /// <summary>
        /// Number of title flashes still to do for the initial setting window; counts down in
        /// FlashInitSettingWindowTimer_Tick.
        /// </summary>
        int m_initSettingWndFlashNum = 0;

        /// <summary>
        /// 0 when the next flash tick blanks the title, 1 when it restores the title.
        /// </summary>
        int m_initSettingWndFlashState = 0;

        /// <summary>
        /// Set when board data is requested with no project open. It lets ShowNewForm run even
        /// though the new-project button is disabled, skips closing the project in
        /// createNewProjectEventHandler, and makes that handler run GetBoardData once the project
        /// exists.
        /// </summary>
        private bool m_GetBoardDataProcFlag;

        private Option m_option;
        /// <summary>
        /// Copied into the editor form's StartupAsk when the editor window is created. The show
        /// paths set it true when the monitor/debugger is in STANDBY and false otherwise.
        /// </summary>
        private bool m_startupAsk;

        /// <summary>
        /// Navigation dialog, null until NaviTtimer fires. While it exists and its progress is not
        /// STANDBY, communication failures are reported to it with SetCommError instead of opening
        /// the network selection dialog.
        /// </summary>
        private FormNaviBase m_formNaviBase;

        /// <summary>
        /// Set by OpenProject_CmdLine when the startup dialog ends without New, Open or No-open.
        /// MainForm_Load then closes the form.
        /// </summary>
        private bool m_startupClose;

        [DllImport("shell32.dll")]
        public static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, StringBuilder pszPath);

        /// <summary>
        /// Overload that sends a COPYDATASTRUCT by reference, used for WM_COPYDATA. Win32
        /// SendMessage waits until the receiving window has processed the message.
        /// </summary>
        [DllImport("USER32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, ref COPYDATASTRUCT lParam);

        [DllImport("USER32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Set when the user chose not to save on exit. FinWaitTimer_Tick then calls
        /// SaveOnlyMoniList, so the only change kept is the monitor list.
        /// </summary>
        private bool m_finNotSaveFlag;
        /// <summary>
        /// Set when closing is requested while connected. FormClosing ends the debug session and
        /// cancels; NX2KDisconnect sees this flag and calls Close again.
        /// </summary>
        private bool m_endApp_WaitEndDebug;
        #endregion

        #endregion

        public bool StartupAsk
        {
            get { return m_startupAsk; }
            set { m_startupAsk = value; }
        }

        #region デザイナー
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Several menu items and toolbar buttons share one handler
        /// (tsmiShowWin_Click, toolStripButtons_Click, ShowNewForm, OpenProjectEventHandler), and
        /// that handler branches on the sender. DispMessageTimer, InterlockTimer and DispTimer are
        /// enabled here, so they start ticking once the message loop runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.protectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeProtectModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiInitSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinConsole = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinMonitorDebugger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinNavi = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinUserMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinSearchUM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinUserStringMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinUserTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinflowChartEditer = new System.Windows.Forms.ToolStripMenuItem();
            this.UnitStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiWinInit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNetConf = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNetConfWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNetConfDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNx2kIPReconfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ファームウェア更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetMacAdrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteValidationCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AllDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EtherTimeoutEnableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ConnectNx2kToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisconnectNx2kToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGetBoardData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDebugRun = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDebugStepRun = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDebugStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSysReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCompile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.DownloadStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.UploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DiscompileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBar = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUserTimerEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbUserMemoryEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbSearchUM = new System.Windows.Forms.ToolStripButton();
            this.tsbUserStringMemoryEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbFlowChartEditor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCompile = new System.Windows.Forms.ToolStripButton();
            this.tsbNetConf = new System.Windows.Forms.ToolStripButton();
            this.tsbConnectNx2k = new System.Windows.Forms.ToolStripButton();
            this.tsbGetBoardData = new System.Windows.Forms.ToolStripButton();
            this.tsbDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbDownloadStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDisconnectNx2k = new System.Windows.Forms.ToolStripButton();
            this.tsbUpload = new System.Windows.Forms.ToolStripButton();
            this.tsbDiscompile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDebugRun = new System.Windows.Forms.ToolStripButton();
            this.tsbDebugStepRun = new System.Windows.Forms.ToolStripButton();
            this.tsbDebugPause = new System.Windows.Forms.ToolStripButton();
            this.tsbDebugStop = new System.Windows.Forms.ToolStripButton();
            this.SysResetToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCreateDoc = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.FinWaitTimer = new System.Windows.Forms.Timer(this.components);
            this.DispMessageTimer = new System.Windows.Forms.Timer(this.components);
            this.InterlockTimer = new System.Windows.Forms.Timer(this.components);
            this.DispTimer = new System.Windows.Forms.Timer(this.components);
            this.WaitGetAlarmHistoryTimer = new System.Windows.Forms.Timer(this.components);
            this.ClosingProcTimer = new System.Windows.Forms.Timer(this.components);
            this.FlashInitSettingWindowTimer = new System.Windows.Forms.Timer(this.components);
            this.SaveAsPrjTimer = new System.Windows.Forms.Timer(this.components);
            this.StartConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.NaviTtimer = new System.Windows.Forms.Timer(this.components);
            this.StepTimer2 = new System.Windows.Forms.Timer(this.components);
            this.ShowSelectNetworkTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.toolStripBar.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.viewMenu,
            this.toolsMenu,
            this.debugMenu,
            this.helpMenu});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.TabStop = true;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator3,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator15,
            this.protectToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
            resources.ApplyResources(this.fileMenu, "fileMenu");
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.DropDownOpened += new System.EventHandler(this.fileMenu_DropDownOpened);
            // 
            // newToolStripMenuItem
            // 
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.ShowNewForm);
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenProjectEventHandler);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.save_tsmi_tsb_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAs_tsmi_tsb_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // protectToolStripMenuItem
            // 
            this.protectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadOnlyToolStripMenuItem,
            this.changeProtectModeToolStripMenuItem,
            this.changePassToolStripMenuItem});
            this.protectToolStripMenuItem.Name = "protectToolStripMenuItem";
            resources.ApplyResources(this.protectToolStripMenuItem, "protectToolStripMenuItem");
            // 
            // ReadOnlyToolStripMenuItem
            // 
            this.ReadOnlyToolStripMenuItem.Name = "ReadOnlyToolStripMenuItem";
            resources.ApplyResources(this.ReadOnlyToolStripMenuItem, "ReadOnlyToolStripMenuItem");
            this.ReadOnlyToolStripMenuItem.Click += new System.EventHandler(this.ReadOnlyToolStripMenuItem_Click);
            // 
            // changeProtectModeToolStripMenuItem
            // 
            this.changeProtectModeToolStripMenuItem.Name = "changeProtectModeToolStripMenuItem";
            resources.ApplyResources(this.changeProtectModeToolStripMenuItem, "changeProtectModeToolStripMenuItem");
            this.changeProtectModeToolStripMenuItem.Click += new System.EventHandler(this.changeProtectModeToolStripMenuItem_Click);
            // 
            // changePassToolStripMenuItem
            // 
            this.changePassToolStripMenuItem.Name = "changePassToolStripMenuItem";
            resources.ApplyResources(this.changePassToolStripMenuItem, "changePassToolStripMenuItem");
            this.changePassToolStripMenuItem.Click += new System.EventHandler(this.changePassToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem,
            this.toolStripSeparator5,
            this.tsmiInitSetting,
            this.tsmiWinConsole,
            this.tsmiWinMonitorDebugger,
            this.tsmiWinNavi,
            this.tsmiWinUserMemory,
            this.tsmiWinSearchUM,
            this.tsmiWinUserStringMemory,
            this.tsmiWinUserTimer,
            this.tsmiWinflowChartEditer,
            this.UnitStateToolStripMenuItem,
            this.toolStripSeparator11,
            this.tsmiWinInit});
            this.viewMenu.Name = "viewMenu";
            resources.ApplyResources(this.viewMenu, "viewMenu");
            // 
            // toolBarToolStripMenuItem
            // 
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            resources.ApplyResources(this.toolBarToolStripMenuItem, "toolBarToolStripMenuItem");
            this.toolBarToolStripMenuItem.Click += new System.EventHandler(this.ToolBarToolStripMenuItem_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            resources.ApplyResources(this.statusBarToolStripMenuItem, "statusBarToolStripMenuItem");
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.StatusBarToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsmiInitSetting
            // 
            this.tsmiInitSetting.Name = "tsmiInitSetting";
            resources.ApplyResources(this.tsmiInitSetting, "tsmiInitSetting");
            this.tsmiInitSetting.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiWinConsole
            // 
            this.tsmiWinConsole.Name = "tsmiWinConsole";
            resources.ApplyResources(this.tsmiWinConsole, "tsmiWinConsole");
            this.tsmiWinConsole.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiWinMonitorDebugger
            // 
            this.tsmiWinMonitorDebugger.Name = "tsmiWinMonitorDebugger";
            resources.ApplyResources(this.tsmiWinMonitorDebugger, "tsmiWinMonitorDebugger");
            this.tsmiWinMonitorDebugger.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiWinNavi
            // 
            this.tsmiWinNavi.Name = "tsmiWinNavi";
            resources.ApplyResources(this.tsmiWinNavi, "tsmiWinNavi");
            this.tsmiWinNavi.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiWinUserMemory
            // 
            resources.ApplyResources(this.tsmiWinUserMemory, "tsmiWinUserMemory");
            this.tsmiWinUserMemory.Name = "tsmiWinUserMemory";
            this.tsmiWinUserMemory.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiWinSearchUM
            // 
            this.tsmiWinSearchUM.Name = "tsmiWinSearchUM";
            resources.ApplyResources(this.tsmiWinSearchUM, "tsmiWinSearchUM");
            this.tsmiWinSearchUM.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiWinUserStringMemory
            // 
            resources.ApplyResources(this.tsmiWinUserStringMemory, "tsmiWinUserStringMemory");
            this.tsmiWinUserStringMemory.Name = "tsmiWinUserStringMemory";
            this.tsmiWinUserStringMemory.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiWinUserTimer
            // 
            resources.ApplyResources(this.tsmiWinUserTimer, "tsmiWinUserTimer");
            this.tsmiWinUserTimer.Name = "tsmiWinUserTimer";
            this.tsmiWinUserTimer.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiWinflowChartEditer
            // 
            resources.ApplyResources(this.tsmiWinflowChartEditer, "tsmiWinflowChartEditer");
            this.tsmiWinflowChartEditer.Name = "tsmiWinflowChartEditer";
            this.tsmiWinflowChartEditer.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // UnitStateToolStripMenuItem
            // 
            this.UnitStateToolStripMenuItem.Name = "UnitStateToolStripMenuItem";
            resources.ApplyResources(this.UnitStateToolStripMenuItem, "UnitStateToolStripMenuItem");
            this.UnitStateToolStripMenuItem.Click += new System.EventHandler(this.UnitStateToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tsmiWinInit
            // 
            this.tsmiWinInit.Name = "tsmiWinInit";
            resources.ApplyResources(this.tsmiWinInit, "tsmiWinInit");
            this.tsmiWinInit.Click += new System.EventHandler(this.tsmiWinInit_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreateDoc,
            this.toolStripSeparator6,
            this.tsmiNetConf,
            this.tsmiNx2kIPReconfig,
            this.ファームウェア更新ToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.SetMacAdrToolStripMenuItem,
            this.SetDateToolStripMenuItem,
            this.WriteValidationCodeToolStripMenuItem,
            this.testToolStripMenuItem,
            this.AllDownloadToolStripMenuItem,
            this.EtherTimeoutEnableToolStripMenuItem});
            this.toolsMenu.Name = "toolsMenu";
            resources.ApplyResources(this.toolsMenu, "toolsMenu");
            // 
            // tsmiCreateDoc
            // 
            resources.ApplyResources(this.tsmiCreateDoc, "tsmiCreateDoc");
            this.tsmiCreateDoc.Name = "tsmiCreateDoc";
            this.tsmiCreateDoc.Click += new System.EventHandler(this.EventSaveDocument);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsmiNetConf
            // 
            this.tsmiNetConf.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNetConfWizard,
            this.tsmiNetConfDetail});
            this.tsmiNetConf.Name = "tsmiNetConf";
            resources.ApplyResources(this.tsmiNetConf, "tsmiNetConf");
            // 
            // tsmiNetConfWizard
            // 
            this.tsmiNetConfWizard.Name = "tsmiNetConfWizard";
            resources.ApplyResources(this.tsmiNetConfWizard, "tsmiNetConfWizard");
            this.tsmiNetConfWizard.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiNetConfDetail
            // 
            resources.ApplyResources(this.tsmiNetConfDetail, "tsmiNetConfDetail");
            this.tsmiNetConfDetail.Name = "tsmiNetConfDetail";
            this.tsmiNetConfDetail.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // tsmiNx2kIPReconfig
            // 
            this.tsmiNx2kIPReconfig.Name = "tsmiNx2kIPReconfig";
            resources.ApplyResources(this.tsmiNx2kIPReconfig, "tsmiNx2kIPReconfig");
            this.tsmiNx2kIPReconfig.Click += new System.EventHandler(this.tsmiShowWin_Click);
            // 
            // ファームウェア更新ToolStripMenuItem
            // 
            this.ファームウェア更新ToolStripMenuItem.Name = "ファームウェア更新ToolStripMenuItem";
            resources.ApplyResources(this.ファームウェア更新ToolStripMenuItem, "ファームウェア更新ToolStripMenuItem");
            this.ファームウェア更新ToolStripMenuItem.Click += new System.EventHandler(this.EventFirmUpdate);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // SetMacAdrToolStripMenuItem
            // 
            this.SetMacAdrToolStripMenuItem.Name = "SetMacAdrToolStripMenuItem";
            resources.ApplyResources(this.SetMacAdrToolStripMenuItem, "SetMacAdrToolStripMenuItem");
            this.SetMacAdrToolStripMenuItem.Click += new System.EventHandler(this.SetMacAdrToolStripMenuItem_Click);
            // 
            // SetDateToolStripMenuItem
            // 
            this.SetDateToolStripMenuItem.Name = "SetDateToolStripMenuItem";
            resources.ApplyResources(this.SetDateToolStripMenuItem, "SetDateToolStripMenuItem");
            this.SetDateToolStripMenuItem.Click += new System.EventHandler(this.SetDateToolStripMenuItem_Click);
            // 
            // WriteValidationCodeToolStripMenuItem
            // 
            this.WriteValidationCodeToolStripMenuItem.Name = "WriteValidationCodeToolStripMenuItem";
            resources.ApplyResources(this.WriteValidationCodeToolStripMenuItem, "WriteValidationCodeToolStripMenuItem");
            this.WriteValidationCodeToolStripMenuItem.Click += new System.EventHandler(this.WriteValidationCodeToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            resources.ApplyResources(this.testToolStripMenuItem, "testToolStripMenuItem");
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // AllDownloadToolStripMenuItem
            // 
            this.AllDownloadToolStripMenuItem.Name = "AllDownloadToolStripMenuItem";
            resources.ApplyResources(this.AllDownloadToolStripMenuItem, "AllDownloadToolStripMenuItem");
            this.AllDownloadToolStripMenuItem.Click += new System.EventHandler(this.AllDownloadToolStripMenuItem_Click);
            // 
            // EtherTimeoutEnableToolStripMenuItem
            // 
            this.EtherTimeoutEnableToolStripMenuItem.Name = "EtherTimeoutEnableToolStripMenuItem";
            resources.ApplyResources(this.EtherTimeoutEnableToolStripMenuItem, "EtherTimeoutEnableToolStripMenuItem");
            this.EtherTimeoutEnableToolStripMenuItem.Click += new System.EventHandler(this.EtherTimeoutEnableToolStripMenuItem_Click);
            // 
            // debugMenu
            // 
            this.debugMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConnectNx2kToolStripMenuItem,
            this.DisconnectNx2kToolStripMenuItem,
            this.tsmiGetBoardData,
            this.toolStripSeparator7,
            this.tsmiDebugRun,
            this.tsmiDebugStepRun,
            this.tsmiDebugStop,
            this.tsmiSysReset,
            this.toolStripSeparator9,
            this.tsmiCompile,
            this.tsmiDownload,
            this.DownloadStopToolStripMenuItem,
            this.toolStripSeparator10,
            this.UploadToolStripMenuItem,
            this.DiscompileToolStripMenuItem});
            this.debugMenu.Name = "debugMenu";
            resources.ApplyResources(this.debugMenu, "debugMenu");
            // 
            // ConnectNx2kToolStripMenuItem
            // 
            resources.ApplyResources(this.ConnectNx2kToolStripMenuItem, "ConnectNx2kToolStripMenuItem");
            this.ConnectNx2kToolStripMenuItem.Name = "ConnectNx2kToolStripMenuItem";
            this.ConnectNx2kToolStripMenuItem.Click += new System.EventHandler(this.ConnectNx2kToolStripMenuItem_Click);
            // 
            // DisconnectNx2kToolStripMenuItem
            // 
            resources.ApplyResources(this.DisconnectNx2kToolStripMenuItem, "DisconnectNx2kToolStripMenuItem");
            this.DisconnectNx2kToolStripMenuItem.Name = "DisconnectNx2kToolStripMenuItem";
            this.DisconnectNx2kToolStripMenuItem.Click += new System.EventHandler(this.DisconnectNx2kToolStripMenuItem_Click);
            // 
            // tsmiGetBoardData
            // 
            resources.ApplyResources(this.tsmiGetBoardData, "tsmiGetBoardData");
            this.tsmiGetBoardData.Name = "tsmiGetBoardData";
            this.tsmiGetBoardData.Click += new System.EventHandler(this.tsmiGetBoardData_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsmiDebugRun
            // 
            resources.ApplyResources(this.tsmiDebugRun, "tsmiDebugRun");
            this.tsmiDebugRun.Name = "tsmiDebugRun";
            this.tsmiDebugRun.Click += new System.EventHandler(this.tsmiDebugRun_Click);
            // 
            // tsmiDebugStepRun
            // 
            resources.ApplyResources(this.tsmiDebugStepRun, "tsmiDebugStepRun");
            this.tsmiDebugStepRun.Name = "tsmiDebugStepRun";
            this.tsmiDebugStepRun.Click += new System.EventHandler(this.tsmiDebugStepRun_Click);
            // 
            // tsmiDebugStop
            // 
            resources.ApplyResources(this.tsmiDebugStop, "tsmiDebugStop");
            this.tsmiDebugStop.Name = "tsmiDebugStop";
            this.tsmiDebugStop.Click += new System.EventHandler(this.tsmiDebugStop_Click);
            // 
            // tsmiSysReset
            // 
            resources.ApplyResources(this.tsmiSysReset, "tsmiSysReset");
            this.tsmiSysReset.Name = "tsmiSysReset";
            this.tsmiSysReset.Click += new System.EventHandler(this.tsmiSysReset_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsmiCompile
            // 
            resources.ApplyResources(this.tsmiCompile, "tsmiCompile");
            this.tsmiCompile.Name = "tsmiCompile";
            this.tsmiCompile.Click += new System.EventHandler(this.CompileToolStripMenuItem_Click);
            // 
            // tsmiDownload
            // 
            resources.ApplyResources(this.tsmiDownload, "tsmiDownload");
            this.tsmiDownload.Name = "tsmiDownload";
            this.tsmiDownload.Click += new System.EventHandler(this.DownloadToolStripMenuItem_Click);
            // 
            // DownloadStopToolStripMenuItem
            // 
            resources.ApplyResources(this.DownloadStopToolStripMenuItem, "DownloadStopToolStripMenuItem");
            this.DownloadStopToolStripMenuItem.Name = "DownloadStopToolStripMenuItem";
            this.DownloadStopToolStripMenuItem.Click += new System.EventHandler(this.DownloadStopToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // UploadToolStripMenuItem
            // 
            resources.ApplyResources(this.UploadToolStripMenuItem, "UploadToolStripMenuItem");
            this.UploadToolStripMenuItem.Name = "UploadToolStripMenuItem";
            // 
            // DiscompileToolStripMenuItem
            // 
            resources.ApplyResources(this.DiscompileToolStripMenuItem, "DiscompileToolStripMenuItem");
            this.DiscompileToolStripMenuItem.Name = "DiscompileToolStripMenuItem";
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripSeparator8,
            this.aboutToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            resources.ApplyResources(this.helpMenu, "helpMenu");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripBar
            // 
            this.toolStripBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator12,
            this.tsbUserTimerEdit,
            this.tsbUserMemoryEdit,
            this.tsbSearchUM,
            this.tsbUserStringMemoryEdit,
            this.tsbFlowChartEditor,
            this.toolStripSeparator1,
            this.tsbCompile,
            this.tsbNetConf,
            this.tsbConnectNx2k,
            this.tsbGetBoardData,
            this.tsbDownload,
            this.tsbDownloadStop,
            this.toolStripSeparator14,
            this.tsbDisconnectNx2k,
            this.tsbUpload,
            this.tsbDiscompile,
            this.toolStripSeparator2,
            this.tsbDebugRun,
            this.tsbDebugStepRun,
            this.tsbDebugPause,
            this.tsbDebugStop,
            this.SysResetToolStripButton,
            this.toolStripSeparator13,
            this.tsbCreateDoc});
            this.toolStripBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStripBar, "toolStripBar");
            this.toolStripBar.Name = "toolStripBar";
            this.toolStripBar.Stretch = true;
            // 
            // newToolStripButton
            // 
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new System.EventHandler(this.ShowNewForm);
            // 
            // openToolStripButton
            // 
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.OpenProjectEventHandler);
            // 
            // saveToolStripButton
            // 
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.save_tsmi_tsb_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // tsbUserTimerEdit
            // 
            resources.ApplyResources(this.tsbUserTimerEdit, "tsbUserTimerEdit");
            this.tsbUserTimerEdit.Name = "tsbUserTimerEdit";
            this.tsbUserTimerEdit.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // tsbUserMemoryEdit
            // 
            resources.ApplyResources(this.tsbUserMemoryEdit, "tsbUserMemoryEdit");
            this.tsbUserMemoryEdit.Name = "tsbUserMemoryEdit";
            this.tsbUserMemoryEdit.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // tsbSearchUM
            // 
            this.tsbSearchUM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbSearchUM, "tsbSearchUM");
            this.tsbSearchUM.Name = "tsbSearchUM";
            this.tsbSearchUM.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // tsbUserStringMemoryEdit
            // 
            resources.ApplyResources(this.tsbUserStringMemoryEdit, "tsbUserStringMemoryEdit");
            this.tsbUserStringMemoryEdit.Name = "tsbUserStringMemoryEdit";
            this.tsbUserStringMemoryEdit.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // tsbFlowChartEditor
            // 
            resources.ApplyResources(this.tsbFlowChartEditor, "tsbFlowChartEditor");
            this.tsbFlowChartEditor.Name = "tsbFlowChartEditor";
            this.tsbFlowChartEditor.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbCompile
            // 
            resources.ApplyResources(this.tsbCompile, "tsbCompile");
            this.tsbCompile.Name = "tsbCompile";
            this.tsbCompile.Click += new System.EventHandler(this.tsbCompile_Click);
            // 
            // tsbNetConf
            // 
            resources.ApplyResources(this.tsbNetConf, "tsbNetConf");
            this.tsbNetConf.Name = "tsbNetConf";
            this.tsbNetConf.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // tsbConnectNx2k
            // 
            resources.ApplyResources(this.tsbConnectNx2k, "tsbConnectNx2k");
            this.tsbConnectNx2k.Name = "tsbConnectNx2k";
            this.tsbConnectNx2k.Click += new System.EventHandler(this.tsbConnectNx2k_Click);
            // 
            // tsbGetBoardData
            // 
            resources.ApplyResources(this.tsbGetBoardData, "tsbGetBoardData");
            this.tsbGetBoardData.Name = "tsbGetBoardData";
            this.tsbGetBoardData.Click += new System.EventHandler(this.tsbGetBoardData_Click);
            // 
            // tsbDownload
            // 
            resources.ApplyResources(this.tsbDownload, "tsbDownload");
            this.tsbDownload.Name = "tsbDownload";
            this.tsbDownload.Click += new System.EventHandler(this.tsbDownload_Click);
            // 
            // tsbDownloadStop
            // 
            this.tsbDownloadStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDownloadStop, "tsbDownloadStop");
            this.tsbDownloadStop.Name = "tsbDownloadStop";
            this.tsbDownloadStop.Click += new System.EventHandler(this.tsbDownloadStop_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // tsbDisconnectNx2k
            // 
            resources.ApplyResources(this.tsbDisconnectNx2k, "tsbDisconnectNx2k");
            this.tsbDisconnectNx2k.Name = "tsbDisconnectNx2k";
            this.tsbDisconnectNx2k.Click += new System.EventHandler(this.tsbDisconnectNx2k_Click);
            // 
            // tsbUpload
            // 
            resources.ApplyResources(this.tsbUpload, "tsbUpload");
            this.tsbUpload.Name = "tsbUpload";
            this.tsbUpload.Click += new System.EventHandler(this.tsbUpload_Click);
            // 
            // tsbDiscompile
            // 
            this.tsbDiscompile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDiscompile, "tsbDiscompile");
            this.tsbDiscompile.Name = "tsbDiscompile";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbDebugRun
            // 
            resources.ApplyResources(this.tsbDebugRun, "tsbDebugRun");
            this.tsbDebugRun.Name = "tsbDebugRun";
            this.tsbDebugRun.Click += new System.EventHandler(this.tsbDebugRun_Click);
            // 
            // tsbDebugStepRun
            // 
            resources.ApplyResources(this.tsbDebugStepRun, "tsbDebugStepRun");
            this.tsbDebugStepRun.Name = "tsbDebugStepRun";
            this.tsbDebugStepRun.Click += new System.EventHandler(this.tsbDebugStepRun_Click);
            // 
            // tsbDebugPause
            // 
            resources.ApplyResources(this.tsbDebugPause, "tsbDebugPause");
            this.tsbDebugPause.Name = "tsbDebugPause";
            this.tsbDebugPause.Click += new System.EventHandler(this.tsbDebugPause_Click);
            // 
            // tsbDebugStop
            // 
            this.tsbDebugStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDebugStop, "tsbDebugStop");
            this.tsbDebugStop.Name = "tsbDebugStop";
            // 
            // SysResetToolStripButton
            // 
            resources.ApplyResources(this.SysResetToolStripButton, "SysResetToolStripButton");
            this.SysResetToolStripButton.Name = "SysResetToolStripButton";
            this.SysResetToolStripButton.Click += new System.EventHandler(this.SysResetToolStripButton_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // tsbCreateDoc
            // 
            resources.ApplyResources(this.tsbCreateDoc, "tsbCreateDoc");
            this.tsbCreateDoc.Name = "tsbCreateDoc";
            this.tsbCreateDoc.Click += new System.EventHandler(this.EventSaveDocument);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProgressBar,
            this.tsStatusLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // tsProgressBar
            // 
            resources.ApplyResources(this.tsProgressBar, "tsProgressBar");
            this.tsProgressBar.Name = "tsProgressBar";
            // 
            // tsStatusLabel
            // 
            this.tsStatusLabel.Name = "tsStatusLabel";
            resources.ApplyResources(this.tsStatusLabel, "tsStatusLabel");
            // 
            // dockPanel
            // 
            resources.ApplyResources(this.dockPanel, "dockPanel");
            this.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel.Name = "dockPanel";
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("メイリオ", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("メイリオ", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Theme = new PlainDockTheme.PlainTheme(dockPanelSkin1);
            // 
            // FinWaitTimer
            // 
            this.FinWaitTimer.Tick += new System.EventHandler(this.FinWaitTimer_Tick);
            // 
            // DispMessageTimer
            // 
            this.DispMessageTimer.Enabled = true;
            this.DispMessageTimer.Tick += new System.EventHandler(this.DispMessageTimer_Tick);
            // 
            // InterlockTimer
            // 
            this.InterlockTimer.Enabled = true;
            this.InterlockTimer.Tick += new System.EventHandler(this.InterlockTimer_Tick);
            // 
            // DispTimer
            // 
            this.DispTimer.Enabled = true;
            this.DispTimer.Tick += new System.EventHandler(this.DispTimer_Tick);
            // 
            // WaitGetAlarmHistoryTimer
            // 
            this.WaitGetAlarmHistoryTimer.Tick += new System.EventHandler(this.WaitGetAlarmHistoryTimer_Tick);
            // 
            // ClosingProcTimer
            // 
            this.ClosingProcTimer.Tick += new System.EventHandler(this.ClosingProcTimer_Tick);
            // 
            // FlashInitSettingWindowTimer
            // 
            this.FlashInitSettingWindowTimer.Interval = 500;
            this.FlashInitSettingWindowTimer.Tick += new System.EventHandler(this.FlashInitSettingWindowTimer_Tick);
            // 
            // SaveAsPrjTimer
            // 
            this.SaveAsPrjTimer.Interval = 10;
            this.SaveAsPrjTimer.Tick += new System.EventHandler(this.SaveAsPrjTimer_Tick);
            // 
            // StartConnectTimer
            // 
            this.StartConnectTimer.Interval = 300;
            this.StartConnectTimer.Tick += new System.EventHandler(this.StartConnectTimer_Tick);
            // 
            // NaviTtimer
            // 
            this.NaviTtimer.Tick += new System.EventHandler(this.NaviTtimer_Tick);
            // 
            // ShowSelectNetworkTimer
            // 
            this.ShowSelectNetworkTimer.Tick += new System.EventHandler(this.ShowSelectNetworkTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStripBar);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStripBar.ResumeLayout(false);
            this.toolStripBar.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Function
        #region メインフォーム初期化
        /// <summary>
        /// Chooses between two modes. The compile-only run creates its own ProjectManager and
        /// compiles without building any UI; the normal start builds the UI and a fully initialised
        /// manager in StartupProc.
        /// </summary>
        public MainForm()
        {
            NX_Fit_Lib.Log.Logger._LOGVersion = ApplicationInfo.App.Major + "." + ApplicationInfo.App.Minor + "."
                                              + ApplicationInfo.App.Build + "." + ApplicationInfo.App.Revision;

            m_startupClose = false;

            bool isTestRun;
            string prjFilePath;
            GetOpt(out isTestRun, out prjFilePath);
            // All three conditions must hold for the compile-only run: "-test" was given, its path
            // ends with ".nx2kprj", and the file exists. Otherwise a normal start follows, even
            // when "-test" was present.
            if (isTestRun && (null != prjFilePath) && (prjFilePath.EndsWith(".nx2kprj")) & File.Exists(prjFilePath))
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("コンパイルのみ実行");
                // InitializeComponent is not called on this path, so no menus, timers from the
                // designer or dock panel exist. Only the handlers wired inside Compile run.
                Compile(prjFilePath);
            }
            else
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("通常起動");
                InitializeComponent();
                m_formClosingFlag = false;
                m_checkEditorProcFlag = true;
                m_formClosedFlag = false;
                // Initial run state for DispTimer_Tick's change detection.
                m_nx2kRunState_Last = NX2kConst.NX2K_RUN_STATE.ERROR;
                // Only the normal start builds the UI and its own project manager; in the
                // compile-only run it would replace the manager Compile() started.
                StartupProc();
            }

            // Logged in both modes.
            NX_Fit_Lib.Log.Logger.LogFileWrite("アプリケーション起動");
        }
        /// <summary>
        /// Scans every command-line argument. "-test" sets isTestRun and takes the following
        /// argument as the project path, and the pre-increment skips that argument. For "app.exe
        /// -test C:\p\a.nx2kprj" this gives isTestRun true and the path "C:\p\a.nx2kprj"; if
        /// "-test" appears twice, the later one wins.
        /// </summary>
        private void GetOpt(out bool isTestRun, out string prjFilePath)
        {
            var args = Environment.GetCommandLineArgs();
            prjFilePath = null;
            isTestRun = false;
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "-test")
                {
                    isTestRun = true;
                    prjFilePath = args[++i];
                }
            }
        }
        /// <summary>
        /// Polls every 100 ms. A tick that sees COMPILING arms isStartCompile; the first tick
        /// after that which sees the compiler back in STANDBY closes the form.
        /// </summary>
        private void compileTimer_Tick(object sender, EventArgs e)
        {
            // Stopped while the tick runs and restarted at its end, as the other polling ticks
            // here are.
            CompileCheckTimer.Enabled = false;
            if (Compiler.STATE.COMPILING != m_projectManager.CompilerState)
            {
                if (isStartCompile == true)
                {
                    // Closing the form ends the compile-only run once the compile has both started
                    // and left COMPILING.
                    Close();
                }
            }
            else if(isStartCompile == false)
            {
                isStartCompile = true;
            }
            CompileCheckTimer.Enabled = true;
        }
        private void Compile(string prjFilePath)
        {
            // The folder is everything before the last backslash (or slash). For "C:\p\a.nx2kprj"
            // this gives "C:\p".
            string prjFolder = prjFilePath.Substring(0, prjFilePath.LastIndexOfAny(new char[] { '\\', '/' }));

            //task.bin, init.bin削除
            if (Directory.Exists(prjFolder + "\\BinaryData"))
            {
                // Old TaskData.bin and InitData.bin are removed before compiling, so the files in
                // BinaryData afterwards come from this run. The directory check comes first
                // because File.Delete fails for a missing directory; a missing file is not an
                // error.
                File.Delete(prjFolder + "\\BinaryData\\TaskData.bin");
                File.Delete(prjFolder + "\\BinaryData\\InitData.bin");
            }

            // Unlike StartupProc, this manager gets no Init call, no firmware values and no
            // network configuration.
            m_projectManager = new ProjectManager();

            //プロジェクトオープン
            m_projectManager.PrjPath = prjFilePath;

            // NewProject lays a project out as <dir>\<name>\<name>.nx2kprj beside its archive
            // <dir>\<name>.nx2k; the folder holding the .nx2kprj is opened in place as the working folder.
            m_projectManager.OpenProject(prjFolder + ".nx2k", true, false, prjFolder);
            // Set after OpenProject, so anything the open does that reads FrmMain still sees null.
            m_projectManager.FrmMain = this;

            // Same project event wiring as StartupProc, so editor and project callbacks reach this
            // form in the compile-only run too.
            m_projectManager.evh_OpenAllPrg += new ProjectManager.dlgFunc(this.OpenAllPrg);
            m_projectManager.evh_SaveAllPrg += new ProjectManager.dlgFunc(this.SaveAllPrg);
            m_projectManager.evh_SaveOpendPrj += new ProjectManager.dlgFunc_bool(this.saveOpendProject);
            m_projectManager.evh_CloseOpendPrj += new ProjectManager.dlgFunc_bool_bool(this.closeOpendProject);
            m_projectManager.evh_OpenPrj += new ProjectManager.dlgFunc_string_bool(this.OpenPrject_Upload);
            m_projectManager.evh_OpenEditor += new EventHandler(this.Show_FlowChartEditor);
            m_projectManager.evh_CloseEditor += new ProjectManager.dlgFunc(this.CloseEditor);
            // Without a window the compile result (the error text on failure) goes to the log file.
            m_projectManager.Evh_CompileErr += new Compiler.delgCompileErrEventHandler(NX_Fit_Lib.Log.Logger.LogFileWrite);

            // StepTimer_Tick calls m_projectManager.Step() every 50 ms in this mode, while
            // CompileCheckTimer checks the compiler state every 100 ms.
            StepTimer.Tick += new EventHandler(StepTimer_Tick);
            StepTimer.Interval = 50;
            CompileCheckTimer.Interval = 100;
            CompileCheckTimer.Tick += new EventHandler(compileTimer_Tick);

            // Init data is written before the compile is started, matching the files deleted
            // above.
            m_projectManager.WriteHexInitData();
            m_projectManager.StartCompile();
            // Both timers start only after StartCompile has been called, so the first check can
            // already see COMPILING.
            CompileCheckTimer.Start();
            StepTimer.Start();
        }
        #endregion
        #region メインフォーム初期化 補助処理
        private void MainForm_Load(object sender, EventArgs e) 
        {
            if (m_startupClose)
            {
                // With m_formClosedFlag true, FormClosing lets the close through without the
                // modification check and the finish steps.
                m_formClosedFlag = true;
                // Closed once Show has finished; Mono throws if the form is disposed while it is
                // still being shown.
                BeginInvoke(new MethodInvoker(Close));
            }
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        private void StartupProc()
        {
            // Any exception during startup is only logged. The form then opens with whatever was
            // initialised before the failure.
            try
            {
                // Maximised before the dock layout is built, so InitUILayout's default pane
                // portions are based on the maximised size.
                this.WindowState = FormWindowState.Maximized;   //最大化して開く

                NX_Fit_Lib.Log.Logger.LogFileWrite("コンソールログメッセージ　インスタンス作成");
                // Must exist before initUI, because makeToolWindow registers the console's text
                // box with m_logMessage.
                m_logMessage = new NX2K_Project_Navigator.Log.LogMessage();

                NX_Fit_Lib.Log.Logger.LogFileWrite("プロジェクトマネージャ　インスタンス作成");
                // Must exist before initUI, because makeToolWindow reads
                // m_projectManager.m_unitManager and initUI reads ExePath.
                m_projectManager = new ProjectManager();
                m_projectManager.CorrespondFirmVer_U = 4932;
                m_projectManager.CorrespondFirmVer_L = 4928;
                m_projectManager.CorrespondFirmNo = 5;
                // Set before Init, so the manager can already refer to this form while
                // initialising.
                m_projectManager.FrmMain = this;
                m_projectManager.evh_OpenAllPrg += new ProjectManager.dlgFunc(this.OpenAllPrg);
                m_projectManager.evh_SaveAllPrg += new ProjectManager.dlgFunc(this.SaveAllPrg);
                m_projectManager.evh_SaveOpendPrj += new ProjectManager.dlgFunc_bool(this.saveOpendProject);
                m_projectManager.evh_CloseOpendPrj += new ProjectManager.dlgFunc_bool_bool(this.closeOpendProject);
                m_projectManager.evh_OpenPrj += new ProjectManager.dlgFunc_string_bool(this.OpenPrject_Upload);
                m_projectManager.evh_OpenEditor += new EventHandler(this.Show_FlowChartEditor);
                m_projectManager.evh_CloseEditor += new ProjectManager.dlgFunc(this.CloseEditor); 

                NX_Fit_Lib.Log.Logger.LogFileWrite("プロジェクトマネージャ　初期化");
                // Callbacks the manager uses later: sending strings to the editor, connect and
                // disconnect notifications, and the two ways of showing the editor.
                // SendMessage_inv, Show_FlowChartEditor and Show_FlowChartEditor_Merge go through
                // Invoke, which runs them on the UI thread when the manager calls from another
                // thread.
                m_projectManager.Init(
                      new MonitorDebugger.delgSendMessageEventHandler(SendMessage_inv)
                    , new ProjectManager.delgConnectEventHandler(NX2KConnectComp)
                    , new ProjectManager.delgConnectEventHandler(NX2KDisconnect)
                    , new EventHandler(Show_FlowChartEditor_PM)
                    , new EventHandler(Show_FlowChartEditor_Merge));

                NX_Fit_Lib.Log.Logger.LogFileWrite("ドッキングウィンドウのスキン変更");
                ((PlainDockTheme.PlainTheme)dockPanel.Theme).Skin = new DW_Skin();
                this.dockPanel.ShowDocumentIcon = true;

                NX_Fit_Lib.Log.Logger.LogFileWrite("UIの初期化");
                // Creates the dock windows and restores or builds the layout.
                initUI();

                NX_Fit_Lib.Log.Logger.LogFileWrite("周期タイマの初期化");
                // The normal step period is 30 ms, shorter than the 50 ms of the compile-only run.
                StepTimer.Tick += new EventHandler(StepTimer_Tick);
                StepTimer.Interval = 30;
                StepTimer.Start();

                NX_Fit_Lib.Log.Logger.LogFileWrite("ネットワーク設定読み込み");
                m_projectManager.InitNetConfig();

                NX_Fit_Lib.Log.Logger.LogFileWrite("プログレスバー用BackgrowndWorker初期化");
                InitProgressbarWorker();

                NX_Fit_Lib.Log.Logger.LogFileWrite("オプション");
                // Options are read before OpenProject_CmdLine, which checks NoInquireStartup to
                // decide whether to show the startup dialog.
                m_option = new Option();
                m_option.ReadFile();

                NX_Fit_Lib.Log.Logger.LogFileWrite("コマンドライン引数からプロジェクトを開く");
                // Runs last because it may open a project, show the startup dialog or set
                // m_startupClose, and all of these need the UI and manager set up above.
                OpenProject_CmdLine();

                NX_Fit_Lib.Log.Logger.LogFileWrite("StartupProc()　終了");
            }
            catch (Exception ex)
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite(ex.Message +"\r\n"+ ex.StackTrace);
            }
        }

        /// <summary>
        /// progressbarTimer is created with a 1 s interval, and its tick steps the status bar
        /// progress bar; this method does not start it. The worker is configured to allow
        /// cancellation and progress reports.
        /// </summary>
        private void InitProgressbarWorker()
        {
            progressbarTimer = new System.Windows.Forms.Timer();
            progressbarTimer.Interval = 1000;
            progressbarTimer.Tick +=
                (s, e) =>
                {
                    tsProgressBar.MarqueeAnimationSpeed = 30;
                    tsProgressBar.PerformStep();
                    tsProgressBar.PerformClick();
                };
            tsProgressBar.Style = ProgressBarStyle.Continuous;
            m_ProgressBarWorker = new BackgroundWorker();
            m_ProgressBarWorker.WorkerSupportsCancellation = true;
            m_ProgressBarWorker.WorkerReportsProgress = true;
        }
        #endregion
        #region 終了処理
        /// <summary>
        /// CloseイベントハンドラCancelEventArgs.Cancelフラグを制御することで
        /// 実際の終了処理を先送りし、終了フラグ処理としている
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared on every close attempt; the connected branch below sets it again.
            m_endApp_WaitEndDebug = false;
            // While connected, the debug session is ended first and the close is cancelled.
            // NX2KDisconnect calls Close again once disconnected.
            if (m_projectManager.IsConnected())
            {
                m_endApp_WaitEndDebug = true;
                m_projectManager.EndDebug();
                e.Cancel = true;
                return;
            }
            // The running editor is asked whether its programs are modified. Its "ModifiedRes"
            // reply, handled in WndProc under END_APP, clears m_checkEditorProcFlag and closes
            // again, so this branch is skipped on the second pass.
            if ((true == m_projectManager.CheckEditorProc()) && (true == m_checkEditorProcFlag))
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("終了処理　エディタがいる");
                m_formClosingFlag = true;
                m_projectManager.FinEditorLive = true;
                m_confirmModified = CONFIRM_MODIFIED.END_APP;
                this.SendMessage("flowchart_editor", "ModifiedReq");  //メインが実行中か確認
                e.Cancel = true;
                return;
            }
            // First pass without the editor: the modification check runs on a worker thread and
            // ClosingProcTimer polls for its result. The close is cancelled until FinWaitTimer
            // sets m_formClosedFlag and closes again.
            if (false == m_formClosedFlag)
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("終了処理　終了処理が終わっていない");
                m_formClosingFlag = true;
                m_isModifiedProjectFlag = PROJECT_MODIFIED.UNDEFINE;
                m_isModifiedProjectThread = new Thread(new ThreadStart(isModifiedProjectThread));
                m_isModifiedProjectThread.Start();
                ClosingProcTimer.Enabled = true;
                e.Cancel = true;
            }

            // Reached with m_formClosedFlag true, when the close goes ahead; the flag is cleared
            // on the way out.
            m_formClosedFlag = false;
            return;
        }

        public void SendMessage_inv(string target_name, string msg)
        {
            // Called through the delegate given to ProjectManager.Init. Invoke blocks the caller
            // until SendMessage has run on the UI thread.
            dlgSendMessage d = new dlgSendMessage(SendMessage);
            // 起動時の新規作成（FormInquireStartup）ではまだハンドルが無いので直接呼ぶ
            if (!this.IsHandleCreated) { SendMessage(target_name, msg); return; }
            // Invoke needs a window handle; the check above covers calls made before the handle
            // exists.
            this.Invoke(d, new object[] { target_name, msg });
        }

        public void SendMessage(string target_name, string msg)
        {
            // The string always goes to the editor window at flowEditorWinHandle. Before the
            // editor has been embedded, the handle is zero and nothing is sent.
            if (flowEditorWinHandle != IntPtr.Zero)
            {
                //送信するデータを構造体にまとめる
                COPYDATASTRUCT cd = new COPYDATASTRUCT();
                //任意の値
                cd.dwData = IntPtr.Zero;
                //文字列
                ////ここではUnicodeでHGlobalに格納しているが、Ansiでも構わない
                cd.lpData = Marshal.StringToHGlobalUni(msg);
                //送信する文字列のバイト数 int→uint
                ////Unicodeはchar二つ分。+1はヌル文字の分。
                cd.cbData = (uint)((msg.Length + 1) * 2);

                // This form's handle goes as wParam, so the editor can tell where the data came
                // from. For "ModifiedReq" (11 characters) cbData is (11 + 1) * 2 = 24 bytes,
                // including the UTF-16 terminator.
                SendMessage(flowEditorWinHandle, WM_COPYDATA, this.Handle, ref cd);

                // Safe to free right away because SendMessage returns only after the receiving
                // window has processed WM_COPYDATA.
                Marshal.FreeHGlobal(cd.lpData);
            }
        }

        /// <summary>
        /// Runs on the thread started in FormClosing. The result is written last, so
        /// ClosingProcTimer keeps waiting while the flag is still UNDEFINE.
        /// </summary>
        private void isModifiedProjectThread()
        {
            if (true == this.isModifiedProject())
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("プロジェクトが編集されている");
                m_isModifiedProjectFlag = PROJECT_MODIFIED.MODIFIED;
            }
            else
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("プロジェクトが編集されていない");
                m_isModifiedProjectFlag = PROJECT_MODIFIED.NON_MODIFIED;
            }
        }

        /// <summary>
        /// Runs at the WinForms default 100 ms interval. When the flag is set, Join waits for the
        /// thread to finish; otherwise the timer is re-armed for another poll.
        /// </summary>
        private void ClosingProcTimer_Tick(object sender, EventArgs e)
        {
            ClosingProcTimer.Enabled = false;
            if (m_isModifiedProjectFlag != PROJECT_MODIFIED.UNDEFINE)
            {
                //念のため待つ
                m_isModifiedProjectThread.Join();
                // The return value is not used; ClosingProc itself starts FinWaitTimer or resets
                // the closing state.
                ClosingProc();
            }
            else
            {
                ClosingProcTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true when closing was cancelled or the finish steps were started, and false when
        /// FinProcStep was already FIN.
        /// </summary>
        private bool ClosingProc()
        {
            bool retFlag = false;
            NX_Fit_Lib.Log.Logger.LogFileWrite("終了処理前にFCエディタを終了させプロジェクトの保存確認をする");
            // The user is asked only while the manager's finish sequence is still in STANDBY;
            // otherwise the project is saved without asking.
            if (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
            {
                // Modified project: the Yes/No/Cancel prompt decides between saving, discarding,
                // and staying open.
                if (PROJECT_MODIFIED.MODIFIED == m_isModifiedProjectFlag)
                {
                    m_finNotSaveFlag = false;
                    DialogResult dr = askCloseProjectDialog();
                    // Cancel clears m_formClosingFlag so Interlock re-enables the UI, and the
                    // application keeps running.
                    if (dr == System.Windows.Forms.DialogResult.Cancel)
                    {
                        NX_Fit_Lib.Log.Logger.LogFileWrite("プロジェクトを閉じるのをキャンセルした");
                        retFlag = true;
                        m_formClosingFlag = false;
                        m_projectManager.FinEditorLive = false;
                        return retFlag;
                    }
                    else if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        NX_Fit_Lib.Log.Logger.LogFileWrite("プロジェクトを保存して閉じる");
                        // 保存できなかった場合はキャンセルと同じく終了しない
                        if (false == finalSave())
                        {
                            retFlag = true;
                            m_formClosingFlag = false;
                            m_projectManager.FinEditorLive = false;
                            return retFlag;
                        }
                    }
                    else
                    {
                        // No: only the project parameters are written now, and m_finNotSaveFlag
                        // makes FinWaitTimer keep just the monitor list after the finish steps.
                        NX_Fit_Lib.Log.Logger.LogFileWrite("変更を保存せずにプロジェクトを閉じる");
                        m_projectManager.WriteFileProjectParam();   //保護情報だけは保持して保存しておく
                        m_finNotSaveFlag = true;
                    }
                }
                else
                {
                    // Not modified: the project is still saved, through SimplicitySave, and the
                    // parameters are written.
                    SimplicitySave();   //エディタ編集中かもしれないのでSaveAsPrgを呼ばずに保存
                    m_projectManager.WriteFileProjectParam();
                }
            }
            else
            {
                SimplicitySave();   //エディタ編集中かもしれないのでSaveAsPrgを呼ばずに保存
                m_projectManager.WriteFileProjectParam();
            }

            // Shared shutdown for every path that did not return above: close the unit monitor,
            // save options and dock layout, disable the form, and hand over to the manager's
            // finish steps, watched by FinWaitTimer.
            if (ProjectManager.FIN_PROC_STEP.FIN != m_projectManager.FinProcStep)
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("終了処理");
                if ((null != m_DW_UnitStateMonitor)
                && (m_DW_UnitStateMonitor.Visible))
                {
                    m_DW_UnitStateMonitor.Close();
                }
                m_option.WriteFile();
                // This is the file initUI loads on the next start.
                dockPanel.SaveAsXml(m_projectManager.ExePath + CONFIG_FILE_PATH);
                this.Enabled = false;
                SetMessage(Msg.NXFitを終了します, Color.Blue);
                // Lets the status message and the disabled state paint before the finish steps
                // start.
                Application.DoEvents();
                m_projectManager.StartFinProc();
                FinWaitTimer.Enabled = true;
                retFlag = true;
            }
            return retFlag;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the close went through; it closes the project and disconnects.
            m_projectManager.CloseProject(true);
            NX_Fit_Lib.Log.Logger.LogFileWrite("アプリケーション終了");
        }

        /// <summary>
        /// プロジェクトの編集状況を確認する
        /// </summary>
        /// <returns></returns>
        private bool isModifiedProject()
        {
            // With no project open, nothing counts as modified. Otherwise, any of three sources
            // marks the project modified: the manager's own flag, an initial setting window with
            // changes, or a modified flow chart; all three are queried every time.
            bool retFlag = false;
            if (false == m_projectManager.IsOpenProject)
            {
                return false;
            }
            if (true == m_projectManager.GetProjectModified())
            {
                retFlag = true;
            }
            if (true == m_InitSetting.isExistModifeidWindow())
            {
                retFlag = true;
            }
            if (true == m_projectManager.GetFlowChartIsModifed())
            {
                retFlag = true;
            }
            return retFlag;
        }
        #endregion
        #region メッセージ描画
        /// <summary>
        /// Text passed here goes to m_logMessage.SetMessage; DispMessageTimer_Tick later takes it
        /// back out with GetMessage and passes it to DispMessage. Black is the default colour.
        /// </summary>
        private void SetMessage(string message)
        {
            SetMessage(message, Color.Black);
        }

        private void SetMessage(string message, Color color)
        {
            m_logMessage.SetMessage(message, color);
        }

        public string GetMessage()
        {
            string message = m_logMessage.GetMessage();
            return message;
        }

        /// <summary>
        /// DispMessage passes the text straight to m_logMessage.DispMessage. Manager messages and
        /// those taken out by DispMessageTimer_Tick arrive here.
        /// </summary>
        public void DispMessage(string message)
        {
            DispMessage(message, Color.Black);
        }

        public void DispMessage(string message, Color color)
        {
            m_logMessage.DispMessage(message, color);
        }
        #endregion
        #region ドッキングウィンドウの作成
        /// <summary>
        /// ドッキングUIの初期化を行う
        /// </summary>
        private void initUI() 
        {
            // makeToolWindow also assigns each of these fields itself; the assignment here writes
            // the same instance again. These six are the windows the saved layout can restore.
            m_Console               = (DW_Console)makeToolWindow(new DW_Console());
            m_InitSetting           = (DW_InitSetting)makeToolWindow(new DW_InitSetting());
            m_MonitorDebugger       = (DW_MonitorDebugger)makeToolWindow(new DW_MonitorDebugger());
            m_Navigating            = (DW_Navigating)makeToolWindow(new DW_Navigating());
            m_DW_UnitStateMonitor   = (DW_UnitStateMonitor)makeToolWindow(new DW_UnitStateMonitor());
            m_DW_AlarmHistory       = (DW_AlarmHistory)makeToolWindow(new DW_AlarmHistory());
    
            // Maps each persisted window name back to one of the instances above while the layout
            // file loads.
            m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);
    
            try
            {
                string configFile = 
                configFile = m_projectManager.ExePath + CONFIG_FILE_PATH;
                // Saved layout first. Without it, the windows are attached to the dock panel and
                // the default arrangement is built.
                if (File.Exists(configFile))
                {
                    dockPanel.LoadFromXml(configFile, m_deserializeDockContent);
                }
                else
                {
                    initUIDock();
                    InitUILayout();
                }
            }
            catch (Exception)
            {
                // Any failure while loading the saved layout also falls back to the default
                // arrangement.
                initUIDock();
                InitUILayout();
            }
        }

        /// <summary>
        /// Attaches the six core windows to the dock panel without showing them; InitUILayout
        /// decides where they appear.
        /// </summary>
        private void initUIDock() 
        {
            m_InitSetting.DockPanel     = dockPanel;
            m_MonitorDebugger.DockPanel = dockPanel;
            m_Navigating.DockPanel      = dockPanel;
            m_Console.DockPanel         = dockPanel;
            m_DW_UnitStateMonitor.DockPanel = dockPanel;
            m_DW_AlarmHistory.DockPanel = dockPanel;
        }

        /// <summary>
        /// targetDW only selects the branch by its exact type. Each branch builds a fresh instance,
        /// stores it in the matching field, wires its events and returns it; an unlisted type gives
        /// null. Every returned window updates its View menu check mark when its visibility
        /// changes.
        /// </summary>
        private DockContent makeToolWindow(DockContent targetDW)
        {
            DockContent wk = null;

            if (targetDW.GetType() == typeof(DW_MonitorDebugger))
            {
                m_MonitorDebugger = new DW_MonitorDebugger();
                m_MonitorDebugger.Init(m_projectManager);
                wk = m_MonitorDebugger;
            }
            else if (targetDW.GetType() == typeof(DW_InitSetting))
            {
                m_InitSetting = new DW_InitSetting();
                // The window receives the manager's unit manager by reference, so both work on the
                // same unit data.
                m_InitSetting.Init(ref m_projectManager.m_unitManager);
                m_InitSetting.evh_SaveUnitData += new EventHandler(this.SaveUnitData);
                wk = m_InitSetting;
            }
            else if (targetDW.GetType() == typeof(DW_Console))
            {
                m_Console = new DW_Console();
                // Registering the rich text box makes console messages appear in this window.
                m_logMessage.AddTextBox(m_Console.richTextBoxConsole);
                wk = m_Console;
            }
            else if (targetDW.GetType() == typeof(DW_Navigating))
            {
                m_Navigating = new DW_Navigating();
                // The handlers for these events, apart from Navigating_InitSetting, return at once
                // when the matching toolbar button is disabled, so steps started from the
                // navigation window follow the same Interlock rules.
                m_Navigating.evhNewProject += this.ShowNewForm;
                m_Navigating.evhOpenProject += this.OpenProjectEventHandler;
                m_Navigating.evhInitSetting += this.Navigating_InitSetting;
                m_Navigating.evhFlowchart += this.FlowChartNavi;
                m_Navigating.evhCompil += this.tsbCompile_Click;   
                m_Navigating.evhConnectNX2k += this.tsbConnectNx2k_Click;
                m_Navigating.evhDownLoad += this.tsbDownload_Click;
                m_Navigating.evhDebugRun += this.tsbDebugRun_Click;
                wk = m_Navigating;
            }
            else if (targetDW.GetType() == typeof(DW_UserMemory))
            {
                m_UM = new DW_UserMemory();
                // The window is given the user memory data, the unit count and the project path as
                // they are when it is created; a later project change needs a new window.
                m_UM.Init(
                    m_projectManager.m_unitManager.GetHandleUserMemory(),
                    m_projectManager.UnitNum,
                    m_projectManager.PrjPath);
                m_UM.SaveUserMemory += this.SaveUserMemoryHandler;
                m_UM.ValidateUserMemory += this.ValidateUserMemoryHandler;
                m_UM.FormClosing += this.m_DW_UM_FormClosing;
                m_UM.DockPanel = this.dockPanel;
                // The first opening places the window at 10 % of the form size from the form's
                // corner. For a form at (0, 0) sized 1600 × 900 this gives (160, 90).
                if (null == m_UM_UIInfo)
                {
                    m_UM_UIInfo = new UserMemoryUIInfo(m_projectManager.UnitNum);
                    System.Drawing.Point loc = new System.Drawing.Point();
                    loc.X = this.Location.X + (int)(this.Width * 0.1);
                    loc.Y = this.Location.Y + (int)(this.Height * 0.1);
                    m_UM_UIInfo.SetLayout(loc, m_UM.Width, m_UM.Height);
                }
                wk = m_UM;
            }
            else if (targetDW.GetType() == typeof(DW_UserStringMemory))
            {
                m_USM = new DW_UserStringMemory();
                m_USM.Init(
                    m_projectManager.m_unitManager.GetHandleUserStringMemory(),
                    m_projectManager.PrjPath);
                m_USM.SaveUserMemory += this.SaveUserStringMemoryHandler;
                m_USM.ValidateUserMemory += this.ValidateUserStringMemoryHandler;
                m_USM.FormClosing += this.m_DW_USM_FormClosing;
                m_USM.DockPanel = this.dockPanel;
                if (null == m_USM_UIInfo)
                {
                    m_USM_UIInfo = new WindowLayoutInfo();
                    System.Drawing.Point loc = new System.Drawing.Point();
                    loc.X = this.Location.X + (int)(this.Width * 0.1);
                    loc.Y = this.Location.Y + (int)(this.Height * 0.1);
                    m_USM_UIInfo.SetLayout(loc, m_USM.Width, m_USM.Height);
                }
                wk = m_USM;
            }
            else if (targetDW.GetType() == typeof(DW_UserTimer))
            {
                m_UT = new DW_UserTimer();
                m_UT.Init(
                    m_projectManager.m_unitManager.GetHandleUserTimer(),
                    m_projectManager.PrjPath);
                m_UT.SaveUserTimer += this.SaveUserTimerHandler;
                m_UT.ValidateUserTimer += this.ValidateUserTimerHandler;
                m_UT.FormClosing += this.m_DW_UT_FormClosing;
                m_UT.DockPanel = this.dockPanel;
                if (null == m_UT_UIInfo)
                {
                    m_UT_UIInfo = new WindowLayoutInfo();
                    System.Drawing.Point loc = new System.Drawing.Point();
                    // The user timer window starts at a 20 % offset: (320, 180) for the same 1600
                    // × 900 form at (0, 0).
                    loc.X = this.Location.X + (int)(this.Width * 0.2);
                    loc.Y = this.Location.Y + (int)(this.Height * 0.2);
                    m_UT_UIInfo.SetLayout(loc, m_UT.Width, m_UT.Height);
                }
                wk = m_UT;
            }
            else if (targetDW.GetType() == typeof(DW_FlowChartEditor))
            {
                m_Editor = new DW_FlowChartEditor();
                m_Editor.Init(new DW_FlowChartEditor.delgSendMessageEventHandler(SendMessage));
                m_Editor.ClosingFlowChartEditor += this.FlowChartEditor_Closing;

                // The editor form receives the project's FlowChart subfolder and the "normal"
                // process mode, the same arguments pattern Show_FlowChartEditor_Merge_inv uses
                // with another mode.
                frm_FlowChartEditor = new fe.MainForm(new string[] { "/proc", "normal",
                                                                     "/debugger", "NX-Fit",
                                                                     "/project", m_projectManager.PrjPath + "\\FlowChart" });
                frm_FlowChartEditor.evh_SetFocus_NX2KNavi += new EventHandler(SetFocus_ToolStripBar);
                // Passes the current m_startupAsk, so callers set that field before the editor
                // window is created.
                frm_FlowChartEditor.StartupAsk = this.m_startupAsk;

                System.Diagnostics.Process proc = null;
                // Embeds the editor form in the dock panel. The returned handle is where
                // SendMessage delivers strings from now on.
                IntPtr h = m_Editor.SetFlowChartEditor(proc, this.dockPanel, ref frm_FlowChartEditor);
                flowEditorWinHandle = h;

                wk = m_Editor;
            }
            else if (targetDW.GetType() == typeof(DW_UnitStateMonitor))
            {
                m_DW_UnitStateMonitor = new DW_UnitStateMonitor();
                m_DW_UnitStateMonitor.evh_ShowAlarmHistory += this.ShowAlarmHistory;
                m_DW_UnitStateMonitor.evh_ResetAlarm += this.ResetAlarm;
                m_DW_UnitStateMonitor.evh_Closeing += this.UnitStateMonitorClosing;
                wk = m_DW_UnitStateMonitor;
            }
            else if (targetDW.GetType() == typeof(DW_AlarmHistory))
            {
                m_DW_AlarmHistory = new DW_AlarmHistory();
                m_DW_AlarmHistory.evh_ResetAlarm += this.ResetAlarm;
                m_DW_AlarmHistory.evh_UpdateList += this.UpdateAlarmList;
                wk = m_DW_AlarmHistory;
            }

            if (null != wk)
            {
                // Keeps the View menu check marks in step with each window's visibility.
                wk.VisibleChanged += new EventHandler(this.ToolWIndowVisibleChangedEventHandler);
            }
            return wk;
        }

        /// <summary>
        /// The window's validators delegate to the unit manager, which returns the error text for
        /// the checked list.
        /// </summary>
        private string ValidateUserTimerHandler(List<NX2K_Project_Navigator.BoardInformation.PrimaryElement> list)
        {
            return m_projectManager.m_unitManager.ValidateNewTimer(list);
        }
        /// <summary>
        /// Copies the window's timer list and change info into the project, writes the change info,
        /// then saves the unit data; the order makes the saved data include the new list.
        /// </summary>
        private void SaveUserTimerHandler(object sender, EventArgs e)
        {
            DW_UserTimer tab = (DW_UserTimer)sender;
            m_projectManager.GetHandleUserTimer().UtList = tab.UserTimerList;
            m_projectManager.GetHandleUserTimer().DiffInfo = tab.DiffInfo;
            m_projectManager.m_unitManager.WriteDiffInfo();
            m_projectManager.SaveUnitData();
        }
        /// <summary>
        /// Records the layout only when the closing window is floating, found by matching the float
        /// window's text; a docked window leaves m_UT_UIInfo unchanged.
        /// </summary>
        private void m_DW_UT_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (var item in dockPanel.FloatWindows)
            {
                if (item.Text == m_UT.Text)
                {
                    m_UT_UIInfo.SetLayout(
                        item.Location, 
                        item.Width, 
                        item.Height);
                }
            }
        }

        private string ValidateUserMemoryHandler(List<NX2K_Project_Navigator.BoardInformation.PrimaryElement> checkList)
        {
            return m_projectManager.m_unitManager.ValidateNewUserMemory(checkList);
        }
        /// <summary>
        /// Same save order as the user timer: the list and change info go into the project before
        /// the unit data is written.
        /// </summary>
        private void SaveUserMemoryHandler(object sender, EventArgs e)
        {
            DW_UserMemory dt = (DW_UserMemory)sender;
            m_projectManager.SetUserMemory(dt.UserMemoryList);
            m_projectManager.GetHandleUsearMemory().DiffInfo = dt.DiffInfo;
            m_projectManager.m_unitManager.WriteDiffInfo();
            m_projectManager.SaveUnitData();
        }
        private void m_DW_UM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Starts from the window's own layout info, then overwrites position and size from its
            // float window if it is floating.
            m_UM_UIInfo = m_UM.UserMemoryUIInfo;
            foreach (var item in dockPanel.FloatWindows)
            {
                if (item.Text == m_UM.Text)
                {
                    m_UM_UIInfo.SetLayout(
                        item.Location,
                        item.Width,
                        item.Height);
                }
            }
        }

        private string ValidateUserStringMemoryHandler(List<NX2K_Project_Navigator.BoardInformation.PrimaryElement> checkList)
        {
            return m_projectManager.m_unitManager.ValidateNewUserStringMemory(checkList);
        }
        private void SaveUserStringMemoryHandler(object sender, EventArgs e)
        {
            DW_UserStringMemory dt = (DW_UserStringMemory)sender;
            m_projectManager.SetStringMemory(dt.UserStringMemoryList);
            m_projectManager.GetHandleUsearStringMemory().DiffInfo = dt.DiffInfo;
            m_projectManager.m_unitManager.WriteDiffInfo();
            m_projectManager.SaveUnitData();
        }
        private void m_DW_USM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Starts from the window's own layout info, then overwrites position and size from its
            // float window if it is floating.
            m_USM_UIInfo = m_USM.UIInfo;
            foreach (var item in dockPanel.FloatWindows)
            {
                if (item.Text == m_USM.Text)
                {
                    m_USM_UIInfo.SetLayout(
                        item.Location,
                        item.Width,
                        item.Height);
                }
            }
        }
        /// <summary>
        /// Tells the manager that the editor has closed and closes the search box with it, since
        /// search results highlight steps in the editor.
        /// </summary>
        private void FlowChartEditor_Closing(object sender, EventArgs e)
        {
            m_projectManager.CloseFlowEditor();
            if ((null != this.m_searchBox) && (this.m_searchBox.Visible))
            {
                m_searchBox.Close();
            }
        }
        /// <summary>
        /// Rebuilds the default arrangement: initial settings on the left with the monitor/debugger
        /// below them, navigation on the right, the console at the bottom, and alarm history
        /// floating. Windows that are missing or disposed are created first.
        /// </summary>
        private void InitUILayout()
        {
            this.SuspendLayout();
            dockPanel.SuspendLayout();
            if ((null == m_InitSetting)
            || (m_InitSetting.IsDisposed))
            {
                m_InitSetting = (DW_InitSetting)makeToolWindow(new DW_InitSetting());

            }

            if ((null == m_Console)
            || (m_Console.IsDisposed))
            {
                m_Console = (DW_Console)makeToolWindow(new DW_Console());
            }

            if ((null == m_MonitorDebugger)
            || (m_MonitorDebugger.IsDisposed))
            {
                m_MonitorDebugger = (DW_MonitorDebugger)makeToolWindow(new DW_MonitorDebugger());
            }
            if ((null == m_Navigating)
            || (m_Navigating.IsDisposed))
            {
                m_Navigating = (DW_Navigating)makeToolWindow(new DW_Navigating());
            }
            if ((null == m_DW_AlarmHistory)
            || (m_DW_AlarmHistory.IsDisposed))
            {
                m_DW_AlarmHistory = (DW_AlarmHistory)makeToolWindow(new DW_AlarmHistory());
            }
            System.Drawing.Point loc = new System.Drawing.Point();
            loc.X = this.Location.X + (int)(this.Width * 0.2);
            loc.Y = this.Location.Y + (int)(this.Height * 0.2);
            // A throwaway instance supplies only the default size for the floating alarm history
            // window.
            m_DW_AlarmHistory.FloatAt(new System.Drawing.Rectangle(loc, new DW_AlarmHistory().Size));

            // Each portion is a default window size divided by the dock panel size. For example, a
            // default width of 300 and a panel width of 1500 give a left portion of 0.2.
            dockPanel.DockLeftPortion   = (double)(new DW_InitSetting().Width) / (double)dockPanel.Width;
            dockPanel.DockBottomPortion =  (double)(new DW_Console().Height) / (double)dockPanel.Height;
            dockPanel.DockRightPortion  = (double)(new DW_Navigating().Width) / (double)dockPanel.Width;
            DockPane pane = dockPanel.Theme.Extender.DockPaneFactory.CreateDockPane(
                            (IDockContent)m_InitSetting, DockState.DockLeft, true);
            m_InitSetting.Show();

            // Splits the left pane so the monitor/debugger takes its lower half.
            m_MonitorDebugger.Show(pane, DockAlignment.Bottom, 0.5);

            dockPanel.Theme.Extender.DockPaneFactory.CreateDockPane(
                 m_Navigating, 
                 DockState.DockRight, 
                 true);
            m_Navigating.Show();

            dockPanel.Theme.Extender.DockPaneFactory.CreateDockPane(
                 m_Console,
                 DockState.DockBottom,
                 true);

            m_Console.Show();
            this.Focus();
            dockPanel.ResumeLayout(true, true);
            this.ResumeLayout(true);
        }
        /// <summary>
        /// Persist strings are full type names. Only these six windows can be restored; any other
        /// saved entry maps to null.
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(DW_Console).ToString())
            {
                return m_Console;
            }
            if (persistString == typeof(DW_MonitorDebugger).ToString())
            {
                return m_MonitorDebugger;
            }
            if (persistString == typeof(DW_InitSetting).ToString())
            {
                return m_InitSetting;
            }
            if (persistString == typeof(DW_Navigating).ToString())
            {
                return m_Navigating;
            }
            if (persistString == typeof(DW_UnitStateMonitor).ToString())
            {
                return m_DW_UnitStateMonitor;
            }
            if (persistString == typeof(DW_AlarmHistory).ToString())
            {
                return m_DW_AlarmHistory;
            }
            return null;
        }
        #endregion
        #region プロジェクトを開く、新規作成、別名保存の準備
        /// <summary>
        /// Returns false when the user cancels the save prompt or the save is declined. With no
        /// project open, or after a save or a discard, it returns true.
        /// </summary>
        private bool saveOpendProject()
        {
            bool retFlag = true;
            // With no project name there is nothing to save, and the result stays true.
            if (false == string.IsNullOrEmpty(m_projectManager.PrjName))
            {
                if (null != frm_FlowChartEditor)
                {
                    // The editor's programs are saved first, so its changes are included in the
                    // modification check below.
                    frm_FlowChartEditor.SaveAllPrg();
                }
                if (true == isModifiedProject())
                {
                    DialogResult dr = askCloseProjectDialog();
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        retFlag = finalSave();
                    }
                    else if (dr == System.Windows.Forms.DialogResult.No)
                    {
                        // No: the editor is closed, and only the monitor list is kept by reopening
                        // the project from its archive in SaveOnlyMoniList.
                        if (null != m_Editor)
                        {
                            m_Editor.Close();
                        }
                        //モニタリストだけは保存しておく
                        this.SaveOnlyMoniList();
                        retFlag = true;
                    }
                    else
                    {
                        retFlag = false;
                    }
                }
                else
                {
                    // Not modified: the project is still saved quietly.
                    this.SimplicitySave();
                    retFlag = true;
                }
            }
            return retFlag;
        }

        /// <summary>
        /// Closes every project-bound window before the project itself, then returns true in every
        /// case. disconnect is passed to CloseProject.
        /// </summary>
        private bool closeOpendProject(bool disconnect)
        {
            bool retFlag = true;
            if (null != m_InitSetting)
            {
                m_InitSetting.CloseAllWindows();
            }
            if (null != m_Editor)
            {
                m_Editor.Close();
            }
            if (null != m_UM)
            {
                m_UM.Close();
            }
            if (null != m_USM)
            {
                m_USM.Close();
            }
            if (null != m_UT)
            {
                m_UT.Close();
            }
            if (null != m_NetConfig)
            {
                m_NetConfig.Close();
            }
            m_projectManager.CloseProject(disconnect);
            return retFlag;
        }
        #endregion
        //プロジェクトを開く、新規作成、別名保存の準備ここまで
        #region プロジェクトの保存
        private DialogResult askCloseProjectDialog()
        {
            // Yes is the default button, so pressing Enter saves.
            DialogResult dr = MessageBox.Show(Msg.プロジェクトは変更されています保存しますか, Msg.確認,
                                  MessageBoxButtons.YesNoCancel,
                                  MessageBoxIcon.Question,
                                  MessageBoxDefaultButton.Button1);
            return dr;
        }

        /// <summary>
        /// The form is disabled while saving. The initial setting windows must save first and then
        /// the project must be writable; if either step fails, nothing is saved and the result is
        /// false. The form is re-enabled on both paths.
        /// </summary>
        private bool finalSave()
        {
            DispMessage(Msg.プロジェクトの保存中です);
            Application.DoEvents();

            // The worker's DoWork sets the status bar progress bar's marquee speed while the save
            // runs on the UI thread.
            m_ProgressBarWorker.DoWork += 
                (s, e) =>
                {
                    tsProgressBar.MarqueeAnimationSpeed = 30;
                };
            m_ProgressBarWorker.RunWorkerAsync();
            this.Enabled = false;
            this.ResumeLayout(false);

            bool retFlag = true;
            if (m_InitSetting.SaveAllWindows())
            {
                if (m_projectManager.CheckWriteablePreSave())
                {
                    m_projectManager.SaveProject();
                    retFlag = true;
                }
                else
                {
                    retFlag = false;
                }
            }
            else
            {
                retFlag = false;
            }

            this.Enabled = true;
            this.ResumeLayout(true);

            m_ProgressBarWorker.CancelAsync();
            m_ProgressBarWorker.DoWork -=
                (s, e) =>
                {
                    tsProgressBar.MarqueeAnimationSpeed = 30;
                };

            return retFlag;
        }
        /// <summary>
        /// Saves through SaveProject directly, without saving the initial setting windows or
        /// checking writability, and always returns true. ClosingProc uses it because the editor
        /// may still be editing.
        /// </summary>
        private bool SimplicitySave()
        {
            bool retFlag = true;

            Application.DoEvents();

            m_ProgressBarWorker.DoWork +=
                (s, e) =>
                {
                    tsProgressBar.MarqueeAnimationSpeed = 30;
                };
            m_ProgressBarWorker.RunWorkerAsync();
            this.Enabled = false;
            this.ResumeLayout(false);

            m_projectManager.SaveProject();

            this.Enabled = true;
            this.ResumeLayout(true);

            m_ProgressBarWorker.CancelAsync();
            m_ProgressBarWorker.DoWork -=
                (s, e) =>
                {
                    tsProgressBar.MarqueeAnimationSpeed = 30;
                };

            return retFlag;
        }
        /// <summary>
        /// Keeps only the monitor list. The list is copied, the project is closed and reopened from
        /// its archive (dropping any other in-memory changes), the copy is put back and the project
        /// is saved.
        /// </summary>
        private bool SaveOnlyMoniList()
        {
            Application.DoEvents();

            m_ProgressBarWorker.DoWork +=
                (s, e) =>
                {
                    tsProgressBar.MarqueeAnimationSpeed = 30;
                };
            m_ProgressBarWorker.RunWorkerAsync();
            this.Enabled = false;
            this.ResumeLayout(false);

            bool retFlag = true;

            // Copied before CloseProject, because closing releases the manager's current list.
            MonitorList moniList = m_projectManager.MoniList.Copy();
            string prjpath = m_projectManager.ArchivePath;
            m_projectManager.CloseProject(true);
            m_projectManager.OpenProject(prjpath, true);
            m_projectManager.MoniList = moniList.Copy();
            m_projectManager.SaveProject();

            this.Enabled = true;
            this.ResumeLayout(true);

            m_ProgressBarWorker.CancelAsync();
            m_ProgressBarWorker.DoWork -=
                (s, e) =>
                {
                    tsProgressBar.MarqueeAnimationSpeed = 30;
                };

            return retFlag;
        }
        #endregion
        #region 検索ボックスの表示
        private void Activate_UMSearchBox()
        {
            #region 検索UIの生成
            // Created and wired once; later calls only show the existing box again.
            if ((null == this.m_searchBox)
             || (m_searchBox.IsDisposed))
            {
                m_searchBox = new DW_Search();
                m_searchBox.DockPanel = this.dockPanel;

                System.Drawing.Point loc = new System.Drawing.Point();
                loc.X = this.Location.X + (int)(this.Width * 0.2);
                loc.Y = this.Location.Y + (int)(this.Height * 0.2);
                m_searchBox.FloatAt(new System.Drawing.Rectangle(loc, new DW_Search().Size));


                if (null == this.m_searchBox.Searcher)
                {
                    m_searchBox.Searcher = new Searcher(m_projectManager);
                }

                // A name search passes address -1, and an address search passes an empty word;
                // both search the project's FlowChart folder with the targets selected in the box.
                m_searchBox.OnNameSearch +=
                    (object sender, string word) =>
                    {
                        string prjFolderPath = m_projectManager.PrjPath + "\\FlowChart";
                        List<SearchItem> ret = m_searchBox.Searcher.Search(word, -1, prjFolderPath, m_searchBox.GetSearchTarget());
                        m_searchBox.SetSearchResult(ret);
                    };

                m_searchBox.OnNoSearch +=
                    (object sender, int adr) =>
                    {
                        string prjFolderPath = m_projectManager.PrjPath + "\\FlowChart";
                        List<SearchItem> ret = m_searchBox.Searcher.Search(string.Empty, adr, prjFolderPath, m_searchBox.GetSearchTarget());
                        m_searchBox.SetSearchResult(ret);
                    };

                // Selecting a result clears the previous highlight and highlights that task's step
                // in the editor.
                m_searchBox.ShowFindItem += 
                    (object sender, SearchItem item) =>
                    {
                        m_projectManager.ClearHighlightStep();
                        m_projectManager.HighlightStep(item.TaskID, item.StepID);
                    };
                m_searchBox.VisibleChanged += new EventHandler(this.ToolWIndowVisibleChangedEventHandler);
            }
            #endregion
            m_searchBox.Show(this.dockPanel);
        }
        #endregion
        #region ツールバーからウィンドウ生成
        /// <summary>
        /// Dispatches on the clicked menu item. Windows are recreated if disposed and floated at a
        /// 10 % offset using a fresh instance's default size. Memory, timer, editor and network
        /// items delegate to their own handlers and return early.
        /// </summary>
        private void tsmiShowWin_Click(object sender, EventArgs e)
        {
            DockContent wnd = null;
            System.Drawing.Point loc = new System.Drawing.Point();
            loc.X = this.Location.X + (int)(this.Width * 0.1);
            loc.Y = this.Location.Y + (int)(this.Height * 0.1);

            if ((ToolStripMenuItem)sender == tsmiWinMonitorDebugger)
            {
                if ((null == m_MonitorDebugger)
                || (m_MonitorDebugger.IsDisposed))
                {
                    m_MonitorDebugger = (DW_MonitorDebugger)makeToolWindow(new DW_MonitorDebugger());
                }
                m_MonitorDebugger.FloatAt(new System.Drawing.Rectangle(loc, new DW_MonitorDebugger().Size));
                wnd = m_MonitorDebugger;
            }
            else if ((ToolStripMenuItem)sender == tsmiInitSetting)
            {
                if ((null == m_InitSetting)
                || (m_InitSetting.IsDisposed))
                {
                    m_InitSetting = (DW_InitSetting)makeToolWindow(new DW_InitSetting());
                }
                m_InitSetting.FloatAt(new System.Drawing.Rectangle(loc, new DW_InitSetting().Size));
                wnd = m_InitSetting;
            }
            else if ((ToolStripMenuItem)sender == tsmiWinConsole)
            {
                if ((null == m_Console)
                || (m_Console.IsDisposed))
                {
                    m_Console = (DW_Console)makeToolWindow(new DW_Console());
                }
                m_Console.FloatAt(new System.Drawing.Rectangle(loc, new DW_Console().Size));
                wnd = m_Console;
            }
            else if ((ToolStripMenuItem)sender == tsmiWinNavi)
            {
                if ((null == m_Navigating)
                || (m_Navigating.IsDisposed))
                {
                    m_Navigating = (DW_Navigating)makeToolWindow(new DW_Navigating());
                }
                m_Navigating.FloatAt(new System.Drawing.Rectangle(loc, new DW_Navigating().Size));
                wnd = m_Navigating;
            }
            else if ((ToolStripMenuItem)sender == tsmiWinUserMemory)
            {
                toolStripButtons_Click(tsbUserMemoryEdit, new EventArgs());
                return;
            }
            else if ((ToolStripMenuItem)sender == tsmiWinSearchUM)
            {
                this.Activate_UMSearchBox();
            }
            else if ((ToolStripMenuItem)sender == tsmiWinUserStringMemory)
            {
                toolStripButtons_Click(tsbUserStringMemoryEdit, new EventArgs());
                return;
            }
            else if ((ToolStripMenuItem)sender == tsmiWinUserTimer)
            {
                toolStripButtons_Click(tsbUserTimerEdit, new EventArgs());
                return;
            }
            else if ((ToolStripMenuItem)sender == tsmiWinflowChartEditer)
            {
                // The editor is told to ask at startup only while not connected.
                if (MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
                {
                    m_startupAsk = false;
                }
                else
                {
                    m_startupAsk = true;
                }
                Show_FlowChartEditor(this, new EventArgs());
                return;
            }
            else if ((ToolStripMenuItem)sender == tsmiNetConfWizard)
            {
                showNetConfWizard();
                return;
            }
            else if ((ToolStripMenuItem)sender == tsmiNetConfDetail)
            {
                showNetDetailConf();
                return;
            }
            else if ((ToolStripMenuItem)sender == tsmiNx2kIPReconfig)
            {
                showNX2KIPChengeForm();
                return;
            }

            if (null != wnd)
            {
                // The window is floated before it is shown, so it appears at the location set by
                // FloatAt.
                wnd.DockState = DockState.Float;
                wnd.Show(this.dockPanel);
            }
        }
        /// <summary>
        /// Matches the sender against each window field and copies its visibility into the matching
        /// menu item's check mark. Windows with no branch, such as alarm history, are ignored.
        /// </summary>
        private void ToolWIndowVisibleChangedEventHandler(object sender, EventArgs e)
        {
             if ((Form)sender == m_MonitorDebugger)
             {
                 tsmiWinMonitorDebugger.Checked = ((Form)sender).Visible;
             }
             else if ((Form)sender == m_InitSetting)
             {
                 tsmiInitSetting.Checked = ((Form)sender).Visible;
             }
             else if ((Form)sender == m_Console)
             {
                 tsmiWinConsole.Checked = ((Form)sender).Visible;
             }
             else if ((Form)sender == m_Navigating)
             {
                 tsmiWinNavi.Checked = ((Form)sender).Visible;
             }
             else if ((Form)sender == this.m_UM)
             {
                 tsmiWinUserMemory.Checked = ((Form)sender).Visible;
             }
             else if ((Form)sender == this.m_UT)
             {
                 tsmiWinUserTimer.Checked = ((Form)sender).Visible;
             }
             else if ((Form)sender == this.m_Editor)
             {
                 tsmiWinflowChartEditer.Checked = ((Form)sender).Visible;
             }
             else if ((Form)sender == this.m_USM)
             {
                 tsmiWinUserStringMemory.Checked = ((Form)sender).Visible;
             }
             else if ((Form)sender == this.m_searchBox)
             {
                 tsmiWinSearchUM.Checked = ((Form)sender).Visible;
             }
             else if ((Form)sender == this.m_DW_UnitStateMonitor)
             {
                 UnitStateToolStripMenuItem.Checked = ((Form)sender).Visible;
             }
        }
        #endregion
        #region フローチャート開く
        /// <summary>
        /// Entry point from the navigation window; it does nothing while Interlock has the editor
        /// button disabled.
        /// </summary>
        private void FlowChartNavi(object sender, EventArgs e)
        {
            if (false == tsbFlowChartEditor.Enabled)
            {
                return;
            }
            toolStripButtons_Click(tsbFlowChartEditor, e);
        }
        #endregion
        #region ツールバーボタンインベント
        /// <summary>
        /// Opens the window for the clicked toolbar button. Memory and timer windows are created
        /// lazily at their remembered floating layout, and an existing one is just shown again.
        /// </summary>
        private void toolStripButtons_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;

            if (tsb == tsbUserMemoryEdit)
            {
                if ((null == m_UM)
                 || (m_UM.IsDisposed))
                {
                    m_UM = (DW_UserMemory)makeToolWindow(new DW_UserMemory());
                    m_UM.DockState = DockState.Float;
                    m_UM.FloatAt(new System.Drawing.Rectangle(
                        this.m_UM_UIInfo.Location, 
                        new System.Drawing.Size(
                            this.m_UM_UIInfo.Width,
                            this.m_UM_UIInfo.Height)));
                }
                // Hands the remembered layout to the window before it is shown.
                m_UM.SetUIInitData(m_UM_UIInfo);
                m_UM.Show();
                m_UM.SetFormStyle();
            }
            // This starts a new if-chain, so a user memory click also runs these tests but matches
            // none of them.
            if (tsb == tsbUserStringMemoryEdit)
            {
                if ((null == m_USM)
                 || (m_USM.IsDisposed))
                {
                    m_USM = (DW_UserStringMemory)makeToolWindow(new DW_UserStringMemory());
                    m_USM.DockState = DockState.Float;
                    m_USM.FloatAt(new System.Drawing.Rectangle(
                        this.m_USM_UIInfo.Location,
                        new System.Drawing.Size(
                            this.m_USM_UIInfo.Width,
                            this.m_USM_UIInfo.Height)));
                }
                m_USM.SetUIInitData(m_USM_UIInfo);
                m_USM.Show();
                m_USM.SetFormStyle();
            }
            else if (tsb == tsbUserTimerEdit)
            {
                if ((null == m_UT)
                 || (m_UT.IsDisposed))
                {
                    m_UT = (DW_UserTimer)makeToolWindow(new DW_UserTimer());
                    m_UT.DockState = DockState.Float;
                    m_UT.FloatAt(new System.Drawing.Rectangle(
                        this.m_UT_UIInfo.Location,
                        new System.Drawing.Size(
                            this.m_UT_UIInfo.Width,
                            this.m_UT_UIInfo.Height)));
                }
                m_UT.Show();
                m_UT.SetFormStyle();
            }
            else if (tsb == tsbNetConf)
            {
                showNetDetailConf();
            }
            else if (tsb == tsbFlowChartEditor)
            {
                if (MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
                {
                    m_startupAsk = false;
                }
                else
                {
                    m_startupAsk = true;
                }
                Show_FlowChartEditor(this, new EventArgs());
            }
            else if (tsb == tsbSearchUM)
            {
                this.Activate_UMSearchBox();
            }
        }
        #endregion
        #region フローチャートエディタ初期化
        /// <summary>
        /// Creates the embedded editor on first use or after it was disposed, then shows it as a
        /// document tab.
        /// </summary>
        private void Show_FlowChartEditor_inv(object sender, EventArgs e)
        {
            if ((null == m_Editor)
             || (m_Editor.IsDisposed))
            {
                m_Editor = (DW_FlowChartEditor)makeToolWindow(new DW_FlowChartEditor());
            }
            m_Editor.Show(this.dockPanel, DockState.Document);
        }
        /// <summary>
        /// The manager can call this from another thread; Invoke moves the work to the UI thread
        /// and waits for it.
        /// </summary>
        private void Show_FlowChartEditor(object sender, EventArgs e)
        {
            // 起動時（前回エディタを開いたまま終了）はまだハンドルが無いので直接呼ぶ
            if (!this.IsHandleCreated) { Show_FlowChartEditor_inv(sender, e); return; }
            this.Invoke(new EventHandler(Show_FlowChartEditor_inv), new object[] {sender, e});
        }

        /// <summary>
        /// Builds a separate editor form with the "update_input_diff" mode, fully transparent so it
        /// is not visible. It replaces the reference in frm_FlowChartEditor.
        /// </summary>
        private void Show_FlowChartEditor_Merge_inv(object sender, EventArgs e)
        {
            frm_FlowChartEditor = new fe.MainForm(new string[] { "/proc", "update_input_diff",
                                                                 "/debugger", "NX-Fit",
                                                                 "/project", m_projectManager.PrjPath + "\\FlowChart" });
            frm_FlowChartEditor.evh_SetFocus_NX2KNavi += new EventHandler(SetFocus_ToolStripBar);
            frm_FlowChartEditor.Opacity = 0;
            frm_FlowChartEditor.Show();
        }
        /// <summary>
        /// Always uses Invoke, so it needs the window handle to exist.
        /// </summary>
        private void Show_FlowChartEditor_Merge(object sender, EventArgs e)
        {
            this.Invoke(new EventHandler(Show_FlowChartEditor_Merge_inv), new object[] { sender, e });
        }
        /// <summary>
        /// Editor opened by the manager: no startup question.
        /// </summary>
        private void Show_FlowChartEditor_PM(object sender, EventArgs e)
        {
            m_startupAsk = false;
            Show_FlowChartEditor(sender, e);
        }
        /// <summary>
        /// Editor opened by the navigation dialog: the startup question is allowed.
        /// </summary>
        private void Show_FlowChartEditor_Navi(object sender, EventArgs e)
        {
            m_startupAsk = true;
            Show_FlowChartEditor(sender, e);
        }
        #endregion
        #region ネットワークコンフィグの起動
        /// <summary>
        /// Modal dialog for choosing the PC network used to reach the unit. Its console is
        /// registered with m_logMessage while it is open, and its buttons lead to the wizard, the
        /// detailed settings, a test connection, or the real connection.
        /// </summary>
        private void showSelectNetwork(bool isShowErrorMsg)
        {
            var pc = m_projectManager.PC_IP;
            var pcNwList = m_projectManager.GetPCNetworkList(pc);
            m_NetSelect = new Frm_NetSelect(pc, pcNwList);
            m_NetSelect.IsShowErrorMsg = isShowErrorMsg;

            m_NetSelect.Load +=
                (object sender, EventArgs e) =>
                {
                    m_logMessage.AddTextBox(m_NetSelect.Console);
                };
            m_NetSelect.FormClosing +=
                (object sender, FormClosingEventArgs e) =>
                {
                    m_logMessage.RemoveTextBox(m_NetSelect.Console);
                };
            // The detailed settings open on top of this still-open dialog.
            m_NetSelect.OpenDetailConf +=
                (object sender, EventArgs e) =>
                {
                    showNetDetailConf();
                };
            m_NetSelect.UpdatePCNetworkList +=
                (object sender, EventArgs e) =>
                {
                    Frm_NetSelect netsel = (Frm_NetSelect)sender;
                    netsel.Init(netsel.PCConf, m_projectManager.GetPCNetworkList(netsel.PCConf));
                };
            m_NetSelect.OpenWizard +=
                (object sender, EventArgs e) =>
                {
                    Frm_NetSelect netsel = (Frm_NetSelect)sender;
                    netsel.Close();
                    netsel.Dispose();
                    showNetConfWizard();
                };
            m_NetSelect.ConnectToNX2K +=
                (object sender, EventArgs e) =>
                {
                    Frm_NetSelect netsel = (Frm_NetSelect)sender;
                    netsel.LockUI(true);
                    var pcConf = netsel.PCConf;
                    // Marking the connection as confirmed makes ConnectNX2K skip the network check
                    // and start the connection directly.
                    m_projectManager.SuccessConnectToNX2K = true;
                    m_projectManager.PC_IP.NetName = pcConf.NetName;
                    netsel.Close();
                    netsel.Dispose();
                    ConnectNX2K();
                };
            m_NetSelect.TryConnect +=
                (object sender, EventArgs e) =>
                {
                    Frm_NetSelect netsel = (Frm_NetSelect)sender;
                    netsel.LockUI(true);
                    // Test connection with the current PC and unit settings. CompleteTestConnect
                    // unlocks this dialog when the test finishes.
                    TryConnectToNX2K(m_projectManager.PC_IP, m_projectManager.NX2K_IP(), CompleteTestConnect);
                };
            m_NetSelect.ShowDialog(this);
        }
        /// <summary>
        /// Wizard dialog for the PC network, wired like the selection dialog. Its test connection
        /// completes through CompleteTestConnectFromWizard, which also tells the wizard the result.
        /// </summary>
        private void showNetConfWizard()
        {
            m_NetConfWizard = new Frm_NetworkConfWizard();
            var pc = m_projectManager.PC_IP;
            var pcNwList = m_projectManager.GetPCNetworkList(pc);
            m_NetConfWizard.Init(pc, pcNwList);

            m_NetConfWizard.Load +=
                (object sender, EventArgs e) =>
                {
                    m_logMessage.AddTextBox(m_NetConfWizard.Console);
                };
            m_NetConfWizard.FormClosing +=
                (object sender, FormClosingEventArgs e) =>
                {
                    m_logMessage.RemoveTextBox(m_NetConfWizard.Console);
                };
            m_NetConfWizard.TryConnect +=
                (object sender, EventArgs e) =>
                {
                    m_NetConfWizard.LockUI(true);
                    TryConnectToNX2K(m_NetConfWizard.PCConf, m_projectManager.NX2K_IP(), CompleteTestConnectFromWizard);
                };

            // Switching networks in the wizard reloads its list for the newly chosen PC
            // configuration.
            m_NetConfWizard.ChengedNetwork +=
                (object sender, EventArgs e) =>
                {
                    var pc2 = m_NetConfWizard.PCConf;
                    var pcNwList2 = m_projectManager.GetPCNetworkList(pc2);
                    m_NetConfWizard.Init(pc2, pcNwList2);
                };

            m_NetConfWizard.OpenDetailConfig +=
                (object sender, EventArgs e) =>
                {
                    m_NetConfWizard.Close();
                    m_NetConfWizard.Dispose();
                    showNetDetailConf();
                };
            m_NetConfWizard.ResetPCNetConfig +=
                (object sender, EventArgs e) =>
                {
                    // Resets the PC configuration and the configuration of unit 1.
                    m_projectManager.PC_IP.Reset();
                    m_projectManager.NX2K_IP(1).Reset();
                };
            m_NetConfWizard.ConnectToNX2K +=
                (object sender, EventArgs e) =>
                {
                    // Confirmed connection: ConnectNX2K will start connecting without asking for a
                    // network again.
                    m_projectManager.SuccessConnectToNX2K = true;
                    m_NetConfWizard.Close();
                    m_NetConfWizard.Dispose();
                    ConnectNX2K();
                };

            m_NetConfWizard.ShowDialog(this);
        }
        /// <summary>
        /// Any previous detailed settings form is disposed and a new one is built, so the dialog
        /// always starts from the manager's current settings.
        /// </summary>
        private void showNetDetailConf()
        {
            if (m_NetConfig != null)
            {
                m_NetConfig.Dispose();
            }
            m_NetConfig = makeNetCofigForm(false);
            m_NetConfig.ShowDialog(this);
        }
        /// <summary>
        /// Same pattern for the IP reconfiguration form. ip_ChengeNX2KIPConfig and the completion
        /// handlers work on this instance.
        /// </summary>
        private void showNX2KIPChengeForm()
        {
            if (m_Nx2kIPReConfig != null)
            {
                m_Nx2kIPReConfig.Dispose();
            }
            m_Nx2kIPReConfig = makeNetCofigForm(true);
            m_Nx2kIPReConfig.ShowDialog(this);
        }

        /// <summary>
        /// ネットワークコンフィグの作成
        /// </summary>
        /// <returns>ネットワークコンフィグフォーム</returns>
        private Frm_NetConf makeNetCofigForm(bool isShowNx2kIPReconfigure)
        {
            // Builds the network settings form from the manager's PC and unit configuration. With
            // isShowNx2kIPReconfigure true, it also offers changing the unit's IP address.
            Frm_NetConf frm = new Frm_NetConf(isShowNx2kIPReconfigure);
            var pc = m_projectManager.PC_IP;
            var pcNwList = m_projectManager.GetPCNetworkList();
            var nx2k = m_projectManager.NX2K_IP();
            frm.Init(pc, pcNwList, nx2k);

            //ネットワーク確認コンソール
            frm.Load += (object sender, EventArgs e) =>
            {
                m_logMessage.AddTextBox(frm.Console);
            };
            frm.FormClosing += (object sender, FormClosingEventArgs e) =>
            {
                m_logMessage.RemoveTextBox(frm.Console);
            };

            // Saving writes both the PC and the unit configuration back to the manager.
            frm.SaveConfig += (object sender, EventArgs e) =>
            {
                m_projectManager.PC_IP = ((Frm_NetConf)sender).PCConf;
                m_projectManager.NX2K_IP(((Frm_NetConf)sender).Nx2kConf());
            };

            frm.ChengeNX2KConf += ip_ChengeNX2KIPConfig;

            frm.TryConnectToNX2K += (object sender, EventArgs e) =>
            {
                Frm_NetConf frm2 = (Frm_NetConf)sender;
                frm2.LockUI(true);
                TryConnectToNX2K(frm2.PCConf, frm2.Nx2kConf(), CompleteTestConnect);
            };
            frm.UpdatePCNetworkList += (object sender, EventArgs e) =>
            {
                Frm_NetConf frm2 = (Frm_NetConf)sender;
                // Refreshing reads the PC's adapter settings again from PCNetController instead of
                // the manager's list.
                frm2.Init(frm2.PCConf, NX_Fit_Lib.Network.PCNetController.GetPCIPSettings(), frm2.Nx2kConf());
            };

            frm.OpenWizard += (object sender, EventArgs e) =>
            {
                Frm_NetConf frm2 = (Frm_NetConf)sender;
                frm2.Close();
                frm2.Dispose();
                showNetConfWizard();
            };

            return frm;
        }
        /// <summary>
        /// First switches the chosen PC network to the unit connection settings. Only when that
        /// succeeds are the current unit settings stored and the new IP sent; CompleteSetIP runs
        /// when the transfer ends. Otherwise the form is unlocked at once. e is never cancelled.
        /// </summary>
        private void ip_ChengeNX2KIPConfig(object sender, CancelEventArgs e)
        {
            m_Nx2kIPReConfig.LockUI(true);
            Frm_NetConf frm = (Frm_NetConf)sender;
            var pc = frm.PCConf;
            var nx2k = frm.Nx2kConf();
            var newNx2k = frm.NewNx2kConf();

            DispMessage(Msg.PCネットワーク何何からユニットへ接続試行を開始します前+ pc.NetName +Msg.PCネットワーク何何からユニットへ接続試行を開始します後);
            if (NX_Fit_Lib.Network.PCNetController.ChengeIPConfigForConnectNX2K(pc))
            {
                DispMessage(Msg.何々をユニット接続ネットワーク設定に変更しました前 + pc.NetName + Msg.何々をユニット接続ネットワーク設定に変更しました後, Color.Blue);
                m_projectManager.NX2K_IP(nx2k);
                m_projectManager.StartSetNX2KIP(newNx2k, CompleteSetIP);
            }
            else
            {
                DispMessage(Msg.ユニットのIPアドレス変更結果失敗, Color.Red);
                DispMessage(Msg.ユニットのIPアドレス変更を終了します);
                m_Nx2kIPReConfig.LockUI(false);
            }
        }
        /// <summary>
        /// Reports the result, refreshes the shown unit IP, unlocks the form and disconnects; on
        /// success it tells the user to restart the unit.
        /// </summary>
        private void CompleteSetIP(int unitID, bool isSuccess)
        {
            if (isSuccess == true)
            {
                DispMessage(Msg.ユニットのIPアドレス書き換えに成功しました);
            }
            else
            {
                DispMessage(Msg.ユニットのIPアドレス書き換えに失敗しました);
            }

            DispMessage("--");

            m_Nx2kIPReConfig.UpdateNowNX2KIP();
            m_Nx2kIPReConfig.LockUI(false);
            m_projectManager.DisConnectWithNX2K();
            if (isSuccess == true)
            {
                MessageBox.Show(Msg.ユニットのIPアドレス変更に成功しましたNX2Kを再起動して下さい);
            }
        }
        /// <summary>
        /// Subnet mask counterpart of CompleteSetIP, with the same unlock and disconnect and the
        /// same restart notice on success.
        /// </summary>
        private void CompleteSetMask(int unitID, bool isSuccess)
        {
            if (isSuccess == true)
            {
                DispMessage(Msg.ユニットのサブネットマスク変更に成功しました);
                m_Nx2kIPReConfig.UpdateNowNX2KMask();
                DispMessage(Msg.書き換え結果成功);
            }
            else
            {
                DispMessage(Msg.ユニットのサブネットマスク変更に失敗しました, Color.Red);
                DispMessage(Msg.書き換え結果失敗, Color.Red);
            }
            DispMessage("--");

            m_Nx2kIPReConfig.LockUI(false);
            m_projectManager.DisConnectWithNX2K();
            if (isSuccess == true)
            {
                MessageBox.Show(Msg.ユニットのIPアドレス変更に成功しましたNX2Kを再起動して下さい);
            }
        }
        /// <summary>
        /// Switches the PC network for the unit, stores both configurations in the manager, and
        /// asks unit 1 for its test keyword. completeFunc is called in every case, directly with
        /// (1, false) when the switch fails, so callers can rely on it to unlock their forms.
        /// </summary>
        private void TryConnectToNX2K(NX_Fit_Lib.Network.PCIPConfig pc, NX_Fit_Lib.Network.NX2KIPConfig[] nx2k, Action<int, bool> completeFunc)
        {
            DispMessage(Msg.PCネットワーク何何からユニットへ接続試行を開始します前 + pc.NetName + Msg.PCネットワーク何何からユニットへ接続試行を開始します後);
            DispMessage(Msg.何々をユニット接続ネットワーク設定に変更します前 + pc.NetName + Msg.何々をユニット接続ネットワーク設定に変更します後);
            if (NX_Fit_Lib.Network.PCNetController.ChengeIPConfigForConnectNX2K(pc))
            {
                DispMessage(Msg.何々をユニット接続ネットワーク設定に変更しました前 + pc.NetName + Msg.何々をユニット接続ネットワーク設定に変更しました後, Color.Blue);

                //モニター側のネットワーク設定がNX2Kのデフォルト設定になったと決め打ち
                m_projectManager.NX2K_IP(nx2k);
                m_projectManager.PC_IP = pc;

                DispMessage(Msg.テスト接続を開始します);
                m_projectManager.StartGetTestConnectKeyword(1, completeFunc);
            }
            else
            {
                DispMessage(Msg.何々をユニット接続ネットワーク設定に変更できませんでした前 + pc.NetName + Msg.何々をユニット接続ネットワーク設定に変更できませんでした後, Color.Red);
                DispMessage(Msg.テスト接続失敗, Color.Red);
                DispMessage(Msg.テスト接続を終了します);
                completeFunc(1, false);
            }
        }
        /// <summary>
        /// Unlocks whichever network forms exist, reports the result and then disconnects, because
        /// a test connection is not kept.
        /// </summary>
        private void CompleteTestConnect(int unitID, bool isSuccess)
        {
            if (m_NetConfig != null)
            {
                m_NetConfig.LockUI(false);
            }
            if (m_NetSelect != null)
            {
                m_NetSelect.LockUI(false);
            }
            if (m_Nx2kIPReConfig != null)
            {
                m_Nx2kIPReConfig.LockUI(false);
            }
            CompleteTestConnectWithoutDisConnect(isSuccess);
            m_projectManager.DisConnectWithNX2K();
        }
        private void CompleteTestConnectWithoutDisConnect(bool isSuccess)
        {
            var msg = Msg.接続試行結果;
            // A test counts as successful only when the transfer succeeded and the keyword the
            // unit returned equals the expected fixed value.
            if (isSuccess == true && m_projectManager.TestConnectKeyword == 0x1FD88817)
            {
                msg +=  Msg.成功;
                DispMessage(msg, Color.Blue);
            }
            else
            {
                msg += Msg.失敗;
                DispMessage(msg, Color.Red);
            }
            m_projectManager.SuccessConnectToNX2K = isSuccess;
        }
        /// <summary>
        /// Wizard version: unlocks the wizard, reports, disconnects and then tells the wizard the
        /// result so it can move on or show the failure.
        /// </summary>
        private void CompleteTestConnectFromWizard(int unitID, bool isSuccess)
        {
            m_NetConfWizard.LockUI(false);
            CompleteTestConnectWithoutDisConnect(isSuccess);
            m_projectManager.DisConnectWithNX2K();
            if (isSuccess)
            {
                m_NetConfWizard.SuccesToConnect();
            }
            else
            {
                m_NetConfWizard.FailToConnect();
            }
        }
        #endregion
        #region メイン画面に戻す
        /// <summary>
        /// Restores the default window arrangement.
        /// </summary>
        private void tsmiWinInit_Click(object sender, EventArgs e)
        {
            InitUILayout();
        }
        #endregion
        #region IOのコンパイル
        /// <summary>
        /// Menu compile. A disposed console is recreated (not shown) so its text box is registered
        /// for the compile output. Unlike tsbCompile_Click, it neither checks the button state nor
        /// saves the editor's programs first.
        /// </summary>
        private void CompileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((null == m_Console)
             || (m_Console.IsDisposed))
            {
                m_Console = (DW_Console)makeToolWindow(new DW_Console());
            }
            m_projectManager.StartCompile();
        }
        #endregion
        #region コンパイル 
        /// <summary>
        /// The Enabled check matters when this is called from the navigation window, which bypasses
        /// the button. The editor's programs are saved before compiling.
        /// </summary>
        private void tsbCompile_Click(object sender, EventArgs e)
        {
            if (false == tsbCompile.Enabled)
            {
                return;
            }
            if (null != frm_FlowChartEditor)
            {
                frm_FlowChartEditor.SaveAllPrg();
            }
            if ((null == m_Console)
            || (m_Console.IsDisposed))
            {
                m_Console = (DW_Console)makeToolWindow(new DW_Console());
            }
            m_projectManager.StartCompile();
        }
        #endregion
        #region ダウンロード
        private void tsbDownload_Click(object sender, EventArgs e)
        {
            if (false == tsbDownload.Enabled)
            {
                return;
            }

            // Download is allowed only when the project's unit count equals the number of units
            // actually connected. For example, a two-unit project with three units connected is
            // refused.
            if (m_projectManager.UnitNum == m_projectManager.UnitInfo_Real.Length)
            {
                // ret is 1 for the first (Yes) button. The dialog's check box, whether upload data
                // is included, is passed to StartDownLoad.
                Frm_MessageBox dialog = new Frm_MessageBox(Msg.ダウンロード, Msg.プロジェクトをダウンロードします + "\r\n" + Msg.よろしいですか, SystemIcons.Question, Msg.はい, Msg.いいえ, Msg.アップロード用データを含める); 
                dialog.ShowDialog();
                if (dialog.ret == 1)
                {
                    m_projectManager.StartDownLoad(dialog.Check, 0);
                }
            }
            else
            {
                MessageBox.Show(Msg.プロジェクトのユニット数と実際に接続しているユニット数が一致しないためダウンロードできません, Msg.ダウンロード, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void DownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbDownload_Click(sender, e);
        }
        #endregion
        #region NX2K接続
        private void ConnectNx2kToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConnectNX2K();
        }
        private void tsbConnectNx2k_Click(object sender, EventArgs e)
        {
            if (false == tsbConnectNx2k.Enabled)
            {
                return;
            }
            ConnectNX2K();
        }
        /// <summary>
        /// Until a connection has been confirmed, there must be exactly one PC network. With zero
        /// or several, the selection dialog opens, or the navigation dialog is told about a
        /// communication error when it is active. Once confirmed, or with one network, the
        /// connection starts through StartConnectTimer.
        /// </summary>
        private void ConnectNX2K()
        {
            if (m_projectManager.SuccessConnectToNX2K == false)
            {
                List<NX_Fit_Lib.Network.PCIPConfig> pcNwList = m_projectManager.GetPCNetworkList();
                if (pcNwList.Count != 1)
                {
                    if (m_formNaviBase == null)
                    {
                        showSelectNetwork(false);
                    }
                    else if (m_formNaviBase.ProgressStatus == NaviProgressData.PROGRESS_STATUS.STANDBY)       //プロジェクトが開いていないときはフォームナビなし
                    {
                        showSelectNetwork(false);
                    }
                    else
                    {
                        m_formNaviBase.SetCommError(true);
                    }
                    return;
                }
            }
            SetMessage("接続処理を開始しました");
            // The connection itself starts 300 ms later in StartConnectTimer_Tick.
            StartConnectTimer.Enabled = true;
        }
        #endregion
        #region NX2K切断
        private void DisconnectNx2kToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisconnectNX2K();
        }
        private void tsbDisconnectNx2k_Click(object sender, EventArgs e)
        {
            DisconnectNX2K();
        }
        private void DisconnectNX2K()
        {
            // Ends the debug session. The manager then calls NX2KDisconnect to clean up.
            m_projectManager.EndDebug();
        }
        #endregion
        #region ユニット情報取得
        private void tsmiGetBoardData_Click(object sender, EventArgs e)
        {
            GetBoardDataProc();
        }
        private void tsbGetBoardData_Click(object sender, EventArgs e)
        {
            if (false == tsbGetBoardData.Enabled)
            {
                return;
            }
            GetBoardDataProc();
        }
        
        /// <summary>
        /// With a project open, the user confirms replacing its unit layout with the connected one;
        /// No is the default. Without a project, a new one is created first, and
        /// createNewProjectEventHandler then runs GetBoardData because m_GetBoardDataProcFlag is
        /// set.
        /// </summary>
        private void GetBoardDataProc()
        {
            if (m_projectManager.PrjPath != "")
            {
                DialogResult dr = MessageBox.Show(Msg.現在接続しているユニット構成をプロジェクトに取り込みます + "\n" + Msg.よろしいですか, Msg.警告, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (System.Windows.Forms.DialogResult.Yes == dr)
                {
                    GetBoardData();
                }
            }
            else
            {
                m_GetBoardDataProcFlag = true;
                ShowNewForm(new object(), new EventArgs());
            }
            
        }
        /// <summary>
        /// Makes the project's units and boards match the connected hardware. Surplus units are
        /// removed, missing ones added, and every board slot whose type differs is replaced by a
        /// default board of the real type. New boards that fail validation are removed again and
        /// their settings dialogs opened. The result is then written for the compiler and saved.
        /// </summary>
        private void GetBoardData()
        {
            int unitID;
            int boardID;
            NX_Fit_Lib.Data.UnitInfo realUnit;
            NX2K_Project_Navigator.BoardInformation.Unit prjUnit;
            NX_Fit_Lib.Data.BoardInfo realBrd;
            NX2K_Project_Navigator.BoardInformation.ExtensionBoard prjBrd;
            NX2K_Project_Navigator.BoardInformation.ExtensionBoard updatedBrd;
            List<NX2K_Project_Navigator.BoardInformation.ExtensionBoard> updatedBrdList = new List<NX2K_Project_Navigator.BoardInformation.ExtensionBoard>();
            string ErrMsg = string.Empty;

            m_InitSetting.CloseAllWindows();

            // Surplus units are removed from the highest ID down. With four project units and two
            // connected, units 4 and 3 are deleted.
            if (m_projectManager.UnitInfo_Real.Length < m_projectManager.Unit.CurrentUnitSize)
            {
                for (unitID = m_projectManager.Unit.CurrentUnitSize; unitID > m_projectManager.UnitInfo_Real.Length; unitID--)
                {
                    m_projectManager.Unit.DelUnit(unitID);
                }
            }

            for (unitID = 1; unitID <= m_projectManager.UnitInfo_Real.Length; unitID++)
            {
                realUnit = m_projectManager.UnitInfo_Real[unitID - 1];
                prjUnit = m_projectManager.Unit.GetHandleUnit(unitID);
                if (null == prjUnit)
                {
                    m_projectManager.Unit.AddUnit(unitID);
                    prjUnit = m_projectManager.Unit.GetHandleUnit(unitID);
                }
                // Each unit has eight board slots, IDs 1 to 8, stored at index ID - 1.
                for (boardID = 1; boardID <= 8; boardID++)
                {
                    realBrd = realUnit.BoardInfo[boardID - 1];
                    prjBrd = prjUnit.boardList[boardID - 1];
                    // Compared by name: the real board type's enum name against the project
                    // board's type name.
                    if (realBrd.BoardType.ToString() != prjBrd.BoardTypeName)
                    {
                        switch (realBrd.BoardType)
                        {
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.AD:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.ADBoard();
                                break;
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.AD2:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.AD2Board();
                                break;
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.CNT:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.CounterBoard();
                                break;
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.DA:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.DABoard();
                                break;
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.IO:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.IOBoard();
                                break;
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.IOPNP:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.IOPNPBoard();
                                break;
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.P1:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.P1Board();
                                break;
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.P4:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.P4Board();
                                break;
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.SCI:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.SCIBoard();
                                break;
                            // Any other board type becomes an empty NullBoard.
                            default:
                                updatedBrd = new NX2K_Project_Navigator.BoardInformation.NullBoard();
                                break;
                        }
                        updatedBrd.UnitID = unitID;
                        updatedBrd.BoardID = boardID;
                        m_InitSetting.SetBoardDefault(updatedBrd);
                        prjUnit.SetBoard(boardID, updatedBrd);
                        updatedBrdList.Add(updatedBrd);
                    }
                }
            }
            m_InitSetting.ReloadTreeView();
            // Validated in reverse order of creation. Each error text is appended, the board is
            // removed from its unit and its settings dialog is opened so the user can fix it.
            for (int i = updatedBrdList.Count - 1 ; 0 <= i; i--)
            {
                string work = m_projectManager.Unit.ValidateNewBoard(updatedBrdList[i]);
                if (work != string.Empty)
                {
                    ErrMsg += work;
                    m_projectManager.Unit.GetHandleUnit(updatedBrdList[i].UnitID).DelBoard(updatedBrdList[i].BoardID);
                    m_InitSetting.OpenBoardConf(updatedBrdList[i]);
                }
            }
            if (0 < ErrMsg.Length)
            {
                MessageBox.Show(
                    ErrMsg,
                    Msg.エラー,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }

            // Output for the compiler, change info and unit data are written only after all boards
            // are settled.
            m_projectManager.Unit.OutputBoardInfoForCompiler();

            m_projectManager.Unit.WriteDiffInfo();
            m_projectManager.SaveUnitData();
            m_projectManager.UpdatePrjID();
        }
        #endregion
        #region デバッグ実行
        private void tsmiDebugRun_Click(object sender, EventArgs e)
        {
            m_projectManager.Debug_Run();
        }

        /// <summary>
        /// The Enabled check is for calls from the navigation window, which does not go through the
        /// button.
        /// </summary>
        private void tsbDebugRun_Click(object sender, EventArgs e)
        {
            if (false == tsbDebugRun.Enabled)
            {
                return;
            }
            m_projectManager.Debug_Run();
        }
        #endregion
        #region デバッグステップ実行
        private void tsmiDebugStepRun_Click(object sender, EventArgs e)
        {
            m_projectManager.Debug_OneStep();
        }
        private void tsbDebugStepRun_Click(object sender, EventArgs e)
        {
            m_projectManager.Debug_OneStep();
        }
        #endregion
        #region デバッグ停止
        private void tsmiDebugStop_Click(object sender, EventArgs e)
        {
            m_projectManager.Debug_Stop();
        }

        /// <summary>
        /// The pause button issues the same stop command as the Debug &gt; Stop menu item.
        /// </summary>
        private void tsbDebugPause_Click(object sender, EventArgs e)
        {
            m_projectManager.Debug_Stop();
        }
        #endregion 
        #region システムリセット(モニタデバック画面)
        private void tsmiSysReset_Click(object sender, EventArgs e)
        {
            // Same system reset as the toolbar button, without its console message.
            m_projectManager.ManuOpe_SysReset();
        }
        #endregion
        #region 新規作成
        /// <summary>
        /// Returns when Interlock has disabled the new-project button, unless the board data flow
        /// started this call. It refuses while the editor is visible and closes the memory windows.
        /// The wizard opens only after the current project was saved or discarded; a cancel stops
        /// it.
        /// </summary>
        private void ShowNewForm(object sender, EventArgs e)
        {
            if ((false == newToolStripButton.Enabled)
             && (false == m_GetBoardDataProcFlag))
            {
                return;
            }
            if (true == m_projectManager.FlowChartEditor_Visible)
            {
                MessageBox.Show(Msg.プロジェクトを新規作成する前にユーザプログラムエディタを閉じて下さい, 
                                Msg.警告, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning, 
                                MessageBoxDefaultButton.Button1);
                return;
            }

            if (null != m_UM)
            {
                m_UM.Close();
            }
            if (null != m_USM)
            {
                m_USM.Close();
            }
            if (null != m_UT)
            {
                m_UT.Close();
            }
            if (true == saveOpendProject())
            {
                Frm_WizedNewProject frm_WizedNewProject = new Frm_WizedNewProject(Msg.新規作成, m_projectManager.LastNewProjectPath);
                frm_WizedNewProject.CreateProject += createNewProjectEventHandler;
                frm_WizedNewProject.ShowDialog();
            }
        }

        /// <summary>
        /// Called by the wizard (or the navigation dialog) with the chosen name and folder. In the
        /// board data flow no project is open, so closing is skipped. Declining to overwrite
        /// returns without closing the dialog, so the user can choose another name.
        /// </summary>
        private void createNewProjectEventHandler(object sender, createNewProjectEventArgs e)
        {
            if (false == m_GetBoardDataProcFlag)
            {
                closeOpendProject(true);
            }
            if ((File.Exists(e.ProjectFolderPath + "\\" + e.ProjectName + ".nx2k"))
             && (AskFileOverride(e.ProjectName + ".nx2k") != System.Windows.Forms.DialogResult.OK))
            {
                return;
            }
            // 先にダイアログを閉じる：モーダルのダイアログが出ている間、MonoはほかのウィンドウのClose()を無視する
            ((Form)sender).Close();
            m_InitSetting.CloseAllWindows();
            // The new project is created after the dialog closes, and the initial setting window
            // is then bound to the new unit manager.
            m_projectManager.NewProject(e.ProjectName, e.ProjectFolderPath, e.Protect, e.Pass);
            m_InitSetting.Init(ref m_projectManager.m_unitManager);
            if (true == m_GetBoardDataProcFlag)
            {
                m_GetBoardDataProcFlag = false;
                // Board data flow: the flag is cleared before the unit layout is read from the
                // connected hardware.
                GetBoardData();
            }
        }
        #endregion
        #region プロジェクトを開く
        /// <summary>
        /// Like the other toolbar handlers, it returns when the button is disabled. The current
        /// project is saved or discarded first, and the old one is closed only after a file is
        /// chosen.
        /// </summary>
        private void OpenProjectEventHandler(object sender, EventArgs e)
        {
            if (false == openToolStripButton.Enabled)
            {
                return;
            }
            if (true == saveOpendProject())
            {
                //open file
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.InitialDirectory = m_projectManager.LastOpenProjectPath;
                openDlg.Filter = Msg.プロジェクトファイルnx2k;
                if (openDlg.ShowDialog(this) == DialogResult.OK)
                {
                    closeOpendProject(true);
                    m_projectManager.OpenProject(openDlg.FileName, true);
                    m_InitSetting.Init(ref m_projectManager.m_unitManager);
                }
                openDlg.Dispose();
            }
        }
        /// <summary>
        /// Called through the manager's evh_OpenPrj event; it opens the given archive and rebinds
        /// the initial setting window.
        /// </summary>
        private void OpenPrject_Upload(string filepath, bool saveLastOpenProjectPath)
        {
            m_projectManager.OpenProject(filepath, saveLastOpenProjectPath);
            m_InitSetting.Init(ref m_projectManager.m_unitManager);
        }
        #endregion
        #region プロジェクトを別名保存
        /// <summary>
        /// With the editor running, it is asked first. For a "[True]" reply WndProc shows a save
        /// request; otherwise it starts SaveAsPrjTimer, which opens the dialog here later.
        /// </summary>
        private void saveAs_tsmi_tsb_Click(object sender, EventArgs e)
        {
            if (true == m_projectManager.CheckEditorProc())
            {
                m_confirmModified = CONFIRM_MODIFIED.SAVEAS_PRJ;
                this.SendMessage("flowchart_editor", "ModifiedReq");  //メインが実行中か確認
                return;
            }
            this.saveAsPrj();
        }
        /// <summary>
        /// The save-as wizard opens only when the project may be written.
        /// </summary>
        private void saveAsPrj()
        {
            if (m_projectManager.CheckWriteablePreSave())
            {
                Frm_WizedNewProject frm_WizedNewProject = new Frm_WizedNewProject(Msg.名前を付けて保存, m_projectManager.LastOpenProjectPath);
                frm_WizedNewProject.CreateProject += saveAsPrjEventHandler;
                frm_WizedNewProject.ShowDialog();
            }
        }
        /// <summary>
        /// Overwrite check first, then the dialog is closed and the current project is saved. The
        /// copy is written under the new name and reopened; failures of the copy and of the reopen
        /// show separate errors. The editor link is closed in every case.
        /// </summary>
        private void saveAsPrjEventHandler(object sender, createNewProjectEventArgs e)
        {
            if ((File.Exists(e.ProjectFolderPath + "\\" + e.ProjectName + ".nx2k"))
             && (AskFileOverride(e.ProjectName + ".nx2k") != System.Windows.Forms.DialogResult.OK))
            {
                return;
            }
            // 先にダイアログを閉じる：モーダルのダイアログが出ている間、MonoはほかのウィンドウのClose()を無視する
            ((Form)sender).Close();

            if (true == saveOpendProject())
            {
                try
                {
                    m_projectManager.saveAsProject(e.ProjectFolderPath, e.ProjectName);
                    try
                    {
                        closeOpendProject(true);
                        m_projectManager.OpenProject(e.ProjectFolderPath + "\\" + e.ProjectName + ".nx2k", true);
                        m_InitSetting.Init(ref m_projectManager.m_unitManager);
                    }
                    catch
                    {
                        MessageBox.Show(Msg.別名保存したプロジェクトを開けませんでした, 
                                        Msg.エラー, 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Hand, 
                                        MessageBoxDefaultButton.Button1);
                    }
                }
                catch
                {
                    MessageBox.Show(Msg.別名保存に失敗しました, 
                                    Msg.エラー, 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Hand, 
                                    MessageBoxDefaultButton.Button1);
                }
            }
            m_projectManager.CloseFlowEditor();
        }
        /// <summary>
        /// OK means overwrite; Cancel keeps the existing file.
        /// </summary>
        private DialogResult AskFileOverride(string fileName)
        {
            string msg = Msg.保存フォルダにdプロジェクト名と同一のプロジェクトファイル何々があります前 + 
                fileName + Msg.保存フォルダにdプロジェクト名と同一のプロジェクトファイル何々があります後;
            msg += Environment.NewLine;
            msg += Msg.上書きしますか;
            return MessageBox.Show(msg, Msg.情報,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
        }
        #endregion
        #region プロジェクトを保存
        /// <summary>
        /// With the editor running, its programs are saved before the project; in both cases the
        /// save goes through finalSave.
        /// </summary>
        private void save_tsmi_tsb_Click(object sender, EventArgs e)
        {
            if (true == m_projectManager.CheckEditorProc())
            {
                frm_FlowChartEditor.SaveAllPrg();
                finalSave();
                return;
            }
            this.finalSave();
        }
        #endregion
        #region フォームを閉じる
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region ドキュメント生成
        /// <summary>
        /// Offers to save a modified project before generating the PDF. The file name defaults to
        /// the project name with ".pdf" in the folder above the project path, and the result is
        /// reported in the console.
        /// </summary>
        private void EventSaveDocument(object sender, EventArgs e)
        {
            DialogResult dr;

            if (true == this.isModifiedProject())
            {
                dr = MessageBox.Show(Msg.プロジェクトが保存されていませんドキュメントを生成する前に保存しますか, Msg.確認,
                                  MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Asterisk,
                                  MessageBoxDefaultButton.Button1);
                if (System.Windows.Forms.DialogResult.Cancel == dr)
                {
                    return;
                }
                else if (System.Windows.Forms.DialogResult.Yes == dr)
                {
                    this.finalSave();
                }
            }
            string savefile = string.Empty;
            NX2K_Project_Navigator.Doc.NX2KDocmentMaker nx2kDocmentMaker = new NX2K_Project_Navigator.Doc.NX2KDocmentMaker();
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = (m_projectManager.PrjName + ".pdf");
            sfd.InitialDirectory = m_projectManager.PrjPath + "\\..\\";
            sfd.Filter = Msg.PDFファイル + "(*.pdf)|*.pdf|" + Msg.すべてのファイル + "(*.*)|*.*";
            sfd.Title = Msg.ドキュメントの保存先を選択して下さい;
            sfd.OverwritePrompt = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                SetMessage(Msg.ドキュメント生成を開始します);
                savefile = sfd.FileName;
                if (nx2kDocmentMaker.MakeDocument(m_projectManager, savefile))
                {
                    SetMessage(Msg.ドキュメントを生成しました);
                }
                else
                {
                    SetMessage(Msg.ドキュメント作成に失敗しました, Color.Red);
                }
            }
        }
        #endregion
        #region ファーム更新
        private void EventFirmUpdate(object sender, EventArgs e)
        {
            // The firmware update form gets the manager by reference.
            Frm_FirmUpdate frm = new Frm_FirmUpdate(ref m_projectManager);
            frm.ShowDialog();
        }
        #endregion
        #region ヘルプ
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help file by relative path, starting at its top page.
            Help.ShowHelp(null, "Manual\\Help.chm", HelpNavigator.Topic, "Help\\Top.htm");
        }
        #endregion
        #region バージョン情報
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form form;
            // Real unit information is passed only while connected; otherwise the version form
            // gets null.
            if (MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
            {
                form = new Frm_VersionInfo(m_projectManager.UnitInfo_Real);
            }
            else
            {
                form = new Frm_VersionInfo(null);
            }
            form.ShowDialog();
        }
        #endregion
        #region 各ウィンドウ閉じる
        /// <summary>
        /// The check state toggles on click, so the toolbar visibility follows it.
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripBar.Visible = toolBarToolStripMenuItem.Checked;
        }
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statusStrip.Visible = statusBarToolStripMenuItem.Checked;
        }
        #endregion
        #region 周期処理用タイマイベント
        /// <summary>
        /// Every step tick publishes the editor's visibility and advances the manager. A monitor
        /// timeout clears the timeout and the confirmed-connection flag. The network selection
        /// dialog then opens through ShowSelectNetworkTimer, outside this tick, or the active
        /// navigation dialog gets a communication error.
        /// </summary>
        private void StepTimer_Tick(object sender, EventArgs e)
        {
            StepTimer.Enabled = false;
            NX_Fit_Lib.Timer.LTimer sTime = new NX_Fit_Lib.Timer.LTimer();
            Set_FlowChartEditor_Visible();
            m_projectManager.Step();
            if (m_projectManager.MonitorDebuggerIsTimeout == true)
            {
                m_projectManager.MonitorDebuggerIsTimeout = false;
                m_projectManager.SuccessConnectToNX2K = false;
                if (m_formNaviBase == null)
                {
                    ShowSelectNetworkTimer.Enabled = true;
                }
                else if (m_formNaviBase.ProgressStatus == NaviProgressData.PROGRESS_STATUS.STANDBY)       //プロジェクトが開いていないときはフォームナビなし
                {
                    ShowSelectNetworkTimer.Enabled = true;
                }
                else
                {
                    m_formNaviBase.SetCommError(true);
                }
            }
            StepTimer.Enabled = true;
        }
        #endregion
        #region 終了処理監視タイマイベント
        /// <summary>
        /// Runs until the manager's finish steps reach FIN, then does the final close: the embedded
        /// editor is closed, only the monitor list is saved if the user declined saving, and Close
        /// runs again, now passing FormClosing because m_formClosedFlag is set.
        /// </summary>
        private void FinWaitTimer_Tick(object sender, EventArgs e)
        {
            if (ProjectManager.FIN_PROC_STEP.FIN == m_projectManager.FinProcStep)
            {
                m_formClosedFlag = true;

                FinWaitTimer.Enabled = false;
                // ClosingProc disabled the form; Mono ignores Close() on a disabled form and on
                // the editor window docked in it.
                this.Enabled = true;
                if ((null != m_Editor) 
                 && (!m_Editor.IsDisposed))
                {
                    NX_Fit_Lib.Log.Logger.LogFileWrite("エディタを閉じる");
                    m_Editor.Close();
                }
                if (true == m_finNotSaveFlag)
                {
                    this.SaveOnlyMoniList();
                }
                Close();
            }
        }
        #endregion
        #region 定周期ステップ処理
        private delegate void dlgSendMessage(          string target_name  , string msg);

        /// <summary>
        /// ShowNewForm reads the value copied here to refuse creating a project while the editor is
        /// visible. A missing or disposed editor counts as hidden.
        /// </summary>
        private void Set_FlowChartEditor_Visible()
        {
            bool visible;
            if ((null == frm_FlowChartEditor)
             || (frm_FlowChartEditor.IsDisposed))
            {
                visible = false;
            }
            else
            {
                visible = frm_FlowChartEditor.Visible;
            }
            m_projectManager.FlowChartEditor_Visible = visible;
        }

        /// <summary>
        /// Strings from the editor arrive as UTF-16 through WM_COPYDATA. The manager sees each one
        /// first. The form then handles replies to its "ModifiedReq", the request to show the
        /// search box, and task ID changes for the search box. Every message, handled or not,
        /// continues to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                COPYDATASTRUCT cd = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                // Every string goes to the manager, including "EditorEnd", which this form does
                // not handle itself.
                m_projectManager.WndProc_WM_COPYDATA(Marshal.PtrToStringUni(cd.lpData));
                string recvMsg = Marshal.PtrToStringUni(cd.lpData);
                if (false == recvMsg.Equals("EditorEnd"))
                {
                    if (recvMsg.Contains("ModifiedRes"))
                    {
                        // "ModifiedRes [True]" leaves "[True]". A "[True]" reply makes the
                        // start-debug and exit paths save the editor's programs first; for the
                        // other pending actions the user is asked to save, and m_formClosingFlag
                        // is cleared.
                        string result = recvMsg.Replace("ModifiedRes ", "");
                        if (result == "[True]")
                        {
                            if (CONFIRM_MODIFIED.START_DEBUG == m_confirmModified)
                            {
                                frm_FlowChartEditor.SaveAllPrg();
                                m_projectManager.StartDebug();
                            }
                            else if (CONFIRM_MODIFIED.END_APP == m_confirmModified)
                            {
                                frm_FlowChartEditor.SaveAllPrg();
                                // Clearing the flag makes the next FormClosing skip the editor
                                // query. Without it, Close() would send "ModifiedReq" again and
                                // loop. The editor answers inside the FormClosing that sent
                                // "ModifiedReq", so the close is posted to run after it; the
                                // interlock disables the form meanwhile and Mono ignores Close()
                                // on a disabled form.
                                m_checkEditorProcFlag = false;
                                BeginInvoke(new MethodInvoker(() => { Enabled = true; Close(); }));
                            }
                            else
                            {
                                MessageBox.Show(Msg.ユーザプログラムが編集中ですユーザプログラムを保存してください);
                                m_formClosingFlag = false;
                            }
                        }
                        else
                        {
                            // Any other reply lets the pending action go ahead directly.
                            switch (m_confirmModified)
                            {
                                case CONFIRM_MODIFIED.START_DEBUG:
                                    m_projectManager.StartDebug();
                                    break;
                                case CONFIRM_MODIFIED.SAVE_PRJ:
                                    finalSave();
                                    break;
                                case CONFIRM_MODIFIED.SAVEAS_PRJ:
                                    // Save-as is deferred to a timer so its modal dialog opens
                                    // after this message has been handled.
                                    SaveAsPrjTimer.Enabled = true;
                                    break;
                                case CONFIRM_MODIFIED.END_APP:
                                    m_checkEditorProcFlag = false;
                                    BeginInvoke(new MethodInvoker(() => { Enabled = true; Close(); }));
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else if (recvMsg.Equals("ShowSearch"))
                    {
                        Activate_UMSearchBox();
                    }
                    else if (recvMsg.Contains("ChangeTaskID")
                          && (null != m_searchBox)
                          && (m_searchBox.Visible))
                    {
                        // "ChangeTaskID 3,5" gives the list ["3", "5"], and each ID is resolved
                        // with an "=" prefix ("=3", "=5") before the search box swaps the old
                        // task's results for the new one. This runs only while the search box is
                        // visible.
                        string taskIDs = recvMsg.Replace("ChangeTaskID ", "");
                        string[] taskIDList = taskIDs.Split(new char[] { ',' });
                        Searcher searcher = new Searcher(m_projectManager);
                        List<uint> oldTaskID;
                        List<uint> newTaskID;
                        searcher.getTaskID("=" + taskIDList[0], out oldTaskID);
                        searcher.getTaskID("=" + taskIDList[1], out newTaskID);
                        m_searchBox.ReplaceTaskID(oldTaskID, newTaskID);
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// On each tick, all pending manager messages are shown, but at most one message from
        /// m_logMessage.
        /// </summary>
        private void DispMessageTimer_Tick(object sender, EventArgs e)
        {
            DispMessageTimer.Enabled = false;
            if (0 <= m_projectManager.MessageCounter)
            {
                string[] messages;
                Color[] colors;
                m_projectManager.GetMessage(out messages, out colors);
                for (int i = 0; i < messages.Length; i++)
                {
                    DispMessage(messages[i], colors[i]);
                }
            }
            if (0 <= m_logMessage.MessageCounter)
            {
                string message;
                Color color;
                m_logMessage.GetMessage(out message, out color);
                DispMessage(message, color);
            }
            DispMessageTimer.Enabled = true;
        }
        #endregion
        #region NX2K接続処理の完了
        /// <summary>
        /// ユニットとの接続が完了したときの挙動
        /// </summary>
        private void NX2KConnectComp()
        {
            // The hardware constant tree is reloaded on every connection. In monitor mode the
            // editor is closed, since Interlock disables editing in MONITOR.
            m_MonitorDebugger.ReloadHardConstTree();
            switch (m_projectManager.MoniDebuggerState)
            {
                case MonitorDebugger.STATE.MONITOR:
                    if (null != m_Editor)
                    {
                        m_Editor.Close();
                    }
                    break;
                case MonitorDebugger.STATE.DEBUGGER:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// ユニットとの接続が切れたときの挙動
        /// </summary>
        private void NX2KDisconnect()
        {
            m_projectManager.SendDebugEndToEditor();
            m_DW_UnitStateMonitor.Hide();
            m_DW_AlarmHistory.Hide();
            m_MonitorDebugger.ClearHardConstTree();

            if (true == m_endApp_WaitEndDebug)
            {
                Close();
            }
        }
        #endregion

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            Special(e.KeyChar);
        }
        /// <summary>
        /// Stopped during Interlock and restarted afterwards.
        /// </summary>
        private void InterlockTimer_Tick(object sender, EventArgs e)
        {
            InterlockTimer.Enabled = false;
            Interlock();
            InterlockTimer.Enabled = true;
        }
        /// <summary>
        /// Recomputes every command's Enabled state from the manager on each tick. Most commands
        /// need the same "idle" state: not closing, finish steps in STANDBY, compiler in STANDBY,
        /// no start-debug check running, and no download or upload. Project commands also need
        /// PrjPath to be non-empty.
        /// </summary>
        private void Interlock()
        {
            // New project: idle and disconnected; no project is needed.
            if ((MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.newToolStripButton.Enabled = true;
                this.newToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.newToolStripButton.Enabled = false;
                this.newToolStripMenuItem.Enabled = false;
            }

            // Open project: the same conditions as New.
            if ((MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.openToolStripButton.Enabled = true;
                this.openToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.openToolStripButton.Enabled = false;
                this.openToolStripMenuItem.Enabled = false;
            }

            // Save: idle, disconnected, and a project open.
            if ((MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState)
             && (false == string.Empty.Equals(m_projectManager.PrjPath))
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.saveToolStripButton.Enabled = true;
                this.saveToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.saveToolStripButton.Enabled = false;
                this.saveToolStripMenuItem.Enabled = false;
            }
            // Save As uses the same conditions as Save.
            if ((MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
                && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
                && (false == m_projectManager.DownLoadState)
                && (false == m_projectManager.UpLoadState)
                && (false == string.Empty.Equals(m_projectManager.PrjPath))
                && (false == m_formClosingFlag)
                && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
                && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.saveAsToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.saveAsToolStripMenuItem.Enabled = false;
            }
            // The protection submenu uses the same conditions as Save.
            if ((MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState)
             && (false == string.Empty.Equals(m_projectManager.PrjPath))
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                protectToolStripMenuItem.Enabled = true;
            }
            else
            {
                protectToolStripMenuItem.Enabled = false;
            }

            // Exit stays available until closing has started or the finish steps have begun.
            if ((false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep))
            {
                this.exitToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.exitToolStripMenuItem.Enabled = false;
            }

            // User timer editing only needs an open project, no close in progress and the compiler
            // idle, so it also works while connected.
            if ((false == string.Empty.Equals(m_projectManager.PrjPath))
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.tsbUserTimerEdit.Enabled = true;
                this.tsmiWinUserTimer.Enabled = true;
            }
            else
            {
                this.tsbUserTimerEdit.Enabled = false;
                this.tsmiWinUserTimer.Enabled = false;
            }

            // The memory, string memory and search windows use the same rule as the user timer.
            if ((false == string.Empty.Equals(m_projectManager.PrjPath))
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.tsbUserMemoryEdit.Enabled = true;
                this.tsmiWinUserMemory.Enabled = true;
                this.tsbUserStringMemoryEdit.Enabled = true;
                this.tsmiWinUserStringMemory.Enabled = true;
                this.tsbSearchUM.Enabled = true;
                this.tsmiWinSearchUM.Enabled = true;
            }
            else
            {
                this.tsbUserMemoryEdit.Enabled = false;
                this.tsmiWinUserMemory.Enabled = false;
                this.tsbUserStringMemoryEdit.Enabled = false;
                this.tsmiWinUserStringMemory.Enabled = false;
                this.tsbSearchUM.Enabled = false;
                this.tsmiWinSearchUM.Enabled = false;
            }
            
            //フローチャートエディタは編集ができるよう、接続中でも使えるようにしておく
            if ((m_projectManager.MoniDebuggerState == MonitorDebugger.STATE.STANDBY)
             || (m_projectManager.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER))
            {
                // In STANDBY or DEBUGGER, the editor also needs the idle state and an open
                // project. In any other monitor state, such as MONITOR, it is always disabled.
                if ((ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
                && (false == m_projectManager.DownLoadState)
                && (false == m_projectManager.UpLoadState)
                && (false == string.Empty.Equals(m_projectManager.PrjPath))
                && (false == m_formClosingFlag)
                && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
                && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
                {
                    this.tsbFlowChartEditor.Enabled = true;
                    this.tsmiWinflowChartEditer.Enabled = true;
                }
                else
                {
                    this.tsbFlowChartEditor.Enabled = false;
                    this.tsmiWinflowChartEditer.Enabled = false;
                }
            }
            else
            {
                this.tsbFlowChartEditor.Enabled = false;
                this.tsmiWinflowChartEditer.Enabled = false;
            }

            // Compile is allowed in STANDBY or MONITOR with the idle state and a project, but
            // never in DEBUGGER.
            if ((m_projectManager.MoniDebuggerState == MonitorDebugger.STATE.STANDBY)
             || (m_projectManager.MoniDebuggerState == MonitorDebugger.STATE.MONITOR))
            {
                if ((ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
                && (false == m_projectManager.DownLoadState)
                && (false == m_projectManager.UpLoadState)
                && (false == string.Empty.Equals(m_projectManager.PrjPath))
                && (false == m_formClosingFlag)
                && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
                && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
                {
                    this.tsbCompile.Enabled = true;
                    this.tsmiCompile.Enabled = true;
                }
                else
                {
                    this.tsbCompile.Enabled = false;
                    this.tsmiCompile.Enabled = false;
                }
            }
            else
            {
                this.tsbCompile.Enabled = false;
                this.tsmiCompile.Enabled = false;
            }

            // Connect: disconnected, with no project needed and download or upload not checked.
            if ((MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.tsbConnectNx2k.Enabled = true;
                this.ConnectNx2kToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.tsbConnectNx2k.Enabled = false;
                this.ConnectNx2kToolStripMenuItem.Enabled = false;
            }

            // Reading board data needs a live MONITOR connection and the idle state.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (MonitorDebugger.STATE.MONITOR == m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.tsbGetBoardData.Enabled = true;
                this.tsmiGetBoardData.Enabled = true;
            }
            else
            {
                this.tsbGetBoardData.Enabled = false;
                this.tsmiGetBoardData.Enabled = false; ;
            }
            // Network settings are available only while disconnected.
            if ((MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.tsbNetConf.Enabled = true;
                this.tsmiNetConf.Enabled = true;
            }
            else
            {
                this.tsbNetConf.Enabled = false;
                this.tsmiNetConf.Enabled = false;
            }

            // Download needs a settled connection (neither START_READY nor END_READY), no transfer
            // running, a project, and a unit either waiting for download, in error, or stopped at
            // a break. For example, a unit in RUN without a break keeps download disabled.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.START_READY != m_projectManager.MoniDebuggerState)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState)
             && (false == string.Empty.Equals(m_projectManager.PrjPath)))
            {
                if ((NX2kConst.NX2K_RUN_STATE.DL_WAIT == m_projectManager.NX2kRunState[0])
                 || (NX2kConst.NX2K_RUN_STATE.ERROR == m_projectManager.NX2kRunState[0])
                 || (NX2kConst.NX2K_TASK_STATE.BREAK_CMP == m_projectManager.NX2kTaskState))
                {
                    if ((false == m_formClosingFlag)
                     && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
                     && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
                    {
                        this.tsbDownload.Enabled = true;
                        this.tsmiDownload.Enabled = true;
                    }
                    else
                    {
                        this.tsbDownload.Enabled = false;
                        this.tsmiDownload.Enabled = false;
                    }
                }
                else
                {
                    this.tsbDownload.Enabled = false;
                    this.tsmiDownload.Enabled = false;
                }
            }
            else
            {
                this.tsbDownload.Enabled = false;
                this.tsmiDownload.Enabled = false;
            }

            // Stop download is enabled only while a download runs on a connection.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (true == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState))
            {
                this.tsbDownloadStop.Enabled = true;
                this.DownloadStopToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.tsbDownloadStop.Enabled = false;
                this.DownloadStopToolStripMenuItem.Enabled = false;
            }

            // Upload has the same rule as download except that no project is required. Only the
            // toolbar button is updated.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.START_READY != m_projectManager.MoniDebuggerState)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState))
            {
                if ((NX2kConst.NX2K_RUN_STATE.DL_WAIT == m_projectManager.NX2kRunState[0])
                 || (NX2kConst.NX2K_RUN_STATE.ERROR == m_projectManager.NX2kRunState[0] )
                 || (NX2kConst.NX2K_TASK_STATE.BREAK_CMP == m_projectManager.NX2kTaskState))
                {
                    if ((false == m_formClosingFlag)
                     && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
                     && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
                    {
                        this.tsbUpload.Enabled = true;
                    }
                    else
                    {
                        this.tsbUpload.Enabled = false;
                    }
                }
                else
                {
                    this.tsbUpload.Enabled = false;
                }
            }
            else
            {
                this.tsbUpload.Enabled = false;
            }
            // Disconnect is allowed in every connected state except END_READY, so a connection
            // still in START_READY can be dropped.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.tsbDisconnectNx2k.Enabled = true;
                this.DisconnectNx2kToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.tsbDisconnectNx2k.Enabled = false;
                this.DisconnectNx2kToolStripMenuItem.Enabled = false;
            }

            // Run needs a settled connection and a unit stopped at a break or waiting for
            // download; an error state does not qualify, unlike download.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.START_READY != m_projectManager.MoniDebuggerState)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState))
            {
                if ((NX2kConst.NX2K_TASK_STATE.BREAK_CMP == m_projectManager.NX2kTaskState)
                 || (NX2kConst.NX2K_RUN_STATE.DL_WAIT == m_projectManager.NX2kRunState[0]))
                {
                    if ((false == m_formClosingFlag)
                     && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
                     && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
                    {
                        this.tsbDebugRun.Enabled = true;
                        this.tsmiDebugRun.Enabled = true;
                    }
                    else
                    {
                        this.tsbDebugRun.Enabled = false;
                        this.tsmiDebugRun.Enabled = false;
                    }
                }
                else
                {
                    this.tsbDebugRun.Enabled = false;
                    this.tsmiDebugRun.Enabled = false;
                }
            }
            else
            {
                this.tsbDebugRun.Enabled = false;
                this.tsmiDebugRun.Enabled = false;
            }
            // Step run needs DEBUGGER mode with the task stopped at a break.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.START_READY != m_projectManager.MoniDebuggerState)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState)
             && (MonitorDebugger.STATE.DEBUGGER == m_projectManager.MoniDebuggerState)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState)
             && (NX2kConst.NX2K_TASK_STATE.BREAK_CMP == m_projectManager.NX2kTaskState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.tsbDebugStepRun.Enabled = true;
                this.tsmiDebugStepRun.Enabled = true;
            }
            else
            {
                this.tsbDebugStepRun.Enabled = false;
                this.tsmiDebugStepRun.Enabled = false;
            }
            // Pause/Stop needs the unit in RUN without a break. The download and upload states are
            // not part of this rule.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.START_READY != m_projectManager.MoniDebuggerState)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState)
             && (NX2kConst.NX2K_RUN_STATE.RUN == m_projectManager.NX2kRunState[0])
             && (NX2kConst.NX2K_TASK_STATE.BREAK_CMP != m_projectManager.NX2kTaskState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.tsbDebugPause.Enabled = true;
                this.tsmiDebugStop.Enabled = true;
            }
            else
            {
                this.tsbDebugPause.Enabled = false;
                this.tsmiDebugStop.Enabled = false;
            }
            // System reset is offered when the unit waits for download, is stopped at a break, or
            // is in error.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.START_READY != m_projectManager.MoniDebuggerState)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState)
             && (false == m_projectManager.DownLoadState)
             && (false == m_projectManager.UpLoadState))
            {
                if ((NX2kConst.NX2K_RUN_STATE.DL_WAIT == m_projectManager.NX2kRunState[0])
                 || (NX2kConst.NX2K_TASK_STATE.BREAK_CMP == m_projectManager.NX2kTaskState)
                 || (NX2kConst.NX2K_RUN_STATE.ERROR == m_projectManager.NX2kRunState[0]))
                {
                    if ((false == m_formClosingFlag)
                     && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
                     && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
                    {
                        this.SysResetToolStripButton.Enabled = true;
                        this.tsmiSysReset.Enabled = true;
                    }
                    else
                    {
                        this.SysResetToolStripButton.Enabled = false;
                        this.tsmiSysReset.Enabled = false;
                    }
                }
                else
                {
                    this.SysResetToolStripButton.Enabled = false;
                    this.tsmiSysReset.Enabled = false;
                }
            }
            else
            {
                this.SysResetToolStripButton.Enabled = false;
                this.tsmiSysReset.Enabled = false;
            }
            // The board condition group in the monitor/debugger window follows the connection,
            // without the transfer checks.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.m_MonitorDebugger.gbBoardInternalCondition.Enabled = true;
            }
            else
            {
                this.m_MonitorDebugger.gbBoardInternalCondition.Enabled = false;
            }
            // User timer and task information in the monitor/debugger window work only in DEBUGGER
            // mode.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.DEBUGGER == m_projectManager.MoniDebuggerState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.m_MonitorDebugger.tsbUserTimer.Enabled = true;
                this.m_MonitorDebugger.tsbTaskInfo.Enabled = true;
            }
            else
            {
                this.m_MonitorDebugger.tsbUserTimer.Enabled = false;
                this.m_MonitorDebugger.tsbTaskInfo.Enabled = false;
            }
            // User memory and string memory in the monitor/debugger window work in DEBUGGER or
            // MONITOR mode.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && ((MonitorDebugger.STATE.DEBUGGER == m_projectManager.MoniDebuggerState)
             || (MonitorDebugger.STATE.MONITOR == m_projectManager.MoniDebuggerState))
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.m_MonitorDebugger.tsbUserMemory.Enabled = true;
                this.m_MonitorDebugger.tsbUserStringMemory.Enabled = true;
            }
            else
            {
                this.m_MonitorDebugger.tsbUserMemory.Enabled = false;
                this.m_MonitorDebugger.tsbUserStringMemory.Enabled = false;
            }
            // The initial setting window accepts input only with a project open and nothing
            // blocking it.
            if ((false == string.Empty.Equals(m_projectManager.PrjPath))
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.m_InitSetting.Enabled = true;
            }
            else
            {
                this.m_InitSetting.Enabled = false;
            }
            if ((false == string.Empty.Equals(m_projectManager.PrjPath))
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState))
            {
                this.tsbCreateDoc.Enabled = true;
                this.tsmiCreateDoc.Enabled = true;
            }
            else
            {
                this.tsbCreateDoc.Enabled = false;
                this.tsmiCreateDoc.Enabled = false;
            }
            // The unit state menu needs a settled connection; transfers do not block it.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.START_READY != m_projectManager.MoniDebuggerState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState))
            {
                this.UnitStateToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.UnitStateToolStripMenuItem.Enabled = false;
            }

            // All-download needs a project and a disconnected, idle application.
            if ((false == string.Empty.Equals(m_projectManager.PrjPath))
             && (Compiler.STATE.STANDBY == m_projectManager.CompilerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState))
            {
                this.AllDownloadToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.AllDownloadToolStripMenuItem.Enabled = false;
            }


            // The Ethernet timeout toggle needs a settled connection.
            if ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState)
             && (ProjectManager.STEP_CHECK_START_DEBUG.STANDBY == m_projectManager.Step_CheckStartDebug)
             && (MonitorDebugger.STATE.START_READY != m_projectManager.MoniDebuggerState)
             && (false == m_formClosingFlag)
             && (ProjectManager.FIN_PROC_STEP.STANDBY == m_projectManager.FinProcStep)
             && (MonitorDebugger.STATE.END_READY != m_projectManager.MoniDebuggerState))
            {
                this.EtherTimeoutEnableToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.EtherTimeoutEnableToolStripMenuItem.Enabled = false;
            }

            // IP reconfiguration and firmware update are available only while disconnected.
            if (MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
            {
                tsmiNx2kIPReconfig.Enabled = true;
                ファームウェア更新ToolStripMenuItem.Enabled = true;
            }
            else
            {
                tsmiNx2kIPReconfig.Enabled = false;
                ファームウェア更新ToolStripMenuItem.Enabled = false;
            }
            // The MAC address, date and validation code tools are the reverse: available only
            // while connected.
            if (MonitorDebugger.STATE.STANDBY == m_projectManager.MoniDebuggerState)
            {
                this.SetMacAdrToolStripMenuItem.Enabled = false;
                this.SetDateToolStripMenuItem.Enabled = false;
                this.WriteValidationCodeToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.SetMacAdrToolStripMenuItem.Enabled = true;
                this.SetDateToolStripMenuItem.Enabled = true;
                this.WriteValidationCodeToolStripMenuItem.Enabled = true;
            }

            // The whole form is disabled while closing. Clearing the flag after a cancelled close
            // re-enables it on the next tick.
            if (false == m_formClosingFlag)
            {
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }
        }

        private void UnitStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_DW_UnitStateMonitor.Show();
        }

        /// <summary>
        /// Shows the run state in red for ERROR or ILLEGAL and in green otherwise. An emergency
        /// stop takes priority over the alarm text. Entering ERROR pops up the unit state monitor
        /// once; for example RUN then ERROR shows it, and a second ERROR tick does not. The
        /// previous state is not updated during an emergency stop.
        /// </summary>
        private void DispTimer_Tick(object sender, EventArgs e)
        {
            DispTimer.Enabled = false;
            string nx2kRunState = m_projectManager.GetRunStateString(m_projectManager.NX2kRunState[0]);
            if (m_projectManager.NX2kRunState[0] == NX2kConst.NX2K_RUN_STATE.ERROR || m_projectManager.NX2kRunState[0] == NX2kConst.NX2K_RUN_STATE.ILLEGAL)
            {
                m_DW_UnitStateMonitor.SetUnitStateString(nx2kRunState, Color.Red);
            }
            else
            {
                m_DW_UnitStateMonitor.SetUnitStateString(nx2kRunState, Color.Lime);
            }

            if (m_projectManager.EmgState != 0)
            {
                m_DW_UnitStateMonitor.SetAlarmString("非常停止状態", Color.Red);
                m_DW_AlarmHistory.SetAlarmString("非常停止状態", Color.Red);
            }
            else
            {
                if (m_projectManager.NX2kRunState[0] == NX2kConst.NX2K_RUN_STATE.ERROR)
                {
                    m_DW_UnitStateMonitor.SetAlarmString(m_projectManager.GetErrorInfoString(m_projectManager.ErrorInfo.SysError), Color.Red);
                    m_DW_AlarmHistory.SetAlarmString(m_projectManager.GetErrorInfoString(m_projectManager.ErrorInfo.SysError), Color.Red);
                    if (m_nx2kRunState_Last != NX2kConst.NX2K_RUN_STATE.ERROR)
                        m_DW_UnitStateMonitor.Show();
                }
                else
                {
                    m_DW_UnitStateMonitor.SetAlarmString("正常", Color.Lime);
                    m_DW_AlarmHistory.SetAlarmString("正常", Color.Lime);
                }
                
                m_nx2kRunState_Last = m_projectManager.NX2kRunState[0];
            }

            // The Ethernet timeout menu item is checked only while connected and the manager
            // reports the timeout as enabled.
            EtherTimeoutEnableToolStripMenuItem.Checked = ((MonitorDebugger.STATE.STANDBY != m_projectManager.MoniDebuggerState) && 
                                                                            m_projectManager.Nx2kEtherTimeoutEnable);
            DispTimer.Enabled = true;
        }

        private void ShowAlarmHistory(object sender, EventArgs e)
        {
            m_DW_AlarmHistory.DockState = DockState.Float;
            m_DW_AlarmHistory.Show();
        }

        /// <summary>
        /// Both resets can happen in one call: the emergency stop is cleared if set, and a system
        /// reset is sent if the unit is in error.
        /// </summary>
        private void ResetAlarm(object sender, EventArgs e)
        {
            if (m_projectManager.EmgState != 0)
            {
                m_projectManager.ManuOpe_ClearEmg();
            }
            if (m_projectManager.NX2kRunState[0] == NX2kConst.NX2K_RUN_STATE.ERROR)
            {
                m_projectManager.ManuOpe_SysReset();
            }
        }

        /// <summary>
        /// Only when the request has been started (return value 1) is the list cleared and polling
        /// started.
        /// </summary>
        private void UpdateAlarmList(object sender, EventArgs e)
        {
            int ret = m_projectManager.StartGetAlarmHistory();
            if (ret == 1)
            {
                m_DW_AlarmHistory.ClearAlarmHistory();
                WaitGetAlarmHistoryTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Polls until the alarm history request is back in STAMDBY, then fills the list from the
        /// last entry of AlarmList to the first. Each line shows the error text, its three
        /// parameters as eight-digit hex (255 becomes 0x000000FF), the formatted time and the unit
        /// ID.
        /// </summary>
        private void WaitGetAlarmHistoryTimer_Tick(object sender, EventArgs e)
        {
            WaitGetAlarmHistoryTimer.Enabled = false;
            if (MonitorDebugger.STEP_GET_ALARM_HISTORY.STAMDBY == m_projectManager.StepGetAlarmHistory)
            {
                //受信したエラー情報をリスト表示する
                if (m_projectManager.AlarmList != null)
                {
                    for (int i = m_projectManager.AlarmList.Length - 1; i >= 0; i--)
                    {
                        string errInfoStr = m_projectManager.GetErrorInfoString(m_projectManager.AlarmList[i].SysError);

                        errInfoStr += $" (0x{m_projectManager.AlarmList[i].Param[0]:X8}, 0x{m_projectManager.AlarmList[i].Param[1]:X8}, 0x{m_projectManager.AlarmList[i].Param[2]:X8})";
                        string timeStr = this.GetAlarmTimeString(m_projectManager.AlarmList[i].Time);
                        m_DW_AlarmHistory.AddAlarmHistory(errInfoStr, timeStr, m_projectManager.AlarmList[i].UnitID);
                    }
                }
            }
            else
            {
                WaitGetAlarmHistoryTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Closing the unit state monitor also hides the alarm history.
        /// </summary>
        private void UnitStateMonitorClosing(object sender, EventArgs e)
        {
            m_DW_AlarmHistory.Hide();
        }

        /// <summary>
        /// Splits the lowest twelve decimal digits of time into six two-digit groups, shown as
        /// "aa/bb/cc dd:ee:ff". For 123456789012 this gives "12/34/56 78:90:12".
        /// </summary>
        private string GetAlarmTimeString(long time)
        {
            string retStr = "";

            long l = time;
            // Each group divides by a power of ten, pads to twelve digits and keeps the last two.
            // For example, 123456789012 / 10^10 = 12 gives "000000000012" and then "12"; higher
            // digits are dropped by the padding.
            long l1 = (l / (long)Math.Pow(10, 10));
            string time1 = l1.ToString("000000000000");
            time1 = time1.Substring(time1.Length - 2, 2);

            long l2 = (l / (long)Math.Pow(10, 8));
            string time2 = l2.ToString("000000000000");
            time2 = time2.Substring(time2.Length - 2, 2);

            long l3 = (l / (long)Math.Pow(10, 6));
            string time3 = l3.ToString("000000000000");
            time3 = time3.Substring(time3.Length - 2, 2);

            long l4 = (l / (long)Math.Pow(10, 4));
            string time4 = l4.ToString("000000000000");
            time4 = time4.Substring(time4.Length - 2, 2);

            long l5 = (l / (long)Math.Pow(10, 2));
            string time5 = l5.ToString("000000000000");
            time5 = time5.Substring(time5.Length - 2, 2);

            long l6 = (l);
            string time6 = l6.ToString("000000000000");
            time6 = time6.Substring(time6.Length - 2, 2);

            retStr = time1 + "/" + time2 + "/" + time3 + " " + time4 + ":" + time5 + ":" + time6;

            return retStr;
        }

        /// <summary>
        /// The toolbar reset also writes a console message before resetting.
        /// </summary>
        private void SysResetToolStripButton_Click(object sender, EventArgs e)
        {
            DispMessage(Msg.システムリセットを実行します);
            m_projectManager.ManuOpe_SysReset();
        }

        /// <summary>
        /// The toolbar button and the menu item both stop the running download.
        /// </summary>
        private void tsbDownloadStop_Click(object sender, EventArgs e)
        {
            m_projectManager.StopDownLoad();
        }

        private void DownloadStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_projectManager.StopDownLoad();
        }

        /// <summary>
        /// With a command-line argument, the first one is opened as the project; a failure shows an
        /// error and clears PrjPath, and the initial setting window is rebound either way. Without
        /// one, the startup dialog may offer New, Open or No-open. FinEditorLive is cleared at the
        /// end in every case.
        /// </summary>
        private void OpenProject_CmdLine()
        {
            var args = Environment.GetCommandLineArgs();
            if(1 < args.Length)
            {
                this.closeOpendProject(true);
                try
                {
                    string filePath = args[1];
                    m_projectManager.OpenProject(filePath, true);
                    // The project records that the editor was open at the last exit, so the editor
                    // is reopened without its startup question.
                    if(true == m_projectManager.FinEditorLive)
                    {
                        this.m_startupAsk = false;
                        Show_FlowChartEditor(this, new EventArgs());
                    }
                }
                catch
                {
                    MessageBox.Show(Msg.プロジェクトファイルが開けません, Msg.エラー, 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Hand,
                                    MessageBoxDefaultButton.Button1);
                    m_projectManager.PrjPath = string.Empty;
                }
                m_InitSetting.Init(ref m_projectManager.m_unitManager);
            }
            else
            {
                // The startup dialog is skipped when the options say so; the dialog's check box
                // updates that option afterwards.
                if (false == m_option.NoInquireStartup)
                {
                    FormInquireStartup frmInqStartup = new FormInquireStartup();
                    frmInqStartup.ShowDialog();
                    if (FormInquireStartup.BUTTON_STATE.NEW == frmInqStartup.ButtonState)
                    {
                        this.ShowNewForm(this, new EventArgs());
                    }
                    else if (FormInquireStartup.BUTTON_STATE.OPEN == frmInqStartup.ButtonState)
                    {
                        this.OpenProjectEventHandler(this, new EventArgs());
                        if ((false == string.IsNullOrEmpty(m_projectManager.PrjName)) && (true == m_projectManager.FinEditorLive))
                        {
                            this.m_startupAsk = false;
                            Show_FlowChartEditor(this, new EventArgs());
                        }
                    }
                    else if (FormInquireStartup.BUTTON_STATE.NOOPEN == frmInqStartup.ButtonState)
                    {

                    }
                    else
                    {
                        // Any other result, such as closing the dialog, ends the application once
                        // MainForm_Load runs.
                        this.m_startupClose = true;
                    }
                    m_option.NoInquireStartup = frmInqStartup.NextCheck;
                }
            }
            m_projectManager.FinEditorLive = false;
        }
        private void SaveUnitData(object sender, EventArgs e)
        {
            m_projectManager.SaveUnitData();
        }

        private void SetFocus_ToolStripBar(object sender, EventArgs e)
        {
            // The editor raises this event to give the focus back to the toolbar.
            this.toolStripBar.Focus();
        }

        /// <summary>
        /// Toggles write protection between protected and unprotected.
        /// </summary>
        private void changeProtectModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_projectManager.protecter.isProtected())
            {
                m_projectManager.protecter.setNonProtectMode();
            }
            else
            {
                m_projectManager.protecter.setProtectMode();
            }
        }

        private void ReadOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_projectManager.protecter.setReadOnly();
        }

        /// <summary>
        /// Updates the protection menu each time the File menu opens. The toggle text follows the
        /// current mode, the password change is offered only when protected, and read-only only
        /// when writable.
        /// </summary>
        private void fileMenu_DropDownOpened(object sender, EventArgs e)
        {
            if (m_projectManager.protecter.isProtected())
            {
                changeProtectModeToolStripMenuItem.Text = Msg.書き込み保護の解除;
                changePassToolStripMenuItem.Enabled = true;
            }
            else
            {
                changeProtectModeToolStripMenuItem.Text = Msg.書き込み保護の設定;
                changePassToolStripMenuItem.Enabled = false;
            }

            if (m_projectManager.protecter.isWriteable())
            {
                ReadOnlyToolStripMenuItem.Enabled = true;
            }
            else
            {
                ReadOnlyToolStripMenuItem.Enabled = false;
            }
        }

        private void changePassToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_projectManager.protecter.ChangePasswd();
        }

        /// <summary>
        /// Shows the initial setting window if it is missing or hidden, makes its title flash five
        /// times, and opens a guide form owned by this form.
        /// </summary>
        private void Navigating_InitSetting(object sender, EventArgs e)
        {
            if ((m_InitSetting == null)||
                (m_InitSetting.IsDisposed == true)||
                (m_InitSetting.Visible == false))
            {
                this.tsmiShowWin_Click(this.tsmiInitSetting, EventArgs.Empty);
            }
            m_initSettingWndFlashState = 0;
            m_initSettingWndFlashNum = 5;
            FlashInitSettingWindowTimer.Enabled = true;

            var frm = new Frm_InitSettingNavi();
            frm.Owner = this;
            frm.Show();
        }
        /// <summary>
        /// Each tick alternates between a blank title and the normal title, and a flash is counted
        /// when the title comes back. Starting at five, ten ticks of 500 ms (about 5 s) end with
        /// the title shown; the next tick returns without re-arming the timer.
        /// </summary>
        private void FlashInitSettingWindowTimer_Tick(object sender, EventArgs e)
        {
            FlashInitSettingWindowTimer.Enabled = false;
            if (m_initSettingWndFlashNum == 0)
            {
                return;
            }

            if (m_initSettingWndFlashState == 0)
            {
                m_InitSetting.Text = "";
                m_initSettingWndFlashState = 1;
            }
            else
            {
                m_InitSetting.Text = Msg.初期設定;
                m_initSettingWndFlashState = 0;
                m_initSettingWndFlashNum--;
            }

            FlashInitSettingWindowTimer.Enabled = true;
        }

        private void SetMacAdrToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSetMacForm();
        }

        private void SetDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSetDateForm();
        }

        private void WriteValidationCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWriteValidationCodeForm();
        }

        #region 特殊キーボード入力時の動作
        private void Special(char key)
        {
        }
        #endregion
        #region MACアドレス書き込みフォームの表示
        private void ShowSetMacForm()
        {
            Frm_SetMAC frm = new Frm_SetMAC(ref m_projectManager);
            frm.ShowDialog();
        }
        #endregion
        #region 日時書き込み
        private void ShowSetDateForm()
        {
            Frm_SetDate frm = new Frm_SetDate(ref m_projectManager);
            frm.ShowDialog();
        }
        #endregion
        #region 検証コード書き込みフォームの表示
        private void ShowWriteValidationCodeForm()
        {
            Frm_WriteValidationCode frm = new Frm_WriteValidationCode(ref m_projectManager);
            // Closing the validation code form always disconnects from the unit.
            frm.FormClosed += ((object sender, FormClosedEventArgs e) =>
            {
                m_projectManager.DisConnectWithNX2K();
            });
            frm.ShowDialog();
        }
        #endregion
        #region オプション
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The options form edits m_option by reference; the options are written to file in
            // ClosingProc.
            var frmOpt = new Frm_Option(ref this.m_option);
            frmOpt.ShowDialog();
        }
        #endregion

        private void SaveAsPrjTimer_Tick(object sender, EventArgs e)
        {
            SaveAsPrjTimer.Enabled = false;
            this.saveAsPrj();
        }

        /// <summary>
        /// One-shot connection start. With the editor running, it is asked first, and the
        /// START_DEBUG reply in WndProc starts the debug session. Otherwise the session starts
        /// here, and a failure is reported only to an active navigation dialog.
        /// </summary>
        private void StartConnectTimer_Tick(object sender, EventArgs e)
        {
            StartConnectTimer.Enabled = false;
            if (true == m_projectManager.CheckEditorProc())
            {
                this.m_confirmModified = CONFIRM_MODIFIED.START_DEBUG;
                this.SendMessage("flowchart_editor", "ModifiedReq");  //メインが実行中か確認
                return;
            }
            bool ret = m_projectManager.StartDebug();

            if (ret == false)
            {
                if (m_formNaviBase != null)
                {
                    if (m_formNaviBase.ProgressStatus != NaviProgressData.PROGRESS_STATUS.STANDBY)       //プロジェクトが開いていないときはフォームナビなし
                    {
                        m_formNaviBase.SetCommError(true);
                    }
                }
            }
        }

        private void NaviTtimer_Tick(object sender, EventArgs e)
        {
            NaviTtimer.Enabled = false;

            // A new navigation dialog is built on each tick and stays in m_formNaviBase after it
            // closes, so its progress state keeps steering communication error reporting.
            m_formNaviBase = new FormNaviBase();

            m_formNaviBase.evh_Connect += ConnectNX2K;
            m_formNaviBase.evh_Disconnect += DisconnectNX2K;
            m_formNaviBase.evh_GetBoardDataEnable += GetBoardDataEnable;
            m_formNaviBase.evh_GetBoardData += GetBoardDataReal;
            m_formNaviBase.evh_ShowFlowchartEditor += this.Show_FlowChartEditor_Navi;
            m_formNaviBase.evh_CreateProject += this.createNewProjectEventHandler;
            m_formNaviBase.evh_SaveBoardConf += this.SaveBoardConf;
            m_formNaviBase.evh_DataChange += this.DataChange;
            m_formNaviBase.evh_SaveProgress += this.SaveNaviProgressData;
            m_formNaviBase.evh_LoadProgress += this.LoadNaviProgressData;
            m_formNaviBase.evh_IsPrjOpen += this.IsPrjOpen;
            m_formNaviBase.evh_OpenPrj += this.OpenProjectEventHandler;
            m_formNaviBase.evh_SavePrj += this.save_tsmi_tsb_Click;

            m_formNaviBase.LastNewProjectPath = m_projectManager.LastNewProjectPath;
            m_formNaviBase.LastOpenProjectPath = m_projectManager.LastOpenProjectPath;
            m_formNaviBase.ShowDialog();

            //開きなおし時にもナビウィンドへの質問は行わなくするフラグの受け取り
            m_option.NoInquireStartup = m_formNaviBase.NoInquireStartup;
        }

        /// <summary>
        /// The navigation dialog offers reading board data only when the toolbar button is enabled.
        /// </summary>
        private bool GetBoardDataEnable()
        {
            return tsbGetBoardData.Enabled;
        }

        private NX_Fit_Lib.Data.UnitInfo[] GetBoardDataReal()
        {
            return m_projectManager.UnitInfo_Real;
        }

        /// <summary>
        /// Opens the network selection dialog with error messages shown, after a monitor timeout.
        /// </summary>
        private void ShowSelectNetworkTimer_Tick(object sender, EventArgs e)
        {
            ShowSelectNetworkTimer.Enabled = false;
            showSelectNetwork(true);
        }

        /// <summary>
        /// The board is saved through the initial setting window with its second argument set to
        /// true.
        /// </summary>
        private void SaveBoardConf(NX2K_Project_Navigator.BoardInformation.ExtensionBoard brd)
        {
            m_InitSetting.SaveBoard(brd, true);
        }

        private void DataChange()
        {
            this.m_InitSetting.DataChange(null, EventArgs.Empty);
        }

        /// <summary>
        /// Writes the progress as XML into NaviProgressData.bin in the project folder, replacing an
        /// existing file. Any exception gives false.
        /// </summary>
        private bool SaveNaviProgressData(NaviProgressData naviProgressData)
        {
            bool retFlag = true;
            string saveFile = m_projectManager.PrjPath + "\\NaviProgressData.bin";
            FileStream fs;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(NaviProgressData));
                fs = new FileStream(saveFile, FileMode.Create);
                xs.Serialize(fs, naviProgressData);
                fs.Close();
            }
            catch
            {
                retFlag = false;
            }
            return retFlag;
        }
        /// <summary>
        /// Reads the XML with DTDs prohibited and no resolver. A missing or unreadable file gives a
        /// default object, with save protection off unless the project is protected, and false.
        /// </summary>
        private bool LoadNaviProgressData(out NaviProgressData naviProgressData)
        {
            bool retFlag = true;
            string openFile = m_projectManager.PrjPath + "\\NaviProgressData.bin";
            FileStream fs;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(NaviProgressData));
                fs = new FileStream(openFile, FileMode.Open);
                naviProgressData = (NaviProgressData)xs.Deserialize(XmlReader.Create(fs, settings));
                fs.Close();
            }
            catch
            {
                naviProgressData = new NaviProgressData();
                if (!m_projectManager.protecter.isProtected())
                {
                    naviProgressData.PrjSaveProtect = false;
                }
                retFlag = false;
            }
            return retFlag;
        }
        /// <summary>
        /// A project counts as open whenever PrjPath is not empty.
        /// </summary>
        private bool IsPrjOpen()
        {
            if (m_projectManager.PrjPath == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Wrappers that forward the manager's open, save and close events to the editor form and
        /// the embedded editor window.
        /// </summary>
        private void OpenAllPrg()
        {
            this.frm_FlowChartEditor.OpenAllPrg();
        }
        private void SaveAllPrg()
        {
            this.frm_FlowChartEditor.SaveAllPrgEX();
        }
        private void CloseEditor()
        {
            this.m_Editor.Close();
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Upload asks for confirmation without the check box the download dialog has.
        /// </summary>
        private void tsbUpload_Click(object sender, EventArgs e)
        {
            Frm_MessageBox dialog = new Frm_MessageBox(Msg.アップロード, Msg.プロジェクトをアップロードします + "\r\n" + Msg.よろしいですか, SystemIcons.Question, Msg.はい, Msg.いいえ, "");
            dialog.ShowDialog();
            if (dialog.ret == 1)
            {
                m_projectManager.StartUpload();
            }
        }
        /// <summary>
        /// The all-download form gets the project archive path and the manager by reference.
        /// </summary>
        private void AllDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAllDownload form = new FormAllDownload(m_projectManager.ArchivePath, ref m_projectManager);
            form.ShowDialog();
        }

        /// <summary>
        /// Flips the unit's Ethernet timeout setting; DispTimer shows the new state in the menu
        /// check mark.
        /// </summary>
        private void EtherTimeoutEnableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_projectManager.SetEtherTimeoutEnable(!m_projectManager.Nx2kEtherTimeoutEnable);
        }
        #endregion
    }
}
