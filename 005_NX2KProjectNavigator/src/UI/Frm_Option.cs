/*
 * A modal dialog edits two Option flags, Download_NotAsk and NoInquireStartup, through two
 * checkboxes that take their values from the passed Option when the form is built. Only the OK
 * path writes anything back: its handler copies both checkbox states into the Option, calls
 * WriteFile, and then closes with DialogResult.OK. Cancel closes through its DialogResult and
 * leaves both the Option and the file untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// オプション設定。OKでOptionの値を書き換えてParam\Option.datへ保存する。
    /// </summary>
    public class Frm_Option : Form
    {
        private static class Msg
        {
            public const string オプション = "オプション";
            public const string ダウンロード時に確認しない = "ダウンロード時に確認しない";
            public const string 起動時に質問しない = "起動時に新規作成／開くを質問しない";
            public const string OK = "OK";
            public const string キャンセル = "キャンセル";
        }

        private Option m_option;
        private CheckBox chkDownloadNotAsk;
        private CheckBox chkNoInquireStartup;

        public Frm_Option(ref Option option)
        {
            m_option = option;

            this.Text = Msg.オプション;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;
            this.ClientSize = new Size(340, 120);

            chkDownloadNotAsk = new CheckBox();
            chkDownloadNotAsk.Text = Msg.ダウンロード時に確認しない;
            chkDownloadNotAsk.SetBounds(16, 14, 310, 24);
            // The checkbox states are read from the Option only here, at construction, so an
            // Option changed after the form is built is not shown.
            chkDownloadNotAsk.Checked = m_option.Download_NotAsk;

            chkNoInquireStartup = new CheckBox();
            chkNoInquireStartup.Text = Msg.起動時に質問しない;
            chkNoInquireStartup.SetBounds(16, 42, 310, 24);
            chkNoInquireStartup.Checked = m_option.NoInquireStartup;

            Button btnOK = new Button();
            btnOK.Text = Msg.OK;
            btnOK.SetBounds(146, 82, 86, 26);
            // OK has no DialogResult of its own, so the form stays open until btnOK_Click has
            // written the values and set the result itself.
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = Msg.キャンセル;
            btnCancel.SetBounds(240, 82, 86, 26);
            // Cancel's DialogResult closes a modal dialog with no handler, so nothing is saved on
            // this path.
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(chkDownloadNotAsk);
            this.Controls.Add(chkNoInquireStartup);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // AcceptButton sends Enter to btnOK_Click, and CancelButton sends Esc to the Cancel
            // button.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_option.Download_NotAsk = chkDownloadNotAsk.Checked;
            m_option.NoInquireStartup = chkNoInquireStartup.Checked;
            // WriteFile runs before DialogResult is set, so the caller sees OK only after the
            // write call has returned.
            m_option.WriteFile();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
