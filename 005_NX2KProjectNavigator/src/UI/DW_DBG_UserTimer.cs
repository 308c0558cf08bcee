/*
 * Shows a grid where the user picks user timers by name and watches their values. The constructor
 * fills the name combo column from the given timer list. It then replays the project manager's
 * saved monitor list into the grid through edit sessions, and each combo selection registers a
 * name with AddMoniInfo_UT. A WinForms timer then polls GetMoniInfo_UT for every named row.
 * Removing rows deregisters their names, and closing the form saves the remaining names back to
 * MoniList.UT before deregistering them.
 */
using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
	public partial class DW_DBG_UserTimer : DW_Base
    {
        public UserTimerList userTimerList
        {
            get
            {
                return m_userTimer;
            }
        }

        public DW_DBG_UserTimer(UserTimerList utl, ref ProjectManager prjMngr)
        {
            InitializeComponent();

            this.Text      = DW_DBG_UserTimer.Msg.ユーザタイマー;
            m_userTimer     = utl;
            m_prjManager    = prjMngr;
            dgvcTimerName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

            // Only timers with a non-empty name are offered as choices.
            foreach (var key in utl.UtList.Keys)
            {
                if((utl.UtList[key].Name != null) && (utl.UtList[key].Name != ""))
                {
                    dgvcTimerName.Items.Add(utl.UtList[key].Name);
                }
            }

            // While the flag is on, dgvUT_EditingControlShowing selects the saved name in each
            // opened editor. The loop opens and commits one edit per saved entry on the name cell
            // of the current target row, and reads the entry count once before it starts.
            m_moniListInitFlag         = true;      // 監視リスト初期化フラグON
            m_moniListInit_DGVRowIndex = 0;
            for (int i = m_prjManager.MoniList.UT.Count, j = 0; j < i; j++)
            {
                m_moniListInit_Index = j;            // 監視リスト初期化ポインタ
                dgvUT.Focus();
                // The target row only advances when the saved name matches a combo item, so an
                // entry with no match leaves the next entry on the same row.
                dgvUT.CurrentCell = dgvUT[(int)eUtDgvColInd.Name, m_moniListInit_DGVRowIndex];
                dgvUT.BeginEdit(false);
                dgvUT.EndEdit();
            }
            m_moniListInitFlag = false;              // 監視リスト初期化フラグOFF
            DispTimer.Enabled  = true;              // 変数監視タイマ有効化
        }

        private UserTimerList m_userTimer;
        /// <summary>
        /// Row under the last right click, or -1 when the column header was clicked.
        /// </summary>
        private int m_selRowIndex;
        private ProjectManager m_prjManager;         // プロジェクトマネージャ
        private bool m_moniListInitFlag;             // 監視リスト初期化フラグ
        private int m_moniListInit_Index;            // 監視リスト初期化配列番号
        private int m_moniListInit_DGVRowIndex;      // 監視リスト初期化DGV行番号

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvUT_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cmsUserTimer.Show(System.Windows.Forms.Control.MousePosition);                
                m_selRowIndex = e.RowIndex;
            }
        }

        private void DelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Header clicks and the new-row placeholder are skipped, because the placeholder holds
            // no timer and can't be removed.
            if ((m_selRowIndex >= 0) && (m_selRowIndex != dgvUT.NewRowIndex))
            {
                m_prjManager.DelMoniInfo_UT((string)dgvUT.Rows[m_selRowIndex].Cells[(int)eUtDgvColInd.Name].Value);
                dgvUT.Rows.RemoveAt(m_selRowIndex);
            }
        }

        private void dgvUT_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;
                DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)e.Control;

                // The editing control is reused across edits, so removing the handler before
                // adding it keeps exactly one subscription.
                cb.SelectedIndexChanged -= new EventHandler(dataGrid_ComboBoxSelectedChanged);
                cb.SelectedIndexChanged += new EventHandler(dataGrid_ComboBoxSelectedChanged);

                if (m_moniListInitFlag)
                {
                    for (int i = cb.Items.Count, j = 0; j < i; j++)
                    {
                        if (m_prjManager.MoniList.UT[m_moniListInit_Index] == cb.Items[j].ToString())
                        {
                            m_moniListInit_DGVRowIndex++;
                            // Setting SelectedIndex raises SelectedIndexChanged, which registers
                            // the name through dataGrid_ComboBoxSelectedChanged just as a user
                            // pick would.
                            cb.SelectedIndex = j;
                            break;
                        }
                    }
                }
            }
        }

        private void dataGrid_ComboBoxSelectedChanged(Object sender, EventArgs e)
        {
            string timer_name = ((DataGridViewComboBoxEditingControl)sender).Text;
            if ((timer_name != null) && (timer_name != ""))
            {
                m_prjManager.AddMoniInfo_UT(timer_name);
            }
        }

        private void DispTimer_Tick(object sender, EventArgs e)
        {
            int i;
            // value is filled by reference for each named row and written to its value column;
            // rows with no name are left as they are.
            double value = 0;

            for (i = 0; i < dgvUT.RowCount; i++)
            {
                string varName = (string)dgvUT.Rows[i].Cells[(int)eUtDgvColInd.Name].Value;
                if ((varName != null) && (varName != ""))
                {
                    m_prjManager.GetMoniInfo_UT(varName, ref value);
                    dgvUT.Rows[i].Cells[(int)eUtDgvColInd.Value].Value = value;
                }
            }
        }

        private void DW_DBG_UserTimer_FormClosing(object sender, FormClosingEventArgs e)
        {
			int i;
            int cnt = dgvUT.Rows.Count;
            // The list is rebuilt from the grid so the next dialog replays the same names in row
            // order; rows whose name cell is null are skipped.
            m_prjManager.MoniList.UT.Clear();

            for (i = 0; i < cnt; i++)
            {
                if(dgvUT.Rows[i].Cells[(int)eUtDgvColInd.Name].Value != null)
                {
                    string varName = dgvUT.Rows[i].Cells[(int)eUtDgvColInd.Name].Value.ToString();
                    m_prjManager.MoniList.UT.Add(varName);
                }
            }

            // The last row is the new-row placeholder, so only data rows are deregistered, while
            // their names stay saved in MoniList.UT.
            for (i = 0; i < (dgvUT.Rows.Count - 1); i++)
            {
                if (dgvUT.Rows[i].Cells[(int)eUtDgvColInd.Name].Value != null)
                {
                    string varName = (string)dgvUT.Rows[i].Cells[(int)eUtDgvColInd.Name].Value;
                    m_prjManager.DelMoniInfo_UT(varName);
                }
            }
        }

        private void DelAllTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Row 0 is removed until only the placeholder remains; with three timers Count goes 4,
            // 3, 2, 1, so three names are deregistered.
            while(1 < dgvUT.Rows.Count)
            {
                if (dgvUT.Rows[0].Cells[(int)eUtDgvColInd.Name].Value != null)
                {
                    m_prjManager.DelMoniInfo_UT((string)dgvUT.Rows[0].Cells[(int)eUtDgvColInd.Name].Value);
                }
                dgvUT.Rows.RemoveAt(0);
            }
        }

        /// <summary>
        /// Values match the order of the columns added to dgvUT: name at 0, value at 1.
        /// </summary>
        private enum eUtDgvColInd { Name, Value }

        private static class Msg
        {
            public const string ユーザタイマー = "ユーザタイマー";
        }

    }
}
