/*
 * Lets the user edit the input filter time of one IO board with a numeric spinner. The constructor
 * loads the current time into both m_filterTime and the spinner; OK copies the spinner value back,
 * setting the inherited m_modified to true only when it differs, and sets m_result to 1, while
 * return sets -1 and keeps the original time.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// IOボードの入力フィルタ時間を入力するナビ画面
    /// </summary>
    public class FormNaviIOBoardInfo4 : FormNavi
    {
        #region Message
        private static class Msg
        {
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__後 = "";
            public const string IOボード = "IOボード";
            public const string IOボードPNP = "IOボード(PNP) ";
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_filter;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        private int m_filterTime;

        public FormNaviIOBoardInfo4(int unitID, int boardID, int filterTime, bool pnp)
        {
            InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            if (pnp) this.label2.Text = this.label2.Text.Replace(Msg.IOボード, Msg.IOボードPNP);
            this.m_filterTime = filterTime;
            // Value must lie within the spinner's Minimum and Maximum or NumericUpDown throws
            // ArgumentOutOfRangeException, so the caller must pass a time in that range.
            this.numericUpDown_filter.Value = filterTime;
            m_result = 0;
        }

        /// <summary>
        /// Returns the constructor's value until OK is accepted.
        /// </summary>
        public int FilterTime
        {
            get { return m_filterTime; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The int cast drops any fraction and cannot overflow, because InitializeComponent
            // sets Maximum to int.MaxValue.
            if (this.m_filterTime != (int)this.numericUpDown_filter.Value) m_modified = true;
            this.m_filterTime = (int)this.numericUpDown_filter.Value;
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviIOBoardInfo4));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_filter = new System.Windows.Forms.NumericUpDown();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_filter)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numericUpDown_filter
            // 
            resources.ApplyResources(this.numericUpDown_filter, "numericUpDown_filter");
            this.numericUpDown_filter.Name = "numericUpDown_filter";
            this.numericUpDown_filter.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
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
            // FormNaviIOBoardInfo4
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.numericUpDown_filter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviIOBoardInfo4";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_filter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
