/*
 * Describes a serial input board as a list of per-channel settings objects. Each object carries a
 * name, start and end code lists, a data category character, and line parameters such as baud
 * rate, parity, data length and stop bits. The board constructor sets the inherited selector to
 * SCI and adds four fresh channel objects. A new channel has an empty name and zero for each
 * numeric line parameter. Its start and end code lists are null, so a caller must assign lists
 * before adding codes to them.
 */
using System.Collections.Generic;


namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    ///   SCI入力ボードの各チャンネルのデータを表します。
    /// </summary>
    public class SCIChData
    {
        /// <summary>
        ///   パリティ状態
        /// </summary>
        public enum PARITY
        {
            /// <summary>
            /// EVEN is value 0, so a channel whose Parity was never assigned reads as EVEN rather
            /// than NONE.
            /// </summary>
            EVEN,
            ODD,
            NONE
        }

        #region "内部変数"
        /// <summary>チャンネル名称</summary>
        private string m_chName = "";
        /// <summary>開始コード</summary>
        private List<string> m_startCode = null;
        /// <summary>終了コード</summary>
        private List<string> m_endCode = null;
        /// <summary>ボーレイト</summary>
        /// <remarks>300 / 600 / 1200 / 2400 / 4800 / 9600 / 19200 / 38400 / 57600 / 115200</remarks>
        private double m_baudrate = 0;
        /// <summary>データ長</summary>
        /// <remarks>7 or 8</remarks>
        private double m_dataLength = 0;
        /// <summary>ストップビット</summary>
        /// <remarks>1 or 2</remarks>
        private double m_stopBit = 0;
        /// <summary>パリティ</summary>
        private PARITY m_parity;
        #endregion

        /// <summary>
        /// チャンネル名称を設定／取得します。
        /// </summary>
        public string ChName
        {
            // Starts as an empty string rather than null, unlike the code lists.
            get { return m_chName; }
            set { m_chName = value; }
        }

        /// <summary>
        ///   (20051111 Integration) 自動受信モードで、受信データ形式の設定、取得
        /// </summary>
        public char DataCategory { get; set; }

        /// <summary>
        /// 開始コードを設定／取得します。
        /// </summary>
        public List<string> StartCode
        {
            // Null on a new channel; calling Add on the returned value throws until a list has
            // been assigned.
            get { return m_startCode; }
            set { m_startCode = value; }
        }

        /// <summary>
        /// 終了コードを設定／取得します。
        /// </summary>
        public List<string> EndCode
        {
            get { return m_endCode; }
            set { m_endCode = value; }
        }

        /// <summary>
        /// ボーレイトを設定／取得します。
        /// </summary>
        public double Baudrate
        {
            get { return m_baudrate; }
            set { m_baudrate = value; }
        }

        /// <summary>
        /// パリティを設定／取得します。
        /// </summary>
        public PARITY Parity
        {
            get { return m_parity; }
            set { m_parity = value; }
        }

        /// <summary>
        /// データ長を設定／取得します。
        /// </summary>
        public double DataLength
        {
            get { return m_dataLength; }
            set { m_dataLength = value; }
        }

        /// <summary>
        /// ストップビットを設定／取得します。
        /// </summary>
        public double StopBit
        {
            get { return m_stopBit; }
            set { m_stopBit = value; }
        }
    } // end class SCIChData

    /// <summary>
    ///   SCI入力ボードのボード情報を表します。
    /// </summary>
    public class SCIBoardData : ExtBoardData
    {
        /// <summary>
        ///   各チャンネルのデータを設定／取得します。
        /// </summary>
        public List<SCIChData> ChData { get; set; }

        /// <summary>
        /// Gives ChData four separate channel objects, so configuring one index never changes
        /// another.
        /// </summary>
        public SCIBoardData()
        {
            this.m_boardSel = BOARD_SEL.SCI;
            this.ChData = new List<SCIChData>();

            // The loop count fixes the starting channel count at four. ChData is a settable List,
            // so callers can still replace or resize it later.
            for (int i = 0; i < 4; i++)
            {
                this.ChData.Add(new SCIChData());
            }
        }
    } // end class SCIBoardData
} // end NX2K_Project_Navigator.BoardInformation
