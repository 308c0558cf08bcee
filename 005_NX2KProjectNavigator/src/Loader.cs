/*
 * Runs polled, non-blocking state machines that talk to numbered units through per-unit
 * FitCommunicatior objects. A download checks a validation code, compares project and task IDs,
 * clears and resets units, sends binary project data in addressed packets, then flashes and
 * applies it. An upload reads a zipped project back and rebuilds it through host callbacks.
 * Smaller jobs set or read parameters, the date, IP settings and validation codes. Init must come
 * first, and each Step call moves every machine at most one state. Requests are logged per unit in
 * m_reqRecv under a lock, filled by RecvEvh and polled with CheckRecv.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NX_Fit_Lib.Data;
using UnitID = System.Int32;
using RequestID = System.UInt16;
using System.Drawing;
using Ionic.Zip;

namespace NX2K_Project_Navigator
{
	/// <summary>
	/// One instance drives at most one download or upload at a time, because StartDownLoad needs
	/// both of their steps idle. The set, get, date and validation jobs keep separate step fields
	/// and advance in the same Step call. Many jobs share request lists, timers and m_unitNum, so a
	/// Start method that recreates the lists also drops requests that another job is still polling.
	/// </summary>
	public class Loader
	{
		#region 定数定義
		/// <summary>
		/// ステータス
		/// </summary>
		public const int SUCCESS = 1;
		/// <summary>
		/// Together with SUCCESS above, these are the helper return codes the step machines act on.
		/// SUCCESS moves to the next state. WAIT leaves the state unchanged, so the next Step call
		/// polls again. BACK returns to the preceding send state to send the next packet, serve the
		/// next unit or retry. ERROR makes Step_DownLoad drop to STANDBY after deleting the upload
		/// zip.
		/// </summary>
		public const int ERROR = 0;
		public const int WAIT = 2;
		public const int BACK = 3;

		/// <summary>
		/// ダウンロードで送信するデータのサイズ
		/// </summary>
		public const int DOWNLOAD_PACKET_SIZE = 1444;

		/// <summary>
		/// タイムアウト
		/// </summary>
		private const double COMM_TIMEOUT = 10000.0;		// orig 10000
        /// <summary>
        /// Timeouts are on the LTimer lap-time scale, where the wait methods treat 10000 as ten
        /// seconds. COMM_TIMEOUT_FLASH bounds the flash-write reply. Multiplied by six (120 s), it
        /// also bounds the upload-data replies during download and the read replies during upload.
        /// </summary>
        private const double COMM_TIMEOUT_FLASH = 20000.0;		// orig 20000
        /// <summary>
        /// Bounds both the system-reset reply and the whole post-reset state polling. That polling
        /// is timed by m_ltimerDownload from the moment every unit has answered the reset.
        /// </summary>
        private const double COMM_TIMEOUT_STATE = 20000.0;		// orig 20000

		/// <summary>
		/// 装置に送信した時の応答確認ループ時間
		/// </summary>
		private const int LOOP_TIME_SEND = 100;

		/// <summary>
		/// プログレスバーのステップ値
		/// </summary>
		private const int PROGRESS_STEP = 100;

		/// <summary>
		/// 残り時間表示
		/// </summary>
        #region 平均
        private const double DLTIME_INIT_A = 0.4619;
        /// <summary>
        /// Each _A/_B pair is the per-byte slope and fixed term of a linear time estimate, size * A
        /// + B, summed in CalcDownloadTime. The FLASH pair is applied to the total byte count of
        /// all data kinds. Results are on the lap-timer scale: DispDownloadTime subtracts
        /// m_ltimer_Test's lap time and divides by 1000 to show seconds.
        /// </summary>
        private const double DLTIME_INIT_B = 256.29;
        private const double DLTIME_TASK_A = 0.4245;
        private const double DLTIME_TASK_B = 385.44;
        private const double DLTIME_IDLIST_A = 0.4178;
        private const double DLTIME_IDLIST_B = 277.12;
        private const double DLTIME_FLOW_A = 0.4180;
        private const double DLTIME_FLOW_B = 272.13;
        private const double DLTIME_UPLOADDATA_A = 0.9120;
        private const double DLTIME_UPLOADDATA_B = 670.0;
        private const double DLTIME_FLASH_A = 0.0068;
        private const double DLTIME_FLASH_B = 2066.3;

        /// <summary>
        /// Same linear form for uploads. CalcUploadTime stores size * ULTIME_A + ULTIME_B, so a
        /// 500-byte backup gives 500 × 0.9110 + 420.57 = 876.07.
        /// </summary>
        private const double ULTIME_A = 0.9110;
        private const double ULTIME_B = 420.57;
        #endregion

		/// <summary>
		/// メッセージ
		/// ログ出力のため、文章はそのまま「ログファイル仕様書」に載せる
		/// 文章を変更したら「ログファイル仕様書」も変更すること
		/// </summary>
		public const string MSG_COMM_TIMEOUT = "通信タイムアウトが発生しました";
		/// <summary>
		/// SetMessage writes these texts to the log, and the same strings also become progress-form
		/// captions. MSG_SEND_UPLOAD_DATA ends in a space. MSG_READ_DATA is joined directly to the
		/// byte count during upload, e.g. the text followed by 244/500.
		/// </summary>
		public const string MSG_COMM_ERROR_RES = "異常応答を受信しました";
		public const string MSG_DOWNLOAD_START = "ダウンロードを開始しました";
		public const string MSG_SEND_VALIDATIONCODE = "認証コード送信";
		public const string MSG_VALIDATIONCODE_OK = "認証OK";
		public const string MSG_GET_PRJ_ID = "プロジェクトID取得";
		public const string MSG_GET_PRJ_ID_CMP = "プロジェクトID取得完了";
		public const string MSG_GET_TASK_ID = "タスクID取得";
		public const string MSG_GET_TASK_ID_CMP = "タスクID取得完了";
		public const string MSG_PRJ_MATCH = "プロジェクトが全て一致しました。ダウンロードを中断します。";
		public const string MSG_INIT_PROJECT = "プロジェクト初期化開始";
		public const string MSG_INIT_PROJECT_CMP = "プロジェクト初期化完了";
		public const string MSG_SYS_RESET = "システムリセット";
		public const string MSG_SYS_RESET_CMP = "システムリセット完了";
		public const string MSG_SEND_INIT_DATA = "初期設定データ送信開始";
		public const string MSG_SEND_INIT_DATA_CMP = "初期設定データ送信完了";
		public const string MSG_SEND_TASK_INFO = "ユーザプログラム情報送信開始";
		public const string MSG_SEND_TASK_INFO_CMP = "ユーザプログラム情報送信完了";
		public const string MSG_SEND_ADR_LIST = "アドレス割付リスト送信開始";
		public const string MSG_SEND_ADR_LIST_CMP = "アドレス割付リスト送信完了";
		public const string MSG_SEND_FLOW_DATA = "ユーザプログラムデータ送信開始";
		public const string MSG_SEND_FLOW_DATA_CMP = "ユーザプログラムデータ送信完了";
		public const string MSG_CREATE_UPLOAD_DATA = "アップロード用データ作成";
		public const string MSG_SEND_UPLOAD_DATA_SIZE = "アップロード用データサイズ送信";
		public const string MSG_SEND_UPLOAD_DATA_SIZE_CMP = "アップロード用データサイズ送信完了";
		public const string MSG_SEND_UPLOAD_DATA = "アップロード用データ送信 ";
		public const string MSG_SEND_UPLOAD_DATA_CMP = "アップロード用データ送信完了";
		public const string MSG_WRITE_FLASH = "Flashメモリ書き込み開始";
		public const string MSG_WRITE_FLASH_CMP = "Flashメモリ書き込み完了";
		public const string MSG_DOWNLOAD_CMP = "ダウンロードが終了しました";
		public const string MSG_ERR_VALIDATION_1 = "認証コードが正しくありません";
		public const string MSG_ERR_VALIDATION_2 = "ダウンロードを実行するには正しい認証コードを入力してください";
		public const string MSG_CLOSE_PRJ = "プロジェクトを閉じます";
		public const string MSG_READ_DATA_SIZE = "データサイズ読み出し";
		public const string MSG_READ_DATA = "データ読み出し";
		public const string MSG_UNZIP = "解凍";
		public const string MSG_CREATE_PRJ_FILE = "プロジェクトファイル作成";
		public const string MSG_OPEN_PRJ = "プロジェクトを開く";
		public const string MSG_OPEN_EDITOR = "ユーザプログラムエディタ起動";
		public const string MSG_OPEN_ALL_PRG = "全プログラムを開く";
		public const string MSG_SAVE_ALL_PRG = "全プログラム保存";
		public const string MSG_CLOSE_EDITOR = "ユーザプログラムエディタを閉じる";
		public const string MSG_COMPILE = "コンパイル実行";
		public const string MSG_SAVE_PRJ = "プロジェクト保存";
		public const string MSG_MOVE_PRJ_FILE = "プロジェクトファイル保存先指定";

		/// <summary>
		/// アップロード時のプログレスバーの間隔
		/// </summary>
		private const int UPLOAD_PROGRESS_INTERVAL = 8;

		/// <summary>
		/// 画面表示用メッセージ
		/// </summary>
		private static class Msg
		{
			/// <summary>
			/// Texts for dialogs, the progress form, the remaining-time label, the
			/// duplicate-request exception and the IP-setting messages passed to
			/// DispMessageSetNX2kIP.
			/// </summary>
			public const string ユーザプログラムを実行しますか = "ユーザプログラムを実行しますか？";
			public const string ユーザプログラム実行確認 = "ユーザプログラム実行確認";
			public const string 進捗 = "進捗";
			public const string キャンセル = "キャンセル";
			public const string アップロードしたプロジェクトファイルの保存先 = "アップロードしたプロジェクトファイルの保存先";
			public const string プロジェクトファイルnx2k = "プロジェクトファイル|*.nx2k";
			public const string リクエストID重複 = "リクエストID重複";
			public const string 残り時間 = "残り時間";
			public const string 通信タイムアウトが発生しました = "通信タイムアウトが発生しました";
			public const string 異常応答を受信しました = "異常応答を受信しました";
			public const string ダウンロードを開始しました = "ダウンロードを開始しました";
			public const string 認証コード送信 = "認証コード送信";
			public const string 認証OK = "認証OK";
			public const string プロジェクトID取得 = "プロジェクトID取得";
			public const string プロジェクトID取得完了 = "プロジェクトID取得完了";
			public const string タスクID取得 = "タスクID取得";
			public const string タスクID取得完了 = "タスクID取得完了";
			public const string プロジェクトが全て一致しましたダウンロードを中断します = "プロジェクトが全て一致しました。ダウンロードを中断します。";
			public const string プロジェクト初期化開始 = "プロジェクト初期化開始";
			public const string プロジェクト初期化完了 = "プロジェクト初期化完了";
			public const string システムリセット = "システムリセット";
			public const string システムリセット完了 = "システムリセット完了";
			public const string 初期設定データ送信開始 = "初期設定データ送信開始";
			public const string 初期設定データ送信完了 = "初期設定データ送信完了";
			public const string ユーザプログラム情報送信開始 = "ユーザプログラム情報送信開始";
			public const string ユーザプログラム情報送信完了 = "ユーザプログラム情報送信完了";
			public const string アドレス割付リスト送信開始 = "アドレス割付リスト送信開始";
			public const string アドレス割付リスト送信完了 = "アドレス割付リスト送信完了";
			public const string ユーザプログラムデータ送信開始 = "ユーザプログラムデータ送信開始";
			public const string ユーザプログラムデータ送信完了 = "ユーザプログラムデータ送信完了";
			public const string アップロード用データ作成 = "アップロード用データ作成";
			public const string アップロード用データサイズ送信 = "アップロード用データサイズ送信";
			public const string アップロード用データサイズ送信完了 = "アップロード用データサイズ送信完了";
			public const string アップロード用データ送信 = "アップロード用データ送信 ";
			public const string アップロード用データ送信完了 = "アップロード用データ送信完了";
			public const string Flashメモリ書き込み開始 = "Flashメモリ書き込み開始";
			public const string Flashメモリ書き込み完了 = "Flashメモリ書き込み完了";
			public const string ダウンロードが終了しました = "ダウンロードが終了しました";
			public const string 認証コードが正しくありません = "認証コードが正しくありません";
			public const string ダウンロードを実行するには正しい認証コードを入力してください = "ダウンロードを実行するには正しい認証コードを入力してください";
			public const string プロジェクトを閉じます = "プロジェクトを閉じます";
			public const string データ読み出し = "データ読み出し";
			public const string 解凍 = "解凍";
			public const string プロジェクトファイル作成 = "プロジェクトファイル作成";
			public const string プロジェクトを開く = "プロジェクトを開く";
			public const string ユーザプログラムエディタ起動 = "ユーザプログラムエディタ起動";
			public const string 全プログラムを開く = "全プログラムを開く";
			public const string 全プログラム保存 = "全プログラム保存";
			public const string ユーザプログラムエディタを閉じる = "ユーザプログラムエディタを閉じる";
			public const string コンパイル実行 = "コンパイル実行";
			public const string プロジェクト保存 = "プロジェクト保存";
			public const string プロジェクトファイル保存先指定 = "プロジェクトファイル保存先指定";
			public const string IPアドレス設定変更 = "IPアドレス設定変更";
			public const string IPアドレス設定変更成功 = "IPアドレス設定変更成功";
			public const string IPアドレス設定変更失敗 = "IPアドレス設定変更失敗";
		}

		/// <summary>
		/// 列挙型
		/// </summary>
		public enum DOWNLOAD_ENDSTATUS
		{ 
			/// <summary>
			/// Final result a caller reads through DownLoad_EndStatus. StartDownLoad sets NONE. The
			/// apply step sets OK, with or without running the flows. CommTimeOut sets TIME_OUT and
			/// CommErrorRes sets ERROR. StopDownLoad or a cancelled code dialog sets STOP.
			/// </summary>
			NONE = 0,
			OK,
			TIME_OUT,
			ERROR,
			STOP
		}

		public enum UPLOAD_ENDSTATUS
		{
			/// <summary>
			/// Upload result. OK is set after the rebuilt project is reopened, TIME_OUT by
			/// CommTimeOut and STOP by UploadErrorEnd. If saving the open project is refused, the
			/// value stays at NONE.
			/// </summary>
			NONE = 0,
			OK,
			TIME_OUT,
			ERROR,
			STOP
		}

		public enum DOWNLOAD_SEL
		{
			/// <summary>
			/// Download plan. DownLoad_GetProjectIDWait leaves INIT_MATCH or INIT_MISMATCH. Before
			/// returning SUCCESS, DownLoad_GetTaskIDWait always replaces it with NONE, BOTH,
			/// FLOW_DATA_I_DL, INIT_DATA_I_DL, INIT_DATA_DL or FLOW_DATA_I. That value picks the
			/// initialisation command, the send chain after the reset and the flash-write code from
			/// SelFlashWriteData.
			/// </summary>
			NONE = 0,		// ダウンロードしない
			INIT_MATCH,		// 初期化のみ
			INIT_MISMATCH,	// 両方初期化
			BOTH,			// 両方ダウンロード
			FLOW_DATA_I_DL,	// フローデータのみ初期化＋ダウンロード
			INIT_DATA_I_DL,	// 初期設定データのみ初期化＋ダウンロード
			INIT_DATA_DL,	// 初期設定データのみダウンロード
			FLOW_DATA_I		// フローデータのみ初期化
		}

		public enum DATA_SEL
		{ 
			/// <summary>
			/// Local data kinds. m_dataSel records the project ID check: FLOW_DATA when every unit
			/// matched, ALL_DATA on any mismatch, and INIT_DATA in one no-flow case. GetDataSel
			/// maps the send kinds to library selectors for DownLoad.
			/// </summary>
			NONE = 0,
			INIT_DATA,
			TASK_INFO,
			ADR_LIST,
			FLOW_DATA,
            UPLOAD_DATA,
            ALL_DATA	// 初期設定、ユーザタスクデータ両方、アドレス割付リスト
		}

		public enum STEP_DOWN_LOAD
		{
			/// <summary>
			/// Download states in order of use. Each send state stores a request and moves to its
			/// _WAIT state, whose BACK result returns to the send state for the next packet, unit
			/// or retry. Which READ_FILE_ states run depends on m_dlSel. STANDBY and WAIT_DOWNLOAD
			/// do nothing.
			/// </summary>
			STANDBY = 0,
			WAIT_DOWNLOAD,
			SEND_VALIDATION_CODE,			// 認証コード送信
			WAIT_VALIDATION_RES,			// 認証コード応答受信待ち
			CHECK_VALIDATION,				// 認証コード確認
			WAIT_CHECK_VALIDATION,			// 認証コード応答受信待ち
			GET_PROJECT_ID,					// プロジェクトID取得
			GET_PROJECT_ID_WAIT,			// プロジェクトID取得確認
			GET_TASK_ID,					// タスクID取得
			GET_TASK_ID_WAIT,				// タスクID取得確認
			INIT_PRJ,						// プロジェクト初期化指令
			INIT_PRJ_WAIT,					// プロジェクト初期化指令確認
			INIT_PRJ_SEND_ADR_LIST,			// 初期化のみのとき、アドレス割付リスト送信
			INIT_PRJ_SEND_ADR_LIST_WAIT,	// 初期化のみのとき、アドレス割付リスト送信確認
			READ_FILE_INIT_DATA,			// 初期設定読み込み
			SYS_RESET,						// システムリセット
			SYS_RESET_WAIT,					// システムリセット確認
			CHECK_STATE,					// システムリセット確認のためのステータス読み出し要求
			CHECK_STATE_WAIT,				// システムリセット確認のためのステータス読み出し確認
			SEND_INIT_DATA,					// 初期設定バイナリデータ送信指令
			SEND_INIT_DATA_WAIT,			// 初期設定用バイナリデータ送信
			READ_FILE_TASK_INFO,			// タスク情報読み込み
			SEND_TASK_INFO,					// タスク情報バイナリデータ送信指令
			SEND_TASK_INFO_WAIT,			// タスク情報用バイナリデータ送信確認
			READ_FILE_ADR_LIST,				// アドレス割付リスト読み込み
			SEND_ADR_LIST,					// アドレス割付リストバイナリデータ送信指令
			SEND_ADR_LIST_WAIT,				// アドレス割付リスト用バイナリデータ送信
			READ_FILE_FLOW_DATA,			// フローチャートバイナリデータ読み込み
			SEND_FLOW_DATA,					// フローチャートバイナリデータ送信指令
			SEND_FLOW_DATA_WAIT,			// フローチャートバイナリデータ送信確認
            CREATE_UPLOAD_DATA,             // アップロードデータ作成
            SEND_UPLOAD_DATA_SIZE,          // アップロードデータサイズ送信
            SEND_UPLOAD_DATA_SIZE_WAIT,     // アップロードデータサイズ送信確認
            SEND_UPLOAD_DATA,               // アップロードデータ送信
            SEND_UPLOAD_DATA_WAIT,          // アップロードデータ送信確認
            WRITE_FLASH,                    // Flash書き込み指令
            WRITE_FLASH_WAIT,               // Flash書き込み指令完了待ち
            DOWNLOAD_REFLECTION,            // ユーザプログラム・ダウンロードデータ反映指令
            DOWNLOAD_REFLECTION_WAIT,       // ユーザプログラム・ダウンロードデータ反映指令完了待ち
            FLOW_TASK_EXE,					// フロータスク実行指令
            FLOW_TASK_EXE_WAIT				// フロータスク実行指令完了待ち
		}

		public enum STEP_SET_VAR
		{
			/// <summary>
			/// Used by SetVar (SET_VAR, SET_VAR_WAIT) and by SetNX2kIP, which starts at SEND_PING.
			/// Each job keeps its own step field of this type.
			/// </summary>
			STANDBY,
			INIT,
			SEND_PING,
			SET_VAR,
			SET_VAR_WAIT
		}

		public enum VAR_KIND
		{
			/// <summary>
			/// Selects the parameter group name in StartSetVar and StartGetVar. StartSetVar has no
			/// name for TEST_CONNECT_KEYWORD, so that kind sends an empty group name.
			/// </summary>
			MAC,
			IP,
			SUBNET_MASK,
			TEST_CONNECT_KEYWORD,		// 接続テストキーワード(ログイン済ならSTOP応答、未ログインならOK応答)
			VALIDATION					// 認証コード書き込み
		}

        public enum STEP_GET_DATE
        {
            STANDBY,
            GET_DATE,
            GET_DATE_WAIT,
        }

        public enum STEP_SET_DATE
        {
            STANDBY,
            SET_DATE,
            SET_DATE_WAIT
        }

		public enum STEP_WRITE_VALIDATION_CODE
		{
			/// <summary>
			/// SEND_CODE sends the code and SEND_CODE_WAIT polls for the reply. A reply ends that
			/// unit's connection and returns the job to STANDBY.
			/// </summary>
			STANDBY,
			SEND_CODE,
			SEND_CODE_WAIT
		}

		public enum STEP_READ_VALIDATION_CODE
		{
			STANDBY,
			GET_CODE_REQ,
			GET_CODE_REQ_WAIT
		}

		public enum STEP_GET_VAR
		{
			STANDBY,
			GET_VAR,
			GET_VAR_WAIT
		}

		public enum STEP_UP_LOAD
		{
			/// <summary>
			/// Upload states, run in this order. Each state does one file step or host callback per
			/// Step call. COMPILE_WAIT repeats until evh_CompileFin reports true.
			/// </summary>
			STANDBY = 0,
			CLOSE_PRJ,
			READ_SIZE,
			READ_SIZE_WAIT,
			READ_DATA,
			READ_DATA_WAIT,
			UNZIP,
			CREATE_PRJ_FILE,
			OPEN_PRJ,
			OPEN_EDITOR,
			OPEN_ALL_PRG,
			SAVE_ALL_PRG,
			CLOSE_EDITOR,
			COMPILE,
			COMPILE_WAIT,
			SAVE_PRJ,
			CLOSE_PRJ2,
			MOVE_PRJ_FILE,
			OPEN_PRJ2
		}

		/// <summary>
		/// Identifies one outstanding request by two values. UnitID is the 1-based unit, which is
		/// the index into m_reqRecv and m_commManager after subtracting 1. ReqID is the request ID
		/// that DataComm returns in REQ_RECV. CheckRecv, DelReq and CommTimeOut all take these two
		/// values.
		/// </summary>
		public struct REQ_ID
		{
			public REQ_ID(int unitID, RequestID reqID)
			{
				UnitID = unitID;
				ReqID = reqID;
			}
			public int UnitID;
			public RequestID ReqID;
		}

		#region デリゲート関数定義
		/// <summary>
		/// Host hooks for the upload rebuild. Each upload step invokes one hook. When the hook a
		/// step needs is null, most steps end the upload through UploadErrorEnd.
		/// </summary>
		public delegate void dlgFunc();
		public dlgFunc evh_OpenAllPrg;
		public dlgFunc evh_SaveAllPrg;
		public dlgFunc evh_CloseEditor;
		public dlgFunc evh_Compile;
		public dlgFunc evh_SavePrj;
		public delegate bool dlgFunc_bool();
		public dlgFunc_bool evh_SaveOpendPrj;
		public delegate bool dlgFunc_bool_bool(bool flag);
		public dlgFunc_bool_bool evh_CloseOpendPrj;
		public dlgFunc_bool evh_CompileFin;
		public delegate void dlgFunc_string_bool(string str, bool flat);
		public dlgFunc_string_bool evh_OpenPrj;
		public EventHandler evh_OpenEditor;
		/// <summary>
		/// Completion and message events. The Start methods assign them with =, which inside the
		/// class replaces every earlier handler with the one just passed.
		/// </summary>
		public event Action<UnitID, bool> CompleteSetNX2kIP;
		public event Action<string, Color> DispMessageSetNX2kIP;
		public event Action<UnitID, bool> CompleteSetVar;
		public event Action<UnitID, bool> CompleteGetVar;
		public delegate string dlgFunc_string_void();
		public dlgFunc_string_void evh_LastOpenProjectPath;
		#endregion

		#endregion

		#region プロパティ
		/// <summary>
		/// Project ID of the local project. DownLoad_GetProjectIDWait compares it element by
		/// element with the two IDs read from each unit. It must therefore hold at least two
		/// entries, unless the all-download flag skips that comparison.
		/// </summary>
		public uint[] PrjID
		{
			get { return m_prjID; }
			set { m_prjID = value; }
		}

		/// <summary>
		/// Project folder read by the binary and XML readers, by CalcDownloadTime and by the
		/// upload-zip creator. Set it before StartDownLoad.
		/// </summary>
		public string PrjPath
		{
			get { return m_prjFolderPath; }
			set { m_prjFolderPath = value; }
		}

		/// <summary>
		/// Last value read by GetVar. StartGetVar clears it to 0, and it stays 0 if the reply
		/// carries no double.
		/// </summary>
		public double GetVar
		{
			get;
			set;
		}

		/// <summary>
		/// Returns 8 bytes. The double's BitConverter bytes are reversed into big-endian order on a
		/// little-endian machine, the last four are moved to the front and the rest are zeroed.
		/// Big-endian bytes b0..b7 become b4 b5 b6 b7 0 0 0 0.
		/// </summary>
		public byte[] GetVarToAddress
		{
			get
			{
				byte[] bytes = BitConverter.GetBytes(GetVar);
				Array.Reverse(bytes);
				Array.Copy(bytes, 4, bytes, 0, 4);
				Array.Clear(bytes, 4, 4);
				return bytes;
			}
		}

		public double MACAdr
		{
			get;
			set;
		}

		public int UnitID_SetVar
		{
			get { return m_unitID_SetVar; }
			set { m_unitID_SetVar = value; }
		}

		public STEP_SET_VAR StepSetVar
		{
			get { return m_stepSetVar; }
			set { m_stepSetVar = value; }
		}

		public int UnitID_GetVar
		{
			get { return m_unitID_GetVar; }
			set { m_unitID_GetVar = value; }
		}

		public STEP_GET_VAR StepGetVar
		{
			get { return m_stepGetVar; }
			set { m_stepGetVar = value; }
		}

		public double Date
		{
			get { return m_date; }
			set { m_date = value; }
		}

		public STEP_SET_DATE StepSetDate
		{
			get { return m_stepSetDate; }
			set { m_stepSetDate = value; }
		}

		public STEP_GET_DATE StepGetDate
		{
			get { return m_stepGetDate; }
			set { m_stepGetDate = value; }
		}

		public DOWNLOAD_ENDSTATUS DownLoad_EndStatus
		{
			get { return m_downLoad_EndStatus; }
			set { m_downLoad_EndStatus = value; }
		}

		public UPLOAD_ENDSTATUS UpLoad_EndStatus
		{
			get { return m_upLoad_EndStatus; }
			set { m_upLoad_EndStatus = value; }
		}

		public STEP_DOWN_LOAD DownLoadStep
		{
			get { return m_step_DownLoad; }
			set { m_step_DownLoad = value; }
		}

		public STEP_UP_LOAD UpLoadStep
		{
			get { return m_step_UpLoad; }
			set { m_step_UpLoad = value; }
		}

		/// <summary>
		/// Delegates to the message log that SetMessage feeds.
		/// </summary>
		public int MessageCounter
		{
			get { return m_logMessage.MessageCounter; }
		}

		public STEP_WRITE_VALIDATION_CODE StepWriteValidationCode
		{
			get { return m_stepWriteValidationCode; }
			set { m_stepWriteValidationCode = value; }
		}

		public STEP_READ_VALIDATION_CODE StepReadValidationCode
		{
			get { return m_stepReadValidationCode; }
			set { m_stepReadValidationCode = value; }
		}

		/// <summary>
		/// Filled by the validation-code read job from the first double of its reply.
		/// </summary>
		public double ReadValidationCode
		{
			get { return m_readValidationCode; }
			set { m_readValidationCode = value; }
		}

		/// <summary>
		/// Owner of the progress forms that StartDownLoad and the upload size step create.
		/// </summary>
		public Form FrmMain
		{
			get { return m_frmMain; }
			set { m_frmMain = value; }
		}

		/// <summary>
		/// When true, the project ID comparison is skipped in favour of full initialisation. Units
		/// with flows get BOTH, SetTPIPAdr patches the initial data and the flow-run prompt is
		/// answered Yes automatically. Skipping the code check is controlled separately by
		/// StartDownLoad's allDownLoad argument.
		/// </summary>
		public bool AllDownloadFlag
		{
			get { return m_allDownloadFlag; }
			set { m_allDownloadFlag = value; }
		}

		/// <summary>
		/// Four bytes copied by SetTPIPAdr into the initial data in all-download mode. The
		/// constructor allocates them zero-filled.
		/// </summary>
		public byte[] AllDownLoad_TPIPAdr
		{
			get { return m_allDownLoad_TPIPAdr; }
			set { m_allDownLoad_TPIPAdr = value; }
		}

		#endregion

		#region 変数定義
		/// <summary>
		/// ユニットIDに対応したコントローラ
		/// </summary>
		private Network.FitCommunicatior[] m_commManager;

		/// <summary>
		/// ダウンロード終了時のステータス
		/// </summary>
		private DOWNLOAD_ENDSTATUS m_downLoad_EndStatus;

		/// <summary>
		/// アップロード終了時のステータス
		/// </summary>
		private UPLOAD_ENDSTATUS m_upLoad_EndStatus;

		/// <summary>
		/// プログレスバー
		/// </summary>
		private UI.FrmProgressBar m_frmProgressBar;

		/// <summary>
		/// メインフォーム
		/// </summary>
		private Form m_frmMain;

		/// <summary>
		/// 残り時間表示の有効フラグ
		/// 通信開始時に有効、通信完了時に無効として通信を行う
		/// 1回目でタイムアウトが起きた場合、2回目以降は表示しないようにするのに使う
		/// </summary>
		private bool m_enableProgressTimeDisp;

		/// <summary>
		/// プロジェクトID
		/// </summary>
		private uint[] m_prjID;

		/// <summary>
		/// プロジェクトフォルダパス
		/// </summary>
		private string m_prjFolderPath;

		/// <summary>
		/// フロータスクデータ
		/// </summary>
		private FlowTaskData[] m_flowTaskData;

		/// <summary>
		/// ダウンロードするデータ
		/// </summary>
		private DATA_SEL m_dataSel;
		/// <summary>
		/// Library selector chosen in DownLoad_InitPrj for the project-initialisation send:
		/// CLEAR_FLOW_DATA or CLEAR_INIT_DATA.
		/// </summary>
		private NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL m_dataSel_initprj;

		/// <summary>
		/// ダウンロードする項目
		/// </summary>
		private DOWNLOAD_SEL m_dlSel;

		/// <summary>
		/// ダウンロード用ステップ
		/// </summary>
		private STEP_DOWN_LOAD m_step_DownLoad;

		/// <summary>
		/// ダウンロード用ラップタイマ
		/// </summary>
		private NX_Fit_Lib.Timer.LTimer m_ltimer_DownLoad;

		/// <summary>
		/// アプリ通信計測用ラップタイマ
		/// </summary>
		private NX_Fit_Lib.Timer.LTimer m_ltimer_Test;

		/// <summary>
		/// アップロード用ステップ
		/// </summary>
		private STEP_UP_LOAD m_step_UpLoad;

		/// <summary>
		/// アップロード用ラップタイマ
		/// </summary>
		private NX_Fit_Lib.Timer.LTimer m_ltimer_UpLoad;

		/// <summary>
		/// パラメータ設定値
		/// </summary>
		private double m_SetVar_Value;
        /// <summary>
        /// IP configurations for StartSetNX2kIP, indexed by unit ID − 1. Each unit's request
        /// carries this unit's mask plus every entry's IP.
        /// </summary>
        private NX_Fit_Lib.Network.NX2KIPConfig[] m_SetNX2kIP_Value;
		/// <summary>
		/// Shared between jobs. SetVar uses it as the target unit, and SetNX2kIP uses it as a
		/// cursor stepping from 1 upward.
		/// </summary>
		private int m_unitID_SetVar;
		/// <summary>
		/// Parameter group name sent with a set request. StartSetNX2kIP always sets it to the
		/// subnet-mask group.
		/// </summary>
		private string m_paramName_SetVar;

		/// <summary>
		/// MACアドレスセット用ステップ
		/// </summary>
		private STEP_SET_VAR m_stepSetVar;

		/// <summary>
		/// Pending request of the current set job. SetVar and SetNX2kIP share it, together with
		/// m_ltimer_SetVar, which the validation-code write also starts.
		/// </summary>
		private REQ_ID m_setVar_ReqID;

		/// <summary>
		/// MACアドレスセット用ラップタイマ
		/// </summary>
		private NX_Fit_Lib.Timer.LTimer m_ltimer_SetVar;

        /// <summary>
        /// ＩＰアドレスセット用ステップ
        /// </summary>
        private STEP_SET_VAR m_stepSetNX2kIP;

		/// <summary>
		/// パラメータ読み出し種類
		/// </summary>
		private VAR_KIND m_varGetKind;

		/// <summary>
		/// 読み出しユニットID
		/// </summary>
		private int m_unitID_GetVar;

		/// <summary>
		/// パラメータ名称
		/// </summary>
		private string m_paramName_GetVar;

		/// <summary>
		/// MACアドレス読み出し用ステップ
		/// </summary>
		private STEP_GET_VAR m_stepGetVar;

		/// <summary>
		/// Pending read request of GetVar. Its timer m_ltimer_GetVar is also started by the
		/// validation-code read.
		/// </summary>
		private REQ_ID m_getVar_ReqID;

		/// <summary>
		/// MACアドレス読み出し用ラップタイマ
		/// </summary>
		private NX_Fit_Lib.Timer.LTimer m_ltimer_GetVar;

		/// <summary>
		/// 認証コード変数
		/// </summary>
		private STEP_WRITE_VALIDATION_CODE m_stepWriteValidationCode;

		/// <summary>
		/// Target unit and numeric code captured by StartWriteValidationCode and sent on the next
		/// Step call.
		/// </summary>
		private int m_unitID_WriteValidationCode;
		private double m_writeValidationCode;

		private REQ_ID m_writeValidationCode_ReqID;

		private STEP_READ_VALIDATION_CODE m_stepReadValidationCode;

		/// <summary>
		/// Target unit of the validation-code read and the first value of its reply.
		/// </summary>
		private int m_unitID_ReadValidationCode;
		private double m_readValidationCode;

		private REQ_ID m_readValidationCode_ReqID;

		/// <summary>
		/// 日時設定、取得変数
		/// </summary>
		private STEP_SET_DATE m_stepSetDate;

		/// <summary>
		/// One request per unit for the date write. SetDate_SetDateWait needs all of them answered.
		/// </summary>
		private REQ_ID[] m_setDate_ReqID;

		private NX_Fit_Lib.Timer.LTimer m_ltimer_SetDate;

		/// <summary>
		/// Value to write for SetDate. After GetDate, it instead holds the value read from unit 1.
		/// </summary>
		private double m_date;

		/// <summary>
		/// 日時設定、取得変数
		/// </summary>
		private STEP_GET_DATE m_stepGetDate;

		/// <summary>
		/// Pending date read; it is only ever sent to unit 1.
		/// </summary>
		private REQ_ID m_getDate_ReqID;

		private NX_Fit_Lib.Timer.LTimer m_ltimer_GetDate;

		/// <summary>
		/// 受信リスト
		/// </summary>
		private List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>[] m_reqRecv;

		/// <summary>
		/// 読み込んだ初期設定データ
		/// </summary>
		private byte[][] m_initData_Bin;

		/// <summary>
		/// ダウンロードするユニット数
		/// </summary>
		private int m_download_UnitCnt;

		/// <summary>
		/// ダウンロード残りデータサイズ
		/// </summary>
		private int m_download_DataCnt;

		/// <summary>
		/// ダウンロードする先頭アドレス
		/// </summary>
		private uint m_download_Adr;

		/// <summary>
		/// 読み込んだフロータスク情報データ
		/// </summary>
		private byte[] m_taskInfoBinData;

		/// <summary>
		/// 読み込んだアドレス割付リストデータ
		/// </summary>
		private byte[][] m_stepIDListBinData;

		/// <summary>
		/// 読み込んだフローチャートバイナリデータ
		/// </summary>
		private byte[][] m_flowBinData;

		/// <summary>
		/// プロジェクトID取得用ID
		/// </summary>
		private REQ_ID[] m_getPrjID_ReqID;

		/// <summary>
		/// タスクID取得用ID
		/// </summary>
		private REQ_ID m_getTaskID_ReqID;

		/// <summary>
		/// プロジェクト初期化指令用ID
		/// </summary>
		private REQ_ID[] m_initPrj_ReqID;

		/// <summary>
		/// ダウンロード情報送信用ID
		/// </summary>
		private REQ_ID m_downLoad_ReqID;

		/// <summary>
		/// 情報リードコマンド送信用ID
		/// </summary>
		private REQ_ID m_upLoad_ReqID;

		/// <summary>
		/// システムリセット指令用ID
		/// </summary>
		private REQ_ID[] m_sysReset_ReqID;

		/// <summary>
		/// ユニットマネージャ状態通知用ID
		/// </summary>
		private REQ_ID m_checkState_ReqID;

		/// <summary>
		/// 認証コード用ID
		/// </summary>
		private REQ_ID m_validation_ReqID;

		/// <summary>
		/// フロータスク実行指令用ID
		/// </summary>
		private REQ_ID[] m_flowExe_ReqID;

		/// <summary>
		/// プロジェクトパスのIDを制御装置へ送信するID
		/// </summary>
		private REQ_ID m_sendPrjID_ReqID;

		/// <summary>
		/// Flashメモリ書き込み指令用ID
		/// </summary>
		private REQ_ID m_writeFlash_ReqID;

        /// <summary>
        /// ダウンロード反映指令用ID
        /// </summary>
        private REQ_ID m_dlReflection_ReqID;

		/// <summary>
		/// ユニット数
		/// </summary>
		private int m_unitNum;

		/// <summary>
		/// 通信で取得した装置情報
		/// </summary>
		private UnitInfo[] m_unitInfo_Real;

		/// <summary>
		/// アクセス制御用オブジェクト
		/// </summary>
		private object m_syncObject_ReqRecv;

		/// <summary>
		/// ログメッセージ
		/// </summary>
		private Log.LogMessage m_logMessage;

		/// <summary>
		/// 認証コード入力状態
		/// </summary>
		private int m_validationInput;
		/// <summary>
		/// Holds the code last sent; it is saved to disk only when the device accepts it.
		/// m_validationUnitID is the unit that receives and checks the code, and StartDownLoad sets
		/// it to 1.
		/// </summary>
		private string m_validationCode;
		private int m_validationUnitID;

		/// <summary>
		/// システムリセット後のユニットマネージャ状態確認（20秒）用ラップタイマ
		/// </summary>
		private NX_Fit_Lib.Timer.LTimer m_ltimerDownload;

		/// <summary>
		/// ダウンロード時間計算用データサイズ
		/// </summary>
		private int m_initDataSize;
		/// <summary>
		/// Per-kind byte counts fed to the download estimate. m_uploadDataSize is reused by the
		/// upload path to hold the backup size read from the device.
		/// </summary>
		private int m_taskInfoBinDataSize;
		private int m_stepIDListBinDataSize;
		private int m_flowBinDataSize;
		private long m_uploadDataSize;
		/// <summary>
		/// Estimated total download time and upload time, on the same lap-timer scale as
		/// m_ltimer_Test.
		/// </summary>
		private double m_downloadTime;
		private double m_uploadTime;

		/// <summary>
		/// アップロード用変数
		/// </summary>
		private string m_upload_FilePath_zip;
		private string m_upload_FolderPath_unzip;
		private string m_upload_FilePath_prj;
		/// <summary>
		/// Device address of the next upload read: 0 for the size, then 4 plus the bytes already
		/// read.
		/// </summary>
		private int m_upload_TopAdr;
		/// <summary>
		/// Bytes of the download zip already acknowledged. m_sendUploadDataSize is the size of the
		/// last chunk sent.
		/// </summary>
		private long m_upload_zipFileOffset;
		private long m_sendUploadDataSize;
		/// <summary>
		/// Path of the zip created by CalcDownloadTime; it is set only when upload data is
		/// requested.
		/// </summary>
		private string m_zipFilePath;
		private bool m_download_UploadDataFlag;
		/// <summary>
		/// Upload bytes read so far, and the byte count requested by the last read.
		/// </summary>
		private int m_readUploadDataCnt;
		private int m_readUploadDataReqNum;
		/// <summary>
		/// Project path captured before the upload closes the open project; it becomes the save
		/// dialog's starting folder.
		/// </summary>
		private string m_lastOpenProjectPath_old;
		private string m_upload_PrjName;
		/// <summary>
		/// Filled with the whole zip by the CREATE_UPLOAD_DATA state.
		/// </summary>
		private byte[] m_uploadDataBuff;

		/// <summary>
		/// 一括ダウンロード用変数
		/// </summary>
		private bool m_allDownloadFlag;
		private byte[] m_allDownLoad_TPIPAdr;

		/// <summary>
		/// タスクID取得用変数
		/// </summary>
		private List<uint[]> m_taskIDList;
		/// <summary>
		/// Page number for TASK_ID_LIST requests, starting at 1, and the unit being queried.
		/// m_taskIDList accumulates IDs across pages of one unit.
		/// </summary>
		private int m_taskIDCnt;
		private int m_unitID_GetTaskID;

		#endregion

		#region 構造体定義
		#endregion

		#region コンストラクタ
		// 各ユニットのログをとるインデックス
		private int m_index = -1;
		/// <summary>
		/// An index of 0 or more marks one of several loaders writing in parallel; SetMessage
		/// prefixes every log message with it.
		/// </summary>
		public Loader(int index)
		{
			m_index = index;	
			ConstructorFunc();
		}
	
		// インデックスがないときを使う
		public Loader()
		{
			m_index = -1;	// 並列書き込みの場合、ユニット番号（0〜）、1ユニット書き込みは-1
			ConstructorFunc();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private void ConstructorFunc()
		{
			// Creates everything that must exist before Init: the lock object, message log, timers
			// and idle steps. m_reqRecv is left for Init because its size depends on the
			// communicator array.
			m_allDownLoad_TPIPAdr = new byte[4];

			m_syncObject_ReqRecv = new object();

			m_logMessage = new Log.LogMessage();

			m_ltimer_DownLoad = new NX_Fit_Lib.Timer.LTimer();
			m_ltimer_UpLoad = new NX_Fit_Lib.Timer.LTimer();
			m_ltimer_Test = new NX_Fit_Lib.Timer.LTimer();

			m_stepSetVar = STEP_SET_VAR.STANDBY;
			m_ltimer_SetVar = new NX_Fit_Lib.Timer.LTimer();

			m_stepGetVar = STEP_GET_VAR.STANDBY;
			m_ltimer_GetVar = new NX_Fit_Lib.Timer.LTimer();

			m_stepSetDate = STEP_SET_DATE.STANDBY;
			m_ltimer_SetDate = new NX_Fit_Lib.Timer.LTimer();

			m_stepGetDate = STEP_GET_DATE.STANDBY;
			m_ltimer_GetDate = new NX_Fit_Lib.Timer.LTimer();

			m_stepWriteValidationCode = STEP_WRITE_VALIDATION_CODE.STANDBY;

			m_stepReadValidationCode = STEP_READ_VALIDATION_CODE.STANDBY;

            m_ltimerDownload = new NX_Fit_Lib.Timer.LTimer();
		}
		#endregion

		#region 外部コール関数
		/// <summary>
		/// 初期化  20100713
		/// </summary>
		/// <param name="commManager">コントローラ</param>
		public void Init(ref Network.FitCommunicatior[] commManager)
		{
			// Stores the communicator array, indexed by unit ID − 1, and allocates one
			// request-list slot per communicator. The lists themselves stay null until a Start
			// method creates them; RecvEvh checks for null before using them.
			m_commManager = commManager;
			m_reqRecv = new List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>[m_commManager.Length];

			for (int i = 0; i < m_commManager.Length; ++i)
			{
				// Registers RecvEvh and ErrorEvh under the class name for the selectors from
				// CommDataSel.
				m_commManager[i].SetCallBack(this.GetType().Name, new NX_Fit_Lib.Network.BaseCommunicator.delgCommRecvEventHandler(RecvEvh), new NX_Fit_Lib.Network.BaseCommunicator.delgCommErrEventHandler(ErrorEvh), CommDataSel());
			}

			// Leaves the download, upload, set and get machines idle. The date, validation and IP
			// steps keep the values from the constructor or earlier runs.
			m_step_DownLoad = STEP_DOWN_LOAD.STANDBY;
			m_step_UpLoad = STEP_UP_LOAD.STANDBY;
			m_stepSetVar = STEP_SET_VAR.STANDBY;
			m_stepGetVar = STEP_GET_VAR.STANDBY;
        }
        /// <summary>
        /// 受信コールバックで受信するデータを管理モードで受信するように設定
        /// </summary>
        /// <returns>受信用データのリスト</returns>
        private NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL[] CommDataSel()
        {
            // Lists every selector that the methods below pass to DataComm.
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL[] retDataSel = new NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL[] {
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.INIT_DATA,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.PRJ_ID,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.TASK_INFO,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.TASK_ID_LIST,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.STEP_ID_LIST,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.FLOW_DATA,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.CLEAR_FLOW_DATA,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.FLASH,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.CLEAR_INIT_DATA,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.CLEAR_FLOW_DATA,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.DL_REFLECTION,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.FLOW_EXE,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.SYS_RESET,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.RUN_STATE,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.MONITOR_DATA,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.MANU_OPE,
				NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.UPLOAD_DATA
            };
            return retDataSel;
        }
		#endregion
		#region メイン関数
		/// <summary>
		/// Advances every machine once. Each wait state only polls CheckRecv and its lap timer and
		/// returns, so the caller must call Step repeatedly. States that show a dialog or message
		/// box block this call until it closes.
		/// </summary>
		public void Step()
		{
            Step_DownLoad();
			// Placed between download and upload so the remaining-time text refreshes even while a
			// wait state is idle.
			DispDownloadTime();
            Step_UpLoad();
            Step_SetVar();
            Step_GetVar();
            Step_WriteValidationCode();
            Step_ReadValidationCode();
            Step_SetDate();
            Step_GetDate();
            Step_SetNX2kIP();
        }
        #endregion

        #region ダウンロード関連
        /// <summary>
        /// Starts a download only when both the download and upload machines are idle; otherwise
        /// the call does nothing. unitNum must not exceed the communicator count, because one
        /// request list per unit is recreated here. downloadUploadData adds the zipped project for
        /// later upload, and allDownLoad skips straight to the project ID read.
        /// </summary>
        public void StartDownLoad(int unitNum, bool downloadUploadData, int allDownload_Index, bool allDownLoad)
        {
            if (m_step_DownLoad == STEP_DOWN_LOAD.STANDBY && m_step_UpLoad == STEP_UP_LOAD.STANDBY)
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("StartDownLoad UnitNum="+unitNum);
                m_unitNum = unitNum;
                m_downLoad_EndStatus = DOWNLOAD_ENDSTATUS.NONE;
                // m_validationInput tracks where the code comes from. 0 means try the saved file
                // first. 1 means the user typed it in the dialog. 2 means the saved code was
                // rejected and the dialog must be shown. Unit 1 receives and checks the code.
                m_validationInput = 0;
                m_validationUnitID = 1;
                m_download_UploadDataFlag = downloadUploadData;
                SetMessage(MSG_DOWNLOAD_START);

                // Enables the remaining-time text. The upload path creates its own form with this
                // display disabled.
                m_enableProgressTimeDisp = true;
                m_frmProgressBar = new UI.FrmProgressBar(true);
                m_frmProgressBar.Owner = m_frmMain;
                m_frmProgressBar.FormName = Msg.進捗;
                m_frmProgressBar.Message = MSG_SEND_VALIDATIONCODE;// 認証コード送信中
                m_frmProgressBar.ButtonMessage = Msg.キャンセル;
                m_frmProgressBar.Progress = 0;
                m_frmProgressBar.ProgressStep = 1;
                m_frmProgressBar.Show();

                // Besides computing the estimate, this reads every binary file into the fields
                // used later. With upload data, it also creates the zip at m_zipFilePath, which is
                // why every exit path of the download deletes that file.
                CalcDownloadTime(allDownload_Index);

                // Starts the elapsed clock that DispDownloadTime compares with m_downloadTime and
                // that the console timing lines print.
                m_ltimer_Test.Start();

                // New lists drop entries left from a previous job. RecvEvh ignores replies whose
                // request ID is not in the list.
                lock (m_syncObject_ReqRecv)
                {
                    for (int i = 0; i < unitNum; ++i)
                        m_reqRecv[i] = new List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>();
                }
                // All-download skips the code check and starts at the project ID read.
                if (allDownLoad)
                {
					m_step_DownLoad = STEP_DOWN_LOAD.GET_PROJECT_ID;
				}
				else
				{
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_VALIDATION_CODE;
				}
			}
		}

		/// <summary>
		/// Stops a running download from outside. It deletes the upload zip, empties every request
		/// list and sets STOP. Replies arriving later find no matching request, and RecvEvh ignores
		/// them. The progress form is not touched.
		/// </summary>
		public void StopDownLoad()
		{
			if (m_step_DownLoad != STEP_DOWN_LOAD.STANDBY)
			{
                DeleteUpdateDataZipFile();
				DelAllReq();
				m_step_DownLoad = STEP_DOWN_LOAD.STANDBY;
				m_downLoad_EndStatus = DOWNLOAD_ENDSTATUS.STOP;
			}
		}

        /// <summary>
        /// Runs one state of the download per call. ret starts as SUCCESS, so states that return no
        /// code never trigger the ERROR check at the bottom. The helpers report time-outs and error
        /// replies themselves through CommTimeOut and CommErrorRes.
        /// </summary>
        private void Step_DownLoad()
        {
            // 何度もエラーメッセージを出したくないので、エラー発生と同時にダウンロードをキャンセルにしてしまわない
            int ret = SUCCESS;

            switch (m_step_DownLoad)
            {
                #region 認証コード送信
                case STEP_DOWN_LOAD.SEND_VALIDATION_CODE:
				// Gets the code from the saved file, or from the dialog when there is no saved
				// code or it was rejected, then sends it to unit m_validationUnitID.
				string code = "";
				bool okFlag = false;
				if (m_validationInput == 0)
				{
					// A missing or unreadable code file makes LoadLastValidationCode return false,
					// which falls through to the dialog.
					okFlag = LoadLastValidationCode(out code);
				}
				if (!okFlag)
				{
					string val = (m_validationInput == 1 ? m_validationCode : "");
					// Pausing the elapsed clock keeps time spent in the modal dialog out of the
					// remaining-time estimate.
					m_ltimer_Test.Pause();

					Frm_ValidationCode frm = new Frm_ValidationCode(val);
					frm.ShowDialog();

					// Cancelling ends the download with STOP and closes the progress form.
					if (!frm.OKFlag)
					{
						DeleteUpdateDataZipFile();
						SetProgress(MSG_PRJ_MATCH, PROGRESS_STEP * 10);
						m_frmProgressBar.CloseReq();
						m_downLoad_EndStatus = DOWNLOAD_ENDSTATUS.STOP;
						m_step_DownLoad = STEP_DOWN_LOAD.STANDBY;
					} 
					m_ltimer_Test.Start();
							
					// Also reached after a cancel; the STANDBY check below then skips the send.
					code = frm.Code;
					m_validationInput = 1;
				}
						
				if(m_step_DownLoad != STEP_DOWN_LOAD.STANDBY)
				{
					m_validationCode = code;
					// DownLoad_SendValidationCode always returns SUCCESS, so the state always
					// moves to the reply wait.
					ret = DownLoad_SendValidationCode(m_validationUnitID, code);

					if (ret == SUCCESS)
					{
						SetMessage(MSG_SEND_VALIDATIONCODE);
						Console.WriteLine("認証コード送信 : " + m_ltimer_Test.GetLapsedTime());

						m_step_DownLoad = STEP_DOWN_LOAD.WAIT_VALIDATION_RES;
					}
				}
				
				break;
            #endregion
			#region 認証コード応答受信待ち
			// Only the write reply is checked here. An error reply or time-out ends the download
			// through ret == ERROR.
			case STEP_DOWN_LOAD.WAIT_VALIDATION_RES:
				ret = DownLoad_WaitValidationCode();

				// どれか1つでも認証確認を行う
				if (ret == SUCCESS)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.CHECK_VALIDATION;
				}

				break;
			#endregion
			#region 認証コード検証
			// Reads the unit's code status back through a monitor request.
			case STEP_DOWN_LOAD.CHECK_VALIDATION:
				ret = DownLoad_CheckValidation(m_validationUnitID);

				if (ret == SUCCESS)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.WAIT_CHECK_VALIDATION;
				}
				break;
			#endregion
			#region 認証コード検証確認
			case STEP_DOWN_LOAD.WAIT_CHECK_VALIDATION:

				ret = DownLoad_WaitCheckValidation();
				if (ret == SUCCESS)
				{
					SetMessage(MSG_VALIDATIONCODE_OK);
					Console.WriteLine("認証OK : " + m_ltimer_Test.GetLapsedTime());

					// ここの位置じゃないとプロジェクトが一致したら100％いってしまう
					SetProgress(MSG_VALIDATIONCODE_OK, PROGRESS_STEP);
							
					m_step_DownLoad = STEP_DOWN_LOAD.GET_PROJECT_ID;
				}
				else if (ret == BACK)
				{
					// After a rejected saved code (input 0), the value switches to 2, so the next
					// pass opens an empty dialog. After a rejected typed code (1), it stays 1 and
					// the dialog reopens with the previous text. Both cases loop back and send
					// again.
					if (m_validationInput == 0)
					{
						m_validationInput = 2;
					}
                    m_step_DownLoad = STEP_DOWN_LOAD.SEND_VALIDATION_CODE;
                }
                break;
            #endregion

            #region プロジェクトID取得
            // Asks every unit at once for its identity data. The all-download path enters the
            // machine here.
            case STEP_DOWN_LOAD.GET_PROJECT_ID:
                ret = DownLoad_GetProjectID();
                if (ret == SUCCESS)
                {
                    SetMessage(MSG_GET_PRJ_ID);
                    Console.WriteLine("プロジェクトID取得 : " + m_ltimer_Test.GetLapsedTime());
                    SetProgress(MSG_GET_PRJ_ID, 0);
                    m_step_DownLoad = STEP_DOWN_LOAD.GET_PROJECT_ID_WAIT;
                }
                break;
            #endregion
            #region プロジェクトID取得確認
            case STEP_DOWN_LOAD.GET_PROJECT_ID_WAIT:
                ret = DownLoad_GetProjectIDWait();
                if (ret == SUCCESS)
                {
                    SetMessage(MSG_GET_PRJ_ID_CMP);
                    Console.WriteLine("プロジェクトID取得完了 : " + m_ltimer_Test.GetLapsedTime());
                    SetProgress(MSG_GET_PRJ_ID_CMP, PROGRESS_STEP);

					// 転送先がフロータスクをもっているかチェック
					// 持っていない場合はタスク初期化
					// 持っていた場合は、タスクIDとタスクデータのタスクIDを比較
					// 不一致であれば初期化、一致していれば初期化しない
					// 20100707 さらにダウンロード処理も省く
					m_taskIDCnt = 1;
					// Task IDs are then read page by page (m_taskIDCnt) and unit by unit
					// (m_unitID_GetTaskID), starting from page 1 of unit 1 with an empty list.
					m_unitID_GetTaskID = 1;
					m_taskIDList = new List<uint[]>();
					m_step_DownLoad = STEP_DOWN_LOAD.GET_TASK_ID;
				}
				break;
			#endregion
			#region フロータスクID取得
			case STEP_DOWN_LOAD.GET_TASK_ID:
				DownLoad_GetTaskID();
				// The return of DownLoad_GetTaskID is not checked; the wait state handles
				// time-outs. Each entry into GET_TASK_ID also rereads the flow task XML files.
				m_step_DownLoad = STEP_DOWN_LOAD.GET_TASK_ID_WAIT;
				SetMessage(MSG_GET_TASK_ID);
				Console.WriteLine("タスクID取得 : " + m_ltimer_Test.GetLapsedTime());
				SetProgress(MSG_GET_TASK_ID, 0);
				break;
			#endregion
			#region フロータスクID取得確認
			case STEP_DOWN_LOAD.GET_TASK_ID_WAIT:
				ret = DownLoad_GetTaskIDWait();
				// On SUCCESS, m_dlSel holds the final plan. NONE means every examined unit already
				// holds the same content, so nothing is sent.
				if (ret == SUCCESS)
				{
					// 初期設定＋フロー、 or フロー のとき
					if (m_dlSel != DOWNLOAD_SEL.NONE)
					{
						NX_Fit_Lib.Log.Logger.LogFileWrite("ダウンロードする");

						SetMessage(MSG_GET_TASK_ID_CMP);
						Console.WriteLine("タスクID取得完了 : " + m_ltimer_Test.GetLapsedTime());

						// プロジェクト初期化指令
						SetMessage(MSG_INIT_PROJECT);
						Console.WriteLine("プロジェクト初期化開始 : " + m_ltimer_Test.GetLapsedTime());
						SetProgress(MSG_INIT_PROJECT, 0);
						m_download_UnitCnt = 0;
						m_step_DownLoad = STEP_DOWN_LOAD.INIT_PRJ;
					}
					else
					{
						NX_Fit_Lib.Log.Logger.LogFileWrite("ダウンロードしない");

						// Finishes without changing DownLoad_EndStatus, which stays NONE. The step
						// returning to STANDBY marks the end.
						DeleteUpdateDataZipFile();

						SetMessage(MSG_PRJ_MATCH);
						Console.WriteLine("プロジェクトが全て一致しました。ダウンロードを中断します。 : " + m_ltimer_Test.GetLapsedTime());
						SetProgress(MSG_PRJ_MATCH, PROGRESS_STEP * 10);
						m_frmProgressBar.CloseReq();
						SetMessage(MSG_DOWNLOAD_CMP);
						m_step_DownLoad = STEP_DOWN_LOAD.STANDBY;
					}
				}
				else if (ret == BACK)
				{
					// BACK requests either the next page of the same unit or page 1 of the next
					// unit, as DownLoad_GetTaskIDWait set up.
					m_step_DownLoad = STEP_DOWN_LOAD.GET_TASK_ID;
				}
				break;
			#endregion
			#region プロジェクト初期化指令
			// Initialisation is sent to one unit per pass, starting at unit index 0. The wait
			// returns BACK until every unit has answered.
			case STEP_DOWN_LOAD.INIT_PRJ:
				ret = DownLoad_InitPrj();
				if (ret == SUCCESS)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.INIT_PRJ_WAIT;
				}
				break;
			#endregion
			#region プロジェクト初期化指令確認
			case STEP_DOWN_LOAD.INIT_PRJ_WAIT:
				ret = DownLoad_InitPrjWait();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite(MSG_INIT_PROJECT_CMP);

					SetMessage(MSG_INIT_PROJECT_CMP);
					Console.WriteLine("プロジェクト初期化完了 : " + m_ltimer_Test.GetLapsedTime());
					SetProgress(MSG_INIT_PROJECT_CMP, PROGRESS_STEP);

					// システムリセット
					m_download_UnitCnt = 0;
					// All units are then reset together.
					m_step_DownLoad = STEP_DOWN_LOAD.SYS_RESET;
				}
				else if (ret == BACK)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.INIT_PRJ;
				}
				break;
			#endregion

			#region システムリセット
			// The reset goes to every unit in one pass. ERROR from a failed DataComm aborts the
			// download.
			case STEP_DOWN_LOAD.SYS_RESET:
				ret = DownLoad_SysReset();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite(MSG_SYS_RESET);

					SetMessage(MSG_SYS_RESET);
					Console.WriteLine("システムリセット : " + m_ltimer_Test.GetLapsedTime());
					SetProgress(MSG_SYS_RESET, 0);
					m_step_DownLoad = STEP_DOWN_LOAD.SYS_RESET_WAIT;
				}
				break;
			#endregion
			#region システムリセット確認
			case STEP_DOWN_LOAD.SYS_RESET_WAIT:
				ret = DownLoad_SysResetWait();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite(MSG_SYS_RESET_CMP);
					m_step_DownLoad = STEP_DOWN_LOAD.CHECK_STATE;
					m_download_UnitCnt = 0;
					// m_ltimerDownload times the whole state polling that follows, separately from
					// the per-request timer. Repeated state reads therefore share one 20 s budget.
					m_ltimerDownload.Start();
				}
				break;
			#endregion
			#region システムリセット確認のためのステータス読み出し要求
			// Reads the unit-manager state of unit index m_download_UnitCnt.
			case STEP_DOWN_LOAD.CHECK_STATE:
				ret = DownLoad_CheckState();
				if (ret == SUCCESS)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.CHECK_STATE_WAIT;
				}
				break;
			#endregion
			#region システムリセット確認のためのステータス読み出し確認
			// Waits for the reset to show in the unit-manager state. The plan then picks the first
			// data to send.
			case STEP_DOWN_LOAD.CHECK_STATE_WAIT:
				ret = DownLoad_CheckStateWait();
				if (ret == SUCCESS)
				{
					// プロジェクト不一致ダウンロード and 初期設定＋フローのとき
					// プロジェクト不一致ダウンロード and フローのみのとき
					// プロジェクト一致ダウンロード and 初期設定＋フローのとき
					if (m_dlSel == DOWNLOAD_SEL.BOTH ||
						m_dlSel == DOWNLOAD_SEL.FLOW_DATA_I_DL ||
						m_dlSel == DOWNLOAD_SEL.INIT_DATA_DL ||
						m_dlSel == DOWNLOAD_SEL.FLOW_DATA_I)
					{
						// These plans first send a zero-filled 8-byte buffer per unit through the
						// normal list-send path, before any real data.
						m_stepIDListBinData = new byte[m_unitNum][];

						for (int i = 0; i < m_unitNum; ++i)
						{
							m_stepIDListBinData[i] = new byte[8];
						}

						// 未処理ならアドレス割り付けデータを送ってフローまで行くはず
						m_step_DownLoad = STEP_DOWN_LOAD.INIT_PRJ_SEND_ADR_LIST;
					}
					// プロジェクト不一致ダウンロード and 初期設定のみのとき
					else
					{
						NX_Fit_Lib.Log.Logger.LogFileWrite("CHECK_STATE_WAIT 初期設定のみ 初期化＋ダウンロード");
						// INIT_DATA_I_DL, the only other plan that reaches this state, goes
						// straight to the initial data.
						m_step_DownLoad = STEP_DOWN_LOAD.READ_FILE_INIT_DATA;
					}
					m_download_UnitCnt = 0;

					SetMessage(MSG_SYS_RESET_CMP);
					Console.WriteLine("システムリセット完了 : " + m_ltimer_Test.GetLapsedTime());
					SetProgress(MSG_SYS_RESET_CMP, PROGRESS_STEP);
				}
				else if (ret == BACK)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.CHECK_STATE;
				}
				break;
			#endregion

			#region アドレス割付リスト送信指令
			case STEP_DOWN_LOAD.INIT_PRJ_SEND_ADR_LIST:
				ret = DownLoad_SendAdrList();
				if(ret == SUCCESS)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.INIT_PRJ_SEND_ADR_LIST_WAIT;
				}
				break;
			#endregion
			#region アドレス割付リスト送信確認
			// Sends the placeholder lists one unit at a time, then routes by plan.
			case STEP_DOWN_LOAD.INIT_PRJ_SEND_ADR_LIST_WAIT:
				ret = DownLoad_SendAdrListWait();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite(MSG_SEND_ADR_LIST_CMP);

					SetMessage(MSG_SEND_ADR_LIST_CMP);
					Console.WriteLine("アドレス割付リスト送信完了 : " + m_ltimer_Test.GetLapsedTime());
					SetProgress(MSG_SEND_ADR_LIST_CMP, PROGRESS_STEP);
					// FLOW_DATA_I_DL continues with task info and flow data. BOTH and INIT_DATA_DL
					// continue with initial data. FLOW_DATA_I, the only other plan reaching this
					// state, goes straight to the flash write.
					m_download_UnitCnt = 0;

					// プロジェクト不一致ダウンロード and フローのみのとき
					if (m_dlSel == DOWNLOAD_SEL.FLOW_DATA_I_DL)
					{
						NX_Fit_Lib.Log.Logger.LogFileWrite("フローデータ送信へ");
						m_step_DownLoad = STEP_DOWN_LOAD.READ_FILE_TASK_INFO;
					}
					// プロジェクト不一致ダウンロード and 初期設定＋フローのとき
					// プロジェクトに変更ありのダウンロード and 初期設定のみのとき
					else if (m_dlSel == DOWNLOAD_SEL.BOTH ||
								m_dlSel == DOWNLOAD_SEL.INIT_DATA_DL)
					{
						NX_Fit_Lib.Log.Logger.LogFileWrite("初期設定送信へ");
						m_step_DownLoad = STEP_DOWN_LOAD.READ_FILE_INIT_DATA;
					}
					// プロジェクト不一致初期化のとき
					// プロジェクト不一致ダウンロード and 初期設定のみのとき
					// プロジェクト不一致ダウンロード and フローのみのとき
					// プロジェクト一致ダウンロード and 初期設定＋フローのとき
					// プロジェクト一致ダウンロード and フローのみのとき
					// プロジェクトに変更ありのダウンロード and 初期設定のみのとき
					else
					{
						NX_Fit_Lib.Log.Logger.LogFileWrite("フラッシュ書き込みへ");
						m_step_DownLoad = STEP_DOWN_LOAD.WRITE_FLASH;
					}
				}
				else if (ret == BACK)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.INIT_PRJ_SEND_ADR_LIST;
				}
				break;
			#endregion

			#region 初期設定読み込み
			case STEP_DOWN_LOAD.READ_FILE_INIT_DATA:

					// Reads the initial data of all units. m_download_UnitCnt is 0 on every path
					// into this state.
					FileIO.InitBinaryReader.ReadFileInitBinData(m_prjFolderPath);
					ret = FileIO.InitBinaryReader.GetFileInitBinData(ref m_initData_Bin);
					if (ret == SUCCESS)
					{
						if (m_allDownloadFlag)
						{
							// In all-download mode, only the buffer at the current counter, unit
							// index 0, gets the TP IP address.
							SetTPIPAdr(ref m_initData_Bin[m_download_UnitCnt]);
						}

						NX_Fit_Lib.Log.Logger.LogFileWrite("初期設定読み込み");

						// m_download_DataCnt counts the bytes still to send, and m_download_Adr is
						// the device offset of the next packet.
						m_download_DataCnt = m_initData_Bin[m_download_UnitCnt].Length;
						m_download_Adr = 0;

						m_step_DownLoad = STEP_DOWN_LOAD.SEND_INIT_DATA;
					SetMessage(MSG_SEND_INIT_DATA);
					Console.WriteLine("初期設定データ送信開始 : " + m_ltimer_Test.GetLapsedTime() + " : " + m_initData_Bin[0].Length);
					SetProgress(MSG_SEND_INIT_DATA, 0);
					}

				break;
			#endregion
			#region 初期設定バイナリデータ送信指令
			// Sends one packet per pass; DownLoad_SendInitData always returns SUCCESS.
			case STEP_DOWN_LOAD.SEND_INIT_DATA:
				ret = DownLoad_SendInitData();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("初期設定送信 : Unit" + (m_download_UnitCnt + 1));

					m_step_DownLoad = STEP_DOWN_LOAD.SEND_INIT_DATA_WAIT;
				}
				break;
			#endregion
			#region 初期設定用バイナリデータ送信
			case STEP_DOWN_LOAD.SEND_INIT_DATA_WAIT:
				ret = DownLoad_SendInitDataWait();
				if (ret == SUCCESS)
				{
					// 解放
					GC.Collect();

					NX_Fit_Lib.Log.Logger.LogFileWrite("初期設定送信完了");

					SetMessage(MSG_SEND_INIT_DATA_CMP);
					Console.WriteLine("初期設定データ送信完了 : " + m_ltimer_Test.GetLapsedTime());
					// BOTH then continues with flow data. The two initial-data-only plans go to
					// the flash write with the unit counter reset.
					SetProgress(MSG_SEND_INIT_DATA_CMP, PROGRESS_STEP);

					// 初期設定＋フローのとき
					if (m_dlSel == DOWNLOAD_SEL.BOTH)
					{
						NX_Fit_Lib.Log.Logger.LogFileWrite("フローチャートデータの送信へ");
						SetMessage(MSG_SEND_TASK_INFO);
						Console.WriteLine("ユーザプログラム情報送信開始 : " + m_ltimer_Test.GetLapsedTime());
						SetProgress(MSG_SEND_TASK_INFO, 0);
						m_step_DownLoad = STEP_DOWN_LOAD.READ_FILE_TASK_INFO;
					}
					// 初期設定のみ初期化のとき
					// 初期設定のみダウンロードのとき
					else if (m_dlSel == DOWNLOAD_SEL.INIT_DATA_I_DL ||
								m_dlSel == DOWNLOAD_SEL.INIT_DATA_DL)
					{
						m_download_UnitCnt = 0;
						NX_Fit_Lib.Log.Logger.LogFileWrite("フラッシュ書き込みへ");
						SetMessage(MSG_WRITE_FLASH);
						Console.WriteLine("Flashメモリ書き込み開始 : " + m_ltimer_Test.GetLapsedTime());
						SetProgress(MSG_WRITE_FLASH, 0);
						m_step_DownLoad = STEP_DOWN_LOAD.WRITE_FLASH;
					}
				}
				else if (ret == BACK)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_INIT_DATA;
				}
				break;
			#endregion

			#region フロータスク情報読み込み
			case STEP_DOWN_LOAD.READ_FILE_TASK_INFO:

				// Task info is a single buffer shared by all units and sent to each unit in turn.
				FileIO.TaskBinaryReader.ReadTaskFileBinData(m_prjFolderPath);
				ret = FileIO.TaskBinaryReader.GetFileTaskInfo(ref m_taskInfoBinData);
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("フロータスク情報読み込み");

					m_download_UnitCnt = 0;
					m_download_DataCnt = m_taskInfoBinData.Length;
					m_download_Adr = 0;
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_TASK_INFO;
				}
				break;
			#endregion
			#region フロータスク情報バイナリデータ送信指令
			case STEP_DOWN_LOAD.SEND_TASK_INFO:
				ret = DownLoad_SendTaskInfo();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("フロータスク情報送信 : Unit" + (m_download_UnitCnt + 1));

					m_step_DownLoad = STEP_DOWN_LOAD.SEND_TASK_INFO_WAIT;
				}
				break;
			#endregion
			#region フロータスク情報用バイナリデータ送信
			case STEP_DOWN_LOAD.SEND_TASK_INFO_WAIT:
				ret = DownLoad_SendTaskInfoWait();
				if (ret == SUCCESS)
				{
					// 解放
					GC.Collect();

					NX_Fit_Lib.Log.Logger.LogFileWrite("フロータスク情報送信完了");
					SetMessage(MSG_SEND_TASK_INFO_CMP);
					Console.WriteLine("ユーザプログラム情報送信完了 : " + m_ltimer_Test.GetLapsedTime() + " : " + m_taskInfoBinData.Length);
					SetProgress(MSG_SEND_TASK_INFO_CMP, PROGRESS_STEP);
					m_step_DownLoad = STEP_DOWN_LOAD.READ_FILE_ADR_LIST;
					m_download_UnitCnt = 0;
				}
				else if (ret == BACK)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_TASK_INFO;
				}
				break;
			#endregion
			#region アドレス割付リスト読み込み
			case STEP_DOWN_LOAD.READ_FILE_ADR_LIST:
				// Replaces the zero-filled placeholders in m_stepIDListBinData with the real
				// per-unit lists.
				ret = FileIO.TaskBinaryReader.GetFileAdrList(ref m_stepIDListBinData);
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("アドレス割付リスト読み込み");

					m_download_DataCnt = m_stepIDListBinData[m_download_UnitCnt].Length;
					m_download_Adr = 0;
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_ADR_LIST;
					SetMessage(MSG_SEND_ADR_LIST);
					Console.WriteLine("アドレス割付リスト送信開始 : " + m_ltimer_Test.GetLapsedTime() + " : " + m_stepIDListBinData[0].Length);
					SetProgress(MSG_SEND_ADR_LIST, 0);
				}
				break;
			#endregion
			#region アドレス割付リストバイナリデータ送信指令
			case STEP_DOWN_LOAD.SEND_ADR_LIST:
				ret = DownLoad_SendAdrList();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("アドレス割付リスト送信 : Unit" + (m_download_UnitCnt + 1));

					m_step_DownLoad = STEP_DOWN_LOAD.SEND_ADR_LIST_WAIT;
				}
				break;
			#endregion
			#region アドレス割付リスト用バイナリデータ送信
			case STEP_DOWN_LOAD.SEND_ADR_LIST_WAIT:
				ret = DownLoad_SendAdrListWait();
				if (ret == SUCCESS)
				{
					// 解放
					GC.Collect();

					NX_Fit_Lib.Log.Logger.LogFileWrite(MSG_SEND_ADR_LIST_CMP);

					SetMessage(MSG_SEND_ADR_LIST_CMP);
					Console.WriteLine("アドレス割付リスト送信完了 : " + m_ltimer_Test.GetLapsedTime());
					// The counter already points past the last unit, hence the −1.
					// CalcProgressStep scales the step by unit count and list size.
					SetProgress(MSG_SEND_ADR_LIST_CMP, CalcProgressStep(m_stepIDListBinData[m_download_UnitCnt-1].Length));
					m_step_DownLoad = STEP_DOWN_LOAD.READ_FILE_FLOW_DATA;
					m_download_UnitCnt = 0;
				}
				else if (ret == BACK)
				{
					// Each intermediate packet also adds a step computed from the current unit's
					// list length.
					SetProgress(MSG_SEND_ADR_LIST_CMP, CalcProgressStep(m_stepIDListBinData[m_download_UnitCnt].Length));
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_ADR_LIST;
				}
				break;
			#endregion

			#region フローチャートバイナリデータ読み込み
			case STEP_DOWN_LOAD.READ_FILE_FLOW_DATA:
				ret = FileIO.TaskBinaryReader.GetFileFlowBinData(ref m_flowBinData);
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("フローチャートバイナリデータ読み込み");

					SetMessage(MSG_SEND_FLOW_DATA);
					Console.WriteLine("ユーザプログラムデータ送信開始 : " + m_ltimer_Test.GetLapsedTime() + " : " + m_flowBinData[0].Length);

					m_download_UnitCnt = 0;
					// Unlike task info, flow data differs per unit.
					m_download_DataCnt = m_flowBinData[m_download_UnitCnt].Length;
					m_download_Adr = 0;
					SetProgress(MSG_SEND_FLOW_DATA, 0);

					m_step_DownLoad = STEP_DOWN_LOAD.SEND_FLOW_DATA;
				}
				break;
			#endregion
			#region フローチャートバイナリデータ送信指令
			case STEP_DOWN_LOAD.SEND_FLOW_DATA:
				ret = DownLoad_SendFlowData();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("フローチャートバイナリデータ送信 : Unit" + (m_download_UnitCnt + 1));

					m_step_DownLoad = STEP_DOWN_LOAD.SEND_FLOW_DATA_WAIT;
				}
				break;
			#endregion
			#region フローチャートバイナリデータ送信
			case STEP_DOWN_LOAD.SEND_FLOW_DATA_WAIT:
				ret = DownLoad_SendFlowDataWait();
				if (ret == SUCCESS)
				{
					// 解放
					GC.Collect();

					NX_Fit_Lib.Log.Logger.LogFileWrite("フローチャートバイナリデータ送信完了");

					SetMessage(MSG_SEND_FLOW_DATA_CMP);
					Console.WriteLine("ユーザプログラムデータ送信完了 : " + m_ltimer_Test.GetLapsedTime());
					SetProgress(MSG_SEND_FLOW_DATA_CMP, CalcProgressStep(m_flowBinData[m_download_UnitCnt-1].Length));
					// With upload data, the zip is sent before flashing, and the offset into the
					// zip starts at 0.
					if (m_download_UploadDataFlag)
					{
						m_upload_zipFileOffset = 0;
						m_step_DownLoad = STEP_DOWN_LOAD.SEND_UPLOAD_DATA_SIZE;
					}
					else
					{
						SetMessage(MSG_WRITE_FLASH);
						Console.WriteLine("Flashメモリ書き込み開始 : " + m_ltimer_Test.GetLapsedTime());
						SetProgress(MSG_WRITE_FLASH, PROGRESS_STEP);
						m_step_DownLoad = STEP_DOWN_LOAD.WRITE_FLASH;
					}
					m_download_UnitCnt = 0;
				}
				else if (ret == BACK)
				{
					SetProgress(MSG_SEND_FLOW_DATA, CalcProgressStep(m_flowBinData[m_download_UnitCnt].Length));
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_FLOW_DATA;
				}
				break;
			#endregion

            #region アップロードデータ作成
            // Loads the whole zip into m_uploadDataBuff, then moves on to the size send.
            case STEP_DOWN_LOAD.CREATE_UPLOAD_DATA:
                {
					NX_Fit_Lib.Log.Logger.LogFileWrite("アップロードデータ作成");
					Console.WriteLine("アップロード用データ作成 : " + m_ltimer_Test.GetLapsedTime());
					SetProgress3(MSG_CREATE_UPLOAD_DATA);
					SetMessage(MSG_CREATE_UPLOAD_DATA);

					FileStream fs = new FileStream(m_zipFilePath, FileMode.Open);
					m_uploadDataBuff = new byte[fs.Length];
					fs.Read(m_uploadDataBuff, 0, m_uploadDataBuff.Length);
					fs.Close();

					m_step_DownLoad = STEP_DOWN_LOAD.SEND_UPLOAD_DATA_SIZE;
				}
				break;
			#endregion
			#region アップロードデータサイズ送信指令
			// Sends the zip length to unit 1 at device address 0. The zip packets then start at
			// address 4.
			case STEP_DOWN_LOAD.SEND_UPLOAD_DATA_SIZE:
				NX_Fit_Lib.Log.Logger.LogFileWrite("アップロードデータサイズ送信");
				Console.WriteLine("アップロード用データサイズ送信 : " + m_ltimer_Test.GetLapsedTime());
				SetProgress3(MSG_SEND_UPLOAD_DATA_SIZE);
				SetMessage(MSG_SEND_UPLOAD_DATA_SIZE);

				ret = DownLoad_SendUploadDataSize();
				if (ret == SUCCESS)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_UPLOAD_DATA_SIZE_WAIT;
				}
				break;
			#endregion
			#region アップロードデータサイズ送信確認
			// Acknowledgement of the size; the zip chunks follow.
			case STEP_DOWN_LOAD.SEND_UPLOAD_DATA_SIZE_WAIT:
				ret = DownLoad_SendUploadDataSizeWait();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("アップロードデータサイズ送信完了");

					Console.WriteLine("アップロード用データサイズ送信完了 : " + m_ltimer_Test.GetLapsedTime());
					SetProgress3(MSG_SEND_UPLOAD_DATA_SIZE_CMP);
					SetMessage(MSG_SEND_UPLOAD_DATA_SIZE_CMP);

					NX_Fit_Lib.Log.Logger.LogFileWrite("アップロードデータ送信");
					Console.WriteLine("アップロード用データ送信  : " + m_ltimer_Test.GetLapsedTime());
					SetProgress3(MSG_SEND_UPLOAD_DATA);
					SetMessage(MSG_SEND_UPLOAD_DATA);

					m_step_DownLoad = STEP_DOWN_LOAD.SEND_UPLOAD_DATA;
				}
				break;
			#endregion
			#region アップロードデータ送信指令
			case STEP_DOWN_LOAD.SEND_UPLOAD_DATA:
				ret = DownLoad_SendUploadData();
				if (ret == SUCCESS)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_UPLOAD_DATA_WAIT;
				}
				break;
			#endregion
			#region アップロードデータ送信確認
			// BACK after each acknowledged packet sends the next part of the zip. The wait deletes
			// the zip once the last byte is acknowledged.
			case STEP_DOWN_LOAD.SEND_UPLOAD_DATA_WAIT:
				ret = DownLoad_SendUploadDataWait();
				if (ret == SUCCESS)
				{
					// 解放
					GC.Collect();

					NX_Fit_Lib.Log.Logger.LogFileWrite("アップロードデータ送信完了");
					Console.WriteLine("アップロード用データ送信完了 : " + m_ltimer_Test.GetLapsedTime());
					SetProgress3(MSG_SEND_UPLOAD_DATA_CMP);
					SetMessage(MSG_SEND_UPLOAD_DATA_CMP);

					SetMessage(MSG_WRITE_FLASH);
					Console.WriteLine("Flashメモリ書き込み開始 : " + m_ltimer_Test.GetLapsedTime());
					SetProgress(MSG_WRITE_FLASH, PROGRESS_STEP);
					m_step_DownLoad = STEP_DOWN_LOAD.WRITE_FLASH;
				}
				else if (ret == BACK)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.SEND_UPLOAD_DATA;
				}
				break;
			#endregion

			#region Flash書き込み指令
			// Flash writes go to one unit per pass from unit index 0, with the code from
			// SelFlashWriteData. Every path into this state has reset the counter to 0.
			case STEP_DOWN_LOAD.WRITE_FLASH:
				ret = DownLoad_WriteFlash();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("フラッシュ書き込み : Unit" + (m_download_UnitCnt + 1));

					m_step_DownLoad = STEP_DOWN_LOAD.WRITE_FLASH_WAIT;
				}
				break;
			#endregion
			#region Flash書き込み指令確認
			case STEP_DOWN_LOAD.WRITE_FLASH_WAIT:
				ret = DownLoad_WriteFlashWait();
				if (ret == SUCCESS)
				{
					NX_Fit_Lib.Log.Logger.LogFileWrite("フラッシュ書き込み完了");

					SetMessage(MSG_WRITE_FLASH_CMP);
					Console.WriteLine("Flashメモリ書き込み完了 : " + m_ltimer_Test.GetLapsedTime());
					SetProgress(MSG_WRITE_FLASH_CMP, PROGRESS_STEP);
                    m_step_DownLoad = STEP_DOWN_LOAD.DOWNLOAD_REFLECTION;
                    // Apply commands then go in reverse unit order. With three units the counter
                    // runs 2, 1, 0, which means units 3, 2, 1.
                    m_download_UnitCnt = m_unitNum-1;
                }
                else if (ret == BACK)
                {
                    m_step_DownLoad = STEP_DOWN_LOAD.WRITE_FLASH;
                }
                break;
            #endregion

            #region ユーザプログラム・ダウンロードデータ反映指令
            // Sends the apply command to the unit at the counter.
            case STEP_DOWN_LOAD.DOWNLOAD_REFLECTION:
                ret = DownLoad_DownLoadReflection();
                if (ret == SUCCESS)
                {
                    NX_Fit_Lib.Log.Logger.LogFileWrite("ダウンロード反映");
                    m_step_DownLoad = STEP_DOWN_LOAD.DOWNLOAD_REFLECTION_WAIT;
                }
                break;
            #endregion
            #region ユーザプログラム・ダウンロードデータ反映指令確認
            case STEP_DOWN_LOAD.DOWNLOAD_REFLECTION_WAIT:
                ret = DownLoad_DownLoadReflectionWait();
                if (ret == SUCCESS)
                {
                    NX_Fit_Lib.Log.Logger.LogFileWrite("ダウンロード反映完了");

                    SetMessage(MSG_DOWNLOAD_CMP);
                    Console.WriteLine("ダウンロードが終了しました : " + m_ltimer_Test.GetLapsedTime());
                    SetProgress(MSG_DOWNLOAD_CMP, PROGRESS_STEP * 10);
                    m_frmProgressBar.CloseReq();

					// Without flow task files there is nothing to run. In all-download mode the
					// run is chosen without asking.
					DialogResult diag;
					// 不一致検出時にフローがない場合は、ユーザプログラム実行確認を行わない
					if (m_flowTaskData.Length != 0)
					{
						if (!m_allDownloadFlag)
						{
							diag = MessageBox.Show(Msg.ユーザプログラムを実行しますか, Msg.ユーザプログラム実行確認, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						}
						else
						{
							diag = DialogResult.Yes;
						}
					}
					else
					{
						diag = DialogResult.No;
					}

					// Yes starts the flows on all units. No finishes with OK and deletes the zip.
					if (diag == DialogResult.Yes)
					{
						m_download_UnitCnt = 0;
						m_step_DownLoad = STEP_DOWN_LOAD.FLOW_TASK_EXE;
					}
					else
					{
						DeleteUpdateDataZipFile();
						m_downLoad_EndStatus = DOWNLOAD_ENDSTATUS.OK;
						m_step_DownLoad = STEP_DOWN_LOAD.STANDBY;
					}
				}
				else if (ret == BACK)
				{
					m_step_DownLoad = STEP_DOWN_LOAD.DOWNLOAD_REFLECTION;
				}
				else if (ret == ERROR)
				{
					// 20120820 フロータスクを実行しない場合
					NX_Fit_Lib.Log.Logger.LogFileWrite("ダウンロード反映完了(エラー)");

					// An ERROR result from the apply wait ends the download here with status OK,
					// closes the form and skips the run prompt.
					SetMessage(MSG_DOWNLOAD_CMP);
					Console.WriteLine("ダウンロードが終了しました : " + m_ltimer_Test.GetLapsedTime());
					SetProgress(MSG_DOWNLOAD_CMP, PROGRESS_STEP * 10);
					m_frmProgressBar.CloseReq();

					DeleteUpdateDataZipFile();
					m_downLoad_EndStatus = DOWNLOAD_ENDSTATUS.OK;
					m_step_DownLoad = STEP_DOWN_LOAD.STANDBY;
				}
				break;
            #endregion

            #region フロータスク実行指令
            // Run commands go to every unit in one pass.
            case STEP_DOWN_LOAD.FLOW_TASK_EXE:
                ret = DownLoad_FlowTaskExe();
                if (ret == SUCCESS)
                {
                    NX_Fit_Lib.Log.Logger.LogFileWrite("フロータスク実行");
                    m_step_DownLoad = STEP_DOWN_LOAD.FLOW_TASK_EXE_WAIT;
                }
                break;
            #endregion
            #region フロータスク実行指令確認
            case STEP_DOWN_LOAD.FLOW_TASK_EXE_WAIT:
                ret = DownLoad_FlowTaskExeWait();
                if (ret == SUCCESS)
                {
                    // End of the normal path: the zip is removed and the status is OK.
                    DeleteUpdateDataZipFile();
                    NX_Fit_Lib.Log.Logger.LogFileWrite("フロータスク実行完了");

                    // ダウンロード終了
                    m_downLoad_EndStatus = DOWNLOAD_ENDSTATUS.OK;
                    m_step_DownLoad = STEP_DOWN_LOAD.STANDBY;
                }
                else if (ret == BACK)
                {
                    m_step_DownLoad = STEP_DOWN_LOAD.FLOW_TASK_EXE;
                }
                break;
                #endregion
            #region STANDBYステップ
            case STEP_DOWN_LOAD.STANDBY:
				break;
            #endregion
            #region WAIT_DOWNLOADステップ
            case STEP_DOWN_LOAD.WAIT_DOWNLOAD:
                break;
				#endregion
			}
		
            // ステップ移行途中で失敗戻りがあったらタイムアウト処理実行
            if (ret == ERROR)
            {
				// Shared exit for any ERROR result: the zip is deleted and the machine idles.
				// Where a helper called CommTimeOut or CommErrorRes, those already set the end
				// status and closed the progress form.
				DeleteUpdateDataZipFile();
                m_step_DownLoad = STEP_DOWN_LOAD.STANDBY;
            }
		}

        /// <summary>
        /// Sends one parameter-group read per unit and logs each request. It stops at the first
        /// unit whose DataComm does not return 1 and reports ERROR. m_unitInfo_Real is recreated
        /// here, so the wait method fills it from scratch. The timer starts even after a failure.
        /// </summary>
        private int DownLoad_GetProjectID()
        {
            int ret = ERROR;
			int stat;

            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.PRJ_ID;
            // Layout: param[0] is the unit ID, followed by two four-value blocks, one per group.
            // Each block ends with the number TypeBase.DataNo yields once ParamName is set.
            double[] param = new double[1 + 4 + 4];	// 1(パラメータ数) + 4(パラメータ) + 4(パラメータ)

            // 受信コールバックは、受信用パラメータの場合に使用する。トランザクションIDが00なら、コールバック情報は捨てられる
            reqRecv.Init(0, false, false, null);
            m_getPrjID_ReqID = new REQ_ID[m_unitNum];

            m_unitInfo_Real = new UnitInfo[m_unitNum];

            for (int unitCount = 0; unitCount < m_unitNum; unitCount++)
            {
                TypeBase typeBase = new TypeBase();

                param[0] = unitCount + 1;															// ユニットID

                //byte	DataKind			データ種類
                param[1] = 3;		// パラメータグループ名読み出し要求
                //byte	BoardID				スロットNO
                param[2] = 0;		// 0(固定)
                param[3] = 2;
                //byte	ParamName[10]		パラメータグループ名（MAIN:ユニットID）
                typeBase.ParamName = "MAIN:ユニットID";
                param[4] = typeBase.DataNo;

                //byte	DataKind			データ種類
                param[5] = 3;		// パラメータグループ名読み出し要求
                //byte	BoardID				スロットNO
                param[6] = 0;		// 0(固定)
                param[7] = 3;
                //byte	ParamName[10]		パラメータグループ名（MAIN:対応番号）
                typeBase.ParamName = "MAIN:対応番号";
                param[8] = typeBase.DataNo;

                // The same reqRecv is reused for every unit, and its ReqID is copied out right
                // after each call.
                stat = m_commManager[unitCount].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.RECV, param, ref reqRecv);

                if (stat == 1)
                {
                    m_getPrjID_ReqID[unitCount].UnitID = unitCount + 1;
                    m_getPrjID_ReqID[unitCount].ReqID = reqRecv.ReqID;
                    AddReqRecv(m_getPrjID_ReqID[unitCount].UnitID, reqRecv);

                    ret = SUCCESS;
                }
                else
                {
                    ret = ERROR;
                    break;
                }
            }

            m_ltimer_DownLoad.Start();

            return ret;
        }

        /// <summary>
        /// Waits for every unit's reply; a unit still silent after COMM_TIMEOUT triggers
        /// CommTimeOut and ERROR. Once all have replied, each reply is checked and parsed, and an
        /// error reply ends with ERROR. The project IDs are then compared, or the comparison is
        /// skipped in all-download mode, and all requests are deleted.
        /// </summary>
        private int DownLoad_GetProjectIDWait()
        {
            int ret = WAIT;
            int stat;

			int[] recvIndex = new int[m_getPrjID_ReqID.Length];

			bool recvAll = true;
			// すべてのユニットからの応答を待つ
			for (int i = 0; i < m_getPrjID_ReqID.Length; i++)
			{
				// No break here, so every missing unit is checked for time-out in the same pass.
				if (CheckRecv(m_getPrjID_ReqID[i].UnitID, m_getPrjID_ReqID[i].ReqID, out recvIndex[i]) != true)
				{
					// 10秒でタイムアウト（リトライしない）
					double sec = m_ltimer_DownLoad.GetLapsedTime();
					if (COMM_TIMEOUT < sec)
					{

						CommTimeOut(m_getPrjID_ReqID[i].UnitID, m_getPrjID_ReqID[i].ReqID);
						ret = ERROR;
					}
					recvAll = false;
				}
			}

			if (recvAll)
			{
				for (int i = 0; i < m_getPrjID_ReqID.Length; i++)
				{

					lock (m_syncObject_ReqRecv)
					{
						// データ受信から返信送信までの間の異常に対処
						if (m_reqRecv[(int)m_getPrjID_ReqID[i].UnitID - 1][recvIndex[i]].ErrCode != 0)
						{
							// An error reply aborts the download.
							CommErrorRes();
							ret = ERROR;
							break;
						}
						else
						{
							NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad_GetProjectIDWait");

							// データを取り出し、プロジェクトID比較
							stat = PickOutUnitInfo(m_getPrjID_ReqID[i].UnitID, recvIndex[i]);
							// PickOutUnitInfo stores the parsed data at index UnitID − 1, which
							// equals i because the requests were logged in unit order.
							if (stat == SUCCESS)
							{
								// m_dlSel and m_dataSel are set per unit, and the loop breaks on
								// the first mismatch. ALL_DATA therefore means some unit differs,
								// and FLOW_DATA means every unit matched.
								if (!m_allDownloadFlag)
								{
									m_dlSel = DOWNLOAD_SEL.INIT_MATCH;
									m_dataSel = DATA_SEL.FLOW_DATA;

									// プロジェクトIDの照合
									for (int j = 0; j < m_unitInfo_Real[i].PrjID.Length; ++j)
									{
										if (m_unitInfo_Real[i].PrjID[j] != m_prjID[j])
										{
											NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad プロジェクトID不一致");
											m_dlSel = DOWNLOAD_SEL.INIT_MISMATCH;
											m_dataSel = DATA_SEL.ALL_DATA;
											break;
										}
									}

									// プロジェクトIDが不一致
									if (m_dataSel == DATA_SEL.ALL_DATA)
									{
										ret = SUCCESS;
										break;
									}
								}
								// 強制初期化
								else
								{
									// Forced full initialisation: the result is the same as a
									// mismatch, without comparing.
									m_dlSel = DOWNLOAD_SEL.INIT_MISMATCH;
									m_dataSel = DATA_SEL.ALL_DATA;
									ret = SUCCESS;
									break;
								}

								ret = SUCCESS;
							}
							else
							{
								ret = ERROR;
							}
						}
					}
				}

				// Requests are deleted only after all replies have arrived. On a time-out,
				// CommTimeOut removes the silent unit's request.
				for (int i = 0; i < m_getPrjID_ReqID.Length; i++)
				{
					DelReq(m_getPrjID_ReqID[i].UnitID, m_getPrjID_ReqID[i].ReqID);
				}
			}

            return ret;
        }

        /// <summary>
        /// Parses one identity reply into m_unitInfo_Real[unitID − 1]. Five doubles at offsets 12,
        /// 20, 28, 36 and 44 are passed through ChangeEndian.Change and cast to integers. The value
        /// at 20 holds two versions: its upper 16 bits give FirmVer and its lower 16 give CpldVer,
        /// so 0x00030012 yields 3 and 18. Returns ERROR and leaves the slot untouched when the
        /// reply has 12 bytes or fewer.
        /// </summary>
        private int PickOutUnitInfo(int unitID,  int index)
        {
            int ret = ERROR;
			int unitNo;

            lock (m_syncObject_ReqRecv)
            {
                // ループ処理中に受信データサイズが変わることはない前提
                if (12 < m_reqRecv[unitID - 1][index].RecvData.Length)
                {
					unitNo = unitID - 1;

					m_unitInfo_Real[unitNo] = new UnitInfo();

					// ユニットID
					m_unitInfo_Real[unitNo].UnitID = (int)BitConverter.ToDouble(NX2K_Project_Navigator.Tool.ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 12, 8), 0);
					// ファーム（１系統目）のバージョン番号
					m_unitInfo_Real[unitNo].FirmVer = (int)(((uint)BitConverter.ToDouble(NX2K_Project_Navigator.Tool.ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 20, 8), 0) & 0xffff0000) >> 16);
					// CPLDのバージョン番号
					m_unitInfo_Real[unitNo].CpldVer = (int)((uint)BitConverter.ToDouble(NX2K_Project_Navigator.Tool.ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 20, 8), 0) & 0x0000ffff);
					// 対応ファームウェア識別番号
					m_unitInfo_Real[unitNo].CorrespondFirmNo = (int)BitConverter.ToDouble(NX2K_Project_Navigator.Tool.ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 28, 8), 0);
					// プロジェクトID
					m_unitInfo_Real[unitNo].PrjID = new uint[2];
					m_unitInfo_Real[unitNo].PrjID[0] = (uint)BitConverter.ToDouble(NX2K_Project_Navigator.Tool.ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 36, 8), 0);
					m_unitInfo_Real[unitNo].PrjID[1] = (uint)BitConverter.ToDouble(NX2K_Project_Navigator.Tool.ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 44, 8), 0);

					ret = SUCCESS;
				}
            }

            return ret;
        }

        /// <summary>
        /// Requests one page (m_taskIDCnt) of the task ID list from unit m_unitID_GetTaskID. It
        /// also rereads all flow task XML files into m_flowTaskData on every page. Always returns
        /// SUCCESS; the DataComm result is not checked.
        /// </summary>
        private int DownLoad_GetTaskID()
        {
            int ret = SUCCESS;

            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.TASK_ID_LIST;

            double[] param = new double[] { m_taskIDCnt, m_unitID_GetTaskID };

            // 受信コールバックは、受信用パラメータの場合に使用する。トランザクションIDが00なら、コールバック情報は捨てられる
            reqRecv.Init(0, false, false, null);

            m_commManager[m_unitID_GetTaskID-1].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.RECV, param, ref reqRecv);
            m_getTaskID_ReqID.UnitID = m_unitID_GetTaskID;
            m_getTaskID_ReqID.ReqID = reqRecv.ReqID;
            AddReqRecv(m_getTaskID_ReqID.UnitID, reqRecv);

			// タスクデータを読み出し
			ReadFileXmlFlowTaskData(out m_flowTaskData);

            m_ltimer_DownLoad.Start();

            return ret;
        }

        /// <summary>
        /// Decides the plan. A complete ID list is compared with m_flowTaskData and combined with
        /// m_dataSel from the project check; an incomplete list asks for the next page with BACK.
        /// Cases that find the unit already up to date move to the next unit with BACK, and once
        /// units run out they return SUCCESS with the last plan. Error replies and silence beyond
        /// COMM_TIMEOUT give ERROR.
        /// </summary>
        private int DownLoad_GetTaskIDWait()
        {
            int ret = WAIT;
			int index;
            bool stat;
			bool diffNumOfTask = true;

            if (CheckRecv(m_getTaskID_ReqID.UnitID, m_getTaskID_ReqID.ReqID, out index))
            {
                lock (m_syncObject_ReqRecv)
                {
					if (m_reqRecv[(int)m_getTaskID_ReqID.UnitID - 1][index].ErrCode != 0)
					{
						CommErrorRes();
						ret = ERROR;
					}
					else
					{
						NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad_GetTaskIDWait");

						stat = PickOutTaskIDList(m_getTaskID_ReqID.UnitID, index);
						if (stat)
						{
							// Number of IDs received so far for this unit, across all pages.
							int resCount = m_taskIDList.Count;

							// アップロード用データ送信ありのとき
							if (m_download_UploadDataFlag)
							{
								// With upload data, everything is sent regardless of the IDs.
								NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad 両方 初期化＋ダウンロード(アップロード用データ送信あり)");
								m_dataSel = DATA_SEL.ALL_DATA;
								m_dlSel = DOWNLOAD_SEL.BOTH;
							}
							// アップロードなしのとき
							else
							{
                                if (m_flowTaskData.Length != 0)
								{
									NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad フローあり");
									if (!m_allDownloadFlag)
									{
										// Tasks match only if the counts agree and every ID word
										// agrees, position by position, with the XML files in the
										// order Directory.GetFiles returned them. diffNumOfTask
										// false records that a difference was found.
										if (resCount == m_flowTaskData.Length)
										{
											for (int j = 0; j < resCount; j++)
											{
												for (int k = 0; k < m_taskIDList[j].Length; k++)
												{
													if (m_taskIDList[j][k] != m_flowTaskData[j].FlowTaskID[k])
													{
														NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad タスクID不一致");
														diffNumOfTask = false;
														break;
													}
												}

												if (diffNumOfTask == false)
													break;
											}
										}
										else
										{
											NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad タスク数不一致");
											diffNumOfTask = false;
										}

										// タスクIDが一致している場合はデータ初期化/送信を行わない
										// 初期化＋ダウンロード
										if (m_dataSel == DATA_SEL.ALL_DATA &&
											diffNumOfTask == false)
										{
											// Decision table. Project differs and tasks differ
											// gives BOTH. Project same and tasks differ gives
											// FLOW_DATA_I_DL. Project differs and tasks same gives
											// INIT_DATA_I_DL and moves to the next unit. Both same
											// gives NONE and moves to the next unit.
											NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad 両方 初期化＋ダウンロード");
											m_dlSel = DOWNLOAD_SEL.BOTH;
										}
										// ダウンロードのみ
										else if (m_dataSel == DATA_SEL.FLOW_DATA &&
											diffNumOfTask == false)
										{
											NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad フローのみ 初期化＋ダウンロード");
											m_dlSel = DOWNLOAD_SEL.FLOW_DATA_I_DL;
										}
										// ダウンロードのみ
										else if (m_dataSel == DATA_SEL.ALL_DATA &&
											diffNumOfTask != false)
										{
											NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad 初期設定のみ 初期化＋ダウンロード");
											m_dlSel = DOWNLOAD_SEL.INIT_DATA_I_DL;
											// Next unit starts at page 1 with a fresh list. Past
											// the last unit, ret stays WAIT and becomes SUCCESS
											// below, keeping this plan.
											m_unitID_GetTaskID++;
											if (m_unitID_GetTaskID <= m_unitNum)
											{
												m_taskIDCnt = 1;
												m_taskIDList = new List<uint[]>();
												ret = BACK;
											}
										}
										// ダウンロードしない
										else
										{
											NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad ダウンロードしない");
											m_dlSel = DOWNLOAD_SEL.NONE;
											m_unitID_GetTaskID++;
											if (m_unitID_GetTaskID <= m_unitNum)
											{
												m_taskIDCnt = 1;
												m_taskIDList = new List<uint[]>();
												ret = BACK;
											}
										}
									}
									// 強制初期化
									else
									{
										// In all-download mode everything is sent whenever flows
										// exist.
										m_dlSel = DOWNLOAD_SEL.BOTH;
									}
								}
								// フロータスクがない場合
								else
								{
									NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad フローなし");

                                    // No local flows. With a matching project, a unit that still
                                    // holds tasks only needs them cleared (FLOW_DATA_I), and a
                                    // unit holding none needs nothing. With a differing project,
                                    // only initial data is sent (INIT_DATA_DL).
                                    if (m_dataSel == DATA_SEL.FLOW_DATA)
                                    {
										if (0 < resCount)
										{
											NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad フローのみ 初期化");
											m_dataSel = DATA_SEL.FLOW_DATA;
											m_dlSel = DOWNLOAD_SEL.FLOW_DATA_I;
										}
										else
										{
											NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad ダウンロードしない");
											m_dlSel = DOWNLOAD_SEL.NONE;
											m_unitID_GetTaskID++;
											if (m_unitID_GetTaskID <= m_unitNum)
											{
												m_taskIDCnt = 1;
												m_taskIDList = new List<uint[]>();
												ret = BACK;
											}
										}
                                    }
                                    else
                                    {
                                        NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad 両方初期化、初期設定のみダウンロード");
                                        m_dataSel = DATA_SEL.INIT_DATA;
                                        m_dlSel = DOWNLOAD_SEL.INIT_DATA_DL;
                                    }
								}
							}

							if (ret != BACK)
							{
								ret = SUCCESS;
							}
						}
						else
						{
							// List incomplete: ask the same unit for the next page, keeping the
							// IDs gathered so far.
							m_taskIDCnt++;
							ret = BACK;
						}
					}
				}

                // Deleted after every received reply, whatever the branch; time-outs delete
                // through CommTimeOut.
                DelReq(m_getTaskID_ReqID.UnitID, m_getTaskID_ReqID.ReqID);
            }
			else
			{
				// 10秒でタイムアウト（リトライしない）
				double sec = m_ltimer_DownLoad.GetLapsedTime();
				if (COMM_TIMEOUT < sec)
				{
					CommTimeOut(m_getTaskID_ReqID.UnitID, m_getTaskID_ReqID.ReqID);
					ret = ERROR;
				}
			}

            return ret;
        }

        /// <summary>
        /// Appends the task IDs in one reply to m_taskIDList and returns true once the list holds
        /// as many IDs as the unit reports. The count is big-endian in bytes 12–13, and 16-byte
        /// records start at 16, each holding four big-endian uint words. A 64-byte reply carries
        /// (64 − 16) / 16 = 3 records. If the unit reports 5 tasks and this page gives 3, false
        /// asks for another page.
        /// </summary>
        private bool PickOutTaskIDList(int unitID, int index)
        {

			bool ret = false;
            uint[] taskID;
            int taskCntDev;
            int curDataIndex, lastDataIndex;
			int j, k;

			// ループ処理中に受信データサイズが変わることはない前提
			lock (m_syncObject_ReqRecv)
			{
				taskCntDev = ((int)(m_reqRecv[unitID - 1][index].RecvData[12]) << 8) +
					m_reqRecv[unitID - 1][index].RecvData[13];

				for (lastDataIndex = (int)((m_reqRecv[unitID - 1][index].RecvData.Length - 16) / 16), curDataIndex = 0;
					curDataIndex < lastDataIndex; curDataIndex++)
				{
					taskID = new uint[4];
					for (j = 0; j < 4; j++)
					{
						taskID[j] = 0;
						for (k = 0; k < 4; k++)
						{
							// Word j of a record takes bytes 16 + j*4 to +3, plus 16 per earlier
							// record, most significant first: 00 00 01 02 gives 258.
							taskID[j] += (uint)(m_reqRecv[unitID - 1][index].RecvData[(16 + (j * 4 + k)) + (curDataIndex * 16)] << (8 * (3 - k)));
						}
					}

					m_taskIDList.Add(taskID);
				}
			}

			// 読み出したタスク数がNum as uintの値と同じかをチェック
			if (taskCntDev == m_taskIDList.Count)
			{
				ret = true;
			}

            return ret;
        }
        /// <summary>
        /// Sends the project initialisation to the unit at m_download_UnitCnt, choosing the value
        /// and selector from m_dlSel. BOTH and INIT_DATA_DL send 0x02 with CLEAR_FLOW_DATA. The
        /// flow-only plans send 0x01 with CLEAR_FLOW_DATA. INIT_DATA_I_DL sends 0x00 with
        /// CLEAR_INIT_DATA. The request array is recreated on each call, and only slot 0 is used.
        /// </summary>
        private int DownLoad_InitPrj()
        {
            int ret = SUCCESS;
			m_initPrj_ReqID = new REQ_ID[m_unitNum];

			NX_Fit_Lib.Log.Logger.LogFileWrite("DownLoad_InitPrj");

			if (m_dlSel == DOWNLOAD_SEL.BOTH || m_dlSel == DOWNLOAD_SEL.INIT_DATA_DL)
			{
				NX_Fit_Lib.Log.Logger.LogFileWrite("全部初期化");
				m_dataSel_initprj = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.CLEAR_FLOW_DATA;
				DownLoad_InitPrj_SendData(0x02, m_dataSel_initprj);
			}
			else if (m_dlSel == DOWNLOAD_SEL.FLOW_DATA_I_DL || m_dlSel == DOWNLOAD_SEL.FLOW_DATA_I)
			{
				NX_Fit_Lib.Log.Logger.LogFileWrite("フローのみ初期化");
				m_dataSel_initprj = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.CLEAR_FLOW_DATA;
				DownLoad_InitPrj_SendData(0x01, m_dataSel_initprj);
			}
			else if (m_dlSel == DOWNLOAD_SEL.INIT_DATA_I_DL)
			{
				NX_Fit_Lib.Log.Logger.LogFileWrite("初期設定のみ初期化");
				m_dataSel_initprj = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.CLEAR_INIT_DATA;
				DownLoad_InitPrj_SendData(0x00, m_dataSel_initprj);
			}
			else
			{
				NX_Fit_Lib.Log.Logger.LogFileWrite("!!!!!!!!!! 来ないはず !!!!!!!!!!");
			}

			if (ret == SUCCESS)
			{
				m_ltimer_DownLoad.Start();
			}

			return ret;
		}
		// 引数のサブサブコマンドに応じてデータを送信する。
		private void DownLoad_InitPrj_SendData(int sendData, NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL dataSel)
		{
			// Sends {value, unit ID} to the counter's communicator and logs the request in slot 0.
			NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

			double[] param = new double[] { sendData, m_download_UnitCnt+1 };

			reqRecv.Init(0, false, false, null);
			m_commManager[m_download_UnitCnt].DataComm(dataSel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, param, ref reqRecv);

			m_initPrj_ReqID[0].UnitID = m_download_UnitCnt+1;		// プロジェクト初期化指令は全ユニットへ送信
			m_initPrj_ReqID[0].ReqID = reqRecv.ReqID;
			AddReqRecv(m_initPrj_ReqID[0].UnitID, reqRecv);
		}

        private int DownLoad_InitPrjWait()
        {
            int ret = WAIT;
            int index = 0;

			bool recvAll = true;
			if (!CheckRecv(m_initPrj_ReqID[0].UnitID, m_initPrj_ReqID[0].ReqID, out index))
            {
                recvAll = false;
            }

            if (recvAll)
            {
				// プロジェクト初期化指令はユニットインデックスで送信しているので、ここでも1ずつ足す
				m_download_UnitCnt++;
				// Each answered unit advances the counter: BACK sends to the next unit, and
				// SUCCESS follows once all are done. The reply's error code is not read.
				if (m_download_UnitCnt < m_unitNum)
				{
					ret = BACK;
				}
				else
				{
					ret = SUCCESS;
				}
				DelReq(m_initPrj_ReqID[0].UnitID, m_initPrj_ReqID[0].ReqID);
			}
            else
            {
                // 10秒でタイムアウト（リトライしない）
                double sec = m_ltimer_DownLoad.GetLapsedTime();
                if (COMM_TIMEOUT < sec )
                {
                    CommTimeOut(m_initPrj_ReqID[0].UnitID, m_initPrj_ReqID[0].ReqID);
                    ret = ERROR;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends the next packet of the current unit's initial data: four bytes of big-endian
        /// device address followed by up to DOWNLOAD_PACKET_SIZE bytes. 3000 bytes go out as 1444
        /// at address 0, 1444 at 1444 and 112 at 2888. The remaining count and address advance by
        /// the payload length, and the timer restarts for the wait. Always returns SUCCESS.
        /// </summary>
        private int DownLoad_SendInitData()
        {
            int ret = SUCCESS;

            int size = m_download_DataCnt > DOWNLOAD_PACKET_SIZE ? DOWNLOAD_PACKET_SIZE : m_download_DataCnt;

            byte[] sendData = new byte[size + 4];

            // Address 1444 (0x000005A4) is written as 0, 0, 5, 164.
            sendData[0] = (byte)((m_download_Adr & 0xff000000) >> 24);
            sendData[1] = (byte)((m_download_Adr & 0x00ff0000) >> 16);
            sendData[2] = (byte)((m_download_Adr & 0x0000ff00) >> 8);
            sendData[3] = (byte)((m_download_Adr & 0x000000ff) >> 0);

            // The source offset is Length − remaining: with 3000 bytes and 1556 remaining, copying
            // starts at 1444.
            for (int i = 0; i < sendData.Length - 4; i++)
            {
                sendData[i + 4] = m_initData_Bin[m_download_UnitCnt][m_initData_Bin[m_download_UnitCnt].Length - m_download_DataCnt + i];
            }

            DownLoad(DATA_SEL.INIT_DATA, m_download_UnitCnt+1, sendData);

            m_download_DataCnt -= (sendData.Length - 4);
            m_download_Adr += (uint)(sendData.Length - 4);

            SetProgress3(MSG_SEND_INIT_DATA + " : " + (m_initData_Bin[m_download_UnitCnt].Length - m_download_DataCnt).ToString() + "/" + m_initData_Bin[m_download_UnitCnt].Length.ToString());
            DispDownloadTime();
            m_ltimer_DownLoad.Start();

            return ret;
        }

        /// <summary>
        /// Sends a reset to every unit in one pass and logs each request. Stops with ERROR at the
        /// first unit whose DataComm does not return 1.
        /// </summary>
        private int DownLoad_SysReset()
        {
            int ret = SUCCESS;
            int stat;
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.SYS_RESET;

            double[] param = new double[1];	// ユニットID
            reqRecv.Init(0, false, false, null);
            m_sysReset_ReqID = new REQ_ID[m_unitNum];

            for (int unitCount = 0; unitCount < m_unitNum; unitCount++)
            {
                param[0] = unitCount + 1;

                stat = m_commManager[unitCount].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, param, ref reqRecv);

                if (stat == 1)
                {
                    m_sysReset_ReqID[unitCount].UnitID = unitCount + 1;
                    m_sysReset_ReqID[unitCount].ReqID = reqRecv.ReqID;
                    AddReqRecv(m_sysReset_ReqID[unitCount].UnitID, reqRecv);
                }
                else
                {
                    ret = ERROR;
                    break;
                }
            }
            m_ltimer_DownLoad.Start();

            return ret;
        }

        /// <summary>
        /// Checks units in order and stops at the first without a reply; only that unit is timed
        /// out, after COMM_TIMEOUT_STATE. When all have replied, every request is deleted. Error
        /// codes are not read.
        /// </summary>
        private int DownLoad_SysResetWait()
        {
            int ret = WAIT;
            int index;

            bool recvAll = true;
            for (int unitCount = 0; unitCount < m_unitNum; unitCount++)
            {
                if (CheckRecv(m_sysReset_ReqID[unitCount].UnitID, m_sysReset_ReqID[unitCount].ReqID, out index) != true)
                {
                    double sec = m_ltimer_DownLoad.GetLapsedTime();
                    if (COMM_TIMEOUT_STATE < sec)
                    {
                        CommTimeOut(m_sysReset_ReqID[unitCount].UnitID, m_sysReset_ReqID[unitCount].ReqID);
                        ret = ERROR;
                    }
                    recvAll = false;
                    break;
                }
            }

            if (recvAll)
            {
                ret = SUCCESS;

                for (int unitCount = 0; unitCount < m_unitNum; unitCount++)
                {
                    DelReq(m_sysReset_ReqID[unitCount].UnitID, m_sysReset_ReqID[unitCount].ReqID);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads the unit-manager state group from the unit at m_download_UnitCnt. The layout is
        /// unit ID, kind 3, slot 0, a count of 1 and the group number.
        /// </summary>
        private int DownLoad_CheckState()
        {
            int ret = SUCCESS;
            int stat;
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.RUN_STATE;

            reqRecv.Init(0, false, false, null);

            double[] param = new double[5];	// 5(パラメータ数)

            TypeBase typeBase = new TypeBase();
            param[0] = m_download_UnitCnt + 1;

            //byte	DataKind			データ種類
            param[1] = 3;	// パラメータグループ名読み出し要求
            //byte	BoardID				スロットNO
            param[2] = 0;		// 0(固定)
            //byte	ParamName[10]		パラメータグループ名（"MAIN:ユニットマネージャ状態"）
            typeBase.ParamName = "MAIN:ユニットマネージャ状態";
            param[3] = 1;
            param[4] = typeBase.DataNo;

            stat = m_commManager[m_download_UnitCnt].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.RECV, param, ref reqRecv);

            if (stat == 1)
            {
                m_checkState_ReqID.UnitID = (m_download_UnitCnt + 1);
                m_checkState_ReqID.ReqID = reqRecv.ReqID;
                AddReqRecv(m_checkState_ReqID.UnitID, reqRecv);
                m_ltimer_DownLoad.Start();
            }
            else
            {
                ret = ERROR;
            }

            return ret;
        }

        /// <summary>
        /// Polls the state until it reads 1, and an error reply just retries. A different state
        /// retries until m_ltimerDownload, started after the reset, exceeds COMM_TIMEOUT_STATE. A
        /// missing reply fails after COMM_TIMEOUT from the last request.
        /// </summary>
        private int DownLoad_CheckStateWait()
        {
            int ret = WAIT;
            int index;
			int stat;
			double sec;

            if (CheckRecv(m_checkState_ReqID.UnitID, m_checkState_ReqID.ReqID, out index))
            {
				// ダウンロード用インスタンス変数を使っているため、ダウンロード時以外来ない
                lock (m_syncObject_ReqRecv)
                {
					if (m_reqRecv[(int)m_checkState_ReqID.UnitID - 1][index].ErrCode != 0)
					{
						ret = BACK;
					}
					else
					{
						// PickOutRunStateData returns the first double truncated to int, or −1 for
						// an empty reply, so comparing with SUCCESS asks for state 1.
						stat = PickOutRunStateData(m_checkState_ReqID.UnitID, index);
						if (stat == SUCCESS)
						{
							if (m_download_UnitCnt + 1 <= m_unitNum)
							{
								ret = SUCCESS;
							}
							else
							{
								m_download_UnitCnt++;
								ret = BACK;
							}
						}
						else
						{
							// 20秒でタイムアウト（リトライしない）
							sec = m_ltimerDownload.GetLapsedTime();
							if (COMM_TIMEOUT_STATE < sec)
							{
								CommTimeOut(m_checkState_ReqID.UnitID, m_checkState_ReqID.ReqID);
								ret = ERROR;
							}
							else
							{
								// Not ready yet: the state is read again from unit index 0.
								m_download_UnitCnt = 0;
								ret = BACK;
							}
						}
					}
				}

                DelReq(m_checkState_ReqID.UnitID, m_checkState_ReqID.ReqID);
            }
            else
            {
                // 10秒でタイムアウト（リトライしない）
                sec = m_ltimer_DownLoad.GetLapsedTime();
                if (COMM_TIMEOUT < sec)
                {
                    CommTimeOut(m_checkState_ReqID.UnitID, m_checkState_ReqID.ReqID);
                    ret = ERROR;
                }
            }

            return ret;
        }

        /// <summary>
        /// Counts the 8-byte doubles after the 12-byte header and returns the first one as an int,
        /// or −1 when there are none. A 20-byte reply holds (20 − 12) / 8 = 1 value.
        /// </summary>
        private int PickOutRunStateData(int unitID, int reqRecvIndex)
        {
            int ret = -1;
            int cnt;
            double[] data;
            int i;
            int dataTop = 12;	// パラメータ数（4） ＋ {データ種類（1） ＋ スロットNO(1) ＋ パラメータグループ名(10) }

            // ループ処理中に受信データサイズが変わることはない前提
            lock (m_syncObject_ReqRecv)
            {
                cnt = (m_reqRecv[unitID - 1][reqRecvIndex].RecvData.Length - dataTop) / 8;// ８はダブル型のサイズ（NXのマニュアルに記載）
            }

            if (0 < cnt)
            {
                data = new double[cnt];

                for (i = 0; i < cnt; i++)
                {
                    data[i] = PickOutDoubleData(unitID, reqRecvIndex, dataTop + (i * 8));
                }

                ret = (int)data[0];
            }

            return ret;
        }

        /// <summary>
        /// Copies the 8 bytes at dataTop in reverse order and decodes them with BitConverter, which
        /// reads a big-endian double on a little-endian machine. Bytes 3F F0 00 00 00 00 00 00
        /// become 1.0.
        /// </summary>
        private double PickOutDoubleData(int unitID, int reqRecvIndex, int dataTop)
        {
            int i;
            double retData;
            byte[] tempData = new byte[8];
            lock (m_syncObject_ReqRecv)
            {
                for (i = tempData.Length - 1; 0 <= i; i--)
                {
                    tempData[tempData.Length - 1 - i] = m_reqRecv[unitID - 1][reqRecvIndex].RecvData[i + dataTop];
                }
            }
            retData = BitConverter.ToDouble(tempData, 0);

            return retData;
        }

        /// <summary>
        /// When the packet's reply arrives, remaining bytes give BACK for the next packet. With
        /// none left, the next unit's initial data starts at address 0, or SUCCESS is returned
        /// after the last buffer. The reply's error code is not checked here, unlike the task-info
        /// and list waits.
        /// </summary>
        private int DownLoad_SendInitDataWait()
        {
            int ret = WAIT;
            int index;

            bool recvAll = true;

            // 指定したユニットからの応答を待つ
            if (!CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index))
            {
                recvAll = false;
            }

            if (recvAll)
            {
                CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index);
				if (m_download_DataCnt == 0)
				{
					m_download_UnitCnt++;

					if (m_download_UnitCnt < m_initData_Bin.Length)
					{
						m_download_DataCnt = m_initData_Bin[m_download_UnitCnt].Length;
						m_download_Adr = 0;
						ret = BACK;
					}
					else
					{
						ret = SUCCESS;
					}
				}
				else
				{
					ret = BACK;
				}

					DelReq(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);
            }
            else
            {
                // 10秒でタイムアウト（リトライしない）
                double sec = m_ltimer_DownLoad.GetLapsedTime();
                if (COMM_TIMEOUT < sec)
                {
                    CommTimeOut(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);
                    ret = ERROR;
                }
            }

            return ret;
        }

        /// <summary>
        /// Same packet scheme as the initial data, but the single task-info buffer is sent from its
        /// start to every unit.
        /// </summary>
        private int DownLoad_SendTaskInfo()
        {
            int ret = SUCCESS;

            int size = m_download_DataCnt > DOWNLOAD_PACKET_SIZE ? DOWNLOAD_PACKET_SIZE : m_download_DataCnt;

            byte[] sendData = new byte[size + 4];

            sendData[0] = (byte)((m_download_Adr & 0xff000000) >> 24);
            sendData[1] = (byte)((m_download_Adr & 0x00ff0000) >> 16);
            sendData[2] = (byte)((m_download_Adr & 0x0000ff00) >> 8);
            sendData[3] = (byte)((m_download_Adr & 0x000000ff) >> 0);

            for (int i = 0; i < sendData.Length - 4; i++)
            {
                sendData[i + 4] = m_taskInfoBinData[m_taskInfoBinData.Length - m_download_DataCnt + i];
            }

            DownLoad(DATA_SEL.TASK_INFO, m_download_UnitCnt + 1, sendData);

            m_download_DataCnt -= (sendData.Length - 4);
            m_download_Adr += (uint)(sendData.Length - 4);

            SetProgress3(MSG_SEND_TASK_INFO + " : " + (m_taskInfoBinData.Length - m_download_DataCnt).ToString() + "/" + m_taskInfoBinData.Length.ToString());
            DispDownloadTime();
            m_ltimer_DownLoad.Start();

            return ret;
        }

        /// <summary>
        /// An error reply calls CommErrorRes and returns ERROR. Otherwise BACK repeats until this
        /// unit's buffer is exhausted, then moves to the next unit while the counter is below the
        /// number of units read in the project ID step.
        /// </summary>
        private int DownLoad_SendTaskInfoWait()
        {
            int ret = WAIT;
            int index;

            bool recvAll = true;


            // 指定したユニットからの応答を待つ
            if (!CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index))
            {
                recvAll = false;
            }

            if (recvAll)
            {
                CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index);
                lock (m_syncObject_ReqRecv)
                {
					// データ受信から返信送信までの間の異常に対処
					if (m_reqRecv[(int)m_downLoad_ReqID.UnitID - 1][index].ErrCode != 0)
					{
						ret = ERROR;
					}
				}

				DelReq(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);

                if (ret == ERROR)
                {
                    CommErrorRes();
                }
                else if (m_download_DataCnt == 0)
                {
                    m_download_UnitCnt++;

					if (m_download_UnitCnt < m_unitInfo_Real.Length)
					{
						m_download_DataCnt = m_taskInfoBinData.Length;
						m_download_Adr = 0;
						ret = BACK;
					}
					else
					{
						ret = SUCCESS;
                    }
                }
                else
                {
                    ret = BACK;
                }
            }
            else
            {
                // 10秒でタイムアウト（リトライしない）
                double sec = m_ltimer_DownLoad.GetLapsedTime();
                if (COMM_TIMEOUT < sec)
                {
                    CommTimeOut(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);
                    ret = ERROR;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends the next address-list packet for the current unit. It serves both the 8-byte
        /// placeholders after initialisation and the real lists.
        /// </summary>
        private int DownLoad_SendAdrList()
        {
            int ret = SUCCESS;

            int size = m_download_DataCnt > DOWNLOAD_PACKET_SIZE ? DOWNLOAD_PACKET_SIZE : m_download_DataCnt;

            byte[] sendData = new byte[size + 4];

            sendData[0] = (byte)((m_download_Adr & 0xff000000) >> 24);
            sendData[1] = (byte)((m_download_Adr & 0x00ff0000) >> 16);
            sendData[2] = (byte)((m_download_Adr & 0x0000ff00) >> 8);
            sendData[3] = (byte)((m_download_Adr & 0x000000ff) >> 0);

            for (int i = 0; i < sendData.Length - 4; i++)
            {
                sendData[i + 4] = m_stepIDListBinData[m_download_UnitCnt][m_stepIDListBinData[m_download_UnitCnt].Length - m_download_DataCnt + i];
            }

            DownLoad(DATA_SEL.ADR_LIST, m_download_UnitCnt + 1, sendData);

            m_download_DataCnt -= (sendData.Length - 4);
            m_download_Adr += (uint)(sendData.Length - 4);

            SetProgress3(MSG_SEND_ADR_LIST + " : " + (m_stepIDListBinData[m_download_UnitCnt].Length - m_download_DataCnt).ToString() + "/" + m_stepIDListBinData[m_download_UnitCnt].Length.ToString());
            DispDownloadTime();
            m_ltimer_DownLoad.Start();

            return ret;
        }

        /// <summary>
        /// Same per-packet and per-unit progression as the task-info wait, bounded by the number of
        /// lists.
        /// </summary>
        private int DownLoad_SendAdrListWait()
        {
            int ret = WAIT;
            int index;

            bool recvAll = true;

            // 指定したユニットからの応答を待つ
            if (!CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index))
            {
                recvAll = false;
            }

            if (recvAll)
            {
                CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index);
                lock (m_syncObject_ReqRecv)
                {
					// データ受信から返信送信までの間の異常に対処
					if (m_reqRecv[(int)m_downLoad_ReqID.UnitID - 1][index].ErrCode != 0)
					{
						ret = ERROR;
					}
				}

				DelReq(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);

                if (ret == ERROR)
                {
                    CommErrorRes();
                }
                else if (m_download_DataCnt == 0)
                {
                    m_download_UnitCnt++;

					if (m_download_UnitCnt < m_stepIDListBinData.Length)
					{
						m_download_DataCnt = m_stepIDListBinData[m_download_UnitCnt].Length;
						m_download_Adr = 0;
						ret = BACK;
					}
					else
					{
						ret = SUCCESS;
                    }
                }
                else
                {
                    ret = BACK;
                }
            }
            else
            {
                // 10秒でタイムアウト（リトライしない）
                double sec = m_ltimer_DownLoad.GetLapsedTime();
                if (COMM_TIMEOUT < sec)
                {
                    CommTimeOut(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);
                    ret = ERROR;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends the next packet of the current unit's flow data.
        /// </summary>
        private int DownLoad_SendFlowData()
        {
            int ret = SUCCESS;

            int size = m_download_DataCnt > DOWNLOAD_PACKET_SIZE ? DOWNLOAD_PACKET_SIZE : m_download_DataCnt;

            byte[] sendData = new byte[size + 4];

            sendData[0] = (byte)((m_download_Adr & 0xff000000) >> 24);
            sendData[1] = (byte)((m_download_Adr & 0x00ff0000) >> 16);
            sendData[2] = (byte)((m_download_Adr & 0x0000ff00) >> 8);
            sendData[3] = (byte)((m_download_Adr & 0x000000ff) >> 0);

            for (int i = 0; i < sendData.Length - 4; i++)
            {
                sendData[i + 4] = m_flowBinData[m_download_UnitCnt][m_flowBinData[m_download_UnitCnt].Length - m_download_DataCnt + i];
            }

            DownLoad(DATA_SEL.FLOW_DATA, m_download_UnitCnt + 1, sendData);

            m_download_DataCnt -= (sendData.Length - 4);
            m_download_Adr += (uint)(sendData.Length - 4);

            SetProgress3(MSG_SEND_FLOW_DATA + " : " + (m_flowBinData[m_download_UnitCnt].Length - m_download_DataCnt).ToString() + "/" + m_flowBinData[m_download_UnitCnt].Length.ToString());
            DispDownloadTime();
            m_ltimer_DownLoad.Start();

            return ret;
        }

        private int DownLoad_SendFlowDataWait()
        {
            int ret = WAIT;
            int index = -1;

            bool recvAll = true;

            // 指定したユニットからの応答を待つ
            if (!CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index))
            {
                recvAll = false;
            }

            if (recvAll)
            {
                CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index);
                lock (m_syncObject_ReqRecv)
                {
					// データ受信から返信送信までの間の異常に対処
					if (m_reqRecv[(int)m_downLoad_ReqID.UnitID - 1][index].ErrCode != 0)
					{
						ret = ERROR;
					}
				}

				DelReq(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);

                if (ret == ERROR)
                {
                    CommErrorRes();
                }
                else if (m_download_DataCnt == 0)
                {
                    m_download_UnitCnt++;

					if (m_download_UnitCnt < m_flowBinData.Length)
					{
						m_download_DataCnt = m_flowBinData[m_download_UnitCnt].Length;
						m_download_Adr = 0;
						ret = BACK;
					}
					else
					{
						ret = SUCCESS;
                    }
                }
                else
                {
                    ret = BACK;
                }
            }
            else
            {
                // 15秒でタイムアウト（リトライしない）
                double sec = m_ltimer_DownLoad.GetLapsedTime();
                // Flow-data replies get a fixed 15 s instead of COMM_TIMEOUT.
                if (15000.0 < sec)
                {
                    CommTimeOut(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);
                    ret = ERROR;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends both project ID words to unit 1 with the PRJ_ID selector and logs the request. The
        /// wait below deletes it on reply and has no time-out.
        /// </summary>
        private int DownLoad_SendPrjID()
        {
            int ret = SUCCESS;

            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.PRJ_ID;
            double[] param = new double[2];

            reqRecv.Init(0, false, false, null);

            param[0] = m_prjID[0];
            param[1] = m_prjID[1];

            m_commManager[0].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, param, ref reqRecv);

            m_sendPrjID_ReqID.UnitID = 1;		// プロジェクト番号指令は全ユニットへ送信
            m_sendPrjID_ReqID.ReqID = reqRecv.ReqID;
            AddReqRecv(m_sendPrjID_ReqID.UnitID, reqRecv);

            return ret;
        }

        private int DownLoad_SendPrjIDWait()
        {
            int ret = WAIT;
            int index;

            if (CheckRecv(m_sendPrjID_ReqID.UnitID, m_sendPrjID_ReqID.ReqID, out index))
            {
                DelReq(m_sendPrjID_ReqID.UnitID, m_sendPrjID_ReqID.ReqID);
                ret = SUCCESS;
            }

            return ret;
        }

        /// <summary>
        /// Sends the flash write {unit ID, code} to the unit at the counter and starts its timer.
        /// Returns ERROR if DataComm does not return 1.
        /// </summary>
        private int DownLoad_WriteFlash()
        {
            int ret = SUCCESS;
            int stat;
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.FLASH;
            double[] param = new double[] { (m_download_UnitCnt + 1), SelFlashWriteData(m_dlSel) };
            reqRecv.Init(0, false, false, null);

            stat = m_commManager[m_download_UnitCnt].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, param, ref reqRecv);

            if (stat == 1)
            {
                m_writeFlash_ReqID.UnitID = m_download_UnitCnt + 1;
                m_writeFlash_ReqID.ReqID = reqRecv.ReqID;
                AddReqRecv(m_writeFlash_ReqID.UnitID, reqRecv);
                m_ltimer_DownLoad.Start();
            }
            else
            {
                ret = ERROR;
            }

            return ret;
        }

        /// <summary>
        /// Code sent with the flash write. BOTH gives 0, or 4 when upload data was sent.
        /// INIT_DATA_I_DL, INIT_DATA_DL and FLOW_DATA_I give 1, FLOW_DATA_I_DL gives 2, and any
        /// other plan gives 0.
        /// </summary>
        private int SelFlashWriteData(DOWNLOAD_SEL dlSel)
        {
            int ret = 0;

            switch (dlSel)
            {
                case DOWNLOAD_SEL.BOTH:
                    // アップロードデータの送信の有無で分岐
                    if (!m_download_UploadDataFlag)
                    {
                        ret = 0;
                    }
                    else
                    {
                        ret = 4;
                    }

                    break;
                case DOWNLOAD_SEL.INIT_DATA_I_DL:
                case DOWNLOAD_SEL.INIT_DATA_DL:
                case DOWNLOAD_SEL.FLOW_DATA_I:
                    ret = 1;

                    break;
                case DOWNLOAD_SEL.FLOW_DATA_I_DL:
                    ret = 2;

                    break;
            }
            return ret;
        }

        /// <summary>
        /// Advances one unit per reply and returns BACK until all units have flashed. The reply's
        /// error code is not read, and COMM_TIMEOUT_FLASH bounds the wait.
        /// </summary>
        private int DownLoad_WriteFlashWait()
        {
            int ret = WAIT;
            int index;

            if (CheckRecv(m_writeFlash_ReqID.UnitID, m_writeFlash_ReqID.ReqID, out index))
            {
                m_download_UnitCnt++;

                if (m_download_UnitCnt < m_unitNum)
                {
                    ret = BACK;
                }
                else
                {
                    ret = SUCCESS;
                }

                DelReq(m_writeFlash_ReqID.UnitID, m_writeFlash_ReqID.ReqID);
            }
            else
            {
                // 20秒でタイムアウト（リトライしない）
                double sec = m_ltimer_DownLoad.GetLapsedTime();
                if (COMM_TIMEOUT_FLASH < sec)
                {
                    CommTimeOut(m_writeFlash_ReqID.UnitID, m_writeFlash_ReqID.ReqID);
                    ret = ERROR;
                }
            }
            return ret;
        }

        /// <summary>
        /// Sends the apply command to the unit at the counter. The counter counts down, so the
        /// highest unit goes first.
        /// </summary>
        private int DownLoad_DownLoadReflection()
        {
            int ret = SUCCESS;
            int stat;
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.DL_REFLECTION;
            reqRecv.Init(0, false, false, null);

            double[] param = new double[1] { (m_download_UnitCnt + 1) };

            stat = m_commManager[m_download_UnitCnt].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, param, ref reqRecv);

            if (stat == 1)
            {
                m_dlReflection_ReqID.UnitID = m_download_UnitCnt + 1;
                m_dlReflection_ReqID.ReqID = reqRecv.ReqID;
                AddReqRecv(m_dlReflection_ReqID.UnitID, reqRecv);
            }
            else
            {
                ret = ERROR;
            }
            m_ltimer_DownLoad.Start();

            return ret;
        }

        /// <summary>
        /// Holds the request lock for the whole check; the lock is re-entrant, so the nested
        /// CheckRecv and DelReq calls can take it again. A clean reply moves to the next lower unit
        /// with BACK until the counter drops below 0. An error reply ends the sequence with ERROR.
        /// </summary>
        private int DownLoad_DownLoadReflectionWait()
        {
            int ret = WAIT;
            int index = 0;
            bool commStat = false;

            lock (m_syncObject_ReqRecv)
            {
                if (CheckRecv(m_dlReflection_ReqID.UnitID, m_dlReflection_ReqID.ReqID, out index))
                {
                    commStat = true;
                }

                if (commStat)
                {
                    ret = SUCCESS;
                    if (m_reqRecv[(int)m_dlReflection_ReqID.UnitID - 1][index].ErrCode == 0)
                    {
                        m_download_UnitCnt--;
                        if (0 <= m_download_UnitCnt)
                        {
                            ret = BACK;
                        }
                    }
                    // エラー応答
                    else
                    {
                        NX_Fit_Lib.Log.Logger.LogFileWrite("ダウンロード反映コマンド送信完了待ち 異常応答" +
                                                    " : UnitID=" + m_dlReflection_ReqID.UnitID + ", ReqID=" + m_dlReflection_ReqID.ReqID);
                        ret = ERROR;
                    }

                    DelReq(m_dlReflection_ReqID.UnitID, m_dlReflection_ReqID.ReqID);
                }
                else
                {
                    // 10秒でタイムアウト（リトライしない）
                    double sec = m_ltimer_DownLoad.GetLapsedTime();
                    if (COMM_TIMEOUT < sec)
                    {
                        NX_Fit_Lib.Log.Logger.LogFileWrite("ダウンロード反映コマンド送信完了待ち タイムアウト" +
                                                    " : UnitID=" + m_dlReflection_ReqID.UnitID + ", ReqID=" + m_dlReflection_ReqID.ReqID);

                        CommTimeOut(m_dlReflection_ReqID.UnitID, m_dlReflection_ReqID.ReqID);
                        ret = ERROR;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends the run command to every unit in one pass with one shared reqRecv. Stops with
        /// ERROR at the first failed DataComm.
        /// </summary>
        private int DownLoad_FlowTaskExe()
        {
            int ret = SUCCESS;
            int stat;
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.FLOW_EXE;
            reqRecv.Init(0, false, false, null);

            m_flowExe_ReqID = new REQ_ID[m_unitNum];
            for (int i = 0; i < m_unitNum; i++)
            {
                double[] param = new double[1] { (i + 1) };

                stat = m_commManager[i].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, param, ref reqRecv);

                if (stat == 1)
                {
                    m_flowExe_ReqID[i].UnitID = i + 1;
                    m_flowExe_ReqID[i].ReqID = reqRecv.ReqID;
                    AddReqRecv(m_flowExe_ReqID[i].UnitID, reqRecv);

                    ret = SUCCESS;
                }
                else
                {
                    ret = ERROR;
                    break;
                }
            }
            m_ltimer_DownLoad.Start();

            return ret;
        }

        /// <summary>
        /// Waits for every unit without breaking, timing out each silent one. When all have
        /// answered, every request is deleted. Error codes are not read.
        /// </summary>
        private int DownLoad_FlowTaskExeWait()
        {
            int ret = WAIT;
            int[] index = new int[m_unitNum];
            bool recvAll = true;
            for (int i = 0; i < m_unitNum; i++)
            {
                if (CheckRecv(m_flowExe_ReqID[i].UnitID, m_flowExe_ReqID[i].ReqID, out index[i]) != true)
                {
                    // 10秒でタイムアウト（リトライしない）
                    double sec = m_ltimer_DownLoad.GetLapsedTime();
                    if (COMM_TIMEOUT < sec)
                    {
                        CommTimeOut(m_flowExe_ReqID[i].UnitID, m_flowExe_ReqID[i].ReqID);
                        ret = ERROR;
                    }
                    recvAll = false;
                }
            }
            if (recvAll)
            {
                ret = SUCCESS;

                for (int i = 0; i < m_unitNum; i++)
                {
                    DelReq(m_flowExe_ReqID[i].UnitID, m_flowExe_ReqID[i].ReqID);
                }
            }

            return ret;
        }

		#region 20100706 認証コード処理
		/// <summary>
		/// Writes the code to the MAIN:認証 group through a direct step (command 4, sub 0). The step
		/// has one named parameter for the unit and one value parameter. Always returns SUCCESS.
		/// </summary>
		private int DownLoad_SendValidationCode(int unitID, string code)
		{
			int ret = SUCCESS;
			double codeNum;
			NX_Fit_Lib.Data.StepData stepData = new StepData();
			NX_Fit_Lib.Data.TypeBase packetData;
			NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

			// double.TryParse leaves 0 in codeNum for text that is not a number.
			double.TryParse(code, out codeNum);

			stepData.CommandNo = 4;
			stepData.CommandSubType = 0;
			packetData = new NX_Fit_Lib.Data.TypeBase();
			packetData.DataKind = 1;
			packetData.UnitID = Convert.ToByte(unitID);
			packetData.BoardID = 0;
			packetData.ParamName = "MAIN:認証";
			stepData.Param.Add(packetData);
			packetData = new NX_Fit_Lib.Data.TypeBase();
			packetData.DataKind = 0;
			packetData.UnitID = 0;
			packetData.BoardID = 0;
			packetData.DataNo = codeNum;
			stepData.Param.Add(packetData);

			reqRecv.Init(0, false, false, null);
			SendDirectStepRun(stepData, ref reqRecv);
			m_validation_ReqID.UnitID = unitID;
			m_validation_ReqID.ReqID = reqRecv.ReqID;
			AddReqRecv(unitID, reqRecv);
                
            m_ltimer_DownLoad.Start();

			return ret;
		}

		/// <summary>
		/// Waits for the write reply only. Whether the code was accepted is read back in the next
		/// two states.
		/// </summary>
		private int DownLoad_WaitValidationCode()
		{
			int ret = WAIT;
			int index;
			double sec;

			// 認証コード応答は、ユーザは存在するが認証は行っていない
			// そして、管理ユーザを新規追加し、管理者権限、認証人数は１以上
			// 新規追加したユーザは認証が完了されるまでログインできない
			if (CheckRecv(m_validation_ReqID.UnitID, m_validation_ReqID.ReqID, out index))
			{
				lock (m_syncObject_ReqRecv)
				{
					if (m_reqRecv[(int)m_validation_ReqID.UnitID - 1][index].ErrCode == 0)
					{
						ret = SUCCESS;
					}
					else
					{
						ret = ERROR;
						CommErrorRes();
					}
				}

				DelReq(m_validation_ReqID.UnitID, m_validation_ReqID.ReqID);
			}
			else
			{
				sec = m_ltimer_DownLoad.GetLapsedTime();
				if (COMM_TIMEOUT < sec)
				{
					CommTimeOut(m_validation_ReqID.UnitID, m_validation_ReqID.ReqID);
					ret = ERROR;
				}
			}

			return ret;
		}

		/// <summary>
		/// Requests the MAIN:認証 group from the unit; the layout is unit ID, kind 3, slot 0, count 1
		/// and the group number.
		/// </summary>
		private int DownLoad_CheckValidation(int unitID)
		{
			int ret = SUCCESS;
			int stat;
			NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
			NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.MONITOR_DATA;

			reqRecv.Init(0, false, false, null);

			double[] param = new double[5];	// 5(パラメータ数)

			TypeBase typeBase = new TypeBase();
			param[0] = unitID;

			//byte	DataKind			データ種類
			param[1] = 3;	// パラメータグループ名読み出し要求
			//byte	BoardID				スロットNO
			param[2] = 0;		// 0(固定)
			//byte	ParamName[10]		パラメータグループ名（"MAIN:認証"）
			typeBase.ParamName = "MAIN:認証";
			param[3] = 1;
			param[4] = typeBase.DataNo;

			stat = m_commManager[unitID-1].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.RECV, param, ref reqRecv);

			if (stat == 1)
			{
				m_validation_ReqID.UnitID = unitID;
				m_validation_ReqID.ReqID = reqRecv.ReqID;
				AddReqRecv(unitID, reqRecv);
				m_ltimer_DownLoad.Start();
			}
			else
			{
				ret = ERROR;
			}

			return ret;
		}

		/// <summary>
		/// A clean reply whose first value is 1 means the code was accepted: it is saved for the
		/// next run and SUCCESS is returned. Any other value returns BACK to ask again, and a typed
		/// code also gets a red log line and a message box. The box appears after the lock is
		/// released and the request deleted, so replies keep arriving while it is open.
		/// </summary>
		private int DownLoad_WaitCheckValidation()
		{
			int ret = WAIT;
			int index;
			int stat;
			double sec;

			if (CheckRecv(m_validation_ReqID.UnitID, m_validation_ReqID.ReqID, out index))
			{
				lock (m_syncObject_ReqRecv)
				{
					if (m_reqRecv[(int)m_validation_ReqID.UnitID - 1][index].ErrCode == 0)
					{
						stat = PickOutValidationData(m_validation_ReqID.UnitID, index);
						if (stat == SUCCESS)
						{
							SaveLastValidationCode(m_validationCode);
							ret = SUCCESS;
						}
						else
						{
							if (m_validationInput == 1)
							{
								SetMessage(MSG_ERR_VALIDATION_1, Color.Red);
								ret = BACK;
							}
							else
							{
								ret = BACK;
							}
						}
					}
					else
					{
						CommErrorRes();
						ret = ERROR;
					}
				}

                DelReq(m_validation_ReqID.UnitID, m_validation_ReqID.ReqID);
				// 受信ロックの外で表示（表示中もモニタの応答を受け取る）
				if (ret == BACK && m_validationInput == 1)
				{
					MessageBox.Show(MSG_ERR_VALIDATION_1+"\r\n"+MSG_ERR_VALIDATION_2, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// 10秒でタイムアウト（リトライしない）
				sec = m_ltimer_DownLoad.GetLapsedTime();
				if (COMM_TIMEOUT < sec)
				{
					CommTimeOut(m_validation_ReqID.UnitID, m_validation_ReqID.ReqID);
					ret = ERROR;
				}
			}

			return ret;
		}
		#endregion

        #region 一括ダウンロードのデータ操作
        /// <summary>
        /// 一括操作の端末のＩＰアドレスをnx2kの設定に書き込むメソッド
        /// </summary>
        /// <param name="binData"></param>
        private void SetTPIPAdr(ref byte[] binData)
        {
            // Finds a block in one unit's initial data and overwrites four of its bytes with
            // m_allDownLoad_TPIPAdr. Each of the eight bytes at offsets 76–83 adds a fixed length
            // from the table below, chosen by its value; values outside 1–9 add nothing. The block
            // starts at 92 plus that sum. Its first four bytes are a big-endian size, and only
            // when that size is at least 1 are bytes +8 to +11 replaced.
            byte[] dataSpace = new byte[8];
            int addData = 0;

            for (int cnt = 0; cnt < dataSpace.Length; cnt++)
            {
                switch (binData[76 + cnt])
                {
                    case 1:
                        addData += 76;
						break;

                    case 2:
                        addData += 304;
						break;

                    case 3:
                        addData += 20;
						break;

                    case 4:
                        addData += 36;
						break;

                    case 5:
                        addData += 64;
						break;

                    case 6:
                        addData += 64;
						break;

                    case 7:
                        addData += 80;
						break;

                    case 8:
                        addData += 164;
						break;

                    case 9:
                        addData += 20;
						break;
                }
            }

            int size = (binData[92 + addData] << 24) + (binData[92 + addData + 1] << 16) + (binData[92 + addData + 2] << 8) + (binData[92 + addData + 3]);
            if (1 <= size)
            {
                binData[92 + addData + 8] = m_allDownLoad_TPIPAdr[0];
                binData[92 + addData + 9] = m_allDownLoad_TPIPAdr[1];
                binData[92 + addData + 10] = m_allDownLoad_TPIPAdr[2];
                binData[92 + addData + 11] = m_allDownLoad_TPIPAdr[3];
            }
        }
        #endregion
        #region アップロード用データ作成のメソッド
        /// <summary>
        /// アップロード用データのサイズ送信メソッド
        /// </summary>
        /// <returns></returns>
        private int DownLoad_SendUploadDataSize()
        {
            // Sends an 8-byte packet to unit 1. The first four bytes are address 0, left zero, and
            // the next four are the zip length in big-endian order. A 3000-byte zip sends 00 00 00
            // 00 00 00 0B B8. The length is cast to int first.
            int ret = SUCCESS;
            byte[] uploadZipFileSize,sendData;

            System.IO.FileInfo info = new System.IO.FileInfo(m_zipFilePath);
            uploadZipFileSize = BitConverter.GetBytes((int)info.Length);
            sendData = new byte[uploadZipFileSize.Length + 4];
            sendData[4] = uploadZipFileSize[3];
            sendData[5] = uploadZipFileSize[2];
            sendData[6] = uploadZipFileSize[1];
            sendData[7] = uploadZipFileSize[0];

            DownLoad(DATA_SEL.UPLOAD_DATA, 1, sendData);

            return ret;
        }

        /// <summary>
        /// The reply is accepted without reading its error code; the wait allows 120 s.
        /// </summary>
        private int DownLoad_SendUploadDataSizeWait()
        {
            int ret = WAIT;
            int index;

            if (CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index))
            {
                DelReq(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);
                ret = SUCCESS;
            }
            else
            {
                // 120秒でタイムアウト（リトライしない）
                double sec = m_ltimer_DownLoad.GetLapsedTime();
                if (COMM_TIMEOUT_FLASH*6 < sec)
                {
                    CommTimeOut(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);
                    ret = ERROR;
                }
            }

            return ret;
        }

        /// <summary>
        /// アップロードデータ送信メソッド
        /// </summary>
        /// <returns></returns>
        private int DownLoad_SendUploadData()
        {
            // Reads the next chunk of up to 1444 bytes of the zip from m_upload_zipFileOffset and
            // sends it to unit 1 at device address offset + 4, just after the size bytes. A
            // 3000-byte zip goes out as 1444 bytes at 4, 1444 at 1448 and 112 at 2892. The file is
            // reopened for each chunk. The packet is trimmed to the bytes actually read, and any
            // exception returns ERROR.
            int ret = SUCCESS;
            byte[] tempDataBuff, sendData;
            FileStream fServer;

            sendData = new byte[DOWNLOAD_PACKET_SIZE + 4];

            try
            {
                fServer = new FileStream(m_zipFilePath, FileMode.Open);
                fServer.Seek(m_upload_zipFileOffset, SeekOrigin.Begin);
                byte[] adr = BitConverter.GetBytes((int)m_upload_zipFileOffset + 4);
                sendData[0] = adr[3];
                sendData[1] = adr[2];
                sendData[2] = adr[1];
                sendData[3] = adr[0];
                m_sendUploadDataSize = fServer.Read(sendData, 4, sendData.Length - 4);
                fServer.Close();

                // 送信するデータの設定
                tempDataBuff = new byte[m_sendUploadDataSize + 4];
                for (int i = 0; i < tempDataBuff.Length; i++)
                {
                    tempDataBuff[i] = sendData[i];
                }

                DownLoad(DATA_SEL.UPLOAD_DATA, 1, tempDataBuff);

                System.IO.FileInfo info = new System.IO.FileInfo(m_zipFilePath);
                SetProgress3(MSG_SEND_UPLOAD_DATA + " : " + ((m_upload_zipFileOffset + m_sendUploadDataSize).ToString() + "/" + info.Length.ToString()));
                m_ltimer_DownLoad.Start();
            }
            catch (System.Exception)
            {
                ret = ERROR;
            }

            return ret;
        }

        /// <summary>
        /// When the offset plus the last chunk equals the file length, the zip is deleted and
        /// SUCCESS returned. Otherwise the offset advances and BACK sends the next chunk. The error
        /// code is not read.
        /// </summary>
        private int DownLoad_SendUploadDataWait()
        {
            int ret = WAIT;
            int index;

            if (CheckRecv(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID, out index))
            {
                System.IO.FileInfo info = new System.IO.FileInfo(m_zipFilePath);

                if (m_upload_zipFileOffset + m_sendUploadDataSize == info.Length)
                {
                    System.IO.File.Delete(m_zipFilePath);
                    ret = SUCCESS;
                }
                else
                {
                    m_upload_zipFileOffset += m_sendUploadDataSize;
                    ret = BACK;
                }
                DelReq(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);
            }
            else
            {
                // 120秒でタイムアウト（リトライしない）
                double sec = m_ltimer_DownLoad.GetLapsedTime();
                if (COMM_TIMEOUT_FLASH*6 < sec)
                {
                    CommTimeOut(m_downLoad_ReqID.UnitID, m_downLoad_ReqID.ReqID);
                    ret = ERROR;
                }
            }

            return ret;
        }
        #endregion
        /// <summary>
        /// Same parse as PickOutRunStateData: the first double after the 12-byte header as an int,
        /// or −1 when absent.
        /// </summary>
        private int PickOutValidationData(int unitID, int reqRecvIndex)
        {
            int ret = -1;
            int cnt;
            double[] data;
            int i;
            int dataTop = 12;	// パラメータ数（4） ＋ {データ種類（1） ＋ スロットNO(1) ＋ パラメータグループ名(10) }

            // ループ処理中に受信データサイズが変わることはない前提
            lock (m_syncObject_ReqRecv)
            {
                cnt = (m_reqRecv[unitID - 1][reqRecvIndex].RecvData.Length - dataTop) / 8;// ８はダブル型のサイズ（NXのマニュアルに記載）
            }

            if (0 < cnt)
            {
                data = new double[cnt];

                for (i = 0; i < cnt; i++)
                {
                    data[i] = PickOutDoubleData(unitID, reqRecvIndex, dataTop + (i * 8));
                }

                ret = (int)data[0];
            }

            return ret;
        }
        #endregion
        #region ダウンロード以外の汎用メソッド
        /// <summary>
        /// Wraps a byte packet for DataComm: element 0 is the unit ID and each byte becomes one
        /// double, so a 1448-byte packet becomes 1449 values. The request is logged under
        /// m_downLoad_ReqID, which every packet send overwrites. The send state must therefore wait
        /// for each reply before the next packet.
        /// </summary>
        private void DownLoad(DATA_SEL dataSel, UnitID unitID, byte[] data)
        {
			NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

            double[] param = new double[data.Length + 1];

            param[0] = unitID;
            int dataSize = 1;
            for (int cnt = 0; cnt < data.Length; cnt++)
            {
                param[dataSize] = data[cnt];
                dataSize++;
            }

			reqRecv.Init(0, false, false, null);
			m_commManager[unitID - 1].DataComm(GetDataSel(dataSel), NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, param, ref reqRecv);

            m_downLoad_ReqID.UnitID = unitID;
            m_downLoad_ReqID.ReqID = reqRecv.ReqID;
            AddReqRecv(m_downLoad_ReqID.UnitID, reqRecv);
        }

        /// <summary>
        /// Builds a 9-value read request for unit unitID: the ID, then m_upload_TopAdr and dataNum
        /// as four big-endian bytes each. Address 248 and 244 bytes for unit 1 give {1, 0, 0, 0,
        /// 248, 0, 0, 0, 244}. The request is logged under m_upLoad_ReqID.
        /// </summary>
        private void UpLoad(UnitID unitID, int dataNum)
        {
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

            double[] param = new double[4 + 4 + 1];

            // ユニットID
            param[0] = unitID;

            // 先頭アドレス
            byte[] adrbyte, param2;
			int j, i;
            adrbyte = BitConverter.GetBytes(m_upload_TopAdr);
            param2 = new byte[adrbyte.Length];
            param2[0] = adrbyte[3];
            param2[1] = adrbyte[2];
            param2[2] = adrbyte[1];
            param2[3] = adrbyte[0];
            j = 1;
            for (i = 0; i < param2.Length; i++)
            {
                param[j] = param2[i];
                j++;
            }

            // データ数
            adrbyte = BitConverter.GetBytes(dataNum);
            param2 = new byte[adrbyte.Length];
            param2[0] = adrbyte[3];
            param2[1] = adrbyte[2];
            param2[2] = adrbyte[1];
            param2[3] = adrbyte[0];
            j = 5;
            for (i = 0; i < param2.Length; i++)
            {
                param[j] = param2[i];
                j++;
            }

            reqRecv.Init(0, false, false, null);
            m_commManager[unitID - 1].DataComm(GetDataSel(DATA_SEL.UPLOAD_DATA),
                NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.RECV, param, ref reqRecv);

            m_upLoad_ReqID.UnitID = unitID;
            m_upLoad_ReqID.ReqID = reqRecv.ReqID;
            AddReqRecv(m_upLoad_ReqID.UnitID, reqRecv);
        }
        #endregion
        #region アップロード関連
        /// <summary>
        /// Starts only when the upload machine is idle; the download step is not checked. The Temp
        /// folder under the application path is removed first. The chunk writer appends whenever
        /// upload.zip already exists, so this makes it start a new file.
        /// </summary>
        public void StartUpload(int unitNum)
        {
            if (m_step_UpLoad == STEP_UP_LOAD.STANDBY)
            {
                #region Temp削除
                // 古いTempフォルダは削除
                String tempPath = ApplicationInfo.App.Path + "Temp";
                if (System.IO.Directory.Exists(tempPath))
				{
					System.IO.Directory.Delete(tempPath, true);
				}
				#endregion

				m_unitNum = unitNum;

				lock (m_syncObject_ReqRecv)
				{
					for (int i = 0; i < unitNum; ++i)
						m_reqRecv[i] = new List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>();
				}

				m_upLoad_EndStatus = UPLOAD_ENDSTATUS.NONE;
				m_step_UpLoad = STEP_UP_LOAD.CLOSE_PRJ;
			}
		}

		/// <summary>
		/// Dispatches one upload state per call; each helper sets the next state itself.
		/// </summary>
		public void Step_UpLoad()
		{
			switch (m_step_UpLoad)
			{
				#region プロジェクトを閉じる
				case STEP_UP_LOAD.CLOSE_PRJ:
					Upload_ClosePrj();
					break;
				#endregion

				#region アップロードデータサイズ読み出し
				case STEP_UP_LOAD.READ_SIZE:
					Upload_ReadSize();
					break;
				#endregion
				#region アップロードデータサイズ読み出し待ち
				case STEP_UP_LOAD.READ_SIZE_WAIT:
					Upload_ReadSizeWait();
					break;
				#endregion

				#region アップロードデータ読み出し
				case STEP_UP_LOAD.READ_DATA:
					Upload_ReadData();
					break;
				#endregion
				#region アップロードデータ読み出し待ち
				case STEP_UP_LOAD.READ_DATA_WAIT:
					Upload_ReadDataWait();
					break;
				#endregion

				#region アップロードデータ解凍
				case STEP_UP_LOAD.UNZIP:
					Upload_Unzip();
					break;
				#endregion

				#region プロジェクトファイル作成
				case STEP_UP_LOAD.CREATE_PRJ_FILE:
					Upload_CreatePrjFile();
					break;
				#endregion

				#region プロジェクトを開く
				case STEP_UP_LOAD.OPEN_PRJ:
					Upload_OpenPrj();
					break;
				#endregion
				#region ユーザプログラムエディタを開く
				case STEP_UP_LOAD.OPEN_EDITOR:
					Upload_OpenEditor();
					break;
				#endregion

				#region エディタを開く
				case STEP_UP_LOAD.OPEN_ALL_PRG:
					Upload_OpenAllPrg();
					break;
                #endregion
                #region 全プログラム保存
                case STEP_UP_LOAD.SAVE_ALL_PRG:
					Upload_SaveAllPrg();
					break;
                #endregion
                #region エディタを閉じる
                case STEP_UP_LOAD.CLOSE_EDITOR:
					Upload_CloseEditor();
					break;
                #endregion

                #region コンパイル
                case STEP_UP_LOAD.COMPILE:
					Upload_Compile();
					break;
                #endregion
                #region コンパイル完了
                case STEP_UP_LOAD.COMPILE_WAIT:
					Upload_CompileWait();
					break;
                #endregion

                #region プロジェクトを保存
                case STEP_UP_LOAD.SAVE_PRJ:
					Upload_SavePrj();
					break;
                #endregion
                #region プロジェクトを閉じる
                case STEP_UP_LOAD.CLOSE_PRJ2:
					Upload_ClosePrj2();
					break;
                #endregion

                #region プロジェクトファイルを移動
                case STEP_UP_LOAD.MOVE_PRJ_FILE:
					Upload_MovePrjFile();
					break;
                #endregion
                #region プロジェクトを開く
                case STEP_UP_LOAD.OPEN_PRJ2:
					Upload_OpenPrj2();
					break;
				#endregion
			}
		}

		/// <summary>
		/// Saves and closes the host's open project before anything is read. The last project path
		/// is kept for the later save dialog, falling back to the application path. If saving
		/// returns false, the upload ends quietly at STANDBY with status NONE. A failed close or a
		/// missing hook ends it with STOP.
		/// </summary>
		private void Upload_ClosePrj()
		{
			if (evh_SaveOpendPrj != null &&
				evh_CloseOpendPrj != null)
			{
				if (evh_LastOpenProjectPath != null)
				{
					m_lastOpenProjectPath_old = evh_LastOpenProjectPath();
				}
				else
				{
					m_lastOpenProjectPath_old = ApplicationInfo.App.Path;
				}

				bool sts = evh_SaveOpendPrj();
				if (sts == true)
				{
					sts = evh_CloseOpendPrj(false);
					if (sts == true)
					{
						m_step_UpLoad = STEP_UP_LOAD.READ_SIZE;
					}
					else
					{
						UploadErrorEnd();
					}
				}
				else
				{
					m_step_UpLoad = STEP_UP_LOAD.STANDBY;
				}
			}
			else
			{
				UploadErrorEnd();
			}
		}

		/// <summary>
		/// Reads four bytes at device address 0, the size of the stored backup, from unit 1.
		/// </summary>
		private void Upload_ReadSize()
		{
			m_upload_TopAdr = 0;
			UpLoad(1, 4);
			m_step_UpLoad = STEP_UP_LOAD.READ_SIZE_WAIT;
			m_ltimer_UpLoad.Start();
		}

		/// <summary>
		/// The size is bytes 12–15 of the reply, big-endian: 00 00 01 F4 gives 500. The progress
		/// form is created only now, without percentage or remaining-time display, and the elapsed
		/// clock restarts. With no reply within 120 s, CommTimeOut is called and the upload stops.
		/// </summary>
		private void Upload_ReadSizeWait()
		{
			int index;
			double sec;
			if (CheckRecv(m_upLoad_ReqID.UnitID, m_upLoad_ReqID.ReqID, out index))
			{
				lock (m_syncObject_ReqRecv)
				{
					//バックアップファイルのサイズ
					m_uploadDataSize = m_reqRecv[m_upLoad_ReqID.UnitID - 1][index].RecvData[15] +
									(m_reqRecv[m_upLoad_ReqID.UnitID - 1][index].RecvData[14] << 8) +
									(m_reqRecv[m_upLoad_ReqID.UnitID - 1][index].RecvData[13] << 16) +
									(m_reqRecv[m_upLoad_ReqID.UnitID - 1][index].RecvData[12] << 24);
				}

				// 読み出し済みデータ数を初期化
				m_readUploadDataCnt = 0;

				CalcUploadTime(m_uploadDataSize);

				m_enableProgressTimeDisp			 = false;
				m_frmProgressBar = new UI.FrmProgressBar(false);		// パーセント表示無効（パーセント表示は別のメッセージ欄で表示する）
				m_frmProgressBar.Owner = m_frmMain;
				m_frmProgressBar.FormName = Msg.進捗;
				m_frmProgressBar.Message = MSG_READ_DATA;
				m_frmProgressBar.ButtonMessage = Msg.キャンセル;
				m_frmProgressBar.Progress = 1 + PROGRESS_STEP;
				m_frmProgressBar.ProgressStep = 1;
				m_frmProgressBar.Show();

				m_ltimer_Test.Start();

				DelReq(m_upLoad_ReqID.UnitID, m_upLoad_ReqID.ReqID);
				m_step_UpLoad = STEP_UP_LOAD.READ_DATA;
			}
			else
			{
				// 120秒でタイムアウト（リトライしない）
				sec = m_ltimer_UpLoad.GetLapsedTime();
				if (COMM_TIMEOUT_FLASH * 6 < sec)
				{
					CommTimeOut(m_upLoad_ReqID.UnitID, m_upLoad_ReqID.ReqID);

					m_step_UpLoad = STEP_UP_LOAD.STANDBY;
				}
			}
		}

		/// <summary>
		/// Requests the next chunk of at most 244 bytes from address 4 plus the bytes already read,
		/// just past the size field. A 500-byte backup is read as 244 bytes at 4, 244 at 248 and 12
		/// at 492.
		/// </summary>
		private void Upload_ReadData()
		{
			int sendDataSize = (int)(244 <= (m_uploadDataSize - m_readUploadDataCnt) ? 244 : (m_uploadDataSize - m_readUploadDataCnt));

			//バックアップファイルのダウンロード
			m_upload_TopAdr = 4 + m_readUploadDataCnt;
			UpLoad(1, sendDataSize);

			// 次受信データ数設定
			m_readUploadDataReqNum = sendDataSize;

			m_step_UpLoad = STEP_UP_LOAD.READ_DATA_WAIT;
			m_ltimer_UpLoad.Start();
		}

		private void Upload_ReadDataWait()
		{
			int index;

			double sec;
			if (CheckRecv(m_upLoad_ReqID.UnitID, m_upLoad_ReqID.ReqID, out index))
			{
				string path = ApplicationInfo.App.Path + "Temp";
				string filepath = path + @"\upload.zip";
				System.IO.FileStream fs;

				if (!System.IO.File.Exists(filepath))
				{
					System.IO.Directory.CreateDirectory(path);
					fs = new System.IO.FileStream(filepath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				}
				else
				{
					fs = new System.IO.FileStream(filepath, System.IO.FileMode.Append, System.IO.FileAccess.Write);
				}

				lock (m_syncObject_ReqRecv)
				{
					fs.Write(m_reqRecv[m_upLoad_ReqID.UnitID - 1][index].RecvData, 12, m_readUploadDataReqNum);
				}
				fs.Close();

				m_readUploadDataCnt += m_readUploadDataReqNum;

				// Progress runs from 8 to 16 while reading: 244 of 500 bytes gives (int)(8 + 8 ×
				// 0.488) = 11. The later states set multiples of UPLOAD_PROGRESS_INTERVAL up to
				// 96.
				SetProgress2(MSG_READ_DATA + m_readUploadDataCnt.ToString() + "/" + m_uploadDataSize.ToString(), (int)(UPLOAD_PROGRESS_INTERVAL + UPLOAD_PROGRESS_INTERVAL * ((double)m_readUploadDataCnt / (double)m_uploadDataSize)));
				if ((m_uploadDataSize - m_readUploadDataCnt) == 0)
				{
					m_upload_FilePath_zip = filepath;
					m_step_UpLoad = STEP_UP_LOAD.UNZIP;
				}
				else
				{
					m_step_UpLoad = STEP_UP_LOAD.READ_DATA;
				}
				DelReq(m_upLoad_ReqID.UnitID, m_upLoad_ReqID.ReqID);
			}
			else
			{
				// 120秒でタイムアウト（リトライしない）
				sec = m_ltimer_UpLoad.GetLapsedTime();
				if (COMM_TIMEOUT_FLASH * 6 < sec)
				{
					CommTimeOut(m_upLoad_ReqID.UnitID, m_upLoad_ReqID.ReqID);
					m_step_UpLoad = STEP_UP_LOAD.STANDBY;
				}
			}
		}

		private void Upload_Unzip()
		{
			#region 解凍
			int last = m_upload_FilePath_zip.LastIndexOf('.');

			// 解凍先ディレクトリのパスを取得
			string name = m_upload_FilePath_zip.Substring(0, last);

            ReadOptions opt = new ReadOptions();
            opt.Encoding = System.Text.Encoding.GetEncoding("Shift-JIS");
            Ionic.Zip.ZipFile zf = Ionic.Zip.ZipFile.Read(m_upload_FilePath_zip, opt);
			string extractRoot = System.IO.Path.GetFullPath(name);
			string extractPrefix = extractRoot.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? extractRoot : extractRoot + System.IO.Path.DirectorySeparatorChar;
			foreach (ZipEntry entry in zf)
			{
				string entryPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(extractRoot, entry.FileName));
				// Entries resolving to the folder itself or below it are extracted. Others, such
				// as names that climb out with .., are skipped.
				if (!entryPath.StartsWith(extractPrefix, StringComparison.OrdinalIgnoreCase) &&
					!string.Equals(entryPath, extractRoot, StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				entry.Extract(name);
			}
			zf.Dispose();

			System.IO.File.Delete(m_upload_FilePath_zip);

			// プロジェクト名を取得
			string[] dirPath = System.IO.Directory.GetFiles(name);
			for (int i = 0; i < dirPath.Length; i++)
			{
				if (dirPath[i].Contains(".nx2kprj"))
				{
					string path = dirPath[i];
					path = path.Replace(".nx2kprj", "");
					path = path.Replace("upload" + System.IO.Path.DirectorySeparatorChar, "");

					System.IO.Directory.Move(name, path);
					m_upload_FolderPath_unzip = path;

					m_upload_PrjName = path.Substring(path.LastIndexOf('\\') + 1, (path.Length - path.LastIndexOf('\\') - 1));

					break;
				}
			}

			m_upload_FilePath_prj = m_upload_FolderPath_unzip + ".nx2k";
            #endregion
            SetProgress2(MSG_UNZIP, UPLOAD_PROGRESS_INTERVAL * 3);
			m_step_UpLoad = STEP_UP_LOAD.CREATE_PRJ_FILE;
		}

		/// <summary>
		/// Packs the renamed folder into an uncompressed Shift-JIS zip at the .nx2k path, then
		/// deletes the folder.
		/// </summary>
		private void Upload_CreatePrjFile()
		{
            #region ファイル作成
            Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(System.Text.Encoding.GetEncoding("shift-jis"));
			zip.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
			zip.AddDirectory(m_upload_FolderPath_unzip);
			zip.Save(m_upload_FilePath_prj);
			FileIO.DeleteFile.DeleteDirectory(m_upload_FolderPath_unzip);
            #endregion
            SetProgress2(MSG_CREATE_PRJ_FILE, UPLOAD_PROGRESS_INTERVAL * 4);
			m_step_UpLoad = STEP_UP_LOAD.OPEN_PRJ;
		}

		/// <summary>
		/// Opens the rebuilt project with false as the second argument; OPEN_PRJ2 later reopens the
		/// moved file with true.
		/// </summary>
		private void Upload_OpenPrj()
		{
			if (evh_OpenPrj != null)
			{
				evh_OpenPrj(m_upload_FilePath_prj, false);
				SetProgress2(MSG_OPEN_PRJ, UPLOAD_PROGRESS_INTERVAL * 5);
				m_step_UpLoad = STEP_UP_LOAD.OPEN_EDITOR;
			}
			else
			{
				UploadErrorEnd();
			}
		}

		private void Upload_OpenEditor()
		{
			if (evh_OpenEditor != null)
			{
				evh_OpenEditor(this, EventArgs.Empty);
				SetProgress2(MSG_OPEN_EDITOR, UPLOAD_PROGRESS_INTERVAL * 6);
				m_step_UpLoad = STEP_UP_LOAD.OPEN_ALL_PRG;
			}
			else
			{
				UploadErrorEnd();
			}

			return;
		}

		/// <summary>
		/// Open all programs, save all, then close the editor, calling one hook per Step call.
		/// </summary>
		private void Upload_OpenAllPrg()
		{
			if (evh_OpenAllPrg != null)
			{
				evh_OpenAllPrg();
				SetProgress2(MSG_OPEN_ALL_PRG, UPLOAD_PROGRESS_INTERVAL * 6);
				m_step_UpLoad = STEP_UP_LOAD.SAVE_ALL_PRG;
			}
			else
			{
				UploadErrorEnd();
			}

			return;
		}

		private void Upload_SaveAllPrg()
		{
			if (evh_SaveAllPrg != null)
			{
				evh_SaveAllPrg();
				SetProgress2(MSG_SAVE_ALL_PRG, UPLOAD_PROGRESS_INTERVAL * 7);
				m_step_UpLoad = STEP_UP_LOAD.CLOSE_EDITOR;
			}
			else
			{
				UploadErrorEnd();
			}

			return;
		}

		private void Upload_CloseEditor()
		{
			if (evh_CloseEditor != null)
			{
				evh_CloseEditor();
				SetProgress2(MSG_CLOSE_EDITOR, UPLOAD_PROGRESS_INTERVAL * 8);
				m_step_UpLoad = STEP_UP_LOAD.COMPILE;
			}

			return;
		}

		private void Upload_Compile()
		{
			if (evh_Compile != null)
			{
				evh_Compile();
				m_step_UpLoad = STEP_UP_LOAD.COMPILE_WAIT;
			}
			else
			{
				UploadErrorEnd();
			}

			return;
		}

		/// <summary>
		/// Polls evh_CompileFin once per Step call; false keeps waiting, with no time limit.
		/// </summary>
		private void Upload_CompileWait()
		{
			if (evh_CompileFin != null)
			{
				if (evh_CompileFin())
				{
					SetProgress2(MSG_COMPILE, UPLOAD_PROGRESS_INTERVAL * 9);
					m_step_UpLoad = STEP_UP_LOAD.SAVE_PRJ;
				}
			}
			else
			{
				UploadErrorEnd();
			}

			return;
		}

		private void Upload_SavePrj()
		{
			if (evh_SavePrj != null)
			{
				evh_SavePrj();
				SetProgress2(MSG_SAVE_PRJ, UPLOAD_PROGRESS_INTERVAL * 10);
				m_step_UpLoad = STEP_UP_LOAD.CLOSE_PRJ2;
			}
			else
			{
				UploadErrorEnd();
			}
			return;
		}

		/// <summary>
		/// Closes the rebuilt project before its file is moved.
		/// </summary>
		private void Upload_ClosePrj2()
		{
			if (evh_CloseOpendPrj != null)
			{
				bool sts = evh_CloseOpendPrj(false);
				if (sts)
				{
					SetProgress2(MSG_CLOSE_PRJ, UPLOAD_PROGRESS_INTERVAL * 11);
					m_step_UpLoad = STEP_UP_LOAD.MOVE_PRJ_FILE;
				}
				else
				{
					UploadErrorEnd();
				}
			}
			else
			{
				UploadErrorEnd();
			}

			return;
		}

		/// <summary>
		/// Lets the user choose the final .nx2k path, starting in the last open project's folder
		/// with the project name filled in. An existing file at that path is deleted so that
		/// File.Move can take the name. Cancelling ends the upload with STOP and leaves the file in
		/// Temp.
		/// </summary>
		private void Upload_MovePrjFile()
		{
			System.Windows.Forms.DialogResult res;
			System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
			dlg.Title = Msg.アップロードしたプロジェクトファイルの保存先;
			dlg.InitialDirectory = m_lastOpenProjectPath_old;
			dlg.Filter = Msg.プロジェクトファイルnx2k;
			dlg.FileName = m_upload_PrjName;

			res = dlg.ShowDialog();

			if (res == System.Windows.Forms.DialogResult.OK)
			{
				string savePath = dlg.FileName;

				if (System.IO.File.Exists(savePath))
				{
					System.IO.File.Delete(savePath);
				}

				System.IO.File.Move(m_upload_FilePath_prj, savePath);
				m_upload_FilePath_prj = savePath;
				SetProgress2(MSG_MOVE_PRJ_FILE, UPLOAD_PROGRESS_INTERVAL * 12);
				m_step_UpLoad = STEP_UP_LOAD.OPEN_PRJ2;
			}
			else
			{
				UploadErrorEnd();
			}
			return;
		}

		/// <summary>
		/// Reopens the project from its final path, closes the progress form and reports OK.
		/// </summary>
		private void Upload_OpenPrj2()
		{
			if (evh_OpenPrj != null)
			{
				evh_OpenPrj(m_upload_FilePath_prj, true);
				m_frmProgressBar.CloseReq();
				m_upLoad_EndStatus = UPLOAD_ENDSTATUS.OK;
				m_step_UpLoad = STEP_UP_LOAD.STANDBY;
			}
			else
			{
				UploadErrorEnd();
			}

			return;
		}

		/// <summary>
		/// エラー終了処理
		/// </summary>
		private void UploadErrorEnd()
		{
			// Shared exit for a missing hook, a failed close or a cancelled save. It closes the
			// form if one exists and reports STOP.
			if (m_frmProgressBar != null)
			{
				m_frmProgressBar.CloseReq();
			}

			m_upLoad_EndStatus = UPLOAD_ENDSTATUS.STOP;
			m_step_UpLoad = STEP_UP_LOAD.STANDBY;
		}
		#endregion
		#region 受信・応答通知コールバック
		/// <summary>
		/// ADR_LIST maps to STEP_ID_LIST; NONE and ALL_DATA map to the library's NONE.
		/// </summary>
		private NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL GetDataSel(DATA_SEL dataSel)
		{
			NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL retStepSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.NONE;

			switch (dataSel)
			{
				case DATA_SEL.INIT_DATA:
					retStepSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.INIT_DATA;
					break;
				case DATA_SEL.TASK_INFO:
					retStepSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.TASK_INFO;
					break;
				case DATA_SEL.ADR_LIST:
					retStepSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.STEP_ID_LIST;
					break;
				case DATA_SEL.FLOW_DATA:
					retStepSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.FLOW_DATA;
					break;
				case DATA_SEL.UPLOAD_DATA:
					retStepSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.UPLOAD_DATA;
					break;
				default:
					return retStepSel;
			}
			return retStepSel;
		}

		/// <summary>
		/// Logs a sent request in the unit's list. Request IDs must be unique per unit; a duplicate
		/// throws from the Step call that sent it.
		/// </summary>
		private void AddReqRecv(UnitID unitID, NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv)
        {
            lock (m_syncObject_ReqRecv)
            {
                if (m_reqRecv[(int)unitID - 1].Exists(s => s.ReqID == reqRecv.ReqID))
                {
                    throw new Exception(Msg.リクエストID重複);
                }

                m_reqRecv[(int)unitID - 1].Add(reqRecv);
            }
        }

        /// <summary>
        /// Removes the entry with this ID and appends the new one. After a reply, the entry
        /// therefore sits at the end of the list.
        /// </summary>
        private void ReplaceReqRecv(UnitID unitID, int reqID, NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv)
        {
            lock (m_syncObject_ReqRecv)
            {
                m_reqRecv[(int)unitID - 1].Remove(m_reqRecv[(int)unitID - 1].Find(s => s.ReqID == reqID));
                AddReqRecv(unitID, reqRecv);
            }
        }


        /// <summary>
        /// Finds the request by ID and returns its received flag, with its current list index in
        /// index (−1 if absent). Callers read the reply at that index while the entry is still
        /// listed, then delete it with DelReq.
        /// </summary>
        private bool CheckRecv(UnitID unitID, RequestID reqID, out int index)
        {
            bool ret = false;
            int i;
            index = -1;

            lock (m_syncObject_ReqRecv)
            {
                for (i = 0; i < m_reqRecv[unitID - 1].Count; i++)
                {
                    if (m_reqRecv[unitID - 1][i].ReqID == reqID)
                    {
                        ret = m_reqRecv[unitID - 1][i].RecvF;
                        index = i;
                    }
                }
            }

            return ret;
		}

        // 受信用デリゲート
        // 戻り値
        // falseの場合、受信データをPARAMGROUP_READ もしくは PARAMGROUP_WRITEとして扱わなかったものとする。
        // trueの場合、それ以外として削除が可能な状態を指す。
        bool RecvEvh(UnitID unitID, Byte[] data, RequestID reqID, int errCode)
        {
            int index;
            // Called by the communicators with each reply for a registered selector; the lock
            // serialises it with the polling code. It returns false when no list exists or no
            // entry has this request ID, so the reply is not claimed.
            lock (m_syncObject_ReqRecv)
            {
                if (m_reqRecv == null)
                {
                    return false;
                }
                if (m_reqRecv[unitID - 1] == null || m_reqRecv[unitID - 1].Count < 1)
                {
                    return false;
                }

                index = m_reqRecv[unitID - 1].FindIndex(s => s.ReqID == reqID);
                if (index < 0)
                {
                    return false;
                }

                if (0 <= index && index < m_reqRecv[unitID - 1].Count)
                {
                    // Entries without auto-delete keep the reply: a copy of the bytes, the error
                    // code and RecvF set true, stored back through ReplaceReqRecv. Auto-delete
                    // entries are removed instead.
                    if (m_reqRecv[unitID - 1][index].AutoDel == false)
                    {
                        NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = m_reqRecv[unitID - 1][index];

                        reqRecv.RecvData = (byte[])data.Clone();
                        reqRecv.ErrCode = errCode;
                        reqRecv.RecvF = true;

                        ReplaceReqRecv(unitID, reqID, reqRecv);
                    }
                    else
                    {
                        DelReq(unitID, reqID);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Errors reported by the communicators are not acted on here. Pending requests end through
        /// the time-outs of their wait states.
        /// </summary>
        void ErrorEvh(UnitID unitID, NX_Fit_Lib.Network.BaseCommunicator.STAT err)
		{
			// タイムアウト、チェックサム不一致、受信オーバフローが発生したらつながらなかったことにする
			// 必要に応じて処理を行う
		}
		#endregion

		#region ファイルIO関連処理
		/// <summary>
		/// Deserialises every *.taskdata file in the project's FlowTaskData folder, in
		/// Directory.GetFiles order, into flowTaskData. A missing folder or any read or XML failure
		/// returns ERROR; a missing folder leaves an empty array.
		/// </summary>
		public int ReadFileXmlFlowTaskData(out FlowTaskData[] flowTaskData)
		{
			int ret = SUCCESS;

			#region 20100105 フロータスク読み込み
			string path = m_prjFolderPath + "\\FlowTaskData";

			flowTaskData = new FlowTaskData[0];
			try
			{
				System.Xml.Serialization.XmlSerializer serializer;
				System.IO.StreamReader sr;

				string[] dirPath = System.IO.Directory.GetFiles(path, "*.taskdata");

				flowTaskData = new FlowTaskData[dirPath.Length];
				for (int i = 0; i < flowTaskData.Length; ++i)
				{
					serializer = new System.Xml.Serialization.XmlSerializer(typeof(FlowTaskData));
					sr = new System.IO.StreamReader(dirPath[i], System.Text.Encoding.UTF8);
					flowTaskData[i] = (FlowTaskData)serializer.Deserialize(sr);
					sr.Close();
				}
			}
			catch
			{
				ret = ERROR;
			}
			#endregion

			return ret;
		}
		#endregion
		#region バルブ数読み書き

		/// <summary>
		/// Queues a parameter write for one unit, and returns ERROR if a write is already running.
		/// When no job has set m_unitNum yet, request lists for units 1..unitID are created and
		/// m_unitNum becomes unitID. completeAction replaces CompleteSetVar and receives (unit,
		/// result) when the write ends.
		/// </summary>
		public int StartSetVar(int unitID, VAR_KIND kind, double setValue, Action<int, bool> completeAction)
		{
			int ret = SUCCESS;

			string paramGroup;

			if (m_stepSetVar == STEP_SET_VAR.STANDBY)
			{
				if (m_unitNum == 0)
				{
					m_unitNum = unitID;

					lock (m_syncObject_ReqRecv)
					{
						for (int i = 0; i < unitID; ++i)
							m_reqRecv[i] = new List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>();
					}
				}

				m_unitID_SetVar = unitID;
				m_SetVar_Value = setValue;

				// パラメータ名の作成
				paramGroup = string.Empty;
				switch (kind)
				{
					case VAR_KIND.MAC:
						paramGroup = "MAIN:MACアドレス";
						break;

					case VAR_KIND.IP:
						paramGroup = "MAIN:IPアドレス";
						break;

					case VAR_KIND.SUBNET_MASK:
						paramGroup = "MAIN:サブネットマスク";
						break;

					case VAR_KIND.VALIDATION:
						paramGroup = "MAIN:認証コード書き込み";
						break;

					default:
						break;
				}

				m_paramName_SetVar = paramGroup;

				CompleteSetVar = completeAction;

				m_stepSetVar = STEP_SET_VAR.SET_VAR;
			}
			else
			{
				ret = ERROR;
			}

			return ret;
		}

		/// <summary>
		/// Sends the write, then waits for the reply. The callback gets true on a reply and false
		/// after a time-out. CommTimeOut has already returned the step to STANDBY, and the ERROR
		/// branch still reports the failure.
		/// </summary>
		private void Step_SetVar()
		{
			int ret = SUCCESS;

			switch (m_stepSetVar)
			{
				case STEP_SET_VAR.SET_VAR:
					ret = SetVar_SetVar(m_unitID_SetVar, m_SetVar_Value, m_paramName_SetVar);
					if (ret == SUCCESS)
					{
						m_stepSetVar = STEP_SET_VAR.SET_VAR_WAIT;
					}
					break;

				case STEP_SET_VAR.SET_VAR_WAIT:
					ret = SetVar_SetVarWait();
					if (ret == SUCCESS)
					{
						m_stepSetVar = STEP_SET_VAR.STANDBY;
						if (CompleteSetVar != null)
						{
							CompleteSetVar(m_unitID_SetVar, true);
						}
					}
					break;

				case STEP_SET_VAR.STANDBY:
					break;

				case STEP_SET_VAR.INIT:
					break;

				case STEP_SET_VAR.SEND_PING:
					break;

				default:
					break;
			}

			if (ret == ERROR)
			{
				m_stepSetVar = STEP_SET_VAR.STANDBY;
				if (CompleteSetVar != null)
				{
					CompleteSetVar(m_unitID_SetVar, false);
				}
			}
		}

		/// <summary>
		/// Builds a direct step (command 4, sub 0) with a named parameter for unitID and group
		/// setVar, followed by one value parameter, and sends it through SendDirectStepRun. The
		/// result of SendDirectStepRun is not read.
		/// </summary>
		private int SetVar_SetVar(int unitID, double macAdr, string setVar)
		{
			int ret = SUCCESS;

			NX_Fit_Lib.Data.StepData stepData = new NX_Fit_Lib.Data.StepData();
			NX_Fit_Lib.Data.TypeBase packetData;
			NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

			stepData.CommandNo = 4;
			stepData.CommandSubType = 0;
			packetData = new NX_Fit_Lib.Data.TypeBase();
			packetData.DataKind = 1;
			packetData.UnitID = Convert.ToByte(unitID);
			packetData.BoardID = 0;
			packetData.ParamName = setVar;
			stepData.Param.Add(packetData);
			packetData = new NX_Fit_Lib.Data.TypeBase();
			packetData.DataKind = 0;
			packetData.UnitID = 0;
			packetData.BoardID = 0;
			packetData.DataNo = macAdr;
			stepData.Param.Add(packetData);

			reqRecv.Init(0, false, false, null);
			SendDirectStepRun(stepData, ref reqRecv);
			m_setVar_ReqID.UnitID = unitID;
			m_setVar_ReqID.ReqID = reqRecv.ReqID;
			AddReqRecv(m_setVar_ReqID.UnitID, reqRecv);

			m_ltimer_SetVar.Start();

			return ret;
		}

		/// <summary>
		/// Any reply counts as success; its error code is not read.
		/// </summary>
		private int SetVar_SetVarWait()
		{
			int ret = WAIT;
			int index;
			double sec;

			if (CheckRecv(m_setVar_ReqID.UnitID, m_setVar_ReqID.ReqID, out index))
			{
				DelReq(m_setVar_ReqID.UnitID, m_setVar_ReqID.ReqID);
				ret = SUCCESS;
			}
			else
			{
				// 10秒でタイムアウト（リトライしない）
				sec = m_ltimer_SetVar.GetLapsedTime();
				if (COMM_TIMEOUT < sec)
				{
					CommTimeOut(m_setVar_ReqID.UnitID, m_setVar_ReqID.ReqID);
					ret = ERROR;
				}
			}

			return ret;
		}

        /// <summary>
        /// Starts writing the subnet mask and every unit's IP address to each unit in turn,
        /// beginning with unit 1. All request lists, one per communicator, are recreated, which
        /// drops requests of any other running job.
        /// </summary>
        public int StartSetNX2kIP(NX_Fit_Lib.Network.NX2KIPConfig[] setValue, Action<int, bool> completeAction, Action<string, Color> dispMessage)
        {
            int ret = SUCCESS;
            if (m_stepSetNX2kIP == STEP_SET_VAR.STANDBY)
            {
                m_unitID_SetVar = 1;
                m_SetNX2kIP_Value = setValue;
                m_paramName_SetVar = "MAIN:サブネットマスク";

                CompleteSetNX2kIP = completeAction;
                DispMessageSetNX2kIP = dispMessage;

                lock (m_syncObject_ReqRecv)
                {
                    for (int i = 0; i < m_reqRecv.Length; ++i)
                        m_reqRecv[i] = new List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>();
                }
                m_stepSetNX2kIP = STEP_SET_VAR.SEND_PING;
            }
            else
            {
                ret = ERROR;
            }

            return ret;
        }

        /// <summary>
        /// Pings all units once, then for each reachable unit sends, waits and reports success or
        /// failure through DispMessageSetNX2kIP. A failure does not stop the run. After each result
        /// the unit ID advances, and the next write starts while the ID is within 1–25 and that
        /// unit's ping did not fail. The completion callback receives the unit ID after the last
        /// one written, plus only the last result.
        /// </summary>
        private void Step_SetNX2kIP()
        {
            int ret = SUCCESS;
            switch (m_stepSetNX2kIP)
            {
                case STEP_SET_VAR.SEND_PING:
                    ret = SendPing_DebugStart();
					if (ret == SUCCESS)
					{
						m_stepSetNX2kIP = STEP_SET_VAR.SET_VAR;
					}
					else
					{
						m_stepSetNX2kIP = STEP_SET_VAR.STANDBY;
						if (CompleteSetNX2kIP != null)
						{
							CompleteSetNX2kIP(m_unitID_SetVar, false);
						}
					}
                    break;

                case STEP_SET_VAR.SET_VAR:
                    ret = SetVar_SetNX2kIP(m_unitID_SetVar, m_SetNX2kIP_Value, m_paramName_SetVar);
                    if (ret == SUCCESS)
                    {
                        DispMessageSetNX2kIP(Msg.IPアドレス設定変更 + " (UnitID=" + m_unitID_SetVar + ")", Color.Black);
                        m_stepSetNX2kIP = STEP_SET_VAR.SET_VAR_WAIT;
                    }
                    break;

                case STEP_SET_VAR.SET_VAR_WAIT:
                    ret = SetVar_SetNX2kIPWait();
                    if ((ret == SUCCESS) || (ret == ERROR))
                    {
                        bool retTest = false;
                        if (ret == SUCCESS)
                        {
                            retTest = true;
                            DispMessageSetNX2kIP(Msg.IPアドレス設定変更成功 + " (UnitID=" + m_unitID_SetVar + ")", Color.Black);
                        }
                        else if (ret == ERROR)
                        {
                            retTest = false;
                            DispMessageSetNX2kIP(Msg.IPアドレス設定変更失敗 + " (UnitID=" + m_unitID_SetVar + ")", Color.Red);
                        }
                        m_unitID_SetVar++;

                        if ((1 <= m_unitID_SetVar && m_unitID_SetVar <= 25) && (m_commManager[m_unitID_SetVar-1].ConnectionFailed != true))
                        {
                            m_stepSetNX2kIP = STEP_SET_VAR.SET_VAR;
                        }
                        else
                        {
                            m_stepSetNX2kIP = STEP_SET_VAR.STANDBY;
                            if (CompleteSetNX2kIP != null)
                            {
								CompleteSetNX2kIP(m_unitID_SetVar, retTest);
                            }
                        }
                    }
                    break;

                case STEP_SET_VAR.STANDBY:
                    break;

                case STEP_SET_VAR.INIT:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Pings each communicator's IP in order and marks the first unreachable one
        /// ConnectionFailed, stopping there; later units are not pinged and keep their flag. Only
        /// an unreachable unit 1 makes the whole job fail.
        /// </summary>
        private int SendPing_DebugStart()
        {
            int ret = SUCCESS;

            for (int i = 0; i < m_commManager.Length; i++)
            {
                m_commManager[i].ConnectionFailed = false;
                // IPホストにping送信
                bool status = m_commManager[i].SendPing(m_commManager[i].NX2KIP.IPAdrs, 100, 0);
                // 通信不可ならば、接続失敗ユニットとする
                if (status != true)
                {
                    m_commManager[i].ConnectionFailed = true;
                    break;
                }
            }

            if ((m_commManager[0].ConnectionFailed == true))
            {
                ret = ERROR;
            }

            return ret;
        }
        /// <summary>
        /// Parameters are the group name for unitID, this unit's mask from macAdr[unitID − 1], then
        /// the IP of every entry in order. Three entries give 5 parameters, which
        /// CreateDataCommParamFromStepData turns into a 34-value packet.
        /// </summary>
        private int SetVar_SetNX2kIP(int unitID, NX_Fit_Lib.Network.NX2KIPConfig[] macAdr, string setVar)
        {
            int ret = SUCCESS;

            NX_Fit_Lib.Data.StepData stepData = new NX_Fit_Lib.Data.StepData();
            NX_Fit_Lib.Data.TypeBase packetData;
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

            stepData.CommandNo = 4;
            stepData.CommandSubType = 0;

            packetData = new NX_Fit_Lib.Data.TypeBase();
            packetData.DataKind = 1;
            packetData.UnitID = Convert.ToByte(unitID);
            packetData.BoardID = 0;
			packetData.ParamName = setVar;
            stepData.Param.Add(packetData);

            packetData = new NX_Fit_Lib.Data.TypeBase();
            packetData.DataKind = 0;
            packetData.UnitID = 0;
            packetData.BoardID = 0;
            packetData.DataNo = macAdr[unitID-1].GetMaskDouble();
            stepData.Param.Add(packetData);

            for (int i = 0; i < macAdr.Length; i++)
            {
                packetData = new NX_Fit_Lib.Data.TypeBase();
                packetData.DataKind = 0;
                packetData.UnitID = 0;
                packetData.BoardID = 0;
                packetData.DataNo = macAdr[i].GetIPDouble();
                stepData.Param.Add(packetData);
            }

            reqRecv.Init(0, false, false, null);
            SendDirectStepRun(stepData, ref reqRecv);

            m_setVar_ReqID.UnitID = unitID;
            m_setVar_ReqID.ReqID = reqRecv.ReqID;
            AddReqRecv(m_setVar_ReqID.UnitID, reqRecv);
            m_ltimer_SetVar.Start();

            return ret;
        }

        /// <summary>
        /// A time-out here only deletes the request and returns ERROR, without CommTimeOut. Other
        /// jobs and connections are left as they are, and the loop moves on.
        /// </summary>
        private int SetVar_SetNX2kIPWait()
        {
            int ret = WAIT;
            int index;
            double sec;

            if (CheckRecv(m_setVar_ReqID.UnitID, m_setVar_ReqID.ReqID, out index))
            {
                DelReq(m_setVar_ReqID.UnitID, m_setVar_ReqID.ReqID);
                ret = SUCCESS;
            }
            else
            {
                // 10秒でタイムアウト（リトライしない）
                sec = m_ltimer_SetVar.GetLapsedTime();
                if (COMM_TIMEOUT < sec)
                {
                    DelReq(m_setVar_ReqID.UnitID, m_setVar_ReqID.ReqID);
                    ret = ERROR;
                }
            }

            return ret;
        }
        /// <summary>
        /// Queues a parameter read, with the same m_unitNum and request-list setup as StartSetVar.
        /// GetVar is reset to 0 before the read.
        /// </summary>
        public int StartGetVar(int unitID, VAR_KIND kind, Action<int, bool> completeAction)
		{
			int ret = SUCCESS;

			string paramGroup;

			if (m_stepGetVar == STEP_GET_VAR.STANDBY)
			{
				if (m_unitNum == 0)
				{
					m_unitNum = unitID;

					lock (m_syncObject_ReqRecv)
					{
						for (int i = 0; i < unitID; ++i)
							m_reqRecv[i] = new List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>();
					}
				}

				m_unitID_GetVar = unitID;
				m_varGetKind = kind;

				paramGroup = string.Empty;
				switch (kind)
				{
					case VAR_KIND.MAC:
						paramGroup = "MAIN:MACアドレス";
						break;

					case VAR_KIND.IP:
						paramGroup = "MAIN:IPアドレス";
						break;

					case VAR_KIND.SUBNET_MASK:
						paramGroup = "MAIN:サブネットマスク";
						break;

					case VAR_KIND.TEST_CONNECT_KEYWORD:
						paramGroup = "MAIN:接続テストキーワード";
						break;

					case VAR_KIND.VALIDATION:
						paramGroup = "MAIN:認証コード書き込み";
						break;

					default:
						break;
				}

				m_paramName_GetVar = paramGroup;

				CompleteGetVar = completeAction;
				GetVar = 0;
				m_stepGetVar = STEP_GET_VAR.GET_VAR;
			}
			else
			{
				ret = ERROR;
			}

			return ret;
		}

		/// <summary>
		/// Sends the read, then waits. The callback gets true on a reply and false on a time-out.
		/// </summary>
		private void Step_GetVar()
		{
			int ret = SUCCESS;

			switch (m_stepGetVar)
			{
				case STEP_GET_VAR.GET_VAR:
					ret = GetVar_GetVar(m_unitID_GetVar);
					if (ret == SUCCESS)
					{
						m_stepGetVar = STEP_GET_VAR.GET_VAR_WAIT;
					}
					break;

				case STEP_GET_VAR.GET_VAR_WAIT:
					ret = GetVar_GetVarWait();
					if (ret == SUCCESS)
					{
						m_stepGetVar = STEP_GET_VAR.STANDBY;
						if (CompleteGetVar != null)
						{
							CompleteGetVar(m_unitID_GetVar, true);
						}
					}
					break;

				case STEP_GET_VAR.STANDBY:
					break;

				default:
					break;
			}

			if (ret == ERROR)
			{
				m_stepGetVar = STEP_GET_VAR.STANDBY;
				if (CompleteGetVar != null)
				{
					CompleteGetVar(m_unitID_GetVar, false);
				}
			}
		}

		/// <summary>
		/// Reads the group in m_paramName_GetVar from the unit through a monitor request: unit ID,
		/// kind 3, slot 0, count 1, group number.
		/// </summary>
		private int GetVar_GetVar(int unitID)
		{
			int ret = SUCCESS;

			double[] sendPacket = new double[5];
			TypeBase typeBase = new TypeBase();
			NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
			NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.MONITOR_DATA;

			typeBase.DataKind = 3;
			typeBase.UnitID = Convert.ToByte(unitID);
			typeBase.BoardID = 0;
			typeBase.ParamName = m_paramName_GetVar;
			sendPacket[0] = unitID;
			sendPacket[1] = typeBase.DataKind;
			sendPacket[2] = typeBase.BoardID;
			sendPacket[3] = 1;
			sendPacket[4] = typeBase.DataNo;
			reqRecv.Init(0, false, false, null);

			m_commManager[unitID - 1].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.RECV, sendPacket, ref reqRecv);
			m_getVar_ReqID.UnitID = unitID;
			m_getVar_ReqID.ReqID = reqRecv.ReqID;
			AddReqRecv(m_getVar_ReqID.UnitID, reqRecv);

			m_ltimer_GetVar.Start();

			return ret;
		}

		/// <summary>
		/// Stores the first double of the reply in GetVar. The error code is not read, and a reply
		/// with no values still counts as success with GetVar left at 0.
		/// </summary>
		private int GetVar_GetVarWait()
		{
			int ret = WAIT;
			int recvIndex;
			double[] data;
			int dataSize;
			int dataTop;
			int index;
			double sec;

			if (CheckRecv(m_getVar_ReqID.UnitID, m_getVar_ReqID.ReqID, out recvIndex))
			{
				// メッセージ数≠０のパターンは見込まれていないため、メッセージ数部分は考慮しない。12-valueのデータサイズがデータ数を示す。
				dataTop = 12;

				// ループ処理中に受信データサイズが変わることはない前提
				lock (m_syncObject_ReqRecv)
				{
					dataSize = (m_reqRecv[m_getVar_ReqID.UnitID - 1][recvIndex].RecvData.Length - dataTop) / 8;// ８はダブル型のサイズ（NXのマニュアルに記載）
					if (0 < dataSize)
					{
						data = new double[dataSize];
						for (index = 0; index < dataSize; ++index)
						{
							data[index] = PickOutDoubleData(m_getVar_ReqID.UnitID, recvIndex, dataTop + (index * 8));
						}

						GetVar = data[0];
					}
				}

				DelReq(m_getVar_ReqID.UnitID, m_getVar_ReqID.ReqID);
				ret = SUCCESS;
			}
			else
			{
				// 10秒でタイムアウト（リトライしない）
				sec = m_ltimer_GetVar.GetLapsedTime();
				if (COMM_TIMEOUT < sec)
				{
					CommTimeOut(m_getVar_ReqID.UnitID, m_getVar_ReqID.ReqID);
					ret = ERROR;
				}
			}

			return ret;
		}
		#endregion
		#region 認証コード書き込み
		/// <summary>
		/// Ignored while a write is running. There is no callback; callers watch
		/// StepWriteValidationCode return to STANDBY.
		/// </summary>
		public void StartWriteValidationCode(int unitID, double code)
		{
			if (m_stepWriteValidationCode == STEP_WRITE_VALIDATION_CODE.STANDBY)
			{
				m_unitID_WriteValidationCode = unitID;
				m_writeValidationCode = code;
				m_stepWriteValidationCode = STEP_WRITE_VALIDATION_CODE.SEND_CODE;
			}
			return;
		}

		/// <summary>
		/// On reply, the unit's connection is ended. A time-out goes through CommTimeOut, which
		/// ends every connection and also resets the download, set and get steps.
		/// </summary>
		private void Step_WriteValidationCode()
		{
			int ret = SUCCESS;

			switch (m_stepWriteValidationCode)
			{
				case STEP_WRITE_VALIDATION_CODE.SEND_CODE:
					ret = SetVar_WriteValidation(m_unitID_WriteValidationCode, m_writeValidationCode);
					if (ret == SUCCESS)
					{
						m_stepWriteValidationCode = STEP_WRITE_VALIDATION_CODE.SEND_CODE_WAIT;
					}
					break;

				case STEP_WRITE_VALIDATION_CODE.SEND_CODE_WAIT:
					ret = SetVar_WriteValidationWait();
					if (ret == SUCCESS)
					{
						m_commManager[m_unitID_WriteValidationCode - 1].EndComm();
						m_stepWriteValidationCode = STEP_WRITE_VALIDATION_CODE.STANDBY;
					}
					break;

				case STEP_WRITE_VALIDATION_CODE.STANDBY:
					break;

				default:
					break;
			}

			if (ret == ERROR)
			{
				m_stepWriteValidationCode = STEP_WRITE_VALIDATION_CODE.STANDBY;
			}

			return;
		}

		/// <summary>
		/// Same direct-step write as SetVar_SetVar, fixed to the validation-code group.
		/// </summary>
		private int SetVar_WriteValidation(int unitID, double code)
		{
			int ret = SUCCESS;

			NX_Fit_Lib.Data.StepData stepData = new NX_Fit_Lib.Data.StepData();
			NX_Fit_Lib.Data.TypeBase packetData;
			NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

			stepData.CommandNo = 4;
			stepData.CommandSubType = 0;
			packetData = new NX_Fit_Lib.Data.TypeBase();
			packetData.DataKind = 1;
			packetData.UnitID = Convert.ToByte(unitID);
			packetData.BoardID = 0;
			packetData.ParamName = "MAIN:認証コード書き込み";
			stepData.Param.Add(packetData);
			packetData = new NX_Fit_Lib.Data.TypeBase();
			packetData.DataKind = 0;
			packetData.UnitID = 0;
			packetData.BoardID = 0;
			packetData.DataNo = code;
			stepData.Param.Add(packetData);

			reqRecv.Init(0, false, false, null);
			SendDirectStepRun(stepData, ref reqRecv);
			m_writeValidationCode_ReqID.UnitID = unitID;
			m_writeValidationCode_ReqID.ReqID = reqRecv.ReqID;
			AddReqRecv(m_writeValidationCode_ReqID.UnitID, reqRecv);

			m_ltimer_SetVar.Start();

			return ret;
		}

		private int SetVar_WriteValidationWait()
		{
			int ret = WAIT;
			int index;
			double sec;

			if (CheckRecv(m_writeValidationCode_ReqID.UnitID, m_writeValidationCode_ReqID.ReqID, out index))
			{
				DelReq(m_writeValidationCode_ReqID.UnitID, m_writeValidationCode_ReqID.ReqID);
				ret = SUCCESS;
			}
			else
			{
				// 10秒でタイムアウト（リトライしない）
				sec = m_ltimer_SetVar.GetLapsedTime();
				if (COMM_TIMEOUT < sec)
				{
					CommTimeOut(m_writeValidationCode_ReqID.UnitID, m_writeValidationCode_ReqID.ReqID);
					ret = ERROR;
				}
			}

			return ret;
		}
		#endregion
		#region 認証コード読み出し
		/// <summary>
		/// Ignored while a read is running; the result appears in ReadValidationCode.
		/// </summary>
		public void StartReadValidationCode(int unitID)
		{
			if (m_stepReadValidationCode == STEP_READ_VALIDATION_CODE.STANDBY)
			{
				m_unitID_ReadValidationCode = unitID;
				m_stepReadValidationCode = STEP_READ_VALIDATION_CODE.GET_CODE_REQ;
			}
		}

        private void Step_ReadValidationCode()
        {
            int ret = SUCCESS;

            switch (m_stepReadValidationCode)
            {
                case STEP_READ_VALIDATION_CODE.GET_CODE_REQ:
                    ret = GetVar_ReadValidationCode(m_unitID_ReadValidationCode);
                    if (ret == SUCCESS)
                    {
                        m_stepReadValidationCode = STEP_READ_VALIDATION_CODE.GET_CODE_REQ_WAIT;
                    }
                    break;

                case STEP_READ_VALIDATION_CODE.GET_CODE_REQ_WAIT:
                    ret = GetVar_ReadValidationCode();
                    if (ret == SUCCESS)
                    {
                        m_commManager[m_unitID_ReadValidationCode - 1].EndComm();
                        m_stepReadValidationCode = STEP_READ_VALIDATION_CODE.STANDBY;
                    }
                    break;

                case STEP_READ_VALIDATION_CODE.STANDBY:
                    break;

                default:
                    break;
            }

            if (ret == ERROR)
            {
                m_stepReadValidationCode = STEP_READ_VALIDATION_CODE.STANDBY;
            }
        }

		/// <summary>
		/// Same request as GetVar_GetVar with the validation-code group, logged under its own
		/// request field.
		/// </summary>
		private int GetVar_ReadValidationCode(int unitID)
		{
			int ret = SUCCESS;

			double[] sendPacket = new double[5];
			TypeBase typeBase = new TypeBase();
			NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
			NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.MONITOR_DATA;

			typeBase.DataKind = 3;
			typeBase.UnitID = Convert.ToByte(unitID);
			typeBase.BoardID = 0;
			typeBase.ParamName = "MAIN:認証コード書き込み";
			sendPacket[0] = unitID;
			sendPacket[1] = typeBase.DataKind;
			sendPacket[2] = typeBase.BoardID;
			sendPacket[3] = 1;
			sendPacket[4] = typeBase.DataNo;
			reqRecv.Init(0, false, false, null);

			m_commManager[unitID - 1].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.RECV, sendPacket, ref reqRecv);
			m_readValidationCode_ReqID.UnitID = unitID;
			m_readValidationCode_ReqID.ReqID = reqRecv.ReqID;
			AddReqRecv(m_readValidationCode_ReqID.UnitID, reqRecv);

			m_ltimer_GetVar.Start();

			return ret;
		}

		/// <summary>
		/// Stores the first value in m_readValidationCode, which the ReadValidationCode property
		/// exposes.
		/// </summary>
		private int GetVar_ReadValidationCode()
		{
			int ret = WAIT;
			int recvIndex;
			double[] data;
			int dataSize;
			int dataTop;
			int index;
			double sec;

			if (CheckRecv(m_readValidationCode_ReqID.UnitID, m_readValidationCode_ReqID.ReqID, out recvIndex))
			{
				// メッセージ数≠０のパターンは見込まれていないため、メッセージ数部分は考慮しない。12-valueのデータサイズがデータ数を示す。
				dataTop = 12;

				// ループ処理中に受信データサイズが変わることはない前提
				lock (m_syncObject_ReqRecv)
				{
					dataSize = (m_reqRecv[m_readValidationCode_ReqID.UnitID - 1][recvIndex].RecvData.Length - dataTop) / 8;// ８はダブル型のサイズ（NXのマニュアルに記載）
					if (0 < dataSize)
					{
						data = new double[dataSize];
						for (index = 0; index < dataSize; ++index)
						{
							data[index] = PickOutDoubleData(m_readValidationCode_ReqID.UnitID, recvIndex, dataTop + (index * 8));
						}

						m_readValidationCode = data[0];
					}
				}

				DelReq(m_readValidationCode_ReqID.UnitID, m_readValidationCode_ReqID.ReqID);
				ret = SUCCESS;
			}
			else
			{
				// 10秒でタイムアウト（リトライしない）
				sec = m_ltimer_GetVar.GetLapsedTime();
				if (COMM_TIMEOUT < sec)
				{
					CommTimeOut(m_readValidationCode_ReqID.UnitID, m_readValidationCode_ReqID.ReqID);
					ret = ERROR;
				}
			}

			return ret;
		}
		#endregion

		#region 日時設定、取得
		/// <summary>
		/// Writes date to every unit from 1 to unitNum. Returns ERROR while a write is running or
		/// when unitNum is 0 or less. m_unitNum is overwritten, and the first unitNum request lists
		/// are recreated.
		/// </summary>
		public int StartSetDate(int unitNum, double date)
		{
			int ret = SUCCESS;
            if ((m_stepSetDate == STEP_SET_DATE.STANDBY) && (unitNum > 0))
            {
                m_unitNum = unitNum;

                lock (m_syncObject_ReqRecv)
                {
                    for (int i = 0; i < unitNum; ++i)
                        m_reqRecv[i] = new List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>();
                }

                m_date = date;

                m_stepSetDate = STEP_SET_DATE.SET_DATE;
            }
            else
            {
                ret = ERROR;
            }

            return ret;
        }

        private void Step_SetDate()
        {
            int ret = SUCCESS;

            switch (m_stepSetDate)
            {
                case STEP_SET_DATE.SET_DATE:
                    ret = SetDate_SetDate(m_date);
                    if (ret == SUCCESS)
                    {
                        m_stepSetDate = STEP_SET_DATE.SET_DATE_WAIT;
                    }
                    break;

                case STEP_SET_DATE.SET_DATE_WAIT:
                    ret = SetDate_SetDateWait();
                    if (ret == SUCCESS)
                    {
                        m_stepSetDate = STEP_SET_DATE.STANDBY;
                    }
                    break;

                case STEP_SET_DATE.STANDBY:
                    break;

                default:
                    break;
            }

            if (ret == ERROR)
            {
                m_stepSetDate = STEP_SET_DATE.STANDBY;
            }
        }

        /// <summary>
        /// Reuses one StepData and one reqRecv for all units. Param is cleared and Init called
        /// before each send, and the request ID is copied out right after.
        /// </summary>
        private int SetDate_SetDate(double date)
        {
            int ret = SUCCESS;
            int unitID;

            NX_Fit_Lib.Data.StepData stepData = new NX_Fit_Lib.Data.StepData();
            NX_Fit_Lib.Data.TypeBase packetData;
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();

            stepData.CommandNo = 4;
            stepData.CommandSubType = 0;

            m_setDate_ReqID = new REQ_ID[m_unitNum];

            for (int i = 0; i < m_unitNum; i++)
            {
                unitID = i + 1;

                stepData.Param.Clear();

                packetData = new NX_Fit_Lib.Data.TypeBase();
                packetData.DataKind = 1;
                packetData.UnitID = Convert.ToByte(unitID);
                packetData.BoardID = 0;
                packetData.ParamName = "MAIN:日時";
                stepData.Param.Add(packetData);

                packetData = new NX_Fit_Lib.Data.TypeBase();
                packetData.DataKind = 0;
                packetData.UnitID = 0;
                packetData.BoardID = 0;
                packetData.DataNo = date;
                stepData.Param.Add(packetData);

                reqRecv.Init(0, false, false, null);
                SendDirectStepRun(stepData, ref reqRecv);
                m_setDate_ReqID[i].UnitID = unitID;
                m_setDate_ReqID[i].ReqID = reqRecv.ReqID;
                AddReqRecv(m_setDate_ReqID[i].UnitID, reqRecv);
            }

            m_ltimer_SetDate.Start();

            return ret;
        }

        /// <summary>
        /// Checks units in order and stops at the first without a reply, timing out only that one.
        /// When all have answered, every request is deleted.
        /// </summary>
        private int SetDate_SetDateWait()
        {
            int ret = WAIT;

            int[] recvIndex = new int[m_setDate_ReqID.Length];

            bool recvAll = true;
            // すべてのユニットからの応答を待つ
            for (int i = 0; i < m_setDate_ReqID.Length; i++)
            {
                if (CheckRecv(m_setDate_ReqID[i].UnitID, m_setDate_ReqID[i].ReqID, out recvIndex[i]) != true)
                {
                    double sec = m_ltimer_SetDate.GetLapsedTime();
                    if (COMM_TIMEOUT < sec)
                    {
                        CommTimeOut(m_setDate_ReqID[i].UnitID, m_setDate_ReqID[i].ReqID);
                        ret = ERROR;
                    }
                    recvAll = false;
                    break;
                }
            }
            if (recvAll)
            {
                for (int i = 0; i < m_setDate_ReqID.Length; i++)
                {
                    DelReq(m_setDate_ReqID[i].UnitID, m_setDate_ReqID[i].ReqID);
                }
                ret = SUCCESS;
            }

            return ret;
        }

        /// <summary>
        /// Recreates the request lists and queues a date read.
        /// </summary>
        public int StartGetDate(int unitNum)
        {
            int ret = SUCCESS;
            if (m_stepGetDate == STEP_GET_DATE.STANDBY)
            {
                m_unitNum = unitNum;

                lock (m_syncObject_ReqRecv)
                {
                    for (int i = 0; i < unitNum; ++i)
                        m_reqRecv[i] = new List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>();
                }

                m_stepGetDate = STEP_GET_DATE.GET_DATE;
            }
            else
            {
                ret = ERROR;
            }

            return ret;
        }

        private void Step_GetDate()
        {
            int ret = SUCCESS;

            switch (m_stepGetDate)
            {
                case STEP_GET_DATE.GET_DATE:
                    // The date is read from unit 1 only, whatever unitNum was.
                    ret = GetDate_GetDate(1);
                    if (ret == SUCCESS)
                    {
                        m_stepGetDate = STEP_GET_DATE.GET_DATE_WAIT;
                    }
                    break;

                case STEP_GET_DATE.GET_DATE_WAIT:
                    ret = GetDate_GetDateWait();
                    if (ret == SUCCESS)
                    {
                        m_stepGetDate = STEP_GET_DATE.STANDBY;
                    }
                    break;

                case STEP_GET_DATE.STANDBY:
                    break;

                default:
                    break;
            }

            if (ret == ERROR)
            {
                m_stepGetDate = STEP_GET_DATE.STANDBY;
            }
        }

        private int GetDate_GetDate(int unitID)
        {
            int ret = SUCCESS;

            double[] sendPacket = new double[5];
            TypeBase typeBase = new TypeBase();
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.MONITOR_DATA;

            typeBase.DataKind = 3;
            typeBase.UnitID = Convert.ToByte(unitID);
            typeBase.BoardID = 0;
            typeBase.ParamName = "MAIN:日時";
            sendPacket[0] = unitID;
            sendPacket[1] = typeBase.DataKind;
            sendPacket[2] = typeBase.BoardID;
            sendPacket[3] = 1;
            sendPacket[4] = typeBase.DataNo;
            reqRecv.Init(0, false, false, null);

            m_commManager[unitID - 1].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.RECV, sendPacket, ref reqRecv);
            m_getDate_ReqID.UnitID = unitID;
            m_getDate_ReqID.ReqID = reqRecv.ReqID;
            AddReqRecv(m_getDate_ReqID.UnitID, reqRecv);

            m_ltimer_GetDate.Start();

            return ret;
        }

        /// <summary>
        /// Stores the first double in m_date, overwriting the value last written by StartSetDate.
        /// </summary>
        private int GetDate_GetDateWait()
        {
            int ret = WAIT;
            int recvIndex;
            double[] data;
            int dataSize;
            int dataTop;
            int index;

            if (CheckRecv(m_getDate_ReqID.UnitID, m_getDate_ReqID.ReqID, out recvIndex))
            {
                // メッセージ数≠０のパターンは見込まれていないため、メッセージ数部分は考慮しない。12-valueのデータサイズがデータ数を示す。
                dataTop = 12;

                // ループ処理中に受信データサイズが変わることはない前提
                lock (m_syncObject_ReqRecv)
                {
                    dataSize = (m_reqRecv[m_getDate_ReqID.UnitID - 1][recvIndex].RecvData.Length - dataTop) / 8;// ８はダブル型のサイズ（NXのマニュアルに記載）
                    if (0 < dataSize)
                    {
                        data = new double[dataSize];
                        for (index = 0; index < dataSize; ++index)
                        {
                            data[index] = PickOutDoubleData(m_getDate_ReqID.UnitID, recvIndex, dataTop + (index * 8));
                        }

                        m_date = data[0];
                    }
                }

                DelReq(m_getDate_ReqID.UnitID, m_getDate_ReqID.ReqID);
                ret = SUCCESS;
            }
            else
            {
                // 10秒でタイムアウト（リトライしない）
                double sec = m_ltimer_GetDate.GetLapsedTime();
                if (COMM_TIMEOUT < sec)
                {
                    CommTimeOut(m_getDate_ReqID.UnitID, m_getDate_ReqID.ReqID);
                    ret = ERROR;
                }
            }

            return ret;
		}
		#endregion
		#region ステップ実行
		/// <summary>
		/// Sends a direct step with MANU_OPE to the communicator of the first parameter's unit.
		/// Returns ERROR when DataComm does not return 1.
		/// </summary>
		private int SendDirectStepRun(NX_Fit_Lib.Data.StepData stepData, ref NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv)
        {
            int ret = SUCCESS;
            int stat;
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL sel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.MANU_OPE;
            double[] commInfo = CreateDataCommParamFromStepData(stepData);

            stat = m_commManager[stepData.Param[0].UnitID - 1].DataComm(sel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, commInfo, ref reqRecv);

            if (stat != 1)
            {
                ret = ERROR;
            }

            return ret;
        }

        /// <summary>
        /// Flattens a StepData into the packet: 4 header values (unit of the first parameter,
        /// command, sub-command, parameter count), then 6 per parameter (kind, unit, slot,
        /// StrLeaveCount, 0, DataNo). Two parameters give 16 values, with the value parameter's
        /// DataNo at index 15.
        /// </summary>
        private double[] CreateDataCommParamFromStepData(NX_Fit_Lib.Data.StepData stepData)
        {
            double[] commInfo = new double[4 + (6 * stepData.Param.Count)];	// コマンドNo（１）＋サブサブコマンドNo（１）＋パラメータ数（１）＋ {データ（３２byte）を格納できるパラメータブロックの数}

            commInfo[0] = stepData.Param[0].UnitID;			// ユニットNo
            commInfo[1] = stepData.CommandNo;				// コマンドNo
            commInfo[2] = stepData.CommandSubType;			// サブサブコマンドNo
            commInfo[3] = stepData.Param.Count;				// パラメータ数

            for (int i = 0; i < stepData.Param.Count; i++)
            {
                commInfo[4 + (i * 6)] = stepData.Param[i].DataKind;		// データ種類
                commInfo[5 + (i * 6)] = stepData.Param[i].UnitID;		// ユニットNo
                commInfo[6 + (i * 6)] = stepData.Param[i].BoardID;		// スロットNo
                commInfo[7 + (i * 6)] = stepData.Param[i].StrLeaveCount;// パラメータグループ名（予備を残すデータ数）
                commInfo[8 + (i * 6)] = 0;
                commInfo[9 + (i * 6)] = stepData.Param[i].DataNo;		// 送信したい値
            }

            return commInfo;
        }
        #endregion
        #region エラー・タイムアウト時の処理
		/// <summary>
		/// 異常応答受信時の処理
		/// </summary>
		private void CommErrorRes()
		{
			// エラー発生
			m_downLoad_EndStatus = DOWNLOAD_ENDSTATUS.ERROR;

			// メッセージ表示
			SetMessage(MSG_COMM_ERROR_RES, Color.Red);

            // プログレスバーを閉じる
            if (m_frmProgressBar != null)
            { 
                // Sets the download end status to ERROR, logs in red and closes the form. The step
                // is left for the caller, whose ERROR return makes Step_DownLoad idle.
                m_frmProgressBar.CloseReq();
            }
        }
        /// <summary>
        /// タイムアウト時の処理
        /// </summary>
        private void CommTimeOut(int unitID, params RequestID[] reqID)
        {
            // Common time-out exit for every job. It deletes the given requests and the upload zip
            // and logs in red. It idles the download, set and get machines, marks both download
            // and upload TIME_OUT, ends every connected communicator and closes the progress form.
            // Callers still set their own step afterwards.
            int i;

            for (i = 0; i < reqID.Length; i++)
            {
                DelReq(unitID, reqID[i]);
            }

			DeleteUpdateDataZipFile();

			// メッセージ表示
			SetMessage(MSG_COMM_TIMEOUT, Color.Red);

            m_step_DownLoad = STEP_DOWN_LOAD.STANDBY;
            m_downLoad_EndStatus = DOWNLOAD_ENDSTATUS.TIME_OUT;
			m_upLoad_EndStatus = UPLOAD_ENDSTATUS.TIME_OUT;
			m_stepSetVar = STEP_SET_VAR.STANDBY;
			m_stepGetVar = STEP_GET_VAR.STANDBY;

			i = 0;
			while (i < m_commManager.Length)
			{
				if (m_commManager[i].IsConnected == true)
				{
					m_commManager[i].EndComm();
				}
				i++;
			}

			if (m_frmProgressBar != null)
			{
				m_frmProgressBar.CloseReq();
			}
        }
        /// <summary>
		/// 受信リストから削除もする要求コマンド
		/// </summary>
		/// <param name="unitID">ユニットID</param>
		/// <param name="reqID">要求コマンドID</param>
        private void DelReq(int unitID, RequestID reqID)
        {
            // Removes the entry from the unit's list under the lock, then tells the communicator
            // to drop its own record of the request.
            int i;
            lock (m_syncObject_ReqRecv)
            {
                for (i = 0; i < m_reqRecv[unitID - 1].Count; i++)
                {
                    if (m_reqRecv[unitID - 1][i].ReqID == reqID)
                    {
                        m_reqRecv[unitID - 1].RemoveAt(i);
                    }
                }
            }
            m_commManager[unitID - 1].DelReqData(reqID);
        }

        /// <summary>
        /// 受信リストから削除もする要求コマンド
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="reqID">要求コマンドID</param>
        private void DelReq(int unitID, RequestID[] reqID)
        {
            for (int i = 0; i < reqID.Length; i++ )
            {
                DelReq(unitID, reqID[i]);
            }
        }

        /// <summary>
        /// 受信リストから削除もする要求コマンド
        /// </summary>
        /// <param name="reqID">要求コマンドID</param>
        private void DelReq(REQ_ID[] reqID)
        {
            for (int i = 0; i < reqID.Length; i++ )
            {
                DelReq(reqID[i].UnitID, reqID[i].ReqID);
            }
        }

		/// <summary>
		/// 全要求コマンドを受信リストから削除
		/// </summary>
		private void DelAllReq()
		{
			// Empties every request list up to the first null slot. Lists are created contiguously
			// from unit 1, so a null marks the end. The communicators are not told.
			int temp;

			lock (m_syncObject_ReqRecv)
			{
				for (int unitCount = 0; unitCount < m_reqRecv.Length; unitCount++)
				{
					if (m_reqRecv[unitCount] == null)
					{
						break;
					}

					temp = 0;
					while (0 < m_reqRecv[unitCount].Count)
					{
						m_reqRecv[unitCount].RemoveAt(0);
						temp++;
					}
				}
			}
		}
		#endregion

		#region ログ出力関係
		private void SetMessage(string message)
		{
			SetMessage(message, Color.Black);
		}

		private void SetMessage(string message, Color color)
		{
			// A parallel-write index prefixes the message: index 2 produces "2 : " followed by the
			// text.
			if (0 <= m_index)
				message = m_index.ToString() + " : " + message;
			m_logMessage.SetMessage(message, color);
		}
		
		/// <summary>
		/// メッセージ欄表示用
		/// </summary>
		/// <returns></returns>
		public string GetMessage()
		{
			string retStr;
			Color retColor;

			// This overload discards the colour.
			m_logMessage.GetMessage(out retStr, out retColor);

			return retStr;
		}
		/// <summary>
		/// ログ出力用
		/// </summary>
		/// <param name="message"></param>
		/// <param name="color"></param>
		public void GetMessage(out string message, out Color color)
		{
			m_logMessage.GetMessage(out message, out color);
		}
		#endregion

		#region 認証コードの保存、読み込み
		/// <summary>
		/// Overwrites App.Path\Param\LastValidationCode.txt with the accepted code in UTF-8,
		/// creating the folder if needed. Any exception is swallowed, so a failed save does not
		/// affect the download.
		/// </summary>
		private void SaveLastValidationCode(string code)
		{
			try
			{
				System.IO.StreamWriter sw;

				string drive = ApplicationInfo.App.Path + "\\Param";
				string path = "";

				if (!System.IO.Directory.Exists(drive))
				{
					System.IO.Directory.CreateDirectory(drive);
				}								

				path = drive + "\\LastValidationCode.txt";
				sw = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8);
				sw.WriteLine(code);
				sw.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reads the first line of that file. Any exception, such as a missing file, returns false
		/// and sends the download to the code dialog.
		/// </summary>
		private bool LoadLastValidationCode(out string code)
		{
			bool ret = true;
			code = "";

			try
			{
				System.IO.StreamReader rs;

				string drive = ApplicationInfo.App.Path + "\\Param";
				string path = drive + "\\LastValidationCode.txt";

				rs = new System.IO.StreamReader(path, System.Text.Encoding.UTF8);
				code = rs.ReadLine();
				rs.Close();
			}
			catch
			{
				ret = false;
			}

			return ret;
		}
		#endregion

		#region プログレスバー
		/// <summary>
		/// SetProgress adds to the bar's value, SetProgress2 sets it outright and SetProgress3
		/// changes only the text. All three need a progress form to exist.
		/// </summary>
		private void SetProgress(string message, int addProgress)
		{
			m_frmProgressBar.Message = message;
			m_frmProgressBar.Progress += addProgress;
		}

		private void SetProgress2(string message, int progress)
		{
			m_frmProgressBar.Message = message;
			m_frmProgressBar.Progress = progress;
		}

		private void SetProgress3(string message)
		{
			m_frmProgressBar.Message = message;
		}
		#endregion

		#region ダウンロード時間、アップロード時間の計測
		/// <summary>
		/// Estimates the download duration and, as a side effect, loads the binary data fields. The
		/// estimate is 9147 plus size × A + B for each data kind, plus a flash term on the total
		/// size. The fixed B terms apply even to kinds of size 0. 1000 bytes of initial data and
		/// nothing else gives 9147 + 718.19 + 385.44 + 277.12 + 272.13 + 670 + 2073.1 = 13542.98.
		/// </summary>
		private void CalcDownloadTime(int allDownload_Index)
        {
            double sec = 0;

            m_initDataSize = 0;
            m_taskInfoBinDataSize = 0;
            m_stepIDListBinDataSize = 0;
            m_flowBinDataSize = 0;
            m_uploadDataSize = 0;
            m_downloadTime = 0;

            sec = 9147;

            FileIO.InitBinaryReader.ReadFileInitBinData(m_prjFolderPath);
            FileIO.InitBinaryReader.GetFileInitBinData(ref m_initData_Bin);
            for (int i = 0; m_initData_Bin != null && i < m_initData_Bin.Length; ++i)
            {
                m_initDataSize = m_initData_Bin[i].Length;       
            }

            FileIO.TaskBinaryReader.ReadTaskFileBinData(m_prjFolderPath);
            FileIO.TaskBinaryReader.GetFileTaskInfo(ref m_taskInfoBinData);
            m_taskInfoBinDataSize = m_taskInfoBinData.Length;

            FileIO.TaskBinaryReader.GetFileAdrList(ref m_stepIDListBinData);
            for (int i = 0; m_stepIDListBinData != null && i < m_stepIDListBinData.Length; ++i)
            {
                m_stepIDListBinDataSize = m_stepIDListBinData[i].Length;
            }

            FileIO.TaskBinaryReader.GetFileFlowBinData(ref m_flowBinData);
            for (int i = 0; m_flowBinData != null && i < m_flowBinData.Length; ++i)
            {
                m_flowBinDataSize = m_flowBinData[i].Length;
            }

            // Creates the zip on disk now; its path is kept for the send states and for
            // DeleteUpdateDataZipFile.
            if (m_download_UploadDataFlag)
            {
                // アップロードデータのサイズ
                m_zipFilePath = ProjectUploadDataCreater.CreateUploadData(m_prjFolderPath, allDownload_Index);
                System.IO.FileInfo info = new System.IO.FileInfo(m_zipFilePath);
                m_uploadDataSize = info.Length;
            }

            long size = (m_initDataSize + m_taskInfoBinDataSize + m_stepIDListBinDataSize + m_flowBinDataSize + m_uploadDataSize);

            sec += (m_initDataSize * DLTIME_INIT_A + DLTIME_INIT_B) +
                (m_taskInfoBinDataSize * DLTIME_TASK_A + DLTIME_TASK_B) +
                (m_stepIDListBinDataSize * DLTIME_IDLIST_A + DLTIME_IDLIST_B) +
                (m_flowBinDataSize * DLTIME_FLOW_A + DLTIME_FLOW_B) +
                (m_uploadDataSize * DLTIME_UPLOADDATA_A + DLTIME_UPLOADDATA_B) +
                (size * DLTIME_FLASH_A + DLTIME_FLASH_B);

            m_downloadTime = sec;
        }

        /// <summary>
        /// Only stored; the upload's progress form has its remaining-time display disabled.
        /// </summary>
        private void CalcUploadTime(long size)
        {
            double sec = 0;

            sec = size * ULTIME_A + ULTIME_B;

            m_uploadTime = sec;
        }

        /// <summary>
        /// Shows the estimate minus the elapsed time, truncated to whole seconds and floored at 0.
        /// An estimate of 13542.98 after 4000 elapsed gives 9, shown as 00:00:09 after the Msg.残り時間
        /// label. Runs only for a live form with the display enabled.
        /// </summary>
        private void DispDownloadTime()
        {
            if (m_frmProgressBar != null && !m_frmProgressBar.IsDisposed && m_enableProgressTimeDisp)
            { 
                double cur = (double)m_ltimer_Test.GetLapsedTime();

                int diffTimeSec = (int)((m_downloadTime - cur) / 1000);

                TimeSpan span = new TimeSpan(0, 0, (diffTimeSec < 0 ? 0 : diffTimeSec));

                m_frmProgressBar.TimeText = Msg.残り時間 + " " + span.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Calls the open-all and save-all hooks when set, outside the upload sequence.
        /// </summary>
        public void UploadDataRestore_Test()
		{
			if (evh_OpenAllPrg != null)
			{
				evh_OpenAllPrg();
			}
			if (evh_SaveAllPrg != null)
			{
				evh_SaveAllPrg();
			}
		}
        
        /// <summary>
        /// Deletes the download's upload zip if present. When no zip has been created, the path is
        /// null and File.Exists returns false.
        /// </summary>
        private void DeleteUpdateDataZipFile()
        {
            if (System.IO.File.Exists(m_zipFilePath))
            {
                System.IO.File.Delete(m_zipFilePath);
            }
        }
       
        /// <summary>
        /// Progress increment per address-list or flow packet, in integer arithmetic: (100 / units)
        /// × (1444 / length), at least 1. Two units with an 8-byte list give 50 × 180 = 9000. Two
        /// units with 3000 bytes of flow data give 50 × 0 = 0, which is raised to 1.
        /// </summary>
        private int CalcProgressStep(int datalen)
        {
            int ret;
            ret = (100 / m_unitNum) * (DOWNLOAD_PACKET_SIZE / datalen);
            if (ret <= 0)
            {
                ret = 1;
            }

            return ret;
        }
    }
}
