namespace NX2K_Project_Navigator.UI
{
    partial class DW_Board_DA
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_Board_DA));
            this.ucCh1 = new UC_Brd_DA();
            this.ucCh2 = new UC_Brd_DA();
            this.cC_GroupBox1 = new CC_GroupBox();
            this.cC_TxtBox1 = new CC_TxtBox();
            this.cC_GroupBox2 = new CC_GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.cC_GroupBox1.SuspendLayout();
            this.cC_GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_Brd_BasicInfo1
            // 
            this.uC_Brd_BasicInfo1.AccessibleDescription = null;
            this.uC_Brd_BasicInfo1.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_BasicInfo1, "uC_Brd_BasicInfo1");
            this.uC_Brd_BasicInfo1.BackgroundImage = null;
            this.uC_Brd_BasicInfo1.Font = null;
            // 
            // uC_Brd_CntrlBtns1
            // 
            this.uC_Brd_CntrlBtns1.AccessibleDescription = null;
            this.uC_Brd_CntrlBtns1.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_CntrlBtns1, "uC_Brd_CntrlBtns1");
            this.uC_Brd_CntrlBtns1.BackgroundImage = null;
            this.uC_Brd_CntrlBtns1.Font = null;
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            // 
            // ucCh1
            // 
            this.ucCh1.AccessibleDescription = null;
            this.ucCh1.AccessibleName = null;
            resources.ApplyResources(this.ucCh1, "ucCh1");
            this.ucCh1.BackgroundImage = null;
            this.ucCh1.ChComment = "";
            this.ucCh1.ChName = "";
            this.ucCh1.Font = null;
            this.ucCh1.Name = "ucCh1";
            // 
            // ucCh2
            // 
            this.ucCh2.AccessibleDescription = null;
            this.ucCh2.AccessibleName = null;
            resources.ApplyResources(this.ucCh2, "ucCh2");
            this.ucCh2.BackgroundImage = null;
            this.ucCh2.ChComment = "";
            this.ucCh2.ChName = "";
            this.ucCh2.Font = null;
            this.ucCh2.Name = "ucCh2";
            // 
            // cC_GroupBox1
            // 
            this.cC_GroupBox1.AccessibleDescription = null;
            this.cC_GroupBox1.AccessibleName = null;
            resources.ApplyResources(this.cC_GroupBox1, "cC_GroupBox1");
            this.cC_GroupBox1.BackgroundImage = null;
            this.cC_GroupBox1.Controls.Add(this.ucCh1);
            this.cC_GroupBox1.Name = "cC_GroupBox1";
            this.cC_GroupBox1.TabStop = false;
            // 
            // cC_TxtBox1
            // 
            this.cC_TxtBox1.AccessibleDescription = null;
            this.cC_TxtBox1.AccessibleName = null;
            resources.ApplyResources(this.cC_TxtBox1, "cC_TxtBox1");
            this.cC_TxtBox1.BackColor = System.Drawing.Color.White;
            this.cC_TxtBox1.BackgroundImage = null;
            this.cC_TxtBox1.Font = null;
            this.cC_TxtBox1.Name = "cC_TxtBox1";
            // 
            // cC_GroupBox2
            // 
            this.cC_GroupBox2.AccessibleDescription = null;
            this.cC_GroupBox2.AccessibleName = null;
            resources.ApplyResources(this.cC_GroupBox2, "cC_GroupBox2");
            this.cC_GroupBox2.BackgroundImage = null;
            this.cC_GroupBox2.Controls.Add(this.ucCh2);
            this.cC_GroupBox2.Name = "cC_GroupBox2";
            this.cC_GroupBox2.TabStop = false;
            // 
            // DW_Board_DA
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.cC_TxtBox1);
            this.Controls.Add(this.cC_GroupBox1);
            this.Controls.Add(this.cC_GroupBox2);
            this.Font = null;
            this.Name = "DW_Board_DA";
            this.TabText = null;
            this.ToolTipText = null;
            this.Controls.SetChildIndex(this.cC_GroupBox2, 0);
            this.Controls.SetChildIndex(this.uC_Brd_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.cC_GroupBox1, 0);
            this.Controls.SetChildIndex(this.cC_TxtBox1, 0);
            this.Controls.SetChildIndex(this.uC_Brd_BasicInfo1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.cC_GroupBox1.ResumeLayout(false);
            this.cC_GroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private UC_Brd_DA ucCh1;
        private UC_Brd_DA ucCh2;
        private CC_GroupBox cC_GroupBox1;
        private CC_TxtBox cC_TxtBox1;
        private CC_GroupBox cC_GroupBox2;
    }
}
