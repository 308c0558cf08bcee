/*
 * Fills in a DW_DBG_Base window for a board with two analog output channels. Init labels each
 * channel from the board's ch1Name and ch2Name properties, hooks both send buttons to one click
 * handler and then widens the layout to fit the labels. UpdateDisp shows the two monitored values.
 * ControlCommandSetClick builds a one-value command for the channel whose button was pressed. Init
 * has to set the label text before ChangeCntrlSize runs, because the resize is measured from that
 * text.
 */
using System.Linq;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_DBG_DA : DW_DBG_Base
    {
        #region resource message
        private static class Msg
        {
            public const string アナログ出力値 = "アナログ出力値";
            public const string 設定値 = "設定値";
        }
        #endregion

        public DW_DBG_DA()
        {
            InitializeComponent();
        }

        public override void Init(ExtensionBoard board, string projectName)
        {
            base.Init(board, projectName);
            this.m_board = board;

            string name = (string)m_board.GetProperty("ch1Name");
            // A null or empty name keeps the designer's label text. Otherwise the monitor and
            // control labels of the channel get the same text.
            if ((name != string.Empty) && (name != null))
            {
                uC_DBG_DA.lblCh1MntrC.Text = name + " " + Msg.アナログ出力値;
                uC_DBG_DA.lblCh1Ctrl.Text = name + " " + Msg.アナログ出力値;
            }
            name = (string)m_board.GetProperty("ch2Name");
            if ((name != string.Empty) && (name != null))
            {
                uC_DBG_DA.lblCh2MntrC.Text = name + " " + Msg.アナログ出力値;
                uC_DBG_DA.lblCh2Ctrl.Text = name + " " + Msg.アナログ出力値;
            }

            //event
            uC_DBG_DA.btnCh1Send.Click += controlBt_Click;
            uC_DBG_DA.btnCh2Send.Click += controlBt_Click;
            ChangeCntrlSize();
        }

        protected override void UpdateDisp(string[] values)
        {
            // Any count other than two is ignored and the previous display stays.
            if (values.Length != 2)
                return;

            //通信データ変換
            uC_DBG_DA.lblCh1Mntr.Text = values[0];
            uC_DBG_DA.lblCh2Mntr.Text = values[1];
        }

        //コントロール送信用データ
        protected override CtrlCommandEventArgs ControlCommandSetClick(object sender)
        {
            CtrlCommandEventArgs cmd = new CtrlCommandEventArgs(1);
            cmd.BoardName = m_board.ToString();
            cmd.UnitID = m_board.UnitID;
            cmd.BoardID = m_board.BoardID;

            double ctrl = 0;
            cmd.ValueComments[0] = Msg.設定値;
            if (sender == uC_DBG_DA.btnCh1Send)
            {
                cmd.ChNo = 1;
                // Text that does not parse leaves ctrl at 0, so 0 is sent. A sender that is
                // neither button leaves ChNo and the value slot untouched.
                double.TryParse(uC_DBG_DA.txtCh1Ctrl.Text, out ctrl);
                cmd.Values[0] = ctrl;
            }
            else if (sender == uC_DBG_DA.btnCh2Send)
            {
                cmd.ChNo = 2;
                double.TryParse(uC_DBG_DA.txtCh2Ctrl.Text, out ctrl);
                cmd.Values[0] = ctrl;
            }
            return cmd;
        }

        /// <summary>
        /// 表示コントロールのサイズ変更
        /// </summary>
        private void ChangeCntrlSize()
        {
            float[] nameLngth = new float[2];
            nameLngth[0] = Graph.StringSize.GetStringWidth(uC_DBG_DA.lblCh1MntrC.Text);
            nameLngth[1] = Graph.StringSize.GetStringWidth(uC_DBG_DA.lblCh2MntrC.Text);

            // The growth is the widest channel label minus the current first-column width. For
            // example, a 150-pixel label and a 120-pixel column give 30.
            int changeSize = (int)nameLngth.Max()
                            - (int)uC_DBG_DA.tableLayoutPanel2.ColumnStyles[0].Width;

            // The window only grows, never shrinks. With a growth of 30, both first columns become
            // 150, and both tables, both group boxes, the user control and the window widen by 30.
            // The control buttons shift 30 right to stay at the edge.
            if (0 < changeSize)
            {
                uC_DBG_DA.tableLayoutPanel1.ColumnStyles[0].Width = (int)nameLngth.Max();
                uC_DBG_DA.tableLayoutPanel2.ColumnStyles[0].Width = (int)nameLngth.Max();
                uC_DBG_DA.tableLayoutPanel1.Size = new System.Drawing.Size
                    (uC_DBG_DA.tableLayoutPanel1.Size.Width + changeSize, uC_DBG_DA.tableLayoutPanel1.Size.Height);
                uC_DBG_DA.tableLayoutPanel2.Size = new System.Drawing.Size
                    (uC_DBG_DA.tableLayoutPanel2.Size.Width + changeSize, uC_DBG_DA.tableLayoutPanel2.Size.Height);
                uC_DBG_DA.groupBox1.Size = new System.Drawing.Size
                    (uC_DBG_DA.groupBox1.Size.Width + changeSize, uC_DBG_DA.groupBox1.Size.Height);
                uC_DBG_DA.groupBox2.Size = new System.Drawing.Size
                    (uC_DBG_DA.groupBox2.Size.Width + changeSize, uC_DBG_DA.groupBox2.Size.Height);
                uC_DBG_DA.Size = new System.Drawing.Size
                    (uC_DBG_DA.Size.Width + changeSize, uC_DBG_DA.Size.Height);
                uC_DBG_CntrlBtns1.Location = new System.Drawing.Point
                    (uC_DBG_CntrlBtns1.Location.X + changeSize, uC_DBG_CntrlBtns1.Location.Y);
                this.Size = new System.Drawing.Size
                    (this.Size.Width + changeSize, this.Size.Height);
            }
        }
    }
}
