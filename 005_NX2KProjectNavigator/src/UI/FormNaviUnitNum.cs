/*
 * Lets the user enter the number of units with a numeric box limited to 1 through
 * NX2KLibrary.MAX_UNIT_ID. The constructor shows the passed count. OK stores the box value, sets
 * m_modified when it differs and sets m_result to 1. Return sets m_result to -1 and keeps the
 * passed count.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ユニット数を入力するナビ画面
    /// </summary>
    public class FormNaviUnitNum : FormNavi
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_unit;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        /// <summary>
        /// Holds the count passed in until OK is pressed, then the value from the box.
        /// </summary>
        private int m_unitNum;

        public FormNaviUnitNum(int unitNum)
        {
            InitializeComponent();

            this.m_unitNum = unitNum;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside Minimum to
            // Maximum. So unitNum must lie between 1 and MAX_UNIT_ID, and InitializeComponent must
            // run first to set those limits.
            this.numericUpDown_unit.Value = unitNum;
            m_result = 0;
        }

        public int UnitNum
        {
            get { return m_unitNum; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Value is a decimal, so it is cast to int both for the comparison and for the stored
            // count.
            if (this.m_unitNum != (int)this.numericUpDown_unit.Value) m_modified = true;
            this.m_unitNum = (int)this.numericUpDown_unit.Value;
            m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// BeginInit and EndInit bracket the setup of the numeric box; its limits are 1 and
        /// NX2KLibrary.MAX_UNIT_ID.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviUnitNum));
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_unit = new System.Windows.Forms.NumericUpDown();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_unit)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numericUpDown_unit
            // 
            resources.ApplyResources(this.numericUpDown_unit, "numericUpDown_unit");
            this.numericUpDown_unit.Name = "numericUpDown_unit";
            this.numericUpDown_unit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_unit.Maximum = new decimal(new int[] { NX2KLibrary.MAX_UNIT_ID, 0, 0, 0 });
            // 
            // button_return
            // 
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new System.EventHandler(this.button_return_Click);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // FormNaviUnitNum
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.numericUpDown_unit);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviUnitNum";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_unit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
