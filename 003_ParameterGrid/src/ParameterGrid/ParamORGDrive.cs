/*
 * Lays out and maintains eleven grid rows for one ORGDriveInfo.Single record, following the
 * pattern of the ABS drive classes but with a sign choice in row 2. UpdateControlImpl appends the
 * rows in a fixed order, reading each field at a byte offset from the record pointer. Each value
 * row reads the kind text of the row above, so the grid must be empty when the build starts. When
 * kind row 1, 3, 5 or 9 changes, OnComboSelectionChanged rebuilds the value cell beneath it: row 2
 * as a plus/minus choice or UM list, the others as a number cell or UM list.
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
            public class ParamORGDrive : ParamORGDriveBase
            {
              unsafe public ParamORGDrive(ParameterForm_Axis parameter_form,Part* part,string[] param_names) : base(parameter_form,part,param_names)
              {
              }

              void Destruct()
              {
              }

              /// <summary>
              /// Runs the base handler first. Row 1 compares against s_selection rather than
              /// s_numerical_value, so row 2 becomes a plus/minus choice instead of a number cell.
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
                 base.SetupBinaryComboOrUMCombo2(2,(string)combo.SelectedItem, ParamPart.s_selection, ParamPart.s_um, ParamPart.s_um_indirect, ParamPart.s_plus, ParamPart.s_minus, "");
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
              /// Row 2 is a binary row with its kind at offset 328 and its value at 212; its
              /// choices s_plus and s_minus map to s_one and s_minus_one. Unlike the ABS layout,
              /// rows 3 and 4 use offsets 448 and 332, and rows 5 and 6 use 568 and 452. Rows 7 to
              /// 10 use the same offsets as the ABS layout.
              /// </summary>
              unsafe public override void UpdateControlImpl(ORGDriveInfo.Single* single)
              {
               string[] mode_item,mode_item0 = null;
               DataGridView dataGridView1 = null;
               mode_item0 = null;

               AddCheckRow(m_param_names[0],*(bool*)single);

               dataGridView1 = m_parameter_form_Axis.dataGridView1;

               AddIUMKindComboRow2(m_param_names[1], ParamPart.s_selection, ParamPart.s_um, ParamPart.s_um_indirect,
                (int*)((byte*)single + 328), 0);

               // Reads the kind text shown in row 1, so row 1 must already be the kind combo added
               // just above.
               AddBinaryComboOrUMComboRow2(m_param_names[2], dataGridView1[1, 1].Value.ToString(),
                ParamPart.s_selection, ParamPart.s_um, ParamPart.s_um_indirect, ParamPart.s_plus, ParamPart.s_minus, ParamPart.s_one, ParamPart.s_minus_one,
                ((IUMValue*)((byte*)single + 212)), 1);

               AddIUMKindComboRow2(m_param_names[3], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect,
                (int*)((byte*)single + 448), 0);

               AddTextOrUMComboRow2(m_param_names[4], dataGridView1[1, 3].Value.ToString(),
                ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, ((IUMValue*)((byte*)single + 332)), 1);
               AddIUMKindComboRow2(m_param_names[5], ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect,
                (int*)((byte*)single + 568), 0);

               AddTextOrUMComboRow2(m_param_names[6], dataGridView1[1, 5].Value.ToString(),
                ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, ((IUMValue*)((byte*)single + 452)), 1);

               mode_item0 = new string[2];
               mode_item0[0] = s_line;
               mode_item0[1] = s_stime;
               string mode0;
               // A set flag at offset 88 picks s_stime, otherwise s_line. The flag at offset 89
               // below picks s_rate or s_time.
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
                ParamPart.s_numerical_value, ParamPart.s_um, ParamPart.s_um_indirect, (IUMValue*)((byte*)single + 92), 1);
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
              /// Grid row indices in the order UpdateControlImpl appends them, from EXECUTE at row
              /// 0 to ACCEL_RATE_VALUE at row 10.
              /// </summary>
              enum Type
              {
               ACCEL_RATE_VALUE=10,ACCEL_RATE_KIND=9,ACCEL_SET_MODE=8,ACCEL_MODE=7,SPEED_VALUE=6,SPEED_KIND=5,
               INITSPEED_VALUE=4,INITSPEED_KIND=3,VALUE=2,KIND=1,EXECUTE=0
              }
            }
        }
}
