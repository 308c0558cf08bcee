using System.ComponentModel;
namespace NX2K_Project_Navigator.UI
{
    partial class UC_DBG_AD
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DBG_AD));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCh2Mntr = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.lblCh1Mntr = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.lblCh1MntrC = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.lblCh2MntrC = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblCh2Mntr, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblCh1Mntr, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCh1MntrC, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCh2MntrC, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblCh2Mntr
            // 
            this.lblCh2Mntr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh2Mntr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblCh2Mntr, "lblCh2Mntr");
            this.lblCh2Mntr.ForeColor = System.Drawing.Color.Black;
            this.lblCh2Mntr.Name = "lblCh2Mntr";
            // 
            // lblCh1Mntr
            // 
            this.lblCh1Mntr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh1Mntr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblCh1Mntr, "lblCh1Mntr");
            this.lblCh1Mntr.ForeColor = System.Drawing.Color.Black;
            this.lblCh1Mntr.Name = "lblCh1Mntr";
            // 
            // lblCh1MntrC
            // 
            this.lblCh1MntrC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh1MntrC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblCh1MntrC, "lblCh1MntrC");
            this.lblCh1MntrC.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh1MntrC.Name = "lblCh1MntrC";
            // 
            // lblCh2MntrC
            // 
            this.lblCh2MntrC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh2MntrC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblCh2MntrC, "lblCh2MntrC");
            this.lblCh2MntrC.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh2MntrC.Name = "lblCh2MntrC";
            // 
            // UC_DBG_AD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "UC_DBG_AD";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.GroupBox groupBox1;
        public NX2K_Project_Navigator.UI.CC_lblCaption lblCh1MntrC;
        public NX2K_Project_Navigator.UI.CC_lblCaption lblCh2MntrC;
        public NX2K_Project_Navigator.UI.CC_lblMonitor lblCh1Mntr;
        public NX2K_Project_Navigator.UI.CC_lblMonitor lblCh2Mntr;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
