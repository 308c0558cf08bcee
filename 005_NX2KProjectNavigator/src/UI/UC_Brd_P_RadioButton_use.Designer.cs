namespace NX2K_Project_Navigator.UI
{
    partial class UC_Brd_P_RadioButton_use
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Brd_P_RadioButton_use));
            this.value_unused = new System.Windows.Forms.RadioButton();
            this.value_use = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // value_unused
            // 
            this.value_unused.AccessibleDescription = null;
            this.value_unused.AccessibleName = null;
            resources.ApplyResources(this.value_unused, "value_unused");
            this.value_unused.BackgroundImage = null;
            this.value_unused.Checked = true;
            this.value_unused.Font = null;
            this.value_unused.Name = "value_unused";
            this.value_unused.TabStop = true;
            this.value_unused.UseVisualStyleBackColor = true;
            // 
            // value_use
            // 
            this.value_use.AccessibleDescription = null;
            this.value_use.AccessibleName = null;
            resources.ApplyResources(this.value_use, "value_use");
            this.value_use.BackgroundImage = null;
            this.value_use.Font = null;
            this.value_use.Name = "value_use";
            this.value_use.TabStop = true;
            this.value_use.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.value_use);
            this.panel1.Controls.Add(this.value_unused);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // UC_Brd_P_RadioButton_use
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Name = "UC_Brd_P_RadioButton_use";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.RadioButton value_unused;
        public System.Windows.Forms.RadioButton value_use;
        protected System.Windows.Forms.Panel panel1;
    }
}
