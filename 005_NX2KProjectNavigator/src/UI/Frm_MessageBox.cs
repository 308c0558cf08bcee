/*
 * Builds a yes/no dialog whose layout follows the measured message text. The label wraps at 360
 * pixels, the optional check box goes below it, and the buttons are right-aligned under both. The
 * answer is read afterwards from ret and Check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// はい／いいえの確認ダイアログ。チェックボックスの文言が空でなければチェックボックスも表示する。
    /// </summary>
    public class Frm_MessageBox : Form
    {
        /// <summary>
        /// 押されたボタン（1:はい、0:いいえ／閉じる）
        /// </summary>
        public int ret;

        private CheckBox chkOption;
        // Visible reads false until the form is shown and after it closes
        private bool m_showCheck;

        /// <summary>
        /// チェックボックスの状態
        /// </summary>
        public bool Check
        {
            // False whenever no check box text was given, whatever chkOption holds.
            get { return m_showCheck && chkOption.Checked; }
        }

        public Frm_MessageBox(string title, string message, Icon icon, string yesText, string noText, string checkText)
        {
            // Closing without pressing a button keeps 0, the same as No.
            ret = 0;
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;

            PictureBox pic = new PictureBox();
            pic.SetBounds(16, 16, 32, 32);
            if (icon != null)
                pic.Image = icon.ToBitmap();

            Label lbl = new Label();
            lbl.Text = message;
            lbl.AutoSize = true;
            lbl.MaximumSize = new Size(360, 0);
            lbl.Location = new Point(60, 20);

            chkOption = new CheckBox();
            chkOption.Text = checkText;
            chkOption.AutoSize = true;
            m_showCheck = !string.IsNullOrEmpty(checkText);
            chkOption.Visible = m_showCheck;

            Button btnYes = new Button();
            btnYes.Text = yesText;
            btnYes.Size = new Size(90, 26);
            btnYes.Click += (s, e) => { ret = 1; this.DialogResult = DialogResult.Yes; this.Close(); };
            Button btnNo = new Button();
            btnNo.Text = noText;
            btnNo.Size = new Size(90, 26);
            btnNo.Click += (s, e) => { ret = 0; this.DialogResult = DialogResult.No; this.Close(); };

            this.Controls.Add(pic);
            this.Controls.Add(lbl);
            this.Controls.Add(chkOption);
            this.Controls.Add(btnYes);
            this.Controls.Add(btnNo);

            // Measures the text as wrapped at 360 pixels so the dialog can be sized to it.
            Size textSize = lbl.GetPreferredSize(new Size(360, 0));
            // Content starts at least 56 px down, clearing the 32 px icon placed at y 16. For
            // example, a 40 px tall text gives 20+40+12 = 72, and a 15 px one gives 56.
            int y = Math.Max(56, 20 + textSize.Height + 12);
            if (m_showCheck)
            {
                chkOption.Location = new Point(60, y);
                y += 28;
            }
            // The width fits the text plus margins but is at least 300, e.g. 360 px of text gives
            // 440. No sits 10 px from the right edge and Yes 96 px to the left of it.
            int width = Math.Max(300, 60 + textSize.Width + 20);
            btnNo.Location = new Point(width - 100, y);
            btnYes.Location = new Point(width - 196, y);
            this.ClientSize = new Size(width, y + 38);
            this.AcceptButton = btnYes;
            // Esc answers No and Enter answers Yes.
            this.CancelButton = btnNo;
        }
    }
}
