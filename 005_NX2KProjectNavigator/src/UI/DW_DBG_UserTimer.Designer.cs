namespace NX2K_Project_Navigator.UI
{
    partial class DW_DBG_UserTimer
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        ///  コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_DBG_UserTimer));
            this.btnClose = new System.Windows.Forms.Button();
            this.uTBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmsUserTimer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DelTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DelAllTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvUT = new System.Windows.Forms.DataGridView();
            this.dgvcTimerName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvcTimerValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DispTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uTBindingSource)).BeginInit();
            this.cmsUserTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUT)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // uTBindingSource
            // 
            this.uTBindingSource.DataSource = typeof(NX2K_Project_Navigator.BoardInformation.UserTimer);
            // 
            // cmsUserTimer
            // 
            this.cmsUserTimer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DelTimerToolStripMenuItem,
            this.DelAllTimerToolStripMenuItem});
            this.cmsUserTimer.Name = "cmsUserMemory";
            resources.ApplyResources(this.cmsUserTimer, "cmsUserTimer");
            // 
            // DelTimerToolStripMenuItem
            // 
            this.DelTimerToolStripMenuItem.Name = "DelTimerToolStripMenuItem";
            resources.ApplyResources(this.DelTimerToolStripMenuItem, "DelTimerToolStripMenuItem");
            this.DelTimerToolStripMenuItem.Click += new System.EventHandler(this.DelToolStripMenuItem_Click);
            // 
            // DelAllTimerToolStripMenuItem
            // 
            this.DelAllTimerToolStripMenuItem.Name = "DelAllTimerToolStripMenuItem";
            resources.ApplyResources(this.DelAllTimerToolStripMenuItem, "DelAllTimerToolStripMenuItem");
            this.DelAllTimerToolStripMenuItem.Click += new System.EventHandler(this.DelAllTimerToolStripMenuItem_Click);
            // 
            // dgvUT
            // 
            resources.ApplyResources(this.dgvUT, "dgvUT");
            this.dgvUT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcTimerName,
            this.dgvcTimerValue});
            this.dgvUT.Name = "dgvUT";
            this.dgvUT.RowTemplate.Height = 21;
            this.dgvUT.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUT_CellMouseClick);
            this.dgvUT.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvUT_EditingControlShowing);
            // 
            // dgvcTimerName
            // 
            resources.ApplyResources(this.dgvcTimerName, "dgvcTimerName");
            this.dgvcTimerName.Name = "dgvcTimerName";
            this.dgvcTimerName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcTimerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvcTimerValue
            // 
            resources.ApplyResources(this.dgvcTimerValue, "dgvcTimerValue");
            this.dgvcTimerValue.Name = "dgvcTimerValue";
            // 
            // DispTimer
            // 
            this.DispTimer.Tick += new System.EventHandler(this.DispTimer_Tick);
            // 
            // DW_DBG_UserTimer
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dgvUT);
            this.Controls.Add(this.btnClose);
            this.Name = "DW_DBG_UserTimer";
            this.ShowIcon = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DW_DBG_UserTimer_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uTBindingSource)).EndInit();
            this.cmsUserTimer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ContextMenuStrip cmsUserTimer;
        private System.Windows.Forms.ToolStripMenuItem DelTimerToolStripMenuItem;
        private System.Windows.Forms.BindingSource uTBindingSource;
        private System.Windows.Forms.DataGridView dgvUT;
        private System.Windows.Forms.Timer DispTimer;
        private System.Windows.Forms.ToolStripMenuItem DelAllTimerToolStripMenuItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcTimerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcTimerValue;
    }
}
