/*
 * Groups three int-backed enums inside an otherwise empty class: unit states, task states and
 * error codes, going by their own comments. Callers reach them as nested types through NX2kConst.
 */
namespace NX2K_Project_Navigator.Const
{
    public class NX2kConst
    {
        /// <summary>
        /// The constructor is empty; every member is a nested enum, so no instance is needed to use
        /// them.
        /// </summary>
        public NX2kConst()
        {
        }


        // ユニット状態
        public enum NX2K_RUN_STATE : int
        {
            /// <summary>
            /// Only RESET is given a value; the rest count up by one, so DL_WAIT is 1, CHECK_BOARD
            /// 2, RUN 3, ERROR 4, ILLEGAL 5, REBOOT 6 and REBOOT_WAIT 7. Inserting or reordering a
            /// member shifts every later value.
            /// </summary>
            RESET = 0,
            DL_WAIT,
            CHECK_BOARD,
            RUN,
            ERROR,
            ILLEGAL,
            REBOOT,
            REBOOT_WAIT,
        }

        // タスク状態
        public enum NX2K_TASK_STATE : int
        {
             /// <summary>
             /// BREAK_BUSY and BREAK_CMP take 1 and 2 by implicit numbering, so member order
             /// matters to any code that stores or compares the numbers.
             /// </summary>
             RUN = 0,
             BREAK_BUSY,
             BREAK_CMP,
        }

        // 異常コード
        public enum SYS_ERROR : int
        {
            /// <summary>
            /// Codes are grouped by the upper hex digit: 0x0_ hardware, 0x3_ axis speed and rate
            /// limits, 0x4_ and 0x5_ communication, 0x6_ configuration, 0x8_ parameter-edit
            /// commands and 0xA_ event parameters. Numbers between the groups are unassigned.
            /// </summary>
            NONE                    = 0x00,                 // 異常なし
            HW_MASTERID             = 0x01,                 // 親カードID不一致
            HW_BOARDID              = 0x02,                 // 拡張カードID不正
            HW_DUPLI                = 0x03,                 // 拡張カード重複エラー
            HW_CLOCK                = 0x04,                 // クロックエラー
            _0DIV                   = 0x10,                 // ０除算エラー
            DOMAIN                  = 0x11,                 // データドメインエラー
            STEPINF                 = 0x12,                 // モーション情報エラー
            UNITID                  = 0x13,                 // ユニットIDエラー
            BOARDID                 = 0x14,                 // 拡張ボードIDエラー
            VARID                   = 0x15,                 // 変数IDエラー
            VARIDRONLY              = 0x16,                 // 変数IDリードオンリーエラー
            VARVALUE                = 0x17,                 // 変数最大値エラー
            USRSCALE                = 0x18,                 // ユーザー単位エラー
            CMDID                   = 0x19,                 // 通信コマンドIDエラー
            TASKID                  = 0x1A,                 // タスクIDエラー
            STEPADDR                = 0x1B,                 // ステップアドレスエラー
            IMPCMD                  = 0x1C,                 // 異常インプリコードエラー
            SPOVERFLOW              = 0x1D,                 // スプラインオーバーエラー
            TRANSSIZEOVF            = 0x1E,                 // 通信サイズオーバーフローエラー
            OUTMEM_RM               = 0x20,                 // 作業用メモリーオーバーエラー
            OUTTICKET               = 0x21,                 // 応答待ちチケットオーバーエラー
            TICKETADDR              = 0x22,                 // 応答待ちチケットアドレスエラー
            TICKETSIZE              = 0x23,                 // 応答待ちチケットサイズエラー
            TICKET_LOST             = 0x24,                 // 応答待ちチケット消失エラー
            ILLTICKET               = 0x25,                 // 異常応答待ちチケットエラー
            /// <summary>
            /// These four are written in decimal: 44 to 47 equal 0x2C to 0x2F. They therefore sit
            /// in the 0x2_ range, after ILLTICKET at 0x25 and before the axis codes at 0x30.
            /// </summary>
            UM_DIRECT_WRITE         = 44,
            UM_DIRECT_READ          = 45,
            UM_INDIRECT_WRITE       = 46,
            UM_INDIRECT_READ        = 47,
            AXIS_MINSP_RMG          = 0x30,                 // 最小ステップ移動パルス周波数
            AXIS_RMG_MAXSP          = 0x31,                 // 連続指令内最大速度
            AXIS_RMG_OUTPULSERES    = 0x32,                 // 連続指令発生可能最大速度
            AXIS_RFL_OUTPULSERES    = 0x33,                 // 指令レイヤ間速度発生可能低速限界
            AXIS_RFH_OUTPULSERES    = 0x34,                 // 指令レイヤ間速度発生可能高速限界
            AXIS_RUR_RFHRFL         = 0x35,
            AXIS_RDR_RFHRFL         = 0x36,
            AXIS_RATE_RATE0         = 0x37,                 // 加速度エラー
            AXIS_ORSP_OUTPULSERES   = 0x38,                 // オーバーライド最大速度
            COMM_TCPUDPOPEN         = 0x40,                 // 通信ポートオープンエラー
            COMM_TCPUDPCLOSE        = 0x41,
            COMM_T4API              = 0x42,
            COMM_ETHER_OPEN		    = 0x43,
            COMM_ETHER_SEND		    = 0x44,
            COMM_ETHER_RECV         = 0x45,
            COMM_ETHER_STEP         = 0x46,
            CONN_ETHER_DISCONNECT   = 0x47,					// ホストとの接続が切れた
            /// <summary>
            /// 0x48 and 0x49 are not assigned, so casting those numbers yields a SYS_ERROR with no
            /// name, and ToString gives the number.
            /// </summary>
            COMM_EVENTSEND          = 0x4A,
            COMM_EVENTBROADCAST     = 0x4B,
            COMM_HEARTBEATTIMEOUT   = 0x4C,
            COMM_TPCONNECT          = 0x50,                 // TP接続エラー
            COMM_TPDISCONNECT       = 0x51,                 // TP切断エラー
            COMM_TPCLOSED           = 0x52,                 // TP切断完了エラー
            COMM_PCCOMMUNICATION    = 0x53,                 // PC通信エラー
            COMM_TPCOMMUNICATION    = 0x54,                 // TP通信エラー
            COMM_UNITRECV           = 0x55,
            COMM_UNITSEND           = 0x56,
            COMM_CMDUNITID          = 0x57,
            COMM_UNITCLOSED         = 0x58,
            CONF_BOARD				= 0x60,                 // 通信ボード設定異常
            CONF_INIT				= 0x61,                 // 環境設定初期化異常
            CONF_UNITVERSION        = 0x62,                 // ユニットバージョンエラー
            CONF_TIMEOUT            = 0x63,                 // ユニット組込みタイムアウトエラー
            CONF_NOINITDATA         = 0x64,                 // サーボ通信初期化なしエラー
            INDIRECT_MEMSIZE        = 0x70,
            OUTMEM_RECVBUFFER	    = 0x71,
            TASKSTATUS              = 0x72,
            DATAGET_POLLING         = 0x73,
            OUTERUNITFACTOR         = 0x74,			        // 外部ユニット要因エラー 
            OUTMEM_INDIRECT         = 0x75,
            /// <summary>
            /// Though their comments read the same, these three are distinct values 0x80, 0x81 and
            /// 0x82.
            /// </summary>
            PARAM_CMDID             = 0x80,                 // パラメータ編集COMMANDIDチェックエラー
            PARAM_CMDLENGTH         = 0x81,                 // パラメータ編集COMMANDIDチェックエラー
            PARAM_CMDINF            = 0x82,                 // パラメータ編集COMMANDIDチェックエラー
            PARAM_EVENT_EVENTID     = 0xA0,                 // PARAM_EVENT_EVENTIDエラー
            PARAM_EVENT_SOURCEADDR  = 0xA1,                 // PARAM_EVENT_SOURCEADDRエラー
            PARAM_EVENT_STANDBYSTATE= 0xA2,                 // PARAM_EVENT_STANDBYSTATEエラー
            /// <summary>
            /// 0xFF stands apart from the grouped ranges at the top of a single byte, with nothing
            /// defined between 0xA3 and 0xFE.
            /// </summary>
            IMPLEMENT               = 0xFF,                 // 未実装のエラー
        }

    }
}
