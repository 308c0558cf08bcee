/*
 * Shows a dialog for editing the names of sixteen bits on one I/O board. The constructor fills the
 * header label with the unit and board IDs, marks the caption as PNP when asked, loads the sixteen
 * text boxes from the caller's names, and keeps a separate copy of those names. Pressing OK
 * compares the boxes against that copy, sets the inherited m_modified flag if any name differs,
 * stores the edited names and sets m_result to 1. Pressing return sets m_result to -1 and leaves
 * the stored names as they were. BitName then exposes the stored names.
 */
namespace NX2K_Project_Navigator.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormNaviIOBoardInfo2 : FormNavi
    {
        /// <summary>
        /// Sixteen names, indexed 0 to 15 for txtBitName1 to txtBitName16. They hold the names the
        /// dialog was opened with until OK is pressed, and the edited names after that.
        /// </summary>
        private string[] m_bitName;
        private IContainer components;
        public TableLayoutPanel tlp;
        private CC_lblCaption2 lblBit16;
        private CC_lblCaption2 lblBit1;
        public CC_TxtBox txtBitName1;
        public CC_TxtBox txtBitName2;
        public CC_TxtBox txtBitName3;
        private CC_lblCaption2 lblBit2;
        private CC_lblCaption2 lblBit3;
        private CC_lblCaption2 lblBit4;
        private CC_lblCaption2 lblBit5;
        private CC_lblCaption2 lblBit6;
        private CC_lblCaption2 lblBit7;
        private CC_lblCaption2 lblBit8;
        private CC_lblCaption2 lblBit9;
        private CC_lblCaption2 lblBit10;
        private CC_lblCaption2 lblBit11;
        private CC_lblCaption2 lblBit12;
        private CC_lblCaption2 lblBit13;
        private CC_lblCaption2 lblBit14;
        public CC_TxtBox txtBitName4;
        public CC_TxtBox txtBitName5;
        public CC_TxtBox txtBitName6;
        public CC_TxtBox txtBitName7;
        public CC_TxtBox txtBitName9;
        public CC_TxtBox txtBitName8;
        public CC_TxtBox txtBitName10;
        public CC_TxtBox txtBitName11;
        public CC_TxtBox txtBitName12;
        public CC_TxtBox txtBitName14;
        public CC_TxtBox txtBitName13;
        public CC_TxtBox txtBitName15;
        public CC_TxtBox txtBitName16;
        private CC_lblCaption2 lblBit15;
        private CC_lblCaption cC_lblCaption1;
        private CC_lblCaption cC_lblCaption2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_return;

        public FormNaviIOBoardInfo2(int unitID, int boardID, string[] name, bool pnp)
        {
            this.InitializeComponent();
            this.label3.Text = "ユニットID" + unitID.ToString() + "　拡張ボードID" + boardID.ToString();
            if (pnp)
            {
                this.label1.Text = this.label1.Text.Replace("IOボード", "IOボード(PNP) ");
            }
            this.txtBitName1.Text = name[0];
            this.txtBitName2.Text = name[1];
            this.txtBitName3.Text = name[2];
            this.txtBitName4.Text = name[3];
            this.txtBitName5.Text = name[4];
            this.txtBitName6.Text = name[5];
            this.txtBitName7.Text = name[6];
            this.txtBitName8.Text = name[7];
            this.txtBitName9.Text = name[8];
            this.txtBitName10.Text = name[9];
            this.txtBitName11.Text = name[10];
            this.txtBitName12.Text = name[11];
            this.txtBitName13.Text = name[12];
            this.txtBitName14.Text = name[13];
            this.txtBitName15.Text = name[14];
            this.txtBitName16.Text = name[15];
            // A new array is used, so edits made through OK never reach the caller's array, and
            // the copy serves as the baseline for change detection.
            this.m_bitName = new string[0x10];
            Array.Copy(name, this.m_bitName, 0x10);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Strings are compared by value at each of the 16 positions. This handler can only set
            // m_modified to true; it never clears it.
            if ((this.m_bitName[0] != this.txtBitName1.Text) || (this.m_bitName[1] != this.txtBitName2.Text) || (this.m_bitName[2] != this.txtBitName3.Text) || (this.m_bitName[3] != this.txtBitName4.Text) || (this.m_bitName[4] != this.txtBitName5.Text) || (this.m_bitName[5] != this.txtBitName6.Text) || (this.m_bitName[6] != this.txtBitName7.Text) || (this.m_bitName[7] != this.txtBitName8.Text) || (this.m_bitName[8] != this.txtBitName9.Text) || (this.m_bitName[9] != this.txtBitName10.Text) || (this.m_bitName[10] != this.txtBitName11.Text) || (this.m_bitName[11] != this.txtBitName12.Text) || (this.m_bitName[12] != this.txtBitName13.Text) || (this.m_bitName[13] != this.txtBitName14.Text) || (this.m_bitName[14] != this.txtBitName15.Text) || (this.m_bitName[15] != this.txtBitName16.Text))
            {
                this.m_modified = true;
            }
            // The names are written back whether or not anything changed, so BitName always
            // reflects the boxes as they were at the last OK.
            this.m_bitName[0] = this.txtBitName1.Text;
            this.m_bitName[1] = this.txtBitName2.Text;
            this.m_bitName[2] = this.txtBitName3.Text;
            this.m_bitName[3] = this.txtBitName4.Text;
            this.m_bitName[4] = this.txtBitName5.Text;
            this.m_bitName[5] = this.txtBitName6.Text;
            this.m_bitName[6] = this.txtBitName7.Text;
            this.m_bitName[7] = this.txtBitName8.Text;
            this.m_bitName[8] = this.txtBitName9.Text;
            this.m_bitName[9] = this.txtBitName10.Text;
            this.m_bitName[10] = this.txtBitName11.Text;
            this.m_bitName[11] = this.txtBitName12.Text;
            this.m_bitName[12] = this.txtBitName13.Text;
            this.m_bitName[13] = this.txtBitName14.Text;
            this.m_bitName[14] = this.txtBitName15.Text;
            this.m_bitName[15] = this.txtBitName16.Text;
            this.m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            // m_logic-style state is untouched here: m_bitName keeps whatever the last OK stored,
            // or the opening names if OK was never pressed.
            this.m_result = -1;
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
        /// Row 0 of tlp holds the two column headers. Rows 1 to 16 (0x10) pair lblBitN in column 0
        /// with txtBitNameN in column 1. Text and geometry come from the form's resources through
        /// ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNaviIOBoardInfo2));
            this.tlp = new TableLayoutPanel();
            this.lblBit16 = new CC_lblCaption2();
            this.lblBit1 = new CC_lblCaption2();
            this.txtBitName1 = new CC_TxtBox();
            this.txtBitName2 = new CC_TxtBox();
            this.txtBitName3 = new CC_TxtBox();
            this.lblBit2 = new CC_lblCaption2();
            this.lblBit3 = new CC_lblCaption2();
            this.lblBit4 = new CC_lblCaption2();
            this.lblBit5 = new CC_lblCaption2();
            this.lblBit6 = new CC_lblCaption2();
            this.lblBit7 = new CC_lblCaption2();
            this.lblBit8 = new CC_lblCaption2();
            this.lblBit9 = new CC_lblCaption2();
            this.lblBit10 = new CC_lblCaption2();
            this.lblBit11 = new CC_lblCaption2();
            this.lblBit12 = new CC_lblCaption2();
            this.lblBit13 = new CC_lblCaption2();
            this.lblBit14 = new CC_lblCaption2();
            this.txtBitName4 = new CC_TxtBox();
            this.txtBitName5 = new CC_TxtBox();
            this.txtBitName6 = new CC_TxtBox();
            this.txtBitName7 = new CC_TxtBox();
            this.txtBitName9 = new CC_TxtBox();
            this.txtBitName8 = new CC_TxtBox();
            this.txtBitName10 = new CC_TxtBox();
            this.txtBitName11 = new CC_TxtBox();
            this.txtBitName12 = new CC_TxtBox();
            this.txtBitName14 = new CC_TxtBox();
            this.txtBitName13 = new CC_TxtBox();
            this.txtBitName15 = new CC_TxtBox();
            this.txtBitName16 = new CC_TxtBox();
            this.lblBit15 = new CC_lblCaption2();
            this.cC_lblCaption1 = new CC_lblCaption();
            this.cC_lblCaption2 = new CC_lblCaption();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_return = new System.Windows.Forms.Button();
            this.tlp.SuspendLayout();
            base.SuspendLayout();
            this.tlp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tlp, "tlp");
            this.tlp.Controls.Add(this.lblBit16, 0, 0x10);
            this.tlp.Controls.Add(this.lblBit1, 0, 1);
            this.tlp.Controls.Add(this.txtBitName1, 1, 1);
            this.tlp.Controls.Add(this.txtBitName2, 1, 2);
            this.tlp.Controls.Add(this.txtBitName3, 1, 3);
            this.tlp.Controls.Add(this.lblBit2, 0, 2);
            this.tlp.Controls.Add(this.lblBit3, 0, 3);
            this.tlp.Controls.Add(this.lblBit4, 0, 4);
            this.tlp.Controls.Add(this.lblBit5, 0, 5);
            this.tlp.Controls.Add(this.lblBit6, 0, 6);
            this.tlp.Controls.Add(this.lblBit7, 0, 7);
            this.tlp.Controls.Add(this.lblBit8, 0, 8);
            this.tlp.Controls.Add(this.lblBit9, 0, 9);
            this.tlp.Controls.Add(this.lblBit10, 0, 10);
            this.tlp.Controls.Add(this.lblBit11, 0, 11);
            this.tlp.Controls.Add(this.lblBit12, 0, 12);
            this.tlp.Controls.Add(this.lblBit13, 0, 13);
            this.tlp.Controls.Add(this.lblBit14, 0, 14);
            this.tlp.Controls.Add(this.txtBitName4, 1, 4);
            this.tlp.Controls.Add(this.txtBitName5, 1, 5);
            this.tlp.Controls.Add(this.txtBitName6, 1, 6);
            this.tlp.Controls.Add(this.txtBitName7, 1, 7);
            this.tlp.Controls.Add(this.txtBitName9, 1, 9);
            this.tlp.Controls.Add(this.txtBitName8, 1, 8);
            this.tlp.Controls.Add(this.txtBitName10, 1, 10);
            this.tlp.Controls.Add(this.txtBitName11, 1, 11);
            this.tlp.Controls.Add(this.txtBitName12, 1, 12);
            this.tlp.Controls.Add(this.txtBitName14, 1, 14);
            this.tlp.Controls.Add(this.txtBitName13, 1, 13);
            this.tlp.Controls.Add(this.txtBitName15, 1, 15);
            this.tlp.Controls.Add(this.txtBitName16, 1, 0x10);
            this.tlp.Controls.Add(this.lblBit15, 0, 15);
            this.tlp.Controls.Add(this.cC_lblCaption1, 0, 0);
            this.tlp.Controls.Add(this.cC_lblCaption2, 1, 0);
            this.tlp.Name = "tlp";
            resources.ApplyResources(this.lblBit16, "lblBit16");
            this.lblBit16.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit16.ForeColor = System.Drawing.Color.Black;
            this.lblBit16.Name = "lblBit16";
            resources.ApplyResources(this.lblBit1, "lblBit1");
            this.lblBit1.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit1.ForeColor = System.Drawing.Color.Black;
            this.lblBit1.Name = "lblBit1";
            this.txtBitName1.BackColor = System.Drawing.Color.White;
            this.txtBitName1.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.txtBitName1, "txtBitName1");
            this.txtBitName1.Name = "txtBitName1";
            resources.ApplyResources(this.txtBitName2, "txtBitName2");
            this.txtBitName2.BackColor = System.Drawing.Color.White;
            this.txtBitName2.BorderStyle = BorderStyle.None;
            this.txtBitName2.Name = "txtBitName2";
            resources.ApplyResources(this.txtBitName3, "txtBitName3");
            this.txtBitName3.BackColor = System.Drawing.Color.White;
            this.txtBitName3.BorderStyle = BorderStyle.None;
            this.txtBitName3.Name = "txtBitName3";
            resources.ApplyResources(this.lblBit2, "lblBit2");
            this.lblBit2.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit2.ForeColor = System.Drawing.Color.Black;
            this.lblBit2.Name = "lblBit2";
            resources.ApplyResources(this.lblBit3, "lblBit3");
            this.lblBit3.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit3.ForeColor = System.Drawing.Color.Black;
            this.lblBit3.Name = "lblBit3";
            resources.ApplyResources(this.lblBit4, "lblBit4");
            this.lblBit4.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit4.ForeColor = System.Drawing.Color.Black;
            this.lblBit4.Name = "lblBit4";
            resources.ApplyResources(this.lblBit5, "lblBit5");
            this.lblBit5.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit5.ForeColor = System.Drawing.Color.Black;
            this.lblBit5.Name = "lblBit5";
            resources.ApplyResources(this.lblBit6, "lblBit6");
            this.lblBit6.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit6.ForeColor = System.Drawing.Color.Black;
            this.lblBit6.Name = "lblBit6";
            resources.ApplyResources(this.lblBit7, "lblBit7");
            this.lblBit7.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit7.ForeColor = System.Drawing.Color.Black;
            this.lblBit7.Name = "lblBit7";
            resources.ApplyResources(this.lblBit8, "lblBit8");
            this.lblBit8.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit8.ForeColor = System.Drawing.Color.Black;
            this.lblBit8.Name = "lblBit8";
            resources.ApplyResources(this.lblBit9, "lblBit9");
            this.lblBit9.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit9.ForeColor = System.Drawing.Color.Black;
            this.lblBit9.Name = "lblBit9";
            resources.ApplyResources(this.lblBit10, "lblBit10");
            this.lblBit10.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit10.ForeColor = System.Drawing.Color.Black;
            this.lblBit10.Name = "lblBit10";
            resources.ApplyResources(this.lblBit11, "lblBit11");
            this.lblBit11.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit11.ForeColor = System.Drawing.Color.Black;
            this.lblBit11.Name = "lblBit11";
            resources.ApplyResources(this.lblBit12, "lblBit12");
            this.lblBit12.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit12.ForeColor = System.Drawing.Color.Black;
            this.lblBit12.Name = "lblBit12";
            resources.ApplyResources(this.lblBit13, "lblBit13");
            this.lblBit13.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit13.ForeColor = System.Drawing.Color.Black;
            this.lblBit13.Name = "lblBit13";
            resources.ApplyResources(this.lblBit14, "lblBit14");
            this.lblBit14.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit14.ForeColor = System.Drawing.Color.Black;
            this.lblBit14.Name = "lblBit14";
            resources.ApplyResources(this.txtBitName4, "txtBitName4");
            this.txtBitName4.BackColor = System.Drawing.Color.White;
            this.txtBitName4.BorderStyle = BorderStyle.None;
            this.txtBitName4.Name = "txtBitName4";
            resources.ApplyResources(this.txtBitName5, "txtBitName5");
            this.txtBitName5.BackColor = System.Drawing.Color.White;
            this.txtBitName5.BorderStyle = BorderStyle.None;
            this.txtBitName5.Name = "txtBitName5";
            resources.ApplyResources(this.txtBitName6, "txtBitName6");
            this.txtBitName6.BackColor = System.Drawing.Color.White;
            this.txtBitName6.BorderStyle = BorderStyle.None;
            this.txtBitName6.Name = "txtBitName6";
            resources.ApplyResources(this.txtBitName7, "txtBitName7");
            this.txtBitName7.BackColor = System.Drawing.Color.White;
            this.txtBitName7.BorderStyle = BorderStyle.None;
            this.txtBitName7.Name = "txtBitName7";
            resources.ApplyResources(this.txtBitName9, "txtBitName9");
            this.txtBitName9.BackColor = System.Drawing.Color.White;
            this.txtBitName9.BorderStyle = BorderStyle.None;
            this.txtBitName9.Name = "txtBitName9";
            resources.ApplyResources(this.txtBitName8, "txtBitName8");
            this.txtBitName8.BackColor = System.Drawing.Color.White;
            this.txtBitName8.BorderStyle = BorderStyle.None;
            this.txtBitName8.Name = "txtBitName8";
            resources.ApplyResources(this.txtBitName10, "txtBitName10");
            this.txtBitName10.BackColor = System.Drawing.Color.White;
            this.txtBitName10.BorderStyle = BorderStyle.None;
            this.txtBitName10.Name = "txtBitName10";
            resources.ApplyResources(this.txtBitName11, "txtBitName11");
            this.txtBitName11.BackColor = System.Drawing.Color.White;
            this.txtBitName11.BorderStyle = BorderStyle.None;
            this.txtBitName11.Name = "txtBitName11";
            resources.ApplyResources(this.txtBitName12, "txtBitName12");
            this.txtBitName12.BackColor = System.Drawing.Color.White;
            this.txtBitName12.BorderStyle = BorderStyle.None;
            this.txtBitName12.Name = "txtBitName12";
            resources.ApplyResources(this.txtBitName14, "txtBitName14");
            this.txtBitName14.BackColor = System.Drawing.Color.White;
            this.txtBitName14.BorderStyle = BorderStyle.None;
            this.txtBitName14.Name = "txtBitName14";
            resources.ApplyResources(this.txtBitName13, "txtBitName13");
            this.txtBitName13.BackColor = System.Drawing.Color.White;
            this.txtBitName13.BorderStyle = BorderStyle.None;
            this.txtBitName13.Name = "txtBitName13";
            resources.ApplyResources(this.txtBitName15, "txtBitName15");
            this.txtBitName15.BackColor = System.Drawing.Color.White;
            this.txtBitName15.BorderStyle = BorderStyle.None;
            this.txtBitName15.Name = "txtBitName15";
            resources.ApplyResources(this.txtBitName16, "txtBitName16");
            this.txtBitName16.BackColor = System.Drawing.Color.White;
            this.txtBitName16.BorderStyle = BorderStyle.None;
            this.txtBitName16.Name = "txtBitName16";
            resources.ApplyResources(this.lblBit15, "lblBit15");
            this.lblBit15.BackColor = System.Drawing.Color.FromArgb(0xea, 0xed, 240);
            this.lblBit15.ForeColor = System.Drawing.Color.Black;
            this.lblBit15.Name = "lblBit15";
            resources.ApplyResources(this.cC_lblCaption1, "cC_lblCaption1");
            this.cC_lblCaption1.BackColor = System.Drawing.Color.FromArgb(0x52, 0x4e, 0x4d);
            this.cC_lblCaption1.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption1.Name = "cC_lblCaption1";
            resources.ApplyResources(this.cC_lblCaption2, "cC_lblCaption2");
            this.cC_lblCaption2.BackColor = System.Drawing.Color.FromArgb(0x52, 0x4e, 0x4d);
            this.cC_lblCaption2.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption2.Name = "cC_lblCaption2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new EventHandler(this.button_return_Click);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.button_return);
            base.Controls.Add(this.button_ok);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tlp);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FormNaviIOBoardInfo2";
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Returns the internal array itself, so a caller that changes its elements changes the
        /// dialog's stored names as well.
        /// </summary>
        public string[] BitName
        {
            get
            {
                return this.m_bitName;
            }
        }

        /// <summary>
        /// These are the same string pieces that the constructor joins inline; the empty 後 piece
        /// adds nothing to the text.
        /// </summary>
        private static class Msg
        {
            public const string IOボード = "IOボード";
            public const string IOボードPNP = "IOボード(PNP) ";
            public const string ユニットID__拡張ボードID__後 = "";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
        }
    }
}
