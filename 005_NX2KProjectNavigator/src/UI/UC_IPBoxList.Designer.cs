using System.Drawing;
using System.Windows.Forms;

using NX2K_Project_Navigator.UI.CommonControls;

namespace NX2K_Project_Navigator.UI
{
	partial class UC_IPBoxList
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.boxMask_01 = new CC_AddressBox();
			this.boxIP_01 = new CC_AddressBox();
			this.lblPCSubnet = new CC_lbl();
			this.lblPCIP = new CC_lbl();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.boxMask_25 = new CC_AddressBox();
			this.boxIP_25 = new CC_AddressBox();
			this.boxMask_24 = new CC_AddressBox();
			this.boxIP_24 = new CC_AddressBox();
			this.boxMask_23 = new CC_AddressBox();
			this.boxIP_23 = new CC_AddressBox();
			this.boxMask_22 = new CC_AddressBox();
			this.boxIP_22 = new CC_AddressBox();
			this.boxMask_21 = new CC_AddressBox();
			this.boxIP_21 = new CC_AddressBox();
			this.boxMask_20 = new CC_AddressBox();
			this.boxIP_20 = new CC_AddressBox();
			this.boxMask_19 = new CC_AddressBox();
			this.boxIP_19 = new CC_AddressBox();
			this.boxMask_18 = new CC_AddressBox();
			this.boxIP_18 = new CC_AddressBox();
			this.boxMask_17 = new CC_AddressBox();
			this.boxIP_17 = new CC_AddressBox();
			this.boxMask_16 = new CC_AddressBox();
			this.boxIP_16 = new CC_AddressBox();
			this.boxMask_15 = new CC_AddressBox();
			this.boxIP_15 = new CC_AddressBox();
			this.boxMask_14 = new CC_AddressBox();
			this.boxIP_14 = new CC_AddressBox();
			this.boxMask_13 = new CC_AddressBox();
			this.boxIP_13 = new CC_AddressBox();
			this.boxMask_12 = new CC_AddressBox();
			this.boxIP_12 = new CC_AddressBox();
			this.boxMask_11 = new CC_AddressBox();
			this.boxIP_11 = new CC_AddressBox();
			this.boxMask_10 = new CC_AddressBox();
			this.boxIP_10 = new CC_AddressBox();
			this.boxMask_09 = new CC_AddressBox();
			this.boxIP_09 = new CC_AddressBox();
			this.boxMask_08 = new CC_AddressBox();
			this.boxIP_08 = new CC_AddressBox();
			this.boxMask_07 = new CC_AddressBox();
			this.boxIP_07 = new CC_AddressBox();
			this.boxMask_06 = new CC_AddressBox();
			this.boxIP_06 = new CC_AddressBox();
			this.boxMask_05 = new CC_AddressBox();
			this.boxIP_05 = new CC_AddressBox();
			this.boxMask_04 = new CC_AddressBox();
			this.boxIP_04 = new CC_AddressBox();
			this.boxMask_03 = new CC_AddressBox();
			this.boxIP_03 = new CC_AddressBox();
			this.boxMask_02 = new CC_AddressBox();
			this.boxIP_02 = new CC_AddressBox();
			this.label25 = new Label();
			this.label1 = new Label();
			this.label24 = new Label();
			this.label23 = new Label();
			this.label22 = new Label();
			this.label2 = new Label();
			this.label21 = new Label();
			this.label3 = new Label();
			this.label20 = new Label();
			this.label4 = new Label();
			this.label19 = new Label();
			this.label5 = new Label();
			this.label18 = new Label();
			this.label6 = new Label();
			this.label17 = new Label();
			this.label7 = new Label();
			this.label16 = new Label();
			this.label8 = new Label();
			this.label15 = new Label();
			this.label9 = new Label();
			this.label14 = new Label();
			this.label10 = new Label();
			this.label13 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.cC_lbl1 = new CC_lbl();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();

			CC_AddressBox[] ipBoxes =
			{
				boxIP_01, boxIP_02, boxIP_03, boxIP_04, boxIP_05,
				boxIP_06, boxIP_07, boxIP_08, boxIP_09, boxIP_10,
				boxIP_11, boxIP_12, boxIP_13, boxIP_14, boxIP_15,
				boxIP_16, boxIP_17, boxIP_18, boxIP_19, boxIP_20,
				boxIP_21, boxIP_22, boxIP_23, boxIP_24, boxIP_25
			};
			CC_AddressBox[] maskBoxes =
			{
				boxMask_01, boxMask_02, boxMask_03, boxMask_04, boxMask_05,
				boxMask_06, boxMask_07, boxMask_08, boxMask_09, boxMask_10,
				boxMask_11, boxMask_12, boxMask_13, boxMask_14, boxMask_15,
				boxMask_16, boxMask_17, boxMask_18, boxMask_19, boxMask_20,
				boxMask_21, boxMask_22, boxMask_23, boxMask_24, boxMask_25
			};
			Label[] rowLabels =
			{
				label1, label2, label3, label4, label5,
				label6, label7, label8, label9, label10,
				label11, label12, label13, label14, label15,
				label16, label17, label18, label19, label20,
				label21, label22, label23, label24, label25
			};

			// 
			// row boxes and labels
			// 
			for (int row = 0; row < ipBoxes.Length; row++)
			{
				int tabIndex = (row == 0) ? 12 : 40 + row * 2;
				SetupAddressBox(ipBoxes[row], string.Format("boxIP_{0:00}", row + 1), 34, row * 20 + 1, 148, tabIndex);
				SetupAddressBox(maskBoxes[row], string.Format("boxMask_{0:00}", row + 1), 184, row * 20 + 1, 150, tabIndex + 1);
				SetupRowLabel(rowLabels[row], row + 1);
			}
			// 
			// lblPCSubnet
			// 
			this.lblPCSubnet.AutoSize = true;
			this.lblPCSubnet.Font = new Font("ＭＳ ゴシック", 9F);
			this.lblPCSubnet.ImeMode = ImeMode.NoControl;
			this.lblPCSubnet.Location = new Point(235, 4);
			this.lblPCSubnet.Name = "lblPCSubnet";
			this.lblPCSubnet.Size = new Size(101, 12);
			this.lblPCSubnet.TabIndex = 14;
			this.lblPCSubnet.Text = "サブネットマスク";
			// 
			// lblPCIP
			// 
			this.lblPCIP.AutoSize = true;
			this.lblPCIP.Font = new Font("ＭＳ ゴシック", 9F);
			this.lblPCIP.ImeMode = ImeMode.NoControl;
			this.lblPCIP.Location = new Point(91, 4);
			this.lblPCIP.Name = "lblPCIP";
			this.lblPCIP.Size = new Size(65, 12);
			this.lblPCIP.TabIndex = 15;
			this.lblPCIP.Text = "IPアドレス";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
			for (int row = ipBoxes.Length - 1; row >= 0; row--)
			{
				this.tableLayoutPanel1.Controls.Add(maskBoxes[row], 2, row);
				this.tableLayoutPanel1.Controls.Add(ipBoxes[row], 1, row);
			}
			for (int row = 0; row < rowLabels.Length; row++)
			{
				this.tableLayoutPanel1.Controls.Add(rowLabels[row], 0, row);
			}
			this.tableLayoutPanel1.Location = new Point(12, 19);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 25;
			for (int row = 0; row < 25; row++)
			{
				this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 4F));
			}
			this.tableLayoutPanel1.Size = new Size(335, 500);
			this.tableLayoutPanel1.TabIndex = 16;
			// 
			// cC_lbl1
			// 
			this.cC_lbl1.AutoSize = true;
			this.cC_lbl1.Font = new Font("ＭＳ ゴシック", 9F);
			this.cC_lbl1.ImeMode = ImeMode.NoControl;
			this.cC_lbl1.Location = new Point(3, 4);
			this.cC_lbl1.Name = "cC_lbl1";
			this.cC_lbl1.Size = new Size(53, 12);
			this.cC_lbl1.TabIndex = 17;
			this.cC_lbl1.Text = "ユニット";
			// 
			// UC_IPBoxList
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.cC_lbl1);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.lblPCSubnet);
			this.Controls.Add(this.lblPCIP);
			this.Name = "UC_IPBoxList";
			this.Size = new Size(350, 544);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private static void SetupAddressBox(CC_AddressBox box, string name, int x, int y, int width, int tabIndex)
		{
			Control control = box;
			box.AllowInternalTab = false;
			box.AutoHeight = true;
			control.BackColor = Color.White;
			box.BorderStyle = BorderStyle.Fixed3D;
			control.Cursor = Cursors.IBeam;
			control.Dock = DockStyle.Fill;
			control.Font = new Font("ＭＳ ゴシック", 9F);
			control.Location = new Point(x, y);
			control.Margin = new Padding(1);
			control.MinimumSize = new Size(93, 19);
			control.Name = name;
			box.ReadOnly = false;
			control.Size = new Size(width, 19);
			control.TabIndex = tabIndex;
			control.Text = "...";
		}

		private static void SetupRowLabel(Label label, int number)
		{
			label.BackColor = Color.White;
			label.BorderStyle = BorderStyle.FixedSingle;
			label.Dock = DockStyle.Fill;
			label.Location = new Point(3, (number - 1) * 20);
			label.Name = "label" + number;
			label.Size = new Size(27, 20);
			label.TabIndex = 16 + number;
			label.Text = number.ToString();
			label.TextAlign = ContentAlignment.MiddleCenter;
		}

		#endregion

		private CC_AddressBox boxMask_01;
		private CC_AddressBox boxIP_01;
		private CC_lbl lblPCSubnet;
		private CC_lbl lblPCIP;
		private TableLayoutPanel tableLayoutPanel1;
		private Label label1;
		private Label label25;
		private Label label24;
		private Label label23;
		private Label label22;
		private Label label2;
		private Label label21;
		private Label label3;
		private Label label20;
		private Label label4;
		private Label label19;
		private Label label5;
		private Label label18;
		private Label label6;
		private Label label17;
		private Label label7;
		private Label label16;
		private Label label8;
		private Label label15;
		private Label label9;
		private Label label14;
		private Label label10;
		private Label label13;
		private Label label11;
		private Label label12;
		private CC_AddressBox boxMask_25;
		private CC_AddressBox boxIP_25;
		private CC_AddressBox boxMask_24;
		private CC_AddressBox boxIP_24;
		private CC_AddressBox boxMask_23;
		private CC_AddressBox boxIP_23;
		private CC_AddressBox boxMask_22;
		private CC_AddressBox boxIP_22;
		private CC_AddressBox boxMask_21;
		private CC_AddressBox boxIP_21;
		private CC_AddressBox boxMask_20;
		private CC_AddressBox boxIP_20;
		private CC_AddressBox boxMask_19;
		private CC_AddressBox boxIP_19;
		private CC_AddressBox boxMask_18;
		private CC_AddressBox boxIP_18;
		private CC_AddressBox boxMask_17;
		private CC_AddressBox boxIP_17;
		private CC_AddressBox boxMask_16;
		private CC_AddressBox boxIP_16;
		private CC_AddressBox boxMask_15;
		private CC_AddressBox boxIP_15;
		private CC_AddressBox boxMask_14;
		private CC_AddressBox boxIP_14;
		private CC_AddressBox boxMask_13;
		private CC_AddressBox boxIP_13;
		private CC_AddressBox boxMask_12;
		private CC_AddressBox boxIP_12;
		private CC_AddressBox boxMask_11;
		private CC_AddressBox boxIP_11;
		private CC_AddressBox boxMask_10;
		private CC_AddressBox boxIP_10;
		private CC_AddressBox boxMask_09;
		private CC_AddressBox boxIP_09;
		private CC_AddressBox boxMask_08;
		private CC_AddressBox boxIP_08;
		private CC_AddressBox boxMask_07;
		private CC_AddressBox boxIP_07;
		private CC_AddressBox boxMask_06;
		private CC_AddressBox boxIP_06;
		private CC_AddressBox boxMask_05;
		private CC_AddressBox boxIP_05;
		private CC_AddressBox boxMask_04;
		private CC_AddressBox boxIP_04;
		private CC_AddressBox boxMask_03;
		private CC_AddressBox boxIP_03;
		private CC_AddressBox boxMask_02;
		private CC_AddressBox boxIP_02;
		private CC_lbl cC_lbl1;
	}
}
