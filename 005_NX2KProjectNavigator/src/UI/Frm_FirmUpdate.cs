/*
 * Lets the user pick a firmware file and a unit count, then sends the file to units 1..N on a
 * background thread through FirmSender. The file is opened and the unit address list is built on
 * the UI thread; from then on the thread owns the stream and closes it when done. FirmSender
 * reports back through Message and Progress, which marshal themselves to the UI thread. While the
 * thread runs, the controls are locked and every attempt to close the window is cancelled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ファームウェア更新。選んだファームファイルを FirmSender で各ユニット（TCP 8086）へ転送し、書き込み命令を発行する。
    /// </summary>
    public class Frm_FirmUpdate : Form
    {
        private static class Msg
        {
            public const string ファーム更新 = "ファームウェア更新";
            public const string ファームファイル = "ファームファイル";
            public const string 参照 = "参照...";
            public const string ユニット数 = "ユニット数";
            public const string 転送開始 = "転送開始";
            public const string 閉じる = "閉じる";
            public const string ファイルが開けません = "ファイルが開けません : ";
            public const string ファイルを選択してください = "ファームファイルを選択してください";
            public const string すべてのファイル = "すべてのファイル (*.*)|*.*";
        }

        private ProjectManager m_pm;
        private TextBox txtFile;
        private NumericUpDown nudUnitNum;
        private Button btnBrowse;
        private Button btnStart;
        private Button btnClose;
        private ProgressBar progressBar;
        private RichTextBox txtLog;
        private Thread m_sendThread;

        public Frm_FirmUpdate(ref ProjectManager pm)
        {
            m_pm = pm;

            this.Text = Msg.ファーム更新;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;
            this.ClientSize = new Size(480, 330);

            Label lblFile = new Label();
            lblFile.Text = Msg.ファームファイル;
            lblFile.SetBounds(12, 15, 100, 20);
            txtFile = new TextBox();
            txtFile.SetBounds(112, 12, 270, 22);
            btnBrowse = new Button();
            btnBrowse.Text = Msg.参照;
            btnBrowse.SetBounds(388, 10, 80, 26);
            btnBrowse.Click += btnBrowse_Click;

            Label lblNum = new Label();
            lblNum.Text = Msg.ユニット数;
            lblNum.SetBounds(12, 47, 100, 20);
            nudUnitNum = new NumericUpDown();
            nudUnitNum.Minimum = 1;
            // The unit count ranges over the configured unit addresses, but never goes below 1,
            // even if none are configured.
            nudUnitNum.Maximum = Math.Max(1, m_pm.NX2K_IP().Length);
            // Maximum is set first because assigning a Value outside Minimum..Maximum throws. For
            // example, UnitNum 0 shows 1, and UnitNum 30 with 25 addresses shows 25.
            nudUnitNum.Value = Math.Min(nudUnitNum.Maximum, Math.Max(1, m_pm.UnitNum));
            nudUnitNum.SetBounds(112, 44, 60, 22);

            progressBar = new ProgressBar();
            progressBar.SetBounds(12, 78, 456, 20);
            txtLog = new RichTextBox();
            txtLog.ReadOnly = true;
            txtLog.SetBounds(12, 106, 456, 178);

            btnStart = new Button();
            btnStart.Text = Msg.転送開始;
            btnStart.SetBounds(282, 294, 90, 26);
            btnStart.Click += btnStart_Click;
            btnClose = new Button();
            btnClose.Text = Msg.閉じる;
            btnClose.SetBounds(378, 294, 90, 26);
            btnClose.Click += (s, e) => this.Close();

            this.Controls.AddRange(new Control[] { lblFile, txtFile, btnBrowse, lblNum, nudUnitNum, progressBar, txtLog, btnStart, btnClose });
            this.FormClosing += (s, e) =>
            {
                // The transfer cannot be interrupted halfway; the window stays until it ends.
                if (m_sendThread != null && m_sendThread.IsAlive)
                    e.Cancel = true;
            };
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = Msg.すべてのファイル;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dlg.FileName;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // File.Exists is also false for an empty box, so this check covers the case where
            // nothing has been chosen.
            if (!File.Exists(txtFile.Text))
            {
                Message(Msg.ファイルを選択してください);
                return;
            }
            FileStream fs;
            try
            {
                // Opening the file here reports a locked or unreadable file immediately, before
                // any unit is contacted.
                fs = new FileStream(txtFile.Text, FileMode.Open, FileAccess.Read);
            }
            catch (Exception ex)
            {
                Message(Msg.ファイルが開けません + ex.Message);
                return;
            }

            int unitNum = (int)nudUnitNum.Value;
            string[] ipAdr = new string[unitNum];
            for (int i = 0; i < unitNum; i++)
                ipAdr[i] = m_pm.NX2K_IP(i + 1).GetIPStr();

            // The UI is locked before the thread starts, so Start cannot be pressed again while a
            // transfer runs.
            LockUI(true);
            Progress(0);
            // FirmSender gets this form so it can report log lines and progress through it.
            FirmSender sender2 = new FirmSender(this);
            m_sendThread = new Thread(() =>
            {
                bool ok = false;
                try
                {
                    // The image is sent to every unit first; the write command follows only if
                    // all transfers succeeded.
                    ok = sender2.SendFile(fs, unitNum, ipAdr) && sender2.SendCheckWrite(unitNum, ipAdr);
                }
                catch (Exception ex)
                {
                    Message(ex.Message);
                }
                finally
                {
                    // The stream is closed whether the send succeeded, failed or threw.
                    fs.Close();
                }
                // Unlocking is posted to the UI thread because LockUI touches controls.
                this.BeginInvoke(new Action(() => LockUI(false)));
            });
            // A background thread does not keep the process alive on its own.
            m_sendThread.IsBackground = true;
            m_sendThread.Start();
        }

        private void LockUI(bool isLock)
        {
            btnStart.Enabled = !isLock;
            btnBrowse.Enabled = !isLock;
            btnClose.Enabled = !isLock;
            nudUnitNum.Enabled = !isLock;
            // Hiding the control box removes the title-bar close button; the FormClosing handler
            // covers other ways of closing.
            this.ControlBox = !isLock;
        }

        /// <summary>
        /// 進捗メッセージ（FirmSenderの送信スレッドからも呼ばれる）
        /// </summary>
        public void Message(string msg)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke re-enters this method on the UI thread without making the sending
                // thread wait.
                this.BeginInvoke(new Action<string>(Message), msg);
                return;
            }
            txtLog.AppendText(msg + "\r\n");
            // Moving the caret to the end and scrolling keeps the newest line visible.
            txtLog.SelectionStart = txtLog.Text.Length;
            txtLog.ScrollToCaret();
        }

        /// <summary>
        /// 進捗率（0～100、FirmSenderの送信スレッドからも呼ばれる）
        /// </summary>
        public void Progress(int percent)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int>(Progress), percent);
                return;
            }
            // The bar keeps the ProgressBar default range of 0..100, so percentages outside it are
            // clamped instead of throwing.
            progressBar.Value = Math.Max(0, Math.Min(100, percent));
        }
    }
}
