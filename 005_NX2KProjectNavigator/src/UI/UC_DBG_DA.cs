/*
 * Builds two stacked group boxes for two analog output channels. The upper group holds a monitor
 * table of caption and value label pairs. The lower group, 6 px below it, holds a command table
 * where each channel has a number box and a send button. Every child is a public field, and no
 * handlers are attached here, so the owning screen fills the monitors and wires the buttons.
 * NewTable and NewGroup are internal and are also called by UC_DBG_IO, so changing their sizes or
 * offsets moves both screens.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// アナログ出力ボード（2ch）のモニタ表示と強制出力。
    /// groupBox1：モニタ（tableLayoutPanel2）、groupBox2：強制出力（tableLayoutPanel1）。
    /// </summary>
    public class UC_DBG_DA : UserControl
    {
        private const int CAPTION_WIDTH = 140;

        public GroupBox groupBox1;
        public GroupBox groupBox2;
        public TableLayoutPanel tableLayoutPanel1;
        public TableLayoutPanel tableLayoutPanel2;
        public CC_lblCaption lblCh1MntrC;
        public CC_lblCaption lblCh2MntrC;
        public CC_lblMonitor lblCh1Mntr;
        public CC_lblMonitor lblCh2Mntr;
        public CC_lblCaption lblCh1Ctrl;
        public CC_lblCaption lblCh2Ctrl;
        public CC_TxtBox_Number txtCh1Ctrl;
        public CC_TxtBox_Number txtCh2Ctrl;
        public Button btnCh1Send;
        public Button btnCh2Send;

        public UC_DBG_DA()
        {
            // SuspendLayout and ResumeLayout(false) batch the many Controls.Add calls; passing
            // false means no layout pass is forced when layout resumes.
            this.SuspendLayout();
            lblCh1MntrC = Caption("CH1 アナログ出力値");
            lblCh2MntrC = Caption("CH2 アナログ出力値");
            lblCh1Mntr = new CC_lblMonitor();
            lblCh2Mntr = new CC_lblMonitor();
            // Rows start at 0 in both tables, so CH1 is row 0 and CH2 is row 1.
            tableLayoutPanel2 = NewTable(2, new float[] { CAPTION_WIDTH, 100 });
            tableLayoutPanel2.Controls.Add(lblCh1MntrC, 0, 0);
            tableLayoutPanel2.Controls.Add(lblCh1Mntr, 1, 0);
            tableLayoutPanel2.Controls.Add(lblCh2MntrC, 0, 1);
            tableLayoutPanel2.Controls.Add(lblCh2Mntr, 1, 1);
            groupBox1 = NewGroup("モニタ", tableLayoutPanel2, 0);

            lblCh1Ctrl = Caption("CH1 アナログ出力値");
            lblCh2Ctrl = Caption("CH2 アナログ出力値");
            txtCh1Ctrl = NewNumber();
            txtCh2Ctrl = NewNumber();
            btnCh1Send = NewSend("btnCh1Send");
            btnCh2Send = NewSend("btnCh2Send");
            // Three widths give three columns (caption, value and button) over 2 rows, so this
            // table is 140 + 100 + 60 + 2 = 302 px wide and 2 × 24 + 2 = 50 px high.
            tableLayoutPanel1 = NewTable(2, new float[] { CAPTION_WIDTH, 100, 60 });
            tableLayoutPanel1.Controls.Add(lblCh1Ctrl, 0, 0);
            tableLayoutPanel1.Controls.Add(txtCh1Ctrl, 1, 0);
            tableLayoutPanel1.Controls.Add(btnCh1Send, 2, 0);
            tableLayoutPanel1.Controls.Add(lblCh2Ctrl, 0, 1);
            tableLayoutPanel1.Controls.Add(txtCh2Ctrl, 1, 1);
            tableLayoutPanel1.Controls.Add(btnCh2Send, 2, 1);
            // groupBox2 is positioned from groupBox1.Bottom, so groupBox1 must be built first. A
            // 50 px table makes each group 76 px high, which puts groupBox2 at y = 82.
            groupBox2 = NewGroup("強制出力", tableLayoutPanel1, groupBox1.Bottom + 6);

            this.Controls.Add(groupBox1);
            this.Controls.Add(groupBox2);
            // The size takes the wider group, which is the 318 px command group (302 + 16), and
            // the bottom of groupBox2, 82 + 76 = 158 px.
            this.Size = new Size(System.Math.Max(groupBox1.Width, groupBox2.Width), groupBox2.Bottom);
            this.ResumeLayout(false);
        }

        private static CC_lblCaption Caption(string text)
        {
            CC_lblCaption lbl = new CC_lblCaption();
            lbl.Text = text;
            lbl.Dock = DockStyle.Fill;
            return lbl;
        }

        private static CC_TxtBox_Number NewNumber()
        {
            CC_TxtBox_Number txt = new CC_TxtBox_Number();
            txt.Dock = DockStyle.Fill;
            txt.MinVal = -32768.0;
            txt.MaxVal = 32767.0;
            return txt;
        }

        private static Button NewSend(string name)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = "送信";
            btn.Dock = DockStyle.Fill;
            // the whole 24 px row: Mono leaves the caption out of a lower button
            btn.Margin = new Padding(0);
            return btn;
        }

        /// <summary>
        /// Columns have absolute widths so ChangeCntrlSize can widen the caption column.
        /// </summary>
        internal static TableLayoutPanel NewTable(int rows, float[] widths)
        {
            // The width is the sum of the absolute column widths, each cast to int, plus 2; the
            // height is 24 px per row plus 2. Each entry of widths adds one column.
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.ColumnCount = widths.Length;
            tlp.RowCount = rows;
            int width = 0;
            foreach (float w in widths)
            {
                tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, w));
                width += (int)w;
            }
            for (int i = 0; i < rows; i++)
                tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
            tlp.Size = new Size(width + 2, rows * 24 + 2);
            return tlp;
        }

        internal static GroupBox NewGroup(string text, Control content, int top)
        {
            GroupBox grp = new GroupBox();
            grp.Text = text;
            // The content sits at (8, 18) inside the group, which leaves room for the caption. The
            // group is 16 px wider and 26 px taller than the content, giving 8 px on each side and
            // 8 px below.
            content.Location = new Point(8, 18);
            grp.Controls.Add(content);
            grp.SetBounds(0, top, content.Width + 16, content.Height + 26);
            return grp;
        }
    }
}
