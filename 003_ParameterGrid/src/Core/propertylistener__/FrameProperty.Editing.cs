/*
 * Holds a copy of a flow's paper setting in an unmanaged FrameSetting and updates it as
 * property-grid rows are edited. Setting returns the edited values, and the OK button closes the
 * window.
 */
using System;
using System.Windows.Forms;

namespace Core.propertylistener__
{
    public partial class FrameProperty
    {
        /// <summary>フロー（view）の用紙設定をプロパティウインドウで編集する</summary>
        public unsafe FrameProperty(fe.PropertyForm prop_form, Instructions.WinView* win_view, int paper, int orientation, double scale)
        {
            m_prop_form = prop_form;
            m_win_view = win_view;
            // The setting lives in AllocHGlobal memory, so the edit handler can change it through
            // the pointer.
            m_frame_setting = (SketchPlane.FrameSetting*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(SketchPlane.FrameSetting));
            *m_frame_setting = new SketchPlane.FrameSetting();
            m_frame_setting->m_paper = paper;
            m_frame_setting->m_orientation = orientation;
            m_frame_setting->m_scale = scale;
        }

        /// <summary>編集後の用紙設定</summary>
        public unsafe SketchPlane.FrameSetting Setting
        {
            // Returns a copy of the struct, so later edits do not change a value already read.
            get { return *m_frame_setting; }
        }

        /// <summary>編集された行（0：用紙、1：向き、2：スケール）を用紙設定へ書き戻す</summary>
        private unsafe void CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = m_prop_form.dataGridView1;
            object value = dataGridView[1, e.RowIndex].Value;
            if (value == null)
            {
                return;
            }
            if (e.RowIndex == 0)
            {
                // Any text other than "A4" is stored as paper 1.
                m_frame_setting->m_paper = (value.ToString() == "A4") ? 0 : 1;
            }
            else if (e.RowIndex == 1)
            {
                // Any text other than "縦" is stored as orientation 1.
                m_frame_setting->m_orientation = (value.ToString() == "縦") ? 0 : 1;
            }
            else if (e.RowIndex == 2)
            {
                double scale;
                // Only a positive number is kept; text such as "0" or "abc" puts the previous
                // scale back into the cell.
                if (double.TryParse(value.ToString(), out scale) && 0 < scale)
                {
                    m_frame_setting->m_scale = scale;
                }
                else
                {
                    dataGridView[1, e.RowIndex].Value = m_frame_setting->m_scale.ToString();
                }
            }
        }

        /// <summary>OK：プロパティウインドウを閉じる</summary>
        private void button1_Click(object sender, EventArgs e)
        {
            m_prop_form.Close();
        }
    }
}
