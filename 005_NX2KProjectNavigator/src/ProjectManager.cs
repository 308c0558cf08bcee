/*
 * Coordinates one NX2K project session and everything around it. It handles the project files in a
 * working folder, unit and board settings, monitor lists and network settings for up to 25 units,
 * and it drives the compile, debug, download and upload sequences that UserProgramManager and
 * Loader carry out. Step must be called regularly, either by the owner or by StartStepThread every
 * 100 ms. Each Step reacts to loader and monitor/debugger state changes, advances the debug-start
 * and shutdown state machines, then lets both helpers run their own step. The 25 FitCommunicatior
 * objects are created here and handed to both helpers by ref, so address changes made here affect
 * the units they talk to. Loader and UserProgramManager call back through handlers wired in
 * ConstructorFunc, and most of those forward to hooks the UI assigns. After open, new and save, a
 * snapshot of IDs and flow data is taken, and GetProjectModified compares the folder against it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.Const;
using NX2K_Project_Navigator.FileIO;
using NX2K_Project_Navigator.Network;
using NX2K_Project_Navigator.Log;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Timer;
using NX_Fit_Lib.Network;
using System.Xml.Serialization;
using System.Xml;
using NX2K_RUN_STATE = NX2K_Project_Navigator.Const.NX2kConst.NX2K_RUN_STATE;
using NX2K_TASK_STATE = NX2K_Project_Navigator.Const.NX2kConst.NX2K_TASK_STATE;
using SYS_ERROR = NX2K_Project_Navigator.Const.NX2kConst.SYS_ERROR;


namespace NX2K_Project_Navigator
{
    /// <summary>
    /// Each instance builds its own 25 communicators, unit manager, helpers and store manager in
    /// ConstructorFunc. The only state shared between instances in this class is LogMessage's
    /// static lock used in GetMessage.
    /// </summary>
    public class ProjectManager
    {
        /// <summary>
        /// These are the status codes returned by the int methods here. Results from
        /// Loader.StartSetVar, StartGetVar, StartSetDate, StartSetNX2kIP and
        /// UserProgramManager.StartGetAlarmHistory are compared directly with SUCCESS, so those
        /// calls use the same numbering.
        /// </summary>
        public const int SUCCESS = 1;
        public const int ERROR = 0;
        public const int WAIT = 2;
        public const int BACK = 3;
        /// <summary>
        /// Callback shapes for the public hooks below. dlgFunc covers plain notifications,
        /// dlgFunc_bool and dlgFunc_bool_bool return an answer to the caller, and
        /// dlgFunc_string_bool opens a project by path.
        /// </summary>
        public delegate void delgConnectEventHandler();
        public delegate void dlgFunc();
        public delegate bool dlgFunc_bool();
        public delegate bool dlgFunc_bool_bool(bool flag);
        public delegate void dlgFunc_string_bool(string str,bool flag);

        /// <summary>
        /// Target name passed to SendMessage for every editor message in this class:
        /// MergeInputDiffReq, EditorEndReq, ErrorStep and ErrorStepClear.
        /// </summary>
        public const string EDITOR_PROC_NAME = "flowchart_editor";

        // 新デイレクトリ
        public const string EDITOR_DIR_NAME = "flowchart_editor";
        public const string EDITOR_EXE_NAME = "flowchart_editor.exe";
        /// <summary>
        /// Mode strings for OpenFlowEditor. FinProc passes EDITOR_PROC_INPUT_DIFF when the unit
        /// manager reports a difference file waiting to be merged.
        /// </summary>
        public const string EDITOR_PROC_NORMAL = "normal";
        public const string EDITOR_PROC_INPUT_DIFF = "update_input_diff";
        /// <summary>
        /// Limit, in LTimer's units, that FinProc waits in INPUT_MERGE_WAIT for the editor to
        /// disappear. Past it, shutdown is abandoned with a merge-failure message.
        /// </summary>
        private const double EDITOR_COMM_TIMEOUT = 5000;
        /// <summary>
        /// These repeat texts that also exist as Msg members. The methods below take their texts
        /// from Msg.
        /// </summary>
        private const string OPENNIG_PROJECT = "プロジェクトを開いています";
        private const string OPENED_PROJECT = "プロジェクトを開きました";
        public const string MSG_COMPILE_NECESSITY = "コンパイルを実行してください";
        public const string MSG_SAVE_PROJECT_START = "プロジェクトの保存中です";
        public const string MSG_SAVE_PROJECT = "プロジェクトを保存しました";
        public const string MSG_SAVE_PROJECT_FAILED = "プロジェクトの保存に失敗しました";
        private const string MSG_ERR_MERGE_INIT_DATA = "初期設定データのマージに失敗しました";
        public const string MSG_START_CONNECT = "接続処理を開始しました";

        /// <summary>
        /// Holds every user-visible text as a constant named by its own content, so call sites read
        /// like the message. The members ending in 前 and 後 are the pieces placed before and after a
        /// file path. GetPrjID builds its IOException text from a quote character and the 後 part.
        /// </summary>
        private static class Msg
        {
            public const string プロジェクトを開いています    = "プロジェクトを開いています";
            public const string プロジェクトを開きました      = "プロジェクトを開きました";
            public const string コンパイルを実行してください = "コンパイルを実行してください";
            public const string プロジェクトの保存中です      = "プロジェクトの保存中です";
            public const string プロジェクトを保存しました    = "プロジェクトを保存しました";
            public const string プロジェクトの保存に失敗しました = "プロジェクトの保存に失敗しました";
            public const string 初期設定データのマージに失敗しました = "初期設定データのマージに失敗しました";
            public const string 接続処理を開始しました        = "接続処理を開始しました";
            public const string 異常終了時のプロジェクトデータが残っています = "異常終了時のプロジェクトデータが残っています。";
            public const string 復元しますか        = "復元しますか？";
            public const string 復元確認            = "復元確認";
            public const string 非常停止状態のため軸駆動不可 = "非常停止状態のため軸駆動不可";
            public const string 軸動作不可                   = "軸動作不可";
            public const string エラー状態のため軸駆動不可  = "エラー状態のため軸駆動不可";
            public const string 非常停止状態のため原点復帰不可 = "非常停止状態のため原点復帰不可";
            public const string 原点復帰不可                   = "原点復帰不可";
            public const string エラー状態のため原点復帰不可   = "エラー状態のため原点復帰不可";
            public const string 非常停止状態のためサーボON不可 = "非常停止状態のためサーボON不可";
            public const string サーボON不可                   = "サーボON不可";
            public const string エラー状態のためサーボON不可   = "エラー状態のためサーボON不可";
            public const string 最大速度                       = "最大速度";
            public const string 出力分解能                     = "出力分解能";
            public const string 最大速度or分解能の設定が異常です = "最大速度 or 分解能の設定が異常です";
            public const string 初速度or動作速度の設定が異常です = "初速度 or 動作速度の設定が異常です";
            public const string 初速度の設定が異常です          = "初速度の設定が異常です";
            public const string 動作速度の設定が異常です        = "動作速度の設定が異常です";
            public const string 加減速時間レートの設定が異常です = "加減速時間/レートの設定が異常です";
            public const string リセット状態                    = "リセット状態";
            public const string ダウンロード待ち状態            = "ダウンロード待ち状態";
            public const string 構成確認状態                    = "構成確認状態";
            public const string ユーザプログラム実行状態 = "ユーザプログラム実行状態";
            public const string エラー状態               = "エラー状態";
            public const string 致命的エラー発生         = "致命的エラー発生";
            public const string 再起動                   = "再起動";
            public const string 再起動待ち               = "再起動待ち";
            public const string 正常                                = "正常";
            public const string 無効ユニットID指定                  = "無効ユニットID指定";
            public const string ボードID0指定エラー                 = "拡張ボードID0指定エラー";
            public const string ボードID重複エラー                  = "拡張ボードID重複エラー";
            public const string クロックエラー                      = "クロックエラー";
            public const string 除算0                               = "0除算";
            public const string 定義域                              = "定義域";
            public const string ステップ内容                        = "ステップ内容";
            public const string ユニットIDID該当なし                = "ユニットID(ID該当なし)";
            public const string ボードIDID該当なし                  = "ボードID(ID該当なし)";
            public const string 変数IDID該当なし                    = "変数ID(ID該当なし)";
            public const string 変数IDRのみにW                      = "変数ID(読込専用値に書込)";
            public const string 変数への書込値不当エラー            = "変数への書込値不当エラー";
            public const string ユーザスケール設定エラー            = "ユーザスケール設定エラー";
            public const string コマンドIDID該当なし                = "コマンドID(ID該当なし)";
            public const string タスクID不当                        = "タスクID不当";
            public const string ステップ格納アドレス不当            = "ステップ格納アドレス不当";
            public const string コマンド受取不可                    = "コマンド受取不可";
            public const string スタックオーバーフロー              = "スタックオーバーフロー";
            public const string 転送サイズオーバーフロー            = "転送サイズオーバーフロー";
            public const string RequestManager空きメモリ不足        = "整理券空きメモリ不足";
            public const string RequestManager整理券不足            = "整理券不足";
            public const string RequestManager整理券格納ID異常      = "整理券ID異常";
            public const string RequestManager整理券格納サイズ異常  = "整理券取得/格納サイズ異常";
            public const string 整理券確保領域異常                  = "整理券確保領域異常";
            public const string ストア要求整理券未発行_タッチパネル = "ストア要求整理券未発行(タッチパネル)";
            public const string コマンド転送エラー                  = "コマンド転送エラー";
            public const string ストア要求整理券未発行              = "ストア要求整理券未発行";
            public const string タッチパネル不明データ受信          = "タッチパネル不明データ受信";
            public const string UM直接書き込みエラー                = "ユニットID指定エラー(直接参照:読込)";
            public const string UM直接読み込みエラー                = "ユニットID指定エラー(直接参照:書込)";
            public const string UM間接書き込みエラー                = "ユニットID指定エラー(間接参照:書込)";
            public const string UM間接読み込みエラー                = "ユニットID指定エラー(間接参照:読込)";
            /// <summary>
            /// Texts for the unit's axis register calculation errors; each one names the divisor
            /// that was zero. GetErrorInfoString selects them.
            /// </summary>
            public const string 速度最小値算出エラー速度倍率レジスタ値0除算 = "速度最小値算出エラー ... 速度倍率レジスタ値 + 1 = 0 による0除算";
            public const string 速度倍率レジスタ算出エラー最高速度0除算 = "速度倍率レジスタ算出エラー ... 最高速度 = 0 による0除算";
            public const string 速度倍率レジスタ算出エラー出力パルス分解能0除算 = "速度倍率レジスタ算出エラー ... 出力パルス分解能 = 0 による0除算";
            public const string 初速度レジスタ算出エラー出力パルス分解能0除算 = "初速度レジスタ算出エラー ... 出力パルス分解能 = 0 による0除算";
            public const string 駆動速度レジスタ算出エラー出力パルス分解能0除算 = "駆動速度レジスタ算出エラー ... 出力パルス分解能 = 0 による0除算";
            public const string 加速レートレジスタ算出エラーRFHRFL0除算 = "加速レートレジスタ算出エラー ... (RFH - RFL) = 0 による0除算";
            public const string 減速レートレジスタ算出エラーRFHRFL0除算 = "減速レートレジスタ算出エラー ... (RFH - RFL) = 0 による0除算";
            public const string 加減速レート加減速時間算出エラーRATE0除算 = "加減速レート→加減速時間算出エラー ... RATE = 0 による0除算";
            public const string 速度オーバーライドエラー出力パルス分解能0除算 = "速度オーバーライドエラー ... 出力パルス分解能が0による0除算";
            public const string TCP開設エラー = "TCP開設エラー";
            public const string TCP閉鎖エラー = "TCP閉鎖エラー";
            public const string
                __が存在しないため保存に失敗しました前 = "\"";
            public const string
                __が存在しないため保存に失敗しました後 = "\"が存在しないため保存に失敗しました";

            /// <summary>
            /// StartDebug reports through these whether switching the PC's network settings for
            /// unit communication failed or succeeded.
            /// </summary>
            public const string PCをユニット接続ネットワーク設定に変更できませんでした = "PCをユニット接続ネットワーク設定に変更できませんでした";
            public const string PCをユニット接続ネットワーク設定に変更しました = "PCをユニット接続ネットワーク設定に変更しました";
            public const string NX2000と切断しました                            = "NX2000と切断しました";
            public const string 軸動作パラメータが異常です = "軸動作パラメータが異常です";

            /// <summary>
            /// Communication, configuration-check and command-parameter error texts, selected by
            /// GetErrorInfoString from the SYS_ERROR code.
            /// </summary>
            public const string Ethernetライブラリ異常 = "Ethernetライブラリ異常";
            public const string Ether開設エラー = "Ether開設エラー";
            public const string Ether送信エラー = "Ether送信エラー";
            public const string Ether受信エラー = "Ether受信エラー";
            public const string Etherエラー発生箇所 = "Etherエラー発生箇所";
            public const string Ether切断 = "Ether切断";
            public const string イベント送信 = "イベント送信";
            public const string イベント送信_ブロードキャスト = "イベント送信(ブロードキャスト)";
            public const string 他ユニット応答時間超過 = "他ユニット応答時間超過";
            public const string TP接続タイムアウト = "TP接続タイムアウト";
            public const string TP切断タイムアウト = "TP切断タイムアウト";
            public const string TP切断 = "TP切断";
            public const string PCコマンド処理異常 = "PCコマンド処理異常";
            public const string TP通信異常 = "TP通信異常";
            public const string 他ユニット受信処理異常 = "他ユニット受信処理異常";
            public const string 他ユニット送信処理異常 = "他ユニット送信処理異常";
            public const string 他ユニット受信宛先異常 = "他ユニット受信宛先異常";
            public const string 他ユニット切断 = "他ユニット切断";
            public const string 構成確認_拡張ボード構成エラー = "構成確認:拡張ボード構成エラー";
            public const string 構成確認_拡張ボード初期化エラー = "構成確認:拡張ボード初期化エラー";
            public const string 構成確認_バージョン不一致 = "構成確認:バージョン不一致";
            public const string 構成確認_構成確認時間超過 = "構成確認:構成確認時間超過";
            public const string 構成確認_初期設定データなし = "構成確認:初期設定データなし";
            public const string ユニットを跨ぐUM_文字列メモリ書込異常_間接参照 = "ユニットを跨ぐUM/文字列メモリ書込異常(間接参照)";
            public const string 受信データ格納先バッファ空きメモリ不足 = "受信データ格納先バッファ空きメモリ不足";
            public const string フロータスク状態異常 = "フロータスク状態異常";
            public const string 他ユニットからのTPデータ取得命令異常 = "他ユニットからのTPデータ取得命令異常";
            public const string エラー通知_他ユニット要因 = "エラー通知(他ユニット要因)";
            public const string 間接参照用メモリ不足 = "間接参照用メモリ不足";
            public const string コマンドIDエラー = "コマンドIDエラー";
            public const string コマンド長エラー = "コマンド長エラー";
            public const string コマンド内容エラー = "コマンド内容エラー";
            public const string イベントID_ID該当なし = "イベントID(ID該当なし)";
            public const string 送信元_宛先不正 = "送信元・宛先不正";
            public const string スタンバイ状態移行命令受付不可 = "スタンバイ状態移行命令受付不可";

        }

        /// <summary>
        /// Folder of the entry assembly, always ending in a backslash. The Param files and the
        /// default new/open project paths are built from it.
        /// </summary>
        private string m_ExePath;

        /// <summary>
        /// Handles compile, monitor/debugger, manual operations and per-unit messages. It receives
        /// the same unit manager and communicator array by ref in ConstructorFunc.
        /// </summary>
        private UserProgramManager m_userProgManager;
        public BoardInformation.UnitManager m_unitManager;
        /// <summary>
        /// Runs download, upload, variable (MAC, IP, mask, keyword, validation) and date transfers.
        /// Step drives it, and CheckLoaderState watches its step values for completion.
        /// </summary>
        private Loader m_loader;

        /// <summary>
        /// One communicator per unit ID 1..25, stored at index unitID-1. The NX2K_IP, IsConnected,
        /// EndComm and GetNX2KDefaultIP lookups map any ID outside that range to index 0.
        /// </summary>
        private FitCommunicatior[] m_commManager;
        /// <summary>
        /// Shutdown stages run by FinProc, one per Step. Declaration order matters:
        /// END_FLOW_EDITOR_WAIT advances with ++, which reaches DATA_SAVE only because that member
        /// is declared next. INPUT_MERGE_WAIT is declared before INPUT_MERGE but is entered after
        /// it.
        /// </summary>
        public enum FIN_PROC_STEP
        {
            STANDBY,
            END_COMM,
            INPUT_MERGE_WAIT,
            INPUT_MERGE,
            END_FLOW_EDITOR,
            END_FLOW_EDITOR_WAIT,
            DATA_SAVE,
            FIN,

        };
        /// <summary>
        /// Current shutdown stage. STANDBY means idle or aborted, and FIN means the sequence
        /// completed; outside code reads it through FinProcStep.
        /// </summary>
        private FIN_PROC_STEP m_finProcStep;

        /// <summary>
        /// Password checker that OpenProject initialises with the working folder and
        /// CreateNewProject sets up through MakeProject. SaveProject callers can ask
        /// CheckWriteablePreSave first.
        /// </summary>
        public PasswordChecker protecter
        {
            get { return m_pswdChecker; }
        }


        /// <summary>
        /// Init assigns both events wholesale, replacing any handlers added earlier. They are
        /// raised through Show_FlowChartEditor and Show_FlowChartEditor_Merge when
        /// UserProgramManager asks, when HighlightStep needs the editor, or when shutdown needs a
        /// merge.
        /// </summary>
        public event EventHandler evh_Show_FlowChartEditor; // FlowChartEditorを表示するイベント
        public event EventHandler evh_Show_FlowChartEditor_Merge; // FlowChartEditorをマージモードで表示するイベント

        private String m_prjName;
        private String m_prjPath;
        /// <summary>
        /// Two-element project ID. UpdatePrjID sets it from the clock (date digits, time digits),
        /// or ReadProjectInfo reads it from the .nx2kprj file. It is written back into that file
        /// and into the init hex data.
        /// </summary>
        private uint[] m_prjID;
        /// <summary>
        /// Flow IDs found in the project folder. ModifiedCheckerInitialize stores this same list
        /// instance as the saved snapshot, not a copy.
        /// </summary>
        private List<string> m_flowTaskID;

        private String m_mainFormName;

        /// <summary>
        /// Sink for messages to other processes, such as the flowchart editor. It stays null until
        /// Init, and SendMessage drops messages while it is null.
        /// </summary>
        private MonitorDebugger.delgSendMessageEventHandler evh_SendMessage;

        private delgConnectEventHandler evh_ConnectComp; // 接続完了イベント
        private delgConnectEventHandler evh_Disconnect; // 接続解除イベント

        /// <summary>
        /// Filled only by the obsolete InitDefEthSetting.
        /// </summary>
        private byte[][] m_ipAdr_Def;
        private int[] m_port_Def;

        private LogMessage m_logMessage;

        private ProjectParam m_prjParam;

        /// <summary>
        /// Monitor/debugger state seen on the previous Step. CheckMoniDebuggerState uses it to
        /// raise the connect and disconnect callbacks only on transitions.
        /// </summary>
        private MonitorDebugger.STATE m_moniDebuggerState_last;

        public string ExePath { get { return m_ExePath; } }

        public BoardInformation.UnitManager Unit
        {
            get { return m_unitManager; }
            // The setter only replaces this field. The UpdateProjectID and SaveInitData handlers
            // attached in ConstructorFunc stay on the original UnitManager object.
            set { m_unitManager = value; }
        }

        public MonitorDebugger.STATE MoniDebuggerState { get { return m_userProgManager.MoniDebuggerState; } }

        /// <summary>
        /// True whenever the loader's download step is anything other than STANDBY, that is, while
        /// any download stage is under way.
        /// </summary>
        public Boolean DownLoadState
        {
            get
            {
                Boolean st = true;
                if ( m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.STANDBY )
                {
                    st = false;
                }
                return (st);
            }
        }

        /// <summary>
        /// Same rule for uploads: true while the upload step is anything other than STANDBY.
        /// </summary>
        public Boolean UpLoadState
        {
            get
            {
                Boolean st = true;
                if ( m_loader.UpLoadStep == Loader.STEP_UP_LOAD.STANDBY )
                {
                    st = false;
                }
                return (st);
            }
        }

        public String PrjName
        {
            get { return m_prjName; }
            set { m_prjName = value; }
        }

        public String PrjPath
        {
            get { return m_prjPath; }
            // Setting the path through this property also points the unit manager at the FlowChart
            // subfolder and the program manager at the project folder. CloseProject clears
            // m_prjPath directly, so those two keep the old folder.
            set
            {
                m_prjPath = value;
                m_unitManager.FolderPath = m_prjPath + "\\FlowChart";
                m_userProgManager.ProjectFolder = m_prjPath;
            }
        }
        public String PrjFilePath { get; set; }
        public string ArchivePath { get { return m_ProjectStoreManager.ArchivePath; } }

        public uint[] PrjID
        {
            get { return m_prjID; }
            set { m_prjID = value; }
        }

        /// <summary>
        /// A project counts as open when a name is set. ConstructorFunc starts with "",
        /// CloseProject resets to String.Empty, and ReadProjectInfo or CreateNewProject set the
        /// name.
        /// </summary>
        public bool IsOpenProject
        {
            get { return (m_prjName != String.Empty); }
        }

        #region プロジェクトの変更チェック
        /// <summary>
        /// Baseline taken by ModifiedCheckerInitialize after open, new and save. GetProjectModified
        /// compares the folder's current data against these.
        /// </summary>
        private uint[] SavedPrjID { get; set; }
        private FlowTaskData[] SavedFlowTaskData { get; set; }
        private FlowBinData[] SavedFlowBinData { get; set; }
        private List<string> SavedFlowIDList { get; set; }
        #endregion プロジェクトの変更チェック

        /// <summary>
        /// These paths live in m_prjParam, which is loaded from and saved to ProjectParam.txt in
        /// the Param folder under the exe directory.
        /// </summary>
        public String LastOpenProjectPath
        {
            get
            {
                return m_prjParam.LastOpenProjectPath;
            }
            set
            {
                m_prjParam.LastOpenProjectPath = value;
            }
        }
        public String LastNewProjectPath
        {
            get
            {
                return m_prjParam.LastNewProjectPath;
            }
        }

        public String LastSaveAsProjectPath
        {
            get
            {
                return m_prjParam.LastSaveAsProjectPath;
            }
            set
            {
                m_prjParam.LastSaveAsProjectPath = value;
            }
        }

        /// <summary>
        /// Stored in m_prjParam like the paths above, so it is persisted by WriteFileProjectParam
        /// during SaveProject.
        /// </summary>
        public bool FinEditorLive
        {
            get { return (m_prjParam.FinEditorLive); }
            set { m_prjParam.FinEditorLive = value; }
        }

        public String MainFormName
        {
            get { return m_mainFormName; }
            set { m_mainFormName = value; }
        }

        public FIN_PROC_STEP FinProcStep
        {
            get { return m_finProcStep; }
        }

        /// <summary>
        /// Stages run by CheckStartDebug_Step. CHECK_CMPL_NEC launches the background
        /// compile-necessity check, START_DEBUG acts on its result, and START_DEBUG2 waits for a
        /// compile that START_DEBUG started.
        /// </summary>
        public enum STEP_CHECK_START_DEBUG
        {
            STANDBY,
            CHECK_CMPL_NEC,
            START_DEBUG,
            START_DEBUG2,
        }
        private STEP_CHECK_START_DEBUG m_step_CheckStartDebug = STEP_CHECK_START_DEBUG.STANDBY; // コンパイル必要だったら、コンパイルして、デバッグを開始
        public STEP_CHECK_START_DEBUG Step_CheckStartDebug
        {
            get { return m_step_CheckStartDebug; }
            // Setting STANDBY here means CheckStartDebug_Step does nothing on the following Steps,
            // so a pending start is dropped.
            set { m_step_CheckStartDebug = value; }
        }

        public int UnitNum
        {
            get { return m_unitManager.CurrentUnitSize; }
        }

        public Compiler.STATE CompilerState { get { return m_userProgManager.CompilerState; } }

        public CompileErrorInfo CompileErr { get { return m_userProgManager.CompileErr; } }
        public Compiler.delgCompileErrEventHandler Evh_CompileErr { get { return m_userProgManager.Evh_CompileErr; } set { m_userProgManager.Evh_CompileErr = value; } }

        public UnitInfo[] UnitInfo_Real { get { return m_userProgManager.UnitInfo_Real; } }
        public NX2K_RUN_STATE[] NX2kRunState { get { return m_userProgManager.NX2kRunState; } }
        public NX2K_TASK_STATE NX2kTaskState { get { return m_userProgManager.NX2kTaskState; } }
        public int EmgState { get { return m_userProgManager.EmgState; } }
        public ERROR_INFO_ST ErrorInfo { get { return m_userProgManager.ErrorInfo; } }
        public double MACAdr { get { return m_loader.MACAdr; } }
        public byte[] IPAdr { get { return m_loader.GetVarToAddress; } }
        public byte[] SubnetMask { get { return m_loader.GetVarToAddress; } }
        /// <summary>
        /// The loader returns the keyword inside a double. GetBytes followed by ToUInt64
        /// reinterprets the same 8 bytes as an unsigned integer, so the bit pattern is kept rather
        /// than the numeric value being converted.
        /// </summary>
        public UInt64 TestConnectKeyword
        {
            get
            {
                return BitConverter.ToUInt64(BitConverter.GetBytes(m_loader.GetVar), 0);
            }
        }
        public double GetVer { get { return m_loader.GetVar; } }
        public Loader.STEP_SET_VAR StepSetVar { get { return m_loader.StepSetVar; } }
        public Loader.STEP_GET_VAR StepGetMAC { get { return m_loader.StepGetVar; } }
        public double Date { get { return m_loader.Date; } set { m_loader.Date = value; } }
        public Loader.STEP_SET_DATE StepSetDate { get { return m_loader.StepSetDate; } }
        public Loader.STEP_GET_DATE StepGetDate { get { return m_loader.StepGetDate; } }


        public uint CorrespondFirmVer_U { get { return m_userProgManager.CorrespondFirmVer_U; } set { m_userProgManager.CorrespondFirmVer_U = value; } }
        public uint CorrespondFirmVer_L { get { return m_userProgManager.CorrespondFirmVer_L; } set { m_userProgManager.CorrespondFirmVer_L = value; } }
        public uint FirmVer { get { return m_userProgManager.FirmVer; } }
        public uint CorrespondFirmNo { get { return m_userProgManager.CorrespondFirmNo; } set { m_userProgManager.CorrespondFirmNo = value; } }
        public MonitorDebugger.STEP_GET_ALARM_HISTORY StepGetAlarmHistory { get { return m_userProgManager.StepGetAlarmHistory; } }
        public ERROR_INFO_ST[] AlarmList { get { return m_userProgManager.AlarmList; } }

        /// <summary>
        /// Changed only through FlowChartEditor_Visible. CheckEditorProc and the FinProc stages
        /// treat it as meaning the editor is running.
        /// </summary>
        private bool m_flowChartEditor_Visible;

        /// <summary>
        /// Each source reports its count as a last index, with -1 meaning empty. Starting at -1 and
        /// adding counter+1 for each non-empty source gives the combined last index. For example,
        /// counters 2, -1 and 0 give -1 + 3 + 1 = 3, meaning four messages. GetMessage sizes its
        /// arrays to this value plus one.
        /// </summary>
        public int MessageCounter
        {
            get
            {
                int cnt = -1;

                if ( 0 <= m_logMessage.MessageCounter )
                {
                    cnt += m_logMessage.MessageCounter + 1;
                }

                if ( 0 <= m_userProgManager.MessageCounter )
                {
                    cnt += m_userProgManager.MessageCounter + 1;
                }

                if ( 0 <= m_loader.MessageCounter )
                {
                    cnt += m_loader.MessageCounter + 1;
                }

                return cnt;
            }
        }

        public bool FlowChartEditor_Visible
        {
            get { return m_flowChartEditor_Visible; }
            set
            {
                m_flowChartEditor_Visible = value;
                m_userProgManager.FlowChartEditor_Visible = value;
            }
        }

        /// <summary>
        /// The getter reads unit 1's communicator. The setter hands the same object to all 25
        /// communicators, so every unit shares one PC setting.
        /// </summary>
        public PCIPConfig PC_IP
        {
            get
            {
                return (m_commManager[0].PCIP);
            }
            set
            {
                for ( int i = 0; i < m_commManager.Length; i++ )
                {
                    m_commManager[i].PCIP = value;
                }
            }
        }

        /// <summary>
        /// Returns one config per unit, with index 0 holding unit 1. This array is what the NX2K
        /// XML files serialise.
        /// </summary>
        public NX2KIPConfig[] NX2K_IP()
        {
            NX2KIPConfig[] ip;
            ip = new NX2KIPConfig[m_commManager.Length];
            for ( int i = 0; i < ip.Length; i++ )
            {
                ip[i] = m_commManager[i].NX2KIP;
            }
            return (ip);
        }

        /// <summary>
        /// unitID 1..25 selects index unitID-1. Any other value, such as 0 or 26, falls back to
        /// unit 1.
        /// </summary>
        public NX2KIPConfig NX2K_IP(int unitID)
        {
            int id = 0;
            if ( ( 1 <= unitID ) && ( unitID <= 25 ) )
            {
                id = unitID - 1;
            }
            return (m_commManager[id].NX2KIP );
        }


        /// <summary>
        /// Sets unit 1 only; the other 24 units keep their configs.
        /// </summary>
        public void NX2K_IP( NX2KIPConfig conf )
        {
            NX2K_IP(1, conf);
        }
        public void NX2K_IP( int unitID, NX2KIPConfig conf )
        {
            int id = 0;
            if ( ( 1 <= unitID ) && ( unitID <= 25 ) )
            {
                id = unitID - 1;
            }
            m_commManager[id].NX2KIP = conf;
        }

        /// <summary>
        /// conf[i] goes to unit i+1, so the array order must follow unit IDs. Units beyond
        /// conf.Length keep their current setting.
        /// </summary>
        public void NX2K_IP( NX2KIPConfig[] conf )
        {
            for ( int i = 0; i < conf.Length; i++ )
            {
                NX2K_IP(i + 1,conf[i]);
            }
        }

        /// <summary>
        /// Checks unit 1 only.
        /// </summary>
        public bool IsConnected()
        {
            return IsConnected(1);
        }

        public bool IsConnected(int unitID)
        {
            int id = 0;
            if ( ( 1 <= unitID ) && ( unitID <= 25 ) )
            {
                id = unitID - 1;
            }
            return (m_commManager[id].IsConnected);
        }

        public Loader.STEP_WRITE_VALIDATION_CODE StepWriteValidationCode { get { return m_loader.StepWriteValidationCode; } set { m_loader.StepWriteValidationCode = value; } }
        public Loader.STEP_READ_VALIDATION_CODE StepReadValidationCode { get { return m_loader.StepReadValidationCode; } set { m_loader.StepReadValidationCode = value; } }
        public double ReadValidationCode { get { return m_loader.ReadValidationCode; } set { m_loader.ReadValidationCode = value; } }

        /// <summary>
        /// ConstructorFunc sets this false, and CheckMoniDebuggerState sets it true on entering
        /// MONITOR or DEBUGGER. Nothing in this class sets it back to false.
        /// </summary>
        public bool SuccessConnectToNX2K { get; set; }
        public bool MonitorDebuggerIsTimeout { get { return m_userProgManager.MonitorDebuggerIsTimeout; } set { m_userProgManager.MonitorDebuggerIsTimeout = value; } }

        public Form FrmMain { get { return m_loader.FrmMain; } set { m_loader.FrmMain = value; } }

        private MonitorList m_moniList;
        public MonitorList MoniList { get { return (m_moniList); } set { m_moniList = value; } }

        public byte[] AllDownLoad_TPIPAdr { get { return m_loader.AllDownLoad_TPIPAdr; } set { m_loader.AllDownLoad_TPIPAdr = value; } }
        public Loader.DOWNLOAD_ENDSTATUS DownLoad_EndStatus { get { return (m_loader.DownLoad_EndStatus); } }

        public bool Nx2kEtherTimeoutEnable { get { return m_userProgManager.Nx2kEtherTimeoutEnable; } }

        /// <summary>
        /// Public hooks the UI assigns. The private methods near the end forward Loader's requests
        /// to them, and while a hook is null they do nothing, or answer true where a bool is
        /// expected.
        /// </summary>
        public dlgFunc evh_OpenAllPrg;
        public dlgFunc evh_SaveAllPrg;
        public dlgFunc evh_CloseEditor;
        public dlgFunc_bool evh_SaveOpendPrj;
        public dlgFunc_bool_bool evh_CloseOpendPrj;
        public dlgFunc_string_bool evh_OpenPrj;
        public EventHandler evh_OpenEditor;

        /// <summary>
        /// Set by every OpenProject call and copied to Loader and UserProgramManager.
        /// CheckLoaderState and StartDownLoad use it to choose the all-units behaviour.
        /// </summary>
        private bool m_allDownloadFlag;

        /// <summary>
        /// Owns the working folder and the archive: unpacking on open, restore from a leftover
        /// folder, Save, SaveAs and CloseProject all go through it.
        /// </summary>
        private ProjectStoreManager m_ProjectStoreManager;


        #region 自動シュミレーション用のスレッド
        private bool m_stepThreadLive;
        private Thread m_stepThread;

        /// <summary>
        /// Starts the loop only when no thread exists or the previous one has ended, so repeated
        /// calls do not create a second thread calling Step at the same time.
        /// </summary>
        public void StartStepThread()
        {
            if ( ( m_stepThread == null ) || ( m_stepThread.IsAlive != true ) )
            {
                m_stepThreadLive = true;
                m_stepThread = new Thread(new ThreadStart(StepThread));
                m_stepThread.Priority = ThreadPriority.BelowNormal;
                m_stepThread.Start();
            }
        }
        /// <summary>
        /// Only clears the flag. The loop notices it after finishing its current Step and 100 ms
        /// sleep; call JoinStepThread afterwards to wait for that.
        /// </summary>
        public void StopStepThread()
        {
            m_stepThreadLive = false;
        }
        /// <summary>
        /// Waits up to 5000 ms for the loop to end, then drops the reference whether or not it
        /// ended. Without StopStepThread first, the join simply runs out its time.
        /// </summary>
        public void JoinStepThread()
        {
            m_stepThread.Join(5000);
            m_stepThread = null;
        }
        /// <summary>
        /// Calls Step about every 100 ms plus Step's own running time, at below-normal priority and
        /// on a thread separate from the UI.
        /// </summary>
        private void StepThread()
        {
            while ( m_stepThreadLive )
            {
                this.Step();
                System.Threading.Thread.Sleep(100);
            }
        }
        #endregion 自動シュミレーション用のスレッド


        /// <summary>
        /// インスタンス生成用引数
        /// </summary>
        private int m_index;

        #region コンストラクタ / イニシャライズ / 初期化



        /// <summary>
        /// The index is prefixed to every SetMessage text and is passed to UserProgramManager and
        /// Loader.
        /// </summary>
        public ProjectManager( int index )
            : base()
        {
            m_index = index;

            ConstructorFunc();            
        }

        /// <summary>
        /// An index of -1 turns off the message prefix in SetMessage.
        /// </summary>
        public ProjectManager()
            : base()
        {
            m_index = -1;
            ConstructorFunc();
        }

        /// <summary>
        /// Order matters here. m_ExePath must be set before InitPrjParam reads files under it, and
        /// the communicators must exist before UserProgramManager and Loader receive them by ref.
        /// </summary>
        private void ConstructorFunc()
        {
            System.Reflection.Assembly curAssembly = System.Reflection.Assembly.GetEntryAssembly();
            this.m_ExePath = curAssembly.Location;
            // Keeps everything up to the last separator and appends a backslash, so
            // "C:\app\nav.exe" becomes "C:\app\".
            this.m_ExePath = m_ExePath.Substring(0, m_ExePath.LastIndexOf(Path.DirectorySeparatorChar)) + "\\";

            #region 通信インスタンス生成
            // One communicator per unit, with ID i+1. Each starts with the library's default
            // address for index i plus the shared mask and port.
            m_commManager = new FitCommunicatior[25];
            for ( int i = 0; i < m_commManager.Length; i++ )
            {
                m_commManager[i] = new FitCommunicatior(i + 1);
                m_commManager[i].NX2KIP = new NX2KIPConfig(NX_Fit_Lib.Network.Const.NX2K_IPAdr[i], NX_Fit_Lib.Network.Const.NX2K_Mask, NX_Fit_Lib.Network.Const.NX2K_Port_TO_FIT);
            }
            #endregion

            #region UnitManagerインスタンス生成
            m_unitManager = new NX2K_Project_Navigator.BoardInformation.UnitManager();
            // UnitManager raises these when its data changes. UpdateProjectID gives the project a
            // new clock-based ID, and SaveInitData rewrites the init hex data.
            m_unitManager.UpdateProjectID += new BoardInformation.UnitManager.UpdateProjectIDDelegate(UpdatePrjID);
            m_unitManager.SaveInitData += new BoardInformation.UnitManager.SaveInitDataDelegate(SaveInitData);
            #endregion

            #region UserProgramManagerクラスのインスタンス要求
            m_userProgManager = new UserProgramManager(m_index);
            // Both helpers get the unit manager and the communicator array by ref, so they work on
            // the objects this class holds.
            m_userProgManager.Init(new UserProgramManager.delgSendMessageEventHandler(SendMessage), ref m_unitManager, ref m_commManager);
            m_userProgManager.evh_Show_FlowChartEditor += new EventHandler(Show_FlowChartEditor);
            m_userProgManager.evh_Show_FlowChartEditor_Merge += new EventHandler(Show_FlowChartEditor_Merge);
            // UserProgramManager can ask for a debug start after it reconnects. The request enters
            // through the same StartDebug the UI uses, including the network switch.
            m_userProgManager.evh_startDebug_Reconnect += new UserProgramManager.dlgFunc_bool_void(StartDebug);
            #endregion

            #region LoaderManagerクラスのインスタンス要求
            m_loader = new Loader(m_index);
            m_loader.Init(ref m_commManager);
            // Loader drives open, save, close, compile and editor steps during its transfers.
            // These handlers either do the work here (compile, save, last path) or forward to the
            // UI hooks.
            m_loader.evh_OpenAllPrg += new Loader.dlgFunc(OpenAllPrg);
            m_loader.evh_SaveAllPrg += new Loader.dlgFunc(SaveAllPrg);
            m_loader.evh_SaveOpendPrj += new Loader.dlgFunc_bool(SaveOpendPrj);
            m_loader.evh_CloseOpendPrj += new Loader.dlgFunc_bool_bool(CloseOpendPrj);
            m_loader.evh_OpenPrj += new Loader.dlgFunc_string_bool(OpenProject_Upload);
            m_loader.evh_OpenEditor += new EventHandler(OpenEditor);
            m_loader.evh_CloseEditor += new Loader.dlgFunc(CloseEditor);
            m_loader.evh_Compile += new Loader.dlgFunc(StartCompile);
            m_loader.evh_CompileFin += new Loader.dlgFunc_bool(CompileFin);
            m_loader.evh_SavePrj += new Loader.dlgFunc(SaveProject);
            m_loader.evh_LastOpenProjectPath += new Loader.dlgFunc_string_void(GetLastOpenProjectPath);
            #endregion

            // Field initialisation follows helper creation. A name of "" marks that no project is
            // open, and m_prjID starts as two zeros.
            this.m_ltimer_finBeforeProc = new LTimer();
            this.m_prjName = "";
            this.m_prjPath = "";
            this.m_prjID = new uint[2];
            this.m_flowTaskID = new List<string>();
            this.m_finProcStep = FIN_PROC_STEP.STANDBY;
            this.m_logMessage = new LogMessage();
            this.m_pswdChecker = new PasswordChecker();
            this.m_loaderDownLoadStep_last = 0;
            this.m_loaderUpLoadStep_last = 0;
            this.m_step_CheckStartDebug = STEP_CHECK_START_DEBUG.STANDBY;

            m_ProjectStoreManager = new ProjectStoreManager();

            this.m_moniList = new MonitorList();

            // Loads ProjectParam from the exe folder and fills empty paths with the exe folder.
            InitPrjParam();

            this.SuccessConnectToNX2K = false;
        }

        public void Init(MonitorDebugger.delgSendMessageEventHandler evhSendMes, delgConnectEventHandler evhConnectComp, delgConnectEventHandler evhDisconnect,
            EventHandler evhShowFlowChartEditor, EventHandler evhShowFlowChartEditor_Merge )
        {
            // Must run before Step for connect, disconnect, editor and outgoing messages to reach
            // the UI. Until then the state checks skip the null callbacks and SendMessage drops
            // messages.
            this.evh_SendMessage = evhSendMes;
            this.evh_ConnectComp = evhConnectComp;
            this.evh_Disconnect = evhDisconnect;
            this.evh_Show_FlowChartEditor = evhShowFlowChartEditor;
            this.evh_Show_FlowChartEditor_Merge = evhShowFlowChartEditor_Merge;
        }


        /// <summary>
        /// PCのIP設定をPC_IPに、NX2KのIP設定をNX2K_IPに読み込ます。
        /// もし何も読み込めないときは、NX2Kのデフォルト値が設定される。(ＰＣは６４にデフォルト値は無い)
        /// </summary>
        public void InitNetConfig()
        {
            InitNetConfig(true);
        }

        /// <summary>
        /// PCのIP設定をPC_IPに、NX2KのIP設定をNX2K_IPに読み込ます。
        /// もし何も読み込めないときは、NX2Kのデフォルト値が設定される。(ＰＣは６４にデフォルト値は無い)
        /// </summary>
        /// <param name="restoreIPConf">標準状態に戻す場合、true。異常終了した時のために復旧用ファイルを作る場合はfalse</param>
        public void InitNetConfig(bool restoreIPConf)
        {
            // Restoring first puts the PC network back to its saved state before the settings are
            // read.
            if ( restoreIPConf )
            {
                PCNetController.RestoreIPConfig();
            }
            // A fresh PC config is given to all communicators and filled from its own XML. Unit 1
            // is then reset to a blank NX2K config before the saved array is read.
            this.PC_IP = new PCIPConfig();
            PC_IP.LoadFromXML();
            this.NX2K_IP( new NX2KIPConfig());

            try
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("InitNetConfig NX2K_IP読み出し");
                string savePath;
                // The saved array lives at the path unit 1's config reports, the same file
                // CloseProject writes. When that file is missing, units 2 to 25 keep their current
                // values and unit 1 keeps the blank config.
                savePath = NX2K_IP(1).savePath;
                if ( File.Exists(savePath) )
                {
                    // xmlファイルから復号化
                    System.Xml.Serialization.XmlSerializer serializer2 =
                        new System.Xml.Serialization.XmlSerializer(typeof(NX2KIPConfig[]));
                    //読み込むファイルを開く
                    System.IO.StreamReader sr2 =
                        new System.IO.StreamReader(savePath, System.Text.Encoding.UTF8);
                    //XMLファイルから読み込み、逆シリアル化する
                    NX2KIPConfig[] ip = (NX2KIPConfig[])serializer2.Deserialize(sr2);
                    //ファイルを閉じる
                    sr2.Close();

                    this.NX2K_IP( ip );
                }
            }catch(Exception exception){
                // A read or deserialise failure is only logged, so the values set above stay in
                // effect.
                NX_Fit_Lib.Log.Logger.LogFileWrite("InitNetConfig NX2K_IP読み出し Exception : " + exception.Message);
                NX_Fit_Lib.Log.Logger.LogFileWrite(exception.StackTrace);
            }
        }

        public void InitNetConfig2(bool restoreIPConf)
        {
            // Reads the per-project copies that SaveIPConfToXML writes into m_prjPath, so it must
            // run after the project path is set; OpenProject calls it last.
            NX_Fit_Lib.Log.Logger.LogFileWrite("InitNetConfig2");
            if ( restoreIPConf )
            {
                PCNetController.RestoreIPConfig();
            }

            try
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("PC_IP読み出し");
                string savePath;
                savePath = m_prjPath + "\\PC_IP_Config.xml";
                if ( File.Exists(savePath) )
                {
                    // xmlファイルから復号化
                    System.Xml.Serialization.XmlSerializer serializer2 =
                        new System.Xml.Serialization.XmlSerializer(typeof(PCIPConfig));
                    //読み込むファイルを開く
                    System.IO.StreamReader sr2 =
                        new System.IO.StreamReader(savePath, System.Text.Encoding.UTF8);
                    //XMLファイルから読み込み、逆シリアル化する
                    PCIPConfig ip = (PCIPConfig)serializer2.Deserialize(sr2);
                    //ファイルを閉じる
                    sr2.Close();

                    // Only NetName, address and mask are copied into a new config, which PC_IP
                    // then gives to all 25 communicators. Other fields keep their constructor
                    // values.
                    this.PC_IP = new PCIPConfig();
                    this.PC_IP.NetName = ip.NetName;
                    this.PC_IP.IPAdrsAsByteArray = ip.IPAdrsAsByteArray;
                    this.PC_IP.Mask = ip.Mask;
                }
            }
            catch ( Exception exception )
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("PC_IP読み出し Exception : " + exception.Message);
                NX_Fit_Lib.Log.Logger.LogFileWrite(exception.StackTrace);
            }

            try
            {
                // This block has its own try, so a failure reading the PC file does not stop the
                // NX2K settings from loading, and the reverse holds too.
                NX_Fit_Lib.Log.Logger.LogFileWrite("NX2K_IP読み出し");
                string savePath;
                savePath = m_prjPath + "\\NX2K_IP_Config.xml";
                if ( File.Exists(savePath) )
                {
                    // xmlファイルから復号化
                    System.Xml.Serialization.XmlSerializer serializer2 =
                        new System.Xml.Serialization.XmlSerializer(typeof(NX2KIPConfig[]));
                    //読み込むファイルを開く
                    System.IO.StreamReader sr2 =
                        new System.IO.StreamReader(savePath, System.Text.Encoding.UTF8);
                    //XMLファイルから読み込み、逆シリアル化する
                    NX2KIPConfig[] ip = (NX2KIPConfig[])serializer2.Deserialize(sr2);
                    //ファイルを閉じる
                    sr2.Close();

                    this.NX2K_IP(ip);
                }
            }
            catch ( Exception exception )
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("NX2K_IP読み出し Exception : " + exception.Message);
                NX_Fit_Lib.Log.Logger.LogFileWrite(exception.StackTrace);
            }

        }


        private void InitPrjParam()
        {
            // A fresh ProjectParam is created first, so a missing or unreadable Param file still
            // leaves usable defaults. ReadFileProjectParam replaces the object only on success.
            m_prjParam = new ProjectParam();
            ReadFileProjectParam();

            // An empty stored path falls back to the exe folder.
            if ( this.LastNewProjectPath == "" )
            {
                m_prjParam.LastNewProjectPath = m_ExePath;
            }

            if ( this.LastOpenProjectPath == "" )
            {
                this.LastOpenProjectPath = m_ExePath;
            }
        }
        #endregion コンストラクタ / イニシャライズ / 初期化

        #region メッセージ
        private void SetMessage(string message)
        {
            // Queues a message in m_logMessage for GetMessage to collect.
            SetMessage(message, Color.Black);
        }

        private void SetMessage(string message, Color color)
        {
            // With m_index at 0 or above, the index becomes a prefix: index 2 turns "X" into "2 :
            // X". DispMessage passes text through unprefixed.
            if ( 0 <= m_index )
            {
                message = m_index.ToString() + " : " + message;
            }
            m_logMessage.SetMessage(message, color);
        }

        private void DispMessage(string message)
        {
            m_logMessage.DispMessage(message, Color.Black);
        }
        private void DispMessage(string message,Color col)
        {
            m_logMessage.DispMessage(message, col);
        }
        public string[] GetMessage()
        {
            // Drains every source the same way as the overload below and drops the colors.
            string[] message;
            Color[] color;
            GetMessage(out message, out color);
            return (message);
        }
        /// <summary>
        /// メッセージを取得する。取得する対象は、m_logMessage & m_userProgManager & m_loader
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="color">メッセージの色</param>
        public void GetMessage(out string[] message, out Color[] color)
        {
            // Writers on the communication threads share LogMessage's lock: sizing and draining stay one step
            Monitor.Enter(LogMessage._csLogMessage);
            // Both arrays are sized from the combined counter while the lock is held, then filled
            // in order: own log, per-unit messages from UserProgramManager, then Loader. The
            // draining loops end only because each GetMessage call lowers that source's counter
            // until it reaches -1.
            message = new String[MessageCounter + 1];
            color = new Color[MessageCounter + 1];

            string[] messageUser;
            Color[] colorUser;

            int i = 0;
            while ( 0 <= m_logMessage.MessageCounter )
            {
                m_logMessage.GetMessage(out message[i], out color[i]);
                i++;
            }

            // 各ユニットのメッセージ状態を取得
            m_userProgManager.GetMessage(out messageUser, out colorUser);
            int j = 0;
            while ( j < messageUser.Length )
            {
                message[i] = messageUser[j];
                color[i] = colorUser[j];
                i++;
                j++;
            }
            j = 0;
            while ( 0 <= m_loader.MessageCounter )
            {
                m_loader.GetMessage(out message[i], out color[i]);
                i++;
                j++;
            }
            Monitor.Exit(LogMessage._csLogMessage);
        }

        #endregion メッセージ

        #region defQthSettingファイル
        [Obsolete]
        private void InitDefEthSetting()
        {
            // Builds the 25 default unit addresses and ports from the Param folder under the exe
            // directory. If reading returns ERROR, it fills them from the library table and writes
            // that file.
            DefEthSettingReader defEthSettingReader;
            int result;

            // 初期化
            m_ipAdr_Def = new byte[25][];
            for ( int i = 0; i < m_ipAdr_Def.GetLength(0); i++ )
            {
                m_ipAdr_Def[i] = new byte[4];
            }

            m_port_Def = new int[25];

            // ファイルから読み出す
            defEthSettingReader = new DefEthSettingReader();

            result = defEthSettingReader.ReadDefEthSetting(m_ExePath + "Param", ref m_ipAdr_Def, ref m_port_Def);

            // ファイルが無かったとき
            if ( result == ERROR )
            {

                for ( int i = 0; i < m_ipAdr_Def.GetLength(0); i++ )
                {
                    m_ipAdr_Def[i][0] = NX_Fit_Lib.Network.Const.NX2K_IPAdr[i][0];
                    m_ipAdr_Def[i][1] = NX_Fit_Lib.Network.Const.NX2K_IPAdr[i][1];
                    m_ipAdr_Def[i][2] = NX_Fit_Lib.Network.Const.NX2K_IPAdr[i][2];
                    m_ipAdr_Def[i][3] = NX_Fit_Lib.Network.Const.NX2K_IPAdr[i][3];
                    m_port_Def[i] = NX_Fit_Lib.Network.Const.NX2K_Port_TO_FIT;
                }

                DefEthSettingWriter defEthSettingWriter;
                defEthSettingWriter = new DefEthSettingWriter();
                result = defEthSettingWriter.WriteDefEthSetting(m_ExePath + "Param", m_ipAdr_Def, m_port_Def);

            }
        }
        #endregion

        #region プロジェクト処理

        public void OpenProject(String archivePath, bool saveLastOpenProjectPath)
        {
            // Opens without the all-units download mode and without a caller-supplied working
            // folder.
            this.OpenProject(archivePath, saveLastOpenProjectPath, false);
        }

        /// <summary>
        /// If a working folder left by an abnormal end exists, the user chooses: Yes restores from
        /// it, No deletes it and reopens the archive, Cancel aborts with nothing loaded. Cancel is
        /// the default button. An all-units download always restores without asking, and so does
        /// a working folder the caller names (workingFolderPath), which is opened in place.
        /// </summary>
        public void OpenProject(String archivePath, bool saveLastOpenProjectPath, bool allDownload, string workingFolderPath = null)
        {
            DialogResult result;

            // A caller-supplied working folder is used as is; otherwise the store manager derives
            // the working folder from the archive path.
            string folderPath = workingFolderPath ?? this.m_ProjectStoreManager.GetProjectFolderPath(archivePath);
            string projectFilePath = string.Empty;

            // The all-download flag is recorded before anything else, so Loader and
            // UserProgramManager see it even if the user cancels below.
            m_allDownloadFlag = allDownload;
            m_loader.AllDownloadFlag = allDownload;
            m_userProgManager.AllDownloadFlag = allDownload;

            // CheckErrorFolder is skipped when a working folder is supplied, so that case always
            // takes the restore branch. Otherwise it returns true when no leftover folder exists,
            // and it can replace folderPath through ref.
            bool noErrorFolder = (null == workingFolderPath) && m_ProjectStoreManager.CheckErrorFolder(archivePath, 
                                                                         ref folderPath);

            if ( noErrorFolder )
            {
                // Normal path: unpack the archive and take both the folder and the project file
                // path from the store manager.
                m_ProjectStoreManager.OpenProjectArchive( archivePath );

                folderPath = m_ProjectStoreManager.WorkingFolderPath;
                projectFilePath = m_ProjectStoreManager.WorkingProjectFilePath;
            }
            else
            {
                if(allDownload || (null != workingFolderPath))
                    result = DialogResult.Yes;
                else
                    result = MessageBox.Show("異常終了時のプロジェクトデータが残っています。\r\n復元しますか？", "復元確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);

                switch ( result )
                {
                    case DialogResult.Yes :
                        DispMessage(Msg.プロジェクトを開いています);
                        // Restore: the project file is looked up inside the existing folder, and
                        // the store manager ties that folder to the archive path.
                        projectFilePath = m_ProjectStoreManager.GetProjectFilePath( folderPath );
                        m_ProjectStoreManager.OpenFromProjectFolder(archivePath,folderPath);
                        DispMessage(Msg.プロジェクトを開きました);                        
                        break;
                    case DialogResult.No:
                        // Discard: the leftover folder is deleted and the archive is unpacked
                        // fresh, exactly as on the normal path.
                        m_ProjectStoreManager.DeleteFolder(folderPath);
                        DispMessage(Msg.プロジェクトを開いています);
                        m_ProjectStoreManager.OpenProjectArchive(archivePath);
                        folderPath = m_ProjectStoreManager.WorkingFolderPath;
                        projectFilePath = m_ProjectStoreManager.WorkingProjectFilePath;
                        DispMessage(Msg.プロジェクトを開きました);
                        break;
                    // Cancel returns before any project data is loaded, so the previous name, path
                    // and unit data stay as they were.
                    case DialogResult.Cancel:
                        return;
                }
            }

            // The load order matters. ReadProjectInfo sets m_prjPath through PrjPath, and the flow
            // ID, unit data, monitor list and network reads all build their paths from it.
            // LoadUnitData throws if UnitData.xml is missing or malformed, which ends the open at
            // that point.
            m_pswdChecker.Init(folderPath);

            ReadProjectInfo(projectFilePath);
            ReadFlowTaskID();
            LoadUnitData();

            ReadMonitorList();
            
            m_unitManager.ProjectName = m_prjName;
            // The snapshot is taken only after everything is loaded, so an untouched project
            // reports no changes.
            ModifiedCheckerInitialize();

            InitNetConfig2(true);

            if ( saveLastOpenProjectPath )
            {
                // Stores the folder that contains the project folder: "C:\w\P1" gives "C:\w". This
                // overrides the value ReadProjectInfo stored.
                LastOpenProjectPath = folderPath.Remove(folderPath.LastIndexOfAny(new char[] { '\\', '/' }));
            }
        }

        /// <summary>
        /// Handler for Loader.evh_OpenPrj. Opening is left entirely to the UI hook; nothing is
        /// loaded here.
        /// </summary>
        private void OpenProject_Upload(string str, bool saveLastOpenProjectPath)
        {
            if ( evh_OpenPrj != null )
            {
                evh_OpenPrj(str, saveLastOpenProjectPath);
            }
        }

        public void NewProject(String prjName, String folderPath, bool protect,string pass)
        {
            // CreateNewProject writes UnitData.xml with whatever unit state is current.
            // InitInitData then resets the unit manager and SaveUnitData writes the file again, so
            // the file ends up holding the reset state. The store manager learns about the project
            // only after the folder contents exist.
            CreateNewProject(folderPath, prjName,protect,pass);
            m_unitManager.ProjectName = prjName;
            InitInitData();
            SaveUnitData();
            this.OutputBoardInfoForEditor();
            InitFlowTaskIDList();
            m_ProjectStoreManager.CreateNewProject(folderPath,prjName);
            ModifiedCheckerInitialize();
        }

        public bool CheckWriteablePreSave()
        {
            return m_pswdChecker.checkWriteablePreSave();
        }

        public void SaveProject()
        {
            // Does nothing while no project is open. The files are rewritten first (monitor lists,
            // ID file, unit data, compiler board info, init hex, Param). Then the flow IDs are
            // reread so the new snapshot matches the folder, and only after that does the store
            // manager save.
            if ( this.m_prjName != "" )
            {
                this.WriteMonitorList();
                this.WriteProjectInfo();
                SaveUnitData();
                OutputBoardInfoForCompiler();
                WriteHexInitData();
                WriteFileProjectParam();
                ReadFlowTaskID();
                ModifiedCheckerInitialize();
                this.SaveIPConfToXML();

                // Only the store manager's result decides the message; failures in the earlier
                // file writes are not reflected here.
                if ( m_ProjectStoreManager.Save() )
                {
                    SetMessage(Msg.プロジェクトを保存しました);
                }
                else
                {
                    SetMessage(Msg.プロジェクトの保存に失敗しました, Color.Red);
                }
            }
        }

        public void saveAsProject(String prjFolderPath, String prjName)
        {
            // Builds "<folder>\<name>.nx2k", so "C:\w" and "P2" give "C:\w\P2.nx2k". The current
            // project fields are not changed here.
            String saveAsProjectFilePath = prjFolderPath + "\\" + prjName + ".nx2k";

            m_ProjectStoreManager.SaveAs(saveAsProjectFilePath, prjName);
        }
        internal void CloseProject(bool disconnect)
        {
            // Clears the name and path fields directly, bypassing PrjPath's setter.
            m_prjName = String.Empty;
            m_prjPath = String.Empty;

            m_ProjectStoreManager.CloseProject();

            // The PC settings go to PCIPConfig's own file, and the NX2K array goes to unit 1's
            // config path. These are the global files InitNetConfig reads; per-project copies are
            // written only by SaveIPConfToXML.
            this.PC_IP.SaveToXML();

            try
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("CloseProject NX2K_IP保存");
                string savePath;
                savePath = NX2K_IP(1).savePath;
                System.IO.Stream s =
                    new System.IO.FileStream(savePath, System.IO.FileMode.Create);
                //XmlSerializerオブジェクトを作成する
                System.Xml.XmlWriter xmlWriter =
                    new System.Xml.XmlTextWriter(s, System.Text.Encoding.UTF8);
                XmlSerializer serializer =
                    new XmlSerializer(typeof(NX2KIPConfig[]));
                //シリアル化し、XMLファイルに保存する
                serializer.Serialize(xmlWriter, NX2K_IP());
                xmlWriter.Close();
                s.Close();
            }
            catch ( Exception exception )
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("CloseProject NX2K_IP保存 Exception : " + exception.Message);
                NX_Fit_Lib.Log.Logger.LogFileWrite(exception.StackTrace);
            }
            // Disconnecting runs after both saves, so the settings are stored first.
            if ( disconnect )
            {
                this.DisConnectWithNX2K();
            }
        }

        private void SaveIPConfToXML()
        {
            // Writes the per-project copies that InitNetConfig2 reads back on open.
            // FileMode.Create truncates an existing file.
            try
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("PC_IP保存");
                string savePath;
                savePath = m_prjPath + "\\PC_IP_Config.xml";
                System.IO.Stream s =
                    new System.IO.FileStream(savePath, System.IO.FileMode.Create);
                //XmlSerializerオブジェクトを作成する
                System.Xml.XmlWriter xmlWriter =
                    new System.Xml.XmlTextWriter(s, System.Text.Encoding.UTF8);
                XmlSerializer serializer =
                    new XmlSerializer(typeof(PCIPConfig));
                //シリアル化し、XMLファイルに保存する
                serializer.Serialize(xmlWriter, this.PC_IP);
                xmlWriter.Close();
                s.Close();
            }
            catch ( Exception exception )
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("PC_IP保存 Exception : " + exception.Message);
                NX_Fit_Lib.Log.Logger.LogFileWrite(exception.StackTrace);
            }

            // This write has its own try, so a failure writing the PC file is logged and the NX2K
            // file is still written.
            try
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("NX2K_IP保存");
                string savePath;
                savePath = m_prjPath + "\\NX2K_IP_Config.xml";
                System.IO.Stream s =
                    new System.IO.FileStream(savePath, System.IO.FileMode.Create);
                //XmlSerializerオブジェクトを作成する
                System.Xml.XmlWriter xmlWriter =
                    new System.Xml.XmlTextWriter(s, System.Text.Encoding.UTF8);
                XmlSerializer serializer =
                    new XmlSerializer(typeof(NX2KIPConfig[]));
                //シリアル化し、XMLファイルに保存する
                serializer.Serialize(xmlWriter, NX2K_IP());
                xmlWriter.Close();
                s.Close();
            }
            catch ( Exception exception )
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("NX2K_IP保存 Exception : " + exception.Message);
                NX_Fit_Lib.Log.Logger.LogFileWrite(exception.StackTrace);
            }
        }
        #endregion プロジェクト処理

        #region プロジェクトファイルの読み書き処理
        #region プロジェクトファイル  読み込み
        /// <param name="prjFilePath">プロジェクトファイルのフルパス</param>
        private void ReadProjectInfo(String prjFilePath)
        {
            // An empty path leaves every field unchanged.
            if ( prjFilePath != "" )
            {
                this.PrjFilePath = prjFilePath;
                // The name is the text between the last path separator and the last dot. For example,
                // "C:\w\P1\P1.nx2kprj" gives the name "P1" and the path "C:\w\P1". A dot that
                // falls in a folder name before the last separator gives a negative length and
                // throws.
                m_prjName = prjFilePath.Substring(prjFilePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1, prjFilePath.LastIndexOf(".") - prjFilePath.LastIndexOfAny(new char[] { '\\', '/' }) - 1);
                PrjPath = prjFilePath.Substring(0, prjFilePath.LastIndexOfAny(new char[] { '\\', '/' }));
                m_prjParam.LastOpenProjectPath = PrjPath;
                // The ID comes from the file's first line through GetPrjID, which throws
                // IOException when the file cannot be read. The same value is given to
                // UserProgramManager.
                m_userProgManager.PrjID = PrjID = GetPrjID(prjFilePath);
            }
        }
        #endregion プロジェクトファイル 読み込み
        #region プロジェクトファイル 書き込み
        private void WriteProjectInfo()
        {
            // Writes the ID as one line "A.B", the form GetPrjID splits at the dot; an ID of {7,
            // 305} gives "7.305". The folder is created if missing, and any exception is
            // swallowed, so failures are silent.
            string prjPath = m_prjPath + "\\" + m_prjName + ".nx2kprj";


            try
            {
                if ( Directory.Exists(m_prjPath) == false )
                {
                    Directory.CreateDirectory(m_prjPath);
                }

                StreamWriter prjFile = new StreamWriter(prjPath, false, Encoding.UTF8);

                String writeStr = m_prjID[0].ToString() + "." + m_prjID[1].ToString();
                prjFile.WriteLine(writeStr);
                prjFile.Close();
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }
        }
        #endregion プロジェクトファイル  書き込み

        #region モニタ画面で監視する変数のリスト ファイル書き込み
        private void WriteMonitorList()
        {
            // One file per list in the project folder, each fully rewritten. The Read methods
            // below load them back.
            WriteMonitorList_UM();
            WriteMonitorList_USM();
            WriteMonitorList_UT();
        }
        private void WriteMonitorList_UM()
        {
            try
            {
                // Writes one value per line with ToString, the form ReadMonitorList_UM parses back
                // with Int32.TryParse. Exceptions are swallowed.
                StreamWriter prjFile = new StreamWriter(m_prjPath + "\\MoniList_UM.dat", false, Encoding.UTF8);

                int len = MoniList.UM.Count;
                for ( int i = 0; i < len; i++ )
                {
                    prjFile.WriteLine(MoniList.UM[i].ToString());
                }
                prjFile.Close();
            }
            catch ( Exception )
            {
            }
        }
        private void WriteMonitorList_USM()
        {
            try
            {
                StreamWriter prjFile = new StreamWriter(m_prjPath + "\\MoniList_USM.dat", false, Encoding.UTF8);

                int len = MoniList.USM.Count;
                for ( int i = 0; i < len; i++ )
                {
                    prjFile.WriteLine(MoniList.USM[i].ToString());
                }
                prjFile.Close();
            }
            catch ( Exception )
            {
            }
        }
        private void WriteMonitorList_UT()
        {
            try
            {
                // Timer names are written as stored strings, one per line.
                StreamWriter prjFile = new StreamWriter(m_prjPath + "\\MoniList_UT.dat", false, Encoding.UTF8);

                int len = MoniList.UT.Count;
                for ( int i = 0; i < len; i++ )
                {
                    prjFile.WriteLine(MoniList.UT[i]);
                }
                prjFile.Close();
            }
            catch ( Exception )
            {
            }
        }

        private void ReadMonitorList()
        {
            // A missing file throws in the StreamReader constructor before Clear runs, so that
            // list keeps whatever it held from the previous project.
            ReadMonitorList_UM();
            ReadMonitorList_USM();
            ReadMonitorList_UT();
        }
        private void ReadMonitorList_UM()
        {
            try
            {
                StreamReader prjFile = new StreamReader(m_prjPath + "\\MoniList_UM.dat", Encoding.UTF8);

                MoniList.UM.Clear();
                while ( prjFile.EndOfStream != true )
                {
                    string str = prjFile.ReadLine();
                    int tmp;
                    // Lines that are not integers, including empty ones, are skipped rather than
                    // failing the read.
                    bool res = Int32.TryParse(str, out tmp);
                    if ( res == true )
                    {
                        MoniList.UM.Add(tmp);
                    }
                }
                prjFile.Close();
            }
            catch ( Exception )
            {
            }
        }
        private void ReadMonitorList_USM()
        {
            try
            {
                StreamReader prjFile = new StreamReader(m_prjPath + "\\MoniList_USM.dat", Encoding.UTF8);

                MoniList.USM.Clear();
                while ( prjFile.EndOfStream != true )
                {
                    string str = prjFile.ReadLine();
                    int tmp;
                    bool res = Int32.TryParse(str, out tmp);
                    if ( res == true )
                    {
                        MoniList.USM.Add(tmp);
                    }
                }
                prjFile.Close();
            }
            catch ( Exception )
            {
            }
        }
        private void ReadMonitorList_UT()
        {
            try
            {
                StreamReader prjFile = new StreamReader(m_prjPath + "\\MoniList_UT.dat", Encoding.UTF8);

                MoniList.UT.Clear();
                while ( prjFile.EndOfStream != true )
                {
                    string str = prjFile.ReadLine();
                    // UT lines are kept verbatim, including empty lines.
                    MoniList.UT.Add(str);
                }
                prjFile.Close();
            }
            catch ( Exception )
            {
            }
        }

        #endregion

        private void CreateNewProject(String folderPath, String prjName, bool protect, string pass)
        {
            // The name must be set before the path, because the path is built from m_prjName.
            // Folder "C:\w" with name "P1" gives "C:\w\P1" and "C:\w\P1\P1.nx2kprj".
            PrjName = prjName;
            PrjPath = folderPath + "\\" + m_prjName;
            PrjFilePath = m_prjPath + "\\" + prjName + ".nx2kprj";

            // The ID is refreshed before any file is written, so the ID file and the init data
            // carry the new value.
            UpdatePrjID();

            try
            {
                // The subfolders are created only together with a new project folder; an existing
                // folder is reused as it stands.
                if ( Directory.Exists(m_prjPath) != true )
                {
                    Directory.CreateDirectory(m_prjPath);
                    Directory.CreateDirectory(m_prjPath + "\\FlowChart");
                    Directory.CreateDirectory(m_prjPath + "\\FlowTaskData");
                }
                this.WriteProjectInfo();
                SaveUnitData();
                OutputBoardInfoForCompiler();
                WriteHexInitData();

                this.m_prjParam.LastNewProjectPath = folderPath;

                // Any exception in these steps is swallowed, so the caller sees no failure and the
                // later steps of NewProject still run.
                m_pswdChecker.MakeProject(m_prjPath,protect,pass);
            }
            catch
            {
            }
        }
        #endregion プロジェクトファイルの読み書き処理

        #region プロジェクト/ファイルID 処理
        public void UpdatePrjID()
        {
            // Packs the local clock into decimal digits. The first element is
            // year*10000+month*100+day, and the second is hour*10000+minute*100+second, so 9:05:07
            // gives 90507. This also runs when UnitManager raises UpdateProjectID.
            DateTime now = DateTime.Now;

            int year = now.Year;
            int month = now.Month;
            int day = now.Day;
            int hour = now.Hour;
            int minute = now.Minute;
            int second = now.Second;

            m_prjID[0] = (uint)((year * 10000) + (month * 100) + day);             // ####.##.##
            m_prjID[1] = (uint)((hour * 10000) + (minute * 100) + second);         // ##:##:##

            // UserProgramManager gets a copy, so later in-place changes to m_prjID reach it only
            // through another update or ReadProjectInfo.
            m_userProgManager.PrjID = (UInt32[])m_prjID.Clone();
            // Asks the editor to merge input differences after every ID change. The request is
            // dropped if Init has not supplied a sender.
            SendMessage(EDITOR_PROC_NAME, "MergeInputDiffReq");
        }
        #endregion プロジェクト/ファイルID 処理

        #region フロータスクID処理
        private int ReadFlowTaskID()
        {
            int st = SUCCESS;
            string[] sd = Directory.GetFiles(m_prjPath + "\\FlowChart", "*.design");

            // Clears the old list before replacing it with a new one from ProjectDirectory.
            // SavedFlowIDList refers to that same old list, so the Clear also empties the saved
            // snapshot; OpenProject and SaveProject call ModifiedCheckerInitialize afterwards.
            // Always returns SUCCESS.
            InitFlowTaskIDList();
            m_flowTaskID = ProjectDirectory.GetFlowIDList(m_prjPath);
            
            return st;
        }

        private void InitFlowTaskIDList()
        {
            if ( m_flowTaskID != null )
            {
                m_flowTaskID.Clear();
            }
        }
        #endregion

        #region 初期化
        private void InitInitData()
        {
            m_unitManager.Init();
        }
        #endregion 初期化

        #region プロジェクトを閉じる時の処理
        /// <summary>
        /// Restarted when shutdown begins and again when the merge editor is launched.
        /// INPUT_MERGE_WAIT compares it with EDITOR_COMM_TIMEOUT.
        /// </summary>
        private LTimer m_ltimer_finBeforeProc;
        /// <summary>
        /// Loader step values from the previous Step, stored as int. CheckLoaderState uses them to
        /// detect the moment a download or upload returns to STANDBY.
        /// </summary>
        private int m_loaderDownLoadStep_last;
        private int m_loaderUpLoadStep_last;
        private int m_reconnectStep_last;
        private PasswordChecker m_pswdChecker;


        public void Step()
        {
            // CheckLoaderState runs before the helpers step, so it reacts to the states left by
            // the previous tick and sets MoniDebuggerEnable before UserProgramManager.Step runs.
            // FinProc runs last.
            CheckLoaderState();
            CheckMoniDebuggerState();
            this.CheckStartDebug_Step();

            m_userProgManager.Step();
            m_loader.Step();
            FinProc();
        }
        /// <summary>
        /// 終了処理開始
        /// </summary>
        public void StartFinProc()
        {
            // 初期は時は、終了処理を始める
            if ( m_finProcStep == FIN_PROC_STEP.STANDBY
                || ( m_finProcStep == FIN_PROC_STEP.END_FLOW_EDITOR_WAIT ) )
            {
                // Accepted only from STANDBY or END_FLOW_EDITOR_WAIT. Calls during any other
                // stage, or after FIN, are ignored, so the sequence is not restarted midway.
                NX_Fit_Lib.Log.Logger.LogFileWrite("終了処理開始");

                m_finProcStep = FIN_PROC_STEP.END_COMM;

            }
        }

        private void FinProc()
        {
            int status;

            // Moves at most one stage per Step. A timed-out merge wait returns to STANDBY, after
            // which StartFinProc can begin again.
            switch ( m_finProcStep )
            {
                case FIN_PROC_STEP.END_COMM:
                    NX_Fit_Lib.Log.Logger.LogFileWrite("通信処理終了");
                    // Ends monitoring and debugging first; the DATA_SAVE stage later waits until
                    // MoniDebuggerState is STANDBY.
                    FinProc_EndComm();
                    m_ltimer_finBeforeProc.Start();
                    m_finProcStep = FIN_PROC_STEP.INPUT_MERGE;
                    break;
                case FIN_PROC_STEP.INPUT_MERGE:
                    // A visible editor skips the merge check and goes straight to the editor
                    // stages.
                    if ( CheckEditorProc() == true )
                    {
                        NX_Fit_Lib.Log.Logger.LogFileWrite("エディタがいる");
                        m_finProcStep = FIN_PROC_STEP.END_FLOW_EDITOR;
                    }
                    else
                    {
                        NX_Fit_Lib.Log.Logger.LogFileWrite("エディタがいない");

                        // フォルダに差分ファイルがないか、チェックを行う
                        if ( m_unitManager.IsExistingDiffFile == true )
                        {
                            NX_Fit_Lib.Log.Logger.LogFileWrite("差分ファイルがあるので、マージモードでエディタを起動");
                            // With a difference file waiting, the editor opens in merge mode and
                            // the timer restarts, so the wait is measured from the launch. Without
                            // one, the wait stage sees no visible editor on the next Step and
                            // moves on at once.
                            OpenFlowEditor(ProjectManager.EDITOR_PROC_INPUT_DIFF);
                            m_ltimer_finBeforeProc.Start();
                        }

                        m_finProcStep = FIN_PROC_STEP.INPUT_MERGE_WAIT;
                    }
                    break;
                case FIN_PROC_STEP.INPUT_MERGE_WAIT:
                    // The wait ends as soon as FlowChartEditor_Visible is false, so it depends on
                    // the UI setting that flag when the editor opens and closes.
                    if ( ( CheckEditorProc() == false ) )
                    {
                        NX_Fit_Lib.Log.Logger.LogFileWrite("エディタが終了した");
                        m_finProcStep = FIN_PROC_STEP.END_FLOW_EDITOR;
                    }
                    else if ( EDITOR_COMM_TIMEOUT < m_ltimer_finBeforeProc.GetLapsedTime() )
                    {
                        // A timeout aborts shutdown. The stage returns to STANDBY, not FIN, and a
                        // red merge-failure message is queued.
                        NX_Fit_Lib.Log.Logger.LogFileWrite("エディタが終了しないのでタイムアウト");
                        m_finProcStep = FIN_PROC_STEP.STANDBY;
                        SetMessage(Msg.初期設定データのマージに失敗しました, Color.Red);
                    }
                    break;
                case FIN_PROC_STEP.END_FLOW_EDITOR:
                    // Passes straight through; closing the editor is available separately through
                    // FinProc_EndFlowEditor.
                    m_finProcStep = FIN_PROC_STEP.END_FLOW_EDITOR_WAIT;
                    break;
                case FIN_PROC_STEP.END_FLOW_EDITOR_WAIT:
                    // status is always SUCCESS here, so this stage lasts one Step. The ++ moves to
                    // DATA_SAVE because that member follows in the enum.
                    status = SUCCESS;
                    if ( status == SUCCESS )
                    {
                        m_finProcStep++;
                    }
                    break;

                case FIN_PROC_STEP.DATA_SAVE:
                    // Waits for monitoring and debugging to end. FinProc_DataSave returns SUCCESS,
                    // so FIN is reached on the first Step that sees STANDBY.
                    if ( m_userProgManager.MoniDebuggerState == MonitorDebugger.STATE.STANDBY )
                    {
                        status = FinProc_DataSave();
                        if ( status == SUCCESS )
                        {
                            m_finProcStep = ProjectManager.FIN_PROC_STEP.FIN;
                        }
                    }
                    break;

                case FIN_PROC_STEP.STANDBY:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// エディタが起動されているか確認する。
        /// </summary>
        public bool CheckEditorProc()
        {
            bool ret = false;

            // Reports the flag kept by FlowChartEditor_Visible; no process lookup is made.
            ret = m_flowChartEditor_Visible;


            return ret;
        }

        private void FinProc_EndComm()
        {
            m_userProgManager.EndDebug();
        }

        public void FinProc_EndFlowEditor()
        {
            // Sends EditorEndReq only when the editor is marked visible.
            CloseFlowEditor();
        }

        private int FinProc_DataSave()
        {
            // Always returns SUCCESS; nothing is written here.
            int status = SUCCESS;

            return (status);
        }
        #endregion プロジェクトを閉じる時の処理

        #region ユニット 関連処理
        #region ユニット/拡張ボード設定 情報

        public void AddUnit()
        {
            // These unit and board calls pass straight to UnitManager, with no range checks on
            // indices in this class.
            m_unitManager.AddUnit();
        }
        public void DelUnit(int index)
        {
            m_unitManager.DelUnit(index);
        }
        public void AddBoard(String boardname, int unitIndex, String boardName, int boardIndex)
        {
            // The board is added under boardName to the unit that GetHandleUnit(unitIndex)
            // returns.
            m_unitManager.GetHandleUnit(unitIndex).AddBoard(boardName, boardIndex);
        }
        public void DelBoard(int unitIndex, int boardIndex)
        {
            m_unitManager.GetHandleUnit(unitIndex).DelBoard(boardIndex);
        }
        public List<String> GetUnitInfo(int index)
        {
            return m_unitManager.GetUnitInfo(index);
        }

        public ExtensionBoard GetHandleBoard(int unitIndex, int boardIndex)
        {
            return m_unitManager.GetHandleUnit(unitIndex).GetHandleBoard(boardIndex);
        }


        #endregion ユニット/拡張ボード設定 情報

        #region ユーザメモリリスト 情報
        public UserMemoryList GetHandleUsearMemory()
        {
            return m_unitManager.GetHandleUserMemory();
        }

        public UserStringMemoryList GetHandleUsearStringMemory()
        {
            return m_unitManager.GetHandleUserStringMemory();
        }
        #endregion ユーザメモリリスト 情報

        #region タッチパネル 情報
        public TouchPanel GetHandleTouchPanel(int unitIndex, int tpIndex)
        {
            return m_unitManager.GetHandleUnit(unitIndex).GetHandleTouchPanel(tpIndex);
        }
        #endregion タッチパネル 情報

        #region ユーザータイマリスト 情報
        public UserTimerList GetHandleUserTimer()
        {
            return m_unitManager.GetHandleUserTimer();
        }
        #endregion ユーザータイマリスト 情報

        #region ユニット/拡張ボード設定ファイル

        public int SaveUnitData()
        {
            int status = SUCCESS;
            try
            {
                // UnitManager fills an empty XmlDocument, which is then written to UnitData.xml in
                // the project folder. Any exception, such as a missing folder, returns ERROR
                // instead of throwing.
                String path = m_prjPath + "\\UnitData.xml";
                XmlDocument document = new XmlDocument();

                m_unitManager.Save(document);

                document.Save(path);
            }
            catch
            {
                status = ERROR;
            }
           return status;
        }

        public int LoadUnitData()
        {
            int status = SUCCESS;

            String path = m_prjPath + "\\UnitData.xml";
            XmlDocument document = new XmlDocument();
            // Clearing XmlResolver makes Load resolve no external DTDs or entities. Unlike
            // SaveUnitData, exceptions from Load and UnitManager.Load are not caught and reach the
            // caller.
            document.XmlResolver = null;

            document.Load(path);

            m_unitManager.Load(document);

            return status;
        }

        #endregion ユニット/拡張ボード設定ファイル

        #endregion ユニット 関連処理

        #region 初期化データ HEX関連処理
        public int WriteHexInitData()
        {
            int status = SUCCESS;

            bool result;
            InitBinaryWriter initBinWriter = new InitBinaryWriter();

            // Both steps run even if the first fails. SetInitBinData builds the data from the
            // project ID and the units, and WriteInitData writes it to the project folder; either
            // failure makes the result ERROR.
            result = initBinWriter.SetInitBinData(m_prjID, ref m_unitManager);
            if ( result == false )
            {
                status = ERROR;
            }

            result = initBinWriter.WriteInitData(m_prjPath);
            if ( result == false )
            {
                status = ERROR;
            }

            return status;
        }

        private void SaveInitData()
        {
            // Handler for UnitManager.SaveInitData; the status is discarded.
            this.WriteHexInitData();
        }

        #endregion 初期化データ HEX関連処理

        #region flowchart_editor / コンパイラ への　board構成情報ファイル書き込み

        private int CreatFlowChartFolder(String filePath)
        {
            // Returns 0 when the folder exists or was created, and -1 on any exception.
            int retVal = 0;
            try
            {
                if ( Directory.Exists(filePath) == false )
                {
                    Directory.CreateDirectory(filePath);
                }
            }
            catch
            {
                retVal = -1;
            }
            return retVal;
        }

        public void OutputBoardInfoForEditor()
        {
            // Writes the board list the editor reads to FlowChart\input.txt. The folder result is
            // not checked before writing.
            String inputPath = m_prjPath + "\\FlowChart";
            int status = CreatFlowChartFolder(inputPath);

            String inputFile = inputPath + "\\input.txt";

            m_unitManager.OutputBoardInfoForEditor(inputFile);
        }


        public void OutputBoardInfoForCompiler()
        {
            String inputPath = m_prjPath + "\\FlowChart";
            // Only the FlowChart folder is ensured here; UnitManager decides where the compiler
            // data goes.
            int status = CreatFlowChartFolder(inputPath);

            m_unitManager.OutputBoardInfoForCompiler();
        }

        #endregion flowchart_editor / コンパイラ への　board構成情報ファイル書き込み

        #region コンパイル処理

        public void StartCompile()
        {
            // Returns at once; completion shows in CompilerState, which CheckStartDebug_Step and
            // CompileFin poll.
            m_userProgManager.StartCompile();
        }

        private bool CompileFin()
        {
            // Handler for Loader.evh_CompileFin: true once the compiler is back in STANDBY.
            return (CompilerState == Compiler.STATE.STANDBY);
        }
        #endregion

        #region デバッグ(NX2DKとの通信処理)

        #region デバッガー起動/終了処理
        /// <summary>
        /// プログラムが最新ならデバッグ開始
        /// プログラムが古いなら、コンパイルを経てデバッグ開始
        /// </summary>
        /// <returns>true=>処理受付/false=>受理できない</returns>
        public bool StartDebug()
        {
            // PC をNX2KとコミュニケーションとるためのIP設定に変更

            if ( m_commManager[0].IsConnected == false )
            {
                // Only unit 1's connection is checked. When it is down, the PC network is switched
                // to unit 1's PC config; a failure restores the previous settings and refuses the
                // start.
                bool netRes = PCNetController.ChengeIPConfigForConnectNX2K(m_commManager[0].PCIP);
                if ( netRes == false )
                {
                    SetMessage(Msg.PCをユニット接続ネットワーク設定に変更できませんでした, Color.Red);
                    PCNetController.RestoreIPConfig();
                    return false;
                }
            }
            // Shown also when unit 1 was already connected and nothing was changed.
            SetMessage(Msg.PCをユニット接続ネットワーク設定に変更しました, Color.Blue);

            // The start itself happens over later Steps in CheckStartDebug_Step. A call while a
            // start is in progress returns true without restarting it.
            if ( m_step_CheckStartDebug == STEP_CHECK_START_DEBUG.STANDBY )
            {
                m_step_CheckStartDebug = STEP_CHECK_START_DEBUG.CHECK_CMPL_NEC;
            }

            return (true);
        }
        

        /// <summary>
        /// Shared with the background check thread. The thread writes m_startDebugEnable and then
        /// clears m_checkStartDebugThreadLive, and the Step loop reads the result only after the
        /// live flag is false.
        /// </summary>
        bool m_checkStartDebugThreadLive;
        bool m_startDebugEnable;
        Thread m_checkStartDebugThread;

        private void CheckStartDebug_Step()
        {
            // Every path through these stages ends back in STANDBY.
            switch ( m_step_CheckStartDebug )
            {
                case STEP_CHECK_START_DEBUG.CHECK_CMPL_NEC:
                    // The check runs on its own thread, and the following Steps wait in
                    // START_DEBUG until it finishes.
                    this.StartCheckStartDebugThread();
                    this.m_step_CheckStartDebug = STEP_CHECK_START_DEBUG.START_DEBUG;
                    break;
                case STEP_CHECK_START_DEBUG.START_DEBUG:
                    if ( m_checkStartDebugThreadLive == false )
                    {
                        if ( m_startDebugEnable == true )
                        {
                            m_userProgManager.StartDebug();
                            this.m_step_CheckStartDebug = STEP_CHECK_START_DEBUG.STANDBY;
                        }
                        else
                        {
                            // The program is out of date, so it is compiled first, and
                            // START_DEBUG2 waits for the compiler.
                            this.StartCompile();
                            this.m_step_CheckStartDebug = STEP_CHECK_START_DEBUG.START_DEBUG2;
                        }
                    }
                    break;
                case STEP_CHECK_START_DEBUG.START_DEBUG2:
                    if ( this.CompilerState == Compiler.STATE.STANDBY )
                    {
                        // Debugging starts only when the compile reported zero errors. With errors
                        // the sequence returns to STANDBY without starting.
                        if ( this.CompileErr.CompileError == 0 )
                        {
                            m_userProgManager.StartDebug();
                        }
                        this.m_step_CheckStartDebug = STEP_CHECK_START_DEBUG.STANDBY;
                    }
                    break;
                default:
                    break;
            }
        }

        private void StartCheckStartDebugThread()
        {

            // A new thread starts only when none is running; otherwise the running thread's result
            // is used.
            if ( ( this.m_checkStartDebugThread == null ) ||
                ( this.m_checkStartDebugThread.IsAlive != true ) )
            {
                this.m_checkStartDebugThreadLive = true;
                this.m_checkStartDebugThread = new Thread(new ThreadStart(CheckStartDebugThread));
                this.m_checkStartDebugThread.Priority = ThreadPriority.BelowNormal;
                this.m_checkStartDebugThread.Start();
            }
        }
        private void CheckStartDebugThread()
        {
            // With no project open the result stays true, so debugging starts without a compile
            // check. The live flag is cleared last, so the result is in place before the Step loop
            // reads it.
            m_startDebugEnable = true;


            if ( m_prjName != "" )
            {
                if(!m_userProgManager.CheckCompileNecessity( ))
                {
                    m_startDebugEnable = true;
                }
                else
                {
                    m_startDebugEnable = false;
                }
                GC.Collect();
            }
            m_checkStartDebugThreadLive = false;
            this.m_checkStartDebugThread = null;

        }


        /// <summary>
        /// デバッグ終了関数
        /// 遷移チェックはなし。
        /// </summary>
        public void EndDebug()
        {
            m_userProgManager.EndDebug();
        }


        public void DisConnectWithNX2K()
        {
            // Ends only the units that report a connection, and shows one message if at least one
            // was ended; with none connected nothing is shown.
            bool messageFlag = false;

            for ( int i = 0; i < m_commManager.Length; i++ )
            {
                if ( m_commManager[i].IsConnected == true )
                {
                    messageFlag = true;
                    this.EndComm(i + 1);
                }
            }
            if ( messageFlag == true )
            {
                SetMessage(Msg.NX2000と切断しました, Color.Blue);
            }
        }

        public void EndComm(int unitID)
        {
            // Out-of-range IDs end unit 1, as with the other unit-ID lookups.
            int id = 0;
            if ( ( 1 <= unitID ) && ( unitID <= 25 ) )
            {
                id = unitID - 1;
            }
            m_commManager[id].EndComm();
        }

        public void EndComm()
        {
            // Calls EndComm for all 25 units, whether or not they are connected.
            for ( int i = 0; i < m_commManager.Length; i++ )
            {
                EndComm(i + 1);
            }
        }
        #endregion

        #region テスト用

        public void Debug_Run()
        {
            // Direct run, stop, reset and single-step commands passed to UserProgramManager
            // without any state checks.
            m_userProgManager.SystemRun();
        }

        public void Debug_Stop()
        {
            m_userProgManager.SystemStop();
        }

        public void Debug_Reset()
        {
            m_userProgManager.SystemReset();
        }

        public void Debug_OneStep()
        {
            m_userProgManager.OneStepRun();
        }
        #endregion

        #endregion デバッグ(NX2DKとの通信処理)

        #region ダウンロード
        /// <summary>
        /// ダウンロード開始指示
        /// </summary>
        public void StartDownLoad(bool downloadUploadData, int allDownload_Index)
        {
            // Unit data, compiler board info and init hex data are rewritten first, so the loader
            // sends what is in memory now. The unit count passed is UnitInfo_Real's length, so
            // unit information must already exist.
            this.SaveUnitData();
            OutputBoardInfoForCompiler();
            WriteHexInitData();

            m_loader.PrjID = m_prjID;
            m_loader.PrjPath = m_prjPath;
            m_loader.StartDownLoad(m_userProgManager.UnitInfo_Real.Length, downloadUploadData, allDownload_Index, m_allDownloadFlag);
        }
        public void StopDownLoad()
        {
            m_loader.StopDownLoad();
        }
        #endregion

        #region merge ツール
        public void OpenFlowEditor(string procTypeStr)
        {
            // Raises the merge-mode show event to the UI hook set in Init.
            Show_FlowChartEditor_Merge(this, new EventArgs());
        }

        public void CloseFlowEditor()
        {
            if ( CheckEditorProc() )
            {
                SendMessage(EDITOR_PROC_NAME, "EditorEndReq");
            }
        }

        public void SendDebugEndToEditor()
        {
            // Lets the editor know debugging has ended, through UserProgramManager.
            m_userProgManager.SendDebugEndToEditor();
        }


        #endregion

        #region パス関連処理
        /// <summary>
        /// pathをディレクトリパスとファイル名に分離する。
        /// ディレクトリパスの最後には'\'がつくのでfile.Fullnameと一致する
        /// </summary>
        /// <param name="path">ファイルフルパス</param>
        /// <param name="dir">ディレクトリパス</param>
        /// <param name="name">ファイル名</param>
        public void SplitPath(String path, out String dir, out String name)
        {
            // Scans backwards for the last '\\', '/' or ':', and count ends just past it, so dir
            // keeps the separator. "C:\a\b.txt" gives "C:\a\" and "b.txt", and "C:b" gives "C:"
            // and "b". A path with no separator gives "" and the whole path.
            int count = path.Length;

            for ( ; 0 < count; count-- )
            {
                String buff = path.Substring(count - 1, 1);
                if ( buff.Equals("\\") || buff.Equals("/") || buff.Equals(":") )
                {
                    break;
                }
            }

            dir = path.Substring(0, count);
            name = path.Substring(count);
        }
        #endregion

        #region ファイル関連処理
        public int WriteFileProjectParam()
        {
            int result;

            {
                result = 1;
                // Creates the Param folder under the exe directory if needed and serialises
                // m_prjParam as XML into ProjectParam.txt. Returns 1 on success and 0 on any
                // exception.
                String paramFileLoc = this.m_ExePath + "Param";
                try
                {
                    if ( !System.IO.Directory.Exists(paramFileLoc) )
                    {
                        System.IO.Directory.CreateDirectory(paramFileLoc);
                    }

                    String path;
                    XmlSerializer serializer = new XmlSerializer(
                           typeof(ProjectParam));
                    path = paramFileLoc + "\\ProjectParam.txt";
                    StreamWriter prjFile = new StreamWriter(path, false, Encoding.UTF8);
                    serializer.Serialize(prjFile, m_prjParam);
                    prjFile.Close();
                }
                catch
                {
                    result = 0;
                }
            }

            return (result);
        }

        private int ReadFileProjectParam()
        {
            int result;
            {
                // Mirror of WriteFileProjectParam. On success m_prjParam is replaced with the
                // file's contents; on any failure it keeps its current object and 0 is returned.
                String paramFileLoc = this.m_ExePath + @"\Param";
                result = 1;
                try
                {
                    XmlSerializer serializer = new XmlSerializer(
                        typeof(ProjectParam));
                    StreamReader sr;
                    string path = paramFileLoc + "\\ProjectParam.txt";
                    sr = new StreamReader(path, Encoding.UTF8);
                    m_prjParam = (ProjectParam)serializer.Deserialize(sr);
                    sr.Close();
                }
                catch
                {
                    result = 0;
                }
            }

            return result;
        }
        #endregion

        #region 手動操作

        #region 入出力
        public void ManuOpe_IO_BitOut(int unitID,int boardID, int bitNo, int sw)
        {
            // Sets one output bit on the chosen board, passed straight to UserProgramManager.
            m_userProgManager.ManuOpe_IO_BitOut(  unitID,boardID,  bitNo, sw);
        }
        #endregion

        #region 軸
        public void ManuOpe_Axis_AxisMove(int unitID, int boardID, int axisNo, int mode, double initSpd, double speed, int accelMode, int accelSetMode,int accelTime, double amount)
        {
            // Moves only when the emergency state is 0 and unit 1 is not in ERROR. NX2kRunState[0]
            // is checked whatever unitID is. A blocked move shows a modal box for emergency state
            // 1 or for ERROR; any other emergency value without ERROR does nothing.
            if ( ( this.EmgState == 0 ) && ( this.NX2kRunState[0] != NX2K_RUN_STATE.ERROR ) )
            {
                // Parameters are validated before anything is sent; a rejected set is reported
                // through SetMessage, not a box.
                bool sts = CheckAxisParam(unitID, boardID, axisNo, initSpd, speed, accelMode, accelSetMode,accelTime);
                if ( sts == true )
                {
                    m_userProgManager.ManuOpe_Axis_AxisMove(unitID, boardID, axisNo, mode, initSpd, speed, accelMode, accelSetMode, accelTime, amount);
                }
            }
            else if ( this.EmgState == 1 )
            {
                MessageBox.Show(Msg.非常停止状態のため軸駆動不可, Msg.軸動作不可, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ( this.NX2kRunState[0] == NX2K_RUN_STATE.ERROR )
            {
                MessageBox.Show(Msg.エラー状態のため軸駆動不可, Msg.軸動作不可, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public void ManuOpe_Axis_AxisStop(int unitID, int boardID, int axisNo, int stopKind,int accelSetMode,int accelTime)
        {
            // Stopping is sent without the emergency or error checks.
            m_userProgManager.ManuOpe_Axis_AxisStop(unitID, boardID, axisNo, stopKind, accelSetMode, accelTime);
        }

        public void ManuOpe_Axis_OrgReturn(int unitID, int boardID, int axisNo, double initSpd, double speed, int accelMode, int accelSetMode,int accelTime, double dir)
        {
            // Same gate and parameter check as the axis move, with the origin-return texts.
            if ( ( this.EmgState == 0 ) && ( this.NX2kRunState[0] != NX2K_RUN_STATE.ERROR ) )
            {
                bool sts = CheckAxisParam(unitID, boardID, axisNo, initSpd, speed, accelMode, accelSetMode, accelTime);
                if ( sts == true )
                {
                    m_userProgManager.ManuOpe_Axis_OrgReturn(unitID, boardID, axisNo, initSpd, speed, accelMode, accelSetMode, accelTime, dir);
                }
            }
            else if ( this.EmgState == 1 )
            {
                MessageBox.Show(Msg.非常停止状態のため原点復帰不可, Msg.原点復帰不可, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ( this.NX2kRunState[0] == NX2K_RUN_STATE.ERROR )
            {
                MessageBox.Show(Msg.エラー状態のため原点復帰不可, Msg.原点復帰不可, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public void ManuOpe_Axis_SvOn(int unitID, int boardID, int axisNo, int sw)
        {
            // sw == 0 (servo off) bypasses the gate and is always sent. Turning the servo on needs
            // emergency state 0 and no ERROR on unit 1.
            if ( ( ( this.EmgState == 0 ) && ( this.NX2kRunState[0] != NX2K_RUN_STATE.ERROR ) ) || ( sw == 0 ) )
            {
                m_userProgManager.ManuOpe_Axis_SvOn(unitID, boardID, axisNo, sw);
            }
            else if ( this.EmgState == 1 )
            {
                MessageBox.Show(Msg.非常停止状態のためサーボON不可, Msg.サーボON不可, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ( this.NX2kRunState[0] == NX2K_RUN_STATE.ERROR )
            {
                MessageBox.Show(Msg.エラー状態のためサーボON不可, Msg.サーボON不可, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void ManuOpe_Axis_BreakFree(int unitID, int boardID, int axisNo, int sw)
        {
            // Brake release, alarm clear, deviation clear and position writes are forwarded
            // without the emergency or error gate.
            m_userProgManager.ManuOpe_Axis_BreakFree(unitID, boardID, axisNo, sw);
        }
        public void ManuOpe_Axis_AlmClr(int unitID, int boardID, int axisNo, int sw)
        {
            m_userProgManager.ManuOpe_Axis_AlmClr(unitID, boardID, axisNo, sw);
        }
        public void ManuOpe_Axis_DevClr(int unitID, int boardID, int axisNo, int sw)
        {
            m_userProgManager.ManuOpe_Axis_DevClr(unitID, boardID, axisNo, sw);
        }

        public void ManuOpe_Axis_WritePos(int unitID, int boardID, int axisNo, int cntSel, double pos)
        {
            m_userProgManager.ManuOpe_Axis_WritePos(unitID, boardID, axisNo, cntSel, pos);
        }

        private bool CheckAxisParam(int unitID,int boardID,int axisNo, double initSdp,double speed,int accelMode,int accelSetMode,int accelTime)
        {
            bool rtn = true;

            // Nonpositive speeds or times are always rejected. The register-level checks below run
            // only in DEBUGGER state; in any other state, passing this test is enough.
            if( !(CheckUnSetting(initSdp,speed,accelTime)) )
            {
                SetMessage(Msg.軸動作パラメータが異常です, Color.Red);
                rtn = false;
                return rtn;
            }

            if(this.m_userProgManager.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER )
            {
                string maxSpdStr;
                // Board properties are looked up by "ch" + axis number + the Msg text, so axis 2
                // uses "ch2" followed by Msg.最大速度. TryParse leaves 0 when the value is missing or
                // not numeric.
                maxSpdStr = (string)this.m_unitManager.GetHandleUnit(unitID).GetHandleBoard(boardID).GetProperty(("ch" + axisNo.ToString() + Msg.最大速度));
                double maxSpd;
                Double.TryParse(maxSpdStr, out maxSpd);
                // PCL_RegCalc keeps inputs and results in static members, so every input is set
                // before the Calc_ calls. The calls run in dependency order: RMG, then MinSp, then
                // RFL and RFH from RMG, then RUR and RDR from RFH and RFL.
                PCL.PCL_RegCalc.MaxSp = maxSpd;

                maxSpdStr = (string)this.m_unitManager.GetHandleUnit(unitID).GetHandleBoard(boardID).GetProperty(("ch" + axisNo.ToString() + Msg.出力分解能));
                Double.TryParse(maxSpdStr, out maxSpd);
                PCL.PCL_RegCalc.R = maxSpd;

                PCL.PCL_RegCalc.FL = initSdp;
                PCL.PCL_RegCalc.FH = speed;
                // UDM is 2 when accelMode is 0, and 4 for any other mode.
                PCL.PCL_RegCalc.UDM = (UInt32)((accelMode == 0) ? 2 : 4);

                Int32 time;
                time = Conv_RateToTime(initSdp, speed, accelSetMode, accelTime);
                PCL.PCL_RegCalc.UR = time;
                // Deceleration uses the same time as acceleration.
                PCL.PCL_RegCalc.DR = PCL.PCL_RegCalc.UR;

                PCL.PCL_RegCalc.Calc_RMG();
                PCL.PCL_RegCalc.Calc_MinSp();
                PCL.PCL_RegCalc.Calc_RFL(initSdp, PCL.PCL_RegCalc.R, PCL.PCL_RegCalc.RMG);
                PCL.PCL_RegCalc.Calc_RFH(speed, PCL.PCL_RegCalc.R, PCL.PCL_RegCalc.RMG);
                PCL.PCL_RegCalc.Calc_RUR(PCL.PCL_RegCalc.UR, PCL.PCL_RegCalc.UDM, PCL.PCL_RegCalc.RFH, PCL.PCL_RegCalc.RFL);
                PCL.PCL_RegCalc.Calc_RDR(PCL.PCL_RegCalc.DR, PCL.PCL_RegCalc.UDM, PCL.PCL_RegCalc.RFH, PCL.PCL_RegCalc.RFL);

                // Inputs and computed registers are copied into Judge's two structs, and Judge
                // reports through the static ErrorCode read below.
                PCL.PCL_RegJudge.PARAM param = new PCL.PCL_RegJudge.PARAM();
                PCL.PCL_RegJudge.REG reg = new PCL.PCL_RegJudge.REG();

                param.R = PCL.PCL_RegCalc.R;
                param.MaxSpd = PCL.PCL_RegCalc.MaxSp;
                param.MinSp = PCL.PCL_RegCalc.MinSp;
                param.FL = PCL.PCL_RegCalc.FL;
                param.FH = PCL.PCL_RegCalc.FH;
                param.UDM = (int)PCL.PCL_RegCalc.UDM;
                param.UR = (int)PCL.PCL_RegCalc.UR;
                param.DR = (int)PCL.PCL_RegCalc.DR;

                reg.MinSp = PCL.PCL_RegCalc.MinSp;
                reg.RMG = PCL.PCL_RegCalc.RMG;
                reg.RFL = PCL.PCL_RegCalc.RFL;
                reg.RFH = PCL.PCL_RegCalc.RFH;
                reg.RUR = PCL.PCL_RegCalc.RUR;
                reg.RDR = PCL.PCL_RegCalc.RDR;

                PCL.PCL_RegJudge.Judge(param, reg);

                String errorMessageStr = "";
                // An ErrorCode without a case leaves the text empty, so the check passes.
                switch (PCL.PCL_RegJudge.ErrorCode)
                {
                    case PCL.PCL_RegJudge.ERROR_CODE.RMG : errorMessageStr = Msg.最大速度or分解能の設定が異常です; break;
                    case PCL.PCL_RegJudge.ERROR_CODE.MinSp: errorMessageStr = Msg.初速度or動作速度の設定が異常です; break;
                    case PCL.PCL_RegJudge.ERROR_CODE.FL : errorMessageStr = Msg.初速度の設定が異常です; break;
                    case PCL.PCL_RegJudge.ERROR_CODE.FH : errorMessageStr = Msg.動作速度の設定が異常です; break;
                    case PCL.PCL_RegJudge.ERROR_CODE.UDR: errorMessageStr = Msg.加減速時間レートの設定が異常です; break;
                    case PCL.PCL_RegJudge.ERROR_CODE.OK : break;
                }

                if ( errorMessageStr != "" )
                {
                    rtn = false;
                    SetMessage(errorMessageStr, Color.Red);
                }
            }
            return rtn;
        }

        private Int32 Conv_RateToTime(double initSdp, double speed, int accelSetMode, int accelTime)
        {
            // With accelSetMode 1, accelTime is a rate. Speed 1000, initial 100 and rate 300 give
            // (1000 - 100) / 300 * 1000 = 3000 after truncation. Other modes return accelTime
            // unchanged, and CheckUnSetting has already made accelTime positive, so the division
            // is never by zero.
            Int32 time = accelTime;
            if (accelSetMode == 1)
            {
                time = (Int32)(( speed - initSdp ) / accelTime * 1000);
            }
            return time;
        }


        private bool CheckUnSetting(double initSdp, double speed, int accelTime)
        {
            // False if initSdp, speed or accelTime is zero or negative. initSdp 0 with speed 100
            // fails on the first test.
            bool rtn = true;
            if(initSdp <= (double)0.0)
            {
                rtn = false;
            }
            else if(speed <= (double)0.0)
            {
                rtn = false;
            }
            else if(accelTime <= 0)
            {
                rtn = false;
            }
            return rtn;
        }

        #endregion 軸
        #region AD
        public void ManuOpe_AD_Preset(int unitID, int boardID, int chNo, double val)
        {
            // The analog, counter, serial, variable, emergency-clear and reset operations below go
            // to UserProgramManager with no checks in this class.
            m_userProgManager.ManuOpe_AD_Preset(unitID,  boardID,  chNo, val);
        }
        #endregion
        #region DA
        public void ManuOpe_DA_Output(int unitID, int boardID, int chNo, double val)
        {
            m_userProgManager.ManuOpe_DA_Output(unitID, boardID, chNo, val);
        }
        #endregion
        #region カウンタ
        public void ManuOpe_Cnt_WriteVal(int unitID, int boardID, int chNo, double val)
        {
            m_userProgManager.ManuOpe_Cnt_WriteVal(unitID, boardID, chNo, val);
        }
        #endregion
        #region SCI
        public void ManuOpe_SCI_Send(int unitID, int boardID, int chNo, string val)
        {
            m_userProgManager.ManuOpe_SCI_Send(unitID, boardID, chNo, val);
        }
        public void ManuOpe_SCI_ErrClr(int unitID, int boardID, int chNo)
        {
            m_userProgManager.ManuOpe_SCI_ErrClr(unitID, boardID, chNo);
        }
        #endregion
        #region 変数
        public void ManuOpe_UM_WriteVal(string umName, double val)
        {
            m_userProgManager.ManuOpe_UM_WriteVal(umName, val);

        }

        public void ManuOpe_USM_WriteVal(string umName, string val)
        {
            m_userProgManager.ManuOpe_USM_WriteVal(umName, val);
            
        }
        #endregion
        #region 非常停止/リセット
        public void ManuOpe_ClearEmg()
        {
            m_userProgManager.ManuOpe_ClearEmg();
        }
        public void ManuOpe_SysReset()
        {
            m_userProgManager.ManuOpe_SysReset();
        }
        public void SetEtherTimeoutEnable(bool enable)
        {
            // The effective value can be read back through Nx2kEtherTimeoutEnable.
            m_userProgManager.SetEtherTimeoutEnable(enable);
        }
        #endregion

        #endregion 手動操作

        #region モニター
        #region 入出力
        public void AddMoniInfo_IO(int unitID, int boardID)
        {
            // Monitoring items come in triples: Add registers an item with UserProgramManager, Get
            // copies its latest values into the ref arguments, and Del removes it.
            m_userProgManager.AddMoniInfo_IO(unitID, boardID);
        }
        public void DelMoniInfo_IO(int unitID, int boardID)
        {
            m_userProgManager.DelMoniInfo_IO(unitID, boardID);
        }
        public void GetMoniInfo_IO(int unitID, int boardID, ref UInt16 inData, ref UInt16 outData)
        {
            // inData and outData receive the board's 16-bit input and output states.
            m_userProgManager.GetMoniInfo_IO(unitID, boardID, ref inData, ref  outData);
        }
        #endregion

        #region AD
        public void AddMoniInfo_AD(int unitID, int boardID)
        {
            m_userProgManager.AddMoniInfo_AD(unitID, boardID);
        }
        public void DelMoniInfo_AD(int unitID, int boardID)
        {
            m_userProgManager.DelMoniInfo_AD(unitID, boardID);
        }
        public void GetMoniInfo_AD(int unitID, int boardID, ref double[] val)
        {
            m_userProgManager.GetMoniInfo_AD(unitID, boardID, ref val);
        }
        #endregion

        #region AD2
        public void AddMoniInfo_AD2(int unitID, int boardID)
        {
            m_userProgManager.AddMoniInfo_AD2(unitID, boardID);
        }
        public void DelMoniInfo_AD2(int unitID, int boardID)
        {
            m_userProgManager.DelMoniInfo_AD2(unitID, boardID);
        }
        public void GetMoniInfo_AD2(int unitID, int boardID, ref double[] val)
        {
            m_userProgManager.GetMoniInfo_AD2(unitID, boardID, ref val);
        }
        #endregion

        #region DA
        public void AddMoniInfo_DA(int unitID, int boardID)
        {
            m_userProgManager.AddMoniInfo_DA(unitID, boardID);
        }
        public void DelMoniInfo_DA(int unitID, int boardID)
        {
            m_userProgManager.DelMoniInfo_DA(unitID, boardID);
        }
        public void GetMoniInfo_DA(int unitID, int boardID, ref double[] val)
        {
            m_userProgManager.GetMoniInfo_DA(unitID, boardID, ref val);
        }
        #endregion

        #region カウンタ
        public void AddMoniInfo_Cnt(int unitID, int boardID)
        {
            m_userProgManager.AddMoniInfo_Cnt(unitID, boardID);
        }
        public void DelMoniInfo_Cnt(int unitID, int boardID)
        {
            m_userProgManager.DelMoniInfo_Cnt(unitID, boardID);
        }
        public void GetMoniInfo_Cnt(int unitID, int boardID, ref double[] val)
        {
            m_userProgManager.GetMoniInfo_Cnt(unitID, boardID, ref val);
        }
        #endregion

        #region SCI
        public void AddMoniInfo_SCI(int unitID, int boardID)
        {
            m_userProgManager.AddMoniInfo_SCI(unitID, boardID);
        }
        public void DelMoniInfo_SCI(int unitID, int boardID)
        {
            m_userProgManager.DelMoniInfo_SCI(unitID, boardID);
        }
        public void GetMoniInfo_SCI(int unitID, int boardID, ref double[] val)
        {
            m_userProgManager.GetMoniInfo_SCI(unitID, boardID, ref val);
        }
        #endregion

        #region 軸
        public void AddMoniInfo_Axis(int unitID, int boardID, int axisNo)
        {
            m_userProgManager.AddMoniInfo_Axis(unitID, boardID, axisNo);
        }
        public void DelMoniInfo_Axis(int unitID, int boardID, int axisNo)
        {
            m_userProgManager.DelMoniInfo_Axis(unitID, boardID, axisNo);
        }
        public void GetMoniInfo_Axis(int unitID, int boardID, int axisNo, ref double outPos, ref double backPos, ref byte busy, ref byte emg, ref byte drvAlm, ref byte inp, ref byte otP, ref byte otM, ref byte org, ref byte svon, ref byte almClr, ref byte brkClr, ref byte devClr)
        {
            // Positions come back as doubles and each status signal as one byte.
            m_userProgManager.GetMoniInfo_Axis(unitID, boardID, axisNo, ref outPos, ref backPos, ref busy, ref emg, ref drvAlm, ref inp, ref otP, ref otM, ref org, ref svon, ref almClr, ref brkClr, ref devClr);
        }
        #endregion

        #region 変数
        public void AddMoniInfo_UM(string umName)
        {
            // Variables and timers are addressed by name rather than by unit and board.
            m_userProgManager.AddMoniInfo_UM(umName);
        }
        public void DelMoniInfo_UM(string umName)
        {
            m_userProgManager.DelMoniInfo_UM(umName);
        }
        public void GetMoniInfo_UM(string umName, ref double val)
        {
            m_userProgManager.GetMoniInfo_UM(umName, ref val);
        }

        public void AddMoniInfo_USM(string umName)
        {
            m_userProgManager.AddMoniInfo_USM(umName);
        }
        public void DelMoniInfo_USM(string umName)
        {
            m_userProgManager.DelMoniInfo_USM(umName);
        }
        public void GetMoniInfo_USM(string umName, ref string val)
        {
            m_userProgManager.GetMoniInfo_USM(umName, ref val);
        }
        #endregion

        #region Timer
        public void AddMoniInfo_UT(string utName)
        {
            m_userProgManager.AddMoniInfo_UT(utName);
        }
        public void DelMoniInfo_UT(string utName)
        {
            m_userProgManager.DelMoniInfo_UT(utName);
        }
        public void GetMoniInfo_UT(string utName, ref double val)
        {
            m_userProgManager.GetMoniInfo_UT(utName, ref val);
        }
        #endregion

        #region タスク状態
        public void GetTaskStateInfo(ref byte[] state, ref int[] flowID)
        {
            // Fills the two arrays with task states and their flow IDs.
            m_userProgManager.GetTaskStateInfo(ref state, ref flowID);
        }
        #endregion
        #endregion モニター

        #region 初期画面表示
        private void CheckMoniDebuggerState()
        {
            // Detects edges, not levels. ConnectComp fires once when the state enters MONITOR or
            // DEBUGGER from any other state. Disconnect fires once when the state reaches STANDBY
            // from MONITOR, DEBUGGER or END_READY. Moving between MONITOR and DEBUGGER fires
            // nothing.
            if ( ( m_userProgManager.MoniDebuggerState == MonitorDebugger.STATE.MONITOR ) ||
                ( m_userProgManager.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER ) )
            {
                if ( ( m_moniDebuggerState_last != MonitorDebugger.STATE.MONITOR ) &&
                ( m_moniDebuggerState_last != MonitorDebugger.STATE.DEBUGGER ) )
                {
                    if ( evh_ConnectComp != null )
                    {
                        evh_ConnectComp();
                    }
                    this.SuccessConnectToNX2K = true;
                }
            }
            else if ( m_userProgManager.MoniDebuggerState == MonitorDebugger.STATE.STANDBY )
            {
                if( (m_moniDebuggerState_last == MonitorDebugger.STATE.MONITOR) || 
                    ( m_moniDebuggerState_last == MonitorDebugger.STATE.DEBUGGER ) || 
                    ( m_moniDebuggerState_last == MonitorDebugger.STATE.END_READY ) )
                {
                    if ( evh_Disconnect != null )
                    {
                        evh_Disconnect();
                    }
                }
            }

            m_moniDebuggerState_last = m_userProgManager.MoniDebuggerState;
        }

        #endregion

        #region ローダ状態管理
        private void CheckLoaderState()
        {
            #region ダウンロード中管理
            if ( m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.STANDBY )
            {
                // This is the download-finish edge: the loader is STANDBY now but was not on the
                // previous Step. It is ignored while the debugger is in DEBUGGER state, and
                // because the previous value is overwritten at the end of every call, that finish
                // is not handled later either.
                if ( ( m_loaderDownLoadStep_last != (int)Loader.STEP_DOWN_LOAD.STANDBY ) &&
                    ( m_userProgManager.MoniDebuggerState != MonitorDebugger.STATE.DEBUGGER ) )
                {
                    if ( m_loader.DownLoad_EndStatus == Loader.DOWNLOAD_ENDSTATUS.OK )
                    {
                        // After a single-project download, the UI sees a disconnect/connect pair
                        // around the switch to DEBUG mode. After an all-units download,
                        // communication is simply dropped.
                        if ( !m_allDownloadFlag)
                        {
                            // 切断と接続を行いInit & MainをGetする
                            if ( evh_Disconnect != null )
                            {
                                evh_Disconnect();
                            }

                            m_userProgManager.ChangeMoniDebuggerMode(MonitorDebugger.MODE.DEBUG);

                            if ( evh_ConnectComp != null )
                            {
                                evh_ConnectComp();
                            }
                        }
                        else
                        {
                            m_userProgManager.DisconnectComm();

                        }
                    }
                    else if ( m_loader.DownLoad_EndStatus == Loader.DOWNLOAD_ENDSTATUS.TIME_OUT )
                    {
                        // Timeout and error drop communication; a stopped download leaves it as it
                        // is.
                        this.m_userProgManager.DisconnectComm();
                    }
                    else if ( m_loader.DownLoad_EndStatus == Loader.DOWNLOAD_ENDSTATUS.STOP )
                    {

                    }
                    else if ( m_loader.DownLoad_EndStatus == Loader.DOWNLOAD_ENDSTATUS.ERROR )
                    {
                        this.m_userProgManager.DisconnectComm();
                    }
                }
            }
            #endregion ダウンロード中管理

            #region アップロード中管理
            if ( m_loader.UpLoadStep == Loader.STEP_UP_LOAD.STANDBY )
            {
                // Upload-finish edge: OK starts the reconnect sequence, TIME_OUT drops
                // communication, and any other result does nothing.
                if ( m_loaderUpLoadStep_last != (int)Loader.STEP_UP_LOAD.STANDBY )
                {
                    if ( m_loader.UpLoad_EndStatus == Loader.UPLOAD_ENDSTATUS.OK )
                    {
                        // 再接続処理開始
                        m_userProgManager.StartReconnect();
                    }
                    else if ( m_loader.UpLoad_EndStatus == Loader.UPLOAD_ENDSTATUS.TIME_OUT )
                    {
                        this.m_userProgManager.DisconnectComm();
                    }
                }
            }
            #endregion アップロード中管理

            #region 同時通信制御
            // Monitoring may share the link only while the loader is idle, or while the download
            // waits in DOWNLOAD_REFLECTION_WAIT with no upload running. Any other loader activity
            // suspends it.
            if ( ( m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.STANDBY ) &&
                ( m_loader.UpLoadStep == Loader.STEP_UP_LOAD.STANDBY ) )
            {
                m_userProgManager.MoniDebuggerEnable = true;
            }
            else if ( ( m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.DOWNLOAD_REFLECTION_WAIT ) &&
                ( m_loader.UpLoadStep == Loader.STEP_UP_LOAD.STANDBY ) )
            {
                m_userProgManager.MoniDebuggerEnable = true;
            }
            else
            {
                m_userProgManager.MoniDebuggerEnable = false;
            }
            #endregion 同時通信制御

            // Stored on every call after the checks, so the next call sees this tick's steps as
            // the previous ones.
            m_loaderDownLoadStep_last = (int)m_loader.DownLoadStep;
            m_loaderUpLoadStep_last = (int)m_loader.UpLoadStep;
            m_reconnectStep_last = (int)m_userProgManager.Step_Reconnect;
        }
        #endregion

        #region FlowChartEditor 表示 / エラーステップ表示
        private void Show_FlowChartEditor(object sender, EventArgs e)
        {
            // Forwarded to the UI hook assigned in Init; nothing happens while it is null.
            if ( evh_Show_FlowChartEditor != null )
            {
                evh_Show_FlowChartEditor(sender, e);
            }
        }

        private void Show_FlowChartEditor_Merge(object sender, EventArgs e)
        {
            if ( evh_Show_FlowChartEditor_Merge != null )
            {
                evh_Show_FlowChartEditor_Merge(sender, e);
            }
        }

        public void HighlightStep(List<uint> taskID, int stepID)
        {
            // Asks the UI to show the editor if it is hidden. Because the request is only an
            // event, the ErrorStep message below is sent right after it, whether or not the editor
            // has appeared.
            if ( !FlowChartEditor_Visible )
            {
                Show_FlowChartEditor(this, new EventArgs());
            }
            string msg = "";
            msg = "ErrorStep [" + CreateUUIDString(taskID) + "] [" + stepID.ToString() + "]";
            SendMessage(EDITOR_PROC_NAME, msg);
        }

        public void ClearHighlightStep()
        {
            SendMessage(EDITOR_PROC_NAME, "ErrorStepClear");
        }

        private string CreateUUIDString(List<uint> uuid)
        {
            // Each uint becomes 8 lowercase hex digits. Dashes are then inserted from the right,
            // so the earlier positions stay valid. {0x12345678, 0x9abcdef0, 0x11111111,
            // 0x22222222} gives "12345678-9abc-def0-1111-111122222222". Fewer than three IDs leave
            // under 20 digits, and Insert throws.
            string uuidStr = "";
            for ( int i = 0; i < uuid.Count; i++ )
            {
                uuidStr += uuid[i].ToString("x8");
            }
            uuidStr = uuidStr.Insert(20, "-");
            uuidStr = uuidStr.Insert(16, "-");
            uuidStr = uuidStr.Insert(12, "-");
            uuidStr = uuidStr.Insert(8, "-");
            return uuidStr;
        }
        #endregion

        #region 現在のデバッガー処理停止中のときのUnitで状態を取得
        public string GetRunStateString(NX2K_RUN_STATE state)
        {
            // Maps a unit run state to its display text; a value without a case returns "".
            string retStr = "";
            switch ( state )
            {
                case NX2K_RUN_STATE.RESET: retStr = Msg.リセット状態; break;
                case NX2K_RUN_STATE.DL_WAIT: retStr = Msg.ダウンロード待ち状態; break;
                case NX2K_RUN_STATE.CHECK_BOARD: retStr = Msg.構成確認状態; break;
                case NX2K_RUN_STATE.RUN: retStr = Msg.ユーザプログラム実行状態; break;
                case NX2K_RUN_STATE.ERROR: retStr = Msg.エラー状態; break;
                case NX2K_RUN_STATE.ILLEGAL: retStr = Msg.致命的エラー発生; break;
                case NX2K_RUN_STATE.REBOOT: retStr = Msg.再起動; break;
                case NX2K_RUN_STATE.REBOOT_WAIT: retStr = Msg.再起動待ち; break;
            }
            return retStr;
        }
        #endregion 現在のデバッガー処理停止中のときのUnitで状態を取得

        #region エラー情報からメッセージ取得
        public string GetErrorInfoString(SYS_ERROR error)
        {
            // The code is prefixed as four uppercase hex digits, so code 18 gives "Error 0x0012 :
            // " followed by the text. NONE replaces the whole string with the plain text, and a
            // code without a case returns only the prefix.
            string retStr = "Error 0x" + ((int)error).ToString("X4") + " : ";

            switch ( error )
            {
                case SYS_ERROR.NONE: retStr = Msg.正常; break;

                case SYS_ERROR.HW_MASTERID: retStr += Msg.無効ユニットID指定; break;
                case SYS_ERROR.HW_BOARDID: retStr += Msg.ボードID0指定エラー; break;
                case SYS_ERROR.HW_DUPLI: retStr += Msg.ボードID重複エラー; break;
                case SYS_ERROR.HW_CLOCK: retStr += Msg.クロックエラー; break;

                case SYS_ERROR._0DIV: retStr += Msg.除算0; break;
                case SYS_ERROR.DOMAIN: retStr += Msg.定義域; break;
                case SYS_ERROR.STEPINF: retStr += Msg.ステップ内容; break;

                case SYS_ERROR.UNITID: retStr += Msg.ユニットIDID該当なし; break;
                case SYS_ERROR.BOARDID: retStr += Msg.ボードIDID該当なし; break;
                case SYS_ERROR.VARID: retStr += Msg.変数IDID該当なし; break;
                case SYS_ERROR.VARIDRONLY: retStr += Msg.変数IDRのみにW; break;
                case SYS_ERROR.VARVALUE: retStr += Msg.変数への書込値不当エラー; break;

                case SYS_ERROR.USRSCALE: retStr += Msg.ユーザスケール設定エラー; break;
                case SYS_ERROR.CMDID: retStr += Msg.コマンドIDID該当なし; break;
                case SYS_ERROR.TASKID: retStr += Msg.タスクID不当; break;
                case SYS_ERROR.STEPADDR: retStr += Msg.ステップ格納アドレス不当; break;
                case SYS_ERROR.IMPCMD: retStr += Msg.コマンド受取不可; break;
                case SYS_ERROR.SPOVERFLOW: retStr += Msg.スタックオーバーフロー; break;

                case SYS_ERROR.TRANSSIZEOVF: retStr += Msg.転送サイズオーバーフロー; break;

                case SYS_ERROR.OUTMEM_RM: retStr += Msg.RequestManager空きメモリ不足; break;
                case SYS_ERROR.OUTTICKET: retStr += Msg.RequestManager整理券不足; break;
                case SYS_ERROR.TICKETADDR: retStr += Msg.RequestManager整理券格納ID異常; break;
                case SYS_ERROR.TICKETSIZE: retStr += Msg.RequestManager整理券格納サイズ異常; break;
                case SYS_ERROR.TICKET_LOST: retStr += Msg.整理券確保領域異常; break;
                case SYS_ERROR.ILLTICKET: retStr += Msg.ストア要求整理券未発行_タッチパネル; break;

                case SYS_ERROR.UM_DIRECT_WRITE: retStr += Msg.UM直接書き込みエラー; break;
                case SYS_ERROR.UM_DIRECT_READ: retStr += Msg.UM直接読み込みエラー; break;
                case SYS_ERROR.UM_INDIRECT_WRITE: retStr += Msg.UM間接書き込みエラー; break;
                case SYS_ERROR.UM_INDIRECT_READ: retStr += Msg.UM間接読み込みエラー; break;

                case SYS_ERROR.AXIS_MINSP_RMG: retStr += Msg.速度最小値算出エラー速度倍率レジスタ値0除算; break;
                case SYS_ERROR.AXIS_RMG_MAXSP: retStr += Msg.速度倍率レジスタ算出エラー最高速度0除算; break;
                case SYS_ERROR.AXIS_RMG_OUTPULSERES: retStr += Msg.速度倍率レジスタ算出エラー出力パルス分解能0除算; break;
                case SYS_ERROR.AXIS_RFL_OUTPULSERES: retStr += Msg.初速度レジスタ算出エラー出力パルス分解能0除算; break;
                case SYS_ERROR.AXIS_RFH_OUTPULSERES: retStr += Msg.駆動速度レジスタ算出エラー出力パルス分解能0除算; break;
                case SYS_ERROR.AXIS_RUR_RFHRFL: retStr += Msg.加速レートレジスタ算出エラーRFHRFL0除算; break;
                case SYS_ERROR.AXIS_RDR_RFHRFL: retStr += Msg.減速レートレジスタ算出エラーRFHRFL0除算; break;
                case SYS_ERROR.AXIS_RATE_RATE0: retStr += Msg.加減速レート加減速時間算出エラーRATE0除算; break;
                case SYS_ERROR.AXIS_ORSP_OUTPULSERES: retStr += Msg.速度オーバーライドエラー出力パルス分解能0除算; break;


                case SYS_ERROR.COMM_TCPUDPOPEN: retStr += Msg.TCP開設エラー; break;
                case SYS_ERROR.COMM_TCPUDPCLOSE: retStr += Msg.TCP閉鎖エラー; break;

                case SYS_ERROR.COMM_T4API: retStr += Msg.Ethernetライブラリ異常; break;
                case SYS_ERROR.COMM_ETHER_OPEN: retStr += Msg.Ether開設エラー; break;
                case SYS_ERROR.COMM_ETHER_SEND: retStr += Msg.Ether送信エラー; break;
                case SYS_ERROR.COMM_ETHER_RECV: retStr += Msg.Ether受信エラー; break;
                case SYS_ERROR.COMM_ETHER_STEP: retStr += Msg.Etherエラー発生箇所; break;
                case SYS_ERROR.CONN_ETHER_DISCONNECT: retStr += Msg.Ether切断; break;

                case SYS_ERROR.COMM_EVENTSEND: retStr += Msg.イベント送信; break;
                case SYS_ERROR.COMM_EVENTBROADCAST: retStr += Msg.イベント送信_ブロードキャスト; break;
                case SYS_ERROR.COMM_HEARTBEATTIMEOUT: retStr += Msg.他ユニット応答時間超過; break;
                case SYS_ERROR.COMM_TPCONNECT: retStr += Msg.TP接続タイムアウト; break;
                case SYS_ERROR.COMM_TPDISCONNECT: retStr += Msg.TP切断タイムアウト; break;
                case SYS_ERROR.COMM_TPCLOSED: retStr += Msg.TP切断; break;
                case SYS_ERROR.COMM_PCCOMMUNICATION: retStr += Msg.PCコマンド処理異常; break;
                case SYS_ERROR.COMM_TPCOMMUNICATION: retStr += Msg.TP通信異常; break;
                case SYS_ERROR.COMM_UNITRECV: retStr += Msg.他ユニット受信処理異常; break;
                case SYS_ERROR.COMM_UNITSEND: retStr += Msg.他ユニット送信処理異常; break;
                case SYS_ERROR.COMM_CMDUNITID: retStr += Msg.他ユニット受信宛先異常; break;
                case SYS_ERROR.COMM_UNITCLOSED: retStr += Msg.他ユニット切断; break;

                case SYS_ERROR.CONF_BOARD: retStr += Msg.構成確認_拡張ボード構成エラー; break;
                case SYS_ERROR.CONF_INIT: retStr += Msg.構成確認_拡張ボード初期化エラー; break;
                case SYS_ERROR.CONF_UNITVERSION: retStr += Msg.構成確認_バージョン不一致; break;
                case SYS_ERROR.CONF_TIMEOUT: retStr += Msg.構成確認_構成確認時間超過; break;
                case SYS_ERROR.CONF_NOINITDATA: retStr += Msg.構成確認_初期設定データなし; break;

                case SYS_ERROR.INDIRECT_MEMSIZE: retStr += Msg.ユニットを跨ぐUM_文字列メモリ書込異常_間接参照; break;
                case SYS_ERROR.OUTMEM_RECVBUFFER: retStr += Msg.受信データ格納先バッファ空きメモリ不足; break;
                case SYS_ERROR.TASKSTATUS: retStr += Msg.フロータスク状態異常; break;
                case SYS_ERROR.DATAGET_POLLING: retStr += Msg.他ユニットからのTPデータ取得命令異常; break;
                case SYS_ERROR.OUTERUNITFACTOR: retStr += Msg.エラー通知_他ユニット要因; break;
                case SYS_ERROR.OUTMEM_INDIRECT: retStr += Msg.間接参照用メモリ不足; break;

                case SYS_ERROR.PARAM_CMDID: retStr += Msg.コマンドIDエラー; break;
                case SYS_ERROR.PARAM_CMDLENGTH: retStr += Msg.コマンド長エラー; break;
                case SYS_ERROR.PARAM_CMDINF: retStr += Msg.コマンド内容エラー; break;
                case SYS_ERROR.PARAM_EVENT_EVENTID: retStr += Msg.イベントID_ID該当なし; break;
                case SYS_ERROR.PARAM_EVENT_SOURCEADDR: retStr += Msg.送信元_宛先不正; break;
                case SYS_ERROR.PARAM_EVENT_STANDBYSTATE: retStr += Msg.スタンバイ状態移行命令受付不可; break;
            }
            return retStr;
        }
        #endregion エラー情報からメッセージ取得

        #region IPアドレス設定
        public int StartSetMAC(int unitID, double macAdr)
        {
            // Passes no completion callback, so only the returned status reports a refused start.
            return (StartSetVar(unitID, macAdr, Loader.VAR_KIND.MAC, null));
        }
        public bool StartSetNX2KIP(int unitID, NX2KIPConfig ip, Action<int,bool> completeSetIP)
        {
            // The address goes to the loader as the double NX2KIPConfig produces. true means the
            // transfer started, and completion is reported later through completeSetIP.
            if ( StartSetVar(unitID, ip.GetIPDouble(), Loader.VAR_KIND.IP,completeSetIP) == SUCCESS )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool StartSetSubnetMask(int unitID, NX2KIPConfig ip, Action<int,bool> completeSetMask)
        {
            // Same pattern for the mask, using GetMaskDouble and the SUBNET_MASK variable.
            if ( StartSetVar(unitID, ip.GetMaskDouble(), Loader.VAR_KIND.SUBNET_MASK,completeSetMask) == SUCCESS )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private int StartSetVar(int unitID, double data, Loader.VAR_KIND kind,Action<int,bool> completeAction)
        {
            int result = SUCCESS;

            // If the loader refuses to start, the callback runs at once with (unitID, false), so
            // callers see one completion path for both immediate and later failures. A null
            // callback is skipped.
            int sts = m_loader.StartSetVar( unitID,kind, data,completeAction);
            if ( sts != SUCCESS )
            {
                completeAction?.Invoke(unitID,false);
                result = ERROR;
            }
            return result;
        }

        public int StartSetNX2KIP(NX2KIPConfig[] ipList, Action<int,bool> completeAction)
        {
            int result = SUCCESS;
            // Sets every unit's address in one loader sequence, with DispMessage as its progress
            // display. On refusal, completeAction is called with unit 1 and false; unlike
            // StartSetVar it is not null-checked, so a callback is required.
            int sts = m_loader.StartSetNX2kIP( ipList, completeAction, new Action<string, Color>(DispMessage));
            if ( sts != SUCCESS )
            {
                completeAction(1,false);
                result = ERROR;
            }
            return result;
        }

        public int StartGetTestConnectKeyword(int unitID, Action<int,bool> completeAction)
        {
            // The keyword arrives later through TestConnectKeyword once the loader finishes.
            return (StartGetVar(unitID, Loader.VAR_KIND.TEST_CONNECT_KEYWORD, completeAction));
        }
        
        /// <summary>
        /// MACアドレスを取得する
        /// </summary>
        public int StartGetMAC(int unitID)
        {
            // The result is read later through MACAdr; progress shows in StepGetMAC.
            return (StartGetVar(unitID, Loader.VAR_KIND.MAC, null));
        }
        public int StartGetIP(int unitID, Action<int,bool> completeGetIP)
        {
            return (StartGetVar(unitID, Loader.VAR_KIND.IP, completeGetIP));
        }
        public int StartGetSubnetMask(int unitID, Action<int,bool> completeGetMask)
        {
            return (StartGetVar(unitID, Loader.VAR_KIND.SUBNET_MASK, completeGetMask));
        }
        private int StartGetVar(int unitID, Loader.VAR_KIND kind, Action<int,bool> completeAction)
        {
            int result = SUCCESS;

            // Same refusal handling as StartSetVar: the callback gets (unitID, false) at once and
            // ERROR is returned.
            int sts = m_loader.StartGetVar(unitID, kind, completeAction);
            if ( sts != SUCCESS )
            {
                completeAction?.Invoke(unitID,false);
                result = ERROR;
            }

            return result;
        }
        #endregion IPアドレス設定

        #region 日時設定
        public int StartSetDate(double date)
        {
            int result = SUCCESS;

            // The unit count comes from UnitInfo_Real. With no unit information yet, ERROR is
            // returned without contacting the loader.
            if ( m_userProgManager.UnitInfo_Real != null )
            {
                int sts = m_loader.StartSetDate(m_userProgManager.UnitInfo_Real.Length,date);
                if ( sts != SUCCESS )
                {
                    result = ERROR;
                }
            }
            else
            {
                result = ERROR;
            }

            return result;
        }

        public int StartGetDate()
        {
            int result = SUCCESS;

            // Also uses UnitInfo_Real's length as the unit count.
            int sts = m_loader.StartGetDate(m_userProgManager.UnitInfo_Real.Length);
            if ( sts != SUCCESS )
            {
                result = ERROR;
            }

            return result;
        }
        #endregion

        #region アラーム履歴取得
        public int StartGetAlarmHistory()
        {
            int result = SUCCESS;

            // Any status other than SUCCESS is reported as ERROR; the list arrives later through
            // AlarmList.
            int sts = m_userProgManager.StartGetAlarmHistory( );
            if ( sts != SUCCESS )
            {
                result = ERROR;
            }

            return result;
        }
        #endregion アラーム履歴
        #region メッセージ送受
        private void SendMessage(String trgtName, String msg)
        {
            // Forwards to the sender given in Init. ID updates, editor requests and the Compiler
            // created in GetBinaryData all send through here.
            if ( evh_SendMessage != null )
            {
                evh_SendMessage(trgtName, msg);
            }
        }
        public void WndProc_WM_COPYDATA(String msg)
        {
            // Messages received from another process are handed to UserProgramManager.
            m_userProgManager.WndProc_WM_COPYDATA(msg);
        }

        #endregion

        #region プロジェクトの変更チェック
        /// <summary>
        /// 変更のチェックをする初期値を作る
        /// </summary>
        private void ModifiedCheckerInitialize()
        {
            // SavedPrjID and SavedFlowIDList hold references, not copies. UpdatePrjID changes
            // m_prjID in place, so SavedPrjID follows it. The task and bin data are read fresh
            // from disk as the baseline.
            this.SavedPrjID = PrjID;
            this.SavedFlowIDList = this.m_flowTaskID;

            FlowTaskData[] saveFlowTaskData;
            FlowBinData[] saveFlowBinData;
            this.GetBinaryData(m_prjPath,out saveFlowTaskData, out saveFlowBinData);
            this.SavedFlowTaskData = saveFlowTaskData;
            this.SavedFlowBinData = saveFlowBinData;
        }

        public bool GetProjectModified()
        {
            FlowTaskData[] flowTaskDataList;
            FlowBinData[] flowBinDataList;
            this.GetBinaryData(m_prjPath,out flowTaskDataList, out flowBinDataList);

            // The project counts as modified if the in-memory ID differs from the ID file, the
            // flow ID set changed, or a saved task or bin entry is missing now. Evaluation stops
            // at the first true.
            return this.GetInitDataIsModifed() ||
                this.GetFlowChartIsModifed() ||
                this.GetBinaryDataUpdated(this.SavedFlowTaskData, flowTaskDataList, this.SavedFlowBinData, flowBinDataList);
        }
        public uint[] GetPrjID(string prjFilePath)
        {
            if ( prjFilePath != "" )
            {
                try
                {
                    // Reads the first line and splits it at '.', so "7.305" gives {7, 305}. A part
                    // that does not parse becomes 0. A missing file or a line without a dot throws
                    // inside the try and is rethrown as IOException naming the path. An empty path
                    // returns null.
                    StreamReader prjFile = new StreamReader(prjFilePath, Encoding.UTF8);
                    String recvStr = prjFile.ReadLine();
                    String[] recvStr_split = recvStr.Split(new char[] { '.' });
                    UInt32[] prjID = new uint[2];
                    uint.TryParse(recvStr_split[0], out prjID[0]);
                    uint.TryParse(recvStr_split[1], out prjID[1]);
                    prjFile.Close();
                    return prjID;
                }
                catch
                {
                    throw new IOException("\"" + prjFilePath + Msg.__が存在しないため保存に失敗しました後);
                }
            }
            return (null);
        }

        /// <summary>
        /// 初期設定データのIDが一致しているかを確認する
        /// </summary>
        public bool GetInitDataIsModifed()
        {
            // Compares the current ID with the one in the project file. SaveProject writes that
            // file, so the two match until the next UpdatePrjID.
            UInt32[] prjID = GetPrjID(this.PrjFilePath);
            return (this.PrjID[0] != prjID[0]) ||
                (this.PrjID[1] != prjID[1]);
        }

        /// <summary>
        /// プロジェクトフォルダからデータを取得
        /// </summary>
        public void GetBinaryData(String prjFolderPath, out FlowTaskData[] flowTaskDataList, out FlowBinData[] flowBinDataList)
        {
            // A Compiler created only for this call reads the task and bin XML data from the given
            // folder.
            Compiler compiler = new Compiler(new Compiler.delgSendMessageEventHandler(this.SendMessage));
            compiler.ReadFileXmlFlowTaskData(out flowTaskDataList,prjFolderPath);
            compiler.ReadFileXmlFlowBinData(out flowBinDataList,prjFolderPath);
        }
        public bool GetBinaryDataUpdated(FlowTaskData[] taskData1, FlowTaskData[] taskData2, FlowBinData[] binData1, FlowBinData[] binData2)
        {
            // Compares in one direction only: it returns true when an entry of the first lists has
            // no entry with the same four-part FlowTaskID in the second. Entries present only in
            // the second are not detected here. A null entry in taskData1 or binData1 never
            // matches, so it counts as missing.
            bool find;
            foreach ( var data in taskData1 )
            {
                find = false;
                foreach ( var data2 in taskData2 )
                {
                    if ( ( data != null ) && ( data2 != null ) )
                    {
                        if ( ( data.FlowTaskID[0] == data2.FlowTaskID[0] )
                            && ( data.FlowTaskID[1] == data2.FlowTaskID[1] )
                            && ( data.FlowTaskID[2] == data2.FlowTaskID[2] )
                            && ( data.FlowTaskID[3] == data2.FlowTaskID[3] )
                            )
                        {
                            find = true;
                            break;
                        }
                    }
                }
                if ( find == false )
                {
                    return true;
                }
            }
            foreach ( var data in binData1 )
            {
                find = false;
                if ( data != null )
                {
                    foreach ( var data2 in binData2 )
                    {
                        if ( ( data.FlowTaskID[0] == data2.FlowTaskID[0] )
                            && ( data.FlowTaskID[1] == data2.FlowTaskID[1] )
                            && ( data.FlowTaskID[2] == data2.FlowTaskID[2] )
                            && ( data.FlowTaskID[3] == data2.FlowTaskID[3] )
                            )
                        {
                            find = true;
                            break;
                        }
                    }
                }
                if ( find == false )
                {
                    return true;
                }
            }
            return (false);
        }
        public void GetFlowData(String path, out List<String> flowIDList)
        {
            // Lists the flow IDs found under the given project folder, the same source
            // ReadFlowTaskID uses.
            flowIDList = ProjectDirectory.GetFlowIDList(path);
        }

        public bool GetFlowChartIsModifed()
        {
            // Equal counts plus every saved ID being present means the same set of IDs. A
            // different count, or any missing ID, marks the flowchart as modified.
            bool isModifed = false;

            List<String> flowIDList;
            this.GetFlowData(this.PrjPath, out flowIDList);
            if ( this.SavedFlowIDList.Count != flowIDList.Count )
            {
                isModifed = true;
            }
            else
            {
                foreach ( var data in this.SavedFlowIDList )
                {
                    if ( !flowIDList.Contains(data) )
                    {
                        isModifed = true;
                        break;
                    }
                }
            }

            return isModifed;
        }


        #endregion プロジェクトの変更チェック

        #region ユーザーメモリ(文字列メモリ)設定
        internal void SetUserMemory(UserMemoryList userMemoryList)
        {
            // Replaces the unit manager's user memory and string memory definitions.
            m_unitManager.SetUserMemory(userMemoryList);
        }

        internal void SetStringMemory(UserStringMemoryList userStringMemory)
        {
            m_unitManager.SetStringUserMemory(userStringMemory);
        }
        #endregion

        #region 他のパソコンのネットワーク情報追加
        internal List<PCIPConfig> GetPCNetworkList()
        {
           // Returns the PC network settings that PCNetController reports, either all of them or
           // those matching ipconf.
           return (PCNetController.GetPCIPSettings());
        }
        internal List<PCIPConfig> GetPCNetworkList(PCIPConfig ipconf)
        {
            return (PCNetController.GetPCIPSettings(ipconf));
        }
        #endregion

        #region 初期値取得
        internal NX2KIPConfig GetNX2KDefaultIP(int unitID)
        {
            // Uses the same unit-ID clamping as NX2K_IP. The config is built from the library's
            // default address and mask only, without the port that ConstructorFunc passes.
            int id = 0;
            if ( ( 1 <= unitID ) && ( unitID <= 25 ) )
            {
                id = unitID - 1;
            }
            return new NX2KIPConfig(NX_Fit_Lib.Network.Const.NX2K_IPAdr[id], NX_Fit_Lib.Network.Const.NX2K_Mask);
        }

#endregion

        #region 認証コードの書き込みとチェック
        
        public void StartWriteValidationCode(int unitID, double code)
        {
            // Starts without a completion callback and ignores the loader's status. Progress is
            // read through StepWriteValidationCode and StepReadValidationCode, and the result
            // through ReadValidationCode.
            this.m_loader.StartSetVar(unitID, Loader.VAR_KIND.VALIDATION, code, null);
        }
        public void StartReadValidationCode(int unitID)
        {
            this.m_loader.StartGetVar(unitID, Loader.VAR_KIND.VALIDATION, null);
        }

        #endregion

        #region OpenProject SaveProject CloseProject Vertualの処理実装

        private void OpenAllPrg()
        {
            // These are handlers for Loader's requests; each calls the matching public hook when
            // one is set.
            if ( evh_OpenAllPrg != null )
            {
                evh_OpenAllPrg();
            }

        }
        private void SaveAllPrg()
        {
            if ( evh_SaveAllPrg != null )
            {
                evh_SaveAllPrg();
            }
        }
        /// <summary>
        /// 保存する必要が生じた場合,保存するか否か
        /// </summary>
        private bool SaveOpendPrj()
        {
            // With no hook set, the answer is true.
            bool res = true;
            if ( evh_SaveOpendPrj != null )
            {
                res = evh_SaveOpendPrj();
            }
            return res;
        }
        /// <summary>
        /// 旧プロジェクトを閉じる処理
        /// </summary>
        /// <param name="disconnect"></param>
        private bool CloseOpendPrj(bool disconnect)
        {
            // Also answers true when no hook is set; disconnect is passed through unchanged.
            bool res = true;
            if ( evh_CloseOpendPrj != null )
            {
                res = evh_CloseOpendPrj(disconnect);
            }
            return res;
        }

        private void OpenEditor(object sender,EventArgs e)
        {
            if ( evh_OpenEditor != null )
            {
                evh_OpenEditor(sender, e);
            }
        }

        private void CloseEditor()
        {
            if ( this.evh_CloseEditor != null )
            {
                evh_CloseEditor();
            }
        }

        public void StartUpload()
        {

            // Uses UnitInfo_Real's length as the unit count.
            this.m_loader.StartUpload(m_userProgManager.UnitInfo_Real.Length);

        }

        private string GetLastOpenProjectPath()
        {
            // Answers Loader's evh_LastOpenProjectPath with the path stored in m_prjParam.
            return (m_prjParam.LastOpenProjectPath);
        }

        public void UploadDataRestore_Test()
        {
            m_loader.UploadDataRestore_Test();
        }

        #endregion

#region　ボード名称取得

        public string[] GetTaskName()
        {
            string[] res;


            // Task names and kinds come straight from UserProgramManager.
            res = m_userProgManager.GetTaskName();


            return (res);
        }


        public int[] GetTaskKind()
        {
            int[] res;


            res = m_userProgManager.GetTaskKind();


            return (res);
        }
#endregion

#region　エディタでタスク編集

        public bool SendMessageToEditor_B(string taskName)
        {
            bool ret = false;

            // Returns UserProgramManager's result for sending taskName to the editor.
            ret = m_userProgManager.SendMessageToEditor_B(taskName);
            return (ret);
        }

#endregion
    }
}
