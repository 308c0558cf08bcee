/*
 * A settings panel for one AD board channel. A channel sub-control holds the name and comment. A
 * table holds max and min scale boxes, a unit text box and a moving-average dropdown. The
 * constructor first builds the controls. It then changes both scale ranges and fills the dropdown
 * from BaseADBoard.GetMoveAvgUIValues, selecting the first entry. ChName and ChComment pass
 * straight through to the sub-control, and MoveAvgCnt exposes the dropdown itself.
 */
namespace NX2K_Project_Navigator.UI
{
    using NX2K_Project_Navigator;
    using NX2K_Project_Navigator.BoardInformation;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UC_Brd_AD : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tlpCh1;
        public CC_TxtBox textScalUnit;
        public CC_TxtBox_Number txtMaxScale;
        public CC_TxtBox_Number txtMinScale;
        private CC_lblCaption2 cc2Lbl1;
        private CC_lblCaption2 cc2Lbl2;
        private CC_lblCaption2 cc2Lbl3;
        private CC_lblCaption lblSettings;
        private UC_Ch uC_Ch1;
        private CC_lblCaption2 cC_lblCaption21;
        private CC_CmbBox cbMoveAvgCnt;

        public UC_Brd_AD()
        {
            this.InitializeComponent();
            // The designer sets 0 to 2147483647; these run after InitializeComponent, so the
            // signed 16-bit range -32768 to 32767 is the one that holds.
            this.txtMaxScale.MinVal = -32768.0;
            this.txtMaxScale.MaxVal = 32767.0;
            this.txtMinScale.MinVal = -32768.0;
            this.txtMinScale.MaxVal = 32767.0;
            foreach (string str in BaseADBoard.GetMoveAvgUIValues())
            {
                this.cbMoveAvgCnt.Items.Add(str);
            }
            // Needs at least one value from GetMoveAvgUIValues; on an empty list, setting index 0
            // throws ArgumentOutOfRangeException.
            this.cbMoveAvgCnt.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Table rows: row 0 is the header spanning both columns, then max scale, min scale, unit
        /// and moving-average count, captions in column 0 and inputs in column 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(UC_Brd_AD));
            this.tlpCh1 = new TableLayoutPanel();
            this.cC_lblCaption21 = new CC_lblCaption2();
            this.cc2Lbl3 = new CC_lblCaption2();
            this.cc2Lbl2 = new CC_lblCaption2();
            this.cc2Lbl1 = new CC_lblCaption2();
            this.textScalUnit = new CC_TxtBox();
            this.txtMinScale = new CC_TxtBox_Number();
            this.txtMaxScale = new CC_TxtBox_Number();
            this.lblSettings = new CC_lblCaption();
            this.cbMoveAvgCnt = new CC_CmbBox();
            this.uC_Ch1 = new UC_Ch();
            this.tlpCh1.SuspendLayout();
            base.SuspendLayout();
            this.tlpCh1.AccessibleDescription = null;
            this.tlpCh1.AccessibleName = null;
            manager.ApplyResources(this.tlpCh1, "tlpCh1");
            this.tlpCh1.BackgroundImage = null;
            this.tlpCh1.Controls.Add(this.cC_lblCaption21, 0, 4);
            this.tlpCh1.Controls.Add(this.cc2Lbl3, 0, 3);
            this.tlpCh1.Controls.Add(this.cc2Lbl2, 0, 2);
            this.tlpCh1.Controls.Add(this.cc2Lbl1, 0, 1);
            this.tlpCh1.Controls.Add(this.textScalUnit, 1, 3);
            this.tlpCh1.Controls.Add(this.txtMinScale, 1, 2);
            this.tlpCh1.Controls.Add(this.txtMaxScale, 1, 1);
            this.tlpCh1.Controls.Add(this.lblSettings, 0, 0);
            this.tlpCh1.Controls.Add(this.cbMoveAvgCnt, 1, 4);
            this.tlpCh1.Font = null;
            this.tlpCh1.Name = "tlpCh1";
            this.cC_lblCaption21.AccessibleDescription = null;
            this.cC_lblCaption21.AccessibleName = null;
            manager.ApplyResources(this.cC_lblCaption21, "cC_lblCaption21");
            this.cC_lblCaption21.BackColor = Color.FromArgb(0xea, 0xed, 240);
            this.cC_lblCaption21.ForeColor = Color.Black;
            this.cC_lblCaption21.Name = "cC_lblCaption21";
            this.cc2Lbl3.AccessibleDescription = null;
            this.cc2Lbl3.AccessibleName = null;
            manager.ApplyResources(this.cc2Lbl3, "cc2Lbl3");
            this.cc2Lbl3.BackColor = Color.FromArgb(0xea, 0xed, 240);
            this.cc2Lbl3.ForeColor = Color.Black;
            this.cc2Lbl3.Name = "cc2Lbl3";
            this.cc2Lbl2.AccessibleDescription = null;
            this.cc2Lbl2.AccessibleName = null;
            manager.ApplyResources(this.cc2Lbl2, "cc2Lbl2");
            this.cc2Lbl2.BackColor = Color.FromArgb(0xea, 0xed, 240);
            this.cc2Lbl2.ForeColor = Color.Black;
            this.cc2Lbl2.Name = "cc2Lbl2";
            this.cc2Lbl1.AccessibleDescription = null;
            this.cc2Lbl1.AccessibleName = null;
            manager.ApplyResources(this.cc2Lbl1, "cc2Lbl1");
            this.cc2Lbl1.BackColor = Color.FromArgb(0xea, 0xed, 240);
            this.cc2Lbl1.ForeColor = Color.Black;
            this.cc2Lbl1.Name = "cc2Lbl1";
            this.textScalUnit.AccessibleDescription = null;
            this.textScalUnit.AccessibleName = null;
            manager.ApplyResources(this.textScalUnit, "textScalUnit");
            this.textScalUnit.BackColor = Color.White;
            this.textScalUnit.BackgroundImage = null;
            this.textScalUnit.Font = null;
            this.textScalUnit.Name = "textScalUnit";
            this.txtMinScale.AccessibleDescription = null;
            this.txtMinScale.AccessibleName = null;
            manager.ApplyResources(this.txtMinScale, "txtMinScale");
            this.txtMinScale.BackColor = Color.White;
            this.txtMinScale.BackgroundImage = null;
            this.txtMinScale.Font = null;
            this.txtMinScale.MaxVal = 2147483647.0;
            this.txtMinScale.MinVal = 0.0;
            this.txtMinScale.Name = "txtMinScale";
            this.txtMinScale.ShortcutsEnabled = false;
            this.txtMaxScale.AccessibleDescription = null;
            this.txtMaxScale.AccessibleName = null;
            manager.ApplyResources(this.txtMaxScale, "txtMaxScale");
            this.txtMaxScale.BackColor = Color.White;
            this.txtMaxScale.BackgroundImage = null;
            this.txtMaxScale.Font = null;
            this.txtMaxScale.MaxVal = 2147483647.0;
            this.txtMaxScale.MinVal = 0.0;
            this.txtMaxScale.Name = "txtMaxScale";
            this.txtMaxScale.ShortcutsEnabled = false;
            this.lblSettings.AccessibleDescription = null;
            this.lblSettings.AccessibleName = null;
            manager.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.BackColor = Color.FromArgb(0x52, 0x4e, 0x4d);
            this.tlpCh1.SetColumnSpan(this.lblSettings, 2);
            this.lblSettings.ForeColor = Color.AliceBlue;
            this.lblSettings.Name = "lblSettings";
            this.cbMoveAvgCnt.AccessibleDescription = null;
            this.cbMoveAvgCnt.AccessibleName = null;
            manager.ApplyResources(this.cbMoveAvgCnt, "cbMoveAvgCnt");
            this.cbMoveAvgCnt.BackColor = Color.White;
            this.cbMoveAvgCnt.BackgroundImage = null;
            this.cbMoveAvgCnt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMoveAvgCnt.FormattingEnabled = true;
            this.cbMoveAvgCnt.Name = "cbMoveAvgCnt";
            this.uC_Ch1.AccessibleDescription = null;
            this.uC_Ch1.AccessibleName = null;
            manager.ApplyResources(this.uC_Ch1, "uC_Ch1");
            this.uC_Ch1.BackgroundImage = null;
            this.uC_Ch1.ChComment = "";
            this.uC_Ch1.ChName = "";
            this.uC_Ch1.Font = null;
            this.uC_Ch1.Name = "uC_Ch1";
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.uC_Ch1);
            this.Controls.Add(this.tlpCh1);
            this.Font = null;
            this.Name = "UC_Brd_AD";
            this.tlpCh1.ResumeLayout(false);
            this.tlpCh1.PerformLayout();
            base.ResumeLayout(false);
        }

        public string ChName
        {
            get
            {
                // Nothing is stored here; the value lives in uC_Ch1.
                return this.uC_Ch1.ChName;
            }
            set
            {
                this.uC_Ch1.ChName = value;
            }
        }

        public string ChComment
        {
            get
            {
                return this.uC_Ch1.ChComment;
            }
            set
            {
                this.uC_Ch1.ChComment = value;
            }
        }

        public CC_CmbBox MoveAvgCnt
        {
            get
            {
                return this.cbMoveAvgCnt;
            }
            set
            {
                // Only the field is replaced; the combo box already placed in tlpCh1 stays the one
                // on screen.
                this.cbMoveAvgCnt = value;
            }
        }
    }
}
