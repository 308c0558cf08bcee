/*
 * Shows a navigation page where the user edits an axis's maximum and minimum speed as text. The
 * constructor builds the unit, board and axis header labels and loads both speeds into fields and
 * text boxes. It also shows the display unit per second beside each box and the output pulse
 * resolution with its unit as reference. On OK, button_ok_Click requires 0 < min ≤ max. It then
 * saves both texts, sets m_modified if either changed and sets m_result to 1. Return sets m_result
 * to -1, and MaxSpd and MinSpd expose the saved texts.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 最大速度、最小速度を入力するナビ画面
    /// </summary>
    public class FormNaviP1BoardInfo5 : FormNavi
    {
        #region Message
        /// <summary>
        /// Header, unit-suffix and error strings; 毎秒 is appended to the display unit for both speed
        /// labels.
        /// </summary>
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
            public const string 毎秒 = "/s";
            public const string 出力パルス分解能 = "出力パルス分解能: ";
            public const string 最小速度は0より大きく最大速度以下の数値を入力してください = "最小速度は0より大きく、最大速度以下の数値を入力してください。";
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_max;
        private System.Windows.Forms.Label label_unit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_min;
        private System.Windows.Forms.Label label_unit2;
        private System.Windows.Forms.Label label_reso;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        private string m_maxSpd;
        private string m_minSpd;

        public FormNaviP1BoardInfo5(int unitID, int boardID, int axisNo, int axisNum, string maxSpd, string minSpd, string reso, string dispUnit)
        {
            InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            // axisNum 2 produces "P2ボード(2軸制御)の設定を行います。".
            this.label2.Text = Msg.P__ボード__軸制御の設定を行います前 + axisNum.ToString() + Msg.P__ボード__軸制御の設定を行います中 + axisNum.ToString() + Msg.P__ボード__軸制御の設定を行います後;
            // A one-axis board drops the number: "軸1" becomes "軸".
            this.label1.Text = this.label1.Text.Replace(Msg.軸1, (axisNum == 1) ? Msg.軸 : Msg.軸 + axisNo.ToString());
            // The chained assignment gives the field and the box the same starting text, so an OK
            // without edits leaves m_modified untouched.
            this.textBox_max.Text = this.m_maxSpd = maxSpd;
            this.textBox_min.Text = this.m_minSpd = minSpd;
            // The speeds are entered in the display unit per second.
            this.label_unit1.Text = this.label_unit2.Text = dispUnit + Msg.毎秒;
            // With reso "0.01" and dispUnit "mm" this reads "出力パルス分解能: 0.01mm"; the value is shown
            // for reference only and is not checked.
            this.label_reso.Text = Msg.出力パルス分解能 + reso + dispUnit;
            // Neither button pressed yet; the handlers set 1 or -1.
            m_result = 0;
        }

        public string MaxSpd
        {
            get { return m_maxSpd; }
        }

        public string MinSpd
        {
            get { return m_minSpd; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            double max, min;
            // Both texts must parse. min 10 with max 100 passes, and min 10 with max 10 passes.
            // min 0 fails, and max 5 with min 10 fails. max > 0 follows from max ≥ min > 0. On
            // failure nothing is saved and m_result stays as it was.
            if (!double.TryParse(this.textBox_max.Text, out max) || !double.TryParse(this.textBox_min.Text, out min) || min <= 0 || max < min)
            {
                MessageBox.Show(Msg.最小速度は0より大きく最大速度以下の数値を入力してください, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // One flag covers both values. The comparison is on text, so "100" changed to "100.0"
            // counts as a change.
            if (this.m_maxSpd != this.textBox_max.Text || this.m_minSpd != this.textBox_min.Text) m_modified = true;
            // Both texts are saved together, even when only one of them changed.
            this.m_maxSpd = this.textBox_max.Text;
            this.m_minSpd = this.textBox_min.Text;
            m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1;
        }

        /// <summary>
        /// Disposes the component container on managed disposal, then always calls the base.
        /// </summary>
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
        /// Resources supply each control's text and position by control name, with layout suspended
        /// while the twelve controls are added. OK and return are wired to their handlers only
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviP1BoardInfo5));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_max = new System.Windows.Forms.TextBox();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_min = new System.Windows.Forms.TextBox();
            this.label_unit2 = new System.Windows.Forms.Label();
            this.label_reso = new System.Windows.Forms.Label();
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
            // label_unit1
            // 
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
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
            // label_unit2
            // 
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            // 
            // label_reso
            // 
            resources.ApplyResources(this.label_reso, "label_reso");
            this.label_reso.Name = "label_reso";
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
            // FormNaviP1BoardInfo5
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.label_reso);
            this.Controls.Add(this.label_unit2);
            this.Controls.Add(this.textBox_min);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label_unit1);
            this.Controls.Add(this.textBox_max);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviP1BoardInfo5";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
