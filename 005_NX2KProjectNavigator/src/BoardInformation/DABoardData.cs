/*
 * Holds the two-channel configuration of a DA output board as parallel arrays for names, maximums,
 * minimums, output ranges and EMG states, each indexed by channel. The constructor sizes every
 * array to two and sets the inherited board selector to DA. The properties return and replace the
 * array references directly, with no copying or length checks.
 */
using System;


namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    ///   DA出力ボードのボード情報を表します。
    /// </summary>
    public class DABoardData : ExtBoardData
    {
        /// <summary>
        ///   DA出力レンジ
        /// </summary>
        public enum RANGE
        {
            /// <summary>
            /// Declared first, so _0_P5 is value 0 and every entry of a newly created Range array
            /// reads as _0_P5 until it is set.
            /// </summary>
            _0_P5,
            _0_P10,
            M5_P5,
            M10_P10,
        }

        #region "内部変数"
        /// <summary>DA出力　チャンネル名称配列</summary>
        private string[] m_chName = null;
        /// <summary>DA出力　入力最大値配列</summary>
        private double[] m_max = null;
        /// <summary>DA出力　入力最小値配列</summary>
        private double[] m_min = null;
        /// <summary>DA出力　入力レンジ</summary>
        private RANGE[] m_range = null;
        /// <summary>DA出力　EMG状態</summary>
        private double[] m_emgState = null;
        #endregion // end 内部変数

        /// <summary>
        ///   チャンネル名称配列を設定／取得します。
        /// </summary>
        public string[] ChName
        {
            get { return m_chName; }
            set { m_chName = value; }
        }

        /// <summary>
        ///   入力最大値配列を設定／取得します。
        /// </summary>
        public double[] Max
        {
            get { return m_max; }
            set { m_max = value; }
        }

        /// <summary>
        ///   入力最小値配列を設定／取得します。
        /// </summary>
        public double[] Min
        {
            get { return m_min; }
            set { m_min = value; }
        }

        /// <summary>
        ///   入力レンジ配列を設定／取得します。
        /// </summary>
        public RANGE[] Range
        {
            get { return m_range; }
            set { m_range = value; }
        }

        /// <summary>
        ///   EMG状態配列を設定／取得します。
        /// </summary>
        public double[] EmgState
        {
            get { return m_emgState; }
            set { m_emgState = value; }
        }

        /// <summary>
        ///   デフォルトコンストラクタ
        /// </summary>
        public DABoardData()
        {
            // Tags this instance as DA in the selector field inherited from ExtBoardData.
            m_boardSel = BOARD_SEL.DA;
            // Two channels; names start null and all numeric slots start at 0.0.
            m_chName = new string[2];
            m_max = new double[2];
            m_min = new double[2];
            m_range = new RANGE[2];
            m_emgState = new double[2];
        }
    } // end class DABoardData
} // end NX2K_Project_Navigator.BoardInformation
