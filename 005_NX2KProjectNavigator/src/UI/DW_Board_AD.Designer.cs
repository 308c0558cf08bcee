using System.ComponentModel;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_Board_AD
    {
        #region コンポーネント デザイナで生成されたコード

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel3;
        private CC_CmbBox cmbChInputRange;
        private UC_Brd_AD uC_Ch2;
        private UC_Brd_AD uC_Ch1;
        private CC_GroupBox gbCH1andCH2;
        private CC_lblCaption cC_lblCaption1;
        private CC_GroupBox gbCh1;
        private CC_GroupBox gbCh2;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_Board_AD));
            this.gbCH1andCH2 = new NX2K_Project_Navigator.UI.CC_GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbChInputRange = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.cC_lblCaption1 = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.gbCh2 = new NX2K_Project_Navigator.UI.CC_GroupBox();
            this.uC_Ch2 = new NX2K_Project_Navigator.UI.UC_Brd_AD();
            this.gbCh1 = new NX2K_Project_Navigator.UI.CC_GroupBox();
            this.uC_Ch1 = new NX2K_Project_Navigator.UI.UC_Brd_AD();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbCH1andCH2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbCh2.SuspendLayout();
            this.gbCh1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_Brd_CntrlBtns1
            // 
            resources.ApplyResources(this.uC_Brd_CntrlBtns1, "uC_Brd_CntrlBtns1");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            // 
            // gbCH1andCH2
            // 
            this.gbCH1andCH2.BackColor = System.Drawing.SystemColors.Control;
            this.gbCH1andCH2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gbCH1andCH2, "gbCH1andCH2");
            this.gbCH1andCH2.ForeColor = System.Drawing.Color.Black;
            this.gbCH1andCH2.Name = "gbCH1andCH2";
            this.gbCH1andCH2.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.cmbChInputRange, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cC_lblCaption1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // cmbChInputRange
            // 
            this.cmbChInputRange.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cmbChInputRange, "cmbChInputRange");
            this.cmbChInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChInputRange.FormattingEnabled = true;
            this.cmbChInputRange.Name = "cmbChInputRange";
            // 
            // cC_lblCaption1
            // 
            resources.ApplyResources(this.cC_lblCaption1, "cC_lblCaption1");
            this.cC_lblCaption1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.cC_lblCaption1.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption1.Name = "cC_lblCaption1";
            // 
            // gbCh2
            // 
            this.gbCh2.BackColor = System.Drawing.SystemColors.Control;
            this.gbCh2.Controls.Add(this.uC_Ch2);
            resources.ApplyResources(this.gbCh2, "gbCh2");
            this.gbCh2.ForeColor = System.Drawing.Color.Black;
            this.gbCh2.Name = "gbCh2";
            this.gbCh2.TabStop = false;
            // 
            // uC_Ch2
            // 
            this.uC_Ch2.ChComment = "";
            this.uC_Ch2.ChName = "";
            resources.ApplyResources(this.uC_Ch2, "uC_Ch2");
            this.uC_Ch2.Name = "uC_Ch2";
            // 
            // gbCh1
            // 
            this.gbCh1.BackColor = System.Drawing.SystemColors.Control;
            this.gbCh1.Controls.Add(this.uC_Ch1);
            resources.ApplyResources(this.gbCh1, "gbCh1");
            this.gbCh1.ForeColor = System.Drawing.Color.Black;
            this.gbCh1.Name = "gbCh1";
            this.gbCh1.TabStop = false;
            // 
            // uC_Ch1
            // 
            this.uC_Ch1.ChComment = "";
            this.uC_Ch1.ChName = "";
            resources.ApplyResources(this.uC_Ch1, "uC_Ch1");
            this.uC_Ch1.Name = "uC_Ch1";
            // 
            // DW_Board_AD
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gbCH1andCH2);
            this.Controls.Add(this.gbCh1);
            this.Controls.Add(this.gbCh2);
            this.Name = "DW_Board_AD";
            this.Load += new System.EventHandler(this.DW_Board_AD_Load);
            this.Controls.SetChildIndex(this.uC_Brd_BasicInfo1, 0);
            this.Controls.SetChildIndex(this.uC_Brd_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.gbCh2, 0);
            this.Controls.SetChildIndex(this.gbCh1, 0);
            this.Controls.SetChildIndex(this.gbCH1andCH2, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbCH1andCH2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbCh2.ResumeLayout(false);
            this.gbCh1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
