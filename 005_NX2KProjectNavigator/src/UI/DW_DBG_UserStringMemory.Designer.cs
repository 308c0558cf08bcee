namespace NX2K_Project_Navigator.UI
{
    partial class DW_DBG_UserStringMemory
    {
        // Windows フォーム デザイナーで必要です。
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_DBG_UserStringMemory));
            this.uMBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmsUserMemory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DelAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvUSM = new System.Windows.Forms.DataGridView();
            this.dgvcMemoryName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcMemoryValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.DispTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uMBindingSource)).BeginInit();
            this.cmsUserMemory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUSM)).BeginInit();
            this.SuspendLayout();
            // 
            // uMBindingSource
            // 
            this.uMBindingSource.DataSource = typeof(NX2K_Project_Navigator.BoardInformation.UserStringMemory);
            // 
            // cmsUserMemory
            // 
            this.cmsUserMemory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DelToolStripMenuItem,
            this.DelAllToolStripMenuItem});
            this.cmsUserMemory.Name = "cmsUserMemory";
            resources.ApplyResources(this.cmsUserMemory, "cmsUserMemory");
            // 
            // DelToolStripMenuItem
            // 
            this.DelToolStripMenuItem.Name = "DelToolStripMenuItem";
            resources.ApplyResources(this.DelToolStripMenuItem, "DelToolStripMenuItem");
            this.DelToolStripMenuItem.Click += new System.EventHandler(this.DelToolStripMenuItem_Click);
            // 
            // DelAllToolStripMenuItem
            // 
            this.DelAllToolStripMenuItem.Name = "DelAllToolStripMenuItem";
            resources.ApplyResources(this.DelAllToolStripMenuItem, "DelAllToolStripMenuItem");
            this.DelAllToolStripMenuItem.Click += new System.EventHandler(this.DelAllToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            resources.ApplyResources(this.ToolStripMenuItem, "ToolStripMenuItem");
            // 
            // dgvUSM
            // 
            this.dgvUSM.AllowUserToAddRows = false;
            resources.ApplyResources(this.dgvUSM, "dgvUSM");
            this.dgvUSM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUSM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcMemoryName,
            this.dgvcMemoryValue});
            this.dgvUSM.Name = "dgvUSM";
            this.dgvUSM.RowTemplate.Height = 21;
            this.dgvUSM.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUSM_CellMouseClick);
            this.dgvUSM.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvUSM_CellValidating);
            this.dgvUSM.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUSM_CellEndEdit);
            this.dgvUSM.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvUSM_EditingControlShowing);
            // 
            // dgvcMemoryName
            // 
            resources.ApplyResources(this.dgvcMemoryName, "dgvcMemoryName");
            this.dgvcMemoryName.Name = "dgvcMemoryName";
            this.dgvcMemoryName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgvcMemoryValue
            // 
            resources.ApplyResources(this.dgvcMemoryValue, "dgvcMemoryValue");
            this.dgvcMemoryValue.Name = "dgvcMemoryValue";
            this.dgvcMemoryValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DispTimer
            // 
            this.DispTimer.Tick += new System.EventHandler(this.DispTimer_Tick);
            // 
            // DW_DBG_UserStringMemory
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dgvUSM);
            this.Controls.Add(this.btnClose);
            this.Name = "DW_DBG_UserStringMemory";
            this.ShowIcon = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DW_DBG_UserMemory_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uMBindingSource)).EndInit();
            this.cmsUserMemory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUSM)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource uMBindingSource;
        private System.Windows.Forms.ContextMenuStrip cmsUserMemory;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgvUSM;
        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolStripMenuItem DelToolStripMenuItem;
        private System.Windows.Forms.Timer DispTimer;
        private System.Windows.Forms.ToolStripMenuItem DelAllToolStripMenuItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcMemoryName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcMemoryValue;
    }
}
