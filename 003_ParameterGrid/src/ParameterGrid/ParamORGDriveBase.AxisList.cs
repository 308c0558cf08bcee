/*
 * Keeps a per-axis record for a home-return step and ties it to the axis list in dataGridView2 and
 * the parameter grid in dataGridView1. The record has the same layout as the absolute-move record,
 * so Module1's ABSDrive calls create, store and free it, with casts between ORGDriveInfo and
 * ABSDriveInfo pointers. UpdateControl redraws from the record. SelectAxis saves the shown axis
 * through UpdateParam before switching. m_updating keeps selection events raised by the rebuild
 * from re-entering SelectAxis.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using fe;
using Instructions;
using Instructions.axis;

namespace ParameterGrid
{
    namespace axis
    {
        /// <summary>
        /// 原点復帰：軸一覧（dataGridView2）と、選んだ軸のパラメータ（dataGridView1、行の並びは ParamORGDrive.UpdateControlImpl）
        /// </summary>
        public unsafe partial class ParamORGDriveBase
        {
            /// <summary>軸一覧を作り直している間は選択の変化を扱わない</summary>
            bool m_updating;

            /// <summary>パーツのレコードから軸ごとのレコードを作る（軸一覧は input.txt の軸）</summary>
            void NewRecord(Part* part)
            {
                // 配置は絶対位置移動と同じ
                m_original = (ORGDriveInfo*)Module1.NewABSDrive(part, Core.EventListener.Instance.GetInputStrings(InputType.Value.Axis));
            }

            /// <summary>レコードの元にしたステップへ書き戻す</summary>
            public bool Store(Core.FlowStep step)
            {
                // Cast back to the absolute-move layout that the record was created with.
                return Module1.StoreABSDrive((ABSDriveInfo*)m_original, step);
            }

            /// <summary>軸一覧（実行しない軸は灰色）と、選んでいる軸のパラメータを表示する</summary>
            public override void UpdateControl()
            {
                DataGridView list = m_parameter_form_Axis.dataGridView2;
                // Raised before the list is rebuilt, so that selection events from Rows.Clear,
                // Rows.Add and CurrentCell are turned away by SelectAxis.
                m_updating = true;
                list.Rows.Clear();
                for (int i = 0; i < m_original->m_count; i++)
                {
                    int row = list.Rows.Add(m_original->m_names[i].value.Text);
                    bool execute = m_original->m_singles[i].m_execute;
                    list[0, row].Style.ForeColor = execute ? Color.Black : Color.Gray;
                    list[0, row].Style.SelectionForeColor = execute ? Color.White : Color.LightGray;
                }
                m_parameter_form_Axis.dataGridView1.Rows.Clear();
                if (0 < m_original->m_count)
                {
                    // Keeps the index within the current axis count; for example, index 4 with 2
                    // axes becomes 1.
                    m_active_index = Math.Max(0, Math.Min(m_active_index, m_original->m_count - 1));
                    list.CurrentCell = list[0, m_active_index];
                    // dataGridView1 was cleared just above, so the active axis's rows are drawn
                    // into an empty grid.
                    UpdateControlImpl(&m_original->m_singles[m_active_index]);
                }
                m_updating = false;
            }

            /// <summary>軸一覧で選んだ軸に切り替える（表示中の軸の入力が正しくなければ切り替えない）</summary>
            public bool SelectAxis(int index)
            {
                // Turns away calls made during a redraw, a click on the axis already shown, and
                // indexes outside the record.
                if (m_updating || index == m_active_index || index < 0 || m_original->m_count <= index)
                {
                    return false;
                }
                if (!UpdateParam())
                {
                    // Redrawing from the record restores the list selection to the axis whose
                    // input failed.
                    UpdateControl();
                    return false;
                }
                m_active_index = index;
                UpdateControl();
                return true;
            }

            /// <summary>選んでいる軸のパラメータをグリッドから書き戻す</summary>
            public override bool UpdateParam()
            {
                // Fewer than 11 rows means the parameter grid is not showing an axis, so there is
                // nothing to save.
                if (m_original->m_count == 0 || m_parameter_form_Axis.dataGridView1.Rows.Count < 11)
                {
                    return true;
                }
                ORGDriveInfo.Single* single = &m_original->m_singles[m_active_index];
                UpdateValueFromCheck(0, &single->m_execute);
                // Row 1 is read as a direction. Rows 3 and 5 hold speed and then initial speed,
                // the reverse of the absolute-move order.
                if (!ReadDirection(1, &single->m_value_kind, &single->m_value)
                    || !ReadValue(3, &single->m_speed_kind, &single->m_speed_value)
                    || !ReadValue(5, &single->m_initspeed_kind, &single->m_initspeed_value))
                {
                    return false;
                }
                UpdateValueFromBinaryCombo(7, s_stime, &single->m_accel_mode);
                UpdateValueFromBinaryCombo(8, s_rate, &single->m_accel_set_mode);
                if (!ReadValue(9, &single->m_accel_kind, &single->m_accel_value))
                {
                    return false;
                }
                UpdateAxisList_EnableState();
                return true;
            }

            void DeleteRecord()
            {
                // Freed through the absolute-move call because the record was allocated with that
                // layout.
                Module1.DeleteABSDrive((ABSDriveInfo*)m_original);
                m_original = null;
            }
        }
    }
}
