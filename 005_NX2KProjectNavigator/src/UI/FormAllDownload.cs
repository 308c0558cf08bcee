/*
 * A dialog that downloads one project to several devices in turn. Start checks the touch-panel
 * IPs, reopens the project for all-download and calls StartNext. StartNext asks the user to
 * connect a device and starts the connection. A 200 ms timer then steps m_step through CONNECT,
 * DOWNLOAD and DISCONNECT before moving to the next device. m_current stays at -1 until a run
 * starts; the closing handlers use it to decide whether to end the connection and reopen the
 * project normally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 一括ダウンロード。開いているプロジェクトを作業フォルダのまま一括ダウンロード用に開き直し、
    /// 一覧の装置ごとにタッチパネルのIPアドレスを書き換えて順にダウンロードする。
    /// 装置を切り替えるたびに、接続先を次の装置へつなぎ替えてから続行する。
    /// </summary>
    public class FormAllDownload : Form
    {
        /// <summary>
        /// Message texts; the 前 and 後 parts wrap the device number in the connection prompt.
        /// </summary>
        private static class Msg
        {
            public const string 一括ダウンロード = "一括ダウンロード";
            public const string プロジェクト = "プロジェクト";
            public const string 装置 = "装置";
            public const string タッチパネルIPアドレス = "タッチパネルIPアドレス";
            public const string 結果 = "結果";
            public const string 開始 = "開始";
            public const string 停止 = "停止";
            public const string 閉じる = "閉じる";
            public const string ユニットに接続していません = "ユニットに接続していません";
            public const string IPアドレスが正しくありません = "IPアドレスが正しくありません : ";
            public const string 装置何番にダウンロードします前 = "装置";
            public const string 装置何番にダウンロードします後 = "にダウンロードします。ユニットを接続して下さい。";
            public const string ダウンロード中 = "ダウンロード中…";
            public const string 完了しました = "一括ダウンロードが完了しました";
        }

        private string m_archivePath;
        private ProjectManager m_pm;
        private DataGridView dgvTargets;
        private Button btnStart;
        private Button btnStop;
        private Button btnClose;
        private Label lblStatus;
        private Timer downloadWaitTimer;
        /// <summary>
        /// Grid row indices of the target devices, in grid order, taken when Start is pressed.
        /// </summary>
        private List<int> m_rows = new List<int>();
        /// <summary>
        /// Position in m_rows of the device being handled; -1 before any run.
        /// </summary>
        private int m_current = -1;

        public FormAllDownload(string archivePath, ref ProjectManager pm)
        {
            m_archivePath = archivePath;
            m_pm = pm;

            this.Text = Msg.一括ダウンロード;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;
            this.ClientSize = new Size(460, 330);

            Label lblPrj = new Label();
            lblPrj.Text = Msg.プロジェクト + " : " + archivePath;
            lblPrj.AutoEllipsis = true;
            lblPrj.SetBounds(12, 10, 436, 20);

            dgvTargets = new DataGridView();
            dgvTargets.SetBounds(12, 36, 436, 214);
            dgvTargets.AllowUserToResizeRows = false;
            dgvTargets.RowHeadersVisible = false;
            dgvTargets.Columns.Add("No", Msg.装置);
            dgvTargets.Columns.Add("TPIP", Msg.タッチパネルIPアドレス);
            dgvTargets.Columns.Add("Result", Msg.結果);
            dgvTargets.Columns[0].ReadOnly = true;
            dgvTargets.Columns[0].Width = 50;
            dgvTargets.Columns[1].Width = 180;
            dgvTargets.Columns[2].ReadOnly = true;
            dgvTargets.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 追加した行の値は RowsAdded の後に入る（Mono）：番号は追加が済んでから振る。入力で足した行は UserAddedRow だけが来る（Mono）
            dgvTargets.RowsAdded += (s, e) => dgvTargets.BeginInvoke(new MethodInvoker(NumberRows));
            dgvTargets.UserAddedRow += (s, e) => dgvTargets.BeginInvoke(new MethodInvoker(NumberRows));

            lblStatus = new Label();
            lblStatus.SetBounds(12, 258, 436, 20);

            btnStart = NewButton(Msg.開始, 168);
            btnStart.Click += btnStart_Click;
            btnStop = NewButton(Msg.停止, 262);
            btnStop.Enabled = false;
            // Stop only asks ProjectManager to stop; the timer sees the end once DownLoadState
            // turns false.
            btnStop.Click += (s, e) => { m_pm.StopDownLoad(); };
            btnClose = NewButton(Msg.閉じる, 356);
            btnClose.Click += (s, e) => this.Close();
            // 一括ダウンロード用に開いたプロジェクトは閉じるときに通常どおり開き直す（一括ダウンロードのままでは以後の接続が
            // モニタモードになり、エディタが閉じられる）。接続が残っていれば先に切断する
            this.FormClosing += FormAllDownload_FormClosing;
            // After a run, once the connection is back in STANDBY, the project is reopened with
            // the same call as at Start but with the third argument false.
            this.FormClosed += (s, e) => { if (m_current >= 0 && m_pm.MoniDebuggerState == MonitorDebugger.STATE.STANDBY) m_pm.OpenProject(m_archivePath, false, false, m_pm.PrjPath); };

            this.Controls.AddRange(new Control[] { lblPrj, dgvTargets, lblStatus, btnStart, btnStop, btnClose });

            downloadWaitTimer = new Timer();
            downloadWaitTimer.Interval = 200;
            downloadWaitTimer.Tick += downloadWaitTimer_Tick;
        }

        private Button NewButton(string text, int x)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.SetBounds(x, 290, 90, 28);
            return btn;
        }

        private void FormAllDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            MonitorDebugger.STATE state = m_pm.MoniDebuggerState;
            // The close goes ahead when no run has started or the connection is already in
            // STANDBY.
            if (m_current < 0 || state == MonitorDebugger.STATE.STANDBY)
                return;
            // Otherwise the close is refused. When connected (MONITOR or DEBUGGER), the connection
            // is ended and the timer closes the form in STEP.CLOSE once STANDBY is reached. In any
            // other state, the close is just refused.
            e.Cancel = true;
            if (m_step != STEP.CLOSE && (state == MonitorDebugger.STATE.MONITOR || state == MonitorDebugger.STATE.DEBUGGER))
            {
                m_pm.EndDebug();
                m_step = STEP.CLOSE;
                downloadWaitTimer.Enabled = true;
            }
        }

        private void NumberRows()
        {
            // Each row's number is its position plus one, skipping the new-row placeholder; three
            // rows become 1, 2 and 3.
            for (int i = 0; i < dgvTargets.Rows.Count; i++)
                if (!dgvTargets.Rows[i].IsNewRow)
                    dgvTargets.Rows[i].Cells[0].Value = (i + 1).ToString();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so the address just typed is the one
            // checked.
            dgvTargets.EndEdit();
            m_rows.Clear();
            foreach (DataGridViewRow row in dgvTargets.Rows)
            {
                if (row.IsNewRow)
                    continue;
                IPAddress ip;
                string text = Convert.ToString(row.Cells[1].Value);
                // Only IPv4 is accepted: "::1" parses but gives 16 bytes and is rejected. The
                // first bad row stops Start before anything is opened, though result cells of
                // earlier rows are already cleared.
                if (!IPAddress.TryParse(text, out ip) || ip.GetAddressBytes().Length != 4)
                {
                    lblStatus.Text = Msg.IPアドレスが正しくありません + text;
                    return;
                }
                row.Cells[2].Value = string.Empty;
                m_rows.Add(row.Index);
            }
            // A grid with no filled rows does nothing.
            if (m_rows.Count == 0)
                return;

            // The project is reopened in all-download mode from its working folder (the one the editor
            // saves into), and the loader writes the touch panel address into each unit's data.
            m_pm.OpenProject(m_archivePath, false, true, m_pm.PrjPath);
            LockUI(true);
            // StartNext begins by incrementing, so -1 makes the first device index 0.
            m_current = -1;
            StartNext();
        }

        private void StartNext()
        {
            m_current++;
            // Passing the last row ends the run with a completion message and unlocks the
            // controls.
            if (m_current >= m_rows.Count)
            {
                lblStatus.Text = Msg.完了しました;
                LockUI(false);
                return;
            }
            DataGridViewRow row = dgvTargets.Rows[m_rows[m_current]];
            // The prompt waits for OK before connecting, giving the user time to plug in the next
            // device.
            MessageBox.Show(this, Msg.装置何番にダウンロードします前 + (m_current + 1) + Msg.装置何番にダウンロードします後, Msg.一括ダウンロード);
            // The menu is open only while disconnected: each device is connected (Debug > Connect), downloaded
            // to and disconnected in turn.
            m_step = m_pm.StartDebug() ? STEP.CONNECT : STEP.STANDBY;
            // If the connection cannot start, the run ends at this device.
            if (m_step == STEP.STANDBY)
            {
                NotConnected();
                return;
            }
            downloadWaitTimer.Enabled = true;
        }

        private void NotConnected()
        {
            // m_current is left on the failed device, so the closing handlers still treat a run as
            // having started.
            dgvTargets.Rows[m_rows[m_current]].Cells[2].Value = Msg.ユニットに接続していません;
            lblStatus.Text = Msg.ユニットに接続していません;
            LockUI(false);
        }

        private enum STEP { STANDBY, CONNECT, DOWNLOAD, DISCONNECT, CLOSE }
        /// <summary>
        /// STANDBY means no step is pending; the timer is off in that state.
        /// </summary>
        private STEP m_step = STEP.STANDBY;

        private void downloadWaitTimer_Tick(object sender, EventArgs e)
        {
            MonitorDebugger.STATE state = m_pm.MoniDebuggerState;
            if (m_step == STEP.CONNECT)
            {
                // The tick waits while the connection check is still running or the unit is in
                // START_READY.
                if (m_pm.Step_CheckStartDebug != ProjectManager.STEP_CHECK_START_DEBUG.STANDBY || state == MonitorDebugger.STATE.START_READY)
                    return;
                // Any state other than MONITOR or DEBUGGER after the check counts as a failed
                // connection.
                if (state != MonitorDebugger.STATE.MONITOR && state != MonitorDebugger.STATE.DEBUGGER)
                {
                    downloadWaitTimer.Enabled = false;
                    m_step = STEP.STANDBY;
                    NotConnected();
                    return;
                }
                DataGridViewRow row = dgvTargets.Rows[m_rows[m_current]];
                // This parse cannot fail: the text was checked at Start, and the grid is read-only
                // during the run. The four bytes become the address written for this device, and
                // m_current is passed as the download index.
                m_pm.AllDownLoad_TPIPAdr = IPAddress.Parse(Convert.ToString(row.Cells[1].Value)).GetAddressBytes();
                m_pm.StartDownLoad(true, m_current);
                row.Cells[2].Value = Msg.ダウンロード中;
                lblStatus.Text = Msg.ダウンロード中;
                m_step = STEP.DOWNLOAD;
                return;
            }
            if (m_step == STEP.CLOSE)
            {
                // Closing waits until the connection reaches STANDBY before closing the form for
                // real.
                if (state != MonitorDebugger.STATE.STANDBY)
                    return;
                downloadWaitTimer.Enabled = false;
                m_step = STEP.STANDBY;
                this.Close();
                return;
            }
            if (m_step == STEP.DISCONNECT)
            {
                // Only after the unit has disconnected does the next device start, so each device
                // gets a fresh connection.
                if (state != MonitorDebugger.STATE.STANDBY)
                    return;
                downloadWaitTimer.Enabled = false;
                m_step = STEP.STANDBY;
                StartNext();
                return;
            }
            // This point is reached only in STEP.DOWNLOAD; the tick waits while the download is
            // still running.
            if (m_pm.DownLoadState)
                return;
            Loader.DOWNLOAD_ENDSTATUS status = m_pm.DownLoad_EndStatus;
            dgvTargets.Rows[m_rows[m_current]].Cells[2].Value = status.ToString();
            // On OK the timer stays on and waits for the disconnect. Any other end status stops
            // the whole run with the timer off.
            if (status == Loader.DOWNLOAD_ENDSTATUS.OK)
            {
                // 一括ダウンロードの正常終了では ProjectManager.CheckLoaderState が接続を切る：切れるのを待つ
                m_step = STEP.DISCONNECT;
            }
            else
            {
                downloadWaitTimer.Enabled = false;
                m_step = STEP.STANDBY;
                lblStatus.Text = status.ToString();
                LockUI(false);
            }
        }

        /// <summary>
        /// During a run, Start and Close are disabled, Stop is enabled, the grid is read-only and
        /// the title-bar buttons are hidden; false reverses all of these.
        /// </summary>
        private void LockUI(bool isLock)
        {
            btnStart.Enabled = !isLock;
            btnClose.Enabled = !isLock;
            btnStop.Enabled = isLock;
            dgvTargets.ReadOnly = isLock;
            this.ControlBox = !isLock;
        }
    }
}
