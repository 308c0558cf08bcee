/*
 * Guide page that lets the user rename one channel of an extension board. The constructor fills
 * the unit and board caption, the channel number and the text box from its arguments. OK copies
 * the text into ChName, sets the result to 1 and marks the form modified only when the name
 * changed. The return button sets -1 and leaves ChName at its initial value.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 拡張ボード情報２画面を管理する
    /// </summary>
    public class FormNaviDABoardInfo2 : FormNavi
    {
        /// <summary>フォーム上のメッセージを保持する名前空間</summary>
        /// <remarks>値は本ファイルの翻訳結果を反映させる</remarks>
        private static class Msg
        {
            ///<summary>"ユニットID"の前半部分</summary>
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            ///<summary>"　拡張ボードID"の中央</summary>
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            /// <summary>
            /// Empty tail, so the caption ends with the board ID.
            /// </summary>
            public const string ユニットID__拡張ボードID__後 = "";
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;

        /// <summary>ch名称を保持するメンバ</summary>
        private String m_chName;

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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviDABoardInfo2));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // textBox_name
            // 
            this.textBox_name.AccessibleDescription = null;
            this.textBox_name.AccessibleName = null;
            resources.ApplyResources(this.textBox_name, "textBox_name");
            this.textBox_name.BackgroundImage = null;
            this.textBox_name.Name = "textBox_name";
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
            // FormNaviDABoardInfo2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "FormNaviDABoardInfo2";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //ch名称を返却
        public String ChName
        {
            get { return m_chName; }
        }

        //コンストラクタ
        public FormNaviDABoardInfo2(int unitID, int boardID, int ch, string chName)
            : base()
        {
            // The controls must exist before the captions and text are set below.
            this.InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID + Msg.ユニットID__拡張ボードID__中 + boardID + Msg.ユニットID__拡張ボードID__後;
            // Replaces every CH1 in the resource text, so channel 3 shows CH3; text without CH1
            // stays unchanged.
            this.label1.Text = this.label1.Text.Replace("CH1", "CH" + ch.ToString());
            this.textBox_name.Text = chName;
            this.m_chName = chName;
        }

        //OKボタンクリック時の動作
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Ordinal comparison, so a change in case alone counts as a modification, while
            // re-entering the same name leaves the flag untouched.
            if (this.m_chName != this.textBox_name.Text) this.m_modified = true;
            this.m_chName = this.textBox_name.Text;
            this.m_result = 1;
        }

        //戻るボタンクリック時の動作
        private void button_return_Click(object sender, EventArgs e)
        {
            // ChName keeps the value it had before.
            this.m_result = -1;
        }
    }
}
