/*
 * Lets the user edit a DA board channel's user-scale maximum and minimum on a borderless screen.
 * The constructor stores both values, shows them in two text boxes and fills the unit/board
 * heading and the channel number. OK parses both boxes and keeps them only if max is above min,
 * exposing them through ScaleMax and ScaleMin and setting the result to 1. Return sets -1, and the
 * properties keep the constructor values.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// DAボードのユーザスケールを入力するナビ画面
    /// </summary>
    public class FormNaviDABoardInfo3 : FormNavi
    {
        #region Message
        private static class Msg
        {
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__後 = "";
            public const string 最大値には最小値より大きい数値を入力してください = "最大値には最小値より大きい数値を入力してください。";
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_max;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_min;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        private double m_scaleMax;
        private double m_scaleMin;

        public FormNaviDABoardInfo3(int unitID, int boardID, int ch, double scaleMax, double scaleMin)
        {
            InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            this.label1.Text = this.label1.Text.Replace("CH1", "CH" + ch.ToString());
            this.m_scaleMax = scaleMax;
            this.m_scaleMin = scaleMin;
            // Written with the current culture, as double.TryParse in OK also reads with the
            // current culture, so the shown text parses back.
            this.textBox_max.Text = scaleMax.ToString();
            this.textBox_min.Text = scaleMin.ToString();
            m_result = 0;
        }

        public double ScaleMax
        {
            get { return m_scaleMax; }
        }

        public double ScaleMin
        {
            get { return m_scaleMin; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            double max, min;
            // Parsing stops at the first failure. A bad max, a bad min, or a max not above the min
            // (10 and 10 fails, 10 and 0 passes) all show the same error and return with the
            // result and stored values unchanged.
            if (!double.TryParse(this.textBox_max.Text, out max) || !double.TryParse(this.textBox_min.Text, out min) || max <= min)
            {
                MessageBox.Show(Msg.最大値には最小値より大きい数値を入力してください, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The values are compared as numbers, so retyping 10 as 10.0 does not mark the screen
            // modified.
            if (this.m_scaleMax != max || this.m_scaleMin != min) m_modified = true;
            this.m_scaleMax = max;
            this.m_scaleMin = min;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviDABoardInfo3));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_max = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_min = new System.Windows.Forms.TextBox();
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBox_max
            // 
            resources.ApplyResources(this.textBox_max, "textBox_max");
            this.textBox_max.Name = "textBox_max";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBox_min
            // 
            resources.ApplyResources(this.textBox_min, "textBox_min");
            this.textBox_min.Name = "textBox_min";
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
            // FormNaviDABoardInfo3
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.textBox_min);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_max);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviDABoardInfo3";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
