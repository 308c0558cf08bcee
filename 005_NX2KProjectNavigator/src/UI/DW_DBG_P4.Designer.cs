namespace NX2K_Project_Navigator.UI
{
    partial class DW_DBG_P4
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_DBG_P4));
            this.tcP4 = new System.Windows.Forms.TabControl();
            this.tpP1 = new System.Windows.Forms.TabPage();
            this.uC_DBG_P1 = new NX2K_Project_Navigator.UI.UC_DBG_P();
            this.tpP2 = new System.Windows.Forms.TabPage();
            this.uC_DBG_P2 = new NX2K_Project_Navigator.UI.UC_DBG_P();
            this.tpP3 = new System.Windows.Forms.TabPage();
            this.uC_DBG_P3 = new NX2K_Project_Navigator.UI.UC_DBG_P();
            this.tpP4 = new System.Windows.Forms.TabPage();
            this.uC_DBG_P4 = new NX2K_Project_Navigator.UI.UC_DBG_P();
            this.tcP4.SuspendLayout();
            this.tpP1.SuspendLayout();
            this.tpP2.SuspendLayout();
            this.tpP3.SuspendLayout();
            this.tpP4.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_DBG_CntrlBtns1
            // 
            resources.ApplyResources(this.uC_DBG_CntrlBtns1, "uC_DBG_CntrlBtns1");
            // 
            // tcP4
            // 
            this.tcP4.Controls.Add(this.tpP1);
            this.tcP4.Controls.Add(this.tpP2);
            this.tcP4.Controls.Add(this.tpP3);
            this.tcP4.Controls.Add(this.tpP4);
            resources.ApplyResources(this.tcP4, "tcP4");
            this.tcP4.Name = "tcP4";
            this.tcP4.SelectedIndex = 0;
            // 
            // tpP1
            // 
            this.tpP1.Controls.Add(this.uC_DBG_P1);
            resources.ApplyResources(this.tpP1, "tpP1");
            this.tpP1.Name = "tpP1";
            this.tpP1.UseVisualStyleBackColor = true;
            // 
            // uC_DBG_P1
            // 
            resources.ApplyResources(this.uC_DBG_P1, "uC_DBG_P1");
            this.uC_DBG_P1.Name = "uC_DBG_P1";
            // 
            // tpP2
            // 
            this.tpP2.Controls.Add(this.uC_DBG_P2);
            resources.ApplyResources(this.tpP2, "tpP2");
            this.tpP2.Name = "tpP2";
            this.tpP2.UseVisualStyleBackColor = true;
            // 
            // uC_DBG_P2
            // 
            resources.ApplyResources(this.uC_DBG_P2, "uC_DBG_P2");
            this.uC_DBG_P2.Name = "uC_DBG_P2";
            // 
            // tpP3
            // 
            this.tpP3.Controls.Add(this.uC_DBG_P3);
            resources.ApplyResources(this.tpP3, "tpP3");
            this.tpP3.Name = "tpP3";
            this.tpP3.UseVisualStyleBackColor = true;
            // 
            // uC_DBG_P3
            // 
            resources.ApplyResources(this.uC_DBG_P3, "uC_DBG_P3");
            this.uC_DBG_P3.Name = "uC_DBG_P3";
            // 
            // tpP4
            // 
            this.tpP4.Controls.Add(this.uC_DBG_P4);
            resources.ApplyResources(this.tpP4, "tpP4");
            this.tpP4.Name = "tpP4";
            this.tpP4.UseVisualStyleBackColor = true;
            // 
            // uC_DBG_P4
            // 
            resources.ApplyResources(this.uC_DBG_P4, "uC_DBG_P4");
            this.uC_DBG_P4.Name = "uC_DBG_P4";
            // 
            // DW_DBG_P4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tcP4);
            this.Name = "DW_DBG_P4";
            this.Controls.SetChildIndex(this.tcP4, 0);
            this.Controls.SetChildIndex(this.uC_DBG_CntrlBtns1, 0);
            this.tcP4.ResumeLayout(false);
            this.tpP1.ResumeLayout(false);
            this.tpP2.ResumeLayout(false);
            this.tpP3.ResumeLayout(false);
            this.tpP4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcP4;
        private System.Windows.Forms.TabPage tpP2;
        private System.Windows.Forms.TabPage tpP1;
        private System.Windows.Forms.TabPage tpP3;
        private System.Windows.Forms.TabPage tpP4;
        public UC_DBG_P uC_DBG_P2;
        public UC_DBG_P uC_DBG_P3;
        public UC_DBG_P uC_DBG_P4;
        public UC_DBG_P uC_DBG_P1;
    }
}
