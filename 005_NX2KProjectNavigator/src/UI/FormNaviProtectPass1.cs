/*
 * A navigation step for entering a protect password, starting from the caller's password and
 * visibility choice. OK with an empty box shows a prompt and leaves m_result at 0. Otherwise OK
 * stores the text and sets 1, and return sets -1.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class FormNaviProtectPass1 : FormNavi
    {
        #region select message
        private static class Msg
        {
            public const string パスワードを入力してください = "パスワードを入力してください";
        }
        #endregion

        /// <summary>
        /// Keeps the constructor's password unless OK accepts the typed text, so edits are dropped
        /// on return.
        /// </summary>
        public string ProtectPass { get { return m_protectPass; } }
        /// <summary>
        /// Follows the checkbox at once, so it reflects the last toggle even when the user returns.
        /// </summary>
        public bool PassVisible { get { return m_passVisible; } }

        private string m_protectPass;
        private bool m_passVisible;

        public FormNaviProtectPass1(bool passVisible,string pass)
        {
            InitializeComponent();
            // Setting Checked to true here fires CheckedChanged, which unmasks the text box to
            // match the initial choice.
            checkBox_pass.Checked = m_passVisible = passVisible;
            textBox_pass.Text = m_protectPass = pass;

            m_result = 0;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (textBox_pass.Text != string.Empty)
            {
                this.m_protectPass = textBox_pass.Text;
                m_result = 1;
            }
            else
                MessageBox.Show(Msg.パスワードを入力してください);
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1; 
        }

        private void checkBox_pass_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_pass.Checked)
            { 
                textBox_pass.UseSystemPasswordChar=false; 
            }
            else
            { 
                textBox_pass.UseSystemPasswordChar = true; 
            }
            m_passVisible = checkBox_pass.Checked;
        }
    }
}
