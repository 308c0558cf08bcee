namespace NX2K_Project_Navigator.UI
{
	partial class Frm_SelectAxis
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

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SelectAxis));
			this.btn1 = new System.Windows.Forms.Button();
			this.btn2 = new System.Windows.Forms.Button();
			this.btn3 = new System.Windows.Forms.Button();
			this.btn4 = new System.Windows.Forms.Button();
			this.btnCan = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.chk1 = new System.Windows.Forms.CheckBox();
			this.chk2 = new System.Windows.Forms.CheckBox();
			this.chk3 = new System.Windows.Forms.CheckBox();
			this.chk4 = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btn1
			// 
			this.btn1.AccessibleDescription = null;
			this.btn1.AccessibleName = null;
			resources.ApplyResources(this.btn1, "btn1");
			this.btn1.BackgroundImage = null;
			this.btn1.Name = "btn1";
			this.btn1.UseVisualStyleBackColor = true;
			this.btn1.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn2
			// 
			this.btn2.AccessibleDescription = null;
			this.btn2.AccessibleName = null;
			resources.ApplyResources(this.btn2, "btn2");
			this.btn2.BackgroundImage = null;
			this.btn2.Name = "btn2";
			this.btn2.UseVisualStyleBackColor = true;
			this.btn2.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn3
			// 
			this.btn3.AccessibleDescription = null;
			this.btn3.AccessibleName = null;
			resources.ApplyResources(this.btn3, "btn3");
			this.btn3.BackgroundImage = null;
			this.btn3.Name = "btn3";
			this.btn3.UseVisualStyleBackColor = true;
			this.btn3.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn4
			// 
			this.btn4.AccessibleDescription = null;
			this.btn4.AccessibleName = null;
			resources.ApplyResources(this.btn4, "btn4");
			this.btn4.BackgroundImage = null;
			this.btn4.Name = "btn4";
			this.btn4.UseVisualStyleBackColor = true;
			this.btn4.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnCan
			// 
			this.btnCan.AccessibleDescription = null;
			this.btnCan.AccessibleName = null;
			resources.ApplyResources(this.btnCan, "btnCan");
			this.btnCan.BackgroundImage = null;
			this.btnCan.Font = null;
			this.btnCan.Name = "btnCan";
			this.btnCan.UseVisualStyleBackColor = true;
			this.btnCan.Click += new System.EventHandler(this.btnCan_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.Font = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// chk1
			// 
			this.chk1.AccessibleDescription = null;
			this.chk1.AccessibleName = null;
			resources.ApplyResources(this.chk1, "chk1");
			this.chk1.BackgroundImage = null;
			this.chk1.Name = "chk1";
			this.chk1.UseVisualStyleBackColor = true;
			this.chk1.CheckedChanged += new System.EventHandler(this.chk_CheckChanged);
			// 
			// chk2
			// 
			this.chk2.AccessibleDescription = null;
			this.chk2.AccessibleName = null;
			resources.ApplyResources(this.chk2, "chk2");
			this.chk2.BackgroundImage = null;
			this.chk2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chk2.Name = "chk2";
			this.chk2.UseVisualStyleBackColor = true;
			this.chk2.CheckedChanged += new System.EventHandler(this.chk_CheckChanged);
			// 
			// chk3
			// 
			this.chk3.AccessibleDescription = null;
			this.chk3.AccessibleName = null;
			resources.ApplyResources(this.chk3, "chk3");
			this.chk3.BackgroundImage = null;
			this.chk3.Name = "chk3";
			this.chk3.UseVisualStyleBackColor = true;
			this.chk3.CheckedChanged += new System.EventHandler(this.chk_CheckChanged);
			// 
			// chk4
			// 
			this.chk4.AccessibleDescription = null;
			this.chk4.AccessibleName = null;
			resources.ApplyResources(this.chk4, "chk4");
			this.chk4.BackgroundImage = null;
			this.chk4.Name = "chk4";
			this.chk4.UseVisualStyleBackColor = true;
			this.chk4.CheckedChanged += new System.EventHandler(this.chk_CheckChanged);
			// 
			// Frm_SelectAxis
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.chk4);
			this.Controls.Add(this.chk3);
			this.Controls.Add(this.chk2);
			this.Controls.Add(this.chk1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCan);
			this.Controls.Add(this.btn4);
			this.Controls.Add(this.btn3);
			this.Controls.Add(this.btn2);
			this.Controls.Add(this.btn1);
			this.Font = null;
			this.Icon = null;
			this.Name = "Frm_SelectAxis";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button btn1;
		private System.Windows.Forms.Button btn2;
		private System.Windows.Forms.Button btn3;
		private System.Windows.Forms.Button btn4;
		private System.Windows.Forms.Button btnCan;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.CheckBox chk1;
		private System.Windows.Forms.CheckBox chk2;
		private System.Windows.Forms.CheckBox chk3;
		private System.Windows.Forms.CheckBox chk4;
	}
}
