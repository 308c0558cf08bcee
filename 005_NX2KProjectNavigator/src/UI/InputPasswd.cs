/*
 * A modal dialog asks for a password, using a message and title given by the caller. A checkbox
 * switches the text box between masked and plain text. OK and Cancel close the dialog only through
 * their DialogResult values, so the caller decides by the ShowDialog result. The caller then reads
 * inputPasswd and notMasked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// プロジェクトパスワード入力（PasswordCheckerが使用）
    /// </summary>
    public class InputPasswd : Form
    {
        private TextBox txtPasswd;
        private CheckBox chkNotMasked;

        public InputPasswd(string message, string title, bool notMasked)
        {
            Label label = new Label();
            label.SetBounds(12, 12, 260, 20);
            label.Text = message;
            txtPasswd = new TextBox();
            txtPasswd.SetBounds(12, 36, 260, 20);
            chkNotMasked = new CheckBox();
            chkNotMasked.SetBounds(12, 62, 160, 24);
            chkNotMasked.Text = Msg.パスワードを表示;
            // The handler is attached before Checked is set, so a true notMasked already unmasks
            // the box through it.
            chkNotMasked.CheckedChanged += delegate { txtPasswd.UseSystemPasswordChar = !chkNotMasked.Checked; };
            chkNotMasked.Checked = notMasked;
            // Setting Checked to false on a new checkbox raises no change event, so the mask is
            // also set directly here for that case.
            txtPasswd.UseSystemPasswordChar = !notMasked;
            Button btnOK = new Button();
            btnOK.SetBounds(116, 92, 75, 24);
            btnOK.Text = "OK";
            // OK closes the dialog through DialogResult alone, because no click handler is
            // attached.
            btnOK.DialogResult = DialogResult.OK;
            Button btnCancel = new Button();
            btnCancel.SetBounds(197, 92, 75, 24);
            btnCancel.Text = Msg.キャンセル;
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Text = title;
            this.ClientSize = new Size(284, 124);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(label);
            this.Controls.Add(txtPasswd);
            this.Controls.Add(chkNotMasked);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // When the form is shown, the box is emptied and given focus, so typing starts in it
            // at once with no leftover text.
            this.Shown += delegate { txtPasswd.Text = ""; txtPasswd.Focus(); };
        }

        /// <summary>入力されたパスワード</summary>
        public string inputPasswd
        {
            get { return txtPasswd.Text; }
        }

        /// <summary>パスワードを表示する（マスクしない）</summary>
        public bool notMasked
        {
            // The caller can read this checkbox state to reuse the user's masking choice the next
            // time it shows the prompt.
            get { return chkNotMasked.Checked; }
        }

        private static class Msg
        {
            public const string パスワードを表示 = "パスワードを表示";
            public const string キャンセル = "キャンセル";
        }
    }
}
