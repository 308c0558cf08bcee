/*
 * Fills the AD board settings form, which shows two channel panels and an input-range combo, from
 * a board's properties and writes them back. Init fills the range list first and then calls
 * base.Init. The two setBoardConf overloads copy the same keys into the controls, from m_board or
 * from a given board. saveBoardConf checks both channels' scale limits and writes back to m_board
 * only if both pass, using the same property keys as setBoardConf.
 */
using NX2K_Project_Navigator.BoardInformation;
using System;
using System.Windows.Forms;
using static NX2K_Project_Navigator.NX2KLibrary;
using System.Linq;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_Board_AD : DW_Board_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="board"></param>
		public DW_Board_AD(BoardInformation.ADBoard board)
		{
            // The board argument is not used here; the board arrives later through Init.
            InitializeComponent();
        }

        /// <summary>
        /// DW_Boardの初期化
        /// </summary>
        public override void Init(ExtensionBoard board, string projectName)
        {
            // レンジ情報
            foreach (var v in ADInputRangeData.Values)
            {
                // SR用AD基板の電流は現状想定入力指令なしのためコンボボックスから外す
                if (!v.Contains(Msg.電流))
                {
                    // Any range string that contains the 電流 text is left out, so the combo lists
                    // only the other ranges, in the order Values gives them.
                    cmbChInputRange.Items.Add(v);
                }
            }
            // Setting index 0 needs at least one item; if every range was filtered out, this
            // assignment throws ArgumentOutOfRangeException.
            cmbChInputRange.SelectedIndex = 0;

            // The combo is filled and has a selection before base.Init runs, so anything later
            // that sets its Text finds the items already present.
            base.Init(board, projectName);
        }

        /// <summary>
        /// 電流
        /// </summary>
        private static class Msg
        {
            /// <summary>
            /// Matched as a substring of each range string, not as a whole value.
            /// </summary>
            public const string 電流                = "電流";
        }


        /// <summary>
		/// ボード基本設定情報の設定
		/// </summary>
		protected override void setBoardConf()
		{
			this.uC_Ch1.ChName = (string)m_board.GetProperty("ch1Name");
			this.uC_Ch1.ChComment = (string)m_board.GetProperty("ch1Comment");
			this.uC_Ch1.textScalUnit.Text = (string)m_board.GetProperty("ch1DispUnit");
			this.uC_Ch1.txtMaxScale.Text = (string)m_board.GetProperty("ch1Max");
			this.uC_Ch1.txtMinScale.Text = (string)m_board.GetProperty("ch1Min");
            byte ch1MoveAvgCnt = (byte)m_board.GetProperty("ch1MoveAvgCnt");
            // The stored byte is shown through GetMoveAvgUIValue, and saveBoardConf converts back
            // with GetMoveAvgFromUIValue, so the two conversions must stay inverse for a value to
            // survive a load and save unchanged.
            this.uC_Ch1.MoveAvgCnt.Text = BaseADBoard.GetMoveAvgUIValue(ch1MoveAvgCnt);
			this.uC_Ch2.ChName = (string)m_board.GetProperty("ch2Name");
			this.uC_Ch2.ChComment = (string)m_board.GetProperty("ch2Comment");
			this.uC_Ch2.textScalUnit.Text = (string)m_board.GetProperty("ch2DispUnit");
			this.uC_Ch2.txtMaxScale.Text = (string)m_board.GetProperty("ch2Max");
			this.uC_Ch2.txtMinScale.Text = (string)m_board.GetProperty("ch2Min");
            byte ch2MoveAvgCnt = (byte)m_board.GetProperty("ch2MoveAvgCnt");
            this.uC_Ch2.MoveAvgCnt.Text = BaseADBoard.GetMoveAvgUIValue(ch2MoveAvgCnt);

            // The combo is always DropDownList (CC_CmbBox fixes that style), so assigning Text
            // selects the list item with that text rather than typing free text.
            cmbChInputRange.Text = (string)m_board.GetProperty("Range");
        }

        /// <summary>
        /// Same mapping as the parameterless overload, but reads from the given board instead of
        /// m_board; keep both in step with the keys saveBoardConf writes.
        /// </summary>
        protected override void setBoardConf(ExtensionBoard brd)
        {
            this.uC_Ch1.ChName = (string)brd.GetProperty("ch1Name");
            this.uC_Ch1.ChComment = (string)brd.GetProperty("ch1Comment");
            this.uC_Ch1.textScalUnit.Text = (string)brd.GetProperty("ch1DispUnit");
            this.uC_Ch1.txtMaxScale.Text = (string)brd.GetProperty("ch1Max");
            this.uC_Ch1.txtMinScale.Text = (string)brd.GetProperty("ch1Min");
            byte ch1MoveAvgCnt = (byte)brd.GetProperty("ch1MoveAvgCnt");
            this.uC_Ch1.MoveAvgCnt.Text = BaseADBoard.GetMoveAvgUIValue(ch1MoveAvgCnt);
            this.uC_Ch2.ChName = (string)brd.GetProperty("ch2Name");
            this.uC_Ch2.ChComment = (string)brd.GetProperty("ch2Comment");
            this.uC_Ch2.textScalUnit.Text = (string)brd.GetProperty("ch2DispUnit");
            this.uC_Ch2.txtMaxScale.Text = (string)brd.GetProperty("ch2Max");
            this.uC_Ch2.txtMinScale.Text = (string)brd.GetProperty("ch2Min");
            byte ch2MoveAvgCnt = (byte)brd.GetProperty("ch2MoveAvgCnt");
            this.uC_Ch2.MoveAvgCnt.Text = BaseADBoard.GetMoveAvgUIValue(ch2MoveAvgCnt);

            cmbChInputRange.Text = (string)brd.GetProperty("Range");
        }

        /// <summary>
		/// ボード基本設定情報の保存
		/// </summary>
		protected override bool saveBoardConf()
		{
            // チェック
            //  スケールMAX、MINチェック
            if (false == this.CheckMaxMin(this.uC_Ch1.txtMaxScale.Text, this.uC_Ch1.txtMinScale.Text) ||
                false == this.CheckMaxMin(this.uC_Ch2.txtMaxScale.Text, this.uC_Ch2.txtMinScale.Text))
            {
                // The check runs before any SetProperty, so a rejected save leaves every property
                // of m_board unchanged, and false is returned to the caller.
                MessageBox.Show(Properties.Resources.IDS_SCALE_SETTING_ERR);
                return false;
            }

			// Keys must match those read in setBoardConf exactly, or a saved value will not
			// reload.
			m_board.SetProperty("ch1Name", this.uC_Ch1.ChName);
			m_board.SetProperty("ch1Comment", this.uC_Ch1.ChComment);
			m_board.SetProperty("ch1DispUnit", this.uC_Ch1.textScalUnit.Text);
			m_board.SetProperty("ch1Max", this.uC_Ch1.txtMaxScale.Text);
			m_board.SetProperty("ch1Min", this.uC_Ch1.txtMinScale.Text);
            byte ch1MoveAvgCnt = BaseADBoard.GetMoveAvgFromUIValue(this.uC_Ch1.MoveAvgCnt.Text);
            m_board.SetProperty("ch1MoveAvgCnt", ch1MoveAvgCnt);
            m_board.SetProperty("ch2Name", this.uC_Ch2.ChName);
			m_board.SetProperty("ch2Comment", this.uC_Ch2.ChComment);
			m_board.SetProperty("ch2DispUnit", this.uC_Ch2.textScalUnit.Text);
			m_board.SetProperty("ch2Max", this.uC_Ch2.txtMaxScale.Text);
            m_board.SetProperty("ch2Min", this.uC_Ch2.txtMinScale.Text);
            byte ch2MoveAvgCnt = BaseADBoard.GetMoveAvgFromUIValue(this.uC_Ch2.MoveAvgCnt.Text);
            m_board.SetProperty("ch2MoveAvgCnt", ch2MoveAvgCnt);

            // レンジデータ
            m_board.SetProperty("Range", cmbChInputRange.Text);

			return true;
		}

        /// <summary>
        /// スケールのチェック
        /// </summary>
        private bool CheckMaxMin(string strmax, string strmin)
        {
            // Only equal limits are rejected; a maximum below the minimum, such as max "1" and min
            // "5", still returns true.
            bool ret = true;

            // 最後の0が抜ける問題においてはToString()にて対応する
            // 変換できない場合は0とする
            double dmax = 0;
            // TryParse uses the current culture, and text that does not parse leaves the value at
            // 0. For example, max "abc" and min "0" both become 0 and are rejected as equal.
            double dmin = 0;
            double.TryParse(strmax, out dmax);
            double.TryParse(strmin, out dmin);

            // Comparing the ToString forms makes "10" and "10.00" both "10", so they count as
            // equal and the check fails.
            if (dmax.ToString() == dmin.ToString())
            {
                ret = false;
            }

            return ret;
        }

        private void DW_Board_AD_Load(object sender, EventArgs e)
        {

        }
    }
}
