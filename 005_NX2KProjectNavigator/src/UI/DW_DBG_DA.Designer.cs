namespace NX2K_Project_Navigator.UI
{
    partial class DW_DBG_DA
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.uC_DBG_DA = new NX2K_Project_Navigator.UI.UC_DBG_DA();
            this.SuspendLayout();
            // 
            // uC_DBG_CntrlBtns1
            // 
            this.uC_DBG_CntrlBtns1.Location = new System.Drawing.Point(304, 250);
            this.uC_DBG_CntrlBtns1.Size = new System.Drawing.Size(94, 37);
            // 
            // uC_DBG_DA
            // 
            this.uC_DBG_DA.Location = new System.Drawing.Point(23, 47);
            this.uC_DBG_DA.Name = "uC_DBG_DA";
            this.uC_DBG_DA.Size = new System.Drawing.Size(389, 197);
            this.uC_DBG_DA.TabIndex = 1;
            // 
            // DW_DBG_DA
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(498, 319);
            this.Controls.Add(this.uC_DBG_DA);
            this.Name = "DW_DBG_DA";
            this.Text = "DW_DBG_DA";
            this.Controls.SetChildIndex(this.uC_DBG_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.uC_DBG_DA, 0);
            this.ResumeLayout(false);

        }

        #endregion
        private UC_DBG_DA uC_DBG_DA;
    }
}
