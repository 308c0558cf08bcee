/*
 * Asks the user to type a password again and checks it against the first entry passed in. On a
 * mismatch OK shows an error box and leaves m_result unchanged; only an exact match sets it to 1.
 * Nothing here writes a password back or sets m_modified. The checkbox switches between masked and
 * plain display, and its state is returned through PassVisible.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// プロジェクト書き込み保護パスワードを再入力するナビ画面
    /// </summary>
    public class FormNaviProtectPass2 : FormNavi
    {
        #region Message
        private static class Msg
        {
            public const string パスワードが一致しません = "パスワードが一致しません。";
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_pass;
        private System.Windows.Forms.CheckBox checkBox_pass;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        private string m_protectPass;
        private bool m_passVisible;

        public FormNaviProtectPass2(bool passVisible, string pass)
        {
            InitializeComponent();

            // The first entry is kept for the comparison; the box starts empty.
            this.m_protectPass = pass;
            // Setting Checked to true raises CheckedChanged, which unmasks the box and rewrites
            // m_passVisible. When passVisible is false, the checkbox stays unchecked, no event
            // fires, and the masking set in the designer stays on.
            this.checkBox_pass.Checked = this.m_passVisible = passVisible;
            m_result = 0;
        }

        public bool PassVisible
        {
            get { return m_passVisible; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Case-sensitive ordinal comparison with no trimming, so "abc " does not match "abc".
            if (this.textBox_pass.Text != this.m_protectPass)
            {
                MessageBox.Show(Msg.パスワードが一致しません, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1;
        }

        private void checkBox_pass_CheckedChanged(object sender, EventArgs e)
        {
            this.textBox_pass.UseSystemPasswordChar = !this.checkBox_pass.Checked;
            m_passVisible = this.checkBox_pass.Checked;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviProtectPass2));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_pass = new System.Windows.Forms.TextBox();
            this.checkBox_pass = new System.Windows.Forms.CheckBox();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox_pass
            // 
            resources.ApplyResources(this.textBox_pass, "textBox_pass");
            this.textBox_pass.Name = "textBox_pass";
            this.textBox_pass.UseSystemPasswordChar = true;
            // 
            // checkBox_pass
            // 
            resources.ApplyResources(this.checkBox_pass, "checkBox_pass");
            this.checkBox_pass.Name = "checkBox_pass";
            this.checkBox_pass.UseVisualStyleBackColor = true;
            this.checkBox_pass.CheckedChanged += new System.EventHandler(this.checkBox_pass_CheckedChanged);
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
            // FormNaviProtectPass2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.checkBox_pass);
            this.Controls.Add(this.textBox_pass);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviProtectPass2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
