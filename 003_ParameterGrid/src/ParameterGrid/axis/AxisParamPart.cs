/*
 * Fills dataGridView1 of an axis parameter form with one row per parameter and reads edited values
 * back through pointers. Each Add...Row method appends a row with the label in a read-only column
 * 0. It then replaces column 1 with a check, combo or numeric cell, and keeps the edit flag as
 * text in column 2. Subclasses override UpdateControlImpl to add their rows from a native Single
 * record. UpdateAxisList_EnableState reads the check in row 0 to gray the selected entry in
 * dataGridView2, and disposing frees the owned clone before the base part.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace ParameterGrid.axis
{
  public partial class AxisParamPart : ParamPart
  {
    protected int m_active_index;
    protected Core.AnyHandleOwner m_clone;
    protected unsafe Instructions.axis.AbortInfo* m_original;
    /// <summary>
    /// Row labels by position; subclasses index it directly (ParamAbort reads entries 0 and 1), so
    /// it needs at least as many entries as the rows they add.
    /// </summary>
    protected string[] m_param_names;

    /// <summary>
    /// Localized strings looked up once per class from resource IDs.
    /// </summary>
    protected static string s_line  = Module1.GetResourceString2("IDS_LINE");
    protected static string s_stime = Module1.GetResourceString2("IDS_STIME");
    protected static string s_time  = Module1.GetResourceString2("IDS_TIME");
    protected static string s_rate  = Module1.GetResourceString2("IDS_RATE");

    public unsafe AxisParamPart(fe.ParameterForm_Axis parameter_form, Instructions.Part* part, string[] param_names)
      : base(parameter_form, part, param_names)
    {
      m_param_names = param_names;
    }

    /// <summary>
    /// Disposing through IDisposable and then nulling the field makes a second call, such as a
    /// repeated Dispose, do nothing.
    /// </summary>
    private void ReleaseClone()
    {
      IDisposable disp = m_clone;
      if (disp != null)
      {
        disp.Dispose();
      }
      m_clone = null;
    }

    /// <summary>
    /// Empty here; subclasses add their rows for the given record, and the first row they add must
    /// be the check row, because UpdateAxisList_EnableState reads row 0.
    /// </summary>
    public virtual unsafe void UpdateControlImpl(Instructions.axis.AbortInfo.Single* single)
    {
    }

    public override void UpdateAxisList_EnableState()
    {
      bool enable = true;
      // Only the row of the first selected cell is recolored; nothing happens when dataGridView2
      // has no selection.
      if (0 < m_parameter_form_Axis.dataGridView2.SelectedCells.Count)
      {
        int n = m_parameter_form_Axis.dataGridView2.SelectedCells[0].RowIndex;
        // Row 0 column 1 must hold a boxed bool, as AddCheckRow stores. Checked gives black text
        // (white when selected); unchecked gives gray (light gray when selected).
        if ((bool)m_parameter_form_Axis.dataGridView1.Rows[0].Cells[1].Value == enable)
        {
          m_parameter_form_Axis.dataGridView2.Rows[n].Cells[0].Style.ForeColor = System.Drawing.Color.Black;
          m_parameter_form_Axis.dataGridView2.Rows[n].Cells[0].Style.SelectionForeColor = System.Drawing.Color.White;
        }
        else
        {
          m_parameter_form_Axis.dataGridView2.Rows[n].Cells[0].Style.ForeColor = System.Drawing.Color.Gray;
          m_parameter_form_Axis.dataGridView2.Rows[n].Cells[0].Style.SelectionForeColor = System.Drawing.Color.LightGray;
        }
      }
    }

    public virtual void UpdateCloneValue()
    {
    }

      #region Override.
    protected override void AddCheckRow(string param_name, bool check)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      // Column 1 gets a placeholder that the check box cell below replaces; the new row is the
      // last one, hence Count - 1.
      dataGridView1.Rows.Add(new string[] { param_name, s_dummy });
      int n = dataGridView1.Rows.Count - 1;
      dataGridView1[0, n].ReadOnly = true;

      DataGridViewCheckBoxCell cell = new DataGridViewCheckBoxCell();
      cell.Value = check;
      cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridView1[1, n] = cell;
    }

    protected override unsafe void AddIUMKindComboRow2(string param_name, string not_um, string um, string um_indirect, int* value, int edit)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      // Column 2 keeps the edit flag as text, e.g. edit 1 is stored as "1".
      dataGridView1.Rows.Add(new string[] { param_name, s_dummy, edit.ToString() });
      int n = dataGridView1.Rows.Count - 1;
      dataGridView1[0, n].ReadOnly = true;

      DataGridViewComboBoxCell cell = NewIUMKindCombo3(not_um, um, um_indirect, value);
      dataGridView1[1, n] = cell;
    }

    protected override unsafe void AddBinaryComboOrUMComboRow2(string param_name, string selected_item, string not_um, string um, string um_indirect, string on, string off, string on_value, string off_value, Instructions.IUMValue* value, int edit)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      dataGridView1.Rows.Add(new string[] { param_name, s_dummy, edit.ToString() });
      int n = dataGridView1.Rows.Count - 1;
      dataGridView1[0, n].ReadOnly = true;

      // Setup builds the combo for the kind named by selected_item, with the current value's text
      // as input; UpdateBinaryComboOrUMCombo2 then gets the same row with the on/off values and
      // the value pointer.
      SetupBinaryComboOrUMCombo2(n, selected_item, not_um, um, um_indirect, on, off, GetValueString(value));
      UpdateBinaryComboOrUMCombo2(n, on, off, on_value, off_value, value);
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
      // Setting Sorted to true sorts the items once; setting it back to false keeps that order but
      // stops automatic sorting of later items.
      cell.Sorted = true;
      cell.Sorted = false;
      SetDropDownWidth(cell);
      SetSelection(cell, selected);

      dataGridView1[1, n] = cell;
    }

    protected override void SetupBinaryComboOrUMCombo2(int row, string selected_item, string not_um, string um, string um_indirect, string on, string off, string current)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      // Three outcomes: not_um gives a two-item on/off combo with on preselected, and um or
      // um_indirect gives a list of UM input strings. Any other selected_item leaves column 1 as
      // it was.
      if (not_um == selected_item)
      {
        DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
        cell.Items.Add(on);
        cell.Items.Add(off);
        SetDropDownWidth(cell);
        dataGridView1[1, row] = cell;
        SetSelection(cell, on);
      }
      else if (um == selected_item || um_indirect == selected_item)
      {
        DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
        string current_str = CheckInputComboCurrent(current);
        // A non-empty result from CheckInputComboCurrent is passed to GetInputStrings3; an empty
        // one falls back to GetInputStrings2 without it.
        if (current_str != "")
          cell.Items.AddRange(GetInputStrings3(Instructions.InputType.Value.UM, current_str));
        else
          cell.Items.AddRange(GetInputStrings2(Instructions.InputType.Value.UM));
        SetDropDownWidth(cell);
        cell.Sorted = true;
        cell.Sorted = false;
        dataGridView1[1, row] = cell;
      }
    }

    protected override void SetupTextOrUMCombo3(int row, string selected_item, string not_um, string um, string um_indirect, string current)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      // not_um replaces column 1 with a right-aligned fe.DataGridViewNVCell set to s_zero; um
      // kinds get a UM combo, which is sorted only when current is non-empty.
      if (not_um == selected_item)
      {
        fe.DataGridViewNVCell nv_cell = new fe.DataGridViewNVCell();
        dataGridView1[1, row] = nv_cell;
        dataGridView1[1, row].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        dataGridView1[1, row].Value = s_zero;
      }
      else if (um == selected_item || um_indirect == selected_item)
      {
        DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
        if (current != "")
        {
          cell.Items.AddRange(GetInputStrings3(Instructions.InputType.Value.UM, current));
          cell.Sorted = true;
          cell.Sorted = false;
        }
        else
        {
          cell.Items.AddRange(GetInputStrings2(Instructions.InputType.Value.UM));
        }
        SetDropDownWidth(cell);
        dataGridView1[1, row] = cell;
      }
    }

    protected override unsafe void UpdateValueFromCheck(int row, bool* check)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      // A null cell value leaves *check unchanged.
      if (dataGridView1[1, row].Value == null) return;

      *check = (bool)(dataGridView1[1, row].Value);
    }

    protected override unsafe bool UpdateValueFromBinaryCombo(int row, string true_str, bool* check)
    {
      DataGridView dataGridView1 = null;
      dataGridView1 = m_parameter_form_Axis.dataGridView1;

      if (dataGridView1[1, row].Value == null) return false;

      // Returns true only when the value changed. For example, with *check false and the cell text
      // equal to true_str, it sets true and returns true; any other text sets false.
      bool old_check = *check;
      *check = (dataGridView1[1, row].Value.ToString() == true_str) ? true : false;
      if (old_check != *check) return true;
      return false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // The finally makes base.Dispose run even if releasing the clone throws; with disposing
        // false the clone is not touched.
        try
        {
          ReleaseClone();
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
