/*
 * A small modal dialog asks for a validation code, starting with the given code already in the
 * text box. OKFlag becomes true only through btnOK_Click, which runs for the OK button or the
 * Enter key. Cancel, Esc and closing the window all leave it false. Code returns whatever is in
 * the text box, however the dialog was closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// ダウンロード時の認証コード入力
    /// </summary>
    public class Frm_ValidationCode : Form
    {
        private TextBox txtCode;
        private bool m_okFlag;

        public Frm_ValidationCode(string code)
        {
            Label label = new Label();
            label.SetBounds(12, 12, 260, 20);
            label.Text = Msg.認証コードを入力してください;
            txtCode = new TextBox();
            txtCode.SetBounds(12, 36, 260, 20);
            txtCode.MaxLength = 10;
            // The passed code fills the box, so the user can accept it as it is or edit it.
            txtCode.Text = code;
            Button btnOK = new Button();
            btnOK.SetBounds(116, 64, 75, 24);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.SetBounds(197, 64, 75, 24);
            btnCancel.Text = Msg.キャンセル;
            // Cancel closes the dialog through its DialogResult alone, with no handler, so
            // m_okFlag stays false.
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Text = Msg.認証コード;
            this.ClientSize = new Size(284, 96);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(label);
            this.Controls.Add(txtCode);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
        }

        public bool OKFlag
        {
            get { return m_okFlag; }
        }

        public string Code
        {
            get { return txtCode.Text; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The flag is set before closing, so it is already true when ShowDialog returns.
            m_okFlag = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private static class Msg
        {
            public const string 認証コード = "認証コード";
            public const string 認証コードを入力してください = "認証コードを入力してください";
            public const string キャンセル = "キャンセル";
        }
    }
}
