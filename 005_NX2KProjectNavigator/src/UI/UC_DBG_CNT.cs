/*
 * A debug panel for four counter channels. The upper group shows one monitor label per channel.
 * The lower group gives each channel a numeric input and an update button. No click handlers are
 * wired here, and every control is public. The owner handles the buttons, reads the inputs and
 * writes the monitor labels. The constructor runs after InitializeComponent and replaces the
 * designer's 0 to 2147483647 input range with the full signed 32-bit range.
 */
namespace NX2K_Project_Navigator.UI
{
    using NX2K_Project_Navigator;
    using NX2K_Project_Navigator.BoardInformation;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UC_DBG_CNT : UserControl
    {
        private IContainer components;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.GroupBox groupBox2;
        public CC_lblCaption lblCh4Ctrl;
        public CC_lblCaption lblCh1Ctrl;
        public CC_lblCaption lblCh3Ctrl;
        public CC_lblCaption lblCh2Ctrl;
        public CC_TxtBox_Number txtCh1Ctrl;
        public CC_TxtBox_Number txtCh3Ctrl;
        public CC_TxtBox_Number txtCh4Ctrl;
        public CC_TxtBox_Number txtCh2Ctrl;
        public CC_lblCaption lblCh4MntrC;
        public CC_lblCaption lblCh1MntrC;
        public CC_lblCaption lblCh3MntrC;
        public CC_lblCaption lblCh2MntrC;
        public System.Windows.Forms.Button btnCh1Update;
        public System.Windows.Forms.Button btnCh2Update;
        public System.Windows.Forms.Button btnCh3Update;
        public System.Windows.Forms.Button btnCh4Update;
        public TableLayoutPanel tableLayoutPanel2;
        public TableLayoutPanel tableLayoutPanel1;
        public CC_lblMonitor lblCh4Mntr;
        public CC_lblMonitor lblCh3Mntr;
        public CC_lblMonitor lblCh2Mntr;
        public CC_lblMonitor lblCh1Mntr;

        public UC_DBG_CNT()
        {
            this.InitializeComponent();
            // With the minimum now -2147483648 instead of the designer's 0, a negative entry such
            // as -5 lies inside the limits.
            this.txtCh1Ctrl.MaxVal = 2147483647.0;
            this.txtCh1Ctrl.MinVal = -2147483648.0;
            this.txtCh2Ctrl.MaxVal = 2147483647.0;
            this.txtCh2Ctrl.MinVal = -2147483648.0;
            this.txtCh3Ctrl.MaxVal = 2147483647.0;
            this.txtCh3Ctrl.MinVal = -2147483648.0;
            this.txtCh4Ctrl.MaxVal = 2147483647.0;
            this.txtCh4Ctrl.MinVal = -2147483648.0;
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
        /// In both tables, row r (0 to 3) holds channel r+1 with its caption in column 0. Column 1
        /// holds the monitor label or the input, and in the lower table column 2 holds the update
        /// button. Both tables use 106- and 96-pixel first columns so the two groups line up, and
        /// the inputs have TabStop false so Tab skips them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(UC_DBG_CNT));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCh4Mntr = new CC_lblMonitor();
            this.lblCh3Mntr = new CC_lblMonitor();
            this.lblCh2Mntr = new CC_lblMonitor();
            this.lblCh4MntrC = new CC_lblCaption();
            this.lblCh1MntrC = new CC_lblCaption();
            this.lblCh3MntrC = new CC_lblCaption();
            this.lblCh2MntrC = new CC_lblCaption();
            this.lblCh1Mntr = new CC_lblMonitor();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCh1Update = new System.Windows.Forms.Button();
            this.lblCh4Ctrl = new CC_lblCaption();
            this.lblCh1Ctrl = new CC_lblCaption();
            this.lblCh3Ctrl = new CC_lblCaption();
            this.lblCh2Ctrl = new CC_lblCaption();
            this.txtCh1Ctrl = new CC_TxtBox_Number();
            this.txtCh3Ctrl = new CC_TxtBox_Number();
            this.txtCh4Ctrl = new CC_TxtBox_Number();
            this.txtCh2Ctrl = new CC_TxtBox_Number();
            this.btnCh2Update = new System.Windows.Forms.Button();
            this.btnCh3Update = new System.Windows.Forms.Button();
            this.btnCh4Update = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            manager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 106));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96));
            this.tableLayoutPanel1.Controls.Add(this.lblCh4Mntr, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblCh3Mntr, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCh2Mntr, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCh4MntrC, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblCh1MntrC, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCh3MntrC, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCh2MntrC, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCh1Mntr, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.lblCh4Mntr.BackColor = Color.FromArgb(0xff, 250, 250);
            manager.ApplyResources(this.lblCh4Mntr, "lblCh4Mntr");
            this.lblCh4Mntr.ForeColor = Color.Black;
            this.lblCh4Mntr.Name = "lblCh4Mntr";
            this.lblCh3Mntr.BackColor = Color.FromArgb(0xff, 250, 250);
            manager.ApplyResources(this.lblCh3Mntr, "lblCh3Mntr");
            this.lblCh3Mntr.ForeColor = Color.Black;
            this.lblCh3Mntr.Name = "lblCh3Mntr";
            this.lblCh2Mntr.BackColor = Color.FromArgb(0xff, 250, 250);
            manager.ApplyResources(this.lblCh2Mntr, "lblCh2Mntr");
            this.lblCh2Mntr.ForeColor = Color.Black;
            this.lblCh2Mntr.Name = "lblCh2Mntr";
            manager.ApplyResources(this.lblCh4MntrC, "lblCh4MntrC");
            this.lblCh4MntrC.BackColor = Color.FromArgb(0x52, 0x4e, 0x4d);
            this.lblCh4MntrC.ForeColor = Color.AliceBlue;
            this.lblCh4MntrC.Name = "lblCh4MntrC";
            manager.ApplyResources(this.lblCh1MntrC, "lblCh1MntrC");
            this.lblCh1MntrC.BackColor = Color.FromArgb(0x52, 0x4e, 0x4d);
            this.lblCh1MntrC.ForeColor = Color.AliceBlue;
            this.lblCh1MntrC.Name = "lblCh1MntrC";
            manager.ApplyResources(this.lblCh3MntrC, "lblCh3MntrC");
            this.lblCh3MntrC.BackColor = Color.FromArgb(0x52, 0x4e, 0x4d);
            this.lblCh3MntrC.ForeColor = Color.AliceBlue;
            this.lblCh3MntrC.Name = "lblCh3MntrC";
            manager.ApplyResources(this.lblCh2MntrC, "lblCh2MntrC");
            this.lblCh2MntrC.BackColor = Color.FromArgb(0x52, 0x4e, 0x4d);
            this.lblCh2MntrC.ForeColor = Color.AliceBlue;
            this.lblCh2MntrC.Name = "lblCh2MntrC";
            this.lblCh1Mntr.BackColor = Color.FromArgb(0xff, 250, 250);
            manager.ApplyResources(this.lblCh1Mntr, "lblCh1Mntr");
            this.lblCh1Mntr.ForeColor = Color.Black;
            this.lblCh1Mntr.Name = "lblCh1Mntr";
            manager.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 106));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 71));
            this.tableLayoutPanel2.Controls.Add(this.btnCh1Update, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCh4Ctrl, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblCh1Ctrl, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCh3Ctrl, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblCh2Ctrl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtCh1Ctrl, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtCh3Ctrl, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtCh4Ctrl, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtCh2Ctrl, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnCh2Update, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnCh3Update, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnCh4Update, 2, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            manager.ApplyResources(this.btnCh1Update, "btnCh1Update");
            this.btnCh1Update.Name = "btnCh1Update";
            this.btnCh1Update.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.lblCh4Ctrl, "lblCh4Ctrl");
            this.lblCh4Ctrl.BackColor = Color.FromArgb(0x52, 0x4e, 0x4d);
            this.lblCh4Ctrl.ForeColor = Color.AliceBlue;
            this.lblCh4Ctrl.Name = "lblCh4Ctrl";
            manager.ApplyResources(this.lblCh1Ctrl, "lblCh1Ctrl");
            this.lblCh1Ctrl.BackColor = Color.FromArgb(0x52, 0x4e, 0x4d);
            this.lblCh1Ctrl.ForeColor = Color.AliceBlue;
            this.lblCh1Ctrl.Name = "lblCh1Ctrl";
            manager.ApplyResources(this.lblCh3Ctrl, "lblCh3Ctrl");
            this.lblCh3Ctrl.BackColor = Color.FromArgb(0x52, 0x4e, 0x4d);
            this.lblCh3Ctrl.ForeColor = Color.AliceBlue;
            this.lblCh3Ctrl.Name = "lblCh3Ctrl";
            manager.ApplyResources(this.lblCh2Ctrl, "lblCh2Ctrl");
            this.lblCh2Ctrl.BackColor = Color.FromArgb(0x52, 0x4e, 0x4d);
            this.lblCh2Ctrl.ForeColor = Color.AliceBlue;
            this.lblCh2Ctrl.Name = "lblCh2Ctrl";
            this.txtCh1Ctrl.BackColor = Color.White;
            manager.ApplyResources(this.txtCh1Ctrl, "txtCh1Ctrl");
            this.txtCh1Ctrl.MaxVal = 2147483647.0;
            this.txtCh1Ctrl.MinVal = 0.0;
            this.txtCh1Ctrl.Name = "txtCh1Ctrl";
            this.txtCh1Ctrl.ShortcutsEnabled = false;
            this.txtCh1Ctrl.TabStop = false;
            this.txtCh3Ctrl.BackColor = Color.White;
            manager.ApplyResources(this.txtCh3Ctrl, "txtCh3Ctrl");
            this.txtCh3Ctrl.MaxVal = 2147483647.0;
            this.txtCh3Ctrl.MinVal = 0.0;
            this.txtCh3Ctrl.Name = "txtCh3Ctrl";
            this.txtCh3Ctrl.ShortcutsEnabled = false;
            this.txtCh3Ctrl.TabStop = false;
            this.txtCh4Ctrl.BackColor = Color.White;
            manager.ApplyResources(this.txtCh4Ctrl, "txtCh4Ctrl");
            this.txtCh4Ctrl.MaxVal = 2147483647.0;
            this.txtCh4Ctrl.MinVal = 0.0;
            this.txtCh4Ctrl.Name = "txtCh4Ctrl";
            this.txtCh4Ctrl.ShortcutsEnabled = false;
            this.txtCh4Ctrl.TabStop = false;
            this.txtCh2Ctrl.BackColor = Color.White;
            manager.ApplyResources(this.txtCh2Ctrl, "txtCh2Ctrl");
            this.txtCh2Ctrl.MaxVal = 2147483647.0;
            this.txtCh2Ctrl.MinVal = 0.0;
            this.txtCh2Ctrl.Name = "txtCh2Ctrl";
            this.txtCh2Ctrl.ShortcutsEnabled = false;
            this.txtCh2Ctrl.TabStop = false;
            manager.ApplyResources(this.btnCh2Update, "btnCh2Update");
            this.btnCh2Update.Name = "btnCh2Update";
            this.btnCh2Update.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.btnCh3Update, "btnCh3Update");
            this.btnCh3Update.Name = "btnCh3Update";
            this.btnCh3Update.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.btnCh4Update, "btnCh4Update");
            this.btnCh4Update.Name = "btnCh4Update";
            this.btnCh4Update.UseVisualStyleBackColor = true;
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            manager.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "UC_DBG_CNT";
            manager.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
