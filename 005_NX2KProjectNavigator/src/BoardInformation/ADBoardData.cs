
namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// Common base for the analog input boards. The base constructor allocates no arrays, so each
    /// derived constructor decides the channel count and which arrays exist.
    /// </summary>
    public abstract class BaseADBoardData : ExtBoardData
    {
        /// <summary>
        ///   チャンネル名称配列を設定／取得します。
        /// </summary>
        public string[] ChName { get; set; }

        /// <summary>
        ///   最大値配列を設定／取得します。
        /// </summary>
        public double[] Max { get; set; }

        /// <summary>
        ///   最小値配列を設定／取得します。
        /// </summary>
        public double[] Min { get; set; }

        /// <summary>
        ///  入力レンジ配列を設定／取得します。
        /// </summary>
        public RANGE[] InputRange { get; set; }

        /// <summary>
        ///  移動平均回数配列を設定／取得します。
        /// </summary>
        public double[] MoveAvgCnt { get; set; }

        /// <summary>
        ///   デフォルトコンストラクタ
        /// </summary>
        protected BaseADBoardData()
        {
        }

        /// <summary>
        ///   AD入力レンジ
        /// </summary>
        public enum RANGE
        {
            /// <summary>
            /// The first member is the value that new array elements and unset fields get, so
            /// reordering these members changes the defaults.
            /// </summary>
            _0_P5,
            _0_P10,
            M5_P5,
            M10_P10,
            _0_P20,
        }
    } // end class BaseADBoardData

    /// <summary>
    ///   AD入力ボードのボード情報を表します。
    /// </summary>
    public class ADBoardData : BaseADBoardData
    {
        /// <summary>
        ///   共有レンジを設定／取得します。
        /// </summary>
        public RANGE CommonRange { get; set; }

        /// <summary>
        ///   デフォルトコンストラクタ
        /// </summary>
        public ADBoardData()
        {
            // Two channels. InputRange stays null on this board because every channel shares
            // CommonRange instead.
            BoardSel = BOARD_SEL.AD;
            ChName = new string[2];
            Max = new double[2];
            Min = new double[2];
            MoveAvgCnt = new double[2];
            // Set explicitly, although _0_P5 is already the enum default.
            CommonRange = RANGE._0_P5;
        }
    } // end class ADBoardData

    /// <summary>
    ///   AD入力(多チャンネル)ボードの情報を表します。
    /// </summary>
    public class AD2BoardData : BaseADBoardData
    {
        /// <summary>
        /// Eight-channel variant. It has a per-channel InputRange and no shared range; each range
        /// starts at _0_P5.
        /// </summary>
        public AD2BoardData()
        {
            // All per-channel arrays must be the same length, because callers index them by the
            // same channel number.
            BoardSel = BOARD_SEL.AD2;
            ChName = new string[8];
            Max = new double[8];
            Min = new double[8];
            InputRange = new RANGE[8];
            MoveAvgCnt = new double[8];
        }
    } // end class AD2BoardData
} // end NX2K_Project_Navigator.BoardInformation
