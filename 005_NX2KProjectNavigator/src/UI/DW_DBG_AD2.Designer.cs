namespace NX2K_Project_Navigator.UI
{
    partial class DW_DBG_AD2
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_DBG_AD2));
            this.uC_DBG_AD2 = new NX2K_Project_Navigator.UI.UC_DBG_AD2();
            this.SuspendLayout();
            // 
            // uC_DBG_CntrlBtns1
            // 
            resources.ApplyResources(this.uC_DBG_CntrlBtns1, "uC_DBG_CntrlBtns1");
            // 
            // uC_DBG_AD2
            // 
            resources.ApplyResources(this.uC_DBG_AD2, "uC_DBG_AD2");
            this.uC_DBG_AD2.Name = "uC_DBG_AD2";
            // 
            // DW_DBG_AD2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uC_DBG_AD2);
            this.Name = "DW_DBG_AD2";
            this.Controls.SetChildIndex(this.uC_DBG_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.uC_DBG_AD2, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private UC_DBG_AD2 uC_DBG_AD2;
    }
}
