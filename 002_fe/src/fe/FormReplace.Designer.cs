namespace fe
{
    partial class FormReplace
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReplace));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridView_Nor = new System.Windows.Forms.DataGridView();
            this.clmNorCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmNorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox_Nor = new System.Windows.Forms.CheckBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dataGridView_Sub = new System.Windows.Forms.DataGridView();
            this.clmSubCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmSubName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox_Sub = new System.Windows.Forms.CheckBox();
            this.dataGridView_Emg = new System.Windows.Forms.DataGridView();
            this.clmEmgCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmEmgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox_Emg = new System.Windows.Forms.CheckBox();
            this.comboBox_Target = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_search = new System.Windows.Forms.Label();
            this.label_replace = new System.Windows.Forms.Label();
            this.panel_ReplaceAddress = new System.Windows.Forms.Panel();
            this.numericUpDown_number = new System.Windows.Forms.NumericUpDown();
            this.comboBox_replace = new System.Windows.Forms.ComboBox();
            this.comboBox_search = new System.Windows.Forms.ComboBox();
            this.label_number = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button_replace = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Nor)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Sub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Emg)).BeginInit();
            this.panel_ReplaceAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_number)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView_Nor);
            this.splitContainer1.Panel1.Controls.Add(this.checkBox_Nor);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // dataGridView_Nor
            // 
            this.dataGridView_Nor.AllowUserToAddRows = false;
            this.dataGridView_Nor.AllowUserToDeleteRows = false;
            this.dataGridView_Nor.AllowUserToResizeColumns = false;
            this.dataGridView_Nor.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_Nor, "dataGridView_Nor");
            this.dataGridView_Nor.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Nor.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView_Nor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Nor.ColumnHeadersVisible = false;
            this.dataGridView_Nor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmNorCheck,
            this.clmNorName});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Nor.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Nor.GridColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Nor.Name = "dataGridView_Nor";
            this.dataGridView_Nor.RowHeadersVisible = false;
            this.dataGridView_Nor.RowTemplate.Height = 21;
            this.dataGridView_Nor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Nor.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView_Nor.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            // 
            // clmNorCheck
            // 
            this.clmNorCheck.Frozen = true;
            resources.ApplyResources(this.clmNorCheck, "clmNorCheck");
            this.clmNorCheck.Name = "clmNorCheck";
            this.clmNorCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // clmNorName
            // 
            this.clmNorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.clmNorName, "clmNorName");
            this.clmNorName.Name = "clmNorName";
            this.clmNorName.ReadOnly = true;
            this.clmNorName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // checkBox_Nor
            // 
            resources.ApplyResources(this.checkBox_Nor, "checkBox_Nor");
            this.checkBox_Nor.Name = "checkBox_Nor";
            this.checkBox_Nor.UseVisualStyleBackColor = true;
            this.checkBox_Nor.CheckedChanged += new System.EventHandler(this.checkBox_Nor_CheckedChanged);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dataGridView_Sub);
            this.splitContainer2.Panel1.Controls.Add(this.checkBox_Sub);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dataGridView_Emg);
            this.splitContainer2.Panel2.Controls.Add(this.checkBox_Emg);
            // 
            // dataGridView_Sub
            // 
            this.dataGridView_Sub.AllowUserToAddRows = false;
            this.dataGridView_Sub.AllowUserToDeleteRows = false;
            this.dataGridView_Sub.AllowUserToResizeColumns = false;
            this.dataGridView_Sub.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_Sub, "dataGridView_Sub");
            this.dataGridView_Sub.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Sub.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView_Sub.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Sub.ColumnHeadersVisible = false;
            this.dataGridView_Sub.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSubCheck,
            this.clmSubName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Sub.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Sub.GridColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Sub.Name = "dataGridView_Sub";
            this.dataGridView_Sub.RowHeadersVisible = false;
            this.dataGridView_Sub.RowTemplate.Height = 21;
            this.dataGridView_Sub.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Sub.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView_Sub.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            // 
            // clmSubCheck
            // 
            this.clmSubCheck.Frozen = true;
            resources.ApplyResources(this.clmSubCheck, "clmSubCheck");
            this.clmSubCheck.Name = "clmSubCheck";
            this.clmSubCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // clmSubName
            // 
            this.clmSubName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.clmSubName, "clmSubName");
            this.clmSubName.Name = "clmSubName";
            this.clmSubName.ReadOnly = true;
            this.clmSubName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // checkBox_Sub
            // 
            resources.ApplyResources(this.checkBox_Sub, "checkBox_Sub");
            this.checkBox_Sub.Name = "checkBox_Sub";
            this.checkBox_Sub.UseVisualStyleBackColor = true;
            this.checkBox_Sub.CheckedChanged += new System.EventHandler(this.checkBox_Sub_CheckedChanged);
            // 
            // dataGridView_Emg
            // 
            this.dataGridView_Emg.AllowUserToAddRows = false;
            this.dataGridView_Emg.AllowUserToDeleteRows = false;
            this.dataGridView_Emg.AllowUserToResizeColumns = false;
            this.dataGridView_Emg.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView_Emg, "dataGridView_Emg");
            this.dataGridView_Emg.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Emg.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView_Emg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Emg.ColumnHeadersVisible = false;
            this.dataGridView_Emg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmEmgCheck,
            this.clmEmgName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Emg.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_Emg.GridColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Emg.Name = "dataGridView_Emg";
            this.dataGridView_Emg.RowHeadersVisible = false;
            this.dataGridView_Emg.RowTemplate.Height = 21;
            this.dataGridView_Emg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Emg.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView_Emg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            // 
            // clmEmgCheck
            // 
            this.clmEmgCheck.Frozen = true;
            resources.ApplyResources(this.clmEmgCheck, "clmEmgCheck");
            this.clmEmgCheck.Name = "clmEmgCheck";
            this.clmEmgCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // clmEmgName
            // 
            this.clmEmgName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.clmEmgName, "clmEmgName");
            this.clmEmgName.Name = "clmEmgName";
            this.clmEmgName.ReadOnly = true;
            this.clmEmgName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // checkBox_Emg
            // 
            resources.ApplyResources(this.checkBox_Emg, "checkBox_Emg");
            this.checkBox_Emg.Name = "checkBox_Emg";
            this.checkBox_Emg.UseVisualStyleBackColor = true;
            this.checkBox_Emg.CheckedChanged += new System.EventHandler(this.checkBox_Emg_CheckedChanged);
            // 
            // comboBox_Target
            // 
            this.comboBox_Target.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Target.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Target, "comboBox_Target");
            this.comboBox_Target.Name = "comboBox_Target";
            this.comboBox_Target.SelectedIndexChanged += new System.EventHandler(this.comboBox_Target_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_search
            // 
            resources.ApplyResources(this.label_search, "label_search");
            this.label_search.Name = "label_search";
            // 
            // label_replace
            // 
            resources.ApplyResources(this.label_replace, "label_replace");
            this.label_replace.Name = "label_replace";
            // 
            // panel_ReplaceAddress
            // 
            this.panel_ReplaceAddress.Controls.Add(this.numericUpDown_number);
            this.panel_ReplaceAddress.Controls.Add(this.comboBox_replace);
            this.panel_ReplaceAddress.Controls.Add(this.comboBox_search);
            this.panel_ReplaceAddress.Controls.Add(this.label_number);
            this.panel_ReplaceAddress.Controls.Add(this.label_search);
            this.panel_ReplaceAddress.Controls.Add(this.label_replace);
            resources.ApplyResources(this.panel_ReplaceAddress, "panel_ReplaceAddress");
            this.panel_ReplaceAddress.Name = "panel_ReplaceAddress";
            // 
            // numericUpDown_number
            // 
            resources.ApplyResources(this.numericUpDown_number, "numericUpDown_number");
            this.numericUpDown_number.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_number.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_number.Name = "numericUpDown_number";
            this.numericUpDown_number.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBox_replace
            // 
            this.comboBox_replace.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_replace, "comboBox_replace");
            this.comboBox_replace.Name = "comboBox_replace";
            this.comboBox_replace.Sorted = true;
            this.comboBox_replace.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBox_replace.Leave += new System.EventHandler(this.comboBox_Leave);
            this.comboBox_replace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // comboBox_search
            // 
            this.comboBox_search.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_search, "comboBox_search");
            this.comboBox_search.Name = "comboBox_search";
            this.comboBox_search.Sorted = true;
            this.comboBox_search.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBox_search.Leave += new System.EventHandler(this.comboBox_Leave);
            this.comboBox_search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // label_number
            // 
            resources.ApplyResources(this.label_number, "label_number");
            this.label_number.Name = "label_number";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // button_replace
            // 
            resources.ApplyResources(this.button_replace, "button_replace");
            this.button_replace.Name = "button_replace";
            this.button_replace.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // FormReplace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_replace);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel_ReplaceAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Target);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormReplace";
            this.ShowInTaskbar = false;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Nor)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Sub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Emg)).EndInit();
            this.panel_ReplaceAddress.ResumeLayout(false);
            this.panel_ReplaceAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_number)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_Target;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_search;
        private System.Windows.Forms.Label label_replace;
        private System.Windows.Forms.Panel panel_ReplaceAddress;
        private System.Windows.Forms.Label label_number;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.NumericUpDown numericUpDown_number;
        private System.Windows.Forms.ComboBox comboBox_replace;
        private System.Windows.Forms.ComboBox comboBox_search;
        public System.Windows.Forms.Button button_replace;
        private System.Windows.Forms.CheckBox checkBox_Nor;
        private System.Windows.Forms.CheckBox checkBox_Sub;
        private System.Windows.Forms.CheckBox checkBox_Emg;
        private System.Windows.Forms.DataGridView dataGridView_Nor;
        private System.Windows.Forms.DataGridView dataGridView_Sub;
        private System.Windows.Forms.DataGridView dataGridView_Emg;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmNorCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNorName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmSubCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSubName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmEmgCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmEmgName;
    }
}
