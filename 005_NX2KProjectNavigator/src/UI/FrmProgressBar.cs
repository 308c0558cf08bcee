/*
 * Shows a message, a time text and a progress bar on a 0 to 2000 scale, and is closed by its
 * button or by CloseReq. When constructed with dispPercent, each change of Progress or Message
 * rewrites the window title as its first word followed by the percentage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ダウンロード/アップロードの進捗表示（Loaderが表示し、CloseReqで閉じる）
    /// </summary>
    public class FrmProgressBar : Form
    {
        /// <summary>
        /// Progress is given in 1/2000 steps, finer than whole percent.
        /// </summary>
        private const int PROGRESS_MAX = 2000;

        private Label lblMessage;
        private Label lblTime;
        private ProgressBar progressBar;
        private Button btnClose;
        private bool m_dispPercent;

        public FrmProgressBar(bool dispPercent)
        {
            m_dispPercent = dispPercent;

            lblMessage = new Label();
            lblMessage.SetBounds(12, 12, 360, 20);
            lblTime = new Label();
            lblTime.SetBounds(12, 64, 240, 20);
            progressBar = new ProgressBar();
            progressBar.SetBounds(12, 36, 360, 20);
            progressBar.Maximum = PROGRESS_MAX;
            btnClose = new Button();
            btnClose.SetBounds(292, 64, 80, 24);
            btnClose.Click += delegate { this.Close(); };

            this.ClientSize = new Size(384, 96);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(lblMessage);
            this.Controls.Add(lblTime);
            this.Controls.Add(progressBar);
            this.Controls.Add(btnClose);
        }

        public string FormName
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; UpdatePercent(); }
        }

        public string ButtonMessage
        {
            get { return btnClose.Text; }
            set { btnClose.Text = value; }
        }

        public string TimeText
        {
            get { return lblTime.Text; }
            set { lblTime.Text = value; }
        }

        public int ProgressStep
        {
            get { return progressBar.Step; }
            set { progressBar.Step = value; }
        }

        public int Progress
        {
            get { return progressBar.Value; }
            set
            {
                // ProgressBar.Value throws outside Minimum..Maximum, so inputs are clamped to
                // 0..2000 first.
                progressBar.Value = Math.Max(0, Math.Min(PROGRESS_MAX, value));
                UpdatePercent();
            }
        }

        private void UpdatePercent()
        {
            if (m_dispPercent)
            {
                // Keeps the title up to its first space and appends the percentage, e.g. the title
                // "Download" at value 1000 becomes "Download 50%". A later update replaces that
                // figure rather than adding another, and a title containing spaces keeps only its
                // first word.
                this.Text = this.Text.Split(' ')[0] + " " + (progressBar.Value * 100 / PROGRESS_MAX) + "%";
            }
        }

        /// <summary>
        /// 閉じる要求
        /// </summary>
        public void CloseReq()
        {
            // Does nothing once the form has been disposed, so a request that comes after the
            // window is gone does not touch it.
            if (!this.IsDisposed)
            {
                this.Close();
            }
        }
    }
}
