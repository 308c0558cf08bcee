/*
 * Runs the debug monitor for an AD board. Init names the two channel captions after the board's
 * ch1Name and ch2Name and then widens the layout to fit them. UpdateDisp writes incoming values
 * into the two channel value labels.
 */
using NX2K_Project_Navigator.BoardInformation;
using System.Linq;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_DBG_AD : DW_DBG_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DW_DBG_AD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// モニタ項目名に加工する共通文字
        /// </summary>
        private static class Msg
        {
            public const string アナログ入力値 = "アナログ入力値";
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public override void Init(ExtensionBoard board, string projectName)
        {
            // base.Init is called first, and m_board is then set to the same board before its
            // properties are read.
            base.Init(board, projectName);
            m_board = board;

            // ---------------------------------
            // モニタ項目名更新
            // ---------------------------------
            string ch1Name = (string)m_board.GetProperty("ch1Name");
            // An empty or null name keeps the caption the labels already have.
            if (ch1Name != string.Empty && ch1Name != null)
            {
                uC_DBG_AD.lblCh1MntrC.Text = ch1Name + " " + Msg.アナログ入力値;
            }

            string ch2Name = (string)m_board.GetProperty("ch2Name");
            if (ch2Name != string.Empty && ch2Name != null)
            {
                uC_DBG_AD.lblCh2MntrC.Text = ch2Name + " " + Msg.アナログ入力値;
            }

            // フォームのサイズ変更
            ChangeCntrlSize();
        }

        /// <summary>
        /// 画面のモニタ更新
        /// </summary>
        /// <param name="values"></param>
        protected override void UpdateDisp(string[] values)
        {
            // Any array that does not hold exactly two values is ignored, and the labels keep
            // their previous text.
            if (values.Length != 2)
            {
                return;
            }

            uC_DBG_AD.lblCh1Mntr.Text = values[0];
            uC_DBG_AD.lblCh2Mntr.Text = values[1];
        }

        /// <summary>
        /// モニタ項目名によってフォームのサイズを変更する
        /// </summary>
        private void ChangeCntrlSize()
        {
            // モニタ項目名の長さをピクセル単位で取得し、サイズ調整する
            float[] textLengArray = new float[2];
            textLengArray[0] = Graph.StringSize.GetStringWidth(uC_DBG_AD.lblCh1MntrC.Text);
            textLengArray[1] = Graph.StringSize.GetStringWidth(uC_DBG_AD.lblCh2MntrC.Text);
            // The widest caption width is truncated to whole pixels: a caption of 180.7 px against
            // a 120 px first column gives diff = 60.
            int diff = (int)textLengArray.Max() - (int)uC_DBG_AD.tableLayoutPanel2.ColumnStyles[0].Width;
            // The layout only grows; captions narrower than the column never shrink it.
            if (0 < diff)
            {
                uC_DBG_AD.tableLayoutPanel2.ColumnStyles[0].Width = (int)textLengArray.Max();
                uC_DBG_AD.tableLayoutPanel2.Size = new System.Drawing.Size(uC_DBG_AD.tableLayoutPanel2.Size.Width + diff, uC_DBG_AD.tableLayoutPanel2.Size.Height);
                uC_DBG_AD.groupBox1.Size = new System.Drawing.Size(uC_DBG_AD.groupBox1.Size.Width + diff, uC_DBG_AD.groupBox1.Size.Height);
                uC_DBG_AD.Size = new System.Drawing.Size(uC_DBG_AD.Size.Width + diff, uC_DBG_AD.Size.Height);
                // The buttons move right by the same diff so they stay aligned with the widened
                // panel and window.
                uC_DBG_CntrlBtns1.Location = new System.Drawing.Point(uC_DBG_CntrlBtns1.Location.X + diff, uC_DBG_CntrlBtns1.Location.Y);
                this.Size = new System.Drawing.Size(this.Size.Width + diff, this.Size.Height);
            }
        }
    }
}
