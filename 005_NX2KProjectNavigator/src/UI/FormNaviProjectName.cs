/*
 * Lets the user edit a project name in a text box prefilled with the current one. OK stores the
 * box text as typed, with no trimming or empty check, sets m_modified when it differs from the
 * stored name, and sets m_result to 1. The return button sets -1 and leaves PrjName at its
 * original value.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// プロジェクト名を入力するナビ画面
    /// </summary>
    public class FormNaviProjectName : FormNavi
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        private string m_prjName;

        public FormNaviProjectName(string prjName)
        {
            InitializeComponent();

            this.m_prjName = prjName;
            this.textBox_name.Text = prjName;
            m_result = 0;
        }

        public string PrjName
        {
            get { return m_prjName; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Exact string comparison, so adding only a trailing space counts as a change.
            if (this.m_prjName != this.textBox_name.Text) m_modified = true;
            this.m_prjName = this.textBox_name.Text;
            m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1;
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviProjectName));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox_name
            // 
            resources.ApplyResources(this.textBox_name, "textBox_name");
            this.textBox_name.Name = "textBox_name";
            // 
            // button_return
            // 
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new System.EventHandler(this.button_return_Click);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // FormNaviProjectName
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviProjectName";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
