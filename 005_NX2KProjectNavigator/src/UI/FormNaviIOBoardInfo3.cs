/*
 * Asks whether one IO board uses its input filter, with yes, no and return mapped to m_result 1, 2
 * and -1, and 0 before any click. The heading shows the unit and board IDs, and for a PNP board
 * the label text has IOボード replaced by the PNP wording.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// IOボードの入力フィルタ使用/未使用を選択するナビ画面
    /// </summary>
    public class FormNaviIOBoardInfo3 : FormNavi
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
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_yes;
        private System.Windows.Forms.Button button_no;

        public FormNaviIOBoardInfo3(int unitID, int boardID, bool pnp)
        {
            // Must come first: the lines below read and overwrite label texts that
            // InitializeComponent loads from resources.
            InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            if (pnp) this.label2.Text = this.label2.Text.Replace(Msg.IOボード, Msg.IOボードPNP);
            m_result = 0;
        }

        private void button_yes_Click(object sender, EventArgs e)
        {
            m_result = 1;
        }

        private void button_no_Click(object sender, EventArgs e)
        {
            // Kept distinct from 0, which means no answer yet.
            m_result = 2;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviIOBoardInfo3));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_return = new System.Windows.Forms.Button();
            this.button_yes = new System.Windows.Forms.Button();
            this.button_no = new System.Windows.Forms.Button();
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
            // button_return
            // 
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new System.EventHandler(this.button_return_Click);
            // 
            // button_yes
            // 
            resources.ApplyResources(this.button_yes, "button_yes");
            this.button_yes.Name = "button_yes";
            this.button_yes.UseVisualStyleBackColor = true;
            this.button_yes.Click += new System.EventHandler(this.button_yes_Click);
            // 
            // button_no
            // 
            resources.ApplyResources(this.button_no, "button_no");
            this.button_no.Name = "button_no";
            this.button_no.UseVisualStyleBackColor = true;
            this.button_no.Click += new System.EventHandler(this.button_no_Click);
            // 
            // FormNaviIOBoardInfo3
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_no);
            this.Controls.Add(this.button_yes);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviIOBoardInfo3";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
