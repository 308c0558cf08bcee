/*
 * A dialog writes a date and time to a unit, or reads it back, through ProjectManager, passing the
 * value as the twelve yyMMddHHmmss digits held in a double. A transfer starts with StartSetDate or
 * StartGetDate, which must return 1. The dialog then locks its set, get and close buttons and
 * polls with a 100 ms timer until the matching step on ProjectManager is back at STANDBY. A
 * finished read is taken from ProjectManager.Date, turned back into a DateTime and shown in the
 * two pickers.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ユニットの日時設定。日時は yyMMddHHmmss を10進に詰めた値（例 250131235959）でやり取りする。
    /// </summary>
    public class Frm_SetDate : Form
    {
        /// <summary>
        /// The value has only a two-digit year, so reading it back depends on how the invariant
        /// culture maps yy to a full year.
        /// </summary>
        private const string DATE_FORMAT = "yyMMddHHmmss";

        private ProjectManager m_pm = null;
        private DateTimePicker dtpDate;
        private DateTimePicker dtpTime;
        private Button btnNow;
        private Button btnSet;
        private Button btnGet;
        private Button btnClose;
        private TextBox txtStatus;
        /// <summary>
        /// Both timers resolve to the System.Windows.Forms timer, so Tick runs on the UI thread and
        /// may update controls directly.
        /// </summary>
        private Timer SetWaitTimer;
        private Timer GetWaitTimer;

        public Frm_SetDate(ref ProjectManager pm)
        {
            m_pm = pm;

            this.Text = "日時設定";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;
            this.ClientSize = new Size(360, 120);

            dtpDate = new DateTimePicker();
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "yyyy/MM/dd";
            dtpDate.SetBounds(12, 14, 120, 22);
            dtpTime = new DateTimePicker();
            dtpTime.Format = DateTimePickerFormat.Custom;
            dtpTime.CustomFormat = "HH:mm:ss";
            dtpTime.ShowUpDown = true;
            dtpTime.SetBounds(140, 14, 100, 22);
            btnNow = NewButton("現在時刻", 248, 12);
            // Both pickers get the full current DateTime, and each one shows only its date part or
            // its time part.
            btnNow.Click += (s, e) => { dtpDate.Value = DateTime.Now; dtpTime.Value = DateTime.Now; };

            btnSet = NewButton("書込", 12, 50);
            btnSet.Click += btnSet_Click;
            btnGet = NewButton("読込", 112, 50);
            btnGet.Click += btnGet_Click;
            btnClose = NewButton("閉じる", 248, 50);
            btnClose.Click += (s, e) => this.Close();

            txtStatus = new TextBox();
            txtStatus.ReadOnly = true;
            txtStatus.SetBounds(12, 88, 336, 22);
            txtStatus.Text = "Ready";

            this.Controls.AddRange(new Control[] { dtpDate, dtpTime, btnNow, btnSet, btnGet, btnClose, txtStatus });

            SetWaitTimer = new Timer();
            SetWaitTimer.Interval = 100;
            SetWaitTimer.Tick += SetWaitTimer_Tick;
            GetWaitTimer = new Timer();
            GetWaitTimer.Interval = 100;
            GetWaitTimer.Tick += GetWaitTimer_Tick;
        }

        private Button NewButton(string text, int x, int y)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.SetBounds(x, y, 96, 26);
            return btn;
        }

        /// <summary>
        /// Only set, get and close are locked, so the pickers and the current-time button stay
        /// usable while a transfer is pending.
        /// </summary>
        private void LockUI(bool isLock)
        {
            btnSet.Enabled = !isLock;
            btnGet.Enabled = !isLock;
            btnClose.Enabled = !isLock;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Each picker holds a full DateTime, so the date of one is joined to the time of day
            // of the other; 2025/01/31 and 23:59:59 give that moment.
            DateTime d = dtpDate.Value.Date + dtpTime.Value.TimeOfDay;
            // The yyMMddHHmmss text is read back as a number, so 2025/01/31 23:59:59 becomes
            // 250131235959; the invariant culture keeps both the formatting and the parsing
            // independent of the user's locale.
            double date = double.Parse(d.ToString(DATE_FORMAT, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            // Any return other than 1 means the write was not started, so no timer runs and only
            // Error is shown.
            if (m_pm.StartSetDate(date) == 1)
            {
                txtStatus.Text = "Sending...";
                LockUI(true);
                SetWaitTimer.Enabled = true;
            }
            else
            {
                txtStatus.Text = "Error";
            }
        }

        private void SetWaitTimer_Tick(object sender, EventArgs e)
        {
            // The timer keeps ticking every 100 ms until the set step returns to STANDBY, and the
            // shown code sets no timeout.
            if (m_pm.StepSetDate == Loader.STEP_SET_DATE.STANDBY)
            {
                SetWaitTimer.Enabled = false;
                LockUI(false);
                txtStatus.Text = "Ready";
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // Without a connection there is no unit list to ask.
            if ((m_pm.UnitInfo_Real != null) && (m_pm.StartGetDate() == 1))
            {
                txtStatus.Text = "Loading...";
                LockUI(true);
                GetWaitTimer.Enabled = true;
            }
            else
            {
                txtStatus.Text = "Error";
            }
        }

        private void GetWaitTimer_Tick(object sender, EventArgs e)
        {
            // The handler returns at once on every tick while the read is still running.
            if (m_pm.StepGetDate != Loader.STEP_GET_DATE.STANDBY)
                return;
            GetWaitTimer.Enabled = false;
            LockUI(false);
            DateTime d;
            // Date is cut to a whole number and padded to twelve digits, so 10203040506 becomes
            // 010203040506, which parses as 2001/02/03 04:05:06.
            string s = ((long)m_pm.Date).ToString("000000000000");
            // The parse needs exactly twelve digits in this order. A month of 13, or a value
            // longer than twelve digits, fails, and the raw string is shown instead.
            if (DateTime.TryParseExact(s, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                // Both pickers get the same DateTime, and each shows only its own part.
                dtpDate.Value = d;
                dtpTime.Value = d;
                txtStatus.Text = "Ready";
            }
            else
            {
                txtStatus.Text = "Error : " + s;
            }
        }
    }
}
