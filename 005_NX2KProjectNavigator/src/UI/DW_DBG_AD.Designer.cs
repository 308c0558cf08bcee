using System.ComponentModel;
using Graph;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_DBG_AD
    {
        #region コンポーネント デザイナで生成されたコード

        private IContainer components;
        private UC_DBG_AD uC_DBG_AD;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_DBG_AD));
            this.uC_DBG_AD = new NX2K_Project_Navigator.UI.UC_DBG_AD();
            this.SuspendLayout();
            // 
            // uC_DBG_CntrlBtns1
            // 
            resources.ApplyResources(this.uC_DBG_CntrlBtns1, "uC_DBG_CntrlBtns1");
            // 
            // uC_DBG_AD
            // 
            resources.ApplyResources(this.uC_DBG_AD, "uC_DBG_AD");
            this.uC_DBG_AD.Name = "uC_DBG_AD";
            // 
            // DW_DBG_AD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uC_DBG_AD);
            this.Name = "DW_DBG_AD";
            this.Controls.SetChildIndex(this.uC_DBG_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.uC_DBG_AD, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
