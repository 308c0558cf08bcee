namespace NX2K_Project_Navigator.UI
{
    partial class Frm_SetMAC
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtmac1 = new System.Windows.Forms.TextBox();
            this.txtmac2 = new System.Windows.Forms.TextBox();
            this.txtmac3 = new System.Windows.Forms.TextBox();
            this.txtmac4 = new System.Windows.Forms.TextBox();
            this.txtmac5 = new System.Windows.Forms.TextBox();
            this.txtmac6 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.SetWaitTimer = new System.Windows.Forms.Timer(this.components);
            this.btnGet = new System.Windows.Forms.Button();
            this.GetWaitTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(120, 65);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 10;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(201, 94);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtmac1
            // 
            this.txtmac1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmac1.Location = new System.Drawing.Point(6, 18);
            this.txtmac1.MaxLength = 3;
            this.txtmac1.Name = "txtmac1";
            this.txtmac1.Size = new System.Drawing.Size(26, 19);
            this.txtmac1.TabIndex = 2;
            this.txtmac1.TabStop = false;
            this.txtmac1.Text = "00";
            this.txtmac1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtmac1.TextChanged += new System.EventHandler(this.txtmac_TextChanged);
            // 
            // txtmac2
            // 
            this.txtmac2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmac2.Location = new System.Drawing.Point(51, 18);
            this.txtmac2.MaxLength = 3;
            this.txtmac2.Name = "txtmac2";
            this.txtmac2.Size = new System.Drawing.Size(26, 19);
            this.txtmac2.TabIndex = 2;
            this.txtmac2.TabStop = false;
            this.txtmac2.Text = "0F";
            this.txtmac2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtmac2.TextChanged += new System.EventHandler(this.txtmac_TextChanged);
            // 
            // txtmac3
            // 
            this.txtmac3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmac3.Location = new System.Drawing.Point(96, 18);
            this.txtmac3.MaxLength = 3;
            this.txtmac3.Name = "txtmac3";
            this.txtmac3.Size = new System.Drawing.Size(26, 19);
            this.txtmac3.TabIndex = 2;
            this.txtmac3.TabStop = false;
            this.txtmac3.Text = "C4";
            this.txtmac3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtmac3.TextChanged += new System.EventHandler(this.txtmac_TextChanged);
            // 
            // txtmac4
            // 
            this.txtmac4.BackColor = System.Drawing.SystemColors.Window;
            this.txtmac4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmac4.Location = new System.Drawing.Point(141, 18);
            this.txtmac4.MaxLength = 3;
            this.txtmac4.Name = "txtmac4";
            this.txtmac4.Size = new System.Drawing.Size(26, 19);
            this.txtmac4.TabIndex = 2;
            this.txtmac4.Text = "00";
            this.txtmac4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtmac4.TextChanged += new System.EventHandler(this.txtmac_TextChanged);
            this.txtmac4.Enter += new System.EventHandler(this.txtmac_Enter);
            // 
            // txtmac5
            // 
            this.txtmac5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmac5.Location = new System.Drawing.Point(186, 18);
            this.txtmac5.MaxLength = 3;
            this.txtmac5.Name = "txtmac5";
            this.txtmac5.Size = new System.Drawing.Size(26, 19);
            this.txtmac5.TabIndex = 2;
            this.txtmac5.Text = "00";
            this.txtmac5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtmac5.TextChanged += new System.EventHandler(this.txtmac_TextChanged);
            this.txtmac5.Enter += new System.EventHandler(this.txtmac_Enter);
            // 
            // txtmac6
            // 
            this.txtmac6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmac6.Location = new System.Drawing.Point(231, 18);
            this.txtmac6.MaxLength = 3;
            this.txtmac6.Name = "txtmac6";
            this.txtmac6.Size = new System.Drawing.Size(26, 19);
            this.txtmac6.TabIndex = 2;
            this.txtmac6.Text = "00";
            this.txtmac6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtmac6.TextChanged += new System.EventHandler(this.txtmac_TextChanged);
            this.txtmac6.Enter += new System.EventHandler(this.txtmac_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 21);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "-";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(81, 21);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "-";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(126, 21);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "-";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(171, 21);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "-";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(216, 21);
            this.label5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "-";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtmac1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtmac2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtmac3);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtmac4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtmac5);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtmac6);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 47);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "MacAddress";
            // 
            // txtStatus
            // 
            this.txtStatus.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtStatus.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtStatus.ForeColor = System.Drawing.Color.SpringGreen;
            this.txtStatus.Location = new System.Drawing.Point(12, 67);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(102, 19);
            this.txtStatus.TabIndex = 9;
            this.txtStatus.TabStop = false;
            this.txtStatus.Text = "Ready";
            this.txtStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SetWaitTimer
            // 
            this.SetWaitTimer.Tick += new System.EventHandler(this.SetWaitTimer_Tick);
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(201, 65);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.TabIndex = 12;
            this.btnGet.Text = "Get";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // GetWaitTimer
            // 
            this.GetWaitTimer.Tick += new System.EventHandler(this.GetWaitTimer_Tick);
            // 
            // Frm_SetMAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 127);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_SetMAC";
            this.Text = "SetMACAddress";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtmac1;
        private System.Windows.Forms.TextBox txtmac2;
        private System.Windows.Forms.TextBox txtmac3;
        private System.Windows.Forms.TextBox txtmac4;
        private System.Windows.Forms.TextBox txtmac5;
        private System.Windows.Forms.TextBox txtmac6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Timer SetWaitTimer;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Timer GetWaitTimer;
    }
}
