/*
 * Lets the user write a 10-digit validation code through the shared ProjectManager and read the
 * stored value back to check it. The button handlers only start an operation on the manager and
 * enable a wait timer that polls the manager's step state until it returns to STANDBY; after a
 * read, the result is compared with the entered code. InterlockTimer runs for the form's whole
 * life and enables the input controls only while the write and read validation steps are both at
 * STANDBY.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator
{
    public class Frm_WriteValidationCode : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button WriteButton;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.TextBox WriteValidationCodeTextBox;
        private System.Windows.Forms.Timer WriteWaitTimer;
        private System.Windows.Forms.Timer ReadWaitTimer;
        private System.Windows.Forms.Timer InterlockTimer;
        private System.Windows.Forms.TextBox ReadValidationCodeTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The manager given to the constructor; every operation started here and all progress
        /// states polled by the timers go through it.
        /// </summary>
        private ProjectManager m_pm;
        
        protected override void Dispose( bool disposing )
		{
			if(disposing && components != null )
            {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        #region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_WriteValidationCode));
            this.WriteButton = new System.Windows.Forms.Button();
            this.ReadButton = new System.Windows.Forms.Button();
            this.WriteValidationCodeTextBox = new System.Windows.Forms.TextBox();
            this.WriteWaitTimer = new System.Windows.Forms.Timer(this.components);
            this.ReadWaitTimer = new System.Windows.Forms.Timer(this.components);
            this.InterlockTimer = new System.Windows.Forms.Timer(this.components);
            this.ReadValidationCodeTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // WriteButton
            // 
            resources.ApplyResources(this.WriteButton, "WriteButton");
            this.WriteButton.AccessibleDescription = null;
            this.WriteButton.AccessibleName = null;
            this.WriteButton.BackgroundImage = null;
            this.WriteButton.Font = null;
            this.WriteButton.Name = "WriteButton";
            this.WriteButton.UseVisualStyleBackColor = true;
            this.WriteButton.Click += new System.EventHandler(this.WriteButton_Click);
            // 
            // ReadButton
            // 
            resources.ApplyResources(this.ReadButton, "ReadButton");
            this.ReadButton.AccessibleDescription = null;
            this.ReadButton.AccessibleName = null;
            this.ReadButton.BackgroundImage = null;
            this.ReadButton.Font = null;
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // WriteValidationCodeTextBox
            // 
            resources.ApplyResources(this.WriteValidationCodeTextBox, "WriteValidationCodeTextBox");
            this.WriteValidationCodeTextBox.AccessibleDescription = null;
            this.WriteValidationCodeTextBox.AccessibleName = null;
            this.WriteValidationCodeTextBox.BackgroundImage = null;
            this.WriteValidationCodeTextBox.Font = null;
            this.WriteValidationCodeTextBox.Name = "WriteValidationCodeTextBox";
            this.WriteValidationCodeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidationCodeTextBox_KeyPress);
            // 
            // WriteWaitTimer
            // 
            this.WriteWaitTimer.Tick += new System.EventHandler(this.WriteWaitTimer_Tick);
            // 
            // ReadWaitTimer
            // 
            this.ReadWaitTimer.Tick += new System.EventHandler(this.ReadWaitTimer_Tick);
            // 
            // InterlockTimer
            // 
            this.InterlockTimer.Tick += new System.EventHandler(this.InterlockTimer_Tick);
            // 
            // ReadValidationCodeTextBox
            // 
            resources.ApplyResources(this.ReadValidationCodeTextBox, "ReadValidationCodeTextBox");
            this.ReadValidationCodeTextBox.AccessibleDescription = null;
            this.ReadValidationCodeTextBox.AccessibleName = null;
            this.ReadValidationCodeTextBox.BackColor = System.Drawing.Color.White;
            this.ReadValidationCodeTextBox.BackgroundImage = null;
            this.ReadValidationCodeTextBox.Font = null;
            this.ReadValidationCodeTextBox.Name = "ReadValidationCodeTextBox";
            this.ReadValidationCodeTextBox.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // Frm_WriteValidationCode
            // 
            resources.ApplyResources(this, "$this");
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ReadValidationCodeTextBox);
            this.Controls.Add(this.WriteValidationCodeTextBox);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.WriteButton);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_WriteValidationCode";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        public Frm_WriteValidationCode(ref ProjectManager pm)
        {
            InitializeComponent();
            this.m_pm = pm;
            // Started here so the controls follow the manager's state from the first tick, before
            // any button is pressed.
            this.InterlockTimer.Enabled = true;
        }

        private void WriteButton_Click(object sender, EventArgs e)
        {
            // Only exactly 10 characters are accepted; if the text is not a number, TryParse
            // leaves val at 0 and that value is sent.
            if (this.WriteValidationCodeTextBox.Text.Length == 10)
            {
                double val;
                double.TryParse(this.WriteValidationCodeTextBox.Text, out val);
                this.m_pm.StartWriteValidationCode(1, val);
                // The write timer only waits for StepSetVar to return to STANDBY and then stops
                // itself; no result is shown for a write.
                this.WriteWaitTimer.Enabled = true;
            }
            else
            {
                MessageBox.Show(Msg.認証コードは10桁です, Msg.桁数異常, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ReadButton_Click(object sender, EventArgs e)
        {
            this.m_pm.StartReadValidationCode(1);
            this.ReadWaitTimer.Enabled = true;
        }

        private void WriteWaitTimer_Tick(object sender, EventArgs e)
        {
            if (this.m_pm.StepSetVar == Loader.STEP_SET_VAR.STANDBY)
                this.WriteWaitTimer.Enabled = false;
        }

        private void ReadWaitTimer_Tick(object sender, EventArgs e)
        {
            if (this.m_pm.StepGetMAC == Loader.STEP_GET_VAR.STANDBY)
            {
                this.ReadWaitTimer.Enabled = false;
                // The read result is taken from GetVer only after StepGetMAC returns to STANDBY.
                string mac = this.m_pm.GetVer.ToString();
                this.ReadValidationCodeTextBox.Text = mac;
                long val1, val2;
                // The comparison uses whatever is in the write box at this moment; text that fails
                // to parse counts as 0.
                long.TryParse(this.WriteValidationCodeTextBox.Text, out val1);
                long.TryParse(this.ReadValidationCodeTextBox.Text, out val2);
                // The expected reading is the entered code squared, modulo 8296720739: for
                // 0000000012, val1 becomes 144, and the read value must be 144 to match.
                val1 = (val1 * val1) % 8296720739;
                if(val1 == val2)
                    MessageBox.Show(Msg.書き込みコードと一致, Msg.チェック, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(Msg.書き込みコードと不一致, Msg.チェック, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void InterlockTimer_Tick(object sender, EventArgs e)
        {
            // All three conditions are identical, so the text box and both buttons are always
            // enabled or disabled together.
            if (this.m_pm.StepWriteValidationCode == Loader.STEP_WRITE_VALIDATION_CODE.STANDBY 
                && this.m_pm.StepReadValidationCode == Loader.STEP_READ_VALIDATION_CODE.STANDBY)
                this.WriteValidationCodeTextBox.Enabled = true;
            else
                this.WriteValidationCodeTextBox.Enabled = false;

            if (this.m_pm.StepWriteValidationCode == Loader.STEP_WRITE_VALIDATION_CODE.STANDBY
                && this.m_pm.StepReadValidationCode == Loader.STEP_READ_VALIDATION_CODE.STANDBY)
                this.WriteButton.Enabled = true;
            else
                this.WriteButton.Enabled = false;

            if (this.m_pm.StepWriteValidationCode == Loader.STEP_WRITE_VALIDATION_CODE.STANDBY
                && this.m_pm.StepReadValidationCode == Loader.STEP_READ_VALIDATION_CODE.STANDBY)
                this.ReadButton.Enabled = true;
            else
                this.ReadButton.Enabled = false;
        }

        private void ValidationCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects any key except digits, Backspace (8), Enter, and the Ctrl+C, Ctrl+V and
            // Ctrl+X codes (0x03, 0x16, 0x18).
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r'
                && e.KeyChar != 0x03 && e.KeyChar != 0x16 && e.KeyChar != 0x18)
            {
                e.Handled = true;
                return;
            }
            // Enter passes without the length check below.
            if(e.KeyChar == '\r')
                return;
            // Once the box holds 10 characters, further digits are refused while Backspace and the
            // clipboard keys still pass.
            if (10 <= this.WriteValidationCodeTextBox.Text.Length && e.KeyChar != 8
                && e.KeyChar != 0x03 && e.KeyChar != 0x16 && e.KeyChar != 0x18)
                e.Handled = true;
        }

        /// <summary>
        /// Text for the message boxes; each constant's value equals its name.
        /// </summary>
        private static class Msg
        {
          
            public const string 認証コードは10桁です = "認証コードは10桁です";
            public const string 桁数異常 = "桁数異常";
            public const string 書き込みコードと一致 = "書き込みコードと一致";
            public const string チェック = "チェック";
            public const string 書き込みコードと不一致 = "書き込みコードと不一致";

        }
    }
}
