/*
 * Shows the abort settings of one axis as two rows: an execute check and a stop-kind combo
 * offering s_down_stop and s_fast_stop.
 */
using System;
using System.Windows.Forms;



namespace ParameterGrid.axis
{
  public class ParamAbort : AxisParamPart
  {
    private static string s_down_stop = Module1.GetResourceString2("IDS_DOWN_STOP");
    private static string s_fast_stop = Module1.GetResourceString2("IDS_FAST_STOP");
    private enum Type
    {
      EXECUTE,
      MODE,
      SET_MODE,
      ACCEL_RATE_KIND,
      ACCEL_RATE_VALUE,
    }

    public unsafe ParamAbort(fe.ParameterForm_Axis parameter_form, Instructions.Part* part, string[] param_names)
      : base(parameter_form, part, param_names)
    {
    }

    private void ReleaseResources()
    {
    }

    public override void OnComboSelectionChanged(Object sender, EventArgs e)
    {
      base.OnComboSelectionChanged(sender, e);
      DataGridViewComboBoxEditingControl cmb = sender as DataGridViewComboBoxEditingControl;
    }

    public override unsafe void UpdateControlImpl(Instructions.axis.AbortInfo.Single* single)
    {
      // The check row goes first because the base's UpdateAxisList_EnableState reads row 0.
      AddCheckRow(m_param_names[0], single->execute);
      DataGridView dataGridView1 = m_parameter_form_Axis.dataGridView1;
      string[] items = new string[2];
      items[0] = s_down_stop;
      items[1] = s_fast_stop;
      string selected_str;
      // With down_stop set, the second item, s_fast_stop, is preselected; when clear, s_down_stop
      // is. The combo row gets edit flag 0.
      if (single->down_stop)
        selected_str = items[1];
      else
        selected_str = items[0];
      AddComboRow(m_param_names[1], items, selected_str, 0);
    }

    protected override void Dispose(bool disposing)
    {
      // Releases this class's resources first, then the base's clone through the finally.
      if (disposing)
      {
        try
        {
          ReleaseResources();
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
