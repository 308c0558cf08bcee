/*
 * Describes one step argument on the editor side: a kind code, unit and board IDs, remaining
 * string length, a numeric value, and name and value strings. The enums are the code tables that
 * tie editor kinds (TYPE_KIND) to transfer codes (DATA_KIND, CALC_TYPE). Setting ParamName derives
 * DataNo from the current DataKind, either by parsing a constant or by looking the name up in
 * ParamIDAllocateMap, so DataKind has to be set first.
 */
namespace NX_Fit_Lib.Data
{
    public class TypeBase
    {
        /// <summary>
        /// データ種類
        /// </summary>
        private byte m_dataKind;
        /// <summary>
        /// ユニットID
        /// </summary>
        private byte m_unitID;
        /// <summary>
        /// ボードID
        /// </summary>
        private byte m_boardID;
        /// <summary>
        /// 文字列長（残り文字数）
        /// </summary>
        private byte m_strLeaveCount;
        /// <summary>
        /// バリューデータ（64ビット浮動小数点）
        /// </summary>
        private double m_dataNo;
        /// <summary>
        /// バリューデータ（文字列）
        /// </summary>
        private string m_dataName = null;
        private string m_dataVal = null;
        /// <summary>
        /// パラメータ名
        /// </summary>
        private string m_paramName = null;

        /// <summary>
        /// Many members alias one value (BIN, EXPRESSION, system, DATA_KIND_LINK and Dat_REG are
        /// all GET = 2), so converting a number back to a name cannot tell them apart, and a switch
        /// cannot list two aliases as separate cases.
        /// </summary>
        public enum DATA_KIND
        {
            IMM = 0,				// 即値
            SET = 1,				// 変数設定	
            GET = 2,				// 変数取得	
            MEM_GET = 3,			// メンバ変数取得
            IN_SET = 4,				// 間接変数設定
            IN_GET = 5,				// 間接変数取得
            IN_MEM_GET = 6,			// 間接メンバ変数取得
            IMM_STR = 16,			// 即値(文字列)
            SET_STR = 17,			// 変数設定(文字列)
            GET_STR = 18,			// 変数取得(文字列)
            IN_SET_STR = 19,		// 間接変数設定(文字列)
            IN_GET_STR = 20,		// 間接変数取得(文字列)
            MEM_GET_STR = 21,		// メンバ変数取得(文字列)
            IN_MEM_GET_STR = 22,	// 間接メンバ変数取得(文字列)
            OPERAND = 32,
            NONE = 33,
            // Kinds the navigator's compiler and editor data use besides the transfer codes above.
            BIN = GET,               // 読み出す引数（状態・文字列の取得）
            Number = SET,            // 名称で指定した変数（kind 1）、格納先
            EXPRESSION = GET,        // 読み出す引数（軸の値）
            NORMAL = IMM,            // ユニットなしの数値（定数として送る）
            UM = 44,
            system = GET,            // 読み出す引数（出力値・比較値）
            INITDATA = SET,          // 格納先（文字列の格納先）。ボードのデータ名の解決では定数以外の種類
            DATA_KIND_LINK = GET,    // 読み出す引数（軸・AD・DA の値）
            Dat_REG = GET,           // 読み出す引数（個数・UM・タイマ・状態）
            /// <summary>
            /// ADDRESS borrows TYPE_KIND.GLOBAL, which is 1, the same value as SET.
            /// </summary>
            ADDRESS = TYPE_KIND.GLOBAL, // 名称で指定した文字列メモリ・ユーザメモリ（kind 1、エディタの書く値）
            COMBOVAL = 50,
            USM = SET,               // 格納先（ボードの値の取得）
            Dat_INT_ST = GET,        // 名称で指定した読み出し元（コピー元・パネルのメモリ）
            Dat_INT_ARY = IN_GET,    // UM間接で指定した読み出し元
            Dat_INT = IN_SET,        // UM間接で指定した格納先
            user = SET,              // 格納先（ポート入力の取得）
            boardString = 56,
            DATA_KIND_I32 = SET,     // 格納先（位置・AD値の取得）
            userString = 58,
            NO_COUNTER = 59,
            COMBO = 60,
        };
        /// <summary>
        /// 引数の種類（エディタ出力の kind）: 定数、グローバル変数、ローカル変数
        /// </summary>
        public enum TYPE_KIND
        {
            /// <summary>
            /// CONT equals DATA_KIND.IMM (0), so a constant's editor kind and its transfer code
            /// coincide; GLOBAL and LOCAL do not, and their transfer codes come from CALC_TYPE.
            /// </summary>
            CONT = DATA_KIND.IMM,
            GLOBAL = 1,
            LOCAL = 2,
        };
        /// <summary>
        /// 転送データ種別（TYPE_KIND と読み書きから決まる DATA_KIND のコード）
        /// </summary>
        public enum CALC_TYPE
        {
            /// <summary>
            /// Global arguments map to the direct codes (S_GLOBAL_SET = SET = 1) and local ones to
            /// the indirect IN_ codes (S_LOCAL_SET = IN_SET = 4); the CPY_GET names use the
            /// member-get string codes.
            /// </summary>
            NONE = DATA_KIND.NONE,
            S_CONT = DATA_KIND.IMM,
            S_CONT_STRING = DATA_KIND.IMM_STR,
            S_GLOBAL_SET = DATA_KIND.SET,
            S_GLOBAL_GET = DATA_KIND.GET,
            S_GLOBAL_STRING_SET = DATA_KIND.SET_STR,
            S_GLOBAL_STRING_GET = DATA_KIND.GET_STR,
            S_GLOBAL_STRING_CPY_GET = DATA_KIND.MEM_GET_STR,
            S_LOCAL_SET = DATA_KIND.IN_SET,
            S_LOCAL_GET = DATA_KIND.IN_GET,
            S_LOCAL_STRING_SET = DATA_KIND.IN_SET_STR,
            S_LOCAL_STRING_GET = DATA_KIND.IN_GET_STR,
            S_LOCAL_STRING_CPY_GET = DATA_KIND.IN_MEM_GET_STR,
        };
        /// <summary>
        /// 転送データの値の型
        /// </summary>
        public enum DATA_KIND_L
        {
            DATA_KIND_L_UINT8 = 0x40,
            DATA_KIND_L_INT32 = 0x41,
            DATA_KIND_L_DOUBLE = 0x00,      // ユニットなしの数値（定数）
        };
        /// <summary>
        /// パラメータの種類（モニタ・デバッガからの直接実行用）
        /// </summary>
        public enum PARAM_KIND
        {
            定数 = DATA_KIND.IMM,
            PORT = DATA_KIND.SET,
            USM = DATA_KIND.SET_STR,
            文字列 = DATA_KIND.IMM_STR,
        };
        public enum COMP_KIND
        {			// 条件演算子-値を返す
            /// <summary>
            /// Values run 0 to 5 in a different order from StepSt.CMD_SUB_TYPE_CONDOP (GRT is 4
            /// here, GREATER is 2 there), so one cannot be cast to the other.
            /// </summary>
            EQ = 0,
            NEQ,
            LES,
            LEQ,
            GRT,
            GEQ,
        };
        public enum AXIS_MOVE_MODE
        {
            /// <summary>
            /// JOG is 0 here while StepSt.AXIS_MOVE_MODE puts INCH at 0, so the two mode enums are
            /// not interchangeable.
            /// </summary>
            JOG = 0,            // 微動使い分け
            INCH,               // インチ送り移動中
            ABS,                // 絶対移動中
        };
        /// <summary>
        /// データ種類
        /// </summary>
        public byte DataKind
        {
            get { return m_dataKind; }
            set { m_dataKind = value; }
        }
        /// <summary>
        /// ユニットID
        /// </summary>
        public byte UnitID
        {
            get { return m_unitID; }
            set { m_unitID = value; }
        }
        /// <summary>
        /// ボードID
        /// </summary>
        public byte BoardID
        {
            get { return m_boardID; }
            set { m_boardID = value; }
        }
        /// <summary>
        /// 文字列長（残り文字数）
        /// </summary>
        public byte StrLeaveCount
        {
            get { return m_strLeaveCount; }
            set { m_strLeaveCount = value; }
        }
        /// <summary>
        /// バリューデータ（64ビット浮動小数点）
        /// </summary>
        public double DataNo
        {
            get { return m_dataNo; }
            set { m_dataNo = value; }
        }
        /// <summary>
        /// バリューデータ（文字列）
        /// </summary>
        public string DataName
        {
            get { return m_dataName; }
            set { m_dataName = value; }
        }
        /// <summary>
        /// バリューデータ（文字列）
        /// </summary>
        public string DataVal
        {
            get { return m_dataVal; }
            set { m_dataVal = value; }
        }
        /// <summary>
        /// パラメータ名
        /// </summary>
        public string ParamName
        {
            get { return m_paramName; }
            set
            {
                // The string is stored first and DataNo is then recomputed from it using
                // m_dataKind as it stands, so setting DataKind after ParamName leaves DataNo
                // derived for the old kind. With the kind at IMM, a null name throws at the
                // Contains check.
                m_paramName = value;

                if (m_dataKind == (byte)DATA_KIND.IMM)
                {
                    // 16進数定義(末尾'h'表記)

                    //数値の場合、そのまま変換
                    if (m_paramName.Contains("h"))
                    {
                        // Any lowercase 'h' anywhere selects this branch, and only the last
                        // character is dropped: "1Fh" parses "1F" as hex to 31, while "1FH" goes
                        // to the decimal branch.
                        var val = m_paramName.Substring(0, m_paramName.Length - 1);

                        long n1;
                        // A failed parse sets n1 to 0, so an unparsable constant silently becomes
                        // 0.
                        long.TryParse(val, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out n1);
                        m_dataNo = n1;
                    }
                    else
                    {
                        double n1;
                        // Parses with the current culture, so "2.5" gives 2.5 only where the
                        // decimal separator is a dot; a failure gives 0.
                        double.TryParse(m_paramName, out n1);
                        m_dataNo = n1;
                    }

                }
                else
                {
                    // 変数参照では数値が存在しないので、ID返還テーブルを使用する
                    try
                    {
                        // Any exception from the lookup, such as one for an unknown name, leaves
                        // DataNo at 0 rather than failing the assignment.
                        m_dataNo = ParamIDAllocateMap.DataIDAllocation[m_paramName];
                    }
                    catch
                    {
                        //必要なデータ方の場合は、文字列処理の割り当てを行うエリアを確認してください
                        m_dataNo = 0;//文字列処理用も0を設定しているので問題なし
                    }
                }

            }
        }
        public TypeBase()
        {
            // Starting at NONE means ParamName takes the lookup branch until DataKind is set to
            // IMM.
            m_dataKind = (byte)DATA_KIND.NONE;
        }
    }
}
