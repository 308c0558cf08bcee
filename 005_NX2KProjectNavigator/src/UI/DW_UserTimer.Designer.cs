namespace NX2K_Project_Navigator.UI
{
    partial class DW_UserTimer
    {
        private static class Msg
        {
            public const string 設定が変更されました反映するには登録ボタンを押してください = "設定が変更されました。反映するには、登録ボタンを押してください。";
            public const string ユーザタイマーの登録数が最大値を超えています = "ユーザタイマーの登録数が最大値を超えています。";
            public const string 最大値 = "最大値";
            public const string エラー = "エラー";
            public const string タイマ名 = "タイマ名";
            public const string 内容が変更されています保存してから閉じますか = "内容が変更されています。保存してから閉じますか？";
            public const string 確認 = "確認";
            public const string 挿入できません = "挿入できません";
            public const string 削除できません = "削除できません";
            public const string コピーできません = "コピーできません";
            public const string 切り取りできません = "切り取りできません";
            public const string 貼り付けできません = "貼り付けできません";
            public const string 削除してもよろしいですか = "削除してもよろしいですか？";
            public const string セルを選択してください = "セルを選択してください。";
            public const string セルの取得に失敗しました = "セルの取得に失敗しました。";
            public const string 複数の範囲を選択できません = "複数の範囲を選択できません。";
            public const string 選択セルがありません = "選択セルがありません。";
            public const string 貼り付けるデータがありません = "貼り付けるデータがありません";
            public const string 貼り付けるデータが異常です = "貼り付けるデータが異常です";
            public const string ユーザタイマ設定ファイルnx2kut = "ユーザタイマ設定ファイル|*.nx2kut";
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.InteropServices.DllImport("user32.dll",
                            CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool DestroyIcon(System.IntPtr handle);

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_UserTimer));
            this.btnOK = new System.Windows.Forms.Button();
            this.dgvUserTimer = new System.Windows.Forms.DataGridView();
            this.cmsUT = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InsTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DelTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.uTBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTimer = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserTimer)).BeginInit();
            this.cmsUT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvUserTimer
            // 
            this.dgvUserTimer.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvUserTimer, "dgvUserTimer");
            this.dgvUserTimer.AutoGenerateColumns = false;
            this.dgvUserTimer.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvUserTimer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserTimer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.name,
            this.comment});
            this.dgvUserTimer.ContextMenuStrip = this.cmsUT;
            this.dgvUserTimer.DataSource = this.uTBindingSource;
            this.dgvUserTimer.Name = "dgvUserTimer";
            this.dgvUserTimer.RowTemplate.Height = 21;
            this.dgvUserTimer.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvUserTimer_CellBeginEdit);
            this.dgvUserTimer.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dgvUserTimer_CellContextMenuStripNeeded);
            this.dgvUserTimer.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvUserTimer_RowsAdded);
            this.dgvUserTimer.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUserTimer_CellEndEdit);
            this.dgvUserTimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // cmsUT
            // 
            this.cmsUT.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsTimerToolStripMenuItem,
            this.DelTimerToolStripMenuItem,
            this.tsmiCut,
            this.tsmiCopy,
            this.tsmiPaste});
            this.cmsUT.Name = "cmsUserMemory";
            this.cmsUT.ShowImageMargin = false;
            resources.ApplyResources(this.cmsUT, "cmsUT");
            this.cmsUT.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsUT_ItemClicked);
            // 
            // InsTimerToolStripMenuItem
            // 
            this.InsTimerToolStripMenuItem.Name = "InsTimerToolStripMenuItem";
            resources.ApplyResources(this.InsTimerToolStripMenuItem, "InsTimerToolStripMenuItem");
            // 
            // DelTimerToolStripMenuItem
            // 
            this.DelTimerToolStripMenuItem.Name = "DelTimerToolStripMenuItem";
            resources.ApplyResources(this.DelTimerToolStripMenuItem, "DelTimerToolStripMenuItem");
            // 
            // tsmiCut
            // 
            this.tsmiCut.Name = "tsmiCut";
            resources.ApplyResources(this.tsmiCut, "tsmiCut");
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            resources.ApplyResources(this.tsmiCopy, "tsmiCopy");
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Name = "tsmiPaste";
            resources.ApplyResources(this.tsmiPaste, "tsmiPaste");
            // 
            // uTBindingSource
            // 
            this.uTBindingSource.DataSource = typeof(NX2K_Project_Navigator.BoardInformation.UserTimer);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTimer
            // 
            resources.ApplyResources(this.btnTimer, "btnTimer");
            this.btnTimer.Name = "btnTimer";
            this.btnTimer.UseVisualStyleBackColor = true;
            this.btnTimer.Click += new System.EventHandler(this.btnClose_Click);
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
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // name
            // 
            this.name.DataPropertyName = "Name";
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            // 
            // comment
            // 
            this.comment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.comment.DataPropertyName = "Comment";
            resources.ApplyResources(this.comment, "comment");
            this.comment.Name = "comment";
            // 
            // DW_UserTimer
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnTimer);
            this.Controls.Add(this.dgvUserTimer);
            this.Controls.Add(this.btnCancel);
            this.Name = "DW_UserTimer";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserTimer)).EndInit();
            this.cmsUT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        protected System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgvUserTimer;
        private System.Windows.Forms.BindingSource uTBindingSource;
        public System.Windows.Forms.Button btnTimer;
        private System.Windows.Forms.ContextMenuStrip cmsUT;
        private System.Windows.Forms.ToolStripMenuItem DelTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InsTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiCut;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        public System.Windows.Forms.Button btnImport;
        public System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn comment;
    }
}
