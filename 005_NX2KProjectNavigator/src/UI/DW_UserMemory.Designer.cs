namespace NX2K_Project_Navigator.UI
{
	partial class DW_UserMemory
	{
		/// <summary>
		/// 必要なデザイナ変数です。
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

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_UserMemory));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tbControl = new System.Windows.Forms.TabControl();
			this.page_volatile = new System.Windows.Forms.TabPage();
			this.dgvVol = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InitialValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.commentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMove = new System.Windows.Forms.ToolStripMenuItem();
			this.userMemoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.dgvNonVol = new System.Windows.Forms.DataGridView();
			this.addressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.commentDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.udShowAdrsLength = new System.Windows.Forms.NumericUpDown();
			this.tbStartAdrs = new System.Windows.Forms.TextBox();
			this.button4 = new System.Windows.Forms.Button();
			this.lblVolScope = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.FindTextbox = new System.Windows.Forms.TextBox();
			this.find_button = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.AnsTextbox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button5 = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btnImport = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tbControl.SuspendLayout();
			this.page_volatile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvVol)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.userMemoryBindingSource)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvNonVol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udShowAdrsLength)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tbControl
			// 
			this.tbControl.AccessibleDescription = null;
			this.tbControl.AccessibleName = null;
			resources.ApplyResources(this.tbControl, "tbControl");
			this.tbControl.BackgroundImage = null;
			this.tbControl.Controls.Add(this.page_volatile);
			this.tbControl.Controls.Add(this.tabPage2);
			this.tbControl.Font = null;
			this.tbControl.Name = "tbControl";
			this.tbControl.SelectedIndex = 0;
			this.toolTip1.SetToolTip(this.tbControl, resources.GetString("tbControl.ToolTip"));
			this.tbControl.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// page_volatile
			// 
			this.page_volatile.AccessibleDescription = null;
			this.page_volatile.AccessibleName = null;
			resources.ApplyResources(this.page_volatile, "page_volatile");
			this.page_volatile.BackgroundImage = null;
			this.page_volatile.Controls.Add(this.dgvVol);
			this.page_volatile.Font = null;
			this.page_volatile.Name = "page_volatile";
			this.toolTip1.SetToolTip(this.page_volatile, resources.GetString("page_volatile.ToolTip"));
			this.page_volatile.UseVisualStyleBackColor = true;
			// 
			// dgvVol
			// 
			this.dgvVol.AccessibleDescription = null;
			this.dgvVol.AccessibleName = null;
			this.dgvVol.AllowUserToAddRows = false;
			this.dgvVol.AllowUserToDeleteRows = false;
			this.dgvVol.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgvVol, "dgvVol");
			this.dgvVol.AutoGenerateColumns = false;
			this.dgvVol.BackgroundImage = null;
			this.dgvVol.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvVol.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvVol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvVol.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn1,
			this.nameDataGridViewTextBoxColumn,
			this.InitialValue,
			this.commentDataGridViewTextBoxColumn});
			this.dgvVol.ContextMenuStrip = this.contextMenuStrip1;
			this.dgvVol.DataSource = this.userMemoryBindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvVol.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvVol.Font = null;
			this.dgvVol.Name = "dgvVol";
			this.dgvVol.RowHeadersVisible = false;
			this.dgvVol.RowTemplate.Height = 21;
			this.toolTip1.SetToolTip(this.dgvVol, resources.GetString("dgvVol.ToolTip"));
			this.dgvVol.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvVol_CellBeginEdit);
			this.dgvVol.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dgv_CellContextMenuStripNeeded);
			this.dgvVol.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dgvVol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.dataGridViewTextBoxColumn1.DataPropertyName = "FitAddress";
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.FillWeight = 277.0992F;
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			// 
			// InitialValue
			// 
			this.InitialValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.InitialValue.DataPropertyName = "InitialValue";
			this.InitialValue.FillWeight = 11.45038F;
			resources.ApplyResources(this.InitialValue, "InitialValue");
			this.InitialValue.Name = "InitialValue";
			// 
			// commentDataGridViewTextBoxColumn
			// 
			this.commentDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.commentDataGridViewTextBoxColumn.DataPropertyName = "Comment";
			this.commentDataGridViewTextBoxColumn.FillWeight = 11.45038F;
			resources.ApplyResources(this.commentDataGridViewTextBoxColumn, "commentDataGridViewTextBoxColumn");
			this.commentDataGridViewTextBoxColumn.Name = "commentDataGridViewTextBoxColumn";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.AccessibleDescription = null;
			this.contextMenuStrip1.AccessibleName = null;
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.BackgroundImage = null;
			this.contextMenuStrip1.Font = null;
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiInsert,
			this.tsmiDelete,
			this.tsmiCut,
			this.tsmiCopy,
			this.tsmiPaste,
			this.tsmiMove});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.ShowImageMargin = false;
			this.toolTip1.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
			this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			// 
			// tsmiInsert
			// 
			this.tsmiInsert.AccessibleDescription = null;
			this.tsmiInsert.AccessibleName = null;
			resources.ApplyResources(this.tsmiInsert, "tsmiInsert");
			this.tsmiInsert.BackgroundImage = null;
			this.tsmiInsert.Name = "tsmiInsert";
			this.tsmiInsert.ShortcutKeyDisplayString = null;
			// 
			// tsmiDelete
			// 
			this.tsmiDelete.AccessibleDescription = null;
			this.tsmiDelete.AccessibleName = null;
			resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
			this.tsmiDelete.BackgroundImage = null;
			this.tsmiDelete.Name = "tsmiDelete";
			this.tsmiDelete.ShortcutKeyDisplayString = null;
			// 
			// tsmiCut
			// 
			this.tsmiCut.AccessibleDescription = null;
			this.tsmiCut.AccessibleName = null;
			resources.ApplyResources(this.tsmiCut, "tsmiCut");
			this.tsmiCut.BackgroundImage = null;
			this.tsmiCut.Name = "tsmiCut";
			this.tsmiCut.ShortcutKeyDisplayString = null;
			// 
			// tsmiCopy
			// 
			this.tsmiCopy.AccessibleDescription = null;
			this.tsmiCopy.AccessibleName = null;
			resources.ApplyResources(this.tsmiCopy, "tsmiCopy");
			this.tsmiCopy.BackgroundImage = null;
			this.tsmiCopy.Name = "tsmiCopy";
			this.tsmiCopy.ShortcutKeyDisplayString = null;
			// 
			// tsmiPaste
			// 
			this.tsmiPaste.AccessibleDescription = null;
			this.tsmiPaste.AccessibleName = null;
			resources.ApplyResources(this.tsmiPaste, "tsmiPaste");
			this.tsmiPaste.BackgroundImage = null;
			this.tsmiPaste.Name = "tsmiPaste";
			this.tsmiPaste.ShortcutKeyDisplayString = null;
			// 
			// tsmiMove
			// 
			this.tsmiMove.AccessibleDescription = null;
			this.tsmiMove.AccessibleName = null;
			resources.ApplyResources(this.tsmiMove, "tsmiMove");
			this.tsmiMove.BackgroundImage = null;
			this.tsmiMove.Name = "tsmiMove";
			this.tsmiMove.ShortcutKeyDisplayString = null;
			// 
			// userMemoryBindingSource
			// 
			this.userMemoryBindingSource.DataSource = typeof(NX2K_Project_Navigator.BoardInformation.UserMemory);
			// 
			// tabPage2
			// 
			this.tabPage2.AccessibleDescription = null;
			this.tabPage2.AccessibleName = null;
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.BackgroundImage = null;
			this.tabPage2.Controls.Add(this.dgvNonVol);
			this.tabPage2.Font = null;
			this.tabPage2.Name = "tabPage2";
			this.toolTip1.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// dgvNonVol
			// 
			this.dgvNonVol.AccessibleDescription = null;
			this.dgvNonVol.AccessibleName = null;
			this.dgvNonVol.AllowUserToAddRows = false;
			this.dgvNonVol.AllowUserToDeleteRows = false;
			this.dgvNonVol.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgvNonVol, "dgvNonVol");
			this.dgvNonVol.AutoGenerateColumns = false;
			this.dgvNonVol.BackgroundImage = null;
			this.dgvNonVol.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvNonVol.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvNonVol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvNonVol.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.addressDataGridViewTextBoxColumn,
			this.nameDataGridViewTextBoxColumn1,
			this.commentDataGridViewTextBoxColumn1});
			this.dgvNonVol.ContextMenuStrip = this.contextMenuStrip1;
			this.dgvNonVol.DataSource = this.userMemoryBindingSource;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvNonVol.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgvNonVol.Font = null;
			this.dgvNonVol.Name = "dgvNonVol";
			this.dgvNonVol.RowHeadersVisible = false;
			this.dgvNonVol.RowTemplate.Height = 21;
			this.toolTip1.SetToolTip(this.dgvNonVol, resources.GetString("dgvNonVol.ToolTip"));
			this.dgvNonVol.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvVol_CellBeginEdit);
			this.dgvNonVol.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dgv_CellContextMenuStripNeeded);
			this.dgvNonVol.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dgvNonVol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
			// 
			// addressDataGridViewTextBoxColumn
			// 
			this.addressDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.addressDataGridViewTextBoxColumn.DataPropertyName = "FitAddress";
			resources.ApplyResources(this.addressDataGridViewTextBoxColumn, "addressDataGridViewTextBoxColumn");
			this.addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
			this.addressDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// nameDataGridViewTextBoxColumn1
			// 
			this.nameDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn1.FillWeight = 35.49619F;
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn1, "nameDataGridViewTextBoxColumn1");
			this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
			// 
			// commentDataGridViewTextBoxColumn1
			// 
			this.commentDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.commentDataGridViewTextBoxColumn1.DataPropertyName = "Comment";
			this.commentDataGridViewTextBoxColumn1.FillWeight = 35.49619F;
			resources.ApplyResources(this.commentDataGridViewTextBoxColumn1, "commentDataGridViewTextBoxColumn1");
			this.commentDataGridViewTextBoxColumn1.Name = "commentDataGridViewTextBoxColumn1";
			// 
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1");
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// button2
			// 
			this.button2.AccessibleDescription = null;
			this.button2.AccessibleName = null;
			resources.ApplyResources(this.button2, "button2");
			this.button2.BackgroundImage = null;
			this.button2.Font = null;
			this.button2.Name = "button2";
			this.toolTip1.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// button3
			// 
			this.button3.AccessibleDescription = null;
			this.button3.AccessibleName = null;
			resources.ApplyResources(this.button3, "button3");
			this.button3.BackgroundImage = null;
			this.button3.Font = null;
			this.button3.Name = "button3";
			this.toolTip1.SetToolTip(this.button3, resources.GetString("button3.ToolTip"));
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// udShowAdrsLength
			// 
			this.udShowAdrsLength.AccessibleDescription = null;
			this.udShowAdrsLength.AccessibleName = null;
			resources.ApplyResources(this.udShowAdrsLength, "udShowAdrsLength");
			this.udShowAdrsLength.Font = null;
			this.udShowAdrsLength.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.udShowAdrsLength.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.udShowAdrsLength.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.udShowAdrsLength.Name = "udShowAdrsLength";
			this.toolTip1.SetToolTip(this.udShowAdrsLength, resources.GetString("udShowAdrsLength.ToolTip"));
			this.udShowAdrsLength.Value = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.udShowAdrsLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.udShowAdrsLength_KeyDown);
			// 
			// tbStartAdrs
			// 
			this.tbStartAdrs.AccessibleDescription = null;
			this.tbStartAdrs.AccessibleName = null;
			resources.ApplyResources(this.tbStartAdrs, "tbStartAdrs");
			this.tbStartAdrs.BackColor = System.Drawing.SystemColors.Window;
			this.tbStartAdrs.BackgroundImage = null;
			this.tbStartAdrs.Font = null;
			this.tbStartAdrs.Name = "tbStartAdrs";
			this.toolTip1.SetToolTip(this.tbStartAdrs, resources.GetString("tbStartAdrs.ToolTip"));
			this.tbStartAdrs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbStartAdrs_KeyDown);
			// 
			// button4
			// 
			this.button4.AccessibleDescription = null;
			this.button4.AccessibleName = null;
			resources.ApplyResources(this.button4, "button4");
			this.button4.BackgroundImage = null;
			this.button4.Font = null;
			this.button4.Name = "button4";
			this.toolTip1.SetToolTip(this.button4, resources.GetString("button4.ToolTip"));
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.Update_Click);
			// 
			// lblVolScope
			// 
			this.lblVolScope.AccessibleDescription = null;
			this.lblVolScope.AccessibleName = null;
			resources.ApplyResources(this.lblVolScope, "lblVolScope");
			this.lblVolScope.Font = null;
			this.lblVolScope.Name = "lblVolScope";
			this.toolTip1.SetToolTip(this.lblVolScope, resources.GetString("lblVolScope.ToolTip"));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// FindTextbox
			// 
			this.FindTextbox.AccessibleDescription = null;
			this.FindTextbox.AccessibleName = null;
			resources.ApplyResources(this.FindTextbox, "FindTextbox");
			this.FindTextbox.BackgroundImage = null;
			this.FindTextbox.Font = null;
			this.FindTextbox.Name = "FindTextbox";
			this.toolTip1.SetToolTip(this.FindTextbox, resources.GetString("FindTextbox.ToolTip"));
			// 
			// find_button
			// 
			this.find_button.AccessibleDescription = null;
			this.find_button.AccessibleName = null;
			resources.ApplyResources(this.find_button, "find_button");
			this.find_button.BackgroundImage = null;
			this.find_button.Font = null;
			this.find_button.Name = "find_button";
			this.toolTip1.SetToolTip(this.find_button, resources.GetString("find_button.ToolTip"));
			this.find_button.UseVisualStyleBackColor = true;
			this.find_button.Click += new System.EventHandler(this.find_button_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.checkBox1);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.AnsTextbox);
			this.groupBox1.Controls.Add(this.FindTextbox);
			this.groupBox1.Controls.Add(this.find_button);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// checkBox1
			// 
			this.checkBox1.AccessibleDescription = null;
			this.checkBox1.AccessibleName = null;
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.BackgroundImage = null;
			this.checkBox1.Font = null;
			this.checkBox1.Name = "checkBox1";
			this.toolTip1.SetToolTip(this.checkBox1, resources.GetString("checkBox1.ToolTip"));
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.AccessibleDescription = null;
			this.radioButton2.AccessibleName = null;
			resources.ApplyResources(this.radioButton2, "radioButton2");
			this.radioButton2.BackgroundImage = null;
			this.radioButton2.Font = null;
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.TabStop = true;
			this.toolTip1.SetToolTip(this.radioButton2, resources.GetString("radioButton2.ToolTip"));
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			this.radioButton1.AccessibleDescription = null;
			this.radioButton1.AccessibleName = null;
			resources.ApplyResources(this.radioButton1, "radioButton1");
			this.radioButton1.BackgroundImage = null;
			this.radioButton1.Checked = true;
			this.radioButton1.Font = null;
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.TabStop = true;
			this.toolTip1.SetToolTip(this.radioButton1, resources.GetString("radioButton1.ToolTip"));
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// AnsTextbox
			// 
			this.AnsTextbox.AccessibleDescription = null;
			this.AnsTextbox.AccessibleName = null;
			resources.ApplyResources(this.AnsTextbox, "AnsTextbox");
			this.AnsTextbox.BackgroundImage = null;
			this.AnsTextbox.Font = null;
			this.AnsTextbox.Name = "AnsTextbox";
			this.toolTip1.SetToolTip(this.AnsTextbox, resources.GetString("AnsTextbox.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// button5
			// 
			this.button5.AccessibleDescription = null;
			this.button5.AccessibleName = null;
			resources.ApplyResources(this.button5, "button5");
			this.button5.BackgroundImage = null;
			this.button5.Font = null;
			this.button5.Name = "button5";
			this.toolTip1.SetToolTip(this.button5, resources.GetString("button5.ToolTip"));
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// btnImport
			// 
			this.btnImport.AccessibleDescription = null;
			this.btnImport.AccessibleName = null;
			resources.ApplyResources(this.btnImport, "btnImport");
			this.btnImport.BackgroundImage = null;
			this.btnImport.Name = "btnImport";
			this.toolTip1.SetToolTip(this.btnImport, resources.GetString("btnImport.ToolTip"));
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnExport
			// 
			this.btnExport.AccessibleDescription = null;
			this.btnExport.AccessibleName = null;
			resources.ApplyResources(this.btnExport, "btnExport");
			this.btnExport.BackgroundImage = null;
			this.btnExport.Name = "btnExport";
			this.toolTip1.SetToolTip(this.btnExport, resources.GetString("btnExport.ToolTip"));
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// DW_UserMemory
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.tbControl);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblVolScope);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.tbStartAdrs);
			this.Controls.Add(this.udShowAdrsLength);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button1);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DW_UserMemory";
			this.TabText = null;
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ToolTipText = null;
			this.tbControl.ResumeLayout(false);
			this.page_volatile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvVol)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.userMemoryBindingSource)).EndInit();
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvNonVol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udShowAdrsLength)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TabControl tbControl;
		private System.Windows.Forms.TabPage page_volatile;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.DataGridView dgvVol;
		private System.Windows.Forms.DataGridView dgvNonVol;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.NumericUpDown udShowAdrsLength;
		private System.Windows.Forms.TextBox tbStartAdrs;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.BindingSource userMemoryBindingSource;
		private System.Windows.Forms.Label lblVolScope;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox FindTextbox;
		private System.Windows.Forms.Button find_button;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox AnsTextbox;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tsmiInsert;
		private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
		private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
		private System.Windows.Forms.ToolStripMenuItem tsmiCut;
		private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.ToolStripMenuItem tsmiMove;
		protected System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Timer timer1;
		public System.Windows.Forms.Button btnImport;
		public System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn InitialValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn1;
	}
}
