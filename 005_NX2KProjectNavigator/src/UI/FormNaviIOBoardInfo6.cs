/*
 * A navigator screen that lets the user choose, for each of 16 output bits of one IO board, what
 * the output does on emergency stop: 保持, ON or OFF. The constructor turns the caller's integer
 * codes into combo box selections and keeps a copy of the matching strings in m_emg. OK compares
 * every selection with that copy, raises the inherited m_modified flag on any difference, then
 * overwrites the copy. Return leaves the copy alone. The caller reads the result from m_result and
 * the strings from Emg.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// IOボードの非常停止時の出力状態を選択するナビ画面
    /// </summary>
    public class FormNaviIOBoardInfo6 : FormNavi
    {
        #region Message
        /// <summary>
        /// Text pieces used to build the header label and to patch label2's wording for PNP boards.
        /// </summary>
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
        private System.Windows.Forms.Label label_bit1;
        private System.Windows.Forms.ComboBox comboBox_emg1;
        private System.Windows.Forms.Label label_bit2;
        private System.Windows.Forms.ComboBox comboBox_emg2;
        private System.Windows.Forms.Label label_bit3;
        private System.Windows.Forms.ComboBox comboBox_emg3;
        private System.Windows.Forms.Label label_bit4;
        private System.Windows.Forms.ComboBox comboBox_emg4;
        private System.Windows.Forms.Label label_bit5;
        private System.Windows.Forms.ComboBox comboBox_emg5;
        private System.Windows.Forms.Label label_bit6;
        private System.Windows.Forms.ComboBox comboBox_emg6;
        private System.Windows.Forms.Label label_bit7;
        private System.Windows.Forms.ComboBox comboBox_emg7;
        private System.Windows.Forms.Label label_bit8;
        private System.Windows.Forms.ComboBox comboBox_emg8;
        private System.Windows.Forms.Label label_bit9;
        private System.Windows.Forms.ComboBox comboBox_emg9;
        private System.Windows.Forms.Label label_bit10;
        private System.Windows.Forms.ComboBox comboBox_emg10;
        private System.Windows.Forms.Label label_bit11;
        private System.Windows.Forms.ComboBox comboBox_emg11;
        private System.Windows.Forms.Label label_bit12;
        private System.Windows.Forms.ComboBox comboBox_emg12;
        private System.Windows.Forms.Label label_bit13;
        private System.Windows.Forms.ComboBox comboBox_emg13;
        private System.Windows.Forms.Label label_bit14;
        private System.Windows.Forms.ComboBox comboBox_emg14;
        private System.Windows.Forms.Label label_bit15;
        private System.Windows.Forms.ComboBox comboBox_emg15;
        private System.Windows.Forms.Label label_bit16;
        private System.Windows.Forms.ComboBox comboBox_emg16;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        /// <summary>
        /// Index i holds the combo box for bit i+1 and matches emg[i] and m_emg[i].
        /// </summary>
        private ComboBox[] m_comboBox;
        private string[] m_emg;
        /// <summary>
        /// The order sets the code mapping: code 0 is 保持, 1 is ON and 2 is OFF, which is the same
        /// as each combo box's SelectedIndex.
        /// </summary>
        private static readonly string[] s_emgState = { "保持", "ON", "OFF" };

        public FormNaviIOBoardInfo6(int unitID, int boardID, int[] emg, bool pnp)
        {
            InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            // Replaces every "IOボード" in label2's resource text. If that text does not contain it,
            // the label stays unchanged.
            if (pnp) this.label2.Text = this.label2.Text.Replace(Msg.IOボード, Msg.IOボードPNP);
            this.m_comboBox = new ComboBox[] { comboBox_emg1, comboBox_emg2, comboBox_emg3, comboBox_emg4, comboBox_emg5, comboBox_emg6, comboBox_emg7, comboBox_emg8, comboBox_emg9, comboBox_emg10, comboBox_emg11, comboBox_emg12, comboBox_emg13, comboBox_emg14, comboBox_emg15, comboBox_emg16 };
            // emg: 0 = 保持, 1 = ON, 2 = OFF, the order of s_emgState.
            this.m_emg = new string[this.m_comboBox.Length];
            // emg must have at least 16 entries, each from 0 to 2. Otherwise indexing throws, or
            // SelectedIndex rejects the value.
            for (int i = 0; i < this.m_comboBox.Length; i++)
            {
                // Items are added here because InitializeComponent gives the combo boxes none.
                // Their DropDownList style limits the choice to these three strings.
                this.m_comboBox[i].Items.AddRange(s_emgState);
                this.m_comboBox[i].SelectedIndex = emg[i];
                // This snapshot is the baseline that button_ok_Click compares against to detect
                // edits.
                this.m_emg[i] = s_emgState[emg[i]];
            }
            // 0 means no button has been pressed yet.
            m_result = 0;
        }

        /// <summary>出力ビットごとの非常停止時出力("保持"、"ON"、"OFF")</summary>
        public string[] Emg
        {
            // Returns the live array, so the caller sees OK's updates. After Return it still holds
            // the initial states.
            get { return m_emg; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.m_comboBox.Length; i++)
            {
                // This only ever sets the flag to true, so a change found here stays recorded.
                if (this.m_emg[i] != (string)this.m_comboBox[i].SelectedItem) m_modified = true;
                this.m_emg[i] = (string)this.m_comboBox[i].SelectedItem;
            }
            m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            // m_emg is not touched, so Emg still reports the states passed to the constructor.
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
        /// Layout and texts come from the form's resources. The only event handlers wired here are
        /// the two button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviIOBoardInfo6));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_bit1 = new System.Windows.Forms.Label();
            this.comboBox_emg1 = new System.Windows.Forms.ComboBox();
            this.label_bit2 = new System.Windows.Forms.Label();
            this.comboBox_emg2 = new System.Windows.Forms.ComboBox();
            this.label_bit3 = new System.Windows.Forms.Label();
            this.comboBox_emg3 = new System.Windows.Forms.ComboBox();
            this.label_bit4 = new System.Windows.Forms.Label();
            this.comboBox_emg4 = new System.Windows.Forms.ComboBox();
            this.label_bit5 = new System.Windows.Forms.Label();
            this.comboBox_emg5 = new System.Windows.Forms.ComboBox();
            this.label_bit6 = new System.Windows.Forms.Label();
            this.comboBox_emg6 = new System.Windows.Forms.ComboBox();
            this.label_bit7 = new System.Windows.Forms.Label();
            this.comboBox_emg7 = new System.Windows.Forms.ComboBox();
            this.label_bit8 = new System.Windows.Forms.Label();
            this.comboBox_emg8 = new System.Windows.Forms.ComboBox();
            this.label_bit9 = new System.Windows.Forms.Label();
            this.comboBox_emg9 = new System.Windows.Forms.ComboBox();
            this.label_bit10 = new System.Windows.Forms.Label();
            this.comboBox_emg10 = new System.Windows.Forms.ComboBox();
            this.label_bit11 = new System.Windows.Forms.Label();
            this.comboBox_emg11 = new System.Windows.Forms.ComboBox();
            this.label_bit12 = new System.Windows.Forms.Label();
            this.comboBox_emg12 = new System.Windows.Forms.ComboBox();
            this.label_bit13 = new System.Windows.Forms.Label();
            this.comboBox_emg13 = new System.Windows.Forms.ComboBox();
            this.label_bit14 = new System.Windows.Forms.Label();
            this.comboBox_emg14 = new System.Windows.Forms.ComboBox();
            this.label_bit15 = new System.Windows.Forms.Label();
            this.comboBox_emg15 = new System.Windows.Forms.ComboBox();
            this.label_bit16 = new System.Windows.Forms.Label();
            this.comboBox_emg16 = new System.Windows.Forms.ComboBox();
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
            // comboBox_emg1
            // 
            resources.ApplyResources(this.comboBox_emg1, "comboBox_emg1");
            this.comboBox_emg1.Name = "comboBox_emg1";
            this.comboBox_emg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg1.FormattingEnabled = true;
            // 
            // label_bit2
            // 
            resources.ApplyResources(this.label_bit2, "label_bit2");
            this.label_bit2.Name = "label_bit2";
            // 
            // comboBox_emg2
            // 
            resources.ApplyResources(this.comboBox_emg2, "comboBox_emg2");
            this.comboBox_emg2.Name = "comboBox_emg2";
            this.comboBox_emg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg2.FormattingEnabled = true;
            // 
            // label_bit3
            // 
            resources.ApplyResources(this.label_bit3, "label_bit3");
            this.label_bit3.Name = "label_bit3";
            // 
            // comboBox_emg3
            // 
            resources.ApplyResources(this.comboBox_emg3, "comboBox_emg3");
            this.comboBox_emg3.Name = "comboBox_emg3";
            this.comboBox_emg3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg3.FormattingEnabled = true;
            // 
            // label_bit4
            // 
            resources.ApplyResources(this.label_bit4, "label_bit4");
            this.label_bit4.Name = "label_bit4";
            // 
            // comboBox_emg4
            // 
            resources.ApplyResources(this.comboBox_emg4, "comboBox_emg4");
            this.comboBox_emg4.Name = "comboBox_emg4";
            this.comboBox_emg4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg4.FormattingEnabled = true;
            // 
            // label_bit5
            // 
            resources.ApplyResources(this.label_bit5, "label_bit5");
            this.label_bit5.Name = "label_bit5";
            // 
            // comboBox_emg5
            // 
            resources.ApplyResources(this.comboBox_emg5, "comboBox_emg5");
            this.comboBox_emg5.Name = "comboBox_emg5";
            this.comboBox_emg5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg5.FormattingEnabled = true;
            // 
            // label_bit6
            // 
            resources.ApplyResources(this.label_bit6, "label_bit6");
            this.label_bit6.Name = "label_bit6";
            // 
            // comboBox_emg6
            // 
            resources.ApplyResources(this.comboBox_emg6, "comboBox_emg6");
            this.comboBox_emg6.Name = "comboBox_emg6";
            this.comboBox_emg6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg6.FormattingEnabled = true;
            // 
            // label_bit7
            // 
            resources.ApplyResources(this.label_bit7, "label_bit7");
            this.label_bit7.Name = "label_bit7";
            // 
            // comboBox_emg7
            // 
            resources.ApplyResources(this.comboBox_emg7, "comboBox_emg7");
            this.comboBox_emg7.Name = "comboBox_emg7";
            this.comboBox_emg7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg7.FormattingEnabled = true;
            // 
            // label_bit8
            // 
            resources.ApplyResources(this.label_bit8, "label_bit8");
            this.label_bit8.Name = "label_bit8";
            // 
            // comboBox_emg8
            // 
            resources.ApplyResources(this.comboBox_emg8, "comboBox_emg8");
            this.comboBox_emg8.Name = "comboBox_emg8";
            this.comboBox_emg8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg8.FormattingEnabled = true;
            // 
            // label_bit9
            // 
            resources.ApplyResources(this.label_bit9, "label_bit9");
            this.label_bit9.Name = "label_bit9";
            // 
            // comboBox_emg9
            // 
            resources.ApplyResources(this.comboBox_emg9, "comboBox_emg9");
            this.comboBox_emg9.Name = "comboBox_emg9";
            this.comboBox_emg9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg9.FormattingEnabled = true;
            // 
            // label_bit10
            // 
            resources.ApplyResources(this.label_bit10, "label_bit10");
            this.label_bit10.Name = "label_bit10";
            // 
            // comboBox_emg10
            // 
            resources.ApplyResources(this.comboBox_emg10, "comboBox_emg10");
            this.comboBox_emg10.Name = "comboBox_emg10";
            this.comboBox_emg10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg10.FormattingEnabled = true;
            // 
            // label_bit11
            // 
            resources.ApplyResources(this.label_bit11, "label_bit11");
            this.label_bit11.Name = "label_bit11";
            // 
            // comboBox_emg11
            // 
            resources.ApplyResources(this.comboBox_emg11, "comboBox_emg11");
            this.comboBox_emg11.Name = "comboBox_emg11";
            this.comboBox_emg11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg11.FormattingEnabled = true;
            // 
            // label_bit12
            // 
            resources.ApplyResources(this.label_bit12, "label_bit12");
            this.label_bit12.Name = "label_bit12";
            // 
            // comboBox_emg12
            // 
            resources.ApplyResources(this.comboBox_emg12, "comboBox_emg12");
            this.comboBox_emg12.Name = "comboBox_emg12";
            this.comboBox_emg12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg12.FormattingEnabled = true;
            // 
            // label_bit13
            // 
            resources.ApplyResources(this.label_bit13, "label_bit13");
            this.label_bit13.Name = "label_bit13";
            // 
            // comboBox_emg13
            // 
            resources.ApplyResources(this.comboBox_emg13, "comboBox_emg13");
            this.comboBox_emg13.Name = "comboBox_emg13";
            this.comboBox_emg13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg13.FormattingEnabled = true;
            // 
            // label_bit14
            // 
            resources.ApplyResources(this.label_bit14, "label_bit14");
            this.label_bit14.Name = "label_bit14";
            // 
            // comboBox_emg14
            // 
            resources.ApplyResources(this.comboBox_emg14, "comboBox_emg14");
            this.comboBox_emg14.Name = "comboBox_emg14";
            this.comboBox_emg14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg14.FormattingEnabled = true;
            // 
            // label_bit15
            // 
            resources.ApplyResources(this.label_bit15, "label_bit15");
            this.label_bit15.Name = "label_bit15";
            // 
            // comboBox_emg15
            // 
            resources.ApplyResources(this.comboBox_emg15, "comboBox_emg15");
            this.comboBox_emg15.Name = "comboBox_emg15";
            this.comboBox_emg15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg15.FormattingEnabled = true;
            // 
            // label_bit16
            // 
            resources.ApplyResources(this.label_bit16, "label_bit16");
            this.label_bit16.Name = "label_bit16";
            // 
            // comboBox_emg16
            // 
            resources.ApplyResources(this.comboBox_emg16, "comboBox_emg16");
            this.comboBox_emg16.Name = "comboBox_emg16";
            this.comboBox_emg16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_emg16.FormattingEnabled = true;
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
            // FormNaviIOBoardInfo6
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.comboBox_emg16);
            this.Controls.Add(this.label_bit16);
            this.Controls.Add(this.comboBox_emg15);
            this.Controls.Add(this.label_bit15);
            this.Controls.Add(this.comboBox_emg14);
            this.Controls.Add(this.label_bit14);
            this.Controls.Add(this.comboBox_emg13);
            this.Controls.Add(this.label_bit13);
            this.Controls.Add(this.comboBox_emg12);
            this.Controls.Add(this.label_bit12);
            this.Controls.Add(this.comboBox_emg11);
            this.Controls.Add(this.label_bit11);
            this.Controls.Add(this.comboBox_emg10);
            this.Controls.Add(this.label_bit10);
            this.Controls.Add(this.comboBox_emg9);
            this.Controls.Add(this.label_bit9);
            this.Controls.Add(this.comboBox_emg8);
            this.Controls.Add(this.label_bit8);
            this.Controls.Add(this.comboBox_emg7);
            this.Controls.Add(this.label_bit7);
            this.Controls.Add(this.comboBox_emg6);
            this.Controls.Add(this.label_bit6);
            this.Controls.Add(this.comboBox_emg5);
            this.Controls.Add(this.label_bit5);
            this.Controls.Add(this.comboBox_emg4);
            this.Controls.Add(this.label_bit4);
            this.Controls.Add(this.comboBox_emg3);
            this.Controls.Add(this.label_bit3);
            this.Controls.Add(this.comboBox_emg2);
            this.Controls.Add(this.label_bit2);
            this.Controls.Add(this.comboBox_emg1);
            this.Controls.Add(this.label_bit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviIOBoardInfo6";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
