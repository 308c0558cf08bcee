/*
 * Fills the axis grid with eleven rows for one InchDriveInfo entry and keeps each value editor in
 * step with its kind combo. UpdateControlImpl adds pairs of rows, a kind combo followed by a value
 * editor, and reads each kind cell back from the grid to choose the editor type.
 * OnComboSelectionChanged rebuilds the row below a kind row when that kind changes. The row 2
 * value comes from the GetValue hook, which returns null here.
 */
using System;
using System.Windows.Forms;
using ParameterParts;
using fe;
using Instructions;
using Instructions.axis;

namespace ParameterGrid.axis
{
	public unsafe class InchDriveParamPart : InchDriveParamBase
	{
		public InchDriveParamPart(ParameterForm_Axis parameter_form, Part* part, string[] param_names)
			: base(parameter_form, part, param_names)
		{
		}

		/// <summary>
		/// Supplies the row 2 value pointer to UpdateControlImpl; this class returns null and
		/// ParamInchDrive returns the distance field.
		/// </summary>
		public virtual IUMValue* GetValue(InchDriveInfo.Single* single)
		{
			IUMValue* result = null;
			return result;
		}

		/// <summary>
		/// The base handler runs first; then an edit in kind row 1, 3, 5 or 9 rebuilds the row just
		/// below it (2, 4, 6 or 10) from the new selection with an empty current value. Other rows,
		/// and senders that are not combo editing controls, get only the base handling.
		/// </summary>
		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			DataGridViewComboBoxEditingControl control = null;
			base.OnComboSelectionChanged(sender, e);
			control = sender as DataGridViewComboBoxEditingControl;
			if (control != null)
			{
				if (1 == control.EditingControlRowIndex)
				{
					SetupTextOrUMCombo2(2, (string)control.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
				}
				if (3 == control.EditingControlRowIndex)
				{
					SetupTextOrUMCombo2(4, (string)control.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
				}
				if (5 == control.EditingControlRowIndex)
				{
					SetupTextOrUMCombo2(6, (string)control.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
				}
				if (9 == control.EditingControlRowIndex)
				{
					SetupTextOrUMCombo2(10, (string)control.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
				}
			}
		}

		/// <summary>
		/// Row layout: 0 execute, 1/2 value kind and value, 3/4 speed, 5/6 initial speed, 7
		/// acceleration set mode, 8 acceleration mode, 9/10 acceleration; OnComboSelectionChanged
		/// depends on these indices.
		/// </summary>
		public override void UpdateControlImpl(InchDriveInfo.Single* single)
		{
			string[] strs;
			string[] strs2;
			DataGridView grid = null;

			strs = null;
			strs2 = null;

			AddCheckRow(m_param_names[0], single->m_execute);
			grid = this.m_parameter_form_Axis.dataGridView1;
			AddIUMKindComboRow2(m_param_names[1], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, &single->m_value.kind, 0);
			// grid[1, 1] is the kind combo added just above, so the value editor matches the
			// stored kind; this order must hold for every pair.
			AddTextOrUMComboRow2(m_param_names[2], (string)grid[1, 1].Value, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, GetValue(single), 1);
			AddIUMKindComboRow2(m_param_names[3], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, &single->m_speed.kind, 0);
			AddTextOrUMComboRow2(m_param_names[4], (string)grid[1, 3].Value, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, &single->m_speed.value, 1);
			AddIUMKindComboRow2(m_param_names[5], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, &single->m_initspeed.kind, 0);
			AddTextOrUMComboRow2(m_param_names[6], (string)grid[1, 5].Value, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, &single->m_initspeed.value, 1);
			strs = new string[2];
			strs[0] = s_line;
			strs[1] = s_stime;

			// false selects s_line and true selects s_stime; for row 8, false selects s_time and
			// true selects s_rate.
			AddComboRow(m_param_names[7], strs, (single->m_accel_set_mode == false) ? strs[0] : strs[1], 0);
			strs2 = new string[2];
			strs2[0] = s_time;
			strs2[1] = s_rate;

			AddComboRow(m_param_names[8], strs2, (single->m_accel_mode == false) ? strs2[0] : strs2[1], 0);
			AddIUMKindComboRow2(m_param_names[9], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, &single->m_accel.kind, 0);
			AddTextOrUMComboRow2(m_param_names[10], (string)grid[1, 9].Value, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, &single->m_accel.value, 1);
		}

		private enum Type
		{
			EXECUTE,
			KIND,
			VALUE,
			INITSPEED_KIND,
			INITSPEED_VALUE,
			SPEED_KIND,
			SPEED_VALUE,
			ACCEL_MODE,
			ACCEL_SET_MODE,
			ACCEL_RATE_KIND,
			ACCEL_RATE_VALUE,
		}
	}
}
