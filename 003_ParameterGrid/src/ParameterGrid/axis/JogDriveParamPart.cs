/*
 * Fills the axis grid with eleven rows for one JogDriveInfo entry and rebuilds value editors when
 * their kind changes. UpdateControlImpl adds a kind combo before each value editor and reads that
 * combo back from the grid to choose the editor type. Row 2 is a plus/minus direction combo rather
 * than a numeric field. OnComboSelectionChanged maps kind rows 1, 3, 5 and 9 to the editor rows 2,
 * 4, 6 and 10 below them. The direction value comes from the GetValue hook, which returns null
 * here.
 */
using System;
using System.Windows.Forms;
using ParameterParts;
using fe;
using Instructions;
using Instructions.axis;

namespace ParameterGrid.axis
{
	public unsafe class JogDriveParamPart : JogDriveParamBase
	{
		public JogDriveParamPart(ParameterForm_Axis parameter_form, Part* part, string[] param_names)
			: base(parameter_form, part, param_names)
		{
		}

		/// <summary>
		/// Row 2 value pointer for UpdateControlImpl; null here, and ParamJogDrive returns the
		/// distance field.
		/// </summary>
		public virtual IUMValue* GetValue(JogDriveInfo.Single* single)
		{
			IUMValue* result = null;
			return result;
		}

		/// <summary>
		/// The base handler runs before any row rebuild; senders that are not combo editing
		/// controls, and other rows, get only the base handling.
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
					// A change of the row 1 kind rebuilds the row 2 direction editor with
					// s_selection as the non-input kind and plus/minus as the two choices, passing
					// an empty current value.
					base.SetupBinaryComboOrUMCombo2(2, (string)control.SelectedItem, ParamPart.s_selection, ParamPart.s_um, ParamPart.s_um_indirect, ParamPart.s_plus, ParamPart.s_minus, "");
				}
				if (3 == control.EditingControlRowIndex)
				{
					SetupTextOrUMCombo2(4, (string)control.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
				}
				// 初速(スロー速度)
				if (5 == control.EditingControlRowIndex)
				{
					SetupTextOrUMCombo2(6, (string)control.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
				}
				// 加減速倍率
				if (9 == control.EditingControlRowIndex)
				{
					SetupTextOrUMCombo2(10, (string)control.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
				}
			}
		}

		/// <summary>
		/// Row order is 0 execute, 1/2 direction kind and direction, 3/4 speed, 5/6 initial speed,
		/// 7 set mode, 8 acceleration mode, 9/10 acceleration; OnComboSelectionChanged relies on
		/// these indices.
		/// </summary>
		public override void UpdateControlImpl(JogDriveInfo.Single* single)
		{
			string[] strs;
			string[] strs2;
			DataGridView grid = null;

			strs = null;
			strs2 = null;

			AddCheckRow(m_param_names[0], single->m_execute);
			grid = this.m_parameter_form_Axis.dataGridView1;
			// Row 1 uses s_selection as its non-input kind, so a stored non-input kind shows the
			// direction combo in row 2.
			AddIUMKindComboRow2(m_param_names[1], ParamPart.s_selection, ParamPart.s_um, ParamPart.s_um_indirect, &single->m_value.kind, 0);
			// grid[1, 1] holds the kind just added; s_one and s_minus_one are passed as the values
			// for plus and minus.
			AddBinaryComboOrUMComboRow2(m_param_names[2], (string)grid[1, 1].Value, ParamPart.s_selection, ParamPart.s_um, ParamPart.s_um_indirect, ParamPart.s_plus, ParamPart.s_minus, ParamPart.s_one, ParamPart.s_minus_one, GetValue(single), 1);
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
