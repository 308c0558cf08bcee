/*
 * A numeric text box that filters keystrokes, checks the value against MinVal..MaxVal on
 * Validating, and reverts bad input. m_lastValidText is the revert target. It is updated by text
 * changes made while the box is not focused, by an empty box, and by accepted input. Validating
 * writes it back after warning the user.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 数値入力用TextBox
    /// </summary>
    public class CC_TxtBox_Number : CC_TxtBox
    {
        /// <summary>
        /// Texts for the out-of-range warning; the first is used as both the message and the
        /// caption.
        /// </summary>
        private static class Msg
        {
            public const string 入力範囲外 = "入力範囲外";
            public const string 入力範囲 = "入力範囲";
        }

        /// <summary>
        /// 入力できる最大値
        /// </summary>
        private double m_maxVal = int.MaxValue;

        /// <summary>
        /// 入力できる最小値
        /// </summary>
        private double m_minVal = 0;

        /// <summary>
        /// 最後に受け付けた値（範囲外や数値でない入力はこの値に戻す）
        /// </summary>
        private string m_lastValidText = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CC_TxtBox_Number()
        {
            this.TextAlign = HorizontalAlignment.Right;
            this.Validating += new CancelEventHandler(txtBox_Validating);
        }

        /// <summary>
        /// 入力できる最大値を取得・設定する
        /// </summary>
        public double MaxVal
        {
            get { return m_maxVal; }
            set { m_maxVal = value; }
        }

        /// <summary>
        /// 入力できる最小値を取得・設定する
        /// </summary>
        public double MinVal
        {
            get { return m_minVal; }
            set { m_minVal = value; }
        }

        /// <summary>
        /// 数字、符号(最小値が負のときのみ)、小数点、制御文字だけを受け付ける
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // '-' passes only when MinVal is negative, while '.' always passes, so strings such as
            // "1.2" followed by ".3" can be typed. Pasted text never passes through this filter.
            // Both cases are left for TryParse at Validating.
            bool accept = char.IsControl(c) || char.IsDigit(c) || c == '.' || (c == '-' && m_minVal < 0);
            if (!accept)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// コードから設定された値は範囲チェックせず、そのまま戻し先の値とする
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            // A change made while the box lacks focus is taken as a value set from code and
            // becomes the revert target without any range check.
            if (!this.Focused)
            {
                m_lastValidText = this.Text;
            }
            base.OnTextChanged(e);
        }

        /// <summary>
        /// 入力値が数値でない、または MinVal～MaxVal の範囲外なら直前の値に戻す
        /// </summary>
        private void txtBox_Validating(object sender, CancelEventArgs e)
        {
            // An empty box is accepted as is and becomes the new revert target.
            if (this.Text == string.Empty)
            {
                m_lastValidText = this.Text;
                return;
            }
            double val;
            // Example: with MinVal 0 and MaxVal 100, "150" parses but fails the range, so the
            // warning shows "入力範囲:0-100" and the text goes back to the last accepted value.
            // Parsing uses the current culture.
            if (double.TryParse(this.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out val)
                && m_minVal <= val && val <= m_maxVal)
            {
                m_lastValidText = this.Text;
                return;
            }
            MessageBox.Show(Msg.入力範囲外 + "\r\n" + Msg.入力範囲 + ":" + m_minVal.ToString() + "-" + m_maxVal.ToString(),
                            Msg.入力範囲外, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Validating is not cancelled, so focus still moves on after the text is restored.
            this.Text = m_lastValidText;
        }
    }
}
