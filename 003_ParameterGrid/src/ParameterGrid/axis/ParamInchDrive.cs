/*
 * Inch drive part whose row 2 editor is bound to the entry's distance, because GetValue returns
 * the address of m_distance.
 */
using System;
using fe;
using Instructions;
using Instructions.axis;

namespace ParameterGrid.axis
{
	public unsafe class ParamInchDrive : InchDriveParamPart
	{
		public ParamInchDrive(ParameterForm_Axis parameter_form, Part* part, string[] param_names)
			: base(parameter_form, part, param_names)
		{
		}

		public override IUMValue* GetValue(InchDriveInfo.Single* single)
		{
			return &single->m_distance;
		}

		private enum Type
		{
			EXECUTE,
			DISTANCE_KIND,
			DISTANCE_VALUE,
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
