namespace NX2K_Project_Navigator.UI
{
	partial class UC_Brd_CNT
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

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Brd_CNT));
			this.tlp = new System.Windows.Forms.TableLayoutPanel();
			this.cC_lblCaption21 = new CC_lblCaption2();
			this.cmbInPulseMode = new CC_CmbBox();
			this.cc2lbl6 = new CC_lblCaption2();
			this.cc2lbl5 = new CC_lblCaption2();
			this.txtResolution = new CC_TxtBox_Number();
			this.RadCountDirection = new System.Windows.Forms.Panel();
			this.radCountDirectionMinus = new System.Windows.Forms.RadioButton();
			this.radCountDirectionPlus = new System.Windows.Forms.RadioButton();
			this.cc2lbl1 = new CC_lblCaption2();
			this.cc2lbl2 = new CC_lblCaption2();
			this.cc2lbl3 = new CC_lblCaption2();
			this.cc2lbl4 = new CC_lblCaption2();
			this.lblCCSettings = new CC_lblCaption();
			this.cmbDecreaseScale = new CC_CmbBox();
			this.txtDispUnit = new CC_TxtBox();
			this.radZLogic = new UC_Brd_P_RadioButton_logic();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radZClearDisable = new System.Windows.Forms.RadioButton();
			this.radZClearEnable = new System.Windows.Forms.RadioButton();
			this.uC_Ch1 = new UC_Ch();
			this.tlp.SuspendLayout();
			this.RadCountDirection.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlp
			// 
			resources.ApplyResources(this.tlp, "tlp");
			this.tlp.Controls.Add(this.cC_lblCaption21, 0, 7);
			this.tlp.Controls.Add(this.cmbInPulseMode, 0, 7);
			this.tlp.Controls.Add(this.cc2lbl6, 0, 6);
			this.tlp.Controls.Add(this.cc2lbl5, 0, 5);
			this.tlp.Controls.Add(this.txtResolution, 1, 3);
			this.tlp.Controls.Add(this.RadCountDirection, 1, 4);
			this.tlp.Controls.Add(this.cc2lbl1, 0, 1);
			this.tlp.Controls.Add(this.cc2lbl2, 0, 2);
			this.tlp.Controls.Add(this.cc2lbl3, 0, 3);
			this.tlp.Controls.Add(this.cc2lbl4, 0, 4);
			this.tlp.Controls.Add(this.lblCCSettings, 0, 0);
			this.tlp.Controls.Add(this.cmbDecreaseScale, 1, 2);
			this.tlp.Controls.Add(this.txtDispUnit, 1, 1);
			this.tlp.Controls.Add(this.radZLogic, 1, 6);
			this.tlp.Controls.Add(this.panel1, 1, 5);
			this.tlp.Name = "tlp";
			// 
			// cC_lblCaption21
			// 
			this.cC_lblCaption21.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
			resources.ApplyResources(this.cC_lblCaption21, "cC_lblCaption21");
			this.cC_lblCaption21.ForeColor = System.Drawing.Color.Black;
			this.cC_lblCaption21.Name = "cC_lblCaption21";
			// 
			// cmbInPulseMode
			// 
			this.cmbInPulseMode.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.cmbInPulseMode, "cmbInPulseMode");
			this.cmbInPulseMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInPulseMode.FormattingEnabled = true;
			this.cmbInPulseMode.Name = "cmbInPulseMode";
			// 
			// cc2lbl6
			// 
			this.cc2lbl6.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
			resources.ApplyResources(this.cc2lbl6, "cc2lbl6");
			this.cc2lbl6.ForeColor = System.Drawing.Color.Black;
			this.cc2lbl6.Name = "cc2lbl6";
			// 
			// cc2lbl5
			// 
			this.cc2lbl5.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
			resources.ApplyResources(this.cc2lbl5, "cc2lbl5");
			this.cc2lbl5.ForeColor = System.Drawing.Color.Black;
			this.cc2lbl5.Name = "cc2lbl5";
			// 
			// txtResolution
			// 
			this.txtResolution.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtResolution, "txtResolution");
			this.txtResolution.MaxVal = 2147483647D;
			this.txtResolution.MinVal = 0D;
			this.txtResolution.Name = "txtResolution";
			this.txtResolution.ShortcutsEnabled = false;
			// 
			// RadCountDirection
			// 
			this.RadCountDirection.BackColor = System.Drawing.Color.White;
			this.RadCountDirection.Controls.Add(this.radCountDirectionMinus);
			this.RadCountDirection.Controls.Add(this.radCountDirectionPlus);
			resources.ApplyResources(this.RadCountDirection, "RadCountDirection");
			this.RadCountDirection.Name = "RadCountDirection";
			// 
			// radCountDirectionMinus
			// 
			resources.ApplyResources(this.radCountDirectionMinus, "radCountDirectionMinus");
			this.radCountDirectionMinus.Name = "radCountDirectionMinus";
			this.radCountDirectionMinus.UseVisualStyleBackColor = true;
			// 
			// radCountDirectionPlus
			// 
			resources.ApplyResources(this.radCountDirectionPlus, "radCountDirectionPlus");
			this.radCountDirectionPlus.Checked = true;
			this.radCountDirectionPlus.Name = "radCountDirectionPlus";
			this.radCountDirectionPlus.TabStop = true;
			this.radCountDirectionPlus.UseVisualStyleBackColor = true;
			// 
			// cc2lbl1
			// 
			this.cc2lbl1.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
			resources.ApplyResources(this.cc2lbl1, "cc2lbl1");
			this.cc2lbl1.ForeColor = System.Drawing.Color.Black;
			this.cc2lbl1.Name = "cc2lbl1";
			// 
			// cc2lbl2
			// 
			this.cc2lbl2.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
			resources.ApplyResources(this.cc2lbl2, "cc2lbl2");
			this.cc2lbl2.ForeColor = System.Drawing.Color.Black;
			this.cc2lbl2.Name = "cc2lbl2";
			// 
			// cc2lbl3
			// 
			this.cc2lbl3.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
			resources.ApplyResources(this.cc2lbl3, "cc2lbl3");
			this.cc2lbl3.ForeColor = System.Drawing.Color.Black;
			this.cc2lbl3.Name = "cc2lbl3";
			// 
			// cc2lbl4
			// 
			this.cc2lbl4.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
			resources.ApplyResources(this.cc2lbl4, "cc2lbl4");
			this.cc2lbl4.ForeColor = System.Drawing.Color.Black;
			this.cc2lbl4.Name = "cc2lbl4";
			// 
			// lblCCSettings
			// 
			resources.ApplyResources(this.lblCCSettings, "lblCCSettings");
			this.lblCCSettings.BackColor = System.Drawing.Color.FromArgb(82, 78, 77);
			this.tlp.SetColumnSpan(this.lblCCSettings, 2);
			this.lblCCSettings.ForeColor = System.Drawing.Color.AliceBlue;
			this.lblCCSettings.Name = "lblCCSettings";
			// 
			// cmbDecreaseScale
			// 
			this.cmbDecreaseScale.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.cmbDecreaseScale, "cmbDecreaseScale");
			this.cmbDecreaseScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDecreaseScale.FormattingEnabled = true;
			this.cmbDecreaseScale.Name = "cmbDecreaseScale";
			// 
			// txtDispUnit
			// 
			this.txtDispUnit.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtDispUnit, "txtDispUnit");
			this.txtDispUnit.Name = "txtDispUnit";
			// 
			// radZLogic
			// 
			resources.ApplyResources(this.radZLogic, "radZLogic");
			this.radZLogic.Name = "radZLogic";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.radZClearDisable);
			this.panel1.Controls.Add(this.radZClearEnable);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// radZClearDisable
			// 
			resources.ApplyResources(this.radZClearDisable, "radZClearDisable");
			this.radZClearDisable.Name = "radZClearDisable";
			this.radZClearDisable.UseVisualStyleBackColor = true;
			// 
			// radZClearEnable
			// 
			resources.ApplyResources(this.radZClearEnable, "radZClearEnable");
			this.radZClearEnable.Checked = true;
			this.radZClearEnable.Name = "radZClearEnable";
			this.radZClearEnable.TabStop = true;
			this.radZClearEnable.UseVisualStyleBackColor = true;
			// 
			// uC_Ch1
			// 
			this.uC_Ch1.ChComment = "";
			this.uC_Ch1.ChName = "";
			resources.ApplyResources(this.uC_Ch1, "uC_Ch1");
			this.uC_Ch1.Name = "uC_Ch1";
			// 
			// UC_Brd_CNT
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uC_Ch1);
			this.Controls.Add(this.tlp);
			this.Name = "UC_Brd_CNT";
			this.tlp.ResumeLayout(false);
			this.tlp.PerformLayout();
			this.RadCountDirection.ResumeLayout(false);
			this.RadCountDirection.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private CC_lblCaption lblCCSettings;
		private System.Windows.Forms.TableLayoutPanel tlp;
		private CC_lblCaption2 cc2lbl1;
		private CC_lblCaption2 cc2lbl2;
		private CC_lblCaption2 cc2lbl3;
		private CC_lblCaption2 cc2lbl4;
		public CC_TxtBox txtDispUnit;
		private CC_TxtBox_Number txtResolution;
		private System.Windows.Forms.Panel RadCountDirection;
		public System.Windows.Forms.RadioButton radCountDirectionMinus;
		public System.Windows.Forms.RadioButton radCountDirectionPlus;
		public CC_CmbBox cmbDecreaseScale;
		private UC_Ch uC_Ch1;
		public UC_Brd_P_RadioButton_logic radZLogic;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.RadioButton radZClearDisable;
		public System.Windows.Forms.RadioButton radZClearEnable;
		private CC_lblCaption2 cc2lbl6;
		private CC_lblCaption2 cc2lbl5;
		private CC_lblCaption2 cC_lblCaption21;
		public CC_CmbBox cmbInPulseMode;
	}
}
