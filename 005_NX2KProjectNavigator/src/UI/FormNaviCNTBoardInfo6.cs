/*
 * Chooses the count direction of one counter board channel with two radio buttons that stand for
 * true and false. The constructor checks the button that matches the caller's flag. OK reads only
 * radioButton_true.Checked, stores it for Dir and flags a change if it differs. Return sets
 * m_result to -1 and leaves the flag unchanged.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// カウンタボードのカウント方向を選択するナビ画面
    /// </summary>
    public class FormNaviCNTBoardInfo6 : FormNavi
    {
        #region Message
        private static class Msg
        {
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__後 = "";
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton_true;
        private System.Windows.Forms.RadioButton radioButton_false;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        /// <summary>
        /// A true value goes with radioButton_true and false with radioButton_false, both in the
        /// constructor and on OK.
        /// </summary>
        private bool m_dir;

        public FormNaviCNTBoardInfo6(int unitID, int boardID, int ch, bool dir)
        {
            InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            this.label1.Text = this.label1.Text.Replace("CH1", "CH" + ch.ToString());
            this.m_dir = dir;
            // One of the two buttons is always checked, so OK reads a definite choice.
            if (dir) this.radioButton_true.Checked = true;
            else this.radioButton_false.Checked = true;
            m_result = 0;
        }

        public bool Dir
        {
            get { return m_dir; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Only radioButton_true is read. Because the two buttons share the form as their
            // container, checking one unchecks the other, so its state alone gives the choice.
            if (this.m_dir != this.radioButton_true.Checked) m_modified = true;
            this.m_dir = this.radioButton_true.Checked;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviCNTBoardInfo6));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_true = new System.Windows.Forms.RadioButton();
            this.radioButton_false = new System.Windows.Forms.RadioButton();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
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
            // radioButton_true
            // 
            resources.ApplyResources(this.radioButton_true, "radioButton_true");
            this.radioButton_true.Name = "radioButton_true";
            this.radioButton_true.UseVisualStyleBackColor = true;
            this.radioButton_true.TabStop = true;
            // 
            // radioButton_false
            // 
            resources.ApplyResources(this.radioButton_false, "radioButton_false");
            this.radioButton_false.Name = "radioButton_false";
            this.radioButton_false.UseVisualStyleBackColor = true;
            this.radioButton_false.TabStop = true;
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
            // FormNaviCNTBoardInfo6
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.radioButton_false);
            this.Controls.Add(this.radioButton_true);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviCNTBoardInfo6";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
