/*
 * Builds a channel name and comment block (UC_Ch) with a two-column settings table below it, and
 * exposes the value controls as public fields for the caller to fill and read back. Row 0 of the
 * table is a caption spanning both columns, and rows 1 to 6 are added through AddRow. The
 * control's size is computed from the channel block and a fixed row height rather than read from
 * the auto-sized table. ChName and ChComment forward directly to the UC_Ch instance.
 */
namespace NX2K_Project_Navigator.UI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Settings for one analog output channel: scale limits, unit, output range and the output
    /// held or set on emergency stop.
    /// </summary>
    public class UC_Brd_DA : UserControl
    {
        private UC_Ch uC_Ch1;
        private TableLayoutPanel tlpCh1;
        public CC_TxtBox txtDispUnit;
        public CC_TxtBox_Number txtMaxScale;
        public CC_TxtBox_Number txtMinScale;
        public CC_CmbBox cmbInputRange;
        public RadioButton radStay;
        public RadioButton radNotStay;
        public CC_TxtBox_Number txtStopValue;

        public UC_Brd_DA()
        {
            this.uC_Ch1 = new UC_Ch();
            this.uC_Ch1.Location = new Point(0, 0);

            this.tlpCh1 = new TableLayoutPanel();
            this.tlpCh1.ColumnCount = 2;
            this.tlpCh1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            this.tlpCh1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            this.tlpCh1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tlpCh1.AutoSize = true;

            CC_lblCaption lblSettings = new CC_lblCaption();
            lblSettings.Text = "設定";
            lblSettings.Dock = DockStyle.Fill;
            this.tlpCh1.Controls.Add(lblSettings, 0, 0);
            this.tlpCh1.SetColumnSpan(lblSettings, 2);

            this.txtMaxScale = NewNumber();
            this.txtMinScale = NewNumber();
            this.txtDispUnit = new CC_TxtBox();
            this.txtDispUnit.Dock = DockStyle.Fill;
            this.cmbInputRange = new CC_CmbBox();
            this.cmbInputRange.Dock = DockStyle.Fill;
            // Items are appended in the enumeration order of DAInputRangeData.Values, so each
            // combo index follows that order.
            foreach (string range in NX2KLibrary.DAInputRangeData.Values)
                this.cmbInputRange.Items.Add(range);
            this.txtStopValue = NewNumber();
            this.txtStopValue.MinVal = -32768.0;

            // Both radio buttons have pnlStay as their parent, so WinForms treats them as one
            // group, and checking one unchecks the other.
            Panel pnlStay = new Panel();
            pnlStay.Dock = DockStyle.Fill;
            pnlStay.Height = 22;
            this.radStay = new RadioButton();
            this.radStay.Text = "保持する";
            this.radStay.SetBounds(2, 1, 90, 20);
            this.radNotStay = new RadioButton();
            this.radNotStay.Text = "保持しない";
            this.radNotStay.SetBounds(96, 1, 100, 20);
            pnlStay.Controls.Add(this.radStay);
            pnlStay.Controls.Add(this.radNotStay);

            AddRow(1, "最大スケール", this.txtMaxScale);
            AddRow(2, "最小スケール", this.txtMinScale);
            AddRow(3, "表示単位", this.txtDispUnit);
            AddRow(4, "出力レンジ", this.cmbInputRange);
            AddRow(5, "非常停止時出力保持", pnlStay);
            AddRow(6, "非常停止時出力", this.txtStopValue);

            // The table is placed 4 px below the channel block, so uC_Ch1 must already have its
            // final size when its Bottom is read here.
            this.tlpCh1.Location = new Point(0, this.uC_Ch1.Bottom + 4);
            this.Controls.Add(this.uC_Ch1);
            this.Controls.Add(this.tlpCh1);
            // The width is the larger of the channel block's width and 366 px, which covers the
            // 160 + 200 px columns. The height leaves 7 × 23 px for rows 0 to 6, plus 8 px, below
            // the table top.
            this.Size = new Size(System.Math.Max(this.uC_Ch1.Width, 366), this.tlpCh1.Top + 7 * 23 + 8);
        }

        /// <summary>
        /// Every numeric box made here gets the range -32768 to 32767, which is the span of a
        /// signed 16-bit integer.
        /// </summary>
        private static CC_TxtBox_Number NewNumber()
        {
            CC_TxtBox_Number txt = new CC_TxtBox_Number();
            txt.Dock = DockStyle.Fill;
            txt.MinVal = -32768.0;
            txt.MaxVal = 32767.0;
            return txt;
        }

        /// <summary>
        /// Puts the caption in column 0 and the value control in column 1 of the given row.
        /// </summary>
        private void AddRow(int row, string caption, Control value)
        {
            CC_lblCaption2 lbl = new CC_lblCaption2();
            lbl.Text = caption;
            lbl.Dock = DockStyle.Fill;
            this.tlpCh1.Controls.Add(lbl, 0, row);
            this.tlpCh1.Controls.Add(value, 1, row);
        }

        public string ChName
        {
            get { return this.uC_Ch1.ChName; }
            set { this.uC_Ch1.ChName = value; }
        }

        public string ChComment
        {
            get { return this.uC_Ch1.ChComment; }
            set { this.uC_Ch1.ChComment = value; }
        }
    }
}
