/*
 * Shows a borderless screen with one resource-loaded label and no buttons while a unit connects.
 * With no handlers, nothing here moves the result off the 0 set in the constructor.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ユニット接続中を表示するナビ画面(FormNaviBaseが接続完了/失敗を監視する)
    /// </summary>
    public class FormNaviConnect : FormNavi
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;

        public FormNaviConnect()
        {
            InitializeComponent();
            m_result = 0;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Label text and layout come from the form's resources. The form has no border, maximize
        /// box or minimize box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviConnect));
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FormNaviConnect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviConnect";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
