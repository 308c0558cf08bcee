/*
 * Shows a navigation page where the user picks a true/false logic setting for one axis of a board.
 * The constructor builds the header labels from the unit, board and axis numbers and checks the
 * radio button that matches the incoming logic. OK copies the checked state into m_logic, flags
 * m_modified when it changed, and sets m_result to 1; the return button sets -1, and m_result
 * stays 0 until either is clicked. Logic returns the stored value, which only OK updates.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 偏差カウンタクリア信号論理を選択するナビ画面
    /// </summary>
    public class FormNaviP1BoardInfo7 : FormNavi
    {
        #region Message
        private static class Msg
        {
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__後 = "";
            public const string P__ボード__軸制御の設定を行います前 = "P";
            public const string P__ボード__軸制御の設定を行います中 = "ボード(";
            public const string P__ボード__軸制御の設定を行います後 = "軸制御)の設定を行います。";
            public const string 軸1 = "軸1";
            public const string 軸 = "軸";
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
        private bool m_logic;

        public FormNaviP1BoardInfo7(int unitID, int boardID, int axisNo, int axisNum, bool logic)
        {
            // Must run first: it creates the labels and loads their resource texts, which the
            // following lines read and rewrite.
            InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            this.label2.Text = Msg.P__ボード__軸制御の設定を行います前 + axisNum.ToString() + Msg.P__ボード__軸制御の設定を行います中 + axisNum.ToString() + Msg.P__ボード__軸制御の設定を行います後;
            // A one-axis board drops the number: "軸1" becomes "軸".
            this.label1.Text = this.label1.Text.Replace(Msg.軸1, (axisNum == 1) ? Msg.軸 : Msg.軸 + axisNo.ToString());
            this.m_logic = logic;
            // One of the two buttons is always checked, so OK reads a definite choice.
            if (logic) this.radioButton_true.Checked = true;
            else this.radioButton_false.Checked = true;
            m_result = 0;
        }

        public bool Logic
        {
            get { return m_logic; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Compares with the value held before this click, so switching the choice and back
            // before OK flags nothing; m_modified is only ever set here, never cleared.
            if (this.m_logic != this.radioButton_true.Checked) m_modified = true;
            this.m_logic = this.radioButton_true.Checked;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviP1BoardInfo7));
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
            // FormNaviP1BoardInfo7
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
            this.Name = "FormNaviP1BoardInfo7";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
