/*
 * Jog drive part that binds the row 2 plus/minus editor to the entry's m_distance through
 * GetValue.
 */
using System;
using System.Windows.Forms;
using fe;
using Instructions;
using Instructions.axis;

namespace ParameterGrid.axis
{
	public unsafe class ParamJogDrive : JogDriveParamPart
	{
		public ParamJogDrive(ParameterForm_Axis parameter_form, Part* part, string[] param_names)
			: base(parameter_form, part, param_names)
		{
		}

		public override IUMValue* GetValue(JogDriveInfo.Single* single)
		{
			return &single->m_distance;
		}
	}
}
