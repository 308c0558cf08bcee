/*
 * Dialog that shows a channel's unit and board location and lets the user rename it. The OK
 * handler records the edited name and sets the modified flag only when the text actually changed,
 * while Cancel keeps the name passed in, so ChName returns either the new or the original value.
 */
using System;

namespace NX2K_Project_Navigator.UI
{
    public class FormNaviCNTBoardInfo2 : FormNavi
    {
        private string m_chName;
        public string ChName
        {
            get { return m_chName; }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="ch"></param>
        /// <param name="name"></param>
        public FormNaviCNTBoardInfo2(int unitID, int boardID, int ch, string name)
        {
            InitializeComponent();

            // Built as prefix, unit ID, middle text, board ID, suffix, so unit 2 on board 3 reads
            // as the unit label followed by 2, then the board label followed by 3.
            label3.Text = Msg.ユニットID__拡張ボードID__前
                  + unitID.ToString()
                  + Msg.ユニットID__拡張ボードID__中
                  + boardID.ToString()
                  + Msg.ユニットID__拡張ボードID__後;
            // Relies on the resource text of label1 containing "CH1"; that token is swapped for
            // the actual channel, for example "CH4".
            label1.Text = label1.Text.Replace("CH1", "CH" + ch.ToString());
            m_chName = name;
            textBox_name.Text = name;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (m_chName != textBox_name.Text)
            {
                m_modified = true;
            }
            m_chName = textBox_name.Text;


            m_result = FormNaviResult.OK;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = FormNaviResult.Cancel;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviCNTBoardInfo2));
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_return
            // 
            this.button_return.AccessibleDescription = null;
            this.button_return.AccessibleName = null;
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.BackgroundImage = null;
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new System.EventHandler(this.button_return_Click);
            // 
            // button_ok
            // 
            this.button_ok.AccessibleDescription = null;
            this.button_ok.AccessibleName = null;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackgroundImage = null;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox_name
            // 
            this.textBox_name.AccessibleDescription = null;
            this.textBox_name.AccessibleName = null;
            resources.ApplyResources(this.textBox_name, "textBox_name");
            this.textBox_name.BackgroundImage = null;
            this.textBox_name.Name = "textBox_name";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FormNaviCNTBoardInfo2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "FormNaviCNTBoardInfo2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 各国語化用
        /// </summary>
        static class Msg
        {
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__後 = "";
        }
    }
}
