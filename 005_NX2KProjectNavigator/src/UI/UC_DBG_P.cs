/*
 * Fills both speed-profile combo boxes, defaults the homing direction to minus, and widens the
 * numeric input ranges. Both combos share one handler, which relabels the acceleration input by
 * whether time or rate is selected.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class UC_DBG_P : UserControl
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public UC_DBG_P()
        {
            InitializeComponent();

            // 表示項目名
            this.cmbSpeedMode.Items.Add(Msg.直線);
            this.cmbSpeedMode.Items.Add(Msg.S字);
            this.cmbSpeedConfMode.Items.Add(Msg.時間);
            this.cmbSpeedConfMode.Items.Add(Msg.レート);

            this.radReturnORGNMinus.Checked = true;

            // These run after InitializeComponent, so they replace the designer's minimum of 0.
            // The three speed and time inputs accept -1; the increment and location inputs take
            // the full int range.
            this.txtInitSpeed.MaxVal = 2147483647;
            this.txtInitSpeed.MinVal = -1;
            this.txtSpeed.MaxVal = 2147483647;
            this.txtSpeed.MinVal = -1;
            this.txtSpeedTime.MaxVal = 2147483647;
            this.txtSpeedTime.MinVal = -1;
            this.txtINCValue.MaxVal = 2147483647;
            this.txtINCValue.MinVal = -2147483648;
            this.txtLoc.MaxVal = 2147483647;
            this.txtLoc.MinVal = -2147483648;
        }

        //---------------------
        // 各コントローライベント
        //---------------------
        private void cmbSpeedMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the displayed text against Msg, so any other text shows the rate label.
            if (this.cmbSpeedConfMode.Text == Msg.時間)
            {
                this.lblSpeedTime.Text = Msg.加減速時間 + "[msec]";
            }
            else
            {
                this.lblSpeedTime.Text = Msg.加減速レート + "[mm/sec^2]";
            }
        }

        /// <summary>
        /// Changing a constant here changes both the combo item and the handler's comparison.
        /// </summary>
        private static class Msg
        {
            public const string 直線 = "直線";
            public const string S字 = "S字";
            public const string 時間 = "時間";
            public const string レート = "レート";
            public const string 加減速時間 = "加減速時間";
            public const string 加減速レート = "加減速レート";
        }
    }
}
