/*
 * Builds a 16-bit I/O panel with a port-name label at the top. Below it, from left to right, are
 * an input-name table and an output-name table, each in a group box, and then a command table with
 * an ON and an OFF button per bit. All three tables come from UC_DBG_DA.NewTable and NewGroup, so
 * every row is 24 px high. Each bit's controls are held in public arrays indexed 0 to 15, and
 * lblInBit1–16 and lblOutBit1–16 refer to the same label objects as array entries 0 to 15. No
 * click handlers are attached here; the buttons are told apart only by their Name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// I/Oボード（入力16点・出力16点）のモニタ表示と強制指令。
    /// groupBox1：入力ビット（tbpIn）、groupBox2：出力ビット（tlpOut）、tableLayoutPanel1：強制指令（ビット名とON/OFFボタン）。
    /// 強制指令ボタンの名前は "btnCtrl" + ビット番号(2桁) + "ON"/"OFF"（DW_DBG_IO がこの名前から ch と状態を読む）。
    /// </summary>
    public class UC_DBG_IO : UserControl
    {
        private const int BIT_NUM = 16;

        public CC_lblCaption lblPortName;
        public GroupBox groupBox1;
        public GroupBox groupBox2;
        public TableLayoutPanel tbpIn;
        public TableLayoutPanel tlpOut;
        public TableLayoutPanel tableLayoutPanel1;
        public CC_lblCaption lblInBit1, lblInBit2, lblInBit3, lblInBit4, lblInBit5, lblInBit6, lblInBit7, lblInBit8,
                             lblInBit9, lblInBit10, lblInBit11, lblInBit12, lblInBit13, lblInBit14, lblInBit15, lblInBit16;
        public CC_lblCaption lblOutBit1, lblOutBit2, lblOutBit3, lblOutBit4, lblOutBit5, lblOutBit6, lblOutBit7, lblOutBit8,
                             lblOutBit9, lblOutBit10, lblOutBit11, lblOutBit12, lblOutBit13, lblOutBit14, lblOutBit15, lblOutBit16;

        /// <summary>入力ビット名ラベル（ビット0～15）</summary>
        public CC_lblCaption[] LblInputName = new CC_lblCaption[BIT_NUM];
        /// <summary>出力ビット名ラベル</summary>
        public CC_lblCaption[] LblOutputName = new CC_lblCaption[BIT_NUM];
        /// <summary>強制指令名ラベル</summary>
        public CC_lblCaption[] LblCtrlName = new CC_lblCaption[BIT_NUM];
        /// <summary>強制指令OFFボタン</summary>
        public Button[] BtnCtrlOFF = new Button[BIT_NUM];
        /// <summary>強制指令ONボタン</summary>
        public Button[] BtnCtrlON = new Button[BIT_NUM];

        public UC_DBG_IO()
        {
            this.SuspendLayout();
            lblPortName = new CC_lblCaption();
            lblPortName.SetBounds(0, 0, 200, 22);

            // One 120 px column over 16 rows gives a 122 × 386 px table (120 + 2 by 16 × 24 + 2).
            tbpIn = UC_DBG_DA.NewTable(BIT_NUM, new float[] { 120 });
            tlpOut = UC_DBG_DA.NewTable(BIT_NUM, new float[] { 120 });
            // Three columns (name, ON, OFF) make this table 120 + 44 + 44 + 2 = 210 px wide.
            tableLayoutPanel1 = UC_DBG_DA.NewTable(BIT_NUM, new float[] { 120, 44, 44 });
            for (int i = 0; i < BIT_NUM; i++)
            {
                // Label texts count from 00 while CtrlButton's names count from 01. For i = 0 the
                // command row reads "OUT00", and its buttons are named btnCtrl01ON and
                // btnCtrl01OFF.
                LblInputName[i] = BitLabel("IN" + i.ToString("D2"));
                LblOutputName[i] = BitLabel("OUT" + i.ToString("D2"));
                LblCtrlName[i] = BitLabel("OUT" + i.ToString("D2"));
                // These colours are set after BitLabel, so they override its DimGray and White for
                // the command-name labels only.
                LblCtrlName[i].BackColor = Color.FromArgb(82, 78, 77);
                LblCtrlName[i].ForeColor = Color.AliceBlue;
                BtnCtrlON[i] = CtrlButton(i, "ON");
                BtnCtrlOFF[i] = CtrlButton(i, "OFF");
                tbpIn.Controls.Add(LblInputName[i], 0, i);
                tlpOut.Controls.Add(LblOutputName[i], 0, i);
                tableLayoutPanel1.Controls.Add(LblCtrlName[i], 0, i);
                tableLayoutPanel1.Controls.Add(BtnCtrlON[i], 1, i);
                tableLayoutPanel1.Controls.Add(BtnCtrlOFF[i], 2, i);
            }
            // These assignments must come after the loop, because the array entries are null until
            // the loop fills them.
            lblInBit1 = LblInputName[0]; lblInBit2 = LblInputName[1]; lblInBit3 = LblInputName[2]; lblInBit4 = LblInputName[3];
            lblInBit5 = LblInputName[4]; lblInBit6 = LblInputName[5]; lblInBit7 = LblInputName[6]; lblInBit8 = LblInputName[7];
            lblInBit9 = LblInputName[8]; lblInBit10 = LblInputName[9]; lblInBit11 = LblInputName[10]; lblInBit12 = LblInputName[11];
            lblInBit13 = LblInputName[12]; lblInBit14 = LblInputName[13]; lblInBit15 = LblInputName[14]; lblInBit16 = LblInputName[15];
            lblOutBit1 = LblOutputName[0]; lblOutBit2 = LblOutputName[1]; lblOutBit3 = LblOutputName[2]; lblOutBit4 = LblOutputName[3];
            lblOutBit5 = LblOutputName[4]; lblOutBit6 = LblOutputName[5]; lblOutBit7 = LblOutputName[6]; lblOutBit8 = LblOutputName[7];
            lblOutBit9 = LblOutputName[8]; lblOutBit10 = LblOutputName[9]; lblOutBit11 = LblOutputName[10]; lblOutBit12 = LblOutputName[11];
            lblOutBit13 = LblOutputName[12]; lblOutBit14 = LblOutputName[13]; lblOutBit15 = LblOutputName[14]; lblOutBit16 = LblOutputName[15];

            // groupBox1 starts 4 px under the 22 px port label, at y = 26. Both groups are 138 ×
            // 412 px (content plus 16 and 26), and groupBox2 starts 6 px right of groupBox1, at x
            // = 144. The command table is then placed at (282 + 6, 26 + 18) = (288, 44), level
            // with the tables inside the groups.
            groupBox1 = UC_DBG_DA.NewGroup("入力", tbpIn, lblPortName.Bottom + 4);
            groupBox2 = UC_DBG_DA.NewGroup("出力", tlpOut, groupBox1.Top);
            groupBox2.Left = groupBox1.Right + 6;
            // The command table sits on the control itself so DW_DBG_IO can shift it right when
            // the output names widen groupBox2.
            tableLayoutPanel1.Location = new Point(groupBox2.Right + 6, groupBox1.Top + 18);

            this.Controls.Add(lblPortName);
            this.Controls.Add(groupBox1);
            this.Controls.Add(groupBox2);
            this.Controls.Add(tableLayoutPanel1);
            // The size reaches 4 px past the command table's right edge (288 + 210 + 4 = 502) and
            // 4 px past the groups' bottom (26 + 412 + 4 = 442).
            this.Size = new Size(tableLayoutPanel1.Right + 4, groupBox1.Bottom + 4);
            this.ResumeLayout(false);
        }

        private static CC_lblCaption BitLabel(string text)
        {
            CC_lblCaption lbl = new CC_lblCaption();
            lbl.Text = text;
            lbl.Dock = DockStyle.Fill;
            lbl.BackColor = Color.DimGray;
            lbl.ForeColor = Color.White;
            return lbl;
        }

        /// <summary>
        /// state serves as both the button text and the suffix of the name, so bit index 15 with
        /// OFF gives btnCtrl16OFF.
        /// </summary>
        private static Button CtrlButton(int bit, string state)
        {
            Button btn = new Button();
            // DW_DBG_IO sends the number in the name as ManuOpe_IO_BitOut's bit number, which counts from 1
            btn.Name = "btnCtrl" + (bit + 1).ToString("D2") + state;
            btn.Text = state;
            btn.Dock = DockStyle.Fill;
            // the whole 24 px row: Mono leaves the caption out of a lower button
            btn.Margin = new Padding(0);
            return btn;
        }
    }
}
