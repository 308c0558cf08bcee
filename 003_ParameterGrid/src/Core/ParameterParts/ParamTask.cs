/*
 * Binds one task's settings between a native TaskInfo record and the controls of a
 * ParameterTaskControl panel. The constructor captures the active WinView pointer.
 * UpdateControlImpl copies the record's type, startup and emergency codes into a label and two
 * combo boxes, and UpdateParamImpl writes the combo selections back into the record. A code
 * outside the known values disables its combo box, and because the write-back ignores unmatched
 * selections, such a code survives a round trip unchanged. Task-name keystrokes are filtered, and
 * validity is rechecked on each change.
 */
using System;
using System.Windows.Forms;
using Instructions;

namespace Core.ParameterParts
{
    public partial class ParamTask : ParamBase
    {
        /// <summary>
        /// Task type codes read from m_task_type. A value other than 0, 1 or 2 leaves the type
        /// label's text as it was.
        /// </summary>
        private const int DCT_TS_NORMAL = 0;
        private const int DCT_TS_EMERGENCY_STOP = 1;
        private const int DCT_TS_SUBROUTINE = 2;
        /// <summary>
        /// Codes stored in m_startup and m_emergency, each mapped one-to-one to a combo index
        /// defined on TaskConfigForm.
        /// </summary>
        private const int DCID_SU_STOP = 0;
        private const int DCID_SU_START = 1;
        private const int DCID_EY_STOP = 0;
        private const int DCID_EY_CONTINUE = 1;

        unsafe private Instructions.WinView* m_win_view;

        unsafe public ParamTask(fe.ParameterForm parameter_form)
            : base(parameter_form)
        {
            // If GetActiveWinView throws, t_success stays false, so the finally block disposes the
            // base before the exception propagates out of the constructor.
            bool t_success = false;
            try
            {
                m_win_view = Module1.GetActiveWinView();
                t_success = true;
            }
            finally
            {
                if (!t_success) { base.Dispose(true); }
            }
        }

        private void textBox_task_name_TextChanged(object sender, EventArgs e)
        {
            CheckValidity();
        }

        private void textBox_task_name_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.FilterFileNameKeyPress(e);
        }

        unsafe private void UpdateControlImpl(Instructions.TaskInfo* task_info, fe.ParameterTaskControl task_ctrl)
        {
            if (DCT_TS_NORMAL == task_info->m_task_type)
            {
                task_ctrl.label_TaskType.Text = Module1.GetResourceString2("IDS_TS_NORMAL");//タスク種別：通常
            }
            else if (DCT_TS_EMERGENCY_STOP == task_info->m_task_type)
            {
                task_ctrl.label_TaskType.Text = Module1.GetResourceString2("IDS_TS_EMERGENCY_STOP");//タスク種別：非常停止
            }
            else if (DCT_TS_SUBROUTINE == task_info->m_task_type)
            {
                task_ctrl.label_TaskType.Text = Module1.GetResourceString2("IDS_TS_SUBROUTINE");//タスク種別：サブルーチン
            }

            task_ctrl.comboBoxStartup.Enabled = true;
            if (DCID_SU_STOP == task_info->m_startup)
                task_ctrl.comboBoxStartup.SelectedIndex = fe.TaskConfigForm.COMBOSU_STOP;
            else if (DCID_SU_START == task_info->m_startup)
                task_ctrl.comboBoxStartup.SelectedIndex = fe.TaskConfigForm.COMBOSU_START;
            else
            {
                // An unrecognised startup code, such as 5, clears the selection and disables the
                // combo, so the user cannot pick a replacement for it.
                task_ctrl.comboBoxStartup.SelectedIndex = -1;
                task_ctrl.comboBoxStartup.Enabled = false;
            }

            task_ctrl.comboBoxEmergency.Enabled = true;
            if (DCID_EY_STOP == task_info->m_emergency)
                task_ctrl.comboBoxEmergency.SelectedIndex = fe.TaskConfigForm.COMBOEY_STOP;
            else if (DCID_EY_CONTINUE == task_info->m_emergency)
                task_ctrl.comboBoxEmergency.SelectedIndex = fe.TaskConfigForm.COMBOEY_CONTINUE;
            else
            {
                task_ctrl.comboBoxEmergency.SelectedIndex = -1;
                task_ctrl.comboBoxEmergency.Enabled = false;
            }
        }

        unsafe private void UpdateParamImpl(Instructions.TaskInfo* task_info, fe.ParameterTaskControl task_ctrl)
        {
            // When SelectedIndex is -1, neither branch matches and m_startup keeps its original
            // value. The emergency block below behaves the same way.
            if (fe.TaskConfigForm.COMBOSU_STOP == task_ctrl.comboBoxStartup.SelectedIndex)
                task_info->m_startup = DCID_SU_STOP;
            else if (fe.TaskConfigForm.COMBOSU_START == task_ctrl.comboBoxStartup.SelectedIndex)
                task_info->m_startup = DCID_SU_START;

            if (fe.TaskConfigForm.COMBOEY_STOP == task_ctrl.comboBoxEmergency.SelectedIndex)
                task_info->m_emergency = DCID_EY_STOP;
            else if (fe.TaskConfigForm.COMBOEY_CONTINUE == task_ctrl.comboBoxEmergency.SelectedIndex)
                task_info->m_emergency = DCID_EY_CONTINUE;
        }
    }
}
