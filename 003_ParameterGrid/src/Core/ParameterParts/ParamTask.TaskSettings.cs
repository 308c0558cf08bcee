/*
 * Moves the flow's task settings between the view record and the task-settings control found in
 * the parameter form's panel. UpdateControl fills the control, and UpdateParam writes the control
 * back only after CheckValidity passes.
 */
using System;
using fe;

namespace Core.ParameterParts
{
    public partial class ParamTask
    {
        /// <summary>作業中のフローのタスク設定を表示する</summary>
        public override unsafe void UpdateControl()
        {
            UpdateControlImpl(&m_win_view->m_task_info, Module1.FindParameterTaskControl(m_parameter_form.panel1));
        }

        /// <summary>タスク設定の選択をフローのタスク設定へ書き戻す</summary>
        public override unsafe bool UpdateParam()
        {
            // Nothing is written while either choice is missing, and false tells the caller the
            // edit was not accepted.
            if (!CheckValidity())
            {
                return false;
            }
            UpdateParamImpl(&m_win_view->m_task_info, Module1.FindParameterTaskControl(m_parameter_form.panel1));
            return true;
        }

        /// <summary>表示しているタスク設定</summary>
        public unsafe Instructions.TaskInfo TaskInfo
        {
            get { return m_win_view->m_task_info; }
        }

        /// <summary>タスク設定の入力が揃っているか（起動時・非常停止時が選ばれている）</summary>
        private bool CheckValidity()
        {
            ParameterTaskControl task_ctrl = Module1.FindParameterTaskControl(m_parameter_form.panel1);
            // A combo box with no choice has SelectedIndex -1, so both boxes must report 0 or
            // more.
            return task_ctrl != null
                && 0 <= task_ctrl.comboBoxStartup.SelectedIndex
                && 0 <= task_ctrl.comboBoxEmergency.SelectedIndex;
        }
    }
}
