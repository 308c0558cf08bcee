namespace NX2K_Project_Navigator.UI
{
    partial class DW_TouchPanel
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_TouchPanel));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvMemory = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.touchPanelUserMemoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmsUserMemory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.選択したメモリを削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelStartID = new System.Windows.Forms.Label();
            this.labelNumberOfDisplay = new System.Windows.Forms.Label();
            this.labelTouchPanelName = new System.Windows.Forms.Label();
            this.textBoxTouchPanelName = new System.Windows.Forms.TextBox();
            this.labelTouchPanelComment = new System.Windows.Forms.Label();
            this.comboBoxMakerKind = new System.Windows.Forms.ComboBox();
            this.labelMakerKind = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new NX2K_Project_Navigator.UI.CC_TxtBox_Number();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cC_TP_TxtBox_IP1 = new NX2K_Project_Navigator.UI.CC_TP_TxtBox();
            this.cC_TP_TxtBox_IP2 = new NX2K_Project_Navigator.UI.CC_TP_TxtBox();
            this.cC_TP_TxtBox_IP3 = new NX2K_Project_Navigator.UI.CC_TP_TxtBox();
            this.cC_TP_TxtBox_IP4 = new NX2K_Project_Navigator.UI.CC_TP_TxtBox();
            this.toolTip_IP_mes = new System.Windows.Forms.ToolTip(this.components);
            this.startPositionNumericUpDown = new NX2K_Project_Navigator.UI.CC_TP_NumericUpDown();
            this.numberOfDisplayNumericUpDown = new NX2K_Project_Navigator.UI.CC_TP_NumericUpDown();
            this.btnHelp = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.touchPanelUserMemoryBindingSource)).BeginInit();
            this.cmsUserMemory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfDisplayNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvMemory
            // 
            this.dgvMemory.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvMemory, "dgvMemory");
            this.dgvMemory.AutoGenerateColumns = false;
            this.dgvMemory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMemory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.commentDataGridViewTextBoxColumn});
            this.dgvMemory.DataSource = this.touchPanelUserMemoryBindingSource;
            this.dgvMemory.Name = "dgvMemory";
            this.dgvMemory.RowTemplate.Height = 21;
            this.dgvMemory.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvMemory_CellBeginEdit);
            this.dgvMemory.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUserMemory_CellEndEdit);
            this.dgvMemory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            this.dgvMemory.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUserMemory_CellEnter);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // commentDataGridViewTextBoxColumn
            // 
            this.commentDataGridViewTextBoxColumn.DataPropertyName = "Comment";
            resources.ApplyResources(this.commentDataGridViewTextBoxColumn, "commentDataGridViewTextBoxColumn");
            this.commentDataGridViewTextBoxColumn.Name = "commentDataGridViewTextBoxColumn";
            // 
            // touchPanelUserMemoryBindingSource
            // 
            this.touchPanelUserMemoryBindingSource.DataSource = typeof(NX2K_Project_Navigator.BoardInformation.TouchPanelMemory);
            // 
            // cmsUserMemory
            // 
            this.cmsUserMemory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.選択したメモリを削除ToolStripMenuItem});
            this.cmsUserMemory.Name = "cmsUserMemory";
            resources.ApplyResources(this.cmsUserMemory, "cmsUserMemory");
            // 
            // 選択したメモリを削除ToolStripMenuItem
            // 
            this.選択したメモリを削除ToolStripMenuItem.Name = "選択したメモリを削除ToolStripMenuItem";
            resources.ApplyResources(this.選択したメモリを削除ToolStripMenuItem, "選択したメモリを削除ToolStripMenuItem");
            this.選択したメモリを削除ToolStripMenuItem.Click += new System.EventHandler(this.MemDelToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            resources.ApplyResources(this.ToolStripMenuItem, "ToolStripMenuItem");
            this.ToolStripMenuItem.Click += new System.EventHandler(this.MemDelToolStripMenuItem_Click);
            // 
            // labelStartID
            // 
            resources.ApplyResources(this.labelStartID, "labelStartID");
            this.labelStartID.Name = "labelStartID";
            // 
            // labelNumberOfDisplay
            // 
            resources.ApplyResources(this.labelNumberOfDisplay, "labelNumberOfDisplay");
            this.labelNumberOfDisplay.Name = "labelNumberOfDisplay";
            // 
            // labelTouchPanelName
            // 
            resources.ApplyResources(this.labelTouchPanelName, "labelTouchPanelName");
            this.labelTouchPanelName.Name = "labelTouchPanelName";
            // 
            // textBoxTouchPanelName
            // 
            resources.ApplyResources(this.textBoxTouchPanelName, "textBoxTouchPanelName");
            this.textBoxTouchPanelName.Name = "textBoxTouchPanelName";
            // 
            // labelTouchPanelComment
            // 
            resources.ApplyResources(this.labelTouchPanelComment, "labelTouchPanelComment");
            this.labelTouchPanelComment.Name = "labelTouchPanelComment";
            // 
            // comboBoxMakerKind
            // 
            this.comboBoxMakerKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMakerKind.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMakerKind, "comboBoxMakerKind");
            this.comboBoxMakerKind.Name = "comboBoxMakerKind";
            // 
            // labelMakerKind
            // 
            resources.ApplyResources(this.labelMakerKind, "labelMakerKind");
            this.labelMakerKind.Name = "labelMakerKind";
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(this.labelIPAddress, "labelIPAddress");
            this.labelIPAddress.Name = "labelIPAddress";
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // textBoxPort
            // 
            this.textBoxPort.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxPort, "textBoxPort");
            this.textBoxPort.MaxVal = 2147483647D;
            this.textBoxPort.MinVal = 0D;
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.ShortcutsEnabled = false;
            this.textBoxPort.TabStop = false;
            this.textBoxPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPort_KeyPress);
            // 
            // txtComment
            // 
            this.txtComment.AcceptsReturn = true;
            this.txtComment.AllowDrop = true;
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.Name = "txtComment";
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cC_TP_TxtBox_IP1
            // 
            resources.ApplyResources(this.cC_TP_TxtBox_IP1, "cC_TP_TxtBox_IP1");
            this.cC_TP_TxtBox_IP1.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cC_TP_TxtBox_IP1.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cC_TP_TxtBox_IP1.Name = "cC_TP_TxtBox_IP1";
            this.cC_TP_TxtBox_IP1.ShortcutsEnabled = false;
            this.cC_TP_TxtBox_IP1.UsedLimit = false;
            this.cC_TP_TxtBox_IP1.TextChanged += new System.EventHandler(this.cC_TP_TxtBox_IP1_TextChanged);
            this.cC_TP_TxtBox_IP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cC_TP_TxtBox_IP1_KeyPress);
            // 
            // cC_TP_TxtBox_IP2
            // 
            resources.ApplyResources(this.cC_TP_TxtBox_IP2, "cC_TP_TxtBox_IP2");
            this.cC_TP_TxtBox_IP2.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cC_TP_TxtBox_IP2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cC_TP_TxtBox_IP2.Name = "cC_TP_TxtBox_IP2";
            this.cC_TP_TxtBox_IP2.ShortcutsEnabled = false;
            this.cC_TP_TxtBox_IP2.UsedLimit = false;
            this.cC_TP_TxtBox_IP2.TextChanged += new System.EventHandler(this.cC_TP_TxtBox_IP2_TextChanged);
            this.cC_TP_TxtBox_IP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cC_TP_TxtBox_IP2_KeyPress);
            // 
            // cC_TP_TxtBox_IP3
            // 
            resources.ApplyResources(this.cC_TP_TxtBox_IP3, "cC_TP_TxtBox_IP3");
            this.cC_TP_TxtBox_IP3.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cC_TP_TxtBox_IP3.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cC_TP_TxtBox_IP3.Name = "cC_TP_TxtBox_IP3";
            this.cC_TP_TxtBox_IP3.ShortcutsEnabled = false;
            this.cC_TP_TxtBox_IP3.UsedLimit = false;
            this.cC_TP_TxtBox_IP3.TextChanged += new System.EventHandler(this.cC_TP_TxtBox_IP3_TextChanged);
            this.cC_TP_TxtBox_IP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cC_TP_TxtBox_IP3_KeyPress);
            // 
            // cC_TP_TxtBox_IP4
            // 
            resources.ApplyResources(this.cC_TP_TxtBox_IP4, "cC_TP_TxtBox_IP4");
            this.cC_TP_TxtBox_IP4.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cC_TP_TxtBox_IP4.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cC_TP_TxtBox_IP4.Name = "cC_TP_TxtBox_IP4";
            this.cC_TP_TxtBox_IP4.ShortcutsEnabled = false;
            this.cC_TP_TxtBox_IP4.UsedLimit = false;
            this.cC_TP_TxtBox_IP4.TextChanged += new System.EventHandler(this.cC_TP_TxtBox_IP4_TextChanged);
            this.cC_TP_TxtBox_IP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cC_TP_TxtBox_IP4_KeyPress);
            // 
            // startPositionNumericUpDown
            // 
            resources.ApplyResources(this.startPositionNumericUpDown, "startPositionNumericUpDown");
            this.startPositionNumericUpDown.Maximum = new decimal(new int[] {
            8999,
            0,
            0,
            0});
            this.startPositionNumericUpDown.Name = "startPositionNumericUpDown";
            this.startPositionNumericUpDown.UsedLimit = true;
            // 
            // numberOfDisplayNumericUpDown
            // 
            resources.ApplyResources(this.numberOfDisplayNumericUpDown, "numberOfDisplayNumericUpDown");
            this.numberOfDisplayNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numberOfDisplayNumericUpDown.Name = "numberOfDisplayNumericUpDown";
            this.numberOfDisplayNumericUpDown.UsedLimit = true;
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DW_TouchPanel
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cC_TP_TxtBox_IP4);
            this.Controls.Add(this.numberOfDisplayNumericUpDown);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cC_TP_TxtBox_IP3);
            this.Controls.Add(this.cC_TP_TxtBox_IP2);
            this.Controls.Add(this.cC_TP_TxtBox_IP1);
            this.Controls.Add(this.startPositionNumericUpDown);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.labelMakerKind);
            this.Controls.Add(this.comboBoxMakerKind);
            this.Controls.Add(this.textBoxTouchPanelName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelTouchPanelComment);
            this.Controls.Add(this.dgvMemory);
            this.Controls.Add(this.labelNumberOfDisplay);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelTouchPanelName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelStartID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.KeyPreview = true;
            this.Name = "DW_TouchPanel";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.DW_TouchPanel_Load);
            this.Shown += new System.EventHandler(this.DW_TouchPanel_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DW_TouchPanel_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DW_TouchPanel_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DW_TouchPanel_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.touchPanelUserMemoryBindingSource)).EndInit();
            this.cmsUserMemory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.startPositionNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfDisplayNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvMemory;
        private System.Windows.Forms.ContextMenuStrip cmsUserMemory;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.Label labelStartID;
        private System.Windows.Forms.Label labelNumberOfDisplay;
        private System.Windows.Forms.BindingSource touchPanelUserMemoryBindingSource;
        private System.Windows.Forms.Label labelTouchPanelName;
        private System.Windows.Forms.TextBox textBoxTouchPanelName;
        private System.Windows.Forms.Label labelTouchPanelComment;
        private System.Windows.Forms.ComboBox comboBoxMakerKind;
        private System.Windows.Forms.Label labelMakerKind;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.Label labelPort;
        private NX2K_Project_Navigator.UI.CC_TxtBox_Number textBoxPort;
        public System.Windows.Forms.TextBox txtComment;
        public System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private NX2K_Project_Navigator.UI.CC_TP_TxtBox cC_TP_TxtBox_IP1;
        private NX2K_Project_Navigator.UI.CC_TP_TxtBox cC_TP_TxtBox_IP2;
        private NX2K_Project_Navigator.UI.CC_TP_TxtBox cC_TP_TxtBox_IP3;
        private NX2K_Project_Navigator.UI.CC_TP_TxtBox cC_TP_TxtBox_IP4;
        private System.Windows.Forms.ToolTip toolTip_IP_mes;
        private System.Windows.Forms.ToolStripMenuItem 選択したメモリを削除ToolStripMenuItem;
        private NX2K_Project_Navigator.UI.CC_TP_NumericUpDown startPositionNumericUpDown;
        private NX2K_Project_Navigator.UI.CC_TP_NumericUpDown numberOfDisplayNumericUpDown;
        public System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn;
        protected System.Windows.Forms.PictureBox pictureBox1;
    }
}
