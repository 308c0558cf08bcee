/*
 * Binds each instruction's parameter class to its part. Most classes point m_original at the
 * part's value array, read as that instruction's Info layout. They build their grid row
 * descriptions once, in the constructor, with NewGridComponents and SetGrid, and then pass
 * m_grid_components to the shared UpdateControlGrid, UpdateParamGrid and
 * OnGridComboSelectionChanged helpers. CalcExpParamPart differs: it edits a destination user
 * memory and an expression on its own form, reading and writing the part directly.
 */
using System;
using Instructions;
using Instructions.operation;
using Instructions.other;
using fe;

namespace ParameterParts
{
	// 命令ごとのパラメータ：パーツのレコード（Part の値の並び）を元にし、行の記述（GridComponent）は PartsLibrary のパラメータの並び
	public unsafe partial class LshiftParamPart
	{
		public LshiftParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// The pointer is a cast of part->m_values, not a copy, so the Info layout has to match
			// the order of the part's values.
			m_original = (LshiftInfo*)part->m_values;
			// Row descriptions are made once for each instance, here, rather than on each redraw.
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			// Redraws through the shared helper with this instance's row descriptions.
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			// The helper's result is handed straight back to the caller.
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			// Hands the sender to the shared handler together with the same row descriptions used
			// to draw the grid.
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class Type0ParamPart
	{
		public Type0ParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// Views the part's values as Type0Info; nothing is converted, so the field order must
			// follow the value order.
			m_original = (Type0Info*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class Type1ParamPart
	{
		public Type1ParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// Type1Info view of the same value array, so writes through m_original are seen by the
			// part at once.
			m_original = (Type1Info*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class Type2ParamPart
	{
		public Type2ParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// Type2Info view of the part's values; the grid rows are described right after.
			m_original = (Type2Info*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class UMParamPart
	{
		public UMParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// UMInfo read straight over the part's value array.
			m_original = (UMInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	/// <summary>
	/// 式の演算：格納先（ユーザメモリ）と演算式を ParameterForm_CalcExp で編集する
	/// </summary>
	public unsafe partial class CalcExpParamPart
	{
		public CalcExpParamPart(ParameterForm_CalcExp parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// Set for the base type; the methods below read and write m_part and m_info directly.
			m_original = (CalcExpInfo*)part->m_values;
		}

		/// <summary>格納先の候補（[番号]名称）、ユニット、格納先と演算式を表示する</summary>
		public override void UpdateControl()
		{
			ParameterForm_CalcExp form = m_parameter_form_calcexp;
			form.comboBox2.Items.Clear();
			// Unit numbers run from 1 to UnitNum; the list stays empty if UnitNum is below 1.
			for (int unit = 1; unit <= Core.EventListener.Instance.UnitNum; unit++)
			{
				form.comboBox2.Items.Add(unit.ToString());
			}
			form.InitCtrl();
			form.comboBox1.Items.Clear();
			form.comboBox1.Items.AddRange(Core.EventListener.Instance.UMItems);
			// The stored destination is the bare name, without the [number] prefix that the
			// candidates carry.
			string um = m_part->m_values[0].value.Text;
			foreach (object item in form.comboBox1.Items)
			{
				string text = item.ToString();
				// Compares the text after the first ']' with the stored name; for example, the
				// item "[3]Total" matches "Total". With no ']', IndexOf gives -1 and the whole
				// text is compared. A later match replaces an earlier one, and an empty stored
				// name selects nothing.
				if (um != "" && text.Substring(text.IndexOf(']') + 1) == um)
				{
					form.comboBox1.Text = text;
				}
			}
			form.textBox1.Text = m_part->m_info->Exp;
		}

		/// <summary>格納先は候補にあるユーザメモリ、演算式は空でないこと</summary>
		public override bool UpdateParam()
		{
			ParameterForm_CalcExp form = m_parameter_form_calcexp;
			string um = form.comboBox1.Text.Trim();
			string exp = form.textBox1.Text.Trim();
			// Both fields are trimmed first, so whitespace-only input counts as empty; nothing is
			// written when the input is refused.
			if (um == "" || exp == "")
			{
				return Refuse(Msg.値が入力されていません);
			}
			// The trimmed text must equal a candidate exactly, [number] prefix included, so a bare
			// name typed by hand is refused.
			if (!form.comboBox1.Items.Contains(um))
			{
				return Refuse(string.Format(Msg.存在しない変数__です, um));
			}
			// Kind 1 is stored with the name after ']', the same bare form that UpdateControl
			// matches against.
			m_part->m_values[0].value.kind = 1;
			m_part->m_values[0].value.Text = um.Substring(um.IndexOf(']') + 1);
			// The expression is stored trimmed, with no further check in this method.
			m_part->m_info->Exp = exp;
			return true;
		}
	}

	public unsafe partial class StartParamPart
	{
		public StartParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// StartInfo view of the part's values; edits made through the grid go straight into
			// the part.
			m_original = (StartInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class EndParamPart
	{
		public EndParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// EndInfo is laid over part->m_values without conversion.
			m_original = (EndInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class SubroutineParamPart
	{
		public SubroutineParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// SubroutineInfo view of the value array; the rows are described once, just after.
			m_original = (SubroutineInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class TimerOperationParamPart
	{
		public TimerOperationParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// TimerOperationInfo read directly over the part's values.
			m_original = (TimerOperationInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class TimerDwellParamPart
	{
		public TimerDwellParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// TimerDwellInfo view; the field order must follow the part's value order, because
			// this is a cast.
			m_original = (TimerDwellInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class GetTimerValueParamPart
	{
		public GetTimerValueParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// GetTimerValueInfo over the part's value array; the grid helpers then use the row
			// descriptions built next.
			m_original = (GetTimerValueInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class UMCopyParamPart
	{
		public UMCopyParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// UMCopyInfo view of the part's values, with no copy taken.
			m_original = (UMCopyInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class TPDataWriteParamPart
	{
		public TPDataWriteParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// TPDataWriteInfo laid over part->m_values.
			m_original = (TPDataWriteInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class TPDataGetParamPart
	{
		public TPDataGetParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// TPDataGetInfo view of the same array the part owns.
			m_original = (TPDataGetInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class TPDataCWriteParamPart
	{
		public TPDataCWriteParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// TPDataCWriteInfo cast from the part's values.
			m_original = (TPDataCWriteInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class TPDataCGetParamPart
	{
		public TPDataCGetParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// TPDataCGetInfo view; writes through it change the part itself.
			m_original = (TPDataCGetInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class EmergencyStopStateGetParamPart
	{
		public EmergencyStopStateGetParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// EmergencyStopStateGetInfo read over the part's value array.
			m_original = (EmergencyStopStateGetInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class TimerParamPart
	{
		public TimerParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// TimerInfo cast of the part's values; the rows are built once, after this.
			m_original = (TimerInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class FlowStateParamPart
	{
		public FlowStateParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// FlowStateInfo view of the value array.
			m_original = (FlowStateInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class TPDataStateParamPart
	{
		public TPDataStateParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// TPDataStateInfo laid over part->m_values without conversion.
			m_original = (TPDataStateInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class EmergencyStopStateParamPart
	{
		public EmergencyStopStateParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// EmergencyStopStateInfo view of the part's values.
			m_original = (EmergencyStopStateInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class ClearEmergencyParamPart
	{
		public ClearEmergencyParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// ClearEmergencyInfo cast of the same array.
			m_original = (ClearEmergencyInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class ClearEmergencyEnableParamPart
	{
		public ClearEmergencyEnableParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// ClearEmergencyEnableInfo view; the field order must follow the part's value order.
			m_original = (ClearEmergencyEnableInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class WriteCPUMemoryParamPart
	{
		public WriteCPUMemoryParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// WriteCPUMemoryInfo read directly over the part's values.
			m_original = (WriteCPUMemoryInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class ReadCPUMemoryParamPart
	{
		public ReadCPUMemoryParamPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// ReadCPUMemoryInfo view of the value array, with no copy.
			m_original = (ReadCPUMemoryInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class BitOutputPart
	{
		public BitOutputPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// Info type from Instructions.io, cast over the part's values like the other classes.
			m_original = (Instructions.io.BitOutputInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class PortOutputPart
	{
		public PortOutputPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// PortOutputInfo from Instructions.io, laid over part->m_values.
			m_original = (Instructions.io.PortOutputInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class BrinkOutputPart
	{
		public BrinkOutputPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// BrinkOutputInfo from Instructions.io; edits go straight to the part.
			m_original = (Instructions.io.BrinkOutputInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class InputPortGetPart
	{
		public InputPortGetPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// InputportGetInfo from Instructions.io, read over the part's value array.
			m_original = (Instructions.io.InputportGetInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class OutputPortGetPart
	{
		public OutputPortGetPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// OutputportGetInfo from Instructions.io, cast from the part's values.
			m_original = (Instructions.io.OutputportGetInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}
	public unsafe partial class InputBitPart
	{
		public InputBitPart(ParameterForm parameter_form, Part* part)
			: base(parameter_form, part)
		{
			// InputBitInfo from Instructions.io; like every grid class in this file, the row
			// descriptions are built once, right after.
			m_original = (Instructions.io.InputBitInfo*)part->m_values;
			SetGrid(NewGridComponents());
		}

		public override void UpdateControl()
		{
			UpdateControlGrid(m_grid_components);
		}

		public override bool UpdateParam()
		{
			return UpdateParamGrid(m_grid_components);
		}

		public override void OnComboSelectionChanged(object sender, EventArgs e)
		{
			OnGridComboSelectionChanged(m_grid_components, sender);
		}
	}

}
