namespace NX2K_Project_Navigator.UI
{
    partial class UC_Brd_IO_I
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Brd_IO_I));
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.lblBit16 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit1 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.txtBitName1 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName2 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName3 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.lblBit2 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit3 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit4 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit5 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit6 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit7 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit8 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit9 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit10 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit11 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit12 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit13 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit14 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.txtBitName4 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName5 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName6 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName7 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName9 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName8 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName10 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName11 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName12 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName14 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName13 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName15 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName16 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.lblBit15 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption1 = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.cC_lblCaption2 = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.tlpCh1 = new System.Windows.Forms.TableLayoutPanel();
            this.cC_lblCaption3 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption4 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radNotUseFilter = new System.Windows.Forms.RadioButton();
            this.radUseFilter = new System.Windows.Forms.RadioButton();
            this.txtFilterValue = new NX2K_Project_Navigator.UI.CC_TxtBox_Number();
            this.tlp.SuspendLayout();
            this.tlpCh1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tlp, "tlp");
            this.tlp.Controls.Add(this.lblBit16, 0, 16);
            this.tlp.Controls.Add(this.lblBit1, 0, 1);
            this.tlp.Controls.Add(this.txtBitName1, 1, 1);
            this.tlp.Controls.Add(this.txtBitName2, 1, 2);
            this.tlp.Controls.Add(this.txtBitName3, 1, 3);
            this.tlp.Controls.Add(this.lblBit2, 0, 2);
            this.tlp.Controls.Add(this.lblBit3, 0, 3);
            this.tlp.Controls.Add(this.lblBit4, 0, 4);
            this.tlp.Controls.Add(this.lblBit5, 0, 5);
            this.tlp.Controls.Add(this.lblBit6, 0, 6);
            this.tlp.Controls.Add(this.lblBit7, 0, 7);
            this.tlp.Controls.Add(this.lblBit8, 0, 8);
            this.tlp.Controls.Add(this.lblBit9, 0, 9);
            this.tlp.Controls.Add(this.lblBit10, 0, 10);
            this.tlp.Controls.Add(this.lblBit11, 0, 11);
            this.tlp.Controls.Add(this.lblBit12, 0, 12);
            this.tlp.Controls.Add(this.lblBit13, 0, 13);
            this.tlp.Controls.Add(this.lblBit14, 0, 14);
            this.tlp.Controls.Add(this.txtBitName4, 1, 4);
            this.tlp.Controls.Add(this.txtBitName5, 1, 5);
            this.tlp.Controls.Add(this.txtBitName6, 1, 6);
            this.tlp.Controls.Add(this.txtBitName7, 1, 7);
            this.tlp.Controls.Add(this.txtBitName9, 1, 9);
            this.tlp.Controls.Add(this.txtBitName8, 1, 8);
            this.tlp.Controls.Add(this.txtBitName10, 1, 10);
            this.tlp.Controls.Add(this.txtBitName11, 1, 11);
            this.tlp.Controls.Add(this.txtBitName12, 1, 12);
            this.tlp.Controls.Add(this.txtBitName14, 1, 14);
            this.tlp.Controls.Add(this.txtBitName13, 1, 13);
            this.tlp.Controls.Add(this.txtBitName15, 1, 15);
            this.tlp.Controls.Add(this.txtBitName16, 1, 16);
            this.tlp.Controls.Add(this.lblBit15, 0, 15);
            this.tlp.Controls.Add(this.cC_lblCaption1, 0, 0);
            this.tlp.Controls.Add(this.cC_lblCaption2, 1, 0);
            this.tlp.Name = "tlp";
            // 
            // lblBit16
            // 
            resources.ApplyResources(this.lblBit16, "lblBit16");
            this.lblBit16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit16.ForeColor = System.Drawing.Color.Black;
            this.lblBit16.Name = "lblBit16";
            // 
            // lblBit1
            // 
            resources.ApplyResources(this.lblBit1, "lblBit1");
            this.lblBit1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit1.ForeColor = System.Drawing.Color.Black;
            this.lblBit1.Name = "lblBit1";
            // 
            // txtBitName1
            // 
            resources.ApplyResources(this.txtBitName1, "txtBitName1");
            this.txtBitName1.BackColor = System.Drawing.Color.White;
            this.txtBitName1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName1.Name = "txtBitName1";
            // 
            // txtBitName2
            // 
            resources.ApplyResources(this.txtBitName2, "txtBitName2");
            this.txtBitName2.BackColor = System.Drawing.Color.White;
            this.txtBitName2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName2.Name = "txtBitName2";
            // 
            // txtBitName3
            // 
            resources.ApplyResources(this.txtBitName3, "txtBitName3");
            this.txtBitName3.BackColor = System.Drawing.Color.White;
            this.txtBitName3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName3.Name = "txtBitName3";
            // 
            // lblBit2
            // 
            resources.ApplyResources(this.lblBit2, "lblBit2");
            this.lblBit2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit2.ForeColor = System.Drawing.Color.Black;
            this.lblBit2.Name = "lblBit2";
            // 
            // lblBit3
            // 
            resources.ApplyResources(this.lblBit3, "lblBit3");
            this.lblBit3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit3.ForeColor = System.Drawing.Color.Black;
            this.lblBit3.Name = "lblBit3";
            // 
            // lblBit4
            // 
            resources.ApplyResources(this.lblBit4, "lblBit4");
            this.lblBit4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit4.ForeColor = System.Drawing.Color.Black;
            this.lblBit4.Name = "lblBit4";
            // 
            // lblBit5
            // 
            resources.ApplyResources(this.lblBit5, "lblBit5");
            this.lblBit5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit5.ForeColor = System.Drawing.Color.Black;
            this.lblBit5.Name = "lblBit5";
            // 
            // lblBit6
            // 
            resources.ApplyResources(this.lblBit6, "lblBit6");
            this.lblBit6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit6.ForeColor = System.Drawing.Color.Black;
            this.lblBit6.Name = "lblBit6";
            // 
            // lblBit7
            // 
            resources.ApplyResources(this.lblBit7, "lblBit7");
            this.lblBit7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit7.ForeColor = System.Drawing.Color.Black;
            this.lblBit7.Name = "lblBit7";
            // 
            // lblBit8
            // 
            resources.ApplyResources(this.lblBit8, "lblBit8");
            this.lblBit8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit8.ForeColor = System.Drawing.Color.Black;
            this.lblBit8.Name = "lblBit8";
            // 
            // lblBit9
            // 
            resources.ApplyResources(this.lblBit9, "lblBit9");
            this.lblBit9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit9.ForeColor = System.Drawing.Color.Black;
            this.lblBit9.Name = "lblBit9";
            // 
            // lblBit10
            // 
            resources.ApplyResources(this.lblBit10, "lblBit10");
            this.lblBit10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit10.ForeColor = System.Drawing.Color.Black;
            this.lblBit10.Name = "lblBit10";
            // 
            // lblBit11
            // 
            resources.ApplyResources(this.lblBit11, "lblBit11");
            this.lblBit11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit11.ForeColor = System.Drawing.Color.Black;
            this.lblBit11.Name = "lblBit11";
            // 
            // lblBit12
            // 
            resources.ApplyResources(this.lblBit12, "lblBit12");
            this.lblBit12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit12.ForeColor = System.Drawing.Color.Black;
            this.lblBit12.Name = "lblBit12";
            // 
            // lblBit13
            // 
            resources.ApplyResources(this.lblBit13, "lblBit13");
            this.lblBit13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit13.ForeColor = System.Drawing.Color.Black;
            this.lblBit13.Name = "lblBit13";
            // 
            // lblBit14
            // 
            resources.ApplyResources(this.lblBit14, "lblBit14");
            this.lblBit14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit14.ForeColor = System.Drawing.Color.Black;
            this.lblBit14.Name = "lblBit14";
            // 
            // txtBitName4
            // 
            resources.ApplyResources(this.txtBitName4, "txtBitName4");
            this.txtBitName4.BackColor = System.Drawing.Color.White;
            this.txtBitName4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName4.Name = "txtBitName4";
            // 
            // txtBitName5
            // 
            resources.ApplyResources(this.txtBitName5, "txtBitName5");
            this.txtBitName5.BackColor = System.Drawing.Color.White;
            this.txtBitName5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName5.Name = "txtBitName5";
            // 
            // txtBitName6
            // 
            resources.ApplyResources(this.txtBitName6, "txtBitName6");
            this.txtBitName6.BackColor = System.Drawing.Color.White;
            this.txtBitName6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName6.Name = "txtBitName6";
            // 
            // txtBitName7
            // 
            resources.ApplyResources(this.txtBitName7, "txtBitName7");
            this.txtBitName7.BackColor = System.Drawing.Color.White;
            this.txtBitName7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName7.Name = "txtBitName7";
            // 
            // txtBitName9
            // 
            resources.ApplyResources(this.txtBitName9, "txtBitName9");
            this.txtBitName9.BackColor = System.Drawing.Color.White;
            this.txtBitName9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName9.Name = "txtBitName9";
            // 
            // txtBitName8
            // 
            resources.ApplyResources(this.txtBitName8, "txtBitName8");
            this.txtBitName8.BackColor = System.Drawing.Color.White;
            this.txtBitName8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName8.Name = "txtBitName8";
            // 
            // txtBitName10
            // 
            resources.ApplyResources(this.txtBitName10, "txtBitName10");
            this.txtBitName10.BackColor = System.Drawing.Color.White;
            this.txtBitName10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName10.Name = "txtBitName10";
            // 
            // txtBitName11
            // 
            resources.ApplyResources(this.txtBitName11, "txtBitName11");
            this.txtBitName11.BackColor = System.Drawing.Color.White;
            this.txtBitName11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName11.Name = "txtBitName11";
            // 
            // txtBitName12
            // 
            resources.ApplyResources(this.txtBitName12, "txtBitName12");
            this.txtBitName12.BackColor = System.Drawing.Color.White;
            this.txtBitName12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName12.Name = "txtBitName12";
            // 
            // txtBitName14
            // 
            resources.ApplyResources(this.txtBitName14, "txtBitName14");
            this.txtBitName14.BackColor = System.Drawing.Color.White;
            this.txtBitName14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName14.Name = "txtBitName14";
            // 
            // txtBitName13
            // 
            resources.ApplyResources(this.txtBitName13, "txtBitName13");
            this.txtBitName13.BackColor = System.Drawing.Color.White;
            this.txtBitName13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName13.Name = "txtBitName13";
            // 
            // txtBitName15
            // 
            resources.ApplyResources(this.txtBitName15, "txtBitName15");
            this.txtBitName15.BackColor = System.Drawing.Color.White;
            this.txtBitName15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName15.Name = "txtBitName15";
            // 
            // txtBitName16
            // 
            resources.ApplyResources(this.txtBitName16, "txtBitName16");
            this.txtBitName16.BackColor = System.Drawing.Color.White;
            this.txtBitName16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBitName16.Name = "txtBitName16";
            // 
            // lblBit15
            // 
            resources.ApplyResources(this.lblBit15, "lblBit15");
            this.lblBit15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit15.ForeColor = System.Drawing.Color.Black;
            this.lblBit15.Name = "lblBit15";
            // 
            // cC_lblCaption1
            // 
            resources.ApplyResources(this.cC_lblCaption1, "cC_lblCaption1");
            this.cC_lblCaption1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.cC_lblCaption1.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption1.Name = "cC_lblCaption1";
            // 
            // cC_lblCaption2
            // 
            resources.ApplyResources(this.cC_lblCaption2, "cC_lblCaption2");
            this.cC_lblCaption2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.cC_lblCaption2.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption2.Name = "cC_lblCaption2";
            // 
            // tlpCh1
            // 
            this.tlpCh1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tlpCh1, "tlpCh1");
            this.tlpCh1.Controls.Add(this.cC_lblCaption3, 0, 0);
            this.tlpCh1.Controls.Add(this.cC_lblCaption4, 0, 1);
            this.tlpCh1.Controls.Add(this.panel1, 1, 0);
            this.tlpCh1.Controls.Add(this.txtFilterValue, 1, 1);
            this.tlpCh1.Name = "tlpCh1";
            // 
            // cC_lblCaption3
            // 
            resources.ApplyResources(this.cC_lblCaption3, "cC_lblCaption3");
            this.cC_lblCaption3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption3.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption3.Name = "cC_lblCaption3";
            // 
            // cC_lblCaption4
            // 
            resources.ApplyResources(this.cC_lblCaption4, "cC_lblCaption4");
            this.cC_lblCaption4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption4.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption4.Name = "cC_lblCaption4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radNotUseFilter);
            this.panel1.Controls.Add(this.radUseFilter);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // radNotUseFilter
            // 
            resources.ApplyResources(this.radNotUseFilter, "radNotUseFilter");
            this.radNotUseFilter.Checked = true;
            this.radNotUseFilter.Name = "radNotUseFilter";
            this.radNotUseFilter.TabStop = true;
            this.radNotUseFilter.UseVisualStyleBackColor = true;
            // 
            // radUseFilter
            // 
            resources.ApplyResources(this.radUseFilter, "radUseFilter");
            this.radUseFilter.Name = "radUseFilter";
            this.radUseFilter.TabStop = true;
            this.radUseFilter.UseVisualStyleBackColor = true;
            // 
            // txtFilterValue
            // 
            this.txtFilterValue.BackColor = System.Drawing.Color.White;
            this.txtFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtFilterValue, "txtFilterValue");
            this.txtFilterValue.MaxVal = 2147483647;
            this.txtFilterValue.MinVal = 0;
            this.txtFilterValue.Name = "txtFilterValue";
            this.txtFilterValue.ShortcutsEnabled = false;
            // 
            // UC_Brd_IO_I
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpCh1);
            this.Controls.Add(this.tlp);
            this.Name = "UC_Brd_IO_I";
            resources.ApplyResources(this, "$this");
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.tlpCh1.ResumeLayout(false);
            this.tlpCh1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CC_lblCaption2 lblBit2;
        private CC_lblCaption2 lblBit3;
        private CC_lblCaption2 lblBit4;
        private CC_lblCaption2 lblBit5;
        private CC_lblCaption2 lblBit6;
        private CC_lblCaption2 lblBit7;
        private CC_lblCaption2 lblBit8;
        private CC_lblCaption2 lblBit9;
        private CC_lblCaption2 lblBit10;
        private CC_lblCaption2 lblBit11;
        private CC_lblCaption2 lblBit12;
        private CC_lblCaption2 lblBit13;
        private CC_lblCaption2 lblBit14;
        private CC_lblCaption2 lblBit15;
        private CC_lblCaption2 lblBit16;
        private CC_lblCaption2 lblBit1;
        public CC_TxtBox txtBitName1;
        public CC_TxtBox txtBitName2;
        public CC_TxtBox txtBitName3;
        public CC_TxtBox txtBitName4;
        public CC_TxtBox txtBitName5;
        public CC_TxtBox txtBitName6;
        public CC_TxtBox txtBitName7;
        public CC_TxtBox txtBitName9;
        public CC_TxtBox txtBitName8;
        public CC_TxtBox txtBitName10;
        public CC_TxtBox txtBitName11;
        public CC_TxtBox txtBitName12;
        public CC_TxtBox txtBitName14;
        public CC_TxtBox txtBitName13;
        public CC_TxtBox txtBitName15;
        public CC_TxtBox txtBitName16;
        public System.Windows.Forms.TableLayoutPanel tlp;
        private CC_lblCaption cC_lblCaption1;
        private CC_lblCaption cC_lblCaption2;
        private System.Windows.Forms.TableLayoutPanel tlpCh1;
        private CC_lblCaption2 cC_lblCaption3;
        private CC_lblCaption2 cC_lblCaption4;
        private System.Windows.Forms.Panel panel1;
        public CC_TxtBox_Number txtFilterValue;
        public System.Windows.Forms.RadioButton radNotUseFilter;
        public System.Windows.Forms.RadioButton radUseFilter;
    }
}
