/*
 * Edits an axis stop step, whose parameters come in groups, one group for each axis to stop.
 * NewRecord merges the input axis names with any axis names found in the part's groups into an
 * unmanaged record, marking each named axis as stopped and reading its stop code. UpdateControl
 * builds that record on first use. The two grids show and edit one axis at a time. Store turns the
 * record back into parameter groups and returns true only when the step's list changed.
 * ReleaseRecord frees the record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Core;
using Instructions;
using NX_Fit_Lib.Data;

namespace ParameterGrid.axis
{
  /// <summary>
  /// 軸停止：軸一覧（dataGridView2）と、選んだ軸を止めるか・停止方法（dataGridView1）。
  /// ステップのパラメータは止める軸ごとに axisName・stopKind（0 減速停止／1 即停止）・accelSetMode・accelRate の組
  /// </summary>
  public unsafe partial class AxisParamPart
  {
    /// <summary>軸一覧を作り直している間は選択の変化を扱わない</summary>
    bool m_updating;

    /// <summary>パーツのレコードから軸ごとのレコードを作る（軸一覧は input.txt の軸とステップに書かれた軸）</summary>
    void NewRecord()
    {
      // size is the parameter count of one group for this part type. Groups start at 0, size,
      // 2*size and so on, and a trailing partial group is skipped; for example, size 4 with 9
      // values reads the groups at 0 and 4.
      int size = PartsLibrary.Data[(StepData.PARTS_NO)m_part->m_part_type].ParamLibrary.Count;
      List<string> names = new List<string>(Core.EventListener.Instance.GetInputStrings(InputType.Value.Axis));
      for (int g = 0; g + size <= m_part->m_count; g += size)
      {
        string name = m_part->m_values[g].value.Text;
        // Input axes come first. An axis named only in the step is appended once, and empty names
        // are skipped.
        if (name != "" && !names.Contains(name)) names.Add(name);
      }
      m_original = (Instructions.axis.AbortInfo*)Marshal.AllocHGlobal(sizeof(Instructions.axis.AbortInfo));
      m_original->m_count = names.Count;
      // At least one element is allocated, so both buffers exist even with no axes.
      m_original->m_singles = (Instructions.axis.AbortInfo.Single*)Marshal.AllocHGlobal(Math.Max(1, names.Count) * sizeof(Instructions.axis.AbortInfo.Single));
      m_original->m_names = (IniValue*)Marshal.AllocHGlobal(Math.Max(1, names.Count) * sizeof(IniValue));
      for (int i = 0; i < names.Count; i++)
      {
        m_original->m_names[i].value.kind = 0;
        m_original->m_names[i].value.Text = names[i];
        // Each axis starts from a default Single. If several groups name the same axis, the last
        // one decides down_stop.
        m_original->m_singles[i] = new Instructions.axis.AbortInfo.Single();
        for (int g = 0; g + size <= m_part->m_count; g += size)
        {
          if (m_part->m_values[g].value.Text == names[i])
          {
            m_original->m_singles[i].execute = true;
            // The stop code is the second value in the group; only the code 1 sets down_stop.
            m_original->m_singles[i].down_stop = m_part->m_codes[g + 1] == 1;
          }
        }
      }
    }

    /// <summary>軸一覧（止めない軸は灰色）と、選んでいる軸の設定を表示する</summary>
    public override void UpdateControl()
    {
      // The record is built lazily here, so UpdateControl has to run before SelectAxis or Store
      // read m_original.
      if (m_original == null)
      {
        NewRecord();
      }
      DataGridView list = m_parameter_form_Axis.dataGridView2;
      m_updating = true;
      list.Rows.Clear();
      for (int i = 0; i < m_original->m_count; i++)
      {
        int row = list.Rows.Add(m_original->m_names[i].value.Text);
        bool execute = m_original->m_singles[i].execute;
        list[0, row].Style.ForeColor = execute ? Color.Black : Color.Gray;
        list[0, row].Style.SelectionForeColor = execute ? Color.White : Color.LightGray;
      }
      m_parameter_form_Axis.dataGridView1.Rows.Clear();
      if (0 < m_original->m_count)
      {
        m_active_index = Math.Max(0, Math.Min(m_active_index, m_original->m_count - 1));
        list.CurrentCell = list[0, m_active_index];
        UpdateControlImpl(&m_original->m_singles[m_active_index]);
      }
      m_updating = false;
    }

    /// <summary>軸一覧で選んだ軸に切り替える</summary>
    public bool SelectAxis(int index)
    {
      if (m_updating || index == m_active_index || index < 0 || m_original->m_count <= index)
      {
        return false;
      }
      // UpdateParam never returns false here, so once the guard passes, the switch always happens.
      UpdateParam();
      m_active_index = index;
      UpdateControl();
      return true;
    }

    /// <summary>選んでいる軸の設定をグリッドから書き戻す（行0：止める、行1：停止方法）</summary>
    public override bool UpdateParam()
    {
      // Fewer than 2 rows means the parameter grid is not showing an axis.
      if (m_original == null || m_original->m_count == 0 || m_parameter_form_Axis.dataGridView1.Rows.Count < 2)
      {
        return true;
      }
      Instructions.axis.AbortInfo.Single* single = &m_original->m_singles[m_active_index];
      UpdateValueFromCheck(0, &single->execute);
      UpdateValueFromBinaryCombo(1, Module1.GetResourceString2("IDS_FAST_STOP"), &single->down_stop);
      UpdateAxisList_EnableState();
      return true;
    }

    /// <summary>止める軸ごとのパラメータの組をステップへ書き戻す（加速設定はその軸の組のまま、変わったら true）</summary>
    public bool Store(FlowStep step)
    {
      // Keys come in library order: keys[0] names the axis and keys[1] is the stop kind, so each
      // group written below has keys.Count entries.
      List<string> keys = new List<string>(PartsLibrary.Data[(StepData.PARTS_NO)step.PartsNo].ParamLibrary.Keys);
      List<FlowParam> list = new List<FlowParam>();
      for (int i = 0; i < m_original->m_count; i++)
      {
        if (!m_original->m_singles[i].execute)
        {
          continue;
        }
        string name = m_original->m_names[i].value.Text;
        // Finds the axis's old group by its first parameter, so the values after the stop kind
        // carry over; the result is -1 when the axis had no group.
        int old = step.Params.FindIndex(p => p.Name == keys[0] && p.Value == name);
        for (int k = 0; k < keys.Count; k++)
        {
          // Reuses the old group's parameter at the same offset when there is one, otherwise
          // starts an empty immediate parameter named by the key. For example, an old group at
          // index 4 with 4 keys supplies entries 4 to 7.
          FlowParam p = (0 <= old && old + k < step.Params.Count) ? step.Params[old + k]
            : new FlowParam { Name = keys[k], Kind = (int)TypeBase.DATA_KIND.IMM };
          p = new FlowParam { Name = p.Name, Kind = p.Kind, Value = p.Value };
          // Only the axis name and the stop kind are overwritten; any later keys keep the old
          // group's values.
          if (k == 0) { p.Value = name; p.Kind = (int)TypeBase.TYPE_KIND.GLOBAL; }
          if (k == 1) { p.Value = m_original->m_singles[i].down_stop ? "1" : "0"; p.Kind = (int)TypeBase.DATA_KIND.IMM; }
          list.Add(p);
        }
      }
      // With no axis to stop, one group of empty immediate parameters is written, so the step
      // still carries every key.
      if (list.Count == 0)
      {
        foreach (string key in keys)
        {
          list.Add(new FlowParam { Name = key, Kind = (int)TypeBase.DATA_KIND.IMM });
        }
      }
      // Compares name, kind and value entry by entry; step.Params is replaced only when the count
      // or any entry differs.
      bool changed = list.Count != step.Params.Count;
      for (int k = 0; !changed && k < list.Count; k++)
      {
        changed = list[k].Name != step.Params[k].Name || list[k].Kind != step.Params[k].Kind || list[k].Value != step.Params[k].Value;
      }
      if (changed)
      {
        step.Params = list;
      }
      return changed;
    }

    /// <summary>軸ごとのレコードを解放する</summary>
    public void ReleaseRecord()
    {
      // The null check makes a second call, or a call before UpdateControl, do nothing.
      if (m_original != null)
      {
        Module1.DeleteABSDrive((Instructions.axis.ABSDriveInfo*)m_original);
        m_original = null;
      }
    }
  }
}
