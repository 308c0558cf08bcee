/*
 * Lets the first click on an inactive window reach the strip when ClickThrough is set, by changing
 * the answer Windows gets for WM_MOUSEACTIVATE.
 */
using System;
using System.Windows.Forms;

namespace fe
{
    /// <summary>
    /// フォームが非アクティブでも最初のクリックをボタンに渡すツールストリップ
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        const int WM_MOUSEACTIVATE = 0x0021;
        const int MA_ACTIVATEANDEAT = 2;
        const int MA_ACTIVATE = 1;

        bool m_clickThrough = false;

        public bool ClickThrough
        {
            get { return m_clickThrough; }
            set { m_clickThrough = value; }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Only MA_ACTIVATEANDEAT, activate and discard the click, becomes MA_ACTIVATE,
            // activate and pass the click on.
            if (m_clickThrough && m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT)
            {
                m.Result = (IntPtr)MA_ACTIVATE;
            }
        }
    }
}
