using System;
using fe;

namespace Core.ParameterParts
{
    public partial class ParamTask
    {
        /// <summary>タスク設定の入力が揃っているか（起動時・非常停止時が選ばれている）</summary>
        private bool CheckValidity()
        {
            ParameterTaskControl task_ctrl = Module1.FindParameterTaskControl(m_parameter_form.panel1);
            return task_ctrl != null
                && 0 <= task_ctrl.comboBoxStartup.SelectedIndex
                && 0 <= task_ctrl.comboBoxEmergency.SelectedIndex;
        }
    }
}
