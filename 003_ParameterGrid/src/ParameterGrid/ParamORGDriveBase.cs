/*
 * Builds and reads back rows of the axis form's parameter grid (dataGridView1) for an ORGDriveInfo
 * record. Derived classes call the Add*Row methods in a fixed order, and each call appends one row
 * whose column 0 is a read-only label and column 1 an editor cell. When a kind combo changes, the
 * Setup* methods replace the editor cell of the row that follows it. The UpdateValueFrom* methods
 * copy edited cell values back through caller-supplied pointers. UpdateAxisList_EnableState
 * mirrors the row 0 check box into the text colour of the selected axis in dataGridView2, and
 * Dispose releases the cloned handle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using fe;
using Instructions;
using Instructions.axis;
using ParameterParts;

namespace ParameterGrid
{
        namespace axis
        {
            public partial class ParamORGDriveBase : ParamPart
            {
             /// <summary>
             /// Resource texts are loaded once when the type is initialised. ParamORGDrive uses
             /// s_line and s_stime as the choices of row 7, and s_time and s_rate as those of row
             /// 8.
             /// </summary>
             protected static string s_line = Module1.GetResourceString2("IDS_LINE");
             protected static string s_stime = Module1.GetResourceString2("IDS_STIME");
             protected static string s_time = Module1.GetResourceString2("IDS_TIME");
             protected static string s_rate = Module1.GetResourceString2("IDS_RATE");
            
             protected int m_active_index;
             /// <summary>
             /// Released and cleared by DisposeClone during Dispose(true).
             /// </summary>
             protected AnyHandleOwner m_clone;
              unsafe protected ORGDriveInfo* m_original;
             /// <summary>
             /// Labels for the grid rows. ParamORGDrive.UpdateControlImpl indexes this from 0 to
             /// 10, so it must hold at least eleven names.
             /// </summary>
             protected string[] m_param_names;

             /// <summary>
             /// Disposes the clone if there is one and always clears the field, so calling it again
             /// does nothing.
             /// </summary>
             void DisposeClone()
             {
              if (m_clone != null)
              {
               m_clone.Dispose();
              }
              m_clone = null;
             }

             /// <summary>
             /// Does nothing here; ParamORGDrive overrides it to append the rows for one record.
             /// </summary>
             public virtual unsafe void UpdateControlImpl(ORGDriveInfo.Single* single)
             {
             }

             /// <summary>
             /// Takes the row of the first selected cell in dataGridView2 and colours its label
             /// from the check box at row 0, column 1 of dataGridView1. Checked gives black text
             /// with white selection text; unchecked gives gray with light gray. With no selection
             /// nothing changes. The cast expects row 0 to hold the boolean cell from AddCheckRow.
             /// </summary>
             public override void UpdateAxisList_EnableState()
             {
              bool enabled = true;

              if (0 < m_parameter_form_Axis.dataGridView2.SelectedCells.Count)
              {
               int row = m_parameter_form_Axis.dataGridView2.SelectedCells[0].RowIndex;
               if ((bool)(m_parameter_form_Axis.dataGridView1.Rows[0].Cells[1].Value) == enabled)
               {
                System.Drawing.Color black = System.Drawing.Color.Black;
                m_parameter_form_Axis.dataGridView2.Rows[row].Cells[0].Style.ForeColor = black;
                System.Drawing.Color white;
                white = System.Drawing.Color.White;                m_parameter_form_Axis.dataGridView2.Rows[row].Cells[0].Style.SelectionForeColor = white;
               }
               else
               {
                System.Drawing.Color gray;
                gray = System.Drawing.Color.Gray;
                m_parameter_form_Axis.dataGridView2.Rows[row].Cells[0].Style.ForeColor = gray;
                System.Drawing.Color lightgray;lightgray = System.Drawing.Color.LightGray;
                m_parameter_form_Axis.dataGridView2.Rows[row].Cells[0].Style.SelectionForeColor = lightgray;
               }
              }
             }

             public virtual void UpdateCloneValue()
             {
             }

             /// <summary>
             /// Appends a row with a read-only label, then replaces column 1 with a centred check
             /// box set to check. The placeholder text holds column 1 only until the check cell
             /// replaces it, and no third column is given.
             /// </summary>
             protected override void AddCheckRow(string param_name,bool check)
             {
              DataGridView dataGridView1 = null;
    
              dataGridView1 = m_parameter_form_Axis.dataGridView1;
              string[] row = new string[2]
              { param_name , (ParamPart.s_dummy)};
    
              dataGridView1.Rows.Add(row);
              // The new row is always the last one, so fixed row numbers in the derived class hold
              // only if rows are added in order to an empty grid.
              int row_index = dataGridView1.Rows.Count - 1;
    
              dataGridView1[0, row_index].ReadOnly = true;
              DataGridViewCheckBoxCell check_cell = null;
    
              check_cell = new DataGridViewCheckBoxCell();
              check_cell.Value = check;
              check_cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
    
              dataGridView1[1, row_index] = check_cell;
             }

             /// <summary>
             /// Appends a kind row. Column 2 carries edit as text (0 for kind rows), and the value
             /// cell is the combo that NewIUMKindCombo3 builds from the three kind labels and the
             /// int at value.
             /// </summary>
             unsafe protected override void AddIUMKindComboRow2(string param_name,string not_um,string um,string um_indirect,int* value,int edit)
             {
              DataGridView dataGridView1 = null;
                           dataGridView1 = m_parameter_form_Axis.dataGridView1;
              string[] row = new string[3] { param_name, (ParamPart.s_dummy) , (edit.ToString())};
              dataGridView1.Rows.Add(row);
              int row_index = dataGridView1.Rows.Count - 1;
              dataGridView1[0, row_index].ReadOnly = true;
              DataGridViewComboBoxCell kind_combo_cell = null;
              kind_combo_cell = NewIUMKindCombo3(not_um,um,um_indirect,value);
              dataGridView1[1, row_index] = kind_combo_cell;
             }

             /// <summary>
             /// Appends a row whose value cell is either an on/off choice or a UM input list,
             /// chosen by matching selected_item against the kind labels. GetValueString(value)
             /// seeds the list, and UpdateBinaryComboOrUMCombo2 then works on the same row with
             /// on_value, off_value and value.
             /// </summary>
             unsafe protected override void AddBinaryComboOrUMComboRow2(string param_name,string selected_item,string not_um,string um,string um_indirect,string on,string off,string on_value,string off_value,IUMValue* value,int edit)
             {
              DataGridView dataGridView1 = null;
              dataGridView1 = m_parameter_form_Axis.dataGridView1;
              string[] row = new string[3] { param_name,(ParamPart.s_dummy) ,(edit.ToString())};
              dataGridView1.Rows.Add(row);
              int row_index = dataGridView1.Rows.Count - 1;
              dataGridView1[0, row_index].ReadOnly = true;
              SetupBinaryComboOrUMCombo2(row_index,selected_item,not_um,um,um_indirect,on,off,GetValueString(value));
              UpdateBinaryComboOrUMCombo2(row_index,on,off,on_value,off_value,value);
             }

             /// <summary>
             /// Appends a row with a fixed choice list and preselects selected. Column 1 holds an
             /// empty string until the combo cell replaces it.
             /// </summary>
             protected override void AddComboRow(string param_name,string[] combo_items,string selected,int edit)
             {
              DataGridViewComboBoxCell combo_cell = null;
              DataGridView dataGridView1 = null;
                           string[] row = null;
              dataGridView1 = m_parameter_form_Axis.dataGridView1;
              row = new string[3]
              {
               param_name,"",edit.ToString()
              };
              dataGridView1.Rows.Add(row);
              int row_index = dataGridView1.Rows.Count - 1;
              dataGridView1[0, row_index].ReadOnly = true;
              combo_cell = new DataGridViewComboBoxCell();
              combo_cell.Items.AddRange(combo_items);
              // Turning Sorted on sorts the items already present, and turning it off again keeps
              // that order without sorting later additions. The two mode choices therefore appear
              // in the order of their resource texts.
              combo_cell.Sorted = true;
              combo_cell.Sorted = false;
              SetDropDownWidth(combo_cell);
              SetSelection(combo_cell,
               selected);
              dataGridView1[1, row_index] = combo_cell;
             }

             /// <summary>
             /// Replaces the value cell of row. When selected_item equals not_um, the cell becomes
             /// an on/off combo with on preselected. When it equals um or um_indirect, the cell
             /// becomes a sorted SCAL input list. Any other selected_item leaves the cell as it
             /// was.
             /// </summary>
             unsafe protected override void SetupBinaryComboOrUMCombo2(
              int row,
              string selected_item,
              string not_um,
              string um,
              string um_indirect,
              string on,
              string off,
              string current)
             {
              DataGridViewComboBoxCell combo_cell = null;
              DataGridViewComboBoxCell input_cell = null;
              DataGridView dataGridView1 = null;
              input_cell = null;
              combo_cell = null;
              string current2 = null;
              dataGridView1 = m_parameter_form_Axis.dataGridView1;
              if (not_um == selected_item)
              {
               input_cell = new DataGridViewComboBoxCell();
               input_cell.Items.Add(on);
               input_cell.Items.Add(off);
               SetDropDownWidth(input_cell);
               dataGridView1[1, row] = input_cell;
               SetSelection(input_cell,on);
              }
              else
               if (um == selected_item || um_indirect == selected_item)
               {
                combo_cell = new DataGridViewComboBoxCell();
                current2 = CheckInputComboCurrent(current);
                // A non-empty result from CheckInputComboCurrent builds the list around it; an
                // empty one falls back to the plain GetInputStrings2 list.
                if (current2 != "")
                {
                 combo_cell.Items.AddRange(GetInputStrings3(InputType.Value.SCAL, current2));
                }
                else
                {
                 combo_cell.Items.AddRange(GetInputStrings2((InputType.Value.SCAL)));
                }
                SetDropDownWidth(combo_cell);
                combo_cell.Sorted = true;
                combo_cell.Sorted = false;
                dataGridView1[1, row] = combo_cell;
               }
             }

             /// <summary>
             /// Replaces the value cell of row. When selected_item equals not_um, the cell becomes
             /// a right-aligned numeric entry cell reset to s_zero. When it equals um or
             /// um_indirect, the cell becomes a SCAL input list. Any other value leaves the cell
             /// unchanged. Here current is used as given, without CheckInputComboCurrent.
             /// </summary>
             unsafe protected override void SetupTextOrUMCombo3(
              int row,
              string selected_item,
              string not_um,
              string um,
              string um_indirect,
              string current)
             {
              DataGridViewComboBoxCell combo_cell = null;
              DataGridView dataGridView1 = null;
              fe.DataGridViewNVCell cell = null;
              dataGridView1 = m_parameter_form_Axis.dataGridView1;
                     combo_cell = null;


                      if (not_um == selected_item)
                      {

               cell = new fe.DataGridViewNVCell();
               dataGridView1[1, row] = cell;
               dataGridView1[1, row].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
               dataGridView1[1, row].Value = ParamPart.s_zero;
              }
              else
               if (um == selected_item || um_indirect == selected_item)
               {
                combo_cell = new DataGridViewComboBoxCell();
                // Only the list built around current is sorted; the plain GetInputStrings2 list
                // keeps its returned order.
                if (current != "")
                {
                 combo_cell.Items.AddRange(
                  GetInputStrings3(InputType.Value.SCAL, current));
                 combo_cell.Sorted = true;
                 combo_cell.Sorted = false;
                }
                else
                 combo_cell.Items.AddRange(GetInputStrings2((InputType.Value.SCAL)));
                SetDropDownWidth(combo_cell);
                dataGridView1[1, row] = combo_cell;
               }
             }

             /// <summary>
             /// Copies the row's check box into *check. A null cell value leaves *check unchanged;
             /// a non-null value that is not a boxed bool makes the cast throw.
             /// </summary>
             unsafe override protected void UpdateValueFromCheck(int row,bool* check)
             {
              DataGridView dataGridView1 = null;
              dataGridView1 = m_parameter_form_Axis.dataGridView1;
              if (dataGridView1[1, row].Value == null)
              {
               return;
              }
              *check = (bool)(dataGridView1[1, row].Value);
             }

             /// <summary>
             /// Sets *check to whether the row's text equals true_str and returns true only if the
             /// flag changed. Example: *check true with text different from true_str gives *check
             /// false and returns true; a repeat call returns false. A null cell value returns
             /// false and leaves *check alone.
             /// </summary>
             unsafe override protected bool UpdateValueFromBinaryCombo(int row,
              string true_str,bool* check)
             {
              DataGridView dataGridView1 = null;
              bool old_check;
              old_check= *check;
              dataGridView1 = m_parameter_form_Axis.dataGridView1;
              if (dataGridView1[1, row].Value == null)
              {
               return false;
              }
              if (dataGridView1[1, row].Value.ToString() == true_str)
              {
               *check = true;
              }
              else
              {
               *check = false;
              }
              if (old_check != *check)
              {
               return true;
              }
              else
              {
               return false;
              }
             }

             /// <summary>
             /// Releases the clone first, and the finally block makes base disposal run even if
             /// that throws. The finaliser path calls only the base and leaves the managed clone
             /// untouched.
             /// </summary>
             override protected void Dispose(bool disposing)
             {
              if (disposing)
              {
               try
               {
                DisposeClone();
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
           }
       }
}
