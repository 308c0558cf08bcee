/*
 * A tool window that shows the alarm history in a grid and a reset-state label. Its buttons become
 * events for an owner to handle: reset raises evh_ResetAlarm, while the update button and each
 * showing of the window raise evh_UpdateList. Closing only hides the window, so the same instance
 * can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NX_Fit_Lib;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 本ウィンドウでは機能がないため、DW_Base_Toolを継承。
    /// </summary>
    public partial class DW_AlarmHistory : DW_Base_Tool
    {
        public DW_AlarmHistory()
        {
            InitializeComponent();
        }

        private void DW_AlarmHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true; // Closeメソッドによるウィンドウの終了を無効にする
            // Hiding keeps the grid rows and the event subscriptions for the next Show.
            this.Hide();
        }
        
        public event EventHandler evh_ResetAlarm;
        public event EventHandler evh_UpdateList;

        #region メソッド
        /// <summary>
        /// リセット状態を示すラベルを設定する。
        /// </summary>
        /// <param name="almStr">ラベルの文字列</param>
        /// <param name="color"></param>
        public void SetAlarmString(String almStr, Color color)
        {
            AlarmLabel.Text = almStr;
            AlarmLabel.BackColor = color;
        }

        /// <summary>
        /// 状態表示リストにアラーム情報を追加する。
        /// </summary>
        /// <param name="almStr">追加したいスタック文字列</param>
        /// <param name="time">発生時間</param>
        /// <param name="unitID">ユニットID</param>
        public void AddAlarmHistory(String almStr, String time, int unitID)
        {
            // The row number is the row count before the add, formatted to at least two digits, so
            // the first row reads "00" and the eleventh "10". AllowUserToAddRows is off, so no
            // blank new-row line is counted.
            AlarmDataGridView.Rows.Add(new object[]{
                (AlarmDataGridView.Rows.Count).ToString("00"),
                time,
                almStr,
                unitID,
            });
        }

        /// <summary>
        /// 情報表示リストのクリアをする。
        /// </summary>
        public void ClearAlarmHistory()
        {
            AlarmDataGridView.Rows.Clear();
        }
        

        #endregion

        #region イベントハンドラ
        /// <summary>
        /// リセットボタンクリック。
        /// </summary>
        private void btn_AlmReset_Click(object sender, EventArgs e)
        {
            if (evh_ResetAlarm != null)
                evh_ResetAlarm(sender, e);
        }

        /// <summary>
        /// リストの再取得ボタンクリックでリストを再取得する。
        /// </summary>
        private void UpdateButton_Click(object sender, EventArgs e)
        {
            if (evh_UpdateList != null)
                evh_UpdateList(sender, e);
        }

        /// <summary>
        /// ヘルプボタンクリック
        /// </summary>
        private void btn_Help_Click(object sender, EventArgs e)
        {
            string path = "Help\\Alarm\\SystemAlarm.htm";
            if (AlarmDataGridView.SelectedCells.Count > 0)
            {
                int row = AlarmDataGridView.SelectedCells[0].RowIndex;
                string almLog = AlarmDataGridView[clm_Name.Index, row].Value.ToString();

                // The prefix check, together with a minimum length of 11, makes sure the four
                // characters from index 7 exist before they are taken as the topic anchor. Other
                // messages open the page without an anchor.
                if (almLog.Length >= 11 && almLog.Substring(0, 8) == "Error 0x")
                {
                    path = path + "#" + almLog.Substring(7, 4);
                }
            }
            // With no cell selected, the general alarm page of the help file opens.
            Help.ShowHelp(null, "Manual\\Help.chm", HelpNavigator.Topic, path);
        }
        private void DW_AlarmHistory_VisibleChanged(object sender, EventArgs e)
        {
            // The list is refreshed only when the window becomes visible, not when it is hidden.
            if (this.Visible && evh_UpdateList != null)
            {
                evh_UpdateList(sender, e);
            }
        }
        #endregion
    }
}
