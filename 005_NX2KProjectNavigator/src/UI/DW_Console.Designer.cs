namespace NX2K_Project_Navigator.UI
{
    partial class DW_Console
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_Console));
            this.richTextBoxConsole = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBoxConsole
            // 
            this.richTextBoxConsole.AccessibleDescription = null;
            this.richTextBoxConsole.AccessibleName = null;
            resources.ApplyResources(this.richTextBoxConsole, "richTextBoxConsole");
            this.richTextBoxConsole.BackColor = System.Drawing.Color.White;
            this.richTextBoxConsole.BackgroundImage = null;
            this.richTextBoxConsole.Font = null;
            this.richTextBoxConsole.ForeColor = System.Drawing.SystemColors.WindowText;
            this.richTextBoxConsole.Name = "richTextBoxConsole";
            this.richTextBoxConsole.ReadOnly = true;
            // 
            // DW_Console
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.richTextBoxConsole);
            this.Font = null;
            this.Icon = null;
            this.Name = "DW_Console";
            this.TabText = null;
            this.ToolTipText = null;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DW_Console_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.RichTextBox richTextBoxConsole;
    }
}
