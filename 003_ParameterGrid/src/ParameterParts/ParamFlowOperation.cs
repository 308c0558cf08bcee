/*
 * Presents one task's flow operation as two grid rows, an execute check and a start/stop combo,
 * and reads edits back through pointers. Find locates the native record for a task by linear
 * search, and UpdateControlImpl adds the rows for that record, labeling the check with the task at
 * m_active_index. UpdateAxisList_EnableState recolors the selected dataGridView2 entry from the
 * check in row 0, and Dispose frees the owned clone before the base.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;




namespace ParameterParts
{
  public partial class ParamFlowOperation : ParamPart
  {
    protected enum Type
    {
      EXECUTE,
      KIND
    }

    protected int m_active_index;
    protected Core.AnyHandleOwner m_clone;
    protected unsafe Instructions.other.FlowOperationInfo* m_original;
    /// <summary>
    /// Task names indexed by m_active_index; the index must be within the array when
    /// UpdateControlImpl runs.
    /// </summary>
    protected string[] m_task_names;

    /// <summary>
    /// Used as a format string with the task name as its only argument.
    /// </summary>
    protected static string s_flow_selection = Module1.GetResourceString2("IDS_FLOW_OPE_TARGET");
    protected static string s_operation_selection = Module1.GetResourceString2("IDS_OPERATION_SELECTION");
    protected static string s_start   = Module1.GetResourceString2("IDS_START");
    protected static string s_stop    = Module1.GetResourceString2("IDS_STOP");

    /// <summary>
    /// Disposes and nulls the clone, so a repeated call does nothing.
    /// </summary>
    private void Terminate()
    {
      IDisposable disp = m_clone;
      if (disp != null)
      {
        disp.Dispose();
      }
      m_clone = null;
    }

    public unsafe Instructions.other.FlowOperationInfo.Single* Find(std.ArgBase* task, std.FlowListHolder* singles)
    {
      uint i;
      // The size is re-read on each pass. The first record whose task Module1.find matches is
      // returned; the result is null when none matches or the list is empty.
      for (i = 0; i < Module1.FlowOperationSize(singles); i++)
      {
        if (Module1.find(&(Module1.GetFlowOperationInfoAt(singles, i)->task), task))
          return Module1.GetFlowOperationInfoAt(singles, i);
      }
      return null;
    }

    public virtual unsafe void UpdateControlImpl(Instructions.other.FlowOperationInfo.Single* single)
    {
      AddCheckRow(string.Format(s_flow_selection, m_task_names[m_active_index]), single->execute);
      string[] items = new string[2];
      items[0] = s_start;
      items[1] = s_stop;
      string selected_str;
      // With start set, s_start is preselected; when clear, s_stop is. The combo row gets edit
      // flag 0.
      if (single->start)
        selected_str = items[0];
      else
        selected_str = items[1];
      AddComboRow(s_operation_selection, items, selected_str, 0);
    }

    public override void UpdateAxisList_EnableState()
    {
      //  Separate enable for row selection.
      //
      bool enable = true;
      if (0 < m_parameter_form_Axis.dataGridView2.SelectedCells.Count)
      {
        int n = m_parameter_form_Axis.dataGridView2.SelectedCells[0].RowIndex;
        // Row 0 column 1 must hold the boxed bool from AddCheckRow; unchecked here gives light
        // gray text, and gray when selected.
        if ((bool)m_parameter_form_Axis.dataGridView1.Rows[0].Cells[1].Value == enable)
        {
          m_parameter_form_Axis.dataGridView2.Rows[n].Cells[0].Style.ForeColor = System.Drawing.Color.Black;
          m_parameter_form_Axis.dataGridView2.Rows[n].Cells[0].Style.SelectionForeColor = System.Drawing.Color.White;
        }
        else
        {
          m_parameter_form_Axis.dataGridView2.Rows[n].Cells[0].Style.ForeColor = System.Drawing.Color.LightGray;
          m_parameter_form_Axis.dataGridView2.Rows[n].Cells[0].Style.SelectionForeColor = System.Drawing.Color.Gray;
        }
      }
    }
  
      #region Override.
    protected override void AddCheckRow(string param_name, bool check)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      // Column 1's placeholder is replaced by the check box cell; the row just added is the last,
      // hence Count - 1.
      dataGridView1.Rows.Add(new string[] { param_name, s_dummy });
      int n = dataGridView1.Rows.Count - 1;
      dataGridView1[0, n].ReadOnly = true;

      DataGridViewCheckBoxCell cell = new DataGridViewCheckBoxCell();
      cell.Value = check;
      cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridView1[1, n] = cell;
    }

    protected override void AddComboRow(string param_name, string[] combo_items, string selected, int edit)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      dataGridView1.Rows.Add(new string[] { param_name, "", edit.ToString() });
      int n = dataGridView1.Rows.Count - 1;
      dataGridView1[0, n].ReadOnly = true;

      DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
      cell.Items.AddRange(combo_items);
      // Sorting once and then turning Sorted off keeps the sorted order without re-sorting later
      // items.
      cell.Sorted = true;
      cell.Sorted = false;
      SetDropDownWidth(cell);
      SetSelection(cell, selected);

      dataGridView1[1, n] = cell;
    }

    protected override unsafe void UpdateValueFromCheck(int row, bool* check)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      // A null cell value leaves *check as it was.
      if (dataGridView1[1, row].Value == null) return;

      *check = (bool)(dataGridView1[1, row].Value);
    }

    protected override unsafe bool UpdateValueFromBinaryCombo(int row, string true_str, bool* check)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      if (dataGridView1[1, row].Value == null) return false;

      // True only on change: e.g. *check true and a cell text other than true_str sets it false
      // and returns true.
      bool old_check = *check;
      *check = (dataGridView1[1, row].Value.ToString() == true_str) ? true : false;
      if (old_check != *check) return true;
      return false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Clone release runs first; the finally still disposes the base if it throws.
          Terminate();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
      #endregion
  }
}
