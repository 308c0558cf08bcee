/*
 * A task monitor. A 200 ms timer asks ProjectManager for task names, kinds, states and flow
 * numbers and refreshes a read-only grid. The row count follows the longer of the name list and
 * the state list. Double-clicking a row passes its task name to SendMessageToEditor_B, and the
 * timer is stopped when the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// タスク情報モニタ。接続中のユニットから受信したタスク状態（READY/BUSY）とフロー番号を一覧表示する。
    /// 行のダブルクリックでそのタスクをエディタで開く。
    /// </summary>
    public class DW_DBG_TaskInfo : DW_Base
    {
        /// <summary>
        /// Window title and column header texts.
        /// </summary>
        private static class Msg
        {
            public const string タスク情報 = "タスク情報";
            public const string No = "No";
            public const string タスク名 = "タスク名";
            public const string 種別 = "種別";
            public const string 状態 = "状態";
            public const string フロー番号 = "フロー番号";
        }

        private ProjectManager m_pm;
        private DataGridView dgvTask;
        private Timer DispTimer;

        /// <summary>
        /// The reference is stored, so the window reads whatever that ProjectManager holds on each
        /// tick.
        /// </summary>
        public DW_DBG_TaskInfo(ref ProjectManager pm)
        {
            m_pm = pm;
            this.Text = Msg.タスク情報;
            this.TabText = Msg.タスク情報;
            this.ClientSize = new Size(420, 300);

            dgvTask = new DataGridView();
            dgvTask.Dock = DockStyle.Fill;
            // The grid is for display only: no editing, and no rows added or deleted by the user.
            dgvTask.ReadOnly = true;
            dgvTask.AllowUserToAddRows = false;
            dgvTask.AllowUserToDeleteRows = false;
            dgvTask.RowHeadersVisible = false;
            dgvTask.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTask.BackgroundColor = Color.White;
            dgvTask.Columns.Add("No", Msg.No);
            dgvTask.Columns.Add("Name", Msg.タスク名);
            dgvTask.Columns.Add("Kind", Msg.種別);
            dgvTask.Columns.Add("State", Msg.状態);
            dgvTask.Columns.Add("FlowID", Msg.フロー番号);
            dgvTask.Columns[0].Width = 40;
            // The name column takes the remaining width, and the number column is fixed at 40 px.
            dgvTask.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvTask.CellDoubleClick += dgvTask_CellDoubleClick;
            this.Controls.Add(dgvTask);

            DispTimer = new Timer();
            DispTimer.Interval = 200;
            DispTimer.Tick += DispTimer_Tick;
            DispTimer.Enabled = true;
            // Disabling the timer on close stops further Tick calls into ProjectManager.
            this.FormClosed += (s, e) => DispTimer.Enabled = false;
        }

        /// <summary>
        /// Names and kinds come from the loaded flow task data, states and flow numbers from the
        /// last monitor reply; a task without a reply yet shows no state.
        /// </summary>
        private void DispTimer_Tick(object sender, EventArgs e)
        {
            string[] names = m_pm.GetTaskName();
            int[] kinds = m_pm.GetTaskKind();
            byte[] state = null;
            int[] flowID = null;
            // Both arrays start as null; the code below treats a null state as "no reply yet".
            m_pm.GetTaskStateInfo(ref state, ref flowID);

            // Example: 3 names and 5 states give 5 rows; rows 4 and 5 show a state but an empty
            // name and kind.
            int count = (names != null) ? names.Length : 0;
            if (state != null)
                count = Math.Max(count, state.Length);
            // Rows are added or removed only at the end, so existing rows keep their cells between
            // ticks.
            while (dgvTask.Rows.Count < count)
                dgvTask.Rows.Add();
            while (dgvTask.Rows.Count > count)
                dgvTask.Rows.RemoveAt(dgvTask.Rows.Count - 1);

            for (int i = 0; i < count; i++)
            {
                DataGridViewRow row = dgvTask.Rows[i];
                SetCell(row, 0, (i + 1).ToString());
                SetCell(row, 1, (names != null && i < names.Length) ? names[i] : string.Empty);
                SetCell(row, 2, (kinds != null && i < kinds.Length) ? kinds[i].ToString() : string.Empty);
                if (state != null && i < state.Length)
                {
                    // State 0 shows READY on white; any other value shows BUSY on lime.
                    SetCell(row, 3, state[i] == 0 ? "READY" : "BUSY");
                    // flowID is indexed within the bounds of state, so it must be at least as long
                    // as state.
                    SetCell(row, 4, flowID[i].ToString());
                    row.Cells[3].Style.BackColor = (state[i] == 0) ? Color.White : Color.Lime;
                }
                else
                {
                    SetCell(row, 3, string.Empty);
                    SetCell(row, 4, string.Empty);
                }
            }
        }

        /// <summary>
        /// A cell is written only when its text differs, so an unchanged grid is not repainted
        /// every 200 ms.
        /// </summary>
        private static void SetCell(DataGridViewRow row, int col, string text)
        {
            if (!text.Equals(row.Cells[col].Value))
                row.Cells[col].Value = text;
        }

        private void dgvTask_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a header cell gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0)
                return;
            string name = Convert.ToString(dgvTask.Rows[e.RowIndex].Cells[1].Value);
            // Rows that have a state but no loaded name send nothing to the editor.
            if (name != string.Empty)
                m_pm.SendMessageToEditor_B(name);
        }
    }
}
