/*
 * A true/false choice made of two radio buttons sharing one white panel, so checking one unchecks
 * the other. value_true starts checked, and owners read or set the public buttons directly.
 */
namespace NX2K_Project_Navigator.UI
{
    using NX2K_Project_Navigator;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UC_Brd_P_RadioButton_logic : UserControl
    {
        private IContainer components;
        public RadioButton value_true;
        public RadioButton value_false;
        private Panel panel1;

        public UC_Brd_P_RadioButton_logic()
        {
            this.InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(UC_Brd_P_RadioButton_logic));
            this.value_true = new RadioButton();
            this.value_false = new RadioButton();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.value_true.AccessibleDescription = null;
            this.value_true.AccessibleName = null;
            manager.ApplyResources(this.value_true, "value_true");
            this.value_true.BackgroundImage = null;
            this.value_true.Checked = true;
            this.value_true.Font = null;
            this.value_true.Name = "value_true";
            this.value_true.TabStop = true;
            this.value_true.UseVisualStyleBackColor = true;
            this.value_false.AccessibleDescription = null;
            this.value_false.AccessibleName = null;
            manager.ApplyResources(this.value_false, "value_false");
            this.value_false.BackgroundImage = null;
            this.value_false.Name = "value_false";
            this.value_false.UseVisualStyleBackColor = true;
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            manager.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = Color.White;
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.value_false);
            this.panel1.Controls.Add(this.value_true);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Name = "UC_Brd_P_RadioButton_logic";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
