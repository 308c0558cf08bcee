/*
 * Shows a grid where each row names an entry, either picked or typed in the combo column as
 * "[address]name" or as a bare address, and a timer fills the second column with that entry's
 * current value from the ProjectManager. Combo input reaches m_comboboxEditingStr from
 * EditingControlShowing, the Enter handler or CellValidating. CellEndEdit resolves that text
 * through USMInputCheck, registers the result with AddMoniInfo_USM and keeps a blank row at the
 * bottom. Leaving the value text box writes the typed value back with ManuOpe_USM_WriteVal. On
 * close, the rows' addresses go into MoniList.USM, and the next constructor replays them through
 * the same edit path.
 */
using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_DBG_UserStringMemory : DW_Base
    {
        /// <summary>
        /// Entries keyed by id; only their Address and Name are read, to build the combo items.
        /// </summary>
        UserStringMemoryList m_userStrMemory;
        /// <summary>
        /// Row under the last right click, read by the single-row delete item; it is -1 when the
        /// click was on a header.
        /// </summary>
        int m_selRowIndex;
        /// <summary>
        /// Editing control last shown for the combo column; USMInputCheck clears its items, so
        /// dgvUSM_EditingControlShowing must have set it before that method runs.
        /// </summary>
        DataGridViewComboBoxEditingControl m_dataGridViewComboBox;
        /// <summary>
        /// True after Enter has committed typed text, so CellValidating then prefers the cell value
        /// over the editor text; a selection change or the end of the constructor resets it.
        /// </summary>
        bool m_comboboxStrEdited = false;
        ProjectManager m_prjManager;
        /// <summary>
        /// Column-0 name of the row last clicked or last committed; CellEndEdit compares against it
        /// before appending a blank row.
        /// </summary>
        string m_lastUsmName;
        /// <summary>
        /// While true the constructor is replaying saved addresses, and m_moniListInit_Index picks
        /// the address whose text EditingControlShowing loads.
        /// </summary>
        bool m_moniListInitFlag;
        int m_moniListInit_Index;
        /// <summary>
        /// Text handed to CellEndEdit for resolution; set during replay by EditingControlShowing,
        /// or by the Enter handler or CellValidating, and emptied after each CellEndEdit.
        /// </summary>
        private string m_comboboxEditingStr = "";
        private string m_previewKeyDownStr = "";
        public DW_DBG_UserStringMemory(UserStringMemoryList uml, ref ProjectManager prjMngr)
        {
            InitializeComponent();
            this.Text = " " + Msg.ユーザ文字列メモリ;
            
			m_userStrMemory = uml;
            m_prjManager = prjMngr;
            dgvcMemoryName.FlatStyle = FlatStyle.Popup;
            
            foreach (uint id in uml.Keys)
            {
                // Entries with an empty name get no item; typing an address still works and yields
                // a bare item such as "[0000042]".
                if (m_userStrMemory[id].Name != "")
                {
                    // The address is padded to seven digits, so address 42 named "ABC" becomes
                    // "[0000042]ABC", the form that USMInputCheck splits and FormClosing parses
                    // back.
                    dgvcMemoryName.Items.Add
                        ("[" + m_userStrMemory[id].Address.ToString("0000000") + "]" + m_userStrMemory[id].Name);
                }
            }
            // AllowUserToAddRows is off, so this manually added row serves as the blank input row
            // that CellEndEdit keeps at the bottom.
            dgvUSM.Rows.Add();
            // The form's BindingContext is made before the replay: made by the first combo cell under Mono, it
            // rebinds the grid, which ends the edit begun below before its editing control is shown.
            this.BindingContext = new BindingContext();
            // Each saved address is replayed as a begin/end edit on the last row:
            // EditingControlShowing loads its text, CellValidating leaves it alone because of the
            // flag, and CellEndEdit resolves it and fills the row. For example, saved 42 gives the
            // text "42", which resolves to "[0000042]ABC" if that item exists.
            m_moniListInitFlag = true;
            for (int i = 0, n = m_prjManager.MoniList.USM.Count; i < n; i++)
            {
                m_moniListInit_Index = i;
                dgvUSM.Focus();
                // When the previous pass appended a row, Rows.Count - 1 now points at that new
                // blank row; when the text resolved to nothing, the same row is reused.
                dgvUSM.CurrentCell = dgvUSM[0, dgvUSM.Rows.Count - 1];

                dgvUSM.BeginEdit(false);
                dgvUSM.EndEdit();
            }
            m_moniListInitFlag = false;
            // Cleared so that the first user edit starts from the editor text and not from a
            // leftover Enter flag.
            m_comboboxStrEdited = false;
            // Refreshing starts only after the replayed rows exist.
            DispTimer.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A right click opens the delete menu at the cursor and remembers the row; any click on a
        /// data row records its name for CellEndEdit's row-adding check.
        /// </summary>
        private void dgvUSM_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cmsUserMemory.Show(Control.MousePosition);
                m_selRowIndex = e.RowIndex;
            }

            if( 0 <= e.RowIndex )
            {
                m_lastUsmName = (string)dgvUSM.Rows[e.RowIndex].Cells[0].Value;
            }
            
        }

        private void DelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last row is the blank input row and is never deleted here; the row's name is
            // unregistered before the row is removed.
            if ((0 <= m_selRowIndex) && (m_selRowIndex != (dgvUSM.Rows.Count -1)) && (dgvUSM.Rows[m_selRowIndex].Cells[0].Value != null))
            {
                m_prjManager.DelMoniInfo_USM(dgvUSM.Rows[m_selRowIndex].Cells[0].Value.ToString());
                dgvUSM.Rows.RemoveAt(m_selRowIndex);
            }
        }

        /// <summary>
        /// The grid reuses its editing controls, so handlers are removed before they are added,
        /// keeping one subscription per control.
        /// </summary>
        private void dgvUSM_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView g_Dgv = (DataGridView)sender;
                m_dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                m_dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGrid_ComboBoxSelectedChanged);
                m_dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGrid_ComboBoxSelectedChanged);
                m_dataGridViewComboBox.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGrid_PreviewKeyDown);
                m_dataGridViewComboBox.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGrid_PreviewKeyDown);
                // DropDown lets the user type an address or a name instead of only picking from
                // the list.
                m_dataGridViewComboBox.DropDownStyle = ComboBoxStyle.DropDown;

                // During replay the saved address becomes the pending text that CellEndEdit
                // resolves.
                if (m_moniListInitFlag)
                {
                    m_comboboxEditingStr = m_prjManager.MoniList.USM[m_moniListInit_Index].ToString();
                }
            }
            else if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // The value column's text box gets a Leave handler, so a typed value is written
                // when focus leaves it.
                DataGridView g_Dgv = (DataGridView)sender;
                DataGridViewTextBoxEditingControl g_Ctrl = (DataGridViewTextBoxEditingControl)e.Control;
                g_Ctrl.Leave -= new EventHandler(dataGrid_TextBoxLeave);   //Leave event of textbox
                g_Ctrl.Leave += new EventHandler(dataGrid_TextBoxLeave);   //Leave event of textbox
            }
        }

        /// <summary>
        /// Picking from the list makes the editor text the source again, instead of a value set by
        /// an earlier Enter.
        /// </summary>
        void dataGrid_ComboBoxSelectedChanged(object sender, EventArgs e)
        {
            m_comboboxStrEdited = false;
        }

        /// <summary>
        /// Enter resolves the typed text at once, stores the result both in the selected cell and
        /// as pending text, and marks it edited so that CellValidating keeps the cell value.
        /// </summary>
        void dataGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_previewKeyDownStr = ((DataGridViewComboBoxEditingControl)sender).Text;

                // Empty text leaves the cell and the pending text unchanged. Setting Sorted to
                // true and then to false sorts the list once with the typed text included, and
                // later additions are appended unsorted.
                if (m_previewKeyDownStr != "")
                {
                    ((DataGridViewComboBoxEditingControl)sender).Items.Add(m_previewKeyDownStr);
                    ((DataGridViewComboBoxEditingControl)sender).Sorted = true;
                    ((DataGridViewComboBoxEditingControl)sender).Sorted = false;
                    // The selected cell is taken as the cell being edited; USMInputCheck rebuilds
                    // its item list, not the editor's.
                    DataGridViewComboBoxCell g_Cbc = (DataGridViewComboBoxCell)((DataGridViewComboBoxEditingControl)sender).EditingControlDataGridView.SelectedCells[0];

                    string inputStr = USMInputCheck(m_previewKeyDownStr, ref g_Cbc);
                    ((DataGridViewComboBoxEditingControl)sender).EditingControlDataGridView.SelectedCells[0].Value = inputStr;

                    m_comboboxEditingStr = inputStr;
                    m_comboboxStrEdited = true;
                }
            }
        }

        void dataGrid_TextBoxLeave(object sender, EventArgs e)
        {
            // Nothing is written for a row with no name in column 0; an empty value cell is
            // written as an empty string.
            if (dgvUSM.Rows[((DataGridViewTextBoxEditingControl)sender).EditingControlRowIndex].Cells[0].Value != null)
            {
                string regstr = dgvUSM.Rows[((DataGridViewTextBoxEditingControl)sender).EditingControlRowIndex].Cells[0].Value.ToString();
                string inputStr = "";
                if (dgvUSM.Rows[((DataGridViewTextBoxEditingControl)sender).EditingControlRowIndex].Cells[1].Value != null)
                {
                    inputStr = dgvUSM.Rows[((DataGridViewTextBoxEditingControl)sender).EditingControlRowIndex].Cells[1].Value.ToString();
                }

                // メモリモニタの固定アドレスはenterキー後に別行に移動しないため、テキストボックスから抜けたタイミングで登録を行う。
                if (regstr == null || regstr == "")
                {
                }
                else
                {
                    m_prjManager.ManuOpe_USM_WriteVal(regstr, inputStr);
                }
            }
        }

        /// <summary>
        /// Each tick refreshes column 1 of every named row with the text GetMoniInfo_USM gives for
        /// that name; rows with no name, such as the blank bottom row, are skipped.
        /// </summary>
        private void DispTimer_Tick(object sender, EventArgs e)
        {
            string disp_val = "";
            for (int rows = 0; rows < dgvUSM.RowCount; rows++)
            {
                string regstr = (string)dgvUSM.Rows[rows].Cells[0].Value;
                if (!string.IsNullOrEmpty(regstr))
                {
                    m_prjManager.GetMoniInfo_USM(regstr, ref disp_val);
                    dgvUSM.Rows[rows].Cells[1].Value = disp_val;
                }
            }
        }

        /// <summary>
        /// Saves the rows as addresses, then unregisters the named rows.
        /// </summary>
        private void DW_DBG_UserMemory_FormClosing(object sender, FormClosingEventArgs e)
        {
            int sz = dgvUSM.Rows.Count;
            // The saved list is rebuilt from scratch, so rows deleted in this window drop out of
            // it.
            m_prjManager.MoniList.USM.Clear();

            for (int i = 0; i < sz; i++)
            {
                if (dgvUSM.Rows[i].Cells[0].Value != null)
                {
                    string tmp = dgvUSM.Rows[i].Cells[0].Value.ToString();
                    // Only the text between the first '[' and the first ']' is kept, so
                    // "[0000042]ABC" gives "0000042", which parses as 42. Values lacking either
                    // bracket, or with a non-numeric address, are not saved.
                    if (tmp.IndexOf('[') >= 0 && tmp.IndexOf(']') >= 0)
                    {
                        tmp = tmp.Substring(tmp.IndexOf('[') + 1, tmp.IndexOf(']') - tmp.IndexOf('[') - 1);
                        int addr;
                        bool ret = int.TryParse(tmp, out addr);
                        if (ret)
                        {
                            m_prjManager.MoniList.USM.Add(addr);
                        }
                    }
                }
            }

            // The loop stops before the last row, which is the blank input row when one is kept.
            for( int i = 0; i < dgvUSM.Rows.Count -1; i++)
            {
                string name = (string)dgvUSM.Rows[i].Cells[0].Value;
                if(!string.IsNullOrEmpty(name))
                {
                    m_prjManager.DelMoniInfo_USM(name);
                }
            }
        }

        /// <summary>
        /// Chooses the pending text for a combo cell. After Enter, the cell's non-empty value wins;
        /// otherwise the non-empty editor text is used; otherwise the empty string, which
        /// CellEndEdit resolves to no entry.
        /// </summary>
        private void dgvUSM_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView g_Dgv = (DataGridView)sender;
            // During the constructor's replay the text is the saved address set by EditingControlShowing; EndEdit
            // validates the cell under Mono, whose empty editor text would replace it.
            if (g_Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell && !m_moniListInitFlag)
            {
                DataGridViewComboBoxCell g_Cbc = (DataGridViewComboBoxCell)g_Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string inputStr = "";
                if (m_comboboxStrEdited && (g_Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null) && (g_Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != ""))
                {
                    inputStr = g_Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
                else if (e.FormattedValue.ToString() != "")
                {
                    inputStr = e.FormattedValue.ToString();
                }
                
                m_comboboxEditingStr = inputStr;
            }
        }

        /// <summary>
        /// Resolves typed text to a combo item and rebuilds the cell's item list. Text that parses,
        /// once brackets are removed, as an address of at least 1 selects the item with that
        /// address, or else creates a bare item such as "[0000045]". Other text must equal an
        /// item's name or its whole text. The result is "" when nothing matches, including for zero
        /// or negative addresses.
        /// </summary>
        private string USMInputCheck(string newUSM, ref DataGridViewComboBoxCell cbc)
        {
            string inputStr = "";
            // One extra slot holds a new bare address item; it stays "" when none is made.
            string[] valueNameList = new string[cbc.Items.Count + 1];
            string[] variableNameLis = new string[cbc.Items.Count];
            string[] variableAddressList = new string[cbc.Items.Count];
            int inputNameAddress = -1;
            int variableAddress = -1;
            bool resultTryParse = false;
            string newUSMStr = newUSM;

            int itemsIndex = 0;
            for (; itemsIndex < valueNameList.Length - 1; itemsIndex++)
            {
                valueNameList[itemsIndex] = cbc.Items[itemsIndex].ToString();
                // The first character is dropped and the rest is split on ']': "[0000042]ABC"
                // gives "0000042" and "ABC", and "[0000045]" gives "0000045" and "". Text with no
                // ']' or with more than one gives an empty address and name.
                string[] result = valueNameList[itemsIndex].Substring(1, valueNameList[itemsIndex].Length - 1).Split(']');
                variableAddressList[itemsIndex] = (result.Length == 2) ? result[0] : "";
                variableNameLis[itemsIndex] = (result.Length == 2) ? result[1] : "";
            }
            valueNameList[itemsIndex] = "";
            newUSMStr = newUSMStr.Replace("[", "");
            newUSMStr = newUSMStr.Replace("]", "");
            // "[0000042]", "0000042" and "42" all parse to 42.
            resultTryParse = int.TryParse(newUSMStr, out inputNameAddress);
            if (resultTryParse == true)
            {
                if (1 <= inputNameAddress)
                {
                    for (int i = 0; i < variableAddressList.Length; i++)
                    {
                        resultTryParse = int.TryParse(variableAddressList[i], out variableAddress);
                        // Addresses are compared as numbers, so padding does not matter.
                        if (resultTryParse && (inputNameAddress == variableAddress))
                        {
                            inputStr = valueNameList[i];
                            break;
                        }
                    }
                    if (inputStr == "")
                    {
                        // For 45 with no matching item this yields "[0000045]"; the sort then
                        // places it by text among the items.
                        valueNameList[valueNameList.Length - 1] = "[" + inputNameAddress.ToString("0000000") + "]";
                        inputStr = valueNameList[valueNameList.Length - 1];
                        Array.Sort(valueNameList);
                    }
                }
            }
            else
            {
                // Non-numeric text is matched exactly against either the name part or the full
                // item text.
                for (int i = 0; i < variableNameLis.Length; i++)
                {
                    if (variableNameLis[i] == newUSM || valueNameList[i] == newUSM)
                    {
                        inputStr = valueNameList[i];
                        break;
                    }
                }
            }
            m_dataGridViewComboBox.Items.Clear();
            cbc.Value = null;
            cbc.Items.Clear();
            for (itemsIndex = 0; itemsIndex < valueNameList.Length; itemsIndex++)
            {
                string str = valueNameList[itemsIndex];
                int index = str.IndexOf(']');
                // Named items are kept. A bare address item, whose ']' is its last character, is
                // kept only when it is the result, so bare addresses no longer in use drop out of
                // the list. Empty slots are never added.
                if ((index != str.Length - 1) ||
                    (inputStr == str))
                {
                    if (str != "")
                    {
                        cbc.Items.Add(valueNameList[itemsIndex]);
                    }
                }
            }
            return inputStr;
        }

        /// <summary>
        /// Resolves the pending text, writes it to the cell and registers a non-empty result; a
        /// blank row is appended when the last row gets a non-empty name that differs from
        /// m_lastUsmName.
        /// </summary>
        private void dgvUSM_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView g_Dgv = (DataGridView)sender;
            if (g_Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell)
            {
                DataGridViewComboBoxCell g_Cbc = (DataGridViewComboBoxCell)g_Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                g_Dgv[e.ColumnIndex, e.RowIndex].Value = USMInputCheck(m_comboboxEditingStr, ref g_Cbc);
                // Cleared so that the next edit does not inherit this text.
                m_comboboxEditingStr = "";

                string regstr = (g_Dgv[e.ColumnIndex, e.RowIndex].Value == null) ? "" : g_Dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (regstr != null && regstr != "")
                {
                    m_prjManager.AddMoniInfo_USM(regstr);
                }

                // A last-row value equal to m_lastUsmName, the name last clicked or committed,
                // appends no row.
                if (g_Dgv.Rows.Count - 1 == e.RowIndex && m_lastUsmName != g_Dgv[e.ColumnIndex, e.RowIndex].Value.ToString()  && "" != g_Dgv[e.ColumnIndex, e.RowIndex].Value.ToString())
                {
                    g_Dgv.Rows.Add();
                }
                m_lastUsmName = g_Dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
            }
        }

        /// <summary>
        /// Removes rows from the top until one is left, unregistering each named row; the row that
        /// remains is the blank input row when one is kept.
        /// </summary>
        private void DelAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            while (1 < dgvUSM.Rows.Count)
            {
                if (null != dgvUSM.Rows[0].Cells[0].Value)
                {
                    m_prjManager.DelMoniInfo_USM(dgvUSM.Rows[0].Cells[0].Value.ToString());
                }
                dgvUSM.Rows.RemoveAt(0);
            }
        }

        /// <summary>
        /// Holds the window title text, which the constructor shows after a leading space.
        /// </summary>
        private static class Msg
        {
            public const string ユーザ文字列メモリ = "ユーザ文字列メモリ";
        }
    }
}
