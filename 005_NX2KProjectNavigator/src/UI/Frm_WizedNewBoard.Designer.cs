namespace NX2K_Project_Navigator.UI
{
    partial class Frm_WizedNewBoard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_WizedNewBoard));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBoardKind = new CC_CmbBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEditManual = new System.Windows.Forms.Button();
            this.btnEditWizerd = new System.Windows.Forms.Button();
            this.btnFileInport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // cmbBoardKind
            // 
            this.cmbBoardKind.AccessibleDescription = null;
            this.cmbBoardKind.AccessibleName = null;
            resources.ApplyResources(this.cmbBoardKind, "cmbBoardKind");
            this.cmbBoardKind.BackColor = System.Drawing.Color.White;
            this.cmbBoardKind.BackgroundImage = null;
            this.cmbBoardKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoardKind.FormattingEnabled = true;
            this.cmbBoardKind.Name = "cmbBoardKind";
            this.cmbBoardKind.SelectedValueChanged += new System.EventHandler(this.cmbBoardKind_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // btnEditManual
            // 
            this.btnEditManual.AccessibleDescription = null;
            this.btnEditManual.AccessibleName = null;
            resources.ApplyResources(this.btnEditManual, "btnEditManual");
            this.btnEditManual.BackgroundImage = null;
            this.btnEditManual.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnEditManual.Font = null;
            this.btnEditManual.Name = "btnEditManual";
            this.btnEditManual.UseVisualStyleBackColor = true;
            this.btnEditManual.Click += new System.EventHandler(this.btnEditManual_Click);
            // 
            // btnEditWizerd
            // 
            this.btnEditWizerd.AccessibleDescription = null;
            this.btnEditWizerd.AccessibleName = null;
            resources.ApplyResources(this.btnEditWizerd, "btnEditWizerd");
            this.btnEditWizerd.BackgroundImage = null;
            this.btnEditWizerd.Font = null;
            this.btnEditWizerd.Name = "btnEditWizerd";
            this.btnEditWizerd.UseVisualStyleBackColor = true;
            this.btnEditWizerd.Click += new System.EventHandler(this.btnEditWizerd_Click);
            // 
            // btnFileInport
            // 
            this.btnFileInport.AccessibleDescription = null;
            this.btnFileInport.AccessibleName = null;
            resources.ApplyResources(this.btnFileInport, "btnFileInport");
            this.btnFileInport.BackgroundImage = null;
            this.btnFileInport.Font = null;
            this.btnFileInport.Name = "btnFileInport";
            this.btnFileInport.UseVisualStyleBackColor = true;
            this.btnFileInport.Click += new System.EventHandler(this.btnFileInport_Click);
            // 
            // Frm_WizedNewBoard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnFileInport);
            this.Controls.Add(this.btnEditWizerd);
            this.Controls.Add(this.btnEditManual);
            this.Controls.Add(this.cmbBoardKind);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_WizedNewBoard";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private CC_CmbBox cmbBoardKind;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnEditManual;
        private System.Windows.Forms.Button btnEditWizerd;
        private System.Windows.Forms.Button btnFileInport;
    }
}
