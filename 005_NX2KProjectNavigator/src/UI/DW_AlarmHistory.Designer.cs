namespace NX2K_Project_Navigator.UI
{
    partial class DW_AlarmHistory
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_AlarmHistory));
            this.AlarmDataGridView = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_AlmReset = new System.Windows.Forms.Button();
            this.AlarmLabel = new System.Windows.Forms.Label();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_Help = new System.Windows.Forms.Button();
            this.clm_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clm_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clm_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.AlarmDataGridView)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // AlarmDataGridView
            // 
            this.AlarmDataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this.AlarmDataGridView, "AlarmDataGridView");
            this.AlarmDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AlarmDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clm_No,
            this.clm_Time,
            this.clm_Name,
            this.Column1});
            this.AlarmDataGridView.Name = "AlarmDataGridView";
            this.AlarmDataGridView.ReadOnly = true;
            this.AlarmDataGridView.RowTemplate.Height = 21;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.btn_AlmReset);
            this.groupBox1.Controls.Add(this.AlarmLabel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btn_AlmReset
            // 
            resources.ApplyResources(this.btn_AlmReset, "btn_AlmReset");
            this.btn_AlmReset.BackColor = System.Drawing.SystemColors.Control;
            this.btn_AlmReset.Name = "btn_AlmReset";
            this.btn_AlmReset.UseVisualStyleBackColor = false;
            this.btn_AlmReset.Click += new System.EventHandler(this.btn_AlmReset_Click);
            // 
            // AlarmLabel
            // 
            resources.ApplyResources(this.AlarmLabel, "AlarmLabel");
            this.AlarmLabel.BackColor = System.Drawing.Color.Gainsboro;
            this.AlarmLabel.Name = "AlarmLabel";
            // 
            // UpdateButton
            // 
            resources.ApplyResources(this.UpdateButton, "UpdateButton");
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.UseVisualStyleBackColor = true;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btn_Help);
            this.groupBox2.Controls.Add(this.AlarmDataGridView);
            this.groupBox2.Controls.Add(this.UpdateButton);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btn_Help
            // 
            resources.ApplyResources(this.btn_Help, "btn_Help");
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.UseVisualStyleBackColor = true;
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
            // 
            // clm_No
            // 
            this.clm_No.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clm_No, "clm_No");
            this.clm_No.Name = "clm_No";
            this.clm_No.ReadOnly = true;
            // 
            // clm_Time
            // 
            this.clm_Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clm_Time, "clm_Time");
            this.clm_Time.Name = "clm_Time";
            this.clm_Time.ReadOnly = true;
            // 
            // clm_Name
            // 
            this.clm_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clm_Name, "clm_Name");
            this.clm_Name.Name = "clm_Name";
            this.clm_Name.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // DW_AlarmHistory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DW_AlarmHistory";
            this.VisibleChanged += new System.EventHandler(this.DW_AlarmHistory_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DW_AlarmHistory_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.AlarmDataGridView)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView AlarmDataGridView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label AlarmLabel;
        private System.Windows.Forms.Button btn_AlmReset;
        private System.Windows.Forms.Button UpdateButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_Help;
        private System.Windows.Forms.DataGridViewTextBoxColumn clm_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn clm_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn clm_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
