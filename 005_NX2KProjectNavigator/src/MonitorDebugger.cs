/*
 * Holds the state of a PC-side monitor and debugger session with NX2000 units and runs it from a
 * polling thread. After construction, Init registers this class's receive and error handlers on
 * each communicator and resets the monitor data. StartThread_Step then calls Step repeatedly, with
 * a one-millisecond sleep between calls. Step picks the sequences to run from m_state (start,
 * monitor, debugger or end) and always calls Reconnect. Text messages from the flowchart editor
 * enter through WndProc_WM_COPYDATA and are routed by kind; for example, SendBreakPoint sends a
 * set or clear request to the unit chosen by CheckUnit and updates the local breakpoint list.
 * Monitor data has its own lock, and SetMessage logs text while dropping back-to-back repeats of
 * the error-response message.
 */
using System;
using System.Collections.Generic;
using NX_Fit_Lib.Network;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Timer;
using NX_Fit_Lib.Log;
using NX2K_Project_Navigator.Const;
using NX2K_Project_Navigator.Log;
using NX2K_Project_Navigator.Network;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// NX2000 モニタ/デバッガ クラス
    /// </summary>
    public partial class MonitorDebugger
    {
        #region 定数

        /// <summary>
        /// フロー実行終了ステータス
        /// </summary>
        public const int SUCCESS = 1;
        /// <summary>
        /// ERROR is 0, the default value of an int, so a result variable that is never assigned
        /// reads as ERROR. The other codes run from 1 to 4, with SUCCESS at 1.
        /// </summary>
        public const int ERROR = 0;
        public const int WAIT = 2;
        public const int BACK = 3;
        public const int SKIP = 4;

        // --- プロセス参照 ---
        // 名前
        private const string EDITOR_PROC_NAME = "flowchart_editor";

        // アプリケーション名
        private const string EDITOR_DIR_NAME = "flowchart_editor";
        /// <summary>
        /// Built from the directory name, so the executable name is that text with ".exe" appended;
        /// changing EDITOR_DIR_NAME changes both.
        /// </summary>
        private const string EDITOR_EXE_NAME = EDITOR_DIR_NAME + ".exe";

        // SendMessage引数
        public const string EDITOR_PROC_NORMAL = "normal";
        public const string EDITOR_PROC_INPUT_DIFF = "update_input_diff";


        // --- 通信タイムアウト値 ---
        private const double COMM_TIMEOUT = 10000.0;
        /// <summary>
        /// The unit search has its own limit, 3000.0, which is shorter than the 10000.0 limit for
        /// general communication.
        /// </summary>
        private const double COMM_TIMEOUT_SEARCH_UNIT = 3000.0;

        /// <summary>
        /// Upper bound on unit slots. The constructor creates m_reqRecv, the per-slot receive
        /// lists, with exactly this many entries.
        /// </summary>
        private const int UNIT_NUM_MAX = 25;

        // --- メッセージ ---
        public const string MSG_COMM_TIMEOUT = "通信タイムアウトが発生しました";
        /// <summary>
        /// SetMessage treats this exact text specially: back-to-back repeats of it are logged only
        /// once.
        /// </summary>
        public const string MSG_COMM_ERROR_RES = "異常応答を受信しました";
        public const string MSG_ERROR_FIRM_VER = "ファームウェアのバージョンが非対応です";
        public const string MSG_ERROR_UNIT_ID = "ユニットIDが不正です";
        public const string MSG_CONNECT_MONI = "モニタモードで接続しました";
        public const string MSG_CONNECT_DEBUGGER = "デバッガモードで接続しました";
        public const string MSG_DISCONNECT_NX2K = "NX2000と切断しました";
        public const string MSG_DISAGREE_INIT_DATA = "初期設定が一致しません";
        public const string MSG_DISAGREE_BOARDTYPE = "拡張ボード構成が一致しません";
        public const string MSG_DISAGREE_UNIT_MANY = "ユニットが設定よりも多く接続されています";
        public const string MSG_DISAGREE_UNIT_FEW = "ユニットが設定よりも少なく接続されています";
        public const string MSG_DISAGREE_FLOW_TASK = "ユーザプログラムが一致しません";
        public const string MSG_CANT_RUN_PRG = "プログラムを実行することができません";
        #endregion // 定数


        #region 変数
        #region NX2K情報
        // 対応ファームウェア
        private uint m_correspondFirmVer_U;         // 最上位バージョン
        /// <summary>
        /// The lower and upper firmware limits are plain settable values. FirmVer has no setter, so
        /// m_firmVer is written only inside the class, and ConstructorFunc sets it to 0.
        /// </summary>
        private uint m_correspondFirmVer_L;         // 最下位バージョン
        private uint m_firmVer;                     // ファームウェアバージョン
        private uint m_correspondFirmNo;            // 対応ファームウェア№
        #endregion // NX2K情報

        #region 状態管理
        // --- 状態 ---
        private MonitorDebugger.STATE m_state;

        /// <summary>
        /// Assigned in Init, which stores the caller's array reference. SendBreakPoint indexes it
        /// with a 1-based port number minus one.
        /// </summary>
        private FitCommunicatior[] m_commManager;         // NX2000通信ポートデータ管理
        private int m_unitNum;                          // ユニット台数
        private int m_unitID_DebugStart;                // 上位ユニットのID
        private int m_unitID_GetUnitState;              // 上位ユニットのID
        private bool m_moniDebuggerEnable;              // デバ時連携フォームを使用するならば「false」
        /// <summary>
        /// Instance number used to prefix log messages. The two-argument constructor sets it to -1,
        /// which turns the prefix off.
        /// </summary>
        private int m_index;
        #endregion // 状態管理

        #region About buildpackage (build key)
        private FlowTaskData[] m_flowTaskData;      // ビルドに使われたFlowTaskDat
        private FlowBinData[] m_flowBinData;        // ビルドに使われたFlowBin
        private uint[] m_projectID;                     // ビルドに使われたプロジェクトID
        private string m_prjPath;                       // 選択していたプロジェクトパス
        #endregion // About buildpackage (build key)

        #region 通信
        // --- 通信 ---
        private event delgSendMessageEventHandler evh_SendMessageToEditor;      // 通信内容をエディタのプロセスに送る
        /// <summary>
        /// Both editor handlers are taken from the constructor arguments in ConstructorFunc.
        /// </summary>
        private event delgReadFlowTaskDataEventHandler evh_ReadFlowTaskData;    // エディターからフローデータを読み取り
        #endregion // 通信

        #region 実行支援 解除通知
        // --- 実行支援 解除通知 ---
        private int m_taskIDCnt;                                                // m_taskIDListのインデックス
        #endregion // 実行支援 解除通知

        #region 実行支援 次タスクユニット取得
        // --- 実行支援 次タスクユニットID ---
        private int m_unitID_GetTaskID;         // 次タスクIDの問合せを行うユニットリスト(0はじまり)
        #endregion // 実行支援 次タスクユニット取得

        #region 共通
        // --- 共通 ---
        /// <summary>
        /// Lock guarding the receive lists. Where both locks are held, this one is always taken
        /// first and m_syncObj_MonitorData inside it, so new code should keep that order.
        /// </summary>
        private object m_syncObject_ReqRecv;
        /// <summary>
        /// Polling thread created by StartThread_Step. Step_Thread checks m_Thread_Step_Live before
        /// each Step call, so clearing it ends the thread after the current pass.
        /// </summary>
        private System.Threading.Thread m_Thread_Step;
        private bool m_Thread_Step_Live;
        #endregion // 共通

        #region ユニット情報
        // --- ユニット情報 ---
        private UnitInfo[] m_unitInfo_Real;                     // 本配線情報 (0::0xAA00, 1::0xAAAA, 2::0xAB00, 3::0xABAB, 4::0xAC00, 5::0xACAC)
        private UnitInfo[] m_unitInfo_Data;                     // 取得配線情報 (0::0xAA00, 1::0xAAAA, 2::0xAB00, 3::0xABAB, 4::0xAC00, 5::0xACAC)
        #endregion // ユニット情報

        #region スレッド ビルドキー情報照合
        // --- スレッド ビルドキー情報照合 ---
        private System.Collections.Generic.List<uint[]> m_taskIDList;           // NX2Kから取得したタスクID
        #endregion // スレッド ビルドキー情報照合

        #region ログ
        // --- ログ ---
        private LogMessage m_logMessage;
        #endregion // ログ

        #region メッセージ
        // --- メッセージ ---
        private string m_messageLast_SetMessage = "";
        #endregion // メッセージ

        #region イベント
        // --- イベント ---
        public event System.EventHandler evh_Show_FlowChartEditor;
        #endregion // イベント

        #region シーケンス
        #region シーケンス/ジャンプ制御
        // --- シーケンス/ジャンプ制御 ---
        private MonitorDebugger.STEP_SENDJUMP m_step_SendJump;
        private bool m_SetAllBreakPointReq;                         // ブレークポイントを全インを送信
        private int m_stepJump_SrcUnitID;                           // 自動ユニットID
        private int m_stepJump_DstUnitID;                           // 移動先ユニットID
        private int m_stepJump_pTaskNo;                             // 自タスク番号 (プロシージャ)
        private int m_stepJump_mTaskNo;                             // 自タスク番号 (メイン)
        private int m_stepJump_DstStepID;                           // 移動先ステップID
        private MonitorDebugger.REQ_ID m_stepJump_GetUnitSt_ReqID;        // リクエストID(ユニット状態取得)
        private byte[] m_stepJump_pcData;                           // PCリストのバイナリデータ
        private bool m_sendStopFactorEnable;                        // ストップファクタ送信イネーブル
        private int m_stepJump_RecvTaskPCCnt;                       // 受信タスク数
        private MonitorDebugger.REQ_ID m_stepJump_SetPC_ReqID;            // NX2Kへの送信ID
        private LTimer m_ltimer_SendJump;
        private int m_send_UnitCnt;
        #endregion // シーケンス/ジャンプ制御

        #region シーケンス/モニタ開始シーケンス
        // --- シーケンス/モニタ開始シーケンス ---
        private MonitorDebugger.STEP_DEBUG_START m_step_DebugStart;
        private MonitorDebugger.REQ_ID[] m_debugStart_SearchUnit_ReqID;    // 応答受け取り用リクエストID (ユニットサーチ)
        private MonitorDebugger.REQ_ID m_debugStart_GetPrjID_ReqID;        // 応答受け取り用リクエストID (プロジェクトID取得)
        private MonitorDebugger.REQ_ID[] m_debugStart_GetBoardInfo_ReqID;  // 応答受け取り用リクエストID (拡張ボード情報取得)
        private MonitorDebugger.REQ_ID m_debugStart_GetTaskID_ReqID;       // 応答受け取り用リクエストID (タスクID取得)
        private List<MonitorDebugger.BREAK_POINT_INFO> m_breakPointInfo;         // メインタスク番号(ビット) · ステップID(int) · ビット操作cnt
        private MonitorDebugger.REQ_ID[] m_debugStart_SetBP_ReqID;         // 応答受け取り用リクエストID (ブレークポイント情報)
        private bool m_prjIDAgreeFlag;                                      // プロジェクトID一致フラグ
        private LTimer m_ltimer_DebugStart;
        #endregion // シーケンス/モニタ開始シーケンス

        #region シーケンス/モニタ終了シーケンス
        // --- シーケンス/モニタ終了シーケンス---
        private MonitorDebugger.STEP_DEBUG_END m_step_DebugEnd;
        private REQ_ID m_debugEnd_AllClearBP_ReqID;       // リクエストID(ブレークポイント全解除)
        private REQ_ID m_debugEnd_SysRun_ReqID;
        private LTimer m_ltimer_DebugEnd;
        #endregion // シーケンス/モニタ終了シーケンス

        #region シーケンス/タスク状態取得
        // --- シーケンス/タスク状態取得 ---
        private STEP_GET_TASK_STATE m_step_GetTaskState;
        private REQ_ID m_getTaskSt_SendTskStReq_ReqID;               // リクエストID(タスク状態取得)
        private REQ_ID m_getTaskSt_SendTskRunStReq_ReqID;        // リクエストID(タスク実行状態変更)
        private int m_NX2kSysSt_Last;
        private STOP_FACTOR_INFO m_stopFactorInfo;
        private bool m_taskStepRunFlag;                       // タスク状態取得処理時使用
        private bool m_sendMessageReq_GetTaskSt;                        // メッセージ送信要求
        private List<string> m_sendMessage_Data_GetTaskSt;                   // メッセージ
        private int m_count_SendMessageToEditor_GetTaskSt;
        private int m_count_GetTaskState;
        private int m_dataNum_GetTaskState;
        private PC_INFO[] m_pcInfo;
        private LTimer m_ltimer_GetTaskState;
        #endregion // シーケンス/タスク状態取得

        #region シーケンス/モニタ
        // --- シーケンス/モニタ ---
        private MonitorDebugger.STEP_MONITOR m_step_Monitor;
        /// <summary>
        /// Read and written under m_syncObj_MonitorData, both by InitMoniData and by the
        /// MonitorData property.
        /// </summary>
        private MONITOR_DATA m_monitorData;                             // モニタデータ(I/O/AD/DA/Axis/SCI/USM/UM/Cnt)
        private MONITOR_DATA_ADD_DEL m_moniDataAddDel;                  // モニタ対象情報(変化前のもの)
        private List<REQ_ID> m_monitor_IO_ReqID;                  // NX2Kからのモニタ受け取り用リクエストID (IO)
        private List<REQ_ID> m_monitor_Axis_ReqID;                // NX2Kからのモニタ受け取り用リクエストID (Axis)
        private List<REQ_ID> m_monitor_AD_ReqID;                  // NX2Kからのモニタ受け取り用リクエストID (AD)
        private List<REQ_ID> m_monitor_AD2_ReqID;                 // NX2Kからのモニタ受け取り用リクエストID (AD2)
        private List<REQ_ID> m_monitor_DA_ReqID;                  // NX2Kからのモニタ受け取り用リクエストID (DA)
        private List<REQ_ID> m_monitor_Cnt_ReqID;                 // NX2Kからのモニタ受け取り用リクエストID (Cnt)
        private List<REQ_ID> m_monitor_SCI_ReqID;                 // NX2Kからのモニタ受け取り用リクエストID (SCI)
        private List<REQ_ID> m_monitor_UM_ReqID;                  // NX2Kからのモニタ受け取り用リクエストID (UM)
        private List<REQ_ID> m_monitor_USM_ReqID;                 // NX2Kからのモニタ受け取り用リクエストID (USM)
        private List<REQ_ID> m_monitor_Timer_ReqID;               // NX2Kからのモニタ受け取り用リクエストID (Timer)
        private LTimer m_ltimer_Moni;
        private object m_syncObj_MonitorData;
        private MONITOR_DATA_REQ_INFO m_monitorDataReqInfo_Board;        // モニタ対象データ
        private bool m_allDownloadFlag;                             // ダウンロードフラグ
        #endregion // シーケンス/モニタ

        #region シーケンス/フローエディター デバッグモードチェック
        // --- シーケンス/エディターチェック ---
        private STEP_CHECK_EDITOR_DEBUG_MODE m_step_CheckEditorDebugMode;
        private LTimer m_ltimer_CheckEditorDebugMode;
        private System.Threading.Thread m_Thread_CheckEditorDebugMode;
        private bool m_Thread_CheckEditorDebugMode_Live;
        private bool m_flowChartEditor_Visible;                 // 前回のエディタ可視状態
        private int m_checkEditor_last;
        #endregion // シーケンス/フローエディター デバッグモードチェック

        #region シーケンス/ユニット状態取得
        // --- シーケンス/ユニット状態取得 ---
        private MonitorDebugger.STEP_UNIT_STATE m_step_UnitState;
        private MonitorDebugger.REQ_ID m_unitState_ReqID;               // 応答受け取り用リクエストID (エラー取得)
        private LTimer m_ltimer_UnitState;
        private NX2kConst.NX2K_RUN_STATE[] m_nx2kRunState;            // NX2Kの実行状態 (0:起動UNIT/1:子UNIT)
        private NX2kConst.NX2K_TASK_STATE m_nx2kTaskState;            // NX2Kのタスク状態
        private bool m_nx2kEtherTimeoutEnable;                  // エーテルタイムアウトイネーブル (子UNIT接続時はfalse)
        #endregion // シーケンス/ユニット状態取得

        #region シーケンス/システム実行
        // --- シーケンス/システム実行 ---
        private MonitorDebugger.STEP_SYS_RUN m_step_SysRun;
        private REQ_ID m_getSysState_ReqID;               // リクエストID( システム状態取得)
        private REQ_ID m_sendFlowTaskExe_ReqID;           // リクエストID(フロー実行命令)
        private REQ_ID m_sysRun_ReqID;                    // リクエストID(システム実行)
        private LTimer m_ltimer_SysRun;
        private bool m_sysRunStateChangeFlag;                   // システム実行処理用
        #endregion // シーケンス/システム実行

        #region シーケンス/エラー情報取得
        // --- シーケンス/エラー情報取得 ---
        private MonitorDebugger.STEP_GET_ERROR_INFO m_step_GetErrorInfo;
        private REQ_ID m_getEmgState_ReqID;               // リクエストID(緊急停止状態取得)
        private REQ_ID m_getErrorInfo_ReqID;              // リクエストID(エラー取得)
        private LTimer m_ltimer_GetErrorInfo;
        private int m_emgState;
        private ERROR_INFO_ST m_errorInfo;
        #endregion // シーケンス/エラー情報取得

        #region シーケンス/アラーム履歴取得
        // --- シーケンス/アラーム履歴取得 ---
        private MonitorDebugger.STEP_GET_ALARM_HISTORY m_step_GetAlarmHistory;
        private REQ_ID[] m_getAlarmHistory_ReqID;         // リクエストID(アラーム履歴取得)
        private LTimer m_ltimer_GetAlarmHistory;
        private ERROR_INFO_ST[] m_alarmList;
        #endregion // シーケンス/アラーム履歴取得

        #region シーケンス/ボードモニタ
        // --- シーケンス/ボードモニタ ---
        private LTimer m_ltimer_MonitorBoard;
        #endregion // シーケンス/ボードモニタ
        #endregion // シーケンス

        #region その他
        /// <summary>
        /// One receive list per unit slot, UNIT_NUM_MAX slots in all.
        /// </summary>
        private List<BaseCommunicator.REQ_RECV>[] m_reqRecv;

        // --- データ等 ---
        private BoardInformation.CompileInitData m_cmplInitData;                // 初期設定データ (ビルド実行時保持

        // --- リセット ---
        private REQ_ID[] m_sysReset_ReqID;             // リクエストID(システムリセット要求)

        // --- 再接続 ---
        private STEP_RECONNECT m_step_Reconnect;
        /// <summary>
        /// A public delegate field rather than an event, so outside code can assign it or invoke it
        /// directly.
        /// </summary>
        public dlgFunc_bool_void evh_startDebug_Reconnect;
        #endregion // その他
        #endregion // 変数


        #region プロパティ
        // - - 状態
        public MonitorDebugger.STATE State
        {
            get { return m_state; }
        }
        public bool MoniDebuggerEnable
        {
            get { return m_moniDebuggerEnable; }
            set { m_moniDebuggerEnable = value; }
        }

        #region About buildpackage (build key)
        /// <summary>
        /// Build-key data is stored as given: these setters keep the caller's array references, so
        /// later changes the caller makes to the elements are visible here.
        /// </summary>
        public NX_Fit_Lib.Data.FlowTaskData[] FlowTaskData
        {
            get { return m_flowTaskData; }
            set { m_flowTaskData = value; }
        }
        public NX_Fit_Lib.Data.FlowBinData[] FlowBinData
        {
            get { return m_flowBinData; }
            set { m_flowBinData = value; }
        }
        public uint[] ProjectID
        {
            get { return m_projectID; }
            set { m_projectID = value; }
        }
        public string PrjPath
        {
            get { return m_prjPath; }
            set { m_prjPath = value; }
        }
        #endregion // About buildpackage (build key)

        #region 通信
        // --- モニタデータ ---
        public MonitorDebugger.MONITOR_DATA MonitorData
        {
            get 
            {
                MONITOR_DATA ret;
                // The lock covers only reading or replacing the field itself. Anything done with
                // the returned value afterwards runs outside the lock.
                lock ( m_syncObj_MonitorData ) {
                    ret = m_monitorData;
                }
                return ret;
            }
            set
            {
                lock ( m_syncObj_MonitorData ) {
                    m_monitorData = value;
                }
            }
        }
        // - - 拡張ボード構成
        public NX_Fit_Lib.Data.UnitInfo[] UnitInfo_Real
        {
            get { return m_unitInfo_Real; }
        }
        public uint CorrespondFirmVer_U
        {
            get { return m_correspondFirmVer_U; }
            set { m_correspondFirmVer_U = value; }
        }
        public uint CorrespondFirmVer_L
        {
            get { return m_correspondFirmVer_L; }
            set { m_correspondFirmVer_L = value; }
        }
        public uint FirmVer
        {
            get { return m_firmVer; }
        }
        public uint CorrespondFirmNo
        {
            get { return m_correspondFirmNo; }
            set { m_correspondFirmNo = value; }
        }
        #endregion // 通信

        #region エディタ表示状態
        public bool FlowChartEditor_Visible
        {
            get { return m_flowChartEditor_Visible; }
            set { m_flowChartEditor_Visible = value; }
        }
        #endregion // エディタ表示状態

        #region シーケンス
        #region シーケンス/ワンフローステップ
        // --- ワンフローステップ ---
        public bool TaskStepRunFlag
        {
            // Plain read and write with no locking; the value starts as false in ConstructorFunc.
            get { return m_taskStepRunFlag; }
            set { m_taskStepRunFlag = value; }
        }
        #endregion // シーケンス/ワンフローステップ

        #region シーケンス/モニタ
        // --- モニタ ---
        public MonitorDebugger.PC_INFO[] PCInfo 
        { 
            get { return m_pcInfo; } 
        }
        #endregion // シーケンス/モニタ

        #region シーケンス/システム実行 ボード状態取得
        // --- システム実行 ボード状態取得 ---
        public NX2kConst.NX2K_RUN_STATE[] NX2kRunState
        {
            // Returns the array itself, so callers see any later writes to its elements. It holds
            // one entry after construction.
            get { return m_nx2kRunState; }
        }
        public NX2kConst.NX2K_TASK_STATE NX2kTaskState
        {
            get { return m_nx2kTaskState; }
            set { m_nx2kTaskState = value; }
        }
        public bool Nx2kEtherTimeoutEnable
        {
            get { return m_nx2kEtherTimeoutEnable; }
        }
        #endregion // シーケンス/システム実行 ボード状態取得

        #region シーケンス/アラーム履歴取得
        // --- アラーム履歴取得 ---
        public int EmgState
        {
            get { return m_emgState; }
        }
        public ERROR_INFO_ST ErrorInfo
        {
            get { return m_errorInfo; }
        }
        public MonitorDebugger.STEP_GET_ALARM_HISTORY StepGetAlarmHistory
        {
            get { return m_step_GetAlarmHistory; }
            set { m_step_GetAlarmHistory = value; }
        }
        // アラームリスト
        public ERROR_INFO_ST[] AlarmList
        {
            get { return m_alarmList; }
            set { m_alarmList = value; }
        }
        #endregion // シーケンス/アラーム履歴取得
        #endregion // シーケンス

        #region その他
        // - - ログ
        public int MessageCounter
        {
            // Forwarded from the LogMessage instance that SetMessage writes into.
            get { return m_logMessage.MessageCounter; }
        }

        // - - タイムアウト
        public bool IsTimeOut { get; set; }

        // - - 再接続
        public MonitorDebugger.STEP_RECONNECT Step_Reconnect
        {
            get { return m_step_Reconnect; }
        }

        // - - エディタ用のデータダウンロードフラグ
        public bool AllDownloadFlag
        {
            get { return m_allDownloadFlag; }
            set { m_allDownloadFlag = value; }
        }
        #endregion // その他
        #endregion // プロパティ


        #region コンストラクタ
        /// <summary>
        /// index numbers this instance in log output. SetMessage adds it as a prefix when it is 0
        /// or more.
        /// </summary>
        public MonitorDebugger(MonitorDebugger.delgSendMessageEventHandler evhSendMessage, MonitorDebugger.delgReadFlowTaskDataEventHandler evhReadFlowTaskData, int index)
        {
            m_index = index;
            ConstructorFunc(evhSendMessage, evhReadFlowTaskData);
        }

        /// <summary>
        /// Leaves m_index at -1, so messages from this instance carry no number prefix.
        /// </summary>
        public MonitorDebugger(MonitorDebugger.delgSendMessageEventHandler evhSendMessage, MonitorDebugger.delgReadFlowTaskDataEventHandler evhReadFlowTaskData)
        {
            m_index = -1;
            ConstructorFunc(evhSendMessage, evhReadFlowTaskData);
        }

        private void ConstructorFunc(MonitorDebugger.delgSendMessageEventHandler evhSendMessage, MonitorDebugger.delgReadFlowTaskDataEventHandler evhReadFlowTaskData)
        {
            // The overall state and each sequence step set below start at STANDBY. Until m_state
            // changes, Step therefore does nothing except call Reconnect.
            m_state = STATE.STANDBY;

            evh_SendMessageToEditor = evhSendMessage;
            evh_ReadFlowTaskData = evhReadFlowTaskData;

            m_step_SendJump = STEP_SENDJUMP.STANDBY;
            m_step_DebugStart = STEP_DEBUG_START.STANDBY;
            m_step_DebugEnd = STEP_DEBUG_END.STANDBY;
            m_step_GetTaskState = STEP_GET_TASK_STATE.STANDBY;
            m_step_Monitor = STEP_MONITOR.STANDBY;
            m_step_CheckEditorDebugMode = STEP_CHECK_EDITOR_DEBUG_MODE.STANDBY;
            m_step_UnitState = STEP_UNIT_STATE.STANDBY;
            m_step_SysRun = STEP_SYS_RUN.STANDBY;
            m_step_GetErrorInfo = STEP_GET_ERROR_INFO.STANDBY;

            m_NX2kSysSt_Last = 0;

            // Only the array of UNIT_NUM_MAX slots is created here. Its elements start as null,
            // and this constructor does not create the lists themselves.
            m_reqRecv = new List<BaseCommunicator.REQ_RECV>[UNIT_NUM_MAX];

            // --- リクエストID登録データ ---
            m_monitor_IO_ReqID = new List<REQ_ID>();
            m_monitor_Axis_ReqID = new List<REQ_ID>();
            m_monitor_AD_ReqID = new List<REQ_ID>();
            m_monitor_AD2_ReqID = new List<REQ_ID>();
            m_monitor_DA_ReqID = new List<REQ_ID>();
            m_monitor_Cnt_ReqID = new List<REQ_ID>();
            m_monitor_SCI_ReqID = new List<REQ_ID>();
            m_monitor_UM_ReqID = new List<REQ_ID>();
            m_monitor_USM_ReqID = new List<REQ_ID>();
            m_monitor_Timer_ReqID = new List<REQ_ID>();

            // Both locks are created here, before Init or the polling thread can use them.
            // InitMoniData locks m_syncObj_MonitorData, so Init depends on this step having run.
            m_syncObject_ReqRecv = new object();
            m_syncObj_MonitorData = new object();

            m_sendStopFactorEnable = true;

            m_breakPointInfo = new List<BREAK_POINT_INFO>();

            m_cmplInitData = new BoardInformation.CompileInitData();

            m_logMessage = new LogMessage();

            // Each sequence gets its own LTimer instance, so the waits of one sequence do not
            // share a timer with another.
            m_ltimer_SendJump = new LTimer();
            m_ltimer_DebugStart = new LTimer();
            m_ltimer_DebugEnd = new LTimer();
            m_ltimer_GetTaskState = new LTimer();
            m_ltimer_Moni = new LTimer();
            m_ltimer_CheckEditorDebugMode = new LTimer();
            m_ltimer_UnitState = new LTimer();
            m_ltimer_SysRun = new LTimer();
            m_ltimer_GetErrorInfo = new LTimer();
            m_ltimer_GetAlarmHistory = new LTimer();
            m_ltimer_MonitorBoard = new LTimer();

            // - - アラーム情報
            m_errorInfo = new ERROR_INFO_ST();
            m_checkEditor_last = 0;

            // - - デバ時連携フォームを使用するならば「false」
            m_moniDebuggerEnable = true;

            // - - モニタキックフラグ
            m_taskStepRunFlag = false;

            // - - NX2Kの応答 各UNIT情報
            m_nx2kRunState = new NX2kConst.NX2K_RUN_STATE[1];
            // Task state starts as RUN. The run-state array starts with a single entry, so
            // NX2kRunState returns a one-element array until it is replaced.
            m_nx2kTaskState = NX2kConst.NX2K_TASK_STATE.RUN;

            // - - 実行支援 拡張エディタ
            m_SetAllBreakPointReq = false;

            // - - システム実行用
            m_sysRunStateChangeFlag = false;

            // - - 対応FW
            m_firmVer = 0;
        }
        #endregion // コンストラクタ


        /// <summary>
        /// Must run before SendBreakPoint or any other path that uses m_commManager. The ref
        /// parameter is only read: the array reference is stored, and the caller's later element
        /// changes are seen here.
        /// </summary>
        public void Init(ref FitCommunicatior[] commManager)
        {
            m_commManager = commManager;

            for ( int i = 0; i < m_commManager.Length; i++ ) 
            {
                // Registers this class's name on every communicator, together with RecvEvh,
                // ErrorEvh and the selector list from CommDataSel. An empty communicator array
                // registers nothing.
                m_commManager[i].SetCallBack(this.GetType().Name, RecvEvh, ErrorEvh, CommDataSel());
            }

            // Monitor data is reset on every Init, so calling Init again discards earlier monitor
            // values and monitor target information.
            InitMoniData();

            // Clears any pending editor-message request and gives SendMessageToEditor_Step a new,
            // empty queue.
            m_sendMessageReq_GetTaskSt = false;
            m_sendMessage_Data_GetTaskSt = new List<string>();
        }

        private void InitMoniData()
        {
            // The lock is held for the whole reset, so the MonitorData property never reads the
            // field while the lists are half replaced.
            lock ( m_syncObj_MonitorData ) {
                m_monitorData.IO = new List<MonitorDebugger.MONITOR_DATA_IO>();
                m_monitorData.AD = new List<MonitorDebugger.MONITOR_DATA_AD>();
                m_monitorData.AD2 = new List<MonitorDebugger.MONITOR_DATA_AD2>();
                m_monitorData.DA = new List<MonitorDebugger.MONITOR_DATA_DA>();
                m_monitorData.Cnt = new List<MonitorDebugger.MONITOR_DATA_CNT>();
                m_monitorData.SCI = new List<MonitorDebugger.MONITOR_DATA_SCI>();
                m_monitorData.Axis = new List<MonitorDebugger.MONITOR_DATA_AXIS>();
                m_monitorData.UM = new List<MonitorDebugger.MONITOR_DATA_UM>();
                m_monitorData.USM = new List<MonitorDebugger.MONITOR_DATA_USM>();
                m_monitorData.Timer = new List<MonitorDebugger.MONITOR_DATA_TIMER>();
                m_monitorData.Task = new MonitorDebugger.MONITOR_DATA_TASK();
                // m_moniDataAddDel gets the same categories plus Task. Here Task is a list, unlike
                // the single MONITOR_DATA_TASK value in m_monitorData.
                m_moniDataAddDel.IO = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.AD = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.AD2 = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.DA = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.Cnt = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.SCI = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.Axis = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.UM = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.USM = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.Timer = new List<MonitorDebugger.MONITOR_INF>();
                m_moniDataAddDel.Task = new List<MonitorDebugger.MONITOR_INF>();
            }
        }

        private void SetMessage(string message)
        {
            // Uses black as the default color.
            SetMessage(message, System.Drawing.Color.Black);
        }

        private void SetMessage(string message, System.Drawing.Color color)
        {
            string msg = message;

            // Skips logging only when both this message and the previous one are
            // MSG_COMM_ERROR_RES. Example: the sequence error, error, timeout, error logs three
            // entries. The second error is dropped, and the timeout between them lets the last
            // error through.
            if ( (message != MSG_COMM_ERROR_RES) ||
                 (m_messageLast_SetMessage != MSG_COMM_ERROR_RES) ) {
                // With m_index 2, a message becomes "2 : " followed by the text. With m_index -1,
                // it is left unchanged.
                if ( 0 <= m_index ) {
                    msg = m_index.ToString() + " : " + msg;
                }
                m_logMessage.SetMessage(msg, color);
            }
            // Stored without the prefix, even when logging was skipped, so a run of identical
            // error responses stays suppressed until a different message arrives.
            m_messageLast_SetMessage = message;
        }

        public string GetMessage()
        {
            string message;
            System.Drawing.Color color;
            // Returns only the text part of what LogMessage.GetMessage gives back; the color is
            // dropped.
            m_logMessage.GetMessage(out message, out color);
            return message;
        }

        public void GetMessage(out string message, out System.Drawing.Color color)
        {
            m_logMessage.GetMessage(out message, out color);
        }

        /// <summary>
        /// 通信処理セレクト配列
        /// </summary>
        private BaseCommunicator.DATA_SEL[] CommDataSel() 
        {
            // The 22 data selectors this class registers. A new array is built on every call, and
            // Init passes it to each communicator. It includes SET_BREAK_POINT and
            // CLEAR_BREAK_POINT, the two selectors that SendBreakPoint sends.
            BaseCommunicator.DATA_SEL[] temp = { BaseCommunicator.DATA_SEL.MONITOR_DATA,
                                          BaseCommunicator.DATA_SEL.SET_BREAK_POINT,
                                          BaseCommunicator.DATA_SEL.CLEAR_BREAK_POINT,
                                          BaseCommunicator.DATA_SEL.MANU_OPE,
                                          BaseCommunicator.DATA_SEL.MANU_OPE_EX,
                                          BaseCommunicator.DATA_SEL.PRJ_ID,
                                          BaseCommunicator.DATA_SEL.BOARD_INFO,
                                          BaseCommunicator.DATA_SEL.TASK_ID_LIST,
                                          BaseCommunicator.DATA_SEL.TASK_START,
                                          BaseCommunicator.DATA_SEL.TASK_END,
                                          BaseCommunicator.DATA_SEL.PRG_CNT,
                                          BaseCommunicator.DATA_SEL.TASK_STATE,
                                          BaseCommunicator.DATA_SEL.TASK_RUN_STATE,
                                          BaseCommunicator.DATA_SEL.RUN_STATE,
                                          BaseCommunicator.DATA_SEL.SYS_RUN,
                                          BaseCommunicator.DATA_SEL.SYS_STOP,
                                          BaseCommunicator.DATA_SEL.SYS_RESET,
                                          BaseCommunicator.DATA_SEL.ONE_STEP_RUN,
                                          BaseCommunicator.DATA_SEL.FLOW_EXE,
                                          BaseCommunicator.DATA_SEL.EMG_STATE,
                                          BaseCommunicator.DATA_SEL.ERROR_INFO,
                                          BaseCommunicator.DATA_SEL.ERROR_LIST };

            return temp;
        }

        #region スレッド
        /// <summary>
        /// フローステップスレッド開始
        /// </summary>
        public void StartThread_Step()
        {
            // Starts a new thread only when none exists or the last one has ended. Calling this
            // while the thread is running leaves the state and counters untouched.
            if ( m_Thread_Step == null || m_Thread_Step.IsAlive == false ) {
                // A new thread always begins in STANDBY, with the editor-message counter of the
                // task state sequence reset to 0.
                m_state = MonitorDebugger.STATE.STANDBY;
                m_count_SendMessageToEditor_GetTaskSt = 0;
                m_Thread_Step_Live = true;
                m_Thread_Step = new System.Threading.Thread(new System.Threading.ThreadStart(Step_Thread));
                // Below-normal priority lets the scheduler favor normal-priority threads over this
                // polling loop.
                m_Thread_Step.Priority = System.Threading.ThreadPriority.BelowNormal;
                m_Thread_Step.Start();
            }
        }

        /// <summary>
        /// フローステップスレッド メイン
        /// </summary>
        private void Step_Thread()
        {
            // Runs one Step per pass and sleeps 1 ms between passes. The loop ends only when
            // m_Thread_Step_Live is false at the top of a pass.
            while ( m_Thread_Step_Live ) {
                Step();
                System.Threading.Thread.Sleep(1);
            }
        }


        /// <summary>
        /// フローステップ
        /// </summary>
        public void Step()
        {
            LTimer timer = new LTimer();
            // Only one group of sequences runs per pass, chosen by m_state. START_READY runs the
            // start sequence, END_READY runs the end sequence, and STANDBY runs none.
            switch ( m_state ) {
            case STATE.START_READY:
                Step_DebugStart();
                break;

            // Monitor mode calls the same sequences as debugger mode except Step_SendJump, which
            // runs only in DEBUGGER.
            case STATE.MONITOR:
                Step_Monitor();
                Step_GetTaskState();
                Step_GetUnitState();
                Step_SysRun();
                Step_GetErrorInfo();
                Step_GetAlarmHistory();
                break;

            // Each sequence is called on every pass in this fixed order. Each keeps its own step
            // variable, so a single pass can advance several sequences.
            case STATE.DEBUGGER:
                Step_Monitor();
                Step_GetTaskState();
                Step_GetUnitState();
                Step_SendJump();
                Step_SysRun();
                Step_GetErrorInfo();
                Step_GetAlarmHistory();
                break;

            case STATE.END_READY:
                Step_FinDebug();
                break;

            case STATE.STANDBY:
                break;
            }
            // Placed outside the switch, so the reconnect check runs on every pass, STANDBY
            // included.
            Reconnect();
        }

        public void SendMessageToEditor_Step()
        {
            // Does nothing unless m_sendMessageReq_GetTaskSt is set. When it is set, this sends
            // every queued message in order, echoing each to the console, then empties the queue
            // and clears the flag.
            if ( m_sendMessageReq_GetTaskSt ) {
                int num = m_sendMessage_Data_GetTaskSt.Count;
                for ( int i = 0; i < num; i++ ) {
                    System.Console.WriteLine("SendMessageToEditor_Step : " + m_sendMessage_Data_GetTaskSt[i]);
                    SendMessageToEditor(m_sendMessage_Data_GetTaskSt[i]);
                }
                m_sendMessage_Data_GetTaskSt.Clear();
                m_sendMessageReq_GetTaskSt = false;
            }
        }
        #endregion // スレッド

        #region メッセージ
        /// <summary>
        /// フォームからのプロセス送信
        /// </summary>
        public void WndProc_WM_COPYDATA(string msg)
        {
            // 識別コード取得
            string msgKind = GetMsgKind(msg);
            // Parameters are read by position below, so each message kind expects a fixed count:
            // two for C and B, four for Jump and one for DebugStartRes.
            string[] param = GetMsgParam(msg);

            // 識別コードチェック
            switch ( msgKind ) {
            // C clears a breakpoint (mode 0) and B sets one (mode 1). Both pass the task ID first
            // and the step ID second.
            case @"C":
                SendBreakPoint(0, param[0], param[1]);
                break;

            case @"B":
                SendBreakPoint(1, param[0], param[1]);
                break;

            case @"Jump":
                SendJump(param[0], param[1], param[2], param[3]);
                break;

            case @"DebugStartRes":
                DebugStartRes(param[0]);
                break;

            // EditorEnd and any unknown kind are accepted and ignored.
            case @"EditorEnd":
                break;

            default:
                break;
            }
        }

        /// <summary>
        /// ブレークポイント送信
        /// </summary>
        private void SendBreakPoint(int mode, string str_taskID, string str_stepID)
        {
            uint[] taskID;
            int unitID = -1;
            int comm = -1;
            int stepID;

            taskID = ConvUUID_STRtoBIN(str_taskID); // UUID(string, BIG) ⇒ UUID(uint, LITTLE) ※NX2Kへ送る時のフォーマット， Dec(byte) ⇒ Dec(int)
            // If the step text is not a valid integer, TryParse leaves stepID at 0, and the rest
            // of the method proceeds with step 0.
            int.TryParse(str_stepID, out stepID);

            // comm and unitID start at -1 and are passed by ref, so CheckUnit can set them from
            // the task ID and step ID.
            CheckUnit(taskID, stepID, ref comm, ref unitID);

            // Mode 0 selects CLEAR_BREAK_POINT, and any other value selects SET_BREAK_POINT.
            BaseCommunicator.DATA_SEL cmdNo = (mode == 0) ? BaseCommunicator.DATA_SEL.CLEAR_BREAK_POINT : BaseCommunicator.DATA_SEL.SET_BREAK_POINT;
            // Arguments are sent as doubles in the order port, unit, step. Example: for a B
            // message with step "12", where CheckUnit sets comm to 1 and unitID to 0, the array is
            // {1, 0, 12} and is sent through m_commManager[0].
            double[] argData = new double[] { comm, unitID, stepID };
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();
            // Request ID 0 with AutoDel set. This REQ_RECV is passed by ref to DataComm and then
            // registered under comm through AddReqRecv.
            reqRecv.ReqID = 0;
            reqRecv.AutoDel = true;
            // comm is 1-based here: port 1 uses m_commManager[0].
            m_commManager[comm - 1].DataComm(cmdNo, BaseCommunicator.DIR_SEL.SEND, argData, ref reqRecv, false, 4);
            AddReqRecv(comm, reqRecv);

            // The local breakpoint list is updated with the task ID in the string form the editor
            // sent, not the converted binary form used for CheckUnit.
            if ( mode == 0 ) {
                Logger.LogFileWrite("ブレークポイント情報削除");
                // BP情報削除
                DelBreakPointInfo(str_taskID, stepID);
            }
            else {
                Logger.LogFileWrite("ブレークポイント情報追加");
                // BP情報追加
                AddBreakPointInfo(str_taskID, stepID);
            }
        }
        #endregion // メッセージ
    }
}
