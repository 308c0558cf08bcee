/*
 * Lays out eleven grid rows for one ABSDriveInfo.Single record and keeps each value row in step
 * with the kind combo above it. UpdateControlImpl appends the rows in a fixed order, reading each
 * field at a byte offset from the record pointer. Each value row reads the kind already shown in
 * the row above, so the grid must be empty when the build starts. OnComboSelectionChanged later
 * rebuilds the value row under kind rows 1, 3, 5 and 9 when the user picks another kind. The row 2
 * value address comes from the virtual GetValue.
 */
using System;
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
            public class ParamABSDriveCommon : ParamABSDriveBase
            {
              unsafe public ParamABSDriveCommon(ParameterForm_Axis parameter_form, Part* part, string[] param_names) : base(parameter_form,part,param_names)
              {
              }

              void Destruct()
              {
              }

              /// <summary>
              /// Returns a null pointer here; ParamABSDrive overrides it with an address inside the
              /// record.
              /// </summary>
              public virtual unsafe IUMValue* GetValue(ABSDriveInfo.Single* single)
              {
             return (IUMValue*)0;

              }

              /// <summary>
              /// Runs the base handler first. For a selection in kind row 1, 3, 5 or 9, it rebuilds
              /// the value cell in the next row with an empty current value. Mode rows 7 and 8 and
              /// all other rows get no follow-up.
              /// </summary>
              public override void OnComboSelectionChanged(object sender, EventArgs e)
              {
               DataGridViewComboBoxEditingControl combo = null;
               base.OnComboSelectionChanged(sender,e);
               combo = sender as DataGridViewComboBoxEditingControl;
               if (combo != null)
               {
                if (1 == combo.EditingControlRowIndex)
                {
                 SetupTextOrUMCombo2(2,(string)combo.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
                }
                if (3 == combo.EditingControlRowIndex)
                {
                 SetupTextOrUMCombo2(4,(string)combo.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
                }
                if (5 == combo.EditingControlRowIndex)
                {
                 SetupTextOrUMCombo2(6,(string)combo.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
                }
                if (9 == combo.EditingControlRowIndex)
                {
                 SetupTextOrUMCombo2(10,(string)combo.SelectedItem, ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, "");
                }
               }
              }

              /// <summary>
              /// Builds rows 0 to 10 in the order given by the Type enum. Row 0 is the check box
              /// read from the record's first byte. Kind rows 1, 3, 5 and 9 read ints at offsets
              /// 328, 568, 448 and 208. Their value rows 2, 4, 6 and 10 use GetValue and offsets
              /// 452, 332 and 92.
              /// </summary>
              unsafe public override void UpdateControlImpl(ABSDriveInfo.Single* single)
              {
               string[] mode_item,mode_item0 = null;
               DataGridView dataGridView1 = null;
               mode_item0 = null;

               AddCheckRow(m_param_names[0],*(bool*)single);

               dataGridView1 = m_parameter_form_Axis.dataGridView1;

               AddIUMKindComboRow2(m_param_names[1], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect,
                (int*)((byte*)single + 328), 0);

               // Reads the text just placed in row 1 so that the value row is built for the
               // selected kind; this needs row 1 to be that kind combo.
               AddTextOrUMComboRow2(m_param_names[2], dataGridView1[1, 1].Value.ToString(),
                ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, GetValue(single), 1);
               AddIUMKindComboRow2(m_param_names[3], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect,
                (int*)((byte*)single + 568), 0);

               AddTextOrUMComboRow2(m_param_names[4], dataGridView1[1, 3].Value.ToString(),
                ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, ((IUMValue*)((byte*)single + 452)), 1);
               AddIUMKindComboRow2(m_param_names[5], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect,
                (int*)((byte*)single + 448), 0);

               AddTextOrUMComboRow2(m_param_names[6], dataGridView1[1, 5].Value.ToString(),
                ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, ((IUMValue*)((byte*)single + 332)), 1);

               mode_item0 = new string[2];
               mode_item0[0] = s_line;
               mode_item0[1] = s_stime;
               string mode0;
               // A set flag at offset 88 picks s_stime, otherwise s_line. The flag at offset 89
               // below picks s_rate or s_time the same way.
               if (*(bool*)((byte*)single + 88))
               {
                mode0 = mode_item0[1];
               }
               else
               {
                mode0 = mode_item0[0];
               }
               AddComboRow(m_param_names[7],mode_item0,mode0,0);   

               mode_item = new string[2];
               mode_item[0] = s_time;
               mode_item[1] = s_rate;

               string mode;
               if (*(bool*)((byte*)single + 89))
               {
                mode = mode_item[1];
               }
               else
               {
                mode = mode_item[0];
               }
               AddComboRow(m_param_names[8],mode_item,mode,0);//mode

               AddIUMKindComboRow2(m_param_names[9], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect,
                (int*)((byte*)single + 208), 0);

               AddTextOrUMComboRow2(m_param_names[10], dataGridView1[1, 9].Value.ToString(),
                ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, ((IUMValue*)((byte*)single + 92)), 1);
              }


              /// <summary>
              /// Runs this class's cleanup step, then base disposal even if that step throws.
              /// </summary>
              override protected void Dispose(bool disposing)
              {
               if (disposing)
               {
                try
                {
                 Destruct();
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

              /// <summary>
              /// Grid row indices as built by UpdateControlImpl, from EXECUTE at row 0 to
              /// ACCEL_RATE_VALUE at row 10.
              /// </summary>
              enum Type
              {
               ACCEL_RATE_VALUE=10,ACCEL_RATE_KIND=9,ACCEL_SET_MODE=8,ACCEL_MODE=7,SPEED_VALUE=6,SPEED_KIND=5,
               INITSPEED_VALUE=4,INITSPEED_KIND=3,VALUE=2,KIND=1,EXECUTE=0
              }
            }
        }
}
