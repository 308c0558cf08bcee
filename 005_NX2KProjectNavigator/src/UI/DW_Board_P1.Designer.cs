namespace NX2K_Project_Navigator.UI
{
    partial class DW_Board_P1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_Board_P1));
            this.uC_P1 = new UC_Brd_P();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            // uC_P1
            // 
            this.uC_P1.AccessibleDescription = null;
            this.uC_P1.AccessibleName = null;
            resources.ApplyResources(this.uC_P1, "uC_P1");
            this.uC_P1.BackgroundImage = null;
            this.uC_P1.Font = null;
            this.uC_P1.Name = "uC_P1";
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackgroundImage = null;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // DW_Board_P1
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.uC_P1);
            this.Name = "DW_Board_P1";
            this.TabText = null;
            this.ToolTipText = null;
            this.Controls.SetChildIndex(this.uC_Brd_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.uC_P1, 0);
            this.Controls.SetChildIndex(this.uC_Brd_BasicInfo1, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.button2, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UC_Brd_P uC_P1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
