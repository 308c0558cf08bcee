/*
 * Holds the whole state of the step-by-step navigation as public fields, each with a default for a
 * fresh start: the main step, one sub-step per board type, the project settings, and the unit and
 * board configuration. The step enums pair a setting value with a _WAIT value that the flow stops
 * on. ExtBoard is excluded from XmlSerializer, so ExtBoardXml turns each board into an XML string
 * on save and rebuilds the concrete board classes from those strings on load. ExtBoard_temp has no
 * such counterpart, so it is not saved. CheckDiff compares two instances on unit count and board
 * settings only.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ナビゲーションの進捗状態データ
    /// </summary>
    /// <remarks>
    /// MainForm saves and loads it with XmlSerializer (NaviProgressData.bin), FormNaviBase copies it
    /// with DeepCopyUtils: public fields, a parameterless constructor, [Serializable]. The boards are
    /// written through their own XML (ExtensionBoard.Save/Load), see ExtBoardXml.
    /// </remarks>
    [Serializable]
    public class NaviProgressData
    {
        #region ナビゲーションで使用する定数定義
        /// <summary>
        /// ナビゲーションの進捗状況
        /// </summary>
        public enum PROGRESS_STATUS
        {
            /// <summary>
            /// Steps come in pairs: the plain value is the step to run and _WAIT is the stop on it.
            /// Values are implicit, so STANDBY is 0, START 1 and START_WAIT 2. Up to FLOW_WAIT (32)
            /// every plain step is odd and its wait even. COMPILE (33) has no wait partner, so from
            /// CONNECT2 (34) on the parity flips.
            /// </summary>
            STANDBY,                           // 待機
            START,                             // 開始
            START_WAIT,                        // 開始で止まる
            PRJ_CREAT,                         // ﾌﾟﾛｼﾞｪｸﾄ作成
            PRJ_CREAT_WAIT,                    // ﾌﾟﾛｼﾞｪｸﾄ作成で止まる
            PRJ_NAME,                          // ﾌﾟﾛｼﾞｪｸﾄ名
            PRJ_NAME_WAIT,                     // ﾌﾟﾛｼﾞｪｸﾄ名で止まる
            PRJ_SAVE_PROTECT,                  // ﾌﾟﾛｼﾞｪｸﾄ保存保護
            PRJ_SAVE_PROTECT_WAIT,             // ﾌﾟﾛｼﾞｪｸﾄ保存保護で止まる
            PRJ_SAVE_PASS1,                    // ﾌﾟﾛｼﾞｪｸﾄ保存ﾊﾟｽﾜｰﾄﾞ1
            PRJ_SAVE_PASS1_WAIT,               // ﾌﾟﾛｼﾞｪｸﾄ保存ﾊﾟｽﾜｰﾄﾞ1で止まる
            PRJ_SAVE_PASS2,                    // ﾌﾟﾛｼﾞｪｸﾄ保存ﾊﾟｽﾜｰﾄﾞ2
            PRJ_SAVE_PASS2_WAIT,               // ﾌﾟﾛｼﾞｪｸﾄ保存ﾊﾟｽﾜｰﾄﾞ2で止まる
            PRJ_SAVE_FOLDER,                   // ﾌﾟﾛｼﾞｪｸﾄ保存ﾌｫﾙﾀﾞ
            PRJ_SAVE_FOLDER_WAIT,              // ﾌﾟﾛｼﾞｪｸﾄ保存ﾌｫﾙﾀﾞで止まる
            INIT_SETTING,                      // 初期設定
            INIT_SETTING_WAIT,                 // 初期設定で止まる
            UNIT_NUM,                          // ユニット数
            UNIT_NUM_WAIT,                     // ユニット数で止まる
            CONNECT1,                          // 接続1
            CONNECT1_WAIT,                     // 接続1で止まる
            GET_BOARD_INFO,                    // ﾎﾞｰﾄﾞ情報取得
            GET_BOARD_INFO_WAIT,               // ﾎﾞｰﾄﾞ情報取得で止まる
            CONNECT1_ERROR,                    // 接続1失敗
            CONNECT1_ERROR_WAIT,               // 接続1失敗で止まる
            BOARD,                             // ﾎﾞｰﾄﾞ
            BOARD_WAIT,                        // ﾎﾞｰﾄﾞで止まる
            BOARD_KIND,                        // ﾎﾞｰﾄﾞ（種類）
            BOARD_KIND_WAIT,                   // ﾎﾞｰﾄﾞ（種類）で止まる
            BOARD_PARAM,                       // ﾎﾞｰﾄﾞ（パラメータ）
            BOARD_PARAM_WAIT,                  // ﾎﾞｰﾄﾞ（パラメータ）で止まる
            FLOW,                              // ﾌﾛｰﾁｬｰﾄ作成
            FLOW_WAIT,                         // ﾌﾛｰﾁｬｰﾄ作成で止まる
            COMPILE,                           // コンパイル
            CONNECT2,                          // 接続2
            CONNECT2_WAIT,                     // 接続2で止まる
            DOWNLOAD,                          // ダウンロード
            DOWNLOAD_WAIT,                     // ダウンロードで止まる
            DEBUG,                             // デバッグ
            DEBUG_WAIT,                        // デバッグで止まる
            END,                               // 終了
        }
        /// <summary>
        /// ボードの種類
        /// </summary>
        public enum BOARD_KIND
        {
            /// <summary>
            /// IO through SCI take the implicit values 0 to 8, while NON is fixed at 99, apart from
            /// them.
            /// </summary>
            IO,                    // IOBoard
            IOPNP,                 // IOBoard
            AD,                    // ADBoard
            AD2,                   // ADBoard（八ch
            DA,                    // DABoard
            P1,                    // PBoard（１軸
            P4,                    // PBoard（４軸
            CNT,                   // CounterBoard
            SCI,                   // SCIBoard
            NON = 99,              // 指定無し
        }
        /// <summary>
        /// ボードの進捗状況
        /// </summary>
        private enum PROGRESS_STATUS_BOARD
        {
            /// <summary>
            /// This enum is private, so only code inside this class can refer to it.
            /// </summary>
            STANDBY,              // 待機
            KIND,                 // 種類
            KIND_WAIT,            // 種類で止まる
            PARAM,                // ﾊﾟﾗﾒｰﾀ
            PARAM_WAIT,           // ﾊﾟﾗﾒｰﾀで止まる
        }
        /// <summary>
        /// ボード(AD)の進捗状況
        /// </summary>
        public enum PROGRESS_STATUS_BOARD_AD
        {
            /// <summary>
            /// It uses the same pairing as the main steps: with implicit values STANDBY is 0, each
            /// setting step is odd and its _WAIT is one higher, such as RANGE 1 and RANGE_WAIT 2.
            /// </summary>
            STANDBY,              // 待機
            RANGE,                // 入力レンジ
            RANGE_WAIT,           // 入力レンジで止まる
            CHn_USE,              // ch*使用/未使用
            CHn_USE_WAIT,         // ch*使用/未使用で止まる
            CHn_NAME,             // ch*名称
            CHn_NAME_WAIT,        // ch*名称で止まる
            SCALE,                // ユーザースケール
            SCALE_WAIT,           // ユーザースケールで止まる
            UNIT,                 // 単位
            UNIT_WAIT,            // 単位で止まる
            MOVING_AVERAGE,       // 移動平均
            MOVING_AVERAGE_WAIT,  // 移動平均で止まる
        }
        /// <summary>
        /// ボード(AXIS)の進捗状況
        /// </summary>
        public enum PROGRESS_STATUS_BOARD_AXIS
        {
            /// <summary>
            /// It follows the same odd/even pairing, and its last pair is EL_STOP_MODE 41 and
            /// EL_STOP_MODE_WAIT 42.
            /// </summary>
            STANDBY,              // 待機
            AXIS_USE,             // 軸使用/未使用
            AXIS_USE_WAIT,        // 軸使用/未使用で止まる
            NAME,                 // 軸名称
            NAME_WAIT,            // 軸名称で止まる
            OUT_PULSE,            // 出力パルス分解能
            OUT_PULSE_WAIT,       // 出力パルス分解能で止まる
            IN_PULSE,             // 入力パルス分解能
            IN_PULSE_WAIT,        // 入力パルス分解能で止まる
            DISP_UNIT,            // 表示単位
            DISP_UNIT_WAIT,       // 表示単位で止まる
            MAX_SPEED,            // 1軸最大・最低速度
            MAX_SPEED_WAIT,       // 1軸最大・最低速度で止まる
            OUT_PULSE_MODE,       // 出力パルスモード
            OUT_PULSE_MODE_WAIT,  // 出力パルスモードで止まる
            DEV_CLR_LOGIC,        // 偏差ｶｳﾝﾀクリア信号論理
            DEV_CLR_LOGIC_WAIT,   // 偏差ｶｳﾝﾀクリア信号論理で止まる
            ALARM_LOGIC,          // アラーム入力信号論理
            ALARM_LOGIC_WAIT,     // アラーム入力信号論理で止まる
            INP_USE,              // インポジション入力使用/未使用
            INP_USE_WAIT,         // インポジション入力使用/未使用で止まる
            INP_LOGIC,            // インポジション入力論理
            INP_LOGIC_WAIT,       // インポジション入力論理で止まる
            ORG_IN_LOGIC,         // 原点入力信号論理
            ORG_IN_LOGIC_WAIT,    // 原点入力信号論理で止まる
            ORG_Z_USE,            // Z相使用/未使用
            ORG_Z_USE_WAIT,       // Z相使用/未使用で止まる
            ORG_SPEED,            // 原点復帰時の速度
            ORG_SPEED_WAIT,       // 原点復帰時の速度で止まる
            ORG_STOP,             // 原点復帰時の停止方法
            ORG_STOP_WAIT,        // 原点復帰時の停止方法で止まる
            ORG,                  // 原点復帰
            ORG_WAIT,             // 原点復帰で止まる
            ORG_Z_LOGIC,          // Z相入力論理
            ORG_Z_LOGIC_WAIT,     // Z相入力論理で止まる
            IN_PULSE_MODE,        // 入力パルスモード
            IN_PULSE_MODE_WAIT,   // 入力パルスモードで止まる
            IN_PULSE_DIR,         // 入力パルスカウント方向
            IN_PULSE_DIR_WAIT,    // 入力パルスカウント方向で止まる
            EL_LOGIC,             // EL信号の論理
            EL_LOGIC_WAIT,        // EL信号の論理で止まる
            EL_STOP_MODE,         // EL停止モード
            EL_STOP_MODE_WAIT,    // EL停止モードで止まる
        }
        /// <summary>
        /// ボードの進捗状況
        /// </summary>
        public enum PROGRESS_STATUS_BOARD_CNT
        {
            /// <summary>
            /// The implicit values pair up the same way, ending at Z_LOGIC 15 and Z_LOGIC_WAIT 16.
            /// </summary>
            STANDBY,              // 待機
            CHn_USE,              // ch*使用/未使用
            CHn_USE_WAIT,         // ch*使用/未使用で止まる
            CHn_NAME,             // ch*名称
            CHn_NAME_WAIT,        // ch*名称で止まる
            UNIT,                 // 単位
            UNIT_WAIT,            // 単位で止まる
            PULSE_MODE,           // ﾊﾟﾙｽ入力形式
            PULSE_MODE_WAIT,      // ﾊﾟﾙｽ入力形式で止まる
            PULSE_REZO,           // 分解能
            PULSE_REZO_WAIT,      // 分解能で止まる
            CNT_DIR,              // ｶｳﾝﾄ方向
            CNT_DIR_WAIT,         // ｶｳﾝﾄ方向で止まる
            Z_CLR,                // Z相によるﾘﾝｸﾞｶｳﾝﾀｸﾘｱ
            Z_CLR_WAIT,           // Z相によるﾘﾝｸﾞｶｳﾝﾀｸﾘｱで止まる
            Z_LOGIC,              // Z相の入力論理
            Z_LOGIC_WAIT,         // Z相の入力論理で止まる
        }
        #endregion ナビゲーションで使用する定数定義
        /// <summary>
        /// The values are spelled out but follow the same scheme as the implicit enums: 0 is
        /// STANDBY, a setting step is odd and its wait is the next even number, ending at END_CODE
        /// 17 and END_CODE_WAIT 18.
        /// </summary>
        public enum PROGRESS_STATUS_BOARD_SCI
        {
            STANDBY = 0,                   //停止中、STOP

            CHn_USE = 1,                   //設定中、Seting
            CHn_USE_WAIT = 2,              //設定中、Wating

            CHn_NAME = 3,                  //設定中、Seting
            CHn_NAME_WAIT = 4,             //設定中、Wating

            DATA_KIND = 5,                 //設定中、Seting
            DATA_KIND_WAIT = 6,            //設定中、Wating

            BAUD_RATE = 7,                 //設定中、Seting
            BAUD_RATE_WAIT = 8,            //設定中、Wating

            DATA_LENGTH = 9,               //設定中、Seting
            DATA_LENGTH_WAIT = 10,          //設定中、Wating

            STOP_BIT = 11,                  //設定中、Seting
            STOP_BIT_WAIT = 12,             //設定中、Wating

            PARITY = 13,                    //設定中、Seting
            PARITY_WAIT = 14,               //設定中、Wating

            START_CODE = 15,                //設定中、Seting
            START_CODE_WAIT = 16,           //設定中、Wating

            END_CODE = 17,                  //設定中、Seting
            END_CODE_WAIT = 18,             //設定中、Wating

        };

        /// <summary>
        /// It uses the same explicit odd/even scheme, closing with OUT_EMG 11 and OUT_EMG_WAIT 12.
        /// </summary>
        public enum PROGRESS_STATUS_BOARD_IO
        {
            STANDBY = 0,                   //停止中、STOP

            PORT_NAME = 1,                   //設定中、Seting
            PORT_NAME_WAIT = 2,              //設定中、Wating

            IN_BIT_NAME = 3,                  //設定中、Seting
            IN_BIT_NAME_WAIT = 4,             //設定中、Wating

            FILTER_USE = 5,                 //設定中、Seting
            FILTER_USE_WAIT = 6,            //設定中、Wating

            FILTER_TIME = 7,                 //設定中、Seting
            FILTER_TIME_WAIT = 8,            //設定中、Wating

            OUT_BIT_NAME = 9,               //設定中、Seting
            OUT_BIT_NAME_WAIT = 10,          //設定中、Wating

            OUT_EMG = 11,                  //設定中、Seting
            OUT_EMG_WAIT = 12,             //設定中、Wating
        };

        /// <summary>
        /// It uses the same scheme, ending at RANGE 13 and RANGE_WAIT 14.
        /// </summary>
        public enum PROGRESS_STATUS_BOARD_DA
        {
            STANDBY = 0,                   //停止中、STOP

            CHn_USE = 1,                   //設定中、Seting
            CHn_USE_WAIT = 2,              //設定中、Wating

            CHn_NAME = 3,                  //設定中、Seting
            CHn_NAME_WAIT = 4,             //設定中、Wating

            SCALE = 5,                 //設定中、Seting
            SCALE_WAIT = 6,            //設定中、Wating

            UNIT = 7,                 //設定中、Seting
            UNIT_WAIT = 8,            //設定中、Wating

            EMG_OUT_VAL_RETAIN = 9,               //設定中、Seting
            EMG_OUT_VAL_RETAIN_WAIT = 10,          //設定中、Wating

            EMG_OUT_VAL = 11,                 //設定中、Seting
            EMG_OUT_VAL_WAIT = 12,          //設定中、Wating

            RANGE = 13,                 //設定中、Seting
            RANGE_WAIT = 14,            //設定中、Wating
        };

        /// <summary>
        /// ボード画面のボタン(子画面のResult値)
        /// </summary>
        public enum BOARD_BUTTON
        {
            /// <summary>
            /// NONE is 0, the default of the enum, so a field of this type that was never assigned
            /// reads as still waiting for input.
            /// </summary>
            NONE = 0,             // 入力待ち
            NEXT = 1,             // 次へ・使用する
            CONFIG = 2,           // 使用しない
        }

        #region 進捗状態
        /// <summary>
        /// A new instance starts at START, not STANDBY, while every per-board sub-step starts at
        /// STANDBY. XmlSerializer stores these enum fields by member name, so renaming a member
        /// stops data saved under the old name from loading.
        /// </summary>
        public PROGRESS_STATUS ProgressStatus = PROGRESS_STATUS.START;
        public PROGRESS_STATUS_BOARD_AXIS ProgressStatus_Axis = PROGRESS_STATUS_BOARD_AXIS.STANDBY;
        public PROGRESS_STATUS_BOARD_AD ProgressStatus_AD = PROGRESS_STATUS_BOARD_AD.STANDBY;
        public PROGRESS_STATUS_BOARD_DA ProgressStatus_DA = PROGRESS_STATUS_BOARD_DA.STANDBY;
        public PROGRESS_STATUS_BOARD_IO ProgressStatus_IO = PROGRESS_STATUS_BOARD_IO.STANDBY;
        public PROGRESS_STATUS_BOARD_CNT ProgressStatus_CNT = PROGRESS_STATUS_BOARD_CNT.STANDBY;
        public PROGRESS_STATUS_BOARD_SCI ProgressStatus_SCI = PROGRESS_STATUS_BOARD_SCI.STANDBY;
        #endregion

        #region プロジェクト
        /// <summary>
        /// The project strings start empty rather than null on a fresh instance.
        /// </summary>
        public string PrjName = "";
        /// <summary>書き込み保護(新規作成ダイアログと同じく既定で有効)</summary>
        public bool PrjSaveProtect = true;
        /// <summary>
        /// This starts empty while PrjSaveProtect starts true, so a fresh instance has protection
        /// on with no password set.
        /// </summary>
        public string PrjSaveProtectPass = "";
        public string ProjectSavePath = "";
        public string LastOpenProjectPath = "";
        #endregion

        #region ユニット・ボード構成
        /// <summary>ユニット、ボード構成をユニットから取り込むか</summary>
        public bool GetBoardInfo;
        /// <summary>
        /// The default is one unit, and UnitNum is the first value CheckDiff compares.
        /// </summary>
        public int UnitNum = 1;
        /// <summary>現在のユニットID(1～)</summary>
        public int UnitID = 1;
        /// <summary>現在のボードID(1～8)</summary>
        public int BoardID = 1;
        /// <summary>現在のチャンネル・軸(0～)</summary>
        public int Ch;
        /// <summary>[ユニット][ボード]</summary>
        [XmlIgnore]
        public ExtensionBoard[][] ExtBoard;
        /// <summary>ユニットから取り込んだ構成(取り込み画面から再開すると読み直す)</summary>
        [XmlIgnore]
        public ExtensionBoard[][] ExtBoard_temp;
        /// <summary>[ユニット][ボード]</summary>
        public BOARD_KIND[][] BoardKind;
        /// <summary>[ユニット][ボード][チャンネル]</summary>
        public bool[][][] IsChUse;
        #endregion

        #region 原点復帰動作選択(ボード既定値 動作3(Z相使用))
        /// <summary>
        /// All three start true, and as plain public fields XmlSerializer writes them directly,
        /// unlike the board objects.
        /// </summary>
        public bool OrgZUse = true;
        public bool OrgSpeed = true;
        public bool OrgStopMode = true;
        #endregion

        /// <summary>
        /// XmlSerializer用: ExtBoardを各ボードのXML(ExtensionBoard.Save)で保存し、Loadで復元します。
        /// </summary>
        [XmlArray("ExtBoard")]
        public string[][] ExtBoardXml
        {
            // ExtBoard itself is marked XmlIgnore, so this getter is how XmlSerializer writes the
            // boards out.
            get
            {
                // No board array gives no strings, and the setter maps null back to a null
                // ExtBoard.
                if (ExtBoard == null) return null;
                // One document is shared by every Save call, and each returned node is kept only
                // as its OuterXml string.
                XmlDocument doc = new XmlDocument();
                // The string array mirrors the shape of ExtBoard, so 2 units of 8 boards give
                // string[2][8].
                string[][] xml = new string[ExtBoard.Length][];
                for (int i = 0; i < ExtBoard.Length; i++)
                {
                    // A missing unit row stays null and a missing board stays a null string in its
                    // slot, so every position survives for the setter.
                    if (ExtBoard[i] == null) continue;
                    xml[i] = new string[ExtBoard[i].Length];
                    for (int j = 0; j < ExtBoard[i].Length; j++)
                    {
                        if (ExtBoard[i][j] != null) xml[i][j] = ExtBoard[i][j].Save(doc).OuterXml;
                    }
                }
                return xml;
            }
            set
            {
                // ExtBoard is cleared first, so a null value leaves it null instead of keeping
                // earlier boards.
                ExtBoard = null;
                if (value == null) return;
                ExtBoard = new ExtensionBoard[value.Length][];
                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i] == null) continue;
                    ExtBoard[i] = new ExtensionBoard[value[i].Length];
                    for (int j = 0; j < value[i].Length; j++)
                    {
                        // A null or empty string leaves a null board in that slot, matching what
                        // the getter writes for a missing board.
                        if (string.IsNullOrEmpty(value[i][j])) continue;
                        // Each board string is parsed into its own document.
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(value[i][j]);
                        XmlElement elm = doc.DocumentElement;
                        // The concrete board class comes from the BoardType attribute through
                        // Type.GetType and is built with its parameterless constructor. If
                        // Type.GetType cannot resolve the name it returns null, CreateInstance
                        // then throws, and the exception leaves this setter.
                        ExtensionBoard board = (ExtensionBoard)Activator.CreateInstance(Type.GetType(elm.GetAttribute(DefineData.XmlTag.BoardType.ToString())));
                        // UnitID and BoardID come from the UnitNo and BoardNo attributes and are
                        // set before Load. GetAttribute gives an empty string for a missing
                        // attribute, which int.Parse rejects with a FormatException.
                        board.UnitID = int.Parse(elm.GetAttribute(DefineData.XmlTag.UnitNo.ToString()));
                        board.BoardID = int.Parse(elm.GetAttribute(DefineData.XmlTag.BoardNo.ToString()));
                        board.Load(elm);
                        ExtBoard[i][j] = board;
                    }
                }
            }
        }

        /// <summary>
        /// X2システム定義情報(ユニット数、ボード構成と各ボードの設定)に差があるか
        /// </summary>
        /// <param name="data">比較する進捗状態データ</param>
        /// <returns>差がある場合true</returns>
        public bool CheckDiff(NaviProgressData data)
        {
            // Checks run from cheap to detailed and return true at the first difference. Only
            // UnitNum and ExtBoard are compared, so project fields, BoardKind, IsChUse and the
            // steps are ignored. data must not be null, because its fields are read at once.
            if (UnitNum != data.UnitNum) return true;
            // If either side has no board array, they differ unless both have none: null against
            // null gives false, and null against an array gives true.
            if (ExtBoard == null || data.ExtBoard == null) return ExtBoard != data.ExtBoard;
            if (ExtBoard.Length != data.ExtBoard.Length) return true;
            for (int i = 0; i < ExtBoard.Length; i++)
            {
                // The same null rule applies per unit row: a row missing on one side only is a
                // difference, and a row missing on both sides is skipped.
                if (ExtBoard[i] == null || data.ExtBoard[i] == null)
                {
                    if (ExtBoard[i] != data.ExtBoard[i]) return true;
                    continue;
                }
                if (ExtBoard[i].Length != data.ExtBoard[i].Length) return true;
                for (int j = 0; j < ExtBoard[i].Length; j++)
                {
                    ExtensionBoard a = ExtBoard[i][j];
                    ExtensionBoard b = data.ExtBoard[i][j];
                    // It applies again per board slot: empty on both sides matches, and empty on
                    // one side differs.
                    if (a == null || b == null)
                    {
                        if (a != b) return true;
                        continue;
                    }
                    // Boards of different classes always differ, before their settings are looked
                    // at.
                    if (a.GetType() != b.GetType()) return true;
                    // Settings are compared as the name/value tables the boards return, and tables
                    // of different shape count as a difference.
                    string[,] va = a.GetPropertyNameValueList();
                    string[,] vb = b.GetPropertyNameValueList();
                    if (va.GetLength(0) != vb.GetLength(0) || va.GetLength(1) != vb.GetLength(1)) return true;
                    for (int r = 0; r < va.GetLength(0); r++)
                    {
                        for (int c = 0; c < va.GetLength(1); c++)
                        {
                            // Cells are compared with string equality, which is ordinal and
                            // case-sensitive, so "1" and "1.0" count as different.
                            if (va[r, c] != vb[r, c]) return true;
                        }
                    }
                }
            }
            // This is reached only when the unit count, every board class and every table cell
            // match.
            return false;
        }
    }
}
