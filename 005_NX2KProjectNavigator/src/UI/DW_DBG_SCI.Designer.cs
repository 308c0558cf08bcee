using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    partial class DW_DBG_SCI
    {
        private static class Msg
        {
            public const string 正常 = "正常";
            public const string フレーミングエラー = "フレーミングエラー";
            public const string パリティエラー = "パリティエラー";
            public const string オーバーランエラー = "オーバーランエラー";
            public const string その他のエラー = "その他のエラー";
            public const string データ送信 = "データ送信";
            public const string 異常クリア = "異常クリア";
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpCH1;
        private UC_DBG_SCI ucCH1;
        private System.Windows.Forms.TabPage tpCH2;
        private System.Windows.Forms.TabPage tpCH3;
        private System.Windows.Forms.TabPage tpCH4;
        private UC_DBG_SCI ucCH2;
        private UC_DBG_SCI ucCH3;
        private UC_DBG_SCI ucCH4;

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpCH1 = new System.Windows.Forms.TabPage();
            this.ucCH1 = new UC_DBG_SCI();
            this.tpCH2 = new System.Windows.Forms.TabPage();
            this.ucCH2 = new UC_DBG_SCI();
            this.tpCH3 = new System.Windows.Forms.TabPage();
            this.ucCH3 = new UC_DBG_SCI();
            this.tpCH4 = new System.Windows.Forms.TabPage();
            this.ucCH4 = new UC_DBG_SCI();
            this.tabControl.SuspendLayout();
            this.tpCH1.SuspendLayout();
            this.tpCH2.SuspendLayout();
            this.tpCH3.SuspendLayout();
            this.tpCH4.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_DBG_CntrlBtns1
            // 
            this.uC_DBG_CntrlBtns1.Location = new System.Drawing.Point(325, 366);
            this.uC_DBG_CntrlBtns1.Size = new System.Drawing.Size(94, 36);
            this.uC_DBG_CntrlBtns1.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpCH1);
            this.tabControl.Controls.Add(this.tpCH2);
            this.tabControl.Controls.Add(this.tpCH3);
            this.tabControl.Controls.Add(this.tpCH4);
            this.tabControl.Location = new System.Drawing.Point(23, 47);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(413, 304);
            this.tabControl.TabIndex = 3;
            // 
            // tpCH1
            // 
            this.tpCH1.Controls.Add(this.ucCH1);
            this.tpCH1.Location = new System.Drawing.Point(4, 22);
            this.tpCH1.Name = "tpCH1";
            this.tpCH1.Padding = new System.Windows.Forms.Padding(3);
            this.tpCH1.Size = new System.Drawing.Size(405, 278);
            this.tpCH1.TabIndex = 0;
            this.tpCH1.Text = "CH1";
            this.tpCH1.UseVisualStyleBackColor = true;
            // 
            // ucCH1
            // 
            this.ucCH1.EmergencyMode = "";
            this.ucCH1.Location = new System.Drawing.Point(3, 3);
            this.ucCH1.Name = "ucCH1";
            this.ucCH1.ReceiveBuf = "";
            this.ucCH1.SendBuf = "";
            this.ucCH1.Size = new System.Drawing.Size(389, 330);
            this.ucCH1.TabIndex = 0;
            // 
            // tpCH2
            // 
            this.tpCH2.Controls.Add(this.ucCH2);
            this.tpCH2.Location = new System.Drawing.Point(4, 22);
            this.tpCH2.Name = "tpCH2";
            this.tpCH2.Padding = new System.Windows.Forms.Padding(3);
            this.tpCH2.Size = new System.Drawing.Size(405, 278);
            this.tpCH2.TabIndex = 1;
            this.tpCH2.Text = "CH2";
            this.tpCH2.UseVisualStyleBackColor = true;
            // 
            // ucCH2
            // 
            this.ucCH2.EmergencyMode = "";
            this.ucCH2.Location = new System.Drawing.Point(3, 3);
            this.ucCH2.Name = "ucCH2";
            this.ucCH2.ReceiveBuf = "";
            this.ucCH2.SendBuf = "";
            this.ucCH2.Size = new System.Drawing.Size(396, 330);
            this.ucCH2.TabIndex = 0;
            // 
            // tpCH3
            // 
            this.tpCH3.Controls.Add(this.ucCH3);
            this.tpCH3.Location = new System.Drawing.Point(4, 22);
            this.tpCH3.Name = "tpCH3";
            this.tpCH3.Padding = new System.Windows.Forms.Padding(3);
            this.tpCH3.Size = new System.Drawing.Size(405, 278);
            this.tpCH3.TabIndex = 2;
            this.tpCH3.Text = "CH3";
            this.tpCH3.UseVisualStyleBackColor = true;
            // 
            // ucCH3
            // 
            this.ucCH3.EmergencyMode = "";
            this.ucCH3.Location = new System.Drawing.Point(3, 3);
            this.ucCH3.Name = "ucCH3";
            this.ucCH3.ReceiveBuf = "";
            this.ucCH3.SendBuf = "";
            this.ucCH3.Size = new System.Drawing.Size(396, 330);
            this.ucCH3.TabIndex = 0;
            // 
            // tpCH4
            // 
            this.tpCH4.Controls.Add(this.ucCH4);
            this.tpCH4.Location = new System.Drawing.Point(4, 22);
            this.tpCH4.Name = "tpCH4";
            this.tpCH4.Padding = new System.Windows.Forms.Padding(3);
            this.tpCH4.Size = new System.Drawing.Size(405, 278);
            this.tpCH4.TabIndex = 3;
            this.tpCH4.Text = "CH4";
            this.tpCH4.UseVisualStyleBackColor = true;
            // 
            // ucCH4
            // 
            this.ucCH4.EmergencyMode = "";
            this.ucCH4.Location = new System.Drawing.Point(3, 3);
            this.ucCH4.Name = "ucCH4";
            this.ucCH4.ReceiveBuf = "";
            this.ucCH4.SendBuf = "";
            this.ucCH4.Size = new System.Drawing.Size(396, 330);
            this.ucCH4.TabIndex = 0;
            // 
            // DW_DBG_SCI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(489, 581);
            this.Controls.Add(this.tabControl);
            this.Name = "DW_DBG_SCI";
            this.Text = "DW_DBG_SCI";
            this.Controls.SetChildIndex(this.uC_DBG_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabControl.ResumeLayout(false);
            this.tpCH1.ResumeLayout(false);
            this.tpCH2.ResumeLayout(false);
            this.tpCH3.ResumeLayout(false);
            this.tpCH4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
