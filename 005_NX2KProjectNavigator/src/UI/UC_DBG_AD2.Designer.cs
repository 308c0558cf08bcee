namespace NX2K_Project_Navigator.UI
{
    partial class UC_DBG_AD2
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
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DBG_AD2));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCh2Value = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.lblCh1Name = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.lblCh2Name = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.lblCh1Value = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.lblCh3Name = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.lblCh4Name = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.lblCh5Name = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.lblCh6Name = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.lblCh7Name = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.lblCh8Name = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.lblCh3Value = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.lblCh4Value = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.lblCh5Value = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.lblCh6Value = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.lblCh7Value = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.lblCh8Value = new NX2K_Project_Navigator.UI.CC_lblMonitor();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblCh2Value, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblCh1Name, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCh2Name, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblCh1Value, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCh3Name, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblCh4Name, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblCh5Name, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblCh6Name, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblCh7Name, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblCh8Name, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.lblCh3Value, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblCh4Value, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblCh5Value, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblCh6Value, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblCh7Value, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblCh8Value, 1, 7);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblCh2Value
            // 
            resources.ApplyResources(this.lblCh2Value, "lblCh2Value");
            this.lblCh2Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh2Value.ForeColor = System.Drawing.Color.Black;
            this.lblCh2Value.Name = "lblCh2Value";
            // 
            // lblCh1Name
            // 
            resources.ApplyResources(this.lblCh1Name, "lblCh1Name");
            this.lblCh1Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh1Name.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh1Name.Name = "lblCh1Name";
            // 
            // lblCh2Name
            // 
            resources.ApplyResources(this.lblCh2Name, "lblCh2Name");
            this.lblCh2Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh2Name.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh2Name.Name = "lblCh2Name";
            // 
            // lblCh1Value
            // 
            resources.ApplyResources(this.lblCh1Value, "lblCh1Value");
            this.lblCh1Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh1Value.ForeColor = System.Drawing.Color.Black;
            this.lblCh1Value.Name = "lblCh1Value";
            // 
            // lblCh3Name
            // 
            resources.ApplyResources(this.lblCh3Name, "lblCh3Name");
            this.lblCh3Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh3Name.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh3Name.Name = "lblCh3Name";
            // 
            // lblCh4Name
            // 
            resources.ApplyResources(this.lblCh4Name, "lblCh4Name");
            this.lblCh4Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh4Name.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh4Name.Name = "lblCh4Name";
            // 
            // lblCh5Name
            // 
            resources.ApplyResources(this.lblCh5Name, "lblCh5Name");
            this.lblCh5Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh5Name.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh5Name.Name = "lblCh5Name";
            // 
            // lblCh6Name
            // 
            resources.ApplyResources(this.lblCh6Name, "lblCh6Name");
            this.lblCh6Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh6Name.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh6Name.Name = "lblCh6Name";
            // 
            // lblCh7Name
            // 
            resources.ApplyResources(this.lblCh7Name, "lblCh7Name");
            this.lblCh7Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh7Name.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh7Name.Name = "lblCh7Name";
            // 
            // lblCh8Name
            // 
            resources.ApplyResources(this.lblCh8Name, "lblCh8Name");
            this.lblCh8Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.lblCh8Name.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblCh8Name.Name = "lblCh8Name";
            // 
            // lblCh3Value
            // 
            resources.ApplyResources(this.lblCh3Value, "lblCh3Value");
            this.lblCh3Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh3Value.ForeColor = System.Drawing.Color.Black;
            this.lblCh3Value.Name = "lblCh3Value";
            // 
            // lblCh4Value
            // 
            resources.ApplyResources(this.lblCh4Value, "lblCh4Value");
            this.lblCh4Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh4Value.ForeColor = System.Drawing.Color.Black;
            this.lblCh4Value.Name = "lblCh4Value";
            // 
            // lblCh5Value
            // 
            resources.ApplyResources(this.lblCh5Value, "lblCh5Value");
            this.lblCh5Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh5Value.ForeColor = System.Drawing.Color.Black;
            this.lblCh5Value.Name = "lblCh5Value";
            // 
            // lblCh6Value
            // 
            resources.ApplyResources(this.lblCh6Value, "lblCh6Value");
            this.lblCh6Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh6Value.ForeColor = System.Drawing.Color.Black;
            this.lblCh6Value.Name = "lblCh6Value";
            // 
            // lblCh7Value
            // 
            resources.ApplyResources(this.lblCh7Value, "lblCh7Value");
            this.lblCh7Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh7Value.ForeColor = System.Drawing.Color.Black;
            this.lblCh7Value.Name = "lblCh7Value";
            // 
            // lblCh8Value
            // 
            resources.ApplyResources(this.lblCh8Value, "lblCh8Value");
            this.lblCh8Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblCh8Value.ForeColor = System.Drawing.Color.Black;
            this.lblCh8Value.Name = "lblCh8Value";
            // 
            // UC_DBG_AD2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "UC_DBG_AD2";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public CC_lblMonitor lblCh1Value;
        public CC_lblMonitor lblCh2Value;
        public CC_lblMonitor lblCh3Value;
        public CC_lblMonitor lblCh4Value;
        public CC_lblMonitor lblCh5Value;
        public CC_lblMonitor lblCh6Value;
        public CC_lblMonitor lblCh7Value;
        public CC_lblMonitor lblCh8Value;
        public CC_lblCaption lblCh1Name;
        public CC_lblCaption lblCh2Name;
        public CC_lblCaption lblCh3Name;
        public CC_lblCaption lblCh4Name;
        public CC_lblCaption lblCh5Name;
        public CC_lblCaption lblCh6Name;
        public CC_lblCaption lblCh7Name;
        public CC_lblCaption lblCh8Name;
    }
}
