/*
 * Numeric input box that, when UsedLimit is on, rejects typed values outside Minimum to Maximum by
 * showing a brief tooltip and restoring the value held when the control was last entered. OnEnter
 * records that value, and each text change that parses as a number runs the range check.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public class CC_TP_NumericUpDown : NumericUpDown
    {
        private System.ComponentModel.IContainer components = null;

        private ToolTip toolTip_mes;

        bool usedLimit;
        public bool UsedLimit
        {
            set { usedLimit = value; }
            get { return usedLimit; }
        }

        decimal oldValue;//編集前の値
        decimal newValue;//編集後の値

        public CC_TP_NumericUpDown()
            : base()
        {
            InitializeComponent();
            Value = 0;
            toolTip_mes = new ToolTip();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        //数値エリアに"-"をいれると、自動的に最大値が入ってしまう問題に対処する
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Snapshot used as the restore point for any out-of-range entry made during this
            // focus.
            oldValue = Value;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text that does not parse, such as a lone "-", skips the check and is left to the
            // base control.
            if (decimal.TryParse(this.Text, out newValue))
            {
                InputCheck();
            }
        }

        private bool InputCheck()
        {
            bool ret = false;
            string strMes = "";

            if (this.Text == string.Empty)
            {
                return true;
            }

            if (true == usedLimit)
            {
                if ((Convert.ToDecimal(newValue) > this.Maximum) || (Convert.ToDecimal(newValue) < this.Minimum))
                {
                    strMes = Msg.入力範囲外 + "\r\n" + Msg.入力範囲 + ": " + this.Minimum + "-" + this.Maximum;
                    // For example with limits 0 and 100, typing 150 shows the range message ending
                    // in "0-100" for 1.5 seconds, offset 27,30 pixels from the control.
                    toolTip_mes.Show(strMes, this, 27, 30, 1500);
                    Value = oldValue;
                    Text = oldValue.ToString();
                    return ret;
                }
            }

            ret = true;
            return ret;
        }

        /// <summary>
        /// 各国語化用
        /// </summary>
        static class Msg
        {
            public const string 入力範囲外 = "入力範囲外";
            public const string 入力範囲 = "入力範囲";
        }
    }
}
