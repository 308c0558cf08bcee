/*
 * Base class for request/reply traffic with an NX2000 unit over an EthernetCommunicator link. It
 * turns a data selection, a direction and a double[] of parameters into a big-endian binary
 * request frame, and it matches each reply to its request by a 16-bit request ID. DataComm picks
 * the command number and reply timeout, assigns the ID, and registers the request in m_reqData
 * before adding its frame to m_sendDataList. A background thread started by StartComm runs a small
 * state machine that sends queued frames one by one and polls for reply timeouts, either resending
 * with one fewer retry or reporting ERR_RECV_TIMEOUT through CallErrEvh. Received bytes enter
 * through baseRecvEventHandler, which reassembles a frame by its length prefix, finds the pending
 * request with the same ID, hands both to the subclass's RecvEventHandler and removes the request.
 * DisConnect or EndComm sets END, so the thread leaves its loop and clears every queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using NX_Fit_Lib.Timer;
using NX_Fit_Lib.Log;

namespace NX_Fit_Lib.Network
{
    /// <summary>
    /// 通信ベースクラス
    /// </summary>
    public abstract class BaseCommunicator
    {
        // フレームタイプ
        protected const int SUCCESS = 1; // 正常受信
        /// <summary>
        /// DataComm returns ERROR (0) when a selection has no command number. A request that is
        /// queued returns 1, the same value as SUCCESS.
        /// </summary>
        protected const int ERROR = 0;   // 異常受信
        protected const int WAIT = 2;    // 異常受信

        // タイマ値定義
        private const double DEFAULT_TIME_LIMIT_VALUE = 1000 * 60 * 60; // [Msec]

        /// <summary>
        /// These are reply timeouts in milliseconds, chosen per command by GetTimeOutValue. Most
        /// are 3,000 ms. Flash writing gets 40,000, project initialisation 30,000 and system reset
        /// 5,000.
        /// </summary>
        private const double TIME_LIMIT_OF_GET_UNIT_INFO = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_GET_BOARD_INFO = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_GET_TASK_ID_LIST = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_DL_INIT_DATA = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_DL_TASK_INFO = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_DL_STEP_ID_LIST = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_DL_STEP_DATA = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_WRITE_FLASH = 40 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_UPLOAD = 1000 * 10.0; // [Msec]

        private const double TIME_LIMIT_OF_SYS_RESET = (5 * 1000.0); // [Msec]
        private const double TIME_LIMIT_OF_SYS_STOP_RUN = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_TASK_START = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_TASK_STOP = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_INIT_PRJ = 30 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_SET_PRJ_ID = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_BREAK_POINT = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_SET_PC = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_GET_TASK_STATE = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_GET_UNIT_STATE = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_TASK_STEP_RUN = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_DL_CMP = 3 * 1000.0; // [Msec]

        private const double TIME_LIMIT_OF_GET_BOARD_DATA = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_SET_BOARD_DATA = 3 * 1000.0; // [Msec]
        private const double TIME_LIMIT_OF_DIRECT_STEP_RUN = 3 * 1000.0; // [Msec]
        /// <summary>
        /// 1000 * 60 * 60 = 3,600,000 ms, one hour. This is the same as DEFAULT_TIME_LIMIT_VALUE,
        /// which GetTimeOutValue returns for commands it does not list.
        /// </summary>
        private const double TIME_LIMIT_OF_COMM_NUM = 1000 * 60 * 60; // [Msec]

        /// <summary>
        /// Thread running stepState. startStep aborts a previous instance before creating a new
        /// one.
        /// </summary>
        private Thread m_stateThread = null;
        /// <summary>
        /// Current step of the state machine. stepState advances it on each pass.
        /// baseRecvEventHandler, SetFirstSendData and DisConnect also write it from their own
        /// calls, so these can move the machine between passes.
        /// </summary>
        private State CommState;

        /// <summary>
        /// ユニットID
        /// </summary>
        protected int m_unitID = 0;

        /// <summary>
        /// ユニットID
        /// </summary>
        protected byte PCUnitID { get; set; }

        /// <summary>
        /// ユニットID
        /// </summary>
        public int UnitID
        {
            // Passed as the unit argument of the communication-error and illegal-receive events.
            get { return m_unitID; }
        }

        /// <summary>
        /// Ethernet通信型
        /// </summary>
        protected EthernetCommunicator EthComm { get; set; }

        // PC側IP設定
        protected PCIPConfig m_pcIP = null;

        /// <summary>
        /// PC側IP設定
        /// </summary>
        protected PCIPConfig PCIP
        {
            get { return m_pcIP; }
            set { m_pcIP = value; }
        }

        /// <summary>
        /// NX2000側IP設定
        /// </summary>
        protected NX2KIPConfig NX2KIP
        {
            // Setting the configuration also calls EthComm.Init with its IP address and port, so
            // EthComm must already exist. A null value fails on value.IPAdrs.
            set
            {
                m_nx2kIP = value;
                EthComm.Init(value.IPAdrs, value.Port);
            }

            get { return m_nx2kIP; }
        }

        // DataComm コマンドID
        protected ushort m_reqID;
        /// <summary>
        /// Frames waiting to be sent, in send order. SendData takes index 0, and SetFirstSendData
        /// puts retries at index 0 so they go out next. It is locked on the list object itself,
        /// while the other two collections use separate lock objects.
        /// </summary>
        private volatile List<SEND_DATA> m_sendDataList = null;
        /// <summary>
        /// Requests that are queued or sent and still waiting for a reply, each holding its timer
        /// and remaining retry count. It is guarded by m_syncObject_recvData and searched by ReqID
        /// when a reply arrives.
        /// </summary>
        protected volatile List<REQ_DATA> m_reqData = null;   // コマンドID : not 0
        /// <summary>
        /// Collects received chunks until the frame length held in its first two bytes is reached.
        /// It is guarded by m_syncObject_recvBuff.
        /// </summary>
        protected volatile List<byte> m_recvDataBuff = null;  // 受信データ格納先
        /// <summary>
        /// Two separate locks, so reassembling received bytes does not block code that reads or
        /// changes the request table.
        /// </summary>
        protected volatile object m_syncObject_recvBuff = null;
        protected volatile object m_syncObject_recvData = null;

        // NX2000側IP設定
        protected NX2KIPConfig m_nx2kIP = null;

        /// <summary>
        /// 不正受信イベントデリゲート
        /// </summary>
        protected delgRecvIllegalEventHandler evh_RecvIllegal = null;

        /// <summary>
        /// 通信エラーイベントデリゲート
        /// </summary>
        protected delgCommErrEventHandler evh_CommErr = null;

        #region イベントデリゲート

        /// <summary>
        /// 通信エラーイベントデリゲート
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="err">ステータス</param>
        public delegate void delgCommErrEventHandler(int unitID, STAT err);

        /// <summary>
        /// 通信受信時イベントデリゲート
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="buff">受信データ</param>
        /// <param name="reqID">要求ID</param>
        /// <param name="err">通信エラー</param>
        /// <returns>true：成功、false：失敗</returns>
        public delegate bool delgCommRecvEventHandler(int unitID, byte[] buff, ushort reqID, int err);

        /// <summary>
        /// 不正受信イベントデリゲート
        /// </summary>
        protected delegate void delgRecvIllegalEventHandler(int unitID, STAT err);

        #endregion

        #region 定義

        /// <summary>
        /// コマンドデータセレクト
        /// </summary>
        public enum DATA_SEL : int
        {
            /// <summary>
            /// CreateCommNo turns a selection into a wire command number according to DIR_SEL.
            /// Several selections share one command, and NONE maps to none in every direction, so
            /// DataComm returns ERROR for it.
            /// </summary>
            NONE = 0,                  // コマンドなし
            INIT_DATA,                 // 初期データ
            CLEAR_INIT_DATA,           // 初期データクリア
            TASK_INFO,                 // タスクテーブル定義
            STEP_ID_LIST,              // 一括転送指示
            FLOW_DATA,                 // フローデータ
            CLEAR_FLOW_DATA,           // フローデータクリア
            TASK_ID_LIST,              // 転送タスクID
            SET_BREAK_POINT,           // ブレークポイント設定
            CLEAR_BREAK_POINT,         // ブレークポイントクリア
            ALL_CLEAR_BREAK_POINT,     // 全ブレークポイントクリア
            TASK_END,                  // タスク終了
            TASK_START,                // タスク起動
            TASK_RUN_STATE,            // タスク状態要求
            TASK_STATE,                // タスクステータス要求
            PRG_CNT,                   // プログラムカウンタ変更
            PRJ_ID,                    // プロジェクト定義
            SYS_RUN,                   // システム走行開始
            SYS_STOP,                  // システム走行停止
            SYS_RESET,                 // システムリセット
            ONE_STEP_RUN,              // シングルステップ走行

            BOARD_INFO,                // ユニット情報読出し
            MONITOR_DATA,              // モニタデータ要求
            MANU_OPE,                  // 強制ON/OFF
            MANU_OPE_EX,               // 強制ON/OFF拡張
            FLASH,                     // Flashメモリへの書込み
            DL_REFLECTION,             // DL完了反映
            FLOW_EXE,                  // フロー動作要求
            RUN_STATE,                 // システムステータス要求
            EMG_STATE,                 // 緊急停止ステータス要求
            ERROR_INFO,                // エラー情報要求
            ERROR_LIST,                // エラーリスト情報要求
            SEND_VALIDATION_CODE,      // 接続検証コード送信
            UPLOAD_DATA,               // アップロードデータ取得・設定
            /// <summary>
            /// These three selections are mapped only when the direction is DIR_SEL.LTOSrv; with
            /// SEND or RECV they yield -1.
            /// </summary>
            NX2K_UnitInfoGet,          // ユニット情報取得（NX_Fit_Comm）
            NX2K_UserMemGet,           // ユーザメモリ読出し（NX_Fit_Comm）
            NX2K_UserMemSet,           // ユーザメモリ書込み（NX_Fit_Comm）
        }

        /// <summary>
        /// コモンデータ定義
        /// </summary>
        protected enum COMMAND_NO : int
        {
            /// <summary>
            /// These values are written as byte 2 of each request header and read back from byte 2
            /// of replies. CreateSendData chooses the packet layout by them.
            /// </summary>
            GET_UNIT_INFO = 0, // √ // ユニット情報読出し
            GET_BOARD_INFO = 0x01, // √ // ボード情報読出し

            GET_TASK_ID_LIST = 0x10, // √ // 転送タスクID読出し
            DL_INIT_DATA = 0x18, // √ // 初期データダウンロード
            DL_TASK_INFO = 0x19, // √ // タスクテーブル定義
            DL_STEP_ID_LIST = 0x1a, // √ // 一括転送指示
            DL_STEP_DATA = 0x1b, // √ // ステップデータダウンロード指定
            WRITE_FLASH = 0x1c, // √ // Flashメモリーへの書込み
            GET_ALARM_HISTORY = 0x1d, // √ // アラーム選択削除
            UPLOAD_DATA_READ = 0x1e, // √ // アップロードデータ取得
            UPLOAD_DATA_WRITE = 0x1f, // √ // アップロードデータ設定

            SYS_RESET = 0x40, // √ // システムリセット
            SYS_STOP_RUN = 0x41, // √ // システム走行停止
            TASK_START = 0x42, // √ // タスク起動
            TASK_STOP = 0x43, // √ // タスク終了
            INIT_PRJ = 0x44, // √ // 初期化
            SET_PRJ_ID = 0x45, // √ // プロジェクトID設定
            BREAK_POINT = 0x46, // √ // ブレークポイント設定
            SET_PC = 0x47, // √ // プログラムカウンタ設定
            GET_TASK_STATE = 0x48, // √ // タスクステータス読出し
            GET_UNIT_STATE = 0x49, // √ // システムステータス読出し
            TASK_STEP_RUN = 0x4a, // √ // 1ステップ走行
            DL_REFLECTION = 0x4b, // √ // DL完了反映
            FLOW_TASK_EXE = 0x4c, // √ // フロー動作要求

            GET_BOARD_DATA = 0x80, // √ // ボードデータ読出し
            SET_BOARD_DATA = 0x81, // √ // ボードデータ設定
            DIRECT_STEP_RUN = 0x90, // √ // 直接値1ステップ走行
            DIRECT_STEP_RUN_ERR = 0x91, // √ // 直接値1ステップ走行(拡張)
            /// <summary>
            /// CreateCommNo never yields this number and CreateSendData has no layout for it. Only
            /// GetTimeOutValue lists it.
            /// </summary>
            COMM_NUM = 0x92, // // 疎通コマンド
        }

        /// <summary>
        /// コマンドデータセレクト
        /// </summary>
        public enum DIR_SEL : int
        {
            /// <summary>
            /// Chooses which of CreateCommNo's three mapping tables applies. For example,
            /// UPLOAD_DATA gives 0x1F with SEND and 0x1E with RECV.
            /// </summary>
            SEND = 0, // 送信データ
            RECV = 1, // 受信データ
            LTOSrv = 2, // ライブラリからの要求（NX_Fit_Comm）
        }

        /// <summary>
        /// 直接値ステップの実行区分（コマンドサブ種別）
        /// </summary>
        public enum CMD_DIR : int
        {
            IMMEDIATE = 0, // 即時実行
        }

        /// <summary>
        /// 送信要求の結果（DataCommの戻り値）
        /// </summary>
        public enum NETWORK_SEND_RECV_RESULT : int
        {
            /// <summary>
            /// Same numbers as the int that DataComm returns: 0 when nothing was queued, 1 when the
            /// request was queued.
            /// </summary>
            SEND_RECV_ERR = 0, // 送信要求失敗
            SEND_RECV_OK = 1,  // 送信要求成功
        }

        /// <summary>
        /// 応答待ちタイムアウト時のリトライ回数
        /// </summary>
        public enum RES_TIMEOUT : int
        {
            /// <summary>
            /// When used as the retryCnt given to DataComm: SHORT (0) makes the first timeout
            /// report ERR_RECV_TIMEOUT. NORMAL (4) resends the request four times, five sends in
            /// all, before the error.
            /// </summary>
            SHORT = 0,  // リトライなし
            NORMAL = 4, // 通常
        }

        /// <summary>
        /// 送受信ステータス
        /// </summary>
        public enum STAT : int
        {
            SUCCESS = 0,                  // 正常
            ERR_UNKNOWN = -1,             // 不明なエラー
            ERR_CONNECT_TIMEOUT = 1,      // 接続時タイムアウトエラー
            ERR_RECV_TIMEOUT = 2,         // 受信時タイムアウト
            ERR_NOT_FOUND_NX2K = 3,       // NX2000が見つからない
            ERR_NOT_CONNECT = 4,          // 通信が行われていない
            /// <summary>
            /// ERR_NOT_CONNECT and ERR_RECV_ILLEGAL both have the value 4, so once a STAT holds 4
            /// the two cannot be told apart.
            /// </summary>
            ERR_RECV_ILLEGAL = 4,         // 受信データ内容不正
            ERR_OUTRANGE_ADDRESS = 5,     // NX2000パラメータ範囲外の閲覧
            CONNECTED = 6,                // 既に接続している
            NORMAL = 7,                   // 正常（NX_Fit_Comm）
            NORMAL_OPEN = 8,              // 接続正常（NX_Fit_Comm）
            ERR_OTHER = 9,                // その他のエラー（NX_Fit_Comm）
            ERR_CONNECT = 10,             // 接続エラー（NX_Fit_Comm）
            ERR_TIMEOUT = 11,             // 応答タイムアウト（NX_Fit_Comm）
            ERR_REQ_STOP = 12,            // 要求中止（NX_Fit_Comm）
            ERR_UM_ADDRESS = 13,          // ユーザメモリアドレス範囲外（NX_Fit_Comm）
        }

        /// <summary>
        /// 通信状態
        /// </summary>
        private enum State : int
        {
            /// <summary>
            /// WAITING_TO_SEND moves to SENDING when a frame is queued. SENDING sends one frame and
            /// moves to RECEIVE. RECEIVE checks timeouts until the request table empties or a reply
            /// resets it. END ends the thread loop.
            /// </summary>
            WAITING_TO_SEND = 0, // 送信待ち
            RECEIVE = 1, // 受信
            SENDING = 2, // 送信中
            END = 3, // 終了
        }

        /// <summary>
        /// 要求(送信)パケット構造体
        /// </summary>
        protected struct REQ_DATA
        {
            /// <summary>
            /// CheckTimeOut rebuilds a resend from these fields: selection, direction, a copy of
            /// the parameters, and the original ReqID.
            /// </summary>
            public DATA_SEL DataSel;
            public DIR_SEL DirSel;
            /// <summary>
            /// Wire command number from CreateCommNo, or -1 when the selection has no mapping in
            /// the given direction.
            /// </summary>
            public int CommNo; // テーブルアドレス
            public ushort ReqID; // 要求ID

            public double[] Param; // パラメータ
            /// <summary>
            /// Reply timeout in milliseconds, taken from GetTimeOutValue unless a caller of the
            /// eight-argument DataComm passes its own.
            /// </summary>
            public double TimeOut; // タイマー値
            public LTimer Ltimer_ReqComm; // タイマー

            /// <summary>
            /// Number of resends still allowed. DataComm stores one less on each resend. At 0 the
            /// next timeout removes the request and reports an error.
            /// </summary>
            public int ReTryCnt;  // リトライ回数：リトライ有無で使用する

            public override string ToString()
            {
                // For a struct, base.ToString returns its type name, so this prints the request
                // ID, the command number and the type name.
                return ReqID + " : " + CommNo + " : " + base.ToString();
            }

        }

        /// <summary>
        /// 要求(受信)パケット構造体
        /// </summary>
        public struct REQ_RECV
        {
            /// <summary>
            /// DataComm fills ReqID and CommNo so the caller knows which reply to expect.
            /// baseRecvEventHandler fills the header fields and RecvData from a received frame.
            /// </summary>
            public ushort ReqID; // 要求ID
            public ushort CommNo; // 通信ID
            public bool AutoDel;  // 要求パケットの自動消去
            public bool RecvF; // レスポンス受信フラグ
            /// <summary>
            /// Read from bytes 8 and 9 of the reply as a big-endian value.
            /// </summary>
            public int ErrCode; // 異常レスポンスコード
            /// <summary>
            /// The whole received frame, header included, cut to the length given in its first two
            /// bytes.
            /// </summary>
            public byte[] RecvData; // 受信データ格納先

            /// <summary>初期化</summary>
            public void Init(
                ushort reqID = 0,  // 要求ID
                bool autoDel = false,
                bool recvF = false,
                byte[] recvData = null
                )
            {
                // CommNo and ErrCode are not touched here and keep whatever value they held.
                ReqID = reqID;
                AutoDel = autoDel;
                RecvF = recvF;
                RecvData = recvData;
            }

            public override string ToString()
            {
                // IDs are printed in hexadecimal, so request 26 with command 0x48 shows as "[1A :
                // 48]".
                return "["+ReqID.ToString("X") + " : "+ CommNo.ToString("X") + "] Recv:"+RecvF.ToString() + " E:"+ErrCode.ToString();
            }
        }

        /// <summary>
        /// 送信用構造体
        /// </summary>
        protected struct SEND_DATA
        {
            /// <summary>
            /// Timer of the request this frame belongs to. SendData calls Start on it at the moment
            /// the frame is handed to EthComm.
            /// </summary>
            public LTimer Timer { get; set; }
            public byte[] sendData;

            public void Init(
                ref LTimer lTimer,
                byte[] sendByteData
                )
            {
                sendData = sendByteData;
                Timer = lTimer;
            }
        }

        /// <summary>
        /// コールバック用構造体
        /// </summary>
        protected struct CALLBACK_INFO
        {
            public string ownerName;                // オーナ名
            public DATA_SEL[] dataSel;              // データセレクト
            public delgCommRecvEventHandler evh_Recv; // コールバック関数
            public delgCommErrEventHandler evh_Err;   // 異常応答コールバック関数
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected BaseCommunicator(byte pcUnitID)
        {
            // init runs first so EthComm and all queues exist. PCUnitID is written into byte 4 of
            // every request header.
            init();
            PCUnitID = pcUnitID;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected BaseCommunicator()
        {
            // Requests built by an instance made this way carry 0 in header byte 4.
            init();
            PCUnitID = 0;
        }

        /// <summary>
        /// 内部データの初期化
        /// </summary>
        private void init()
        {
            // Registers baseRecvEventHandler and CommErrEventHandler as EthComm's callbacks, so
            // received bytes and link errors enter this class through them. EthComm is created
            // before NX2KIP is assigned because that setter calls EthComm.Init.
            EthComm = new EthernetCommunicator(
                new EthernetCommunicator.delgEthCommRecvEventHandler(baseRecvEventHandler),
                new EthernetCommunicator.delgEthCommErrEventHandler(CommErrEventHandler));
            PCIP = null;
            // Default target configuration, used until Init supplies a real one.
            NX2KIP = new NX2KIPConfig();
            m_sendDataList = new List<SEND_DATA>();
            m_reqData = new List<REQ_DATA>();
            // Request IDs start at 1. DataComm wraps them back to 1, so 0 is never issued.
            m_reqID = 1;
            m_recvDataBuff = new List<byte>();
            m_syncObject_recvBuff = new object();
            m_syncObject_recvData = new object();
        }

        #region 公開メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="nx2kConf">NX2000に接続する情報</param>
        /// <param name="evhRecvIllegal">通信エラーイベント</param>
        protected void Init(NX2KIPConfig nx2kConf, delgRecvIllegalEventHandler evhRecvIllegal, delgCommErrEventHandler evhCommErr)
        {
            // Assigning NX2KIP also reinitialises EthComm with the new address and port.
            NX2KIP = nx2kConf; // NX2000へのパラメータ設定
            this.evh_RecvIllegal = evhRecvIllegal; // 不正受信イベント
            this.evh_CommErr = evhCommErr; // 通信エラーイベント
        }

        /// <summary>
        /// NX2000通信開始
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        protected bool StartComm()
        {
            // When the socket is already connected, this returns true without touching the
            // state-machine thread, so a second call neither restarts it nor clears queued
            // requests.
            if (EthComm.IsConnected == false) // ソケットが開いていない場合、通信開始
            {
                // The target address must be set before Open is called.
                EthComm.TargetIPAdr = NX2KIP.IPAdrs;
                if (EthComm.Open() == true) // UDP通信開始
                {
                    // The thread starts only after the socket opened. startStep also clears any
                    // leftover requests and resets the ID counter.
                    startStep();

                    return true;
                }
                else
                {
                    // On a failed open the link is closed and no thread is started, so requests
                    // queued afterwards are not sent until a later StartComm succeeds.
                    EthComm.Close(); // Ethernet通信終了

                    return false;
                }

            }
            else
            {
                return true;
            }
          
        }

        /// <summary>
        /// NX2000疎通確認
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool SendPing()
        {
            // Passes the check on to EthComm with its own settings.
            return EthComm.SendPing();
           
        }

        /// <summary>
        /// NX2000疎通確認
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public bool SendPing(IPAddress ipAdr, int timeout, int retryCnt)
        {
            // Address, timeout and retry count are passed to EthComm unchanged.
            return EthComm.SendPing(ipAdr, timeout, retryCnt);
            
        }

        /// <summary>
        /// NX2000通信切断
        /// </summary>
        protected void DisConnect()
        {
            // END is set before closing so the thread leaves its loop on its next pass. It then
            // calls ClearData, which drops queued and pending requests without raising any error
            // event.
            CommState = State.END;
            EthComm.Close(); // Ethernet通信終了
        }

        /// <summary>
        /// NX2000通信終了
        /// </summary>
        protected void EndComm()
        {
            // The subclass hook StepEnd runs only after the state is set to END and the link is
            // closed.
            DisConnect();

            StepEnd(); // 終了処理
        }
        #endregion

        /// <summary>
        /// Subclass cleanup, called by EndComm after disconnecting.
        /// </summary>
        protected abstract void StepEnd();
        /// <summary>
        /// Called by baseRecvEventHandler with the parsed reply and its matching request, before
        /// that request is removed from m_reqData.
        /// </summary>
        protected abstract void RecvEventHandler(REQ_RECV reqRecv, REQ_DATA reqData);
        /// <summary>
        /// Called by CheckTimeOut with STAT.ERR_RECV_TIMEOUT when a request's retries are used up.
        /// </summary>
        protected abstract void CallErrEvh(DATA_SEL dataSel, ushort reqID, STAT err);

        #region 通信コントロール(状態遷移)
        /// <summary>
        /// 通信の状態遷移関数
        /// </summary>
        private void stepState()
        {
            LTimer closeTimer = new LTimer();
            bool isEnd = false;

            while (isEnd == false)
            {
                // The 1 ms sleep paces the loop, and each pass makes at most one transition.
                // Sending a newly queued frame therefore takes at least two passes:
                // WAITING_TO_SEND, then SENDING.
                System.Threading.Thread.Sleep(1);

                int s = 0;
                int m_sCnt = 0;

                // 1ms周期、最大64byte
                lock (m_sendDataList)
                {
                    // Both counts are read under their locks and then used as snapshots; the lists
                    // may change before the switch acts on them.
                    m_sCnt = m_sendDataList.Count;
                }

                lock (m_syncObject_recvData)
                {
                    s = m_reqData.Count;
                }

                switch (CommState)
                {
                    case State.WAITING_TO_SEND://送信からの送信待ち。
                        if (m_sCnt > 0)
                        {
                            CommState = State.SENDING;
                        }
                        break;

                    case State.RECEIVE:
                        // While replies are pending, each pass checks for timeouts. Only an empty
                        // request table returns the machine to WAITING_TO_SEND.
                        // baseRecvEventHandler (a complete frame) and SetFirstSendData (a retry)
                        // also set WAITING_TO_SEND directly.
                        CheckTimeOut();

                        if (s <= 0)
                        {
                            CommState = State.WAITING_TO_SEND;
                        }
                        break;

                    case State.SENDING: // UDP用
                        // 送信
                        SendData();
                        // After one frame the machine waits in RECEIVE. Queued requests are
                        // already counted in m_reqData, so the next frame goes out only when a
                        // reply arrives, a retry resets the state, or the table empties.
                        CommState = State.RECEIVE;
                        break;

                    case State.END:
                        // The loop ends on this pass, and ClearData below discards everything
                        // still queued.
                        isEnd = true;
                        break;
                }
            }

            ClearData();

        }

        /// <summary>
        /// 通信シーケンスのスタート
        /// </summary>
        private void startStep()
        {
            // An earlier state-machine thread is aborted so that two loops never drain the same
            // queues.
            if (m_stateThread != null)
            {
                m_stateThread.Abort();
            }

            // Clears leftovers from a previous session and sets the request ID back to 1.
            ClearData();

            // The state must be set before the thread starts. A leftover END from DisConnect would
            // otherwise make the new thread exit on its first pass.
            CommState = State.WAITING_TO_SEND;

            // ステートマシンスレッド起動
            m_stateThread = new Thread(stepState);
            m_stateThread.Priority = ThreadPriority.BelowNormal;
            m_stateThread.Start();
        }

        /// <summary>
        /// 送受信データのクリア
        /// </summary>
        private void ClearData()
        {
            // Next request ID returns to 1, so IDs may repeat across sessions.
            m_reqID = 1;

            lock (m_syncObject_recvData)
            {
                // リストクリア
                m_reqData.Clear();
            }

            lock (m_syncObject_recvBuff)
            {
                // リストクリア
                m_recvDataBuff.Clear();
            }

            lock (m_sendDataList)
            {
                // リストクリア
                m_sendDataList.Clear();
            }
        }

        #endregion

        #region 通信コントロール(送信処理)

        /// <summary>
        /// パケットデータ送信
        /// </summary>
        protected void SendData()
        {
            // The count is checked without the lock. The entry is then read and removed under the
            // lock, so a concurrent insert at index 0 cannot split the read from the removal.
            if (m_sendDataList.Count > 0)
            {
                LTimer lTimer;
                byte[] buff;

                lock (m_sendDataList)
                {
                    lTimer = m_sendDataList[0].Timer;
                    // The byte array is copied, so the array handed to EthComm is separate from
                    // the queued one.
                    buff = (byte[])m_sendDataList[0].sendData.Clone();
                    m_sendDataList.RemoveAt(0);
                }

                // The reply timer starts when the frame actually goes out. SetSendData already
                // called Start once when the request was queued.
                lTimer.Start();

                EthComm.Send(buff);
            }
        }

        /// <summary>
        /// 通信タイムアウトチェック
        /// </summary>
        /// <returns>タイムアウト状態(success：未使用、fail：受信タイムアウト)</returns>
        private bool CheckTimeOut()
        {
            bool status = true;

            List<REQ_DATA> tmpList = new List<REQ_DATA>();

            lock (m_syncObject_recvData)
            {
                // 要求テーブルから、応答待ちタイムアウトのデータを抽出
                var temp_results = m_reqData.Where(a => a.Ltimer_ReqComm.IsTimeout == true);
                foreach (REQ_DATA b in temp_results)
                {
                    tmpList.Add(b);
                }
            }

            // タイムアウトデータ削除、削除要求に対してエラーイベント通知
            foreach (REQ_DATA result in tmpList)
            {
                string w = "";
                // True when ReTryCnt is 0 or less, meaning no resends are left.
                if (result.ReTryCnt - 1 < 0)
                {
                    //リトライオーバー
                    w = "　■■■リトライオーバー : ID=" + result.ReqID;
                    Console.WriteLine(w);
                    Logger.LogFileWrite(w);

                    lock (m_syncObject_recvData)
                    {
                        // The request is removed before the error event, so a reply arriving
                        // afterwards finds no entry and is reported through evh_RecvIllegal
                        // instead.
                        m_reqData.Remove(result);
                    }

                    // Only the subclass hook is told. The state stays RECEIVE until the table
                    // empties or another reply arrives.
                    CallErrEvh(result.DataSel, result.ReqID, STAT.ERR_RECV_TIMEOUT);
                    status = false;                                
                   
                }
                else
                {
                    //リトライする
                    w = "　■■■リトライ : ID=" + result.ReqID;                  

                    Console.WriteLine(w);
                    Logger.LogFileWrite(w);

                    // Carries the original ReqID into DataComm, so the resend keeps the same ID
                    // and a late reply still matches it.
                    REQ_RECV reqSt = new REQ_RECV();

                    reqSt.ReqID = result.ReqID;

                    lock (m_syncObject_recvData)
                    {
                        // The old entry is removed here. DataComm inserts a fresh one at the front
                        // with a new timer and one fewer retry.
                        m_reqData.Remove(result);
                    }

                    // The current count is passed and DataComm stores count minus 1. Starting from
                    // 4, the resends carry 3, 2, 1 and 0, and the next timeout at 0 takes the
                    // error branch.
                    DataComm(result.DataSel, result.DirSel,
                        result.Param, ref reqSt,
                        true, result.ReTryCnt);
                    status = true;
                }
                // Only the first timed-out request is handled per call. Others are picked up on
                // later passes of the state machine, each 1 ms or more apart.
                break;
            }


            return status;
        }
        #endregion

        #region 通信コントロール(受信)

        /// <summary>
        /// 受信データ処理
        /// </summary>
        /// <param name="recData">受信データ配列</param>
        private void baseRecvEventHandler(byte[] recData)
        {

            int index = 0;

            // An empty chunk is ignored and the state is left as it is.
            if (recData.Length >= 1)
            {
                // The chunk is appended to the buffer. Until the frame is complete, the method
                // returns without changing any state.
                if (IsCompleteReceived(recData) == false)
                {
                    return;
                }

                REQ_RECV reqRecv = new REQ_RECV();

                lock (m_syncObject_recvBuff)
                {
                    // Header offsets: request ID in bytes 6–7, command number in byte 2, error
                    // code in bytes 8–9.
                    reqRecv.ReqID = GetReqID(m_recvDataBuff);
                    reqRecv.CommNo = GetCommNo(m_recvDataBuff);
                    reqRecv.ErrCode = GetErrorCode(m_recvDataBuff);
                    // The frame is copied out before clearing, so RecvData does not share the
                    // buffer that the next frame fills.
                    reqRecv.RecvData = (byte[])m_recvDataBuff.ToArray().Clone(); // 受信データの格納
                    // Clearing lets the next frame start at byte 0 with its length prefix.
                    m_recvDataBuff.Clear();
                }

                // DataIndex取得
                if (m_reqData.Count > 0)
                {
                    // A default struct, used only if no match is found.
                    REQ_DATA reqData = new REQ_DATA();

                    lock (m_syncObject_recvData)
                    {
                        // The struct is copied out under the lock, so the handler works on a
                        // snapshot even if the table changes.
                        index = m_reqData.FindIndex(s => s.ReqID == reqRecv.ReqID);

                        if (index >= 0)
                        {
                            reqData = m_reqData[index];
                        }
                    }

                    if (index >= 0)
                    {
                        // The handler runs outside the request lock and before the entry is
                        // deleted.
                        RecvEventHandler(reqRecv, reqData);

                        // Deletes by ID rather than by the earlier index, because the list may
                        // have shifted after the lock was released.
                        DelReqData(reqRecv.ReqID);
                    }
                    else
                    {
                        //通信が行われていない
                        if (evh_RecvIllegal != null)
                        {
                            // The reply's ID matches no pending request, for example one already
                            // dropped after its retries ran out. This is reported as
                            // ERR_NOT_CONNECT.
                            evh_RecvIllegal(UnitID, STAT.ERR_NOT_CONNECT);
                        }
                    }
                }

                // Any complete frame, matched or not, returns the machine to WAITING_TO_SEND. If
                // no requests were pending, the frame is dropped with no event.
                CommState = State.WAITING_TO_SEND;
            }
        }

        /// <summary>
        /// データ受信済みかの確認
        /// </summary>
        /// <param name="recv_data">受信データ</param>
        /// <returns>true：受信済み、false：未受信</returns>
        private bool IsCompleteReceived(byte[] recv_data)
        {
            // The chunk is copied into the buffer so later reuse of the caller's array cannot
            // change it.
            AddRecvDataBuff((byte[])recv_data.Clone());

            // Two bytes are needed before the length can be read.
            if (m_recvDataBuff.Count < 2)
            {
                return false;
            }

            // Big-endian total frame length, header included. For example, 00 14 gives 20 bytes.
            ushort leng = (ushort)((m_recvDataBuff[0] << 8) | m_recvDataBuff[1]);

            // ヘッダ(要求ID・エラーコード)を含まない長さのデータは破棄する
            if (leng < 10)
            {
                // A length under 10 cannot cover the fields read at bytes 2 and 6–9, so the
                // partial data is discarded and reassembly restarts.
                lock (m_syncObject_recvBuff)
                {
                    m_recvDataBuff.Clear();
                }

                return false;
            }

            // Enough bytes for the announced length: with length 20 and 22 bytes buffered, this is
            // complete.
            if (leng <= m_recvDataBuff.Count)
            {
                if (leng < m_recvDataBuff.Count)
                {
                    // Bytes beyond the announced length are dropped, not kept as the start of a
                    // following frame. In the example, the last 2 of 22 bytes are removed.
                    m_recvDataBuff.RemoveRange(leng, m_recvDataBuff.Count - leng);
                }

                return true;
            }

            // Still short of the length, so the next chunk is appended to the same buffer.
            return false;
        }

        /// <summary>
        /// 受信データを格納
        /// </summary>
        /// <param name="data">格納するデータ</param>
        private void AddRecvDataBuff(byte[] data)
        {
            lock (m_syncObject_recvBuff)
            {
                m_recvDataBuff.AddRange(data);
            }
        }

        /// <summary>
        /// 通信番号を取得(バイト配列)
        /// </summary>
        /// <param name="buff">送受信バイト列</param>
        /// <returns>通信番号(バイト)</returns>
        private byte GetCommNo(List<byte> buff)
        {
            // Command number from header byte 2.
            return buff[2];
        }

        /// <summary>
        /// エラーコードを取得(ushort)
        /// </summary>
        /// <param name="buff">送受信バイト列</param>
        /// <returns>エラーコード(ushort)</returns>
        private ushort GetErrorCode(List<byte> buff)
        {
            // Error code from bytes 8 and 9, high byte first. For example, 01 02 gives 0x0102 =
            // 258.
            return (ushort)((buff[8] << 8) + buff[9]);
        }

        /// <summary>
        /// リクエストIDを取得(ushort)
        /// </summary>
        /// <param name="data">送受信バイト列</param>
        /// <returns>リクエストID(ushort)</returns>
        private ushort GetReqID(List<byte> data)
        {
            // Request ID from bytes 6 and 7, high byte first, matching how CreateSendData_Header
            // writes it.
            return (ushort)((data[6] << 8) + data[7]);
        }

        /// <summary>
        /// 指定したリクエストIDに一致するリクエストデータのインデックスを取得
        /// </summary>
        /// <param name="reqID">リクエストID 1～65535まで</param>
        /// <returns>リクエストデータのインデックス番号　※登録されていない場合は-1</returns>
        protected int GetReqDataIndex(int reqID)
        {
            // Stays -1 when the table is empty or no entry has this ID.
            int index = -1;

            // DataIndex取得
            lock (m_syncObject_recvData)
            {
                if (m_reqData.Count > 0)
                {
                    // If IDs were ever duplicated, the first matching entry is returned.
                    index = m_reqData.FindIndex(s => s.ReqID == reqID);
                }
            }

            return index;
        }

        /// <summary>
        /// 指定したリクエストIDのリクエストデータを削除
        /// </summary>
        /// <param name="reqID">リクエストID 1～65535まで</param>
        protected void DelReqData(ushort reqID)
        {
            int index;

            lock (m_syncObject_recvData)
            {
                // GetReqDataIndex takes the same lock again. Monitor locks are re-entrant for the
                // same thread, so this does not block, and finding and removing happen under one
                // hold.
                index = GetReqDataIndex(reqID);

                // The index is -1 when the ID is not found, and nothing is removed.
                if ((0 <= index) && (index < m_reqData.Count))
                {
                    m_reqData.RemoveAt(index);
                }
            }
        }

        #endregion

        #region 通信コントロール(パケット作成・送信)
        /// <summary>
        /// 送信待ちの送信パケットを格納する
        /// </summary>
        /// <param name="reqID">要求ID</param>
        /// <param name="sendData">送信データ配列</param>
        private void SetSendData(REQ_DATA reqID, byte[] sendData)
        {
            SEND_DATA sendBuff = new SEND_DATA();

            lock (m_syncObject_recvData)
            {
                // The request's timer starts and the entry is registered before the frame is
                // queued, so a reply to this frame can always be matched.
                reqID.Ltimer_ReqComm.Start();

                m_reqData.Add(reqID);
            }

            // The frame keeps the request's timer, so SendData can start it when the frame is
            // sent.
            sendBuff.Init(ref reqID.Ltimer_ReqComm, sendData);

            lock (m_sendDataList)
            {
                // New requests go to the end, so they are sent in first-in, first-out order behind
                // any retries.
                m_sendDataList.Add(sendBuff);
            }
        }

        /// <summary>
        /// 送信待ちの送信パケットを最先頭に格納する
        /// </summary>
        /// <param name="reqID">要求ID</param>
        /// <param name="sendData">送信データ配列</param>
        private void SetFirstSendData(REQ_DATA reqID, byte[] sendData)
        {
            SEND_DATA sendBuff = new SEND_DATA();
            lock (m_syncObject_recvData)
            {
                // The retry is put at the front of the request table. Its timer is started only
                // when SendData sends the frame.
                m_reqData.Insert(0, reqID);
            }
            
            sendBuff.Init(ref reqID.Ltimer_ReqComm, sendData);

            lock (m_sendDataList)
            {
                m_sendDataList.Insert(0, sendBuff);
            }

            // Forces the machine out of RECEIVE, so the retry is sent on the next passes without
            // waiting for the table to empty.
            CommState = State.WAITING_TO_SEND;
        }

        /// <summary>
        /// 送信パケット設定処理
        /// </summary>
        /// <param name="dataSel">データ種別選択</param>
        /// <param name="dirSel">UDP送受信方向選択</param>
        /// <param name="data">初期化データ</param>
        /// <param name="reqSt">送信要求構造体</param>
        /// <param name="retry">送信リトライ</param>
        /// <returns>送受信結果(1：成功、0：失敗)</returns>
        protected int DataComm(
            DATA_SEL dataSel, // データ種別
            DIR_SEL dirSel, // UDP送受信方向
            double[] data, // 初期化データ
            ref REQ_RECV reqSt, // 送信要求構造体
            bool retry, // 送信リトライ
            int retryCnt)  // リトライ回数：0の場合はリトライ無し

        {
            // Same as the seven-argument form, but the built request is discarded.
            REQ_DATA reqD;

            return DataComm(dataSel, dirSel, data, ref reqSt, retry, retryCnt, out reqD);
        }

        // 送信した要求データを呼び出し元へ返す
        protected int DataComm(
           DATA_SEL dataSel, // データ種別
           DIR_SEL dirSel, // UDP送受信方向
           double[] data,
           ref REQ_RECV reqSt,
           bool retry,
           int retryCnt,
           out REQ_DATA retReq)
        {
            // The command number is worked out here only to choose the timeout; the final overload
            // works it out again.
            int commNo = CreateCommNo(dataSel, dirSel);

            // 約 + - になったら
            if (commNo < 0)
            {
                // An empty REQ_DATA is returned so the out parameter is always set, even though
                // nothing is queued.
                retReq = new REQ_DATA();

                return ERROR;
            }

            // The per-command timeout; commands without their own entry get one hour.
            double timeOut = GetTimeOutValue((COMMAND_NO)commNo);

            return DataComm(dataSel, dirSel, data, ref reqSt, retry, retryCnt, out retReq, timeOut);


        }

        protected int DataComm(
           DATA_SEL dataSel,
           DIR_SEL dirSel,
           double[] data,
           ref REQ_RECV reqSt,
           bool retry,
           int retryCnt,
           out REQ_DATA reqD,
           double timeOut)
        {
            // 1 means the request was queued. The reply arrives later through RecvEventHandler, or
            // an error through CallErrEvh.
            int ret = 1; // 送受信処理結果

            reqD = new REQ_DATA(); // 要求構造体を宣言

            // 要求構造体に各情報格納
            reqD.DataSel = dataSel; // データ種別
            reqD.DirSel = dirSel; // UDP送受信方向
            // CommNo is copied into reqSt before the check, so reqSt carries it even when this
            // call returns ERROR.
            reqD.CommNo = CreateCommNo(dataSel, dirSel);
            // 応答コールバックに通信番号を格納
            reqSt.CommNo = (ushort)reqD.CommNo;

            // NX2000側にコマンドが存在した場合
            if (reqD.CommNo >= 0)
            {
                // The parameters are copied so later changes by the caller do not affect resends
                // built from this entry. A null data array throws here.
                reqD.Param = (double[])data.Clone(); // 設定パラメータ
                reqD.TimeOut = timeOut; // タイマー値
                // Each request, and each resend, gets its own timer.
                reqD.Ltimer_ReqComm = new LTimer(reqD.TimeOut); // タイマー

                // リトライなし： コマンド送信 form NX-Fit
                if (retry == false)
                {
                    // The caller's reqSt receives the same ID, so it can recognise the reply.
                    reqD.ReqID = m_reqID; // 要求ID
                    // 応答コールバックに要求IDを格納
                    reqSt.ReqID = m_reqID; // 要求ID

                    // 要求ID更新
                    m_reqID++;
                    // IDs run from 1 to 65534: after 65534 is issued the counter reaches 65535 and
                    // is reset to 1.
                    if (m_reqID >= 65535)
                    {
                        m_reqID = 1;
                    }

                    // The full count is stored on the first send. Only resends subtract one.
                    reqD.ReTryCnt = retryCnt;

                    // データ送信待ちにセットする
                    SetSendData(reqD, CreateSendData(reqD));
                }
                // リトライ有り： コマンド再送
                else if (retry == true)
                {
                    // Resends keep the ID from reqSt, which CheckTimeOut sets to the original
                    // request's ID.
                    reqD.ReqID = reqSt.ReqID;

                    // リトライ回数を減算する
                    reqD.ReTryCnt = retryCnt - 1;

                    // データ送信待ちにセットする
                    SetFirstSendData(reqD, CreateSendData(reqD));
                }
            }
            else
            {
                // The selection has no command in this direction. Nothing is queued and no ID is
                // used up.
                ret = ERROR;
            }

            return ret;
        }

        /// <summary>
        /// データ種別と送受信の方向から送受信テーブル番号を返す
        /// </summary>
        /// <param name="dataSel">データ種別</param>
        /// <param name="dirSel">UDP送受信方向</param>
        /// <returns>通信ID：2009仕様書における値</returns>
        private int CreateCommNo(DATA_SEL dataSel, DIR_SEL dirSel)
        {
            // -1 stands for no command. It is kept for any selection without a case, for example
            // NONE in every direction.
            int commNo = -1;
            switch (dirSel)
            {
                case DIR_SEL.SEND:
                    switch (dataSel)
                    {
                        case DATA_SEL.INIT_DATA: commNo = (int)COMMAND_NO.DL_INIT_DATA; break; // 初期データ：18
                        case DATA_SEL.TASK_INFO: commNo = (int)COMMAND_NO.DL_TASK_INFO; break; // タスクテーブル定義：19
                        case DATA_SEL.STEP_ID_LIST: commNo = (int)COMMAND_NO.DL_STEP_ID_LIST; break; // 一括転送指定：1A
                        case DATA_SEL.FLOW_DATA: commNo = (int)COMMAND_NO.DL_STEP_DATA; break; // ステップデータ
                        case DATA_SEL.UPLOAD_DATA: commNo = (int)COMMAND_NO.UPLOAD_DATA_WRITE; break; // アップロードデータ：1F   

                        // Both clear operations use the initialisation command 0x44, and
                        // CreateSendData_InitPrj builds the same layout for either.
                        case DATA_SEL.CLEAR_INIT_DATA: // 初期データクリア：44
                        case DATA_SEL.CLEAR_FLOW_DATA: commNo = (int)COMMAND_NO.INIT_PRJ; break; // フローデータクリア：44

                        // All three break-point selections share 0x46. CreateSendData_BreakPoint
                        // writes 1 in byte 17 only for SET_BREAK_POINT.
                        case DATA_SEL.SET_BREAK_POINT://ブレークポイント設定：46
                        case DATA_SEL.CLEAR_BREAK_POINT://ブレークポイントクリア：46
                        case DATA_SEL.ALL_CLEAR_BREAK_POINT: commNo = (int)COMMAND_NO.BREAK_POINT; break;// ブレークポイントオールクリア：46

                        case DATA_SEL.TASK_END: commNo = (int)COMMAND_NO.TASK_STOP; break; // タスク終了：43
                        case DATA_SEL.TASK_START: commNo = (int)COMMAND_NO.TASK_START; break; // タスク起動：42

                        case DATA_SEL.PRG_CNT: commNo = (int)COMMAND_NO.SET_PC; break; // プログラムカウンタ
                        case DATA_SEL.PRJ_ID: commNo = (int)COMMAND_NO.SET_PRJ_ID; break;// DBファイルID設定

                        // Run and stop share 0x41. The frame carries only Param[0], so the two
                        // differ only in the value the caller passes.
                        case DATA_SEL.SYS_RUN:// システム走行開始：41
                        case DATA_SEL.SYS_STOP: commNo = (int)COMMAND_NO.SYS_STOP_RUN; break; // システム走行停止：41

                        case DATA_SEL.SYS_RESET: commNo = (int)COMMAND_NO.SYS_RESET; break; // システム走行リセット：40
                        case DATA_SEL.ONE_STEP_RUN: commNo = (int)COMMAND_NO.TASK_STEP_RUN; break; // シングルステップ走行：4A

                        // MANU_OPE gives 0x90. MANU_OPE_EX and SEND_VALIDATION_CODE both give
                        // 0x91, which uses the same layout as 0x90.
                        case DATA_SEL.MANU_OPE: commNo = (int)COMMAND_NO.DIRECT_STEP_RUN; break;
                        case DATA_SEL.MANU_OPE_EX: commNo = (int)COMMAND_NO.DIRECT_STEP_RUN_ERR; break;
                        case DATA_SEL.FLASH: commNo = (int)COMMAND_NO.WRITE_FLASH; break;
                        case DATA_SEL.DL_REFLECTION: commNo = (int)COMMAND_NO.DL_REFLECTION; break;
                        case DATA_SEL.FLOW_EXE: commNo = (int)COMMAND_NO.FLOW_TASK_EXE; break;
                        case DATA_SEL.SEND_VALIDATION_CODE: commNo = (int)COMMAND_NO.DIRECT_STEP_RUN_ERR; break;
                    }
                    break;
                case DIR_SEL.RECV:
                    switch (dataSel)
                    {
                        // Read-direction table, used for selections that fetch data from the unit.
                        case DATA_SEL.TASK_ID_LIST: commNo = (int)COMMAND_NO.GET_TASK_ID_LIST; break; // テーブル定義読出し 10
                        // TASK_RUN_STATE maps to 0x48 and TASK_STATE to 0x49.
                        case DATA_SEL.TASK_RUN_STATE: commNo = (int)COMMAND_NO.GET_TASK_STATE; break;
                        case DATA_SEL.TASK_STATE: commNo = (int)COMMAND_NO.GET_UNIT_STATE; break;
                        case DATA_SEL.BOARD_INFO: commNo = (int)COMMAND_NO.GET_BOARD_INFO; break;
                        // These five selections share the board-data read 0x80. What is read comes
                        // from the blocks in Param.
                        case DATA_SEL.MONITOR_DATA:
                        case DATA_SEL.PRJ_ID:
                        case DATA_SEL.RUN_STATE:
                        case DATA_SEL.EMG_STATE:
                        case DATA_SEL.ERROR_INFO: commNo = (int)COMMAND_NO.GET_BOARD_DATA; break;

                        case DATA_SEL.MANU_OPE: commNo = (int)COMMAND_NO.DIRECT_STEP_RUN; break;
                        case DATA_SEL.MANU_OPE_EX: commNo = (int)COMMAND_NO.DIRECT_STEP_RUN_ERR; break;

                        case DATA_SEL.ERROR_LIST: commNo = (int)COMMAND_NO.GET_ALARM_HISTORY; break;
                        case DATA_SEL.UPLOAD_DATA: commNo = (int)COMMAND_NO.UPLOAD_DATA_READ; break;

                        // These have no read command. They are listed only to break out and keep
                        // -1.
                        case DATA_SEL.INIT_DATA:
                        case DATA_SEL.FLOW_DATA:
                        case DATA_SEL.CLEAR_FLOW_DATA:
                        case DATA_SEL.SET_BREAK_POINT:
                        case DATA_SEL.CLEAR_BREAK_POINT:
                        case DATA_SEL.ALL_CLEAR_BREAK_POINT:
                        case DATA_SEL.TASK_END:
                        case DATA_SEL.TASK_START:
                        case DATA_SEL.PRG_CNT:
                        case DATA_SEL.SYS_RUN:
                        case DATA_SEL.SYS_STOP:
                        case DATA_SEL.SYS_RESET:
                        case DATA_SEL.ONE_STEP_RUN:
                        case DATA_SEL.FLASH:
                        case DATA_SEL.DL_REFLECTION:
                        case DATA_SEL.FLOW_EXE:
                        case DATA_SEL.SEND_VALIDATION_CODE:
                            break;
                    }
                    break;
                // These three selections are the only ones mapped in this direction; all others
                // stay -1.
                case DIR_SEL.LTOSrv:
                    switch (dataSel)
                    {
                        case DATA_SEL.NX2K_UnitInfoGet: commNo = (int)COMMAND_NO.GET_UNIT_INFO; break; // ユニット情報読出し：00
                        case DATA_SEL.NX2K_UserMemGet: commNo = (int)COMMAND_NO.GET_BOARD_DATA; break; // ユーザメモリ読出し：80
                        case DATA_SEL.NX2K_UserMemSet: commNo = (int)COMMAND_NO.DIRECT_STEP_RUN; break; // ユーザメモリ書込み（代入）：90
                    }
                    break;
            }
            // DataComm treats a negative result as ERROR and queues nothing.
            return commNo;
        }

        /// <summary>
        /// 通信IDによる待ち時間設定
        /// </summary>
        /// <param name="comNo">通信ID：2009仕様書における値</param>
        /// <returns>タイムアウト値</returns>
        private double GetTimeOutValue(COMMAND_NO comNo)
        {
            // Most commands get 3 s. Each resend uses the same value again, so a request with 4
            // retries can wait five full timeouts before failing.
            switch (comNo)
            {
                case COMMAND_NO.GET_UNIT_INFO: return TIME_LIMIT_OF_GET_UNIT_INFO;
                case COMMAND_NO.GET_BOARD_INFO: return TIME_LIMIT_OF_GET_BOARD_INFO;
                case COMMAND_NO.GET_TASK_ID_LIST: return TIME_LIMIT_OF_GET_TASK_ID_LIST;
                case COMMAND_NO.DL_INIT_DATA: return TIME_LIMIT_OF_DL_INIT_DATA;
                case COMMAND_NO.DL_TASK_INFO: return TIME_LIMIT_OF_DL_TASK_INFO;
                case COMMAND_NO.DL_STEP_ID_LIST: return TIME_LIMIT_OF_DL_STEP_ID_LIST;
                case COMMAND_NO.DL_STEP_DATA: return TIME_LIMIT_OF_DL_STEP_DATA;
                case COMMAND_NO.WRITE_FLASH: return TIME_LIMIT_OF_WRITE_FLASH;

                case COMMAND_NO.SYS_RESET: return TIME_LIMIT_OF_SYS_RESET;
                case COMMAND_NO.SYS_STOP_RUN: return TIME_LIMIT_OF_SYS_STOP_RUN;
                case COMMAND_NO.TASK_START: return TIME_LIMIT_OF_TASK_START;
                case COMMAND_NO.TASK_STOP: return TIME_LIMIT_OF_TASK_STOP;
                case COMMAND_NO.INIT_PRJ: return TIME_LIMIT_OF_INIT_PRJ;
                case COMMAND_NO.SET_PRJ_ID: return TIME_LIMIT_OF_SET_PRJ_ID;
                case COMMAND_NO.BREAK_POINT: return TIME_LIMIT_OF_BREAK_POINT;
                case COMMAND_NO.SET_PC: return TIME_LIMIT_OF_SET_PC;
                case COMMAND_NO.GET_TASK_STATE: return TIME_LIMIT_OF_GET_TASK_STATE;
                case COMMAND_NO.GET_UNIT_STATE: return TIME_LIMIT_OF_GET_UNIT_STATE;
                case COMMAND_NO.TASK_STEP_RUN: return TIME_LIMIT_OF_TASK_STEP_RUN;
                case COMMAND_NO.DL_REFLECTION: return TIME_LIMIT_OF_DL_CMP;

                case COMMAND_NO.GET_BOARD_DATA: return TIME_LIMIT_OF_GET_BOARD_DATA;
                case COMMAND_NO.SET_BOARD_DATA: return TIME_LIMIT_OF_SET_BOARD_DATA;
                case COMMAND_NO.DIRECT_STEP_RUN: return TIME_LIMIT_OF_DIRECT_STEP_RUN;
                case COMMAND_NO.DIRECT_STEP_RUN_ERR: return TIME_LIMIT_OF_DIRECT_STEP_RUN;
                case COMMAND_NO.COMM_NUM: return TIME_LIMIT_OF_COMM_NUM;
            }

            // GET_ALARM_HISTORY, UPLOAD_DATA_READ, UPLOAD_DATA_WRITE and FLOW_TASK_EXE have no
            // case here and wait one hour (3,600,000 ms).
            return DEFAULT_TIME_LIMIT_VALUE;
        }

        /// <summary>
        /// 要求パケット作成関数
        /// </summary>
        /// <param name="reqD">要求パケット構造体</param>
        /// <returns>要求パケットデータ配列</returns>
        private byte[] CreateSendData(REQ_DATA reqD)
        {
            // An empty array is returned when no case matches.
            byte[] sendData = new byte[] { };

            // Each builder allocates its own array of the right length and writes the common
            // 12-byte header first.
            switch ((COMMAND_NO)reqD.CommNo)
            {
                case COMMAND_NO.GET_UNIT_INFO: // コモン0 ユニット情報読出し
                    CreateSendData_UnitInfo(ref sendData, reqD);
                    break;

                case COMMAND_NO.GET_BOARD_INFO: // コモン1 ボード情報読出し
                    CreateSendData_BoardInfo(ref sendData, reqD);
                    break;

                case COMMAND_NO.GET_TASK_ID_LIST: // コモン10 転送タスクID読出し
                    CreateSendData_TaskIDList(ref sendData, reqD);
                    break;

                case COMMAND_NO.DL_INIT_DATA: // コモン18 初期データダウンロード
                    CreateSendData_DlInitData(ref sendData, reqD);
                    break;

                case COMMAND_NO.DL_TASK_INFO: // コモン19 タスクテーブル定義 
                    CreateSendData_DlTaskInfo(ref sendData, reqD);
                    break;

                case COMMAND_NO.DL_STEP_ID_LIST: // コモン1A 一括転送指示 
                    CreateSendData_DlStepIDList(ref sendData, reqD);
                    break;

                case COMMAND_NO.DL_STEP_DATA: // コモン1B ステップデータダウンロード指示
                    CreateSendData_DlStepData(ref sendData, reqD);
                    break;

                case COMMAND_NO.WRITE_FLASH: // コモン1C Flashメモリへの書込み
                    CreateSendData_WriteFlash(ref sendData, reqD);
                    break;

                case COMMAND_NO.GET_ALARM_HISTORY: // コモン1D アラーム履歴読出し
                    CreateSendData_GetAlarmHistory(ref sendData, reqD);
                    break;

                case COMMAND_NO.UPLOAD_DATA_READ: // コモン1E アップロードデータ読出し
                case COMMAND_NO.UPLOAD_DATA_WRITE: // コモン1F アップロードデータ設定
                    // Upload reads and writes use the same layout; only the command byte differs.
                    CreateSendData_Upload(ref sendData, reqD);
                    break;

                case COMMAND_NO.SYS_RESET: // コモン40 リセット指示 
                    CreateSendData_SysReset(ref sendData, reqD);
                    break;

                case COMMAND_NO.SYS_STOP_RUN: // コモン41 システム走行停止 
                    CreateSendData_SysStopRun(ref sendData, reqD);
                    break;

                case COMMAND_NO.TASK_START: // コモン42 タスク起動 
                    CreateSendData_TaskStart(ref sendData, reqD);
                    break;

                case COMMAND_NO.TASK_STOP: // コモン43 タスク終了 
                    CreateSendData_TaskStop(ref sendData, reqD);
                    break;

                case COMMAND_NO.INIT_PRJ: // コモン44 初期化 
                    CreateSendData_InitPrj(ref sendData, reqD);
                    break;

                case COMMAND_NO.SET_PRJ_ID: // コモン45 プロジェクトID設定 
                    CreateSendData_SetPrjID(ref sendData, reqD);
                    break;

                case COMMAND_NO.BREAK_POINT: // コモン46 ブレークポイント設定 
                    CreateSendData_BreakPoint(ref sendData, reqD);
                    break;

                case COMMAND_NO.SET_PC: // コモン47 プログラムカウンタ設定 
                    CreateSendData_SetPC(ref sendData, reqD);
                    break;

                case COMMAND_NO.GET_TASK_STATE: // コモン48 タスクステータス読出し 
                    CreateSendData_GetTaskState(ref sendData, reqD);
                    break;

                case COMMAND_NO.GET_UNIT_STATE: // コモン49 システムステータス読出し 
                    CreateSendData_GetUnitState(ref sendData, reqD);
                    break;

                case COMMAND_NO.TASK_STEP_RUN: // コモン4A 1ステップ走行 
                    CreateSendData_TaskStepRun(ref sendData, reqD);
                    break;

                case COMMAND_NO.DL_REFLECTION: // コモン4B DL完了反映 
                    CreateSendData_DlReflection(ref sendData, reqD);
                    break;

                case COMMAND_NO.FLOW_TASK_EXE: // コモン4C フロー動作要求
                    CreateSendData_FlowTaskExe(ref sendData, reqD);
                    break;

                case COMMAND_NO.GET_BOARD_DATA: // コモン80 ボードデータ読出し 
                    CreateSendData_GetBoardData(ref sendData, reqD);
                    break;

                case COMMAND_NO.SET_BOARD_DATA: // コモン81 ボードデータ設定 
                    CreateSendData_SetBoardData(ref sendData, reqD);
                    break;

                case COMMAND_NO.DIRECT_STEP_RUN: // コモン90 直接値1ステップ走行 
                    CreateSendData_DirectStepRun(ref sendData, reqD);
                    break;

                case COMMAND_NO.DIRECT_STEP_RUN_ERR: // コモン91 直接値1ステップ走行(拡張)　接続時検証に使用する。
                    // 0x91 uses the same frame as 0x90; only the command number in byte 2 differs.
                    CreateSendData_DirectStepRun(ref sendData, reqD);
                    break;

                //コモン92は通信疎通のマクロとしてソフト外で制御するので扱わない
                default:
                    break;
            }
            // For COMM_NUM or any other unlisted value, this is still the empty array.
            return sendData;
        }

        /// <summary>
        /// Writes the common 12-byte header. sendData must already be at least 12 bytes long.
        /// </summary>
        private void CreateSendData_Header(ref byte[] sendData, REQ_DATA reqD, ushort dataNum, byte unitID)
        {
            // Total frame length, header included, in big-endian order: a 20-byte frame starts 00
            // 14.
            sendData[0] = (byte)((dataNum & 0xff00) >> 8);
            sendData[1] = (byte)(dataNum & 0x00ff);
            // Every command number here is at most 0x92, so it fits in one byte.
            sendData[2] = (byte)reqD.CommNo;
            sendData[3] = 0; // 予約
            // Sender's unit ID from the constructor, then the target unit ID in byte 5.
            sendData[4] = this.PCUnitID;
            sendData[5] = unitID;
            // Request ID, high byte first; receivers read it back from the same offsets.
            sendData[6] = (byte)((reqD.ReqID & 0xff00) >> 8);
            sendData[7] = (byte)(reqD.ReqID & 0x00ff);
            // Bytes 8–11 are zero in requests. Replies carry their error code in bytes 8–9.
            sendData[8] = 0; // 予約
            sendData[9] = 0; // 予約
            sendData[10] = 0; // 予約
            sendData[11] = 0; // 予約
        }

        private void CreateSendData_UnitInfo(ref byte[] sendData, REQ_DATA reqD)
        {
            // Header only, addressed to unit 1; Param is not read.
            sendData = new byte[12];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, 1);
        }

        private void CreateSendData_BoardInfo(ref byte[] sendData, REQ_DATA reqD)
        {
            // Header only, addressed to the unit in Param[0].
            sendData = new byte[12];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]);
        }

        private void CreateSendData_TaskIDList(ref byte[] sendData, REQ_DATA reqD)
        {
            // Param[1] is the unit and Param[0] the 16-bit table count in bytes 14–15; bytes 12–13
            // stay zero.
            sendData = new byte[16];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[1]); // ユニットID

            sendData[12] = 0; // 予約
            sendData[13] = 0; // 予約
            sendData[14] = (byte)((((uint)reqD.Param[0]) & 0xff00) >> 8); // 取得テーブル数
            sendData[15] = (byte)(((uint)reqD.Param[0]) & 0x00ff); // 取得テーブル数
        }

        private void CreateSendData_DlInitData(ref byte[] sendData, REQ_DATA reqD)
        {
            // Param[0] is the unit and each further entry becomes one payload byte. For example,
            // Param {2, 10, 20, 30} gives a 15-byte frame to unit 2 with payload 0A 14 1E.
            sendData = new byte[12 + reqD.Param.Length - 1];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]); // ユニットID

            int j = 12;
            for (int i = 1; i < reqD.Param.Length; i++)
            {
                // Each value is cast straight to a byte, so it must already be in 0–255.
                sendData[j] = (byte)reqD.Param[i];
                j++;
            }
        }

        private void CreateSendData_DlTaskInfo(ref byte[] sendData, REQ_DATA reqD)
        {
            // Same layout as the initial-data download: unit in Param[0], one byte per further
            // entry.
            sendData = new byte[12 + reqD.Param.Length - 1];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]); // ユニットID

            int j = 12;
            for (int i = 1; i < reqD.Param.Length; i++)
            {
                sendData[j] = (byte)reqD.Param[i];
                j++;
            }
        }

        private void CreateSendData_DlStepIDList(ref byte[] sendData, REQ_DATA reqD)
        {
            // Same layout again: 12-byte header followed by Param[1..] as single bytes.
            sendData = new byte[12 + reqD.Param.Length - 1];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]); // ユニットID

            int j = 12;
            for (int i = 1; i < reqD.Param.Length; i++)
            {
                sendData[j] = (byte)reqD.Param[i];
                j++;
            }
        }

        private void CreateSendData_DlStepData(ref byte[] sendData, REQ_DATA reqD)
        {
            // Same layout: a Param of length 1 gives a bare 12-byte header.
            sendData = new byte[12 + reqD.Param.Length - 1];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]); // ユニットID

            int j = 12;
            for (int i = 1; i < reqD.Param.Length; i++)
            {
                sendData[j] = (byte)reqD.Param[i];
                j++;
            }
        }

        private void CreateSendData_WriteFlash(ref byte[] sendData, REQ_DATA reqD)
        {
            // Param[0] is the unit and Param[1] a 16-bit value in bytes 12–13; bytes 14–15 are
            // zero.
            sendData = new byte[16];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]); // ユニットID

            sendData[12] = (byte)((((ushort)reqD.Param[1]) & 0xff00) >> 8);
            sendData[13] = (byte)(((ushort)reqD.Param[1]) & 0x00ff);

            sendData[14] = 0;
            sendData[15] = 0;
        }

        private void CreateSendData_GetAlarmHistory(ref byte[] sendData, REQ_DATA reqD)
        {
            // Same 16-byte layout as the flash write: unit in Param[0], 16-bit value from
            // Param[1].
            sendData = new byte[16];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]); // ユニットID

            sendData[12] = (byte)((((ushort)reqD.Param[1]) & 0xff00) >> 8); // change code of ffff to 0000
            sendData[13] = (byte)(((ushort)reqD.Param[1]) & 0x00ff);

            sendData[14] = 0;
            sendData[15] = 0;
        }

        private void CreateSendData_Upload(ref byte[] sendData, REQ_DATA reqD)
        {
            // The payload of Param.Length - 1 bytes is padded up to a multiple of 4. With 5
            // payload bytes, 5 % 4 = 1 gives 3 padding bytes and a 20-byte frame; with 4 payload
            // bytes the result 4 becomes 0.
            int surplus = (4 - (reqD.Param.Length - 1) % 4);
            if (surplus == 4) { surplus = 0; }
            // Padding bytes stay zero because new arrays are zero-filled.
            sendData = new byte[12 + reqD.Param.Length - 1 + surplus];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]); // ユニットID

            int j = 12;
            for (int i = 1; i < reqD.Param.Length; i++)
            {
                sendData[j] = (byte)reqD.Param[i];
                j++;
            }
        }

        private void CreateSendData_SysReset(ref byte[] sendData, REQ_DATA reqD)
        {
            // Header only, addressed to the unit in Param[0].
            sendData = new byte[12];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]); // ユニットID
        }

        private void CreateSendData_SysStopRun(ref byte[] sendData, REQ_DATA reqD)
        {
            // 8の倍数を超えた分繰り上げで設定
            sendData = new byte[16];

            // Always addressed to unit 1; Param[0] goes into bytes 12–13.
            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, 1);

            sendData[12] = (byte)((((ushort)reqD.Param[0]) & 0xff00) >> 8);
            sendData[13] = (byte)(((ushort)reqD.Param[0]) & 0x00ff);
            sendData[14] = 0;
            sendData[15] = 0;
        }

        private void CreateSendData_TaskStart(ref byte[] sendData, REQ_DATA reqD)
        {
            // 8の倍数を超えた分繰り上げで設定
            sendData = new byte[14 + (((int)reqD.Param[0] * 2) + ((int)reqD.Param[0] % 2 == 0 ? 2 : 0))];

            // For N = Param[0] task IDs, the length is 14 + 2N plus 2 when N is even: N=1 gives
            // 16, N=2 gives 20, N=3 gives 20. The total is always a multiple of 4. Param needs N +
            // 1 entries.
            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, 1);

            // The task count N, big-endian in bytes 12–13.
            sendData[12] = (byte)((((ushort)reqD.Param[0]) & 0xff00) >> 8);
            sendData[13] = (byte)(((ushort)reqD.Param[0]) & 0x00ff);

            int i = 0;
            // Each of Param[1..N] is written as a 16-bit big-endian value starting at byte 14.
            for (; i < (int)reqD.Param[0]; i++)
            {
                sendData[14 + (i * 2)] = (byte)((((ushort)reqD.Param[i + 1]) & 0xff00) >> 8);
                sendData[15 + (i * 2)] = (byte)(((ushort)reqD.Param[i + 1]) & 0x00ff);
            }

            // 起動台数が偶数の場合：0pad
            if ((int)reqD.Param[0] % 2 == 0)
            {
                // After the loop, i equals N, so these are the two bytes just after the last ID.
                // With N=0 they are bytes 14–15 of a 16-byte frame.
                sendData[14 + (i * 2)] = 0;
                sendData[15 + (i * 2)] = 0;
            }

            // 起動台数が奇数の場合には、上記で8の倍数の処理で追加されている
        }

        private void CreateSendData_TaskStop(ref byte[] sendData, REQ_DATA reqD)
        {
            // 8の倍数を超えた分繰り上げで設定
            if ((int)reqD.Param[0] % 2 == 0)
            {
                // Same length rule as task start, using if/else: N=2 gives 20 bytes, N=3 gives 20.
                sendData = new byte[14 + ((int)reqD.Param[0] * 2) + 2];
            }
            else
            {
                sendData = new byte[14 + ((int)reqD.Param[0] * 2)];
            }

            // Addressed to unit 1, like task start.
            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, 1);

            sendData[12] = (byte)((((ushort)reqD.Param[0]) & 0xff00) >> 8);
            sendData[13] = (byte)(((ushort)reqD.Param[0]) & 0x00ff);

            int i = 0;
            // Task IDs from Param[1..N], two bytes each, high byte first.
            for (; i < (int)reqD.Param[0]; i++)
            {
                sendData[14 + (i * 2)] = (byte)((((ushort)reqD.Param[i + 1]) & 0xff00) >> 8);
                sendData[15 + (i * 2)] = (byte)(((ushort)reqD.Param[i + 1]) & 0x00ff);
            }

            // 終了台数が偶数の場合：0pad
            if ((int)reqD.Param[0] % 2 == 0)
            {
                // Zero padding for an even count, written just after the last ID.
                sendData[14 + (i * 2)] = 0;
                sendData[15 + (i * 2)] = 0;
            }

            // 終了台数が奇数の場合には、上記で8の倍数の処理で追加されている
        }

        private void CreateSendData_InitPrj(ref byte[] sendData, REQ_DATA reqD)
        {
            // 8の倍数を超えた分繰り上げで設定
            sendData = new byte[16];

            // The unit comes from Param[1] and the 16-bit value from Param[0], the reverse of the
            // order used by the flash write.
            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[1]);

            sendData[12] = (byte)((((ushort)reqD.Param[0]) & 0xff00) >> 8);
            sendData[13] = (byte)(((ushort)reqD.Param[0]) & 0x00ff);

            sendData[14] = 0;
            sendData[15] = 0;
        }

        private void CreateSendData_SetPrjID(ref byte[] sendData, REQ_DATA reqD)
        {
            // 20 bytes addressed to unit 1, holding two 32-bit values.
            sendData = new byte[20];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, 1);

            // Param[0] and Param[1] are each written as 32-bit big-endian values. For example,
            // 0x12345678 becomes 12 34 56 78.
            sendData[12] = (byte)((((uint)reqD.Param[0]) & 0xff000000) >> 24);
            sendData[13] = (byte)((((uint)reqD.Param[0]) & 0x00ff0000) >> 16);
            sendData[14] = (byte)((((uint)reqD.Param[0]) & 0x0000ff00) >> 8);
            sendData[15] = (byte)(((uint)reqD.Param[0]) & 0x000000ff);

            sendData[16] = (byte)((((uint)reqD.Param[1]) & 0xff000000) >> 24);
            sendData[17] = (byte)((((uint)reqD.Param[1]) & 0x00ff0000) >> 16);
            sendData[18] = (byte)((((uint)reqD.Param[1]) & 0x0000ff00) >> 8);
            sendData[19] = (byte)(((uint)reqD.Param[1]) & 0x000000ff);
        }

        private void CreateSendData_BreakPoint(ref byte[] sendData, REQ_DATA reqD)
        {
            // 8の倍数を超えた分繰り上げで設定
            sendData = new byte[20];

            // Param[0] is the unit. Param[1] and Param[2] are 16-bit values in bytes 12–13 and
            // 14–15.
            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]);

            sendData[12] = (byte)((((ushort)reqD.Param[1]) & 0xff00) >> 8);
            sendData[13] = (byte)(((ushort)reqD.Param[1]) & 0x00ff);

            sendData[14] = (byte)((((ushort)reqD.Param[2]) & 0xff00) >> 8);
            sendData[15] = (byte)(((ushort)reqD.Param[2]) & 0x00ff);

            sendData[16] = 0;

            // Byte 17 is 1 for set and 0 for both clear kinds, so those two differ only in the
            // parameters the caller supplies.
            switch (reqD.DataSel)
            {
                case DATA_SEL.CLEAR_BREAK_POINT:	// Break Point Clear
                    sendData[17] = 0;
                    break;

                case DATA_SEL.SET_BREAK_POINT:	// Break Point Set 
                    sendData[17] = 1;
                    break;

                case DATA_SEL.ALL_CLEAR_BREAK_POINT:	// Break Point All Clear
                    sendData[17] = 0;
                    break;
            }

            sendData[18] = 0;
            sendData[19] = 0;
        }

        private void CreateSendData_SetPC(ref byte[] sendData, REQ_DATA reqD)
        {
            // 100 bytes to unit 1. The loop fills bytes 12–99 from Param, so Param needs at least
            // 89 entries.
            sendData = new byte[100];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, 1);

            for (int i = 0; i < (sendData.Length - 12); i++)
            {
                // Byte 15 (17 - 2) takes Param[0], and every other byte at offset 12 + i takes
                // Param[i + 1]. So bytes 12–14 hold Param[1..3], byte 15 holds Param[0], byte 16
                // holds Param[5], and Param[4] is never written.
                if (i + 12 == (17 - 2))
                {
                    // プログラムカウンタを入力
                    sendData[i + 12] = (byte)reqD.Param[0];
                }
                else
                {
                    // その他は0
                    sendData[i + 12] = (byte)reqD.Param[i + 1];
                }
            }
        }

        private void CreateSendData_GetTaskState(ref byte[] sendData, REQ_DATA reqD)
        {
            // Addressed to unit 1. Bytes 12–13 are zero and Param[0] is 16-bit in bytes 14–15.
            sendData = new byte[16];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, 1);

            sendData[12] = 0;
            sendData[13] = 0;
            sendData[14] = (byte)(((int)reqD.Param[0] & 0xff00) >> 8);
            sendData[15] = (byte)((int)reqD.Param[0] & 0x00ff);
        }

        private void CreateSendData_GetUnitState(ref byte[] sendData, REQ_DATA reqD)
        {
            // The unit comes from Param[1]; Param[0] goes into bytes 12–13.
            sendData = new byte[16];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[1]);

            sendData[12] = (byte)((((ushort)reqD.Param[0]) & 0xff00) >> 8);
            sendData[13] = (byte)(((ushort)reqD.Param[0]) & 0x00ff);
            sendData[14] = 0;
            sendData[15] = 0;
        }

        private void CreateSendData_TaskStepRun(ref byte[] sendData, REQ_DATA reqD)
        {
            // Header only, addressed to unit 1; Param is not read but must not be null, because
            // DataComm copies it.
            sendData = new byte[12];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, 1);
        }

        private void CreateSendData_DlReflection(ref byte[] sendData, REQ_DATA reqD)
        {
            // Header only, addressed to the unit in Param[0].
            sendData = new byte[12];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]);
        }

        private void CreateSendData_FlowTaskExe(ref byte[] sendData, REQ_DATA reqD)
        {
            // Header only, addressed to the unit in Param[0].
            sendData = new byte[12];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]);
        }

        private void CreateSendData_GetBoardData(ref byte[] sendData, REQ_DATA reqD)
        {
            // 手動動作機能アドレス展開の対応 計測制御手動動作時
            // 恒等的に確保しないようにする
            // param.leng - 1で要素数が取得できるのでバイト数を算出する
            // ※blockNum(1)+PortType(1)+port(2)+mask(8) = 12byte

            // ブロック数算出
            int len = reqD.Param.Length / 4;
            // Param holds the unit in Param[0], then four values per block, and each block takes
            // 12 bytes. The block count is Param.Length / 4, so 1 + 4k entries give k blocks: 5
            // entries give one block and a 24-byte frame, 9 entries give two blocks and 36 bytes.
            sendData = new byte[12 + (12 * len)];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]);

            for (int j = 0; j < len; j++)
            {
                // Block j starts at byte 12 + 12j: one block byte, one bit/word byte, a 16-bit
                // value, then the 8-byte mask.
                sendData[12 + (j * 12)] = (byte)reqD.Param[1 + (j * 4)];       //コモン80 BLOCK指定
                sendData[13 + (j * 12)] = (byte)reqD.Param[2 + (j * 4)];       // BIT/WORD指定
                // Param[3 + 4j] is written high byte first in the block's third and fourth bytes.
                sendData[14 + (j * 12)] = (byte)((((uint)reqD.Param[3 + (j * 4)]) & 0xff00) >> 8);
                sendData[15 + (j * 12)] = (byte)(((uint)reqD.Param[3 + (j * 4)]) & 0x00ff);
                // The mask is the double's raw 8-byte IEEE 754 pattern, not its value converted to
                // an integer.
                byte[] mask = BitConverter.GetBytes(reqD.Param[4 + (j * 4)]);
                for (int i = 0; i < mask.Length; i++)
                {
                    // Bytes are reversed from BitConverter's order, which on a little-endian host
                    // gives big-endian order on the wire.
                    sendData[i + 16 + (j * 12)] = mask[7 - i];
                }
            }
        }

        /// <summary>
        /// ボードデータ設定パケット作成。
        /// </summary>
        /// <param name="sendData">送信データ配列</param>
        /// <param name="reqD">要求パケット構造体</param>
        private void CreateSendData_SetBoardData(ref byte[] sendData, REQ_DATA reqD)
        {
            // Param[5] is the count of 8-byte values that follow a 28-byte fixed part: a count of
            // 2 gives 44 bytes. Param needs 6 + count entries.
            sendData = new byte[28 + (8 * (int)reqD.Param[5])];

            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]);

            sendData[12] = (byte)reqD.Param[1]; //コモン81 BLOCK指定
            sendData[13] = (byte)reqD.Param[2]; // BIT/WORD指定
            // Param[3] takes a single byte here, while the board-data read writes the same
            // position as 16 bits.
            sendData[14] = (byte)reqD.Param[3];
            sendData[15] = 0; //予約

            // Param[4]'s 8-byte double pattern, reversed into bytes 16–23.
            byte[] mask = BitConverter.GetBytes(reqD.Param[4]);
            for (int i = 0; i < mask.Length; i++)
            {
                sendData[i + 16] = mask[7 - i];
            }

            // The value count is repeated as a 32-bit big-endian number in bytes 24–27.
            sendData[24] = (byte)((((uint)reqD.Param[5]) & 0xff000000) >> 24);
            sendData[25] = (byte)((((uint)reqD.Param[5]) & 0x00ff0000) >> 16);
            sendData[26] = (byte)((((uint)reqD.Param[5]) & 0x0000ff00) >> 8);
            sendData[27] = (byte)(((uint)reqD.Param[5]) & 0x000000ff);

            // Each value Param[6 + j] fills bytes 28 + 8j to 35 + 8j, reversed the same way as the
            // mask.
            for (int j = 0; j < (int)reqD.Param[5]; j++)
            {
                mask = BitConverter.GetBytes(reqD.Param[6 + j]);
                for (int i = 0; i < mask.Length; i++)
                {
                    sendData[i + 28 + (8 * j)] = mask[7 - i];
                }
            }

        }

        private void CreateSendData_DirectStepRun(ref byte[] sendData, REQ_DATA reqD)
        {
            // N = Param[3] flow variables, each taking 16 bytes after a 36-byte fixed part: N=1
            // gives 52 bytes. Param needs 4 + 6N entries.
            sendData = new byte[36 + (16 * (int)reqD.Param[3])];

            int i;
            // j walks the body from byte 12: Param[1] at byte 12, Param[2] at byte 13.
            int j = 12;
            CreateSendData_Header(ref sendData, reqD, (ushort)sendData.Length, (byte)reqD.Param[0]);

            // 手順IDの番号
            sendData[j] = (byte)reqD.Param[1];
            j++;
            // 解釈ステータス
            sendData[j] = (byte)reqD.Param[2];
            j++;

            // Bytes 14–15 are zero, N goes in bytes 16–17, and bytes 18–19 are zero.
            sendData[j] = 0; // 予約
            j++;
            sendData[j] = 0; // 予約
            j++;

            // フロー変数個数
            sendData[j] = (byte)(((ushort)reqD.Param[3] & 0xff00) >> 8);
            j++;
            sendData[j] = (byte)(((ushort)reqD.Param[3] & 0x00ff));
            j++;

            sendData[j] = 0; // 予約
            j++;
            sendData[j] = 0; // 予約
            j++;

            // パーキングレジスタ
            for (i = 0; i < 2; i++)
            {
                // Two 8-byte blocks of zeros fill bytes 20–35, so the variables start at byte 36.
                sendData[j] = 0; // 予約
                sendData[j + 1] = 0; // 予約
                sendData[j + 2] = 0; // 予約
                sendData[j + 3] = 0; // 予約
                sendData[j + 4] = 0; // 予約
                sendData[j + 5] = 0; // 予約
                sendData[j + 6] = 0; // 予約
                sendData[j + 7] = 0; // 予約
                j += 8;
            }

            // フロー変数
            for (i = 0; i < (int)reqD.Param[3]; i++)
            {
                // Variable i uses Param[6i + 4] to Param[6i + 9]: four single bytes, a 16-bit
                // value, and a double. For i = 0 that is Param[4..9].
                sendData[j] = (byte)reqD.Param[i * 6 + 4];
                sendData[j + 1] = (byte)reqD.Param[i * 6 + 5];
                sendData[j + 2] = (byte)reqD.Param[i * 6 + 6];
                sendData[j + 3] = (byte)reqD.Param[i * 6 + 7];

                // The fifth parameter of each variable is 16-bit big-endian, followed by two zero
                // bytes.
                sendData[j + 4] = (byte)((((ushort)reqD.Param[i * 6 + 8]) & 0xff00) >> 8);
                sendData[j + 5] = (byte)(((ushort)reqD.Param[i * 6 + 8]) & 0x00ff);

                sendData[j + 6] = 0; // 予約
                sendData[j + 7] = 0; // 予約

                // The last parameter of each variable is sent as the raw 8-byte double pattern.
                byte[] data = BitConverter.GetBytes(reqD.Param[i * 6 + 9]);

                for (int k = 0; k < data.Length; k++)
                {
                    // Written in reverse of BitConverter's order, the same way the board-data
                    // masks are.
                    sendData[j + 8 + k] = data[data.Length - 1 - k];
                }

                // Moves to the next 16-byte variable slot.
                j += 16;
            }
        }
        #endregion

        #region CallBack用Funcs

        /// <summary>
        /// 通信エラーイベント発生用
        /// </summary>
        /// <param name="err">エラーステータス</param>
        protected void CommErrEventHandler(EthernetCommunicator.ERR err)
        {
            // エラーイベントを通知
            if (evh_CommErr != null)
            {
                // The cast keeps the numeric value, so each EthernetCommunicator error is reported
                // as the STAT member with the same number.
                evh_CommErr(UnitID, (STAT)err);
            }

            lock (m_syncObject_recvBuff)
            {
                // Partial frame bytes are discarded after a link error, so reassembly restarts
                // cleanly with the next chunk.
                m_recvDataBuff.Clear();
            }
        }

        #endregion
    }
}
