
/*
 * Holds the per-channel settings of a counter input board as six parallel arrays, one slot per
 * channel, which the constructor sizes to four and fills with defaults. The properties hand out
 * and replace the array references themselves, so editing an element through a getter changes the
 * board's data, and a setter accepts an array of any length or null.
 */
namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    ///   CNT入力ボードのボード情報を表します。
    /// </summary>
    public class CntBoardData : ExtBoardData
    {
        #region "内部変数"
        /// <summary>CNT入力　各チャンネル名称配列</summary>
        private string[] m_chName = null;
        /// <summary>CNT入力　各チャンネルカウント方向配列</summary>
        private bool[] m_dir = null;
        /// <summary>CNT入力　各チャンネル入力エッジ波形配列</summary>
        private EVALUATION[] m_eva = null;
        /// <summary>CNT入力　各チャンネル入力分解能配列</summary>
        /// <remarks>
        /// C610のみ、C612、C614は、BaseData.MAX_INFORMATION配列から取得すること。</remarks>
        private double[] m_reso = null;
        /// <summary>CNT入力　各チャンネルZクリア配列</summary>
        private bool[] m_zClear = null;
        /// <summary>CNT入力　各チャンネルZ入力論理配列</summary>
        private bool[] m_zLogic = null;
        #endregion // end 内部変数

        /// <summary>
        ///   各チャンネル名称配列を設定／取得します。
        /// </summary>
        public string[] ChName
        {
            get { return m_chName; }
            set { m_chName = value; }
        }

        /// <summary>
        ///   各チャンネルカウント方向配列を設定／取得します。
        /// </summary>
        public bool[] Dir
        {
            get { return m_dir; }
            set { m_dir = value; }
        }

        /// <summary>
        ///   各チャンネル入力エッジ波形配列を設定／取得します。
        /// </summary>
        public EVALUATION[] Eva
        {
            get { return m_eva; }
            set { m_eva = value; }
        }

        /// <summary>
        ///  各チャンネル入力分解能を設定／取得します。
        /// </summary>
        public double[] Reso
        {
            get { return m_reso; }
            set { m_reso = value; }
        }

        /// <summary>
        ///   各チャンネルZクリア配列を設定／取得します。
        /// </summary>
        public bool[] ZClear
        {
            get { return m_zClear; }
            set { m_zClear = value; }
        }

        /// <summary>
        ///   各チャンネルZ入力論理配列を設定／取得します。
        /// </summary>
        public bool[] ZLogic
        {
            get { return m_zLogic; }
            set { m_zLogic = value; }
        }

        /// <summary>
        ///   デフォルトコンストラクタ
        /// </summary>
        public CntBoardData()
        {
            // Tags this instance as CNT in the selector field inherited from ExtBoardData.
            m_boardSel = BOARD_SEL.CNT;
            // Four channel slots; the names start null until a caller assigns them.
            m_chName = new string[4];
            m_dir = new bool[] { true, true, true, true };
            // Every channel's edge setting starts at EVA4, the last EVALUATION member, not the
            // zero default.
            m_eva = new EVALUATION[] { EVALUATION.EVA4, EVALUATION.EVA4, EVALUATION.EVA4, EVALUATION.EVA4 };
            // C610のみの設定であり、C612、C614などでは、
            // 分解能は、BaseData.INFORMATIONMAXから取得すること。
            m_reso = new double[] { 1.0, 1.0, 1.0, 1.0 };
            // A new bool array holds false, so Z clear starts off on all four channels, while Z
            // logic below starts true.
            m_zClear = new bool[4];
            m_zLogic = new bool[] { true, true, true, true };
        }

        /// <summary>
        ///   CNT入力の波形エッジ
        /// </summary>
        public enum EVALUATION
        {
            /// <summary>
            /// Values follow declaration order, so EVA1 is 0, EVA2 is 1 and EVA4 is 2, and the
            /// digit in a name is not the stored number.
            /// </summary>
            EVA1,
            EVA2,
            EVA4
        }
    } // end class CNTBoardData
} // end NX2K_Project_Navigator.BoardInformation
