/*
 * Builds a static lookup table that maps text keys of the form "UNIT:channel:item" to numeric IDs
 * for variables inside each unit type (MAIN, IO, AXIS, AD, AD2, DA, CNT, SCI). Private enums fix
 * each item's offset within a unit. Init expands them into one shared dictionary, adding a
 * per-channel or per-axis stride for units built from repeated blocks. The DataIDAllocation getter
 * runs Init on its first read and then returns that same instance. Values are typed double, but
 * every one is a whole number taken from an enum or an integer literal. Keys go in through
 * Dictionary.Add, so a key repeated within one Init run throws ArgumentException.
 */
using System;
using System.Collections.Generic;

namespace NX_Fit_Lib.Data
{
    /// <summary>
    /// ユニット内部変数へのアクセス情報取得クラス
    /// </summary>
    static public class ParamIDAllocateMap
    {
        #region ユニット毎オフセット値定義

        /// <summary>AD2ユニットオフセット定義</summary>
        private enum AD2_BOARD_DATA : int
        {
            /// <summary>
            /// AD2 per-channel block: seven items numbered 0–6, followed by DELIMITER (7), which
            /// Init uses as the stride between channels. Channel n's item k therefore sits at
            /// (n-1)*7+k; for example, channel 3's input value is 2*7+2 = 16. Adding a member
            /// before DELIMITER widens every channel's stride.
            /// </summary>
            CH_USRMIN = 0,        // ユーザスケール設定(最小値)
            CH_USRMAX,            // ユーザスケール設定(最大値)
            CH_VALUE,             // 入力値
            CH_VALUE_TRIGGR,      // トリガ出力値
            CH_AVEPOW,            // 内部データの平均化回数をべき乗で指定する
            CH_RANGE,             // 入力ボードのレンジ(0...±10V 1...𠃊10V)
            CH_PRESET,            // プリセット配布値
            DELIMITER,            // 次データへのオフセット値

            /// <summary>
            /// Eight channels of seven slots fill 0–55 (channel 8's preset is 49+6 = 55), so the
            /// trigger items start right after, at 56, 57 and 58. These three belong to the whole
            /// unit and get no stride.
            /// </summary>
            TRIGGER_STATES = 56,  // トリガ要因保持
            TRIGGER_ON,           // ソフトウェアトリガ起動
            EXT_TRIGGER_EDGE,     // 外部トリガ入力時のエッジ(0...none 1...↓ 2...↑

            /// <summary>
            /// Monitor IDs run from 60 to 67, one per channel. Init derives channel n's value as
            /// MONITER_CH1 + (n-1), so these eight members must stay consecutive and in channel
            /// order.
            /// </summary>
            MONITER_CH1 = 60,     // 1chモニタ
            MONITER_CH2,          // 2chモニタ
            MONITER_CH3,          // 3chモニタ
            MONITER_CH4,          // 4chモニタ
            MONITER_CH5,          // 5chモニタ
            MONITER_CH6,          // 6chモニタ
            MONITER_CH7,          // 7chモニタ
            MONITER_CH8           // 8chモニタ
        }
        /// <summary>ADユニットオフセット定義</summary>
        private enum AD_BOARD_DATA : int
        {
            /// <summary>
            /// AD offsets are grouped by item rather than by channel: both channels' scale limits
            /// take 0–3, input values 4–5, averaging powers 6–7, one shared range 8, and presets
            /// 9–10. Init names every member explicitly and uses no stride, so reordering members
            /// changes the IDs directly.
            /// </summary>
            CH1_USRMIN = 0,                    // ユーザスケール設定(最小値)
            CH1_USRMAX,                        // ユーザスケール設定(最大値)
            CH2_USRMIN,
            CH2_USRMAX,

            CH1_VALUE,                         // 入力値
            CH2_VALUE,

            CH1_AVEPOW,                        // 平均回数べき乗
            CH2_AVEPOW,

            /// <summary>
            /// RANGE carries no channel number. Init registers it under "AD::レンジ", with an empty
            /// channel field.
            /// </summary>
            RANGE,                             // レンジ

            CH1_PRESET,                        // プリセット値
            CH2_PRESET
        }
        /// <summary>AXISユニットオフセット定義</summary>
        private enum AXIS_BOARD_DATA : int
        {
            /// <summary>
            /// AXIS per-axis block: members take 0 to 55 in declaration order. Init uses NUM as the
            /// size of one axis block, so inserting or removing a member before NUM shifts every
            /// later item on every axis.
            /// </summary>
            OUTPULSERES = 0,                  // 出力パルス分解能
            FBPULSERES,                       // フィードバックパルス分解能
            MAXSPEED,                         // 最大速度(フィードバック入力動作系の入力分解能据え置きの場合)

            OUTPULSEMODE,                     // 出力パルスモード設定
            ALMLOGIC,                         // アラーム入力論理設定
            INPENB,                           // インポジション入力設定
            INPLOGIC,                         // インポジション入力論理設定
            DEVCLRLOGIC,                      // 偏差カウンタクリア出力論理設定

            ORGLOGIC,                         // 原点センサ入力論理設定
            ELLOGIC,                          // エンドリミット入力論理設定
            ELMODE,                           // エンドリミット入力時処理設定
            FBMODE,                           // フィードバック入力モード設定
            FBDIR,                            // フィードバック入力カウント方向設定
            ZLOGIC,                           // Ｚ相入力論理設定

            ORGMODE,                          // 原点復帰方法設定
            ORGDIR,                           // 原点復帰方向設定
            ORGFL,                            // 原点復帰初速度
            ORGACCELMODE,                     // 原点復帰加減速設定モード
            ORGACCELSET,                      // 原点復帰加減速設定
            ORGACCELRATE,                     // 原点復帰加速度
            ORGDECELRATE,                     // 原点復帰減速度
            ORGFH,                            // 原点復帰駆動速度
            ORGSTART,                         // 原点復帰スタート

            MOTIONMODE,                       // 動作モード設定
            FL,                               // 初速度
            FH,                               // 駆動速度
            ACCELMODE,                        // 加減速設定モード
            ACCELSET,                         // 加減速設定
            ACCELRATE,                        // 加減速度
            DECELRATE,                        // 減速度
            MOTIONDIR,                        // 移動方向設定
            MOTIONSTART,                      // 軸駆動スタート

            STOPMODE,                         // 停止時加減速設定モード
            STOPACCELSET,                     // 停止時加減速設定 
            STOPDECELRATE,                    // 停止減速度
            MOTIONSTOP,                       // 軸停止

            ORGINGSTATUS,                     // 原点復帰中ステータス
            MOTIONSTATUS,                     // 軸動作ステータス
            OUTPULSESTATUS,                   // パルス出力ステータス
            ALMSTATUS,                        // アラーム入力ステータス
            INPSTATUS,                        // インポジション入力ステータス
            ZSTATUS,                          // Ｚ相入力ステータス
            ELPSTATUS,                        // + エンドリミットステータス
            ELMSTATUS,                        // - エンドリミットステータス
            ORGSTATUS,                        // 原点センサ入力ステータス

            /// <summary>
            /// The command value is 45 and the feedback value is 46 within each axis block.
            /// </summary>
            OUTPULSE,                         // 指令値
            FBPULSE,                          // フィードバック値

            OUTSERVO,                         // サーボ出力
            OUTALMCLR,                        // アラームクリア出力
            OUTERCCLR,                        // 偏差カウンタクリア出力
            OUTBREKEFREE,                     // ブレーキ解除出力

            OVERRIDESPGOAL,                   // 速度オーバーライド目標速度
            OVERRIDESP,                       // 速度オーバーライド
            OVERRIDEAMOUNTGOALSET,            // 位置オーバーライド目標指定方法
            OVERRIDEAMOUNTGOAL,               // 位置オーバーライド目標移動量／位置
            OVERRIDEAMOUNT,                   // 位置オーバーライド

            /// <summary>
            /// NUM is not an item. It equals the item count, 56, and serves as the per-axis stride.
            /// For example, axis 3's drive speed FH is 2*56 + 25 = 137.
            /// </summary>
            NUM
        }
        /// <summary>CNTユニットオフセット定義</summary>
        private enum CNT_BOARD_DATA : int
        {
            /// <summary>
            /// CNT setup items are grouped per channel, four apart, so channel n's pulse mode is
            /// 4(n-1) and the block fills 0–15.
            /// </summary>
            CH1_PULSEMODE = 0,                // パルス入力方式
            CH1_CNTDIR,                       // カウント方向
            CH1_LOGIC,                        // 信号論理
            CH1_MULTIPLE,                     // 逓倍
            CH2_PULSEMODE,
            CH2_CNTDIR,
            CH2_LOGIC,
            CH2_MULTIPLE,
            CH3_PULSEMODE,
            CH3_CNTDIR,
            CH3_LOGIC,
            CH3_MULTIPLE,
            CH4_PULSEMODE,
            CH4_CNTDIR,
            CH4_LOGIC,
            CH4_MULTIPLE,

            /// <summary>
            /// From here on, items are grouped across channels instead: resolution 16–19, count
            /// 20–23, Z clear 24–27 and Z logic 28–31.
            /// </summary>
            CH1_RES,                          // 分解能
            CH2_RES,
            CH3_RES,
            CH4_RES,

            CH1_VALUE,                        // カウント値
            CH2_VALUE,
            CH3_VALUE,
            CH4_VALUE,

            CH1_ZCLEAR,                       // Ｚ相カウンタクリア
            CH2_ZCLEAR,
            CH3_ZCLEAR,
            CH4_ZCLEAR,

            CH1_ZLOGIC,                       // Ｚ相入力論理
            CH2_ZLOGIC,
            CH3_ZLOGIC,
            CH4_ZLOGIC
        }
        /// <summary>DAユニットオフセット定義</summary>
        private enum DA_BOARD_DATA : int
        {
            /// <summary>
            /// DA mixes both layouts. Scale limits (0–3) and output values (4–5) are grouped by
            /// item, and CH_OUT at 6 is shared. Each channel's slope target, time and final output
            /// then form a triple: channel 1 at 7–9, channel 2 at 10–12.
            /// </summary>
            CH1_USRMIN = 0,                    // ユーザスケール設定(最小値)
            CH1_USRMAX,                        // ユーザスケール設定(最大値)
            CH2_USRMIN,
            CH2_USRMAX,

            CH1_VALUE,                         // 出力値
            CH2_VALUE,
            /// <summary>
            /// CH_OUT serves the whole unit. Init registers it as "DA::チャンネル出力", with an empty
            /// channel field.
            /// </summary>
            CH_OUT,                            // チャンネル出力

            CH1_SLOPETARGET,                   // スロープ目標値
            CH1_SLOPETIME,                     // スロープ時間
            CH1_SLOPOUT,                       // スロープ最終出力値
            CH2_SLOPETARGET,
            CH2_SLOPETIME,
            CH2_SLOPOUT,                       // スロープ最終出力値
        }
        /// <summary>IOユニットオフセット定義</summary>
        private enum IO_BOARD_DATA : int
        {
            /// <summary>
            /// IO layout: 16 input bits at 0–15 (0x00–0x0F), 16 output bits at 16–31 (0x10–0x1F),
            /// then on-time/off-time/blink-status triples from 32 (0x20). Init never reads these
            /// members. It recomputes the same numbers from literals, so the loop's 0x10 and 0x20
            /// bases and its stride of 3 must agree with this order.
            /// </summary>
            _00_IN = 0,
            _01_IN,
            _02_IN,
            _03_IN,
            _04_IN,
            _05_IN,
            _06_IN,
            _07_IN,
            _08_IN,
            _09_IN,
            _10_IN,
            _11_IN,
            _12_IN,
            _13_IN,
            _14_IN,
            _15_IN,

            _00_OUT,
            _01_OUT,
            _02_OUT,
            _03_OUT,
            _04_OUT,
            _05_OUT,
            _06_OUT,
            _07_OUT,
            _08_OUT,
            _09_OUT,
            _10_OUT,
            _11_OUT,
            _12_OUT,
            _13_OUT,
            _14_OUT,
            _15_OUT,

            /// <summary>
            /// Bit i's triple starts at 32 + 3i. For example, bit 05's on-time is 32+15 = 47, its
            /// off-time 48 and its blink status 49; bit 15's triple ends at 79.
            /// </summary>
            _00_ONTIME,                        // オンタイム
            _00_OFFTIME,                       // オフタイム
            _00_BLINKSTATUS,                   // ブリンクステータス
            _01_ONTIME,
            _01_OFFTIME,
            _01_BLINKSTATUS,
            _02_ONTIME,
            _02_OFFTIME,
            _02_BLINKSTATUS,
            _03_ONTIME,
            _03_OFFTIME,
            _03_BLINKSTATUS,
            _04_ONTIME,
            _04_OFFTIME,
            _04_BLINKSTATUS,
            _05_ONTIME,
            _05_OFFTIME,
            _05_BLINKSTATUS,
            _06_ONTIME,
            _06_OFFTIME,
            _06_BLINKSTATUS,
            _07_ONTIME,
            _07_OFFTIME,
            _07_BLINKSTATUS,
            _08_ONTIME,
            _08_OFFTIME,
            _08_BLINKSTATUS,
            _09_ONTIME,
            _09_OFFTIME,
            _09_BLINKSTATUS,
            _10_ONTIME,
            _10_OFFTIME,
            _10_BLINKSTATUS,
            _11_ONTIME,
            _11_OFFTIME,
            _11_BLINKSTATUS,
            _12_ONTIME,
            _12_OFFTIME,
            _12_BLINKSTATUS,
            _13_ONTIME,
            _13_OFFTIME,
            _13_BLINKSTATUS,
            _14_ONTIME,
            _14_OFFTIME,
            _14_BLINKSTATUS,
            _15_ONTIME,
            _15_OFFTIME,
            _15_BLINKSTATUS,
            /// <summary>
            /// ALLIN is 80 (0x50) and ALLOUT is 81 (0x51), the same numbers Init hard-codes for the
            /// port keys.
            /// </summary>
            ALLIN,
            ALLOUT,
            ALLBLINKSTATUS
        }
        /// <summary>MAINユニットオフセット定義</summary>
        private enum MAIN_BOARD_DATA : UInt32
        {
            /// <summary>ユーザメモリ</summary>
            USRMEMORY = 0,

            /// <summary>ユーザ文字列メモリ</summary>
            USRSTRMEMORY,

            /// <summary>ユーザタイマ</summary>
            USRTIMER = 50001,

            /// <summary>ユーザタイマ状態</summary>
            USRTIMERSTATE = 50101,

            /// <summary>連結チェック用データ</summary>   
            TEST_CONNECT_KEY = 69747472,

            /// <summary>MACアドレス</summary>
            MAC_ADR = 69747473,

            /// <summary>サブネットマスク</summary>
            SUB_NET = 69747475,

            /// <summary>IPアドレス</summary>
            IP_ADR = 69747476,

            /// <summary>ユニットＩＤ</summary>
            UNIT_ID = 0xFF000000,

            /// <summary>CPLDファームバージョン</summary>   
            FIRMCPLDVER = 0xFF000001,

            /// <summary>ユニットマネージャ状態</summary>
            UNITMGRSTATE = 0xFF000011,

            /// <summary>日時</summary>
            DATE = 0xFF000016,

            /// <summary>エラー情報領域</summary>
            ERRORINF_ST = 0xFF000017,
            /// <summary>
            /// This enum is UInt32 because values such as 0xFF000000 exceed Int32.MaxValue.
            /// ERRORINF_ST and ERRORINF_ED bound four consecutive IDs, 0xFF000017 through
            /// 0xFF00001A, and the table stores only the start value, under "MAIN:エラー情報".
            /// </summary>
            ERRORINF_ED = 0xFF00001A,

            /// <summary>認証コード書き込み</summary>
            VALIDATION_CODE_WRITE = 4278193080,

            /// <summary>認証</summary>
            VALIDATION = 4278193081,

            /// <summary>BIOSファームバージョン</summary>
            FITFITVER = 4278194080,

            /// <summary>プロジェクトＩＤ１</summary>
            PROJECT_ID_1 = 4278194081,

            /// <summary>プロジェクトＩＤ２</summary>
            PROJECT_ID_2 = 4278194082,

            /// <summary>非常停止時システム状態</summary>
            UNITEMGSTATE = 4293918961,

            /// <summary>非常停止状態解除可</summary>
            UNITEMGABLECLR = 4293918962,

            /// <summary>フロータスク状態</summary>
            FLOWTASKSTATE = 0xFFFF0000,

            /// <summary>Ｅｔｈｅｒデバイスタイムアウト有効</summary>
            ETHER_TIMEOUT_ENABLE = 4294906760,
        }
        /// <summary>SCIユニットオフセット定義</summary>
        private enum SCI_BOARD_DATA : int
        {
            /// <summary>
            /// SCI uses four items per channel in a fixed order. Channel n's send trigger is 4(n-1)
            /// and its status is 4(n-1)+3; for example, channel 3's status is 11. Init lists every
            /// member by name, so no stride constant is needed.
            /// </summary>
            CH1_SEND_TRG = 0,                   // 送信トリガ
            CH1_RECV_CNT,                       // 受信データ長
            CH1_RECVBUF_CLR_TRG,                // 受信バッファクリア用変数
            CH1_ERROR,                          // 通信ステータス
            CH2_SEND_TRG,        
            CH2_RECV_CNT,
            CH2_RECVBUF_CLR_TRG,
            CH2_ERROR,
            CH3_SEND_TRG,
            CH3_RECV_CNT,
            CH3_RECVBUF_CLR_TRG,
            CH3_ERROR,
            CH4_SEND_TRG,
            CH4_RECV_CNT,
            CH4_RECVBUF_CLR_TRG,
            CH4_ERROR
        }
        #endregion

        /// <summary>
        ///  ユニット毎のデータ使用情報(オフセット値のみ)保持オブジェクト 
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, double> m_DataIDAllocation;

        /// <summary>ユニット毎のデータ使用情報(オフセット値のみ)保持オブジェクト</summary>
        public static System.Collections.Generic.Dictionary<string, double> DataIDAllocation
        {
            // On the first read this calls Init and then sets the flag; later reads return the
            // same dictionary. The flag is set only after Init returns, so if Init throws, the
            // next read runs it again.
            get
            {
                if (isInitilized == false)
                {
                    Init();
                    // Calling Init directly does not set this flag, so the getter's first read
                    // still rebuilds the table. References obtained before that keep pointing at
                    // the old dictionary.
                    isInitilized = true;
                }
                // Returns the shared Dictionary instance itself, so any change a caller makes is
                // seen by every later lookup until Init replaces it.
                return m_DataIDAllocation;
            }
        }
        /// <summary>
        /// Only the getter sets this flag, after a successful Init; Init itself never touches it.
        /// </summary>
        private static bool isInitilized = false;

        /// <summary>
        /// ユニット情報(使用領域情報)の初期化
        /// </summary>
        public static void Init()
        {
            //--------------------------
            //  ユニット情報作成
            //--------------------------

            //オブジェクト初期化
            m_DataIDAllocation = new Dictionary<string, double>();

            // ---------- MAIN

            // ユニットタイプ情報
            m_DataIDAllocation.Add("MAIN:", 0);

            // ユーザメモリ
            m_DataIDAllocation.Add("MAIN:ユーザメモリ", (UInt32)MAIN_BOARD_DATA.USRMEMORY);

            // ユーザ文字列メモリ
            m_DataIDAllocation.Add("MAIN:ユーザ文字列メモリ", (UInt32)MAIN_BOARD_DATA.USRMEMORY);

            // ユーザタイマ
            m_DataIDAllocation.Add("MAIN:ユーザタイマ", (UInt32)MAIN_BOARD_DATA.USRTIMER);

            // ユーザタイマ状態
            m_DataIDAllocation.Add("MAIN:ユーザタイマ状態", (UInt32)MAIN_BOARD_DATA.USRTIMERSTATE);

            // CONNECTデータチェック用
            m_DataIDAllocation.Add("MAIN:接続テストキーワード", (UInt32)MAIN_BOARD_DATA.TEST_CONNECT_KEY);

            // MACアドレス
            m_DataIDAllocation.Add("MAIN:MACアドレス", (UInt32)MAIN_BOARD_DATA.MAC_ADR);

            // IPアドレス
            m_DataIDAllocation.Add("MAIN:IPアドレス", (UInt32)MAIN_BOARD_DATA.IP_ADR);

            // サブネットマスク
            m_DataIDAllocation.Add("MAIN:サブネットマスク", (UInt32)MAIN_BOARD_DATA.SUB_NET);

            // ユニットマネージャ状態情報
            m_DataIDAllocation.Add("MAIN:ユニットマネージャ状態", (UInt32)MAIN_BOARD_DATA.UNITMGRSTATE);

            // 日付情報
            m_DataIDAllocation.Add("MAIN:日時", (UInt32)MAIN_BOARD_DATA.DATE);

            // エラー情報
            m_DataIDAllocation.Add("MAIN:エラー情報", (UInt32)MAIN_BOARD_DATA.ERRORINF_ST);

            // 非常停止状態
            m_DataIDAllocation.Add("MAIN:非常停止状態", (UInt32)MAIN_BOARD_DATA.UNITEMGSTATE);

            // 非常停止状態解除可
            m_DataIDAllocation.Add("MAIN:非常停止状態解除可", (UInt32)MAIN_BOARD_DATA.UNITEMGABLECLR);

            // フロータスク状態
            m_DataIDAllocation.Add("MAIN:フロータスク状態", (UInt32)MAIN_BOARD_DATA.FLOWTASKSTATE);

            // 認証コード書き込み
            m_DataIDAllocation.Add("MAIN:認証コード書き込み", (UInt32)MAIN_BOARD_DATA.VALIDATION_CODE_WRITE);

            // 認証
            m_DataIDAllocation.Add("MAIN:認証", (UInt32)MAIN_BOARD_DATA.VALIDATION);

            // ユニットＩＤ
            m_DataIDAllocation.Add("MAIN:ユニットID", (UInt32)MAIN_BOARD_DATA.UNIT_ID);

            // バージョン情報
            m_DataIDAllocation.Add("MAIN:バージョン", (UInt32)MAIN_BOARD_DATA.FIRMCPLDVER);

            // 対応番号
            m_DataIDAllocation.Add("MAIN:対応番号", (UInt32)MAIN_BOARD_DATA.FITFITVER);

            // プロジェクトID１
            m_DataIDAllocation.Add("MAIN:プロジェクトID1", (UInt32)MAIN_BOARD_DATA.PROJECT_ID_1);

            // プロジェクトID２
            m_DataIDAllocation.Add("MAIN:プロジェクトID2", (UInt32)MAIN_BOARD_DATA.PROJECT_ID_2);

            // Ｅｔｈｅｒタイムアウト有効
            m_DataIDAllocation.Add("MAIN:Etherタイムアウト有効", (UInt32)MAIN_BOARD_DATA.ETHER_TIMEOUT_ENABLE);
            
            // ---------- IO

            {
                // ユニットタイプ情報
                m_DataIDAllocation.Add("IO:ポート", 0x50);
                // The input and output port keys get 0x50 and 0x51, matching IO_BOARD_DATA.ALLIN
                // and ALLOUT. "IO:ポート" repeats the input port value.
                m_DataIDAllocation.Add("IO:入力ポート", 0x50);
                m_DataIDAllocation.Add("IO:出力ポート", 0x51);

                // Each bit i gets a two-digit key suffix (for example "IO:入力ビット07"). Its input ID
                // is i, its output ID is 0x10+i, and its timing triple runs from 0x20+3i to
                // 0x20+3i+2. For i = 15 that gives 15, 31, 77, 78 and 79, matching IO_BOARD_DATA.
                for (int i = 0; i < 16; i++)
                {
                    // 入力
                    m_DataIDAllocation.Add("IO:入力ビット" + i.ToString("00"), (UInt32)i);

                    // 出力
                    m_DataIDAllocation.Add("IO:出力ビット" + i.ToString("00"), (UInt32)(0x10 + i));

                    // オンタイム
                    m_DataIDAllocation.Add("IO:オンタイム" + i.ToString("00"), (UInt32)(0x20 + i * 3));

                    // オフタイム
                    m_DataIDAllocation.Add("IO:オフタイム" + i.ToString("00"), (UInt32)(0x20 + i * 3 + 1));

                    // ブリンクステータス
                    m_DataIDAllocation.Add("IO:ブリンクステータス" + i.ToString("00"), (UInt32)(0x20 + i * 3 + 2));
                }
            }

            // ---------- AXIS

            //軸単位で展開していく
            for (int CountAxis = 1; CountAxis <= 4; CountAxis++)
            {
                // The offset is (axis-1)*56, so axis 1 uses 0–55 and axis 4 uses 168–223.
                int offset = (CountAxis - 1) * (int)(AXIS_BOARD_DATA.NUM);

                // ユニット生データ保管場所追加
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString(), (UInt32)(CountAxis - 1));

                // The bare "AXIS:n" key added just above holds the zero-based axis index, not an
                // offset. Each item's UInt32 enum value plus the int offset is computed as a long
                // and then stored as a double. Every member except NUM gets exactly one key per
                // axis, so the loop adds 224 item keys plus 4 axis keys.
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":出力パルス分解能", (UInt32)AXIS_BOARD_DATA.OUTPULSERES + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":フィードバックパルス分解能", (UInt32)AXIS_BOARD_DATA.FBPULSERES + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":最大速度", (UInt32)AXIS_BOARD_DATA.MAXSPEED + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":出力パルスモード", (UInt32)AXIS_BOARD_DATA.OUTPULSEMODE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":アラーム入力論理", (UInt32)AXIS_BOARD_DATA.ALMLOGIC + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":インポジション入力設定", (UInt32)AXIS_BOARD_DATA.INPENB + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":インポジション入力論理", (UInt32)AXIS_BOARD_DATA.INPLOGIC + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":偏差カウンタクリア出力論理", (UInt32)AXIS_BOARD_DATA.DEVCLRLOGIC + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点センサ入力論理", (UInt32)AXIS_BOARD_DATA.ORGLOGIC + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":エンドリミット入力論理", (UInt32)AXIS_BOARD_DATA.ELLOGIC + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":エンドリミット入力時処理設定", (UInt32)AXIS_BOARD_DATA.ELMODE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":フィードバック入力モード設定", (UInt32)AXIS_BOARD_DATA.FBMODE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":フィードバック入力カウント方向設定", (UInt32)AXIS_BOARD_DATA.FBDIR + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":Ｚ相入力論理", (UInt32)AXIS_BOARD_DATA.ZLOGIC + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰方法設定", (UInt32)AXIS_BOARD_DATA.ORGMODE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰初速度", (UInt32)AXIS_BOARD_DATA.ORGFL + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰加減速モード", (UInt32)AXIS_BOARD_DATA.ORGACCELMODE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰加減速設定モード", (UInt32)AXIS_BOARD_DATA.ORGACCELSET + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰加速度", (UInt32)AXIS_BOARD_DATA.ORGACCELRATE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰減速度", (UInt32)AXIS_BOARD_DATA.ORGDECELRATE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰駆動速度", (UInt32)AXIS_BOARD_DATA.ORGFH + offset);
                // ORGDIR is registered after ORGFH even though it comes earlier in the enum.
                // Registration order does not affect IDs, which come only from the enum values.
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰方向設定", (UInt32)AXIS_BOARD_DATA.ORGDIR + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰スタート", (UInt32)AXIS_BOARD_DATA.ORGSTART + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":動作モード", (UInt32)AXIS_BOARD_DATA.MOTIONMODE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":初速度", (UInt32)AXIS_BOARD_DATA.FL + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":駆動速度", (UInt32)AXIS_BOARD_DATA.FH + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":加減速モード", (UInt32)AXIS_BOARD_DATA.ACCELMODE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":加減速設定モード", (UInt32)AXIS_BOARD_DATA.ACCELSET + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":加減速", (UInt32)AXIS_BOARD_DATA.ACCELRATE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":減速度", (UInt32)AXIS_BOARD_DATA.DECELRATE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":移動方向", (UInt32)AXIS_BOARD_DATA.MOTIONDIR + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":軸駆動スタート", (UInt32)AXIS_BOARD_DATA.MOTIONSTART + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":軸停止モード", (UInt32)AXIS_BOARD_DATA.STOPMODE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":停止加減速設定モード", (UInt32)AXIS_BOARD_DATA.STOPACCELSET + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":停止減速度", (UInt32)AXIS_BOARD_DATA.STOPDECELRATE + offset);
                // For example, axis 2's "軸停止" key gets 56 + 35 = 91.
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":軸停止", (UInt32)AXIS_BOARD_DATA.MOTIONSTOP + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点復帰中ステータス", (UInt32)AXIS_BOARD_DATA.ORGINGSTATUS + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":軸動作ステータス", (UInt32)AXIS_BOARD_DATA.MOTIONSTATUS + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":パルス出力ステータス", (UInt32)AXIS_BOARD_DATA.OUTPULSESTATUS + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":アラーム入力ステータス", (UInt32)AXIS_BOARD_DATA.ALMSTATUS + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":インポジション入力ステータス", (UInt32)AXIS_BOARD_DATA.INPSTATUS + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":Ｚ相入力ステータス", (UInt32)AXIS_BOARD_DATA.ZSTATUS + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":＋エンドリミットステータス", (UInt32)AXIS_BOARD_DATA.ELPSTATUS + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":－エンドリミットステータス", (UInt32)AXIS_BOARD_DATA.ELMSTATUS + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":原点センサ入力ステータス", (UInt32)AXIS_BOARD_DATA.ORGSTATUS + offset);
                // Axis 4's feedback value is 168 + 46 = 214.
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":指令値", (UInt32)AXIS_BOARD_DATA.OUTPULSE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":フィードバック値", (UInt32)AXIS_BOARD_DATA.FBPULSE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":サーボ出力", (UInt32)AXIS_BOARD_DATA.OUTSERVO + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":アラームクリア出力", (UInt32)AXIS_BOARD_DATA.OUTALMCLR + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":偏差カウンタクリア出力", (UInt32)AXIS_BOARD_DATA.OUTERCCLR + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":ブレーキ解除出力", (UInt32)AXIS_BOARD_DATA.OUTBREKEFREE + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":速度オーバーライド目標速度", (UInt32)AXIS_BOARD_DATA.OVERRIDESPGOAL + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":速度オーバーライド", (UInt32)AXIS_BOARD_DATA.OVERRIDESP + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":位置オーバーライド目標指定方法", (UInt32)AXIS_BOARD_DATA.OVERRIDEAMOUNTGOALSET + offset);
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":位置オーバーライド目標移動量／位置", (UInt32)AXIS_BOARD_DATA.OVERRIDEAMOUNTGOAL + offset);
                // OVERRIDEAMOUNT (55) is the last slot of an axis block, so axis n's block ends at
                // 56n-1 and the next axis starts right after it.
                m_DataIDAllocation.Add("AXIS:" + CountAxis.ToString() + ":位置オーバーライド", (UInt32)AXIS_BOARD_DATA.OVERRIDEAMOUNT + offset);
            }

            // ---------- AD1

            // ユニットタイプ情報
            m_DataIDAllocation.Add("AD:1", 0);
            // "AD:1" and "AD:2" hold channel indices 0 and 1. The item entries below use the enum
            // values unchanged, with no stride, because AD offsets are grouped by item.
            m_DataIDAllocation.Add("AD:2", 1);

            m_DataIDAllocation.Add("AD:1:ユーザスケール設定_最小値", (UInt32)AD_BOARD_DATA.CH1_USRMIN);
            m_DataIDAllocation.Add("AD:1:ユーザスケール設定_最大値", (UInt32)AD_BOARD_DATA.CH1_USRMAX);
            m_DataIDAllocation.Add("AD:2:ユーザスケール設定_最小値", (UInt32)AD_BOARD_DATA.CH2_USRMIN);
            m_DataIDAllocation.Add("AD:2:ユーザスケール設定_最大値", (UInt32)AD_BOARD_DATA.CH2_USRMAX);
            m_DataIDAllocation.Add("AD:1:入力値", (UInt32)AD_BOARD_DATA.CH1_VALUE);
            m_DataIDAllocation.Add("AD:2:入力値", (UInt32)AD_BOARD_DATA.CH2_VALUE);
            m_DataIDAllocation.Add("AD:1:平均回数べき乗", (UInt32)AD_BOARD_DATA.CH1_AVEPOW);
            m_DataIDAllocation.Add("AD:2:平均回数べき乗", (UInt32)AD_BOARD_DATA.CH2_AVEPOW);
            // The key has an empty channel part because one range value, 8, serves both channels.
            m_DataIDAllocation.Add("AD::レンジ", (UInt32)AD_BOARD_DATA.RANGE);
            m_DataIDAllocation.Add("AD:1:プリセット値", (UInt32)AD_BOARD_DATA.CH1_PRESET);
            m_DataIDAllocation.Add("AD:2:プリセット値", (UInt32)AD_BOARD_DATA.CH2_PRESET);

            // ---------- AD2

            for (int Count = 1; Count <= 8; Count++)
            {
                // The offset is (n-1)*7, so channel 8's offset is 49 and its preset is 55. The
                // bare "AD2:n" key added below holds n-1.
                int offset = (Count - 1) * ((int)AD2_BOARD_DATA.DELIMITER);

                // ユニット生データ保管場所追加
                m_DataIDAllocation.Add("AD2:" + (Count).ToString(), (UInt32)(Count - 1));

                m_DataIDAllocation.Add("AD2:" + (Count).ToString() + ":ユーザスケール設定_最小値", (UInt32)AD2_BOARD_DATA.CH_USRMIN + offset);
                m_DataIDAllocation.Add("AD2:" + (Count).ToString() + ":ユーザスケール設定_最大値", (UInt32)AD2_BOARD_DATA.CH_USRMAX + offset);
                m_DataIDAllocation.Add("AD2:" + (Count).ToString() + ":入力値", (UInt32)AD2_BOARD_DATA.CH_VALUE + offset);
                m_DataIDAllocation.Add("AD2:" + (Count).ToString() + ":平均回数べき乗", (UInt32)AD2_BOARD_DATA.CH_AVEPOW + offset);
                // Unlike AD, AD2 keeps a range per channel in slot 5, so each channel gets its own
                // "レンジ" key; channel 2's range is 7+5 = 12.
                m_DataIDAllocation.Add("AD2:" + (Count).ToString() + ":レンジ", (UInt32)AD2_BOARD_DATA.CH_RANGE + offset);
                m_DataIDAllocation.Add("AD2:" + (Count).ToString() + ":プリセット値", (UInt32)AD2_BOARD_DATA.CH_PRESET + offset);
            }
            // The trigger keys carry no channel number and no offset: 56, 57 and 58 serve the
            // whole unit.
            m_DataIDAllocation.Add("AD2:トリガ状態", (UInt32)AD2_BOARD_DATA.TRIGGER_STATES);
            m_DataIDAllocation.Add("AD2:ソフトウェアトリガの使用", (UInt32)AD2_BOARD_DATA.TRIGGER_ON);
            m_DataIDAllocation.Add("AD2:トリガエッジ(0:無 1:↓ 2:↑)", (UInt32)AD2_BOARD_DATA.EXT_TRIGGER_EDGE);
            for (int Count = 1; Count <= 8; Count++)
            {
                // Channel n's monitor ID is 60 + (n-1), so channel 1 gets 60 and channel 8 gets
                // 67.
                m_DataIDAllocation.Add("AD2:" + (Count).ToString() + ":モニタ", (UInt32)AD2_BOARD_DATA.MONITER_CH1 + (Count - 1));
            }

            // ---------- DA1

            // ユニットタイプ情報
            m_DataIDAllocation.Add("DA:1", 0);
            // "DA:1" and "DA:2" hold channel indices 0 and 1. The item entries that follow take
            // enum values unchanged.
            m_DataIDAllocation.Add("DA:2", 1);

            m_DataIDAllocation.Add("DA:1:ユーザスケール設定_最小値", (UInt32)DA_BOARD_DATA.CH1_USRMIN);
            m_DataIDAllocation.Add("DA:1:ユーザスケール設定_最大値", (UInt32)DA_BOARD_DATA.CH1_USRMAX);
            m_DataIDAllocation.Add("DA:2:ユーザスケール設定_最小値", (UInt32)DA_BOARD_DATA.CH2_USRMIN);
            m_DataIDAllocation.Add("DA:2:ユーザスケール設定_最大値", (UInt32)DA_BOARD_DATA.CH2_USRMAX);
            m_DataIDAllocation.Add("DA:1:出力値", (UInt32)DA_BOARD_DATA.CH1_VALUE);
            m_DataIDAllocation.Add("DA:2:出力値", (UInt32)DA_BOARD_DATA.CH2_VALUE);
            m_DataIDAllocation.Add("DA::チャンネル出力", (UInt32)DA_BOARD_DATA.CH_OUT);
            // Channel 1's slope keys get 7, 8 and 9; channel 2's get 10, 11 and 12.
            m_DataIDAllocation.Add("DA:1:スロープ目標", (UInt32)DA_BOARD_DATA.CH1_SLOPETARGET);
            m_DataIDAllocation.Add("DA:1:スロープ時間", (UInt32)DA_BOARD_DATA.CH1_SLOPETIME);
            m_DataIDAllocation.Add("DA:1:スロープ出力", (UInt32)DA_BOARD_DATA.CH1_SLOPOUT);
            m_DataIDAllocation.Add("DA:2:スロープ目標", (UInt32)DA_BOARD_DATA.CH2_SLOPETARGET);
            m_DataIDAllocation.Add("DA:2:スロープ時間", (UInt32)DA_BOARD_DATA.CH2_SLOPETIME);
            m_DataIDAllocation.Add("DA:2:スロープ出力", (UInt32)DA_BOARD_DATA.CH2_SLOPOUT);

            // ---------- CNT

            // ユニットタイプ情報
            m_DataIDAllocation.Add("CNT:1", 0);
            // "CNT:1" through "CNT:4" hold zero-based channel indices 0–3.
            m_DataIDAllocation.Add("CNT:2", 1);
            m_DataIDAllocation.Add("CNT:3", 2);
            m_DataIDAllocation.Add("CNT:4", 3);

            // The first 16 item keys are each channel's four setup values, spaced four apart; for
            // example, "CNT:3:パルス入力方式" is 8.
            m_DataIDAllocation.Add("CNT:1:パルス入力方式", (UInt32)CNT_BOARD_DATA.CH1_PULSEMODE);
            m_DataIDAllocation.Add("CNT:1:カウント方向", (UInt32)CNT_BOARD_DATA.CH1_CNTDIR);
            m_DataIDAllocation.Add("CNT:1:信号論理", (UInt32)CNT_BOARD_DATA.CH1_LOGIC);
            m_DataIDAllocation.Add("CNT:1:逓倍設定", (UInt32)CNT_BOARD_DATA.CH1_MULTIPLE);
            m_DataIDAllocation.Add("CNT:2:パルス入力方式", (UInt32)CNT_BOARD_DATA.CH2_PULSEMODE);
            m_DataIDAllocation.Add("CNT:2:カウント方向", (UInt32)CNT_BOARD_DATA.CH2_CNTDIR);
            m_DataIDAllocation.Add("CNT:2:信号論理", (UInt32)CNT_BOARD_DATA.CH2_LOGIC);
            m_DataIDAllocation.Add("CNT:2:逓倍設定", (UInt32)CNT_BOARD_DATA.CH2_MULTIPLE);
            m_DataIDAllocation.Add("CNT:3:パルス入力方式", (UInt32)CNT_BOARD_DATA.CH3_PULSEMODE);
            m_DataIDAllocation.Add("CNT:3:カウント方向", (UInt32)CNT_BOARD_DATA.CH3_CNTDIR);
            m_DataIDAllocation.Add("CNT:3:信号論理", (UInt32)CNT_BOARD_DATA.CH3_LOGIC);
            m_DataIDAllocation.Add("CNT:3:逓倍設定", (UInt32)CNT_BOARD_DATA.CH3_MULTIPLE);
            m_DataIDAllocation.Add("CNT:4:パルス入力方式", (UInt32)CNT_BOARD_DATA.CH4_PULSEMODE);
            m_DataIDAllocation.Add("CNT:4:カウント方向", (UInt32)CNT_BOARD_DATA.CH4_CNTDIR);
            m_DataIDAllocation.Add("CNT:4:信号論理", (UInt32)CNT_BOARD_DATA.CH4_LOGIC);
            m_DataIDAllocation.Add("CNT:4:逓倍設定", (UInt32)CNT_BOARD_DATA.CH4_MULTIPLE);
            // From here, channel n's resolution is 15+n, count 19+n, Z clear 23+n and Z logic
            // 27+n; for example, "CNT:2:カウント値" is 21.
            m_DataIDAllocation.Add("CNT:1:分解能", (UInt32)CNT_BOARD_DATA.CH1_RES);
            m_DataIDAllocation.Add("CNT:2:分解能", (UInt32)CNT_BOARD_DATA.CH2_RES);
            m_DataIDAllocation.Add("CNT:3:分解能", (UInt32)CNT_BOARD_DATA.CH3_RES);
            m_DataIDAllocation.Add("CNT:4:分解能", (UInt32)CNT_BOARD_DATA.CH4_RES);
            m_DataIDAllocation.Add("CNT:1:カウント値", (UInt32)CNT_BOARD_DATA.CH1_VALUE);
            m_DataIDAllocation.Add("CNT:2:カウント値", (UInt32)CNT_BOARD_DATA.CH2_VALUE);
            m_DataIDAllocation.Add("CNT:3:カウント値", (UInt32)CNT_BOARD_DATA.CH3_VALUE);
            m_DataIDAllocation.Add("CNT:4:カウント値", (UInt32)CNT_BOARD_DATA.CH4_VALUE);
            // These keys use a half-width "Z", while the AXIS keys use a full-width "Ｚ". Lookups
            // must match the key text exactly.
            m_DataIDAllocation.Add("CNT:1:Z相カウンタクリア", (UInt32)CNT_BOARD_DATA.CH1_ZCLEAR);
            m_DataIDAllocation.Add("CNT:2:Z相カウンタクリア", (UInt32)CNT_BOARD_DATA.CH2_ZCLEAR);
            m_DataIDAllocation.Add("CNT:3:Z相カウンタクリア", (UInt32)CNT_BOARD_DATA.CH3_ZCLEAR);
            m_DataIDAllocation.Add("CNT:4:Z相カウンタクリア", (UInt32)CNT_BOARD_DATA.CH4_ZCLEAR);
            m_DataIDAllocation.Add("CNT:1:Z相入力論理", (UInt32)CNT_BOARD_DATA.CH1_ZLOGIC);
            m_DataIDAllocation.Add("CNT:2:Z相入力論理", (UInt32)CNT_BOARD_DATA.CH2_ZLOGIC);
            m_DataIDAllocation.Add("CNT:3:Z相入力論理", (UInt32)CNT_BOARD_DATA.CH3_ZLOGIC);
            m_DataIDAllocation.Add("CNT:4:Z相入力論理", (UInt32)CNT_BOARD_DATA.CH4_ZLOGIC);


            // ---------- SCI

            // ユニットタイプ情報
            m_DataIDAllocation.Add("SCI:1", 0);
            // "SCI:1" through "SCI:4" hold zero-based channel indices 0–3.
            m_DataIDAllocation.Add("SCI:2", 1);
            m_DataIDAllocation.Add("SCI:3", 2);
            m_DataIDAllocation.Add("SCI:4", 3);
    
            // Channel n's send trigger is 4(n-1), its receive length +1, its buffer clear +2 and
            // its status +3. "SCI:4:通信ステータス" is 15, the highest SCI value.
            m_DataIDAllocation.Add("SCI:1:送信トリガ", (UInt32)SCI_BOARD_DATA.CH1_SEND_TRG);
            m_DataIDAllocation.Add("SCI:1:受信データ長", (UInt32)SCI_BOARD_DATA.CH1_RECV_CNT);
            m_DataIDAllocation.Add("SCI:1:受信バッファクリア用変数", (UInt32)SCI_BOARD_DATA.CH1_RECVBUF_CLR_TRG);
            m_DataIDAllocation.Add("SCI:1:通信ステータス", (UInt32)SCI_BOARD_DATA.CH1_ERROR);
            m_DataIDAllocation.Add("SCI:2:送信トリガ", (UInt32)SCI_BOARD_DATA.CH2_SEND_TRG);
            m_DataIDAllocation.Add("SCI:2:受信データ長", (UInt32)SCI_BOARD_DATA.CH2_RECV_CNT);
            m_DataIDAllocation.Add("SCI:2:受信バッファクリア用変数", (UInt32)SCI_BOARD_DATA.CH2_RECVBUF_CLR_TRG);
            m_DataIDAllocation.Add("SCI:2:通信ステータス", (UInt32)SCI_BOARD_DATA.CH2_ERROR);
            m_DataIDAllocation.Add("SCI:3:送信トリガ", (UInt32)SCI_BOARD_DATA.CH3_SEND_TRG);
            m_DataIDAllocation.Add("SCI:3:受信データ長", (UInt32)SCI_BOARD_DATA.CH3_RECV_CNT);
            m_DataIDAllocation.Add("SCI:3:受信バッファクリア用変数", (UInt32)SCI_BOARD_DATA.CH3_RECVBUF_CLR_TRG);
            m_DataIDAllocation.Add("SCI:3:通信ステータス", (UInt32)SCI_BOARD_DATA.CH3_ERROR);
            m_DataIDAllocation.Add("SCI:4:送信トリガ", (UInt32)SCI_BOARD_DATA.CH4_SEND_TRG);
            m_DataIDAllocation.Add("SCI:4:受信データ長", (UInt32)SCI_BOARD_DATA.CH4_RECV_CNT);
            m_DataIDAllocation.Add("SCI:4:受信バッファクリア用変数", (UInt32)SCI_BOARD_DATA.CH4_RECVBUF_CLR_TRG);
            m_DataIDAllocation.Add("SCI:4:通信ステータス", (UInt32)SCI_BOARD_DATA.CH4_ERROR);
        }
    }
}
