/*
 * Constructors and ReleaseRecord for four axis-move parameter classes that all follow one pattern.
 * Each passes the form, the part and the parameter names to the base, keeps the names, and then
 * builds its per-axis record from the part with NewRecord. ReleaseRecord frees that record through
 * DeleteRecord, which leaves m_original null.
 */
using System;
using fe;
using Instructions;

namespace ParameterGrid
{
    namespace axis
    {
        public unsafe partial class ParamABSDriveBase
        {
            public ParamABSDriveBase(ParameterForm_Axis parameter_form, Part* part, string[] param_names)
                : base(parameter_form, part, param_names)
            {
                m_param_names = param_names;
                // Runs after the base constructor, so the record is built only once the base has
                // been given the same form and part.
                NewRecord(part);
            }

            /// <summary>軸ごとのレコードを解放する</summary>
            public void ReleaseRecord()
            {
                // Frees the record built in the constructor; after this, m_original is null.
                DeleteRecord();
            }
        }

        public unsafe partial class ParamORGDriveBase
        {
            public ParamORGDriveBase(ParameterForm_Axis parameter_form, Part* part, string[] param_names)
                : base(parameter_form, part, param_names)
            {
                m_param_names = param_names;
                // Same order as the absolute-move constructor; NewRecord for this class builds a
                // record in the absolute-move layout.
                NewRecord(part);
            }

            /// <summary>軸ごとのレコードを解放する</summary>
            public void ReleaseRecord()
            {
                DeleteRecord();
            }
        }

        public unsafe partial class JogDriveParamBase
        {
            public JogDriveParamBase(ParameterForm_Axis parameter_form, Part* part, string[] param_names)
                : base(parameter_form, part, param_names)
            {
                m_param_names = param_names;
                // Builds the JOG record from the part only after the names are kept.
                NewRecord(part);
            }

            /// <summary>軸ごとのレコードを解放する</summary>
            public void ReleaseRecord()
            {
                DeleteRecord();
            }
        }

        public unsafe partial class InchDriveParamBase
        {
            public InchDriveParamBase(ParameterForm_Axis parameter_form, Part* part, string[] param_names)
                : base(parameter_form, part, param_names)
            {
                m_param_names = param_names;
                // The inching record is built in the JOG layout by its NewRecord.
                NewRecord(part);
            }

            /// <summary>軸ごとのレコードを解放する</summary>
            public void ReleaseRecord()
            {
                DeleteRecord();
            }
        }
    }
}
