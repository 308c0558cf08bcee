/*
 * A read-only console pane that appends text and scrolls to the end through two public delegate
 * fields, which the constructor binds to private methods. Closing the window only hides it, so the
 * same instance and its text can be shown again.
 */
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_Console : DW_Base_Tool
    {
        public DW_Console()
        {
            InitializeComponent();
            AppendText += new voidstringdelegate(m_AppendText);
            ScrollToCaret += new voidvoiddelegate(m_ScrollToCaret);
        }

        public delegate void voidstringdelegate(string str);
        public voidstringdelegate AppendText = null;
        private void m_AppendText(string str)
        {
            this.richTextBoxConsole.AppendText(str);
        }

        public delegate void voidvoiddelegate();
        public voidvoiddelegate ScrollToCaret = null;
        private void m_ScrollToCaret()
        {
            // Moving the selection start to the end first makes ScrollToCaret bring the newest
            // text into view.
            this.richTextBoxConsole.SelectionStart = this.richTextBoxConsole.Text.Length;
            this.richTextBoxConsole.ScrollToCaret();
        }

        private void DW_Console_FormClosing(object sender, FormClosingEventArgs e)
        {
            //赤×閉じるボタンを押したら、呼ばれる
            e.Cancel = true;//タブを非表示にします
            this.Hide();
        }
    }
}
