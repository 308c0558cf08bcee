/*
 * A unit-state window: two caption and value rows for the run state and the alarm, plus a button
 * row. The owner sets each value label's text and colour; the buttons raise evh_ResetAlarm and
 * evh_ShowAlarmHistory. Closing hides the window and raises evh_Closeing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ユニット状態モニタ。ユニットの運転状態とアラーム状態を表示し、アラーム履歴の表示・アラームリセットを要求する。
    /// </summary>
    public class DW_UnitStateMonitor : DW_Base_Tool
    {
        /// <summary>
        /// Window title, captions and button texts.
        /// </summary>
        private static class Msg
        {
            public const string ユニット状態 = "ユニット状態";
            public const string 運転状態 = "運転状態";
            public const string アラーム = "アラーム";
            public const string アラーム履歴 = "アラーム履歴";
            public const string リセット = "リセット";
        }

        /// <summary>アラーム履歴の表示要求</summary>
        public event EventHandler evh_ShowAlarmHistory;
        /// <summary>アラームリセット要求</summary>
        public event EventHandler evh_ResetAlarm;
        /// <summary>ウィンドウを閉じた（非表示にした）</summary>
        public event EventHandler evh_Closeing;

        private CC_lblCaption lblStateCaption;
        private CC_lblCaption lblAlarmCaption;
        /// <summary>
        /// The value labels are filled only through SetUnitStateString and SetAlarmString, and they
        /// stay empty until one is called.
        /// </summary>
        private Label UnitStateLabel;
        private Label AlarmLabel;
        private Button btn_AlarmHistory;
        private Button btn_AlmReset;

        public DW_UnitStateMonitor()
        {
            this.Text = Msg.ユニット状態;
            this.TabText = Msg.ユニット状態;
            this.ClientSize = new Size(330, 110);

            // Two columns (a fixed 90 px caption column and a value column taking the rest) and
            // three fixed rows of 30, 30 and 36 px.
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.Dock = DockStyle.Fill;
            tlp.ColumnCount = 2;
            tlp.RowCount = 3;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 36));
            tlp.Padding = new Padding(4);

            lblStateCaption = new CC_lblCaption();
            lblStateCaption.Text = Msg.運転状態;
            lblStateCaption.Dock = DockStyle.Fill;
            lblAlarmCaption = new CC_lblCaption();
            lblAlarmCaption.Text = Msg.アラーム;
            lblAlarmCaption.Dock = DockStyle.Fill;

            UnitStateLabel = NewStateLabel();
            AlarmLabel = NewStateLabel();

            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Fill;
            // RightToLeft puts the first added button, Reset, at the right edge and the history
            // button to its left.
            flp.FlowDirection = FlowDirection.RightToLeft;
            btn_AlmReset = new Button();
            btn_AlmReset.Text = Msg.リセット;
            btn_AlmReset.Size = new Size(90, 28);
            // These two events pass the clicked button as sender, while evh_Closeing passes the
            // window itself.
            btn_AlmReset.Click += (s, e) => { if (evh_ResetAlarm != null) evh_ResetAlarm(s, e); };
            btn_AlarmHistory = new Button();
            btn_AlarmHistory.Text = Msg.アラーム履歴;
            btn_AlarmHistory.Size = new Size(110, 28);
            btn_AlarmHistory.Click += (s, e) => { if (evh_ShowAlarmHistory != null) evh_ShowAlarmHistory(s, e); };
            flp.Controls.Add(btn_AlmReset);
            flp.Controls.Add(btn_AlarmHistory);

            tlp.Controls.Add(lblStateCaption, 0, 0);
            tlp.Controls.Add(UnitStateLabel, 1, 0);
            tlp.Controls.Add(lblAlarmCaption, 0, 1);
            tlp.Controls.Add(AlarmLabel, 1, 1);
            // The button row spans both columns, so the buttons align with the right edge of the
            // value column.
            tlp.Controls.Add(flp, 0, 2);
            tlp.SetColumnSpan(flp, 2);
            this.Controls.Add(tlp);

            this.FormClosing += new FormClosingEventHandler(this.DW_UnitStateMonitor_FormClosing);
        }

        /// <summary>
        /// Value labels use the bold font, centred text and a border, and fill their cell apart
        /// from a 1 px margin.
        /// </summary>
        private static Label NewStateLabel()
        {
            Label lbl = new Label();
            lbl.Dock = DockStyle.Fill;
            lbl.Font = UISettings.FONT_M_B;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.BorderStyle = BorderStyle.FixedSingle;
            lbl.Margin = new Padding(1);
            return lbl;
        }

        /// <summary>
        /// 運転状態を示すラベルを設定する。
        /// </summary>
        public void SetUnitStateString(string stateStr, Color color)
        {
            // The text and the background colour are set together, so each call replaces both.
            UnitStateLabel.Text = stateStr;
            UnitStateLabel.BackColor = color;
        }

        /// <summary>
        /// アラーム状態を示すラベルを設定する。
        /// </summary>
        public void SetAlarmString(string almStr, Color color)
        {
            AlarmLabel.Text = almStr;
            AlarmLabel.BackColor = color;
        }

        /// <summary>
        /// Closing only hides the window, as DW_AlarmHistory does; the owner is told so it can
        /// hide the alarm history too.
        /// </summary>
        private void DW_UnitStateMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling and hiding keeps the instance and its event subscriptions for the next
            // time it is shown.
            e.Cancel = true;
            this.Hide();
            if (evh_Closeing != null)
                evh_Closeing(this, EventArgs.Empty);
        }
    }
}
