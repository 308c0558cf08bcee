namespace NX2K_Project_Navigator.UI
{
    partial class FormNaviBoardKindSel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviBoardKindSel));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_kind = new System.Windows.Forms.ComboBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_return = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox_kind
            // 
            this.comboBox_kind.AccessibleDescription = null;
            this.comboBox_kind.AccessibleName = null;
            resources.ApplyResources(this.comboBox_kind, "comboBox_kind");
            this.comboBox_kind.BackgroundImage = null;
            this.comboBox_kind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_kind.FormattingEnabled = true;
            this.comboBox_kind.Items.AddRange(new object[] {
            resources.GetString("comboBox_kind.Items"),
            resources.GetString("comboBox_kind.Items1"),
            resources.GetString("comboBox_kind.Items2"),
            resources.GetString("comboBox_kind.Items3"),
            resources.GetString("comboBox_kind.Items4"),
            resources.GetString("comboBox_kind.Items5"),
            resources.GetString("comboBox_kind.Items6"),
            resources.GetString("comboBox_kind.Items7"),
            resources.GetString("comboBox_kind.Items8")});
            this.comboBox_kind.Name = "comboBox_kind";
            // 
            // button_ok
            // 
            this.button_ok.AccessibleDescription = null;
            this.button_ok.AccessibleName = null;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackgroundImage = null;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_return
            // 
            this.button_return.AccessibleDescription = null;
            this.button_return.AccessibleName = null;
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.BackgroundImage = null;
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new System.EventHandler(this.button_return_Click);
            // 
            // FormNaviBoardKindSel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.comboBox_kind);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "FormNaviBoardKindSel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_kind;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_return;


    }
}
