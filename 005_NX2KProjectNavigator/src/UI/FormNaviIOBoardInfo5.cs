/*
 * Lets the user edit sixteen output bit names of one IO board, one text box per bit. The
 * constructor gathers the boxes into m_txtBitName so index i maps to txtBitName(i+1), copies the
 * incoming names into m_bitName and fills the boxes. OK first checks every box and stops with an
 * error box at the first blank one, so nothing is stored unless all sixteen are filled; it then
 * copies each box into m_bitName, sets the inherited m_modified to true if any name changed, and
 * sets m_result to 1. Return sets -1 and keeps the names as passed in.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// IOボードの出力ビット名称を入力するナビ画面
    /// </summary>
    public class FormNaviIOBoardInfo5 : FormNavi
    {
        #region Message
        private static class Msg
        {
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__後 = "";
            public const string IOボード = "IOボード";
            public const string IOボードPNP = "IOボード(PNP) ";
            public const string 名称を入力してください = "名称を入力してください。";
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_bit1;
        private System.Windows.Forms.TextBox txtBitName1;
        private System.Windows.Forms.Label label_bit2;
        private System.Windows.Forms.TextBox txtBitName2;
        private System.Windows.Forms.Label label_bit3;
        private System.Windows.Forms.TextBox txtBitName3;
        private System.Windows.Forms.Label label_bit4;
        private System.Windows.Forms.TextBox txtBitName4;
        private System.Windows.Forms.Label label_bit5;
        private System.Windows.Forms.TextBox txtBitName5;
        private System.Windows.Forms.Label label_bit6;
        private System.Windows.Forms.TextBox txtBitName6;
        private System.Windows.Forms.Label label_bit7;
        private System.Windows.Forms.TextBox txtBitName7;
        private System.Windows.Forms.Label label_bit8;
        private System.Windows.Forms.TextBox txtBitName8;
        private System.Windows.Forms.Label label_bit9;
        private System.Windows.Forms.TextBox txtBitName9;
        private System.Windows.Forms.Label label_bit10;
        private System.Windows.Forms.TextBox txtBitName10;
        private System.Windows.Forms.Label label_bit11;
        private System.Windows.Forms.TextBox txtBitName11;
        private System.Windows.Forms.Label label_bit12;
        private System.Windows.Forms.TextBox txtBitName12;
        private System.Windows.Forms.Label label_bit13;
        private System.Windows.Forms.TextBox txtBitName13;
        private System.Windows.Forms.Label label_bit14;
        private System.Windows.Forms.TextBox txtBitName14;
        private System.Windows.Forms.Label label_bit15;
        private System.Windows.Forms.TextBox txtBitName15;
        private System.Windows.Forms.Label label_bit16;
        private System.Windows.Forms.TextBox txtBitName16;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        /// <summary>
        /// Fixed order of the sixteen boxes; its length, 16, drives every loop over the names.
        /// </summary>
        private TextBox[] m_txtBitName;
        /// <summary>
        /// Copy of the caller's array, so edits here do not show through the array passed to the
        /// constructor.
        /// </summary>
        private string[] m_bitName;

        public FormNaviIOBoardInfo5(int unitID, int boardID, string[] name, bool pnp)
        {
            InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            if (pnp) this.label2.Text = this.label2.Text.Replace(Msg.IOボード, Msg.IOボードPNP);
            this.m_txtBitName = new TextBox[] { txtBitName1, txtBitName2, txtBitName3, txtBitName4, txtBitName5, txtBitName6, txtBitName7, txtBitName8, txtBitName9, txtBitName10, txtBitName11, txtBitName12, txtBitName13, txtBitName14, txtBitName15, txtBitName16 };
            // name must be non-null and hold at least 16 entries: calling Clone on null throws,
            // and the loop below reads name[0] to name[15]. Entries past index 15 stay in the copy
            // but are never shown or changed.
            this.m_bitName = (string[])name.Clone();
            for (int i = 0; i < this.m_txtBitName.Length; i++)
            {
                this.m_txtBitName[i].Text = name[i];
            }
            m_result = 0;
        }

        /// <summary>
        /// Returns the internal array itself, not a copy, so a caller that changes it changes this
        /// form's names.
        /// </summary>
        public string[] BitName
        {
            get { return m_bitName; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Validation is a separate pass so that a blank box found late, say the tenth, does
            // not leave the first nine already written.
            for (int i = 0; i < this.m_txtBitName.Length; i++)
            {
                if (this.m_txtBitName[i].Text.Trim().Length == 0)
                {
                    MessageBox.Show(Msg.名称を入力してください, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            for (int i = 0; i < this.m_txtBitName.Length; i++)
            {
                // Compares with the untrimmed text, so a name that differs only by spaces still
                // counts as modified.
                if (this.m_bitName[i] != this.m_txtBitName[i].Text) m_modified = true;
                this.m_bitName[i] = this.m_txtBitName[i].Text;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviIOBoardInfo5));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_bit1 = new System.Windows.Forms.Label();
            this.txtBitName1 = new System.Windows.Forms.TextBox();
            this.label_bit2 = new System.Windows.Forms.Label();
            this.txtBitName2 = new System.Windows.Forms.TextBox();
            this.label_bit3 = new System.Windows.Forms.Label();
            this.txtBitName3 = new System.Windows.Forms.TextBox();
            this.label_bit4 = new System.Windows.Forms.Label();
            this.txtBitName4 = new System.Windows.Forms.TextBox();
            this.label_bit5 = new System.Windows.Forms.Label();
            this.txtBitName5 = new System.Windows.Forms.TextBox();
            this.label_bit6 = new System.Windows.Forms.Label();
            this.txtBitName6 = new System.Windows.Forms.TextBox();
            this.label_bit7 = new System.Windows.Forms.Label();
            this.txtBitName7 = new System.Windows.Forms.TextBox();
            this.label_bit8 = new System.Windows.Forms.Label();
            this.txtBitName8 = new System.Windows.Forms.TextBox();
            this.label_bit9 = new System.Windows.Forms.Label();
            this.txtBitName9 = new System.Windows.Forms.TextBox();
            this.label_bit10 = new System.Windows.Forms.Label();
            this.txtBitName10 = new System.Windows.Forms.TextBox();
            this.label_bit11 = new System.Windows.Forms.Label();
            this.txtBitName11 = new System.Windows.Forms.TextBox();
            this.label_bit12 = new System.Windows.Forms.Label();
            this.txtBitName12 = new System.Windows.Forms.TextBox();
            this.label_bit13 = new System.Windows.Forms.Label();
            this.txtBitName13 = new System.Windows.Forms.TextBox();
            this.label_bit14 = new System.Windows.Forms.Label();
            this.txtBitName14 = new System.Windows.Forms.TextBox();
            this.label_bit15 = new System.Windows.Forms.Label();
            this.txtBitName15 = new System.Windows.Forms.TextBox();
            this.label_bit16 = new System.Windows.Forms.Label();
            this.txtBitName16 = new System.Windows.Forms.TextBox();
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
            // label_bit1
            // 
            resources.ApplyResources(this.label_bit1, "label_bit1");
            this.label_bit1.Name = "label_bit1";
            // 
            // txtBitName1
            // 
            resources.ApplyResources(this.txtBitName1, "txtBitName1");
            this.txtBitName1.Name = "txtBitName1";
            // 
            // label_bit2
            // 
            resources.ApplyResources(this.label_bit2, "label_bit2");
            this.label_bit2.Name = "label_bit2";
            // 
            // txtBitName2
            // 
            resources.ApplyResources(this.txtBitName2, "txtBitName2");
            this.txtBitName2.Name = "txtBitName2";
            // 
            // label_bit3
            // 
            resources.ApplyResources(this.label_bit3, "label_bit3");
            this.label_bit3.Name = "label_bit3";
            // 
            // txtBitName3
            // 
            resources.ApplyResources(this.txtBitName3, "txtBitName3");
            this.txtBitName3.Name = "txtBitName3";
            // 
            // label_bit4
            // 
            resources.ApplyResources(this.label_bit4, "label_bit4");
            this.label_bit4.Name = "label_bit4";
            // 
            // txtBitName4
            // 
            resources.ApplyResources(this.txtBitName4, "txtBitName4");
            this.txtBitName4.Name = "txtBitName4";
            // 
            // label_bit5
            // 
            resources.ApplyResources(this.label_bit5, "label_bit5");
            this.label_bit5.Name = "label_bit5";
            // 
            // txtBitName5
            // 
            resources.ApplyResources(this.txtBitName5, "txtBitName5");
            this.txtBitName5.Name = "txtBitName5";
            // 
            // label_bit6
            // 
            resources.ApplyResources(this.label_bit6, "label_bit6");
            this.label_bit6.Name = "label_bit6";
            // 
            // txtBitName6
            // 
            resources.ApplyResources(this.txtBitName6, "txtBitName6");
            this.txtBitName6.Name = "txtBitName6";
            // 
            // label_bit7
            // 
            resources.ApplyResources(this.label_bit7, "label_bit7");
            this.label_bit7.Name = "label_bit7";
            // 
            // txtBitName7
            // 
            resources.ApplyResources(this.txtBitName7, "txtBitName7");
            this.txtBitName7.Name = "txtBitName7";
            // 
            // label_bit8
            // 
            resources.ApplyResources(this.label_bit8, "label_bit8");
            this.label_bit8.Name = "label_bit8";
            // 
            // txtBitName8
            // 
            resources.ApplyResources(this.txtBitName8, "txtBitName8");
            this.txtBitName8.Name = "txtBitName8";
            // 
            // label_bit9
            // 
            resources.ApplyResources(this.label_bit9, "label_bit9");
            this.label_bit9.Name = "label_bit9";
            // 
            // txtBitName9
            // 
            resources.ApplyResources(this.txtBitName9, "txtBitName9");
            this.txtBitName9.Name = "txtBitName9";
            // 
            // label_bit10
            // 
            resources.ApplyResources(this.label_bit10, "label_bit10");
            this.label_bit10.Name = "label_bit10";
            // 
            // txtBitName10
            // 
            resources.ApplyResources(this.txtBitName10, "txtBitName10");
            this.txtBitName10.Name = "txtBitName10";
            // 
            // label_bit11
            // 
            resources.ApplyResources(this.label_bit11, "label_bit11");
            this.label_bit11.Name = "label_bit11";
            // 
            // txtBitName11
            // 
            resources.ApplyResources(this.txtBitName11, "txtBitName11");
            this.txtBitName11.Name = "txtBitName11";
            // 
            // label_bit12
            // 
            resources.ApplyResources(this.label_bit12, "label_bit12");
            this.label_bit12.Name = "label_bit12";
            // 
            // txtBitName12
            // 
            resources.ApplyResources(this.txtBitName12, "txtBitName12");
            this.txtBitName12.Name = "txtBitName12";
            // 
            // label_bit13
            // 
            resources.ApplyResources(this.label_bit13, "label_bit13");
            this.label_bit13.Name = "label_bit13";
            // 
            // txtBitName13
            // 
            resources.ApplyResources(this.txtBitName13, "txtBitName13");
            this.txtBitName13.Name = "txtBitName13";
            // 
            // label_bit14
            // 
            resources.ApplyResources(this.label_bit14, "label_bit14");
            this.label_bit14.Name = "label_bit14";
            // 
            // txtBitName14
            // 
            resources.ApplyResources(this.txtBitName14, "txtBitName14");
            this.txtBitName14.Name = "txtBitName14";
            // 
            // label_bit15
            // 
            resources.ApplyResources(this.label_bit15, "label_bit15");
            this.label_bit15.Name = "label_bit15";
            // 
            // txtBitName15
            // 
            resources.ApplyResources(this.txtBitName15, "txtBitName15");
            this.txtBitName15.Name = "txtBitName15";
            // 
            // label_bit16
            // 
            resources.ApplyResources(this.label_bit16, "label_bit16");
            this.label_bit16.Name = "label_bit16";
            // 
            // txtBitName16
            // 
            resources.ApplyResources(this.txtBitName16, "txtBitName16");
            this.txtBitName16.Name = "txtBitName16";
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
            // FormNaviIOBoardInfo5
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.txtBitName16);
            this.Controls.Add(this.label_bit16);
            this.Controls.Add(this.txtBitName15);
            this.Controls.Add(this.label_bit15);
            this.Controls.Add(this.txtBitName14);
            this.Controls.Add(this.label_bit14);
            this.Controls.Add(this.txtBitName13);
            this.Controls.Add(this.label_bit13);
            this.Controls.Add(this.txtBitName12);
            this.Controls.Add(this.label_bit12);
            this.Controls.Add(this.txtBitName11);
            this.Controls.Add(this.label_bit11);
            this.Controls.Add(this.txtBitName10);
            this.Controls.Add(this.label_bit10);
            this.Controls.Add(this.txtBitName9);
            this.Controls.Add(this.label_bit9);
            this.Controls.Add(this.txtBitName8);
            this.Controls.Add(this.label_bit8);
            this.Controls.Add(this.txtBitName7);
            this.Controls.Add(this.label_bit7);
            this.Controls.Add(this.txtBitName6);
            this.Controls.Add(this.label_bit6);
            this.Controls.Add(this.txtBitName5);
            this.Controls.Add(this.label_bit5);
            this.Controls.Add(this.txtBitName4);
            this.Controls.Add(this.label_bit4);
            this.Controls.Add(this.txtBitName3);
            this.Controls.Add(this.label_bit3);
            this.Controls.Add(this.txtBitName2);
            this.Controls.Add(this.label_bit2);
            this.Controls.Add(this.txtBitName1);
            this.Controls.Add(this.label_bit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviIOBoardInfo5";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
