/*
 * Shows a dialog for choosing positive or negative logic for one axis of a P board. The
 * constructor writes the unit, board and axis details into the labels and checks the radio button
 * that matches the incoming logic value. Pressing OK sets the inherited m_modified flag if the
 * choice differs, stores it and sets m_result to 1. Pressing return sets m_result to -1 and leaves
 * the stored value unchanged. Logic reports the stored value.
 */
namespace NX2K_Project_Navigator.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormNaviP1BoardInfo8 : FormNavi
    {
        private IContainer components;
        private Button button_return;
        private Button button_ok;
        private RadioButton radioButton_nlogic;
        private RadioButton radioButton_plogic;
        private Label label1;
        private Label label3;
        private Label label2;
        private bool m_logic;

        public FormNaviP1BoardInfo8(int unitID, int boardID, int axisNo, int axisNum, bool logic)
        {
            this.InitializeComponent();
            this.label3.Text = "ユニットID" + unitID.ToString() + "　拡張ボードID" + boardID.ToString();
            // For example, axisNum 2 gives "P2ボード(2軸制御)の設定を行います。".
            this.label2.Text = "P" + axisNum.ToString() + "ボード(" + axisNum.ToString() + "軸制御)の設定を行います。";
            // With a single-axis board, the axis number is dropped ("軸"). Otherwise the axis is
            // numbered; for example, axisNo 3 turns "軸1" into "軸3".
            this.label1.Text = this.label1.Text.Replace("軸1", (axisNum == 1) ? "軸" : ("軸" + axisNo.ToString()));
            this.m_logic = logic;
            if (logic)
            {
                this.radioButton_plogic.Checked = true;
            }
            else
            {
                this.radioButton_nlogic.Checked = true;
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Only radioButton_plogic is read here; when it is unchecked, negative logic is taken
            // as the choice.
            if (this.m_logic != this.radioButton_plogic.Checked)
            {
                this.m_modified = true;
            }
            if (this.radioButton_plogic.Checked)
            {
                this.m_logic = true;
            }
            else
            {
                this.m_logic = false;
            }
            this.m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            this.m_result = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNaviP1BoardInfo8));
            this.button_return = new Button();
            this.button_ok = new Button();
            this.radioButton_nlogic = new RadioButton();
            this.radioButton_plogic = new RadioButton();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            base.SuspendLayout();
            this.button_return.AccessibleDescription = null;
            this.button_return.AccessibleName = null;
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.BackgroundImage = null;
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new EventHandler(this.button_return_Click);
            this.button_ok.AccessibleDescription = null;
            this.button_ok.AccessibleName = null;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackgroundImage = null;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            this.radioButton_nlogic.AccessibleDescription = null;
            this.radioButton_nlogic.AccessibleName = null;
            resources.ApplyResources(this.radioButton_nlogic, "radioButton_nlogic");
            this.radioButton_nlogic.BackgroundImage = null;
            this.radioButton_nlogic.Name = "radioButton_nlogic";
            this.radioButton_nlogic.TabStop = true;
            this.radioButton_nlogic.UseVisualStyleBackColor = true;
            this.radioButton_plogic.AccessibleDescription = null;
            this.radioButton_plogic.AccessibleName = null;
            resources.ApplyResources(this.radioButton_plogic, "radioButton_plogic");
            this.radioButton_plogic.BackgroundImage = null;
            this.radioButton_plogic.Name = "radioButton_plogic";
            this.radioButton_plogic.TabStop = true;
            this.radioButton_plogic.UseVisualStyleBackColor = true;
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            base.Controls.Add(this.button_return);
            base.Controls.Add(this.button_ok);
            base.Controls.Add(this.radioButton_nlogic);
            base.Controls.Add(this.radioButton_plogic);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            this.Font = null;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = null;
            base.Name = "FormNaviP1BoardInfo8";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Returns the value passed in until OK is pressed, and the radio choice made at the last
        /// OK after that.
        /// </summary>
        public bool Logic
        {
            get
            {
                return this.m_logic;
            }
        }

        private static class Msg
        {
            public const string ユニットID__拡張ボードID__後 = "";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            public const string P__ボード__軸制御の設定を行います後 = "軸制御)の設定を行います。";
            public const string P__ボード__軸制御の設定を行います中 = "ボード(";
            public const string P__ボード__軸制御の設定を行います前 = "P";
            public const string 軸 = "軸";
            public const string 軸1 = "軸1";
        }
    }
}
