/*
 * Keeps an unmanaged table of flow records, one per operable flow, which the parameter grid edits
 * and the flow step is rebuilt from. The constructor fills the table and marks the flows the step
 * already names. UpdateControl draws the list and the selected record. SelectFlow and UpdateParam
 * copy grid edits back into the record. Store turns the executing records into parameter pairs.
 * The HGlobal table is shared by all of these, so ReleaseRecord has to come after their last use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Core;
using Instructions;
using NX_Fit_Lib.Data;
using fe;

namespace ParameterParts
{
  /// <summary>
  /// フロー操作：フロー一覧（dataGridView2、フローの名称）と、選んだフローを実行するか・開始／停止か（dataGridView1）。
  /// ステップのパラメータは実行するフローごとに taskName（フローのタスクID）と operation（1：起動、0：停止）
  /// </summary>
  public unsafe partial class ParamFlowOperation
  {
    /// <summary>フロー一覧を作り直している間は選択の変化を扱わない</summary>
    bool m_updating;

    /// <param name="flows">操作できるフロー（名称、タスクID）</param>
    public ParamFlowOperation(ParameterForm_Axis parameter_form, Part* part, List<KeyValuePair<string, string>> flows)
      : base(parameter_form, part)
    {
      // m_task_names and the records are filled in the same loop, so list row i, name i and record
      // i all refer to the same flow.
      m_task_names = new string[flows.Count];
      m_original = (Instructions.other.FlowOperationInfo*)Marshal.AllocHGlobal(sizeof(Instructions.other.FlowOperationInfo));
      m_original->m_list.count = (uint)flows.Count;
      // At least one element is allocated so an empty flow list still gets a valid block; count
      // stays 0, so no element is read.
      m_original->m_list.first = (Instructions.other.FlowOperationInfo.Single*)Marshal.AllocHGlobal(
        Math.Max(1, flows.Count) * sizeof(Instructions.other.FlowOperationInfo.Single));
      for (int i = 0; i < flows.Count; i++)
      {
        Instructions.other.FlowOperationInfo.Single* single = Module1.GetFlowOperationInfoAt(&m_original->m_list, (uint)i);
        *single = new Instructions.other.FlowOperationInfo.Single();
        single->task.Text = flows[i].Value;
        single->start = true;
        m_task_names[i] = flows[i].Key;
      }
      // ステップに書かれたフローは実行する
      for (int g = 0; g + 1 < part->m_count; g += 2)
      {
        // Step values come in pairs: value g is the task ID and code g+1 the operation. With
        // m_count 5, the pairs at g=0 and g=2 are read and the last value is ignored. IDs that
        // Find does not locate in the list are skipped.
        std.ArgBase task = new std.ArgBase();
        task.Text = part->m_values[g].value.Text;
        Instructions.other.FlowOperationInfo.Single* single = Find(&task, &m_original->m_list);
        if (single != null)
        {
          single->execute = true;
          single->start = part->m_codes[g + 1] != 0;
        }
      }
    }

    /// <summary>フロー一覧（実行しないフローは灰色）と、選んでいるフローの設定を表示する</summary>
    public override void UpdateControl()
    {
      DataGridView list = m_parameter_form_Axis.dataGridView2;
      // While m_updating is set, SelectFlow ignores the selection changes raised as rows are
      // cleared and CurrentCell is set.
      m_updating = true;
      list.Rows.Clear();
      for (uint i = 0; i < Module1.FlowOperationSize(&m_original->m_list); i++)
      {
        int row = list.Rows.Add(m_task_names[i]);
        bool execute = Module1.GetFlowOperationInfoAt(&m_original->m_list, i)->execute;
        list[0, row].Style.ForeColor = execute ? Color.Black : Color.LightGray;
        list[0, row].Style.SelectionForeColor = execute ? Color.White : Color.Gray;
      }
      m_parameter_form_Axis.dataGridView1.Rows.Clear();
      if (0 < m_task_names.Length)
      {
        // Keeps the index inside the list; for example, index 5 with 3 flows becomes 2.
        m_active_index = Math.Max(0, Math.Min(m_active_index, m_task_names.Length - 1));
        list.CurrentCell = list[0, m_active_index];
        UpdateControlImpl(Module1.GetFlowOperationInfoAt(&m_original->m_list, (uint)m_active_index));
      }
      m_updating = false;
    }

    /// <summary>フロー一覧で選んだフローに切り替える</summary>
    public bool SelectFlow(int index)
    {
      if (m_updating || index == m_active_index || index < 0 || m_task_names.Length <= index)
      {
        return false;
      }
      // The grid is written back before m_active_index changes; in the other order, the edits
      // would land in the newly chosen record.
      UpdateParam();
      m_active_index = index;
      UpdateControl();
      return true;
    }

    /// <summary>選んでいるフローの設定をグリッドから書き戻す</summary>
    public override bool UpdateParam()
    {
      // There is nothing to write back when there are no flows or when the grid does not hold at
      // least two rows.
      if (m_task_names.Length == 0 || m_parameter_form_Axis.dataGridView1.Rows.Count < 2)
      {
        return true;
      }
      Instructions.other.FlowOperationInfo.Single* single = Module1.GetFlowOperationInfoAt(&m_original->m_list, (uint)m_active_index);
      UpdateValueFromCheck((int)Type.EXECUTE, &single->execute);
      UpdateValueFromBinaryCombo((int)Type.KIND, s_start, &single->start);
      UpdateAxisList_EnableState();
      return true;
    }

    /// <summary>実行するフローごとのパラメータの組をステップへ書き戻す（変わったら true）</summary>
    public bool Store(FlowStep step)
    {
      List<FlowParam> list = new List<FlowParam>();
      for (uint i = 0; i < Module1.FlowOperationSize(&m_original->m_list); i++)
      {
        Instructions.other.FlowOperationInfo.Single* single = Module1.GetFlowOperationInfoAt(&m_original->m_list, i);
        if (single->execute)
        {
          // Adds one pair per executing flow, in list order. For example, flows A (start) and B
          // (stop) give taskName A, operation 1, taskName B, operation 0.
          list.Add(new FlowParam { Name = "taskName", Kind = (int)TypeBase.DATA_KIND.IMM, Value = single->task.Text });
          list.Add(new FlowParam { Name = "operation", Kind = (int)TypeBase.DATA_KIND.IMM, Value = single->start ? "1" : "0" });
        }
      }
      if (list.Count == 0)
      {
        // With no executing flow, one pair without values is still written, so the step still has
        // a taskName and an operation entry.
        list.Add(new FlowParam { Name = "taskName", Kind = (int)TypeBase.DATA_KIND.IMM });
        list.Add(new FlowParam { Name = "operation", Kind = (int)TypeBase.DATA_KIND.IMM });
      }
      // Only the count, Name and Value are compared, so a Kind difference alone is not a change.
      // The step's list is replaced only when something differs.
      bool changed = list.Count != step.Params.Count;
      for (int k = 0; !changed && k < list.Count; k++)
      {
        changed = list[k].Name != step.Params[k].Name || list[k].Value != step.Params[k].Value;
      }
      if (changed)
      {
        step.Params = list;
      }
      return changed;
    }

    /// <summary>フローごとのレコードを解放する</summary>
    public void ReleaseRecord()
    {
      // The element block is freed first because its address is read from m_original.
      Marshal.FreeHGlobal((IntPtr)m_original->m_list.first);
      Marshal.FreeHGlobal((IntPtr)m_original);
      m_original = null;
    }
  }
}
