namespace NX2K_Project_Navigator.UI
{
    partial class FormNaviP1BoardInfo18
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviP1BoardInfo18));
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.radioButton_minus = new System.Windows.Forms.RadioButton();
            this.radioButton_plus = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            // radioButton_minus
            // 
            this.radioButton_minus.AccessibleDescription = null;
            this.radioButton_minus.AccessibleName = null;
            resources.ApplyResources(this.radioButton_minus, "radioButton_minus");
            this.radioButton_minus.BackgroundImage = null;
            this.radioButton_minus.Name = "radioButton_minus";
            this.radioButton_minus.TabStop = true;
            this.radioButton_minus.UseVisualStyleBackColor = true;
            // 
            // radioButton_plus
            // 
            this.radioButton_plus.AccessibleDescription = null;
            this.radioButton_plus.AccessibleName = null;
            resources.ApplyResources(this.radioButton_plus, "radioButton_plus");
            this.radioButton_plus.BackgroundImage = null;
            this.radioButton_plus.Name = "radioButton_plus";
            this.radioButton_plus.TabStop = true;
            this.radioButton_plus.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FormNaviP1BoardInfo18
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.radioButton_minus);
            this.Controls.Add(this.radioButton_plus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "FormNaviP1BoardInfo18";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>戻るボタン</summary>
        private System.Windows.Forms.Button button_return;
        /// <summary>OKボタン</summary>
        private System.Windows.Forms.Button button_ok;
        /// <summary>マイナス方向設定ラジオボタン</summary>
        private System.Windows.Forms.RadioButton radioButton_minus;
        /// <summary>プラス方向設定ラジオボタン</summary>
        private System.Windows.Forms.RadioButton radioButton_plus;
        /// <summary>軸設定方向ラベル</summary>
        private System.Windows.Forms.Label label1;
        /// <summary>拡張ボードラベル</summary>
        private System.Windows.Forms.Label label3;
        /// <summary>設定ラベル</summary>
        private System.Windows.Forms.Label label2;
    }
}
