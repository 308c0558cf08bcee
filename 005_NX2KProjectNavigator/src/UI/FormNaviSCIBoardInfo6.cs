/*
 * Shows the unit ID, board ID and channel, and lets the user choose 1 or 2 stop bits. The
 * constructor preselects the passed value and falls back to 1 when the value is not 1 or 2. OK
 * stores the selected value, sets m_modified when it differs and sets m_result to 1. Return only
 * sets m_result to -1.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// SCIボードのストップビットを選択するナビ画面
    /// </summary>
    public class FormNaviSCIBoardInfo6 : FormNavi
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
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        /// <summary>
        /// Holds the value passed in until OK is pressed, then the selected value.
        /// </summary>
        private int m_stopBit;

        public FormNaviSCIBoardInfo6(int unitID, int boardID, int ch, int stopBit)
        {
            InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            this.label1.Text = this.label1.Text.Replace("CH1", "CH" + ch.ToString());
            // The items are boxed ints, so the int argument matches them by value, and the OK
            // handler casts the selected item back to int.
            this.comboBox1.Items.AddRange(new object[] { 1, 2 });
            this.m_stopBit = stopBit;
            this.comboBox1.SelectedItem = stopBit;
            // A value that matches no item leaves nothing selected, so 1 is chosen. Example: if 0
            // is passed, 1 is shown, and pressing OK stores 1 and sets m_modified.
            if (this.comboBox1.SelectedIndex < 0) this.comboBox1.SelectedIndex = 0;
            m_result = 0;
        }

        public int StopBit
        {
            get { return m_stopBit; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The cast holds because the DropDownList style allows only the ints added in the
            // constructor to be selected.
            int value = (int)this.comboBox1.SelectedItem;
            if (!this.m_stopBit.Equals(value)) m_modified = true;
            this.m_stopBit = value;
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
        /// Layout and text come from the resource file through ApplyResources; the only settings
        /// written in code are the names, the list style and the button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviSCIBoardInfo6));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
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
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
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
            // FormNaviSCIBoardInfo6
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviSCIBoardInfo6";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
