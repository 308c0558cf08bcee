/*
 * Builds and reads the rows of the axis parameter grid (dataGridView1 on the axis form) for one
 * InchDriveInfo entry. Each row has a read-only name in column 0, an editor cell in column 1 and,
 * for most rows, an edit flag string in column 2. Each Add*Row method appends a row with a
 * placeholder value and then replaces column 1 with a checkbox, combo or numeric cell. The Setup*
 * methods rebuild that cell when a kind changes, and the UpdateValueFrom* methods write cell
 * values back through pointers. UpdateAxisList_EnableState reads the checkbox in row 0 to colour
 * the selected axis in dataGridView2, and Dispose releases the clone handle before the base class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core;
using ParameterParts;
using fe;
using Instructions;
using Instructions.axis;

namespace ParameterGrid.axis
{
	public unsafe partial class InchDriveParamBase : ParamPart
	{
		/// <summary>
		/// s_line and s_stime fill the acceleration set mode combo and s_time and s_rate fill the
		/// acceleration mode combo built by UpdateControlImpl overrides; all four are read from
		/// resources once, when the type initializes.
		/// </summary>
		protected static string s_line = Module1.GetResourceString2("IDS_LINE");
		protected static string s_stime = Module1.GetResourceString2("IDS_STIME");
		protected static string s_time = Module1.GetResourceString2("IDS_TIME");
		protected static string s_rate = Module1.GetResourceString2("IDS_RATE");
		protected int m_active_index;
		/// <summary>
		/// Handle owner that ReleaseClone disposes and clears during Dispose(true).
		/// </summary>
		protected AnyHandleOwner m_clone;
		protected InchDriveInfo* m_original;
		/// <summary>
		/// Row labels indexed by row position; the UpdateControlImpl override reads indices 0 to
		/// 10, so the array needs at least eleven entries.
		/// </summary>
		protected string[] m_param_names;

		/// <summary>
		/// Hook that fills the grid from one entry; it is empty here and the part class overrides
		/// it to add the rows in a fixed order.
		/// </summary>
		public virtual void UpdateControlImpl(InchDriveInfo.Single* single)
		{
			return;
		}

		public override void UpdateAxisList_EnableState()
		{
			const bool C_TRUE = true;
			// With no selected cell in the axis list, nothing is recoloured.
			if (0 < m_parameter_form_Axis.dataGridView2.SelectedCells.Count)
			{
				int row = m_parameter_form_Axis.dataGridView2.SelectedCells[0].RowIndex;
				// Row 0 column 1 is the execute checkbox that UpdateControlImpl adds first:
				// checked gives black text with white selection text, unchecked gives gray with
				// light gray.
				if (
					(bool)m_parameter_form_Axis.dataGridView1.Rows[0].Cells[1].Value == C_TRUE)
				{
					m_parameter_form_Axis.dataGridView2.Rows[row].Cells[0].Style.ForeColor = Color.Black;
					m_parameter_form_Axis.dataGridView2.Rows[row].Cells[0].Style.SelectionForeColor = Color.White;
				}
				else
				{
					m_parameter_form_Axis.dataGridView2.Rows[row].Cells[0].Style.ForeColor = Color.Gray;
					m_parameter_form_Axis.dataGridView2.Rows[row].Cells[0].Style.SelectionForeColor = Color.LightGray;
				}
			}
		}

		public virtual void UpdateCloneValue()
		{
			return;
		}

		/// <summary>
		/// Appends a two-value row (the name plus the s_dummy placeholder, leaving column 2 unset)
		/// and swaps column 1 for a centred checkbox holding check; the new row is always last, so
		/// its index is Count - 1.
		/// </summary>
		protected override void AddCheckRow(string param_name, bool check)
		{
			DataGridView grid = null;
			DataGridViewCheckBoxCell cell_value = null;
			object[] parameters = null;

			grid = this.m_parameter_form_Axis.dataGridView1;
			parameters = new object[2];
			parameters[0] = param_name;
			parameters[1] = s_dummy;
			grid.Rows.Add(parameters);
			int row = grid.Rows.Count - 1;
			grid[0, row].ReadOnly = true;

			cell_value = new DataGridViewCheckBoxCell();
			cell_value.Value = check;
			cell_value.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid[1, row] = cell_value;
		}

		/// <summary>
		/// Column 1 becomes the kind combo built by NewIUMKindCombo3 from the three kind labels and
		/// the kind that value points to; UpdateControlImpl reads this cell right after this call
		/// to choose the editor of the next row.
		/// </summary>
		protected override void AddIUMKindComboRow2(string param_name, string not_um, string um, string um_indirect, int* value, int edit)
		{
			object[] parameters = null;
			DataGridView grid = null;
			DataGridViewComboBoxCell cell_combo = null;

			grid = this.m_parameter_form_Axis.dataGridView1;
			parameters = new object[3];
			parameters[0] = param_name;
			parameters[1] = s_dummy;
			parameters[2] = edit.ToString();
			grid.Rows.Add(parameters);
			int row = grid.Rows.Count - 1;
			grid[0, row].ReadOnly = true;

			cell_combo = NewIUMKindCombo3(not_um, um, um_indirect, value);

			grid[1, row] = cell_combo;
		}

		/// <summary>
		/// The setup runs first, so column 1 already holds the combo built for selected_item and
		/// the current text of value when UpdateBinaryComboOrUMCombo2 is called with the on/off
		/// values.
		/// </summary>
		protected override void AddBinaryComboOrUMComboRow2(string param_name, string selected_item, string not_um, string um, string um_indirect, string on, string off, string on_value, string off_value, IUMValue* value, int edit)
		{
			object[] parameters = null;
			DataGridView grid = null;

			grid = this.m_parameter_form_Axis.dataGridView1;
			parameters = new object[3];
			parameters[0] = param_name;
			parameters[1] = s_dummy;
			parameters[2] = edit.ToString();
			grid.Rows.Add(parameters);
			int row = grid.Rows.Count - 1;
			grid[0, row].ReadOnly = true;

			SetupBinaryComboOrUMCombo2(row, selected_item, not_um, um, um_indirect, on, off, GetValueString(value));
			UpdateBinaryComboOrUMCombo2(row, on, off, on_value, off_value, value);
		}

		/// <summary>
		/// Unlike the other rows, the placeholder is an empty string, and the item is selected by
		/// its text.
		/// </summary>
		protected override void AddComboRow(string param_name, string[] combo_items, string selected, int edit)
		{
			DataGridViewComboBoxCell cell_combo = null;

			object[] parameters = null;
			DataGridView grid = null;

			grid = this.m_parameter_form_Axis.dataGridView1;
			parameters = new object[3];
			parameters[0] = param_name;
			parameters[1] = "";
			parameters[2] = edit.ToString();
			grid.Rows.Add(parameters);
			int row = grid.Rows.Count - 1;
			grid[0, row].ReadOnly = true;

			cell_combo = new DataGridViewComboBoxCell();
			cell_combo.Items.AddRange(combo_items);
			// Setting Sorted to true sorts the items once, and setting it back to false keeps that
			// order without sorting later additions, so the list shows in sorted order rather than
			// array order.
			cell_combo.Sorted = true;
			cell_combo.Sorted = false;
			SetDropDownWidth(cell_combo);
			SetSelection(cell_combo, selected);

			grid[1, row] = cell_combo;
		}

		/// <summary>
		/// Rebuilds column 1 of row for the chosen kind: not_um gives a two-item on/off combo with
		/// on selected, and um or um_indirect gives a combo of axis input strings; any other
		/// selected_item leaves the cell as it was.
		/// </summary>
		protected override void SetupBinaryComboOrUMCombo2(int row, string selected_item, string not_um, string um, string um_indirect, string on, string off, string current)
		{
			DataGridViewComboBoxCell cell_combo;
			string current2;
			DataGridView grid = null;

			cell_combo = null;
			current2 = null;

			grid = this.m_parameter_form_Axis.dataGridView1;

			if (not_um == selected_item)
			{
				cell_combo = new DataGridViewComboBoxCell();
				cell_combo.Items.Add(on);
				cell_combo.Items.Add(off);
				SetDropDownWidth(cell_combo);
				grid[1, row] = cell_combo;
				SetSelection(cell_combo, on);
			}
			else if (um == selected_item || um_indirect == selected_item)
			{
				cell_combo = new DataGridViewComboBoxCell();
				// A non-empty result from CheckInputComboCurrent makes GetInputStrings3 build the
				// list around it; an empty result gives the list from GetInputStrings2.
				current2 = CheckInputComboCurrent(current);
				if (current2 != "")
				{
					cell_combo.Items.AddRange(GetInputStrings3(InputType.Value.Axis, current2));
				}
				else
				{
					cell_combo.Items.AddRange(GetInputStrings2(InputType.Value.Axis));
				}
				SetDropDownWidth(cell_combo);
				cell_combo.Sorted = true;
				cell_combo.Sorted = false;
				grid[1, row] = cell_combo;
			}

		}

		/// <summary>
		/// not_um gives a right-aligned numeric cell that starts at s_zero; um or um_indirect gives
		/// an axis input combo, sorted only when current is non-empty; other values leave the cell
		/// untouched.
		/// </summary>
		protected override void SetupTextOrUMCombo3(int row, string selected_item, string not_um, string um, string um_indirect, string current)
		{
			DataGridViewComboBoxCell cell_combo;
			DataGridView grid = null;
			DataGridViewNVCell nvc = null;
			cell_combo = null;

			grid = this.m_parameter_form_Axis.dataGridView1;
			if (not_um == selected_item)
			{
				nvc = new DataGridViewNVCell();
				// The cell is placed first because its style and value are then set through the
				// grid indexer.
				grid[1, row] = nvc;
				grid[1, row].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				grid[1, row].Value = s_zero;
			}
			else if (um == selected_item || um_indirect == selected_item)
			{
				cell_combo = new DataGridViewComboBoxCell();
				if (current != "")
				{
					cell_combo.Items.AddRange(GetInputStrings3(InputType.Value.Axis, current));
					cell_combo.Sorted = true;
					cell_combo.Sorted = false;
				}
				else
				{
					cell_combo.Items.AddRange(GetInputStrings2(InputType.Value.Axis));
				}
				SetDropDownWidth(cell_combo);
				grid[1, row] = cell_combo;
			}

		}

		/// <summary>
		/// A null cell value leaves *check unchanged.
		/// </summary>
		protected override void UpdateValueFromCheck(int row, bool* check)
		{
			DataGridView grid = null;
			grid = this.m_parameter_form_Axis.dataGridView1;
			if (grid[1, row].Value == null)
			{
			}
			else
			{
				*check = (bool)grid[1, row].Value;
			}
		}

		/// <summary>
		/// Sets *check to whether the cell text equals true_str and returns true only if that
		/// changed it. For example, if *check was true and the text differs from true_str, *check
		/// becomes false and the method returns true. A null value returns false without writing.
		/// </summary>
		protected override bool UpdateValueFromBinaryCombo(int row, string true_str, bool* check)
		{
			bool ret;
			DataGridView grid = null;
			grid = this.m_parameter_form_Axis.dataGridView1;
			if (grid[1, row].Value == null)
			{
				ret = false;
			}
			else
			{
				bool original = *check;
				*check = (grid[1, row].Value.ToString() == true_str) ? true : false;
				if (original != *check)
				{
					ret = true;
				}
				else
				{
					ret = false;
				}
			}
			return ret;
		}

		/// <summary>
		/// Disposes the clone if there is one; the field is cleared in either case, so a second
		/// call does nothing.
		/// </summary>
		private void ReleaseClone()
		{
			if (m_clone != null) m_clone.Dispose(); m_clone = null;
		}

		/// <summary>
		/// When disposing is true, the clone is released first and base.Dispose(true) runs in
		/// finally, so the base still disposes if ReleaseClone throws; on the finalizer path only
		/// the base is called and the clone is left alone.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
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
	}
}
