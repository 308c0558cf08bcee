using System.ComponentModel;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_Board_IO
    {
        #region コンポーネント デザイナで生成されたコード

        private IContainer components;
        private GroupBox gbInput;
        private GroupBox gbOutput;
        private UC_Brd_IO_I ucINPUT;
        private UC_Brd_IO_O ucOutput;
        private TextBox txtPortName;
        private Label label1;
        private CC_TxtBox txtPortComment;
        private Label label2;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_Board_IO));
            this.gbOutput = new System.Windows.Forms.GroupBox();
            this.ucOutput = new NX2K_Project_Navigator.UI.UC_Brd_IO_O();
            this.gbInput = new System.Windows.Forms.GroupBox();
            this.ucINPUT = new NX2K_Project_Navigator.UI.UC_Brd_IO_I();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPortName = new System.Windows.Forms.TextBox();
            this.txtPortComment = new CC_TxtBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbOutput.SuspendLayout();
            this.gbInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_Brd_BasicInfo1
            // 
            this.uC_Brd_BasicInfo1.AccessibleDescription = null;
            this.uC_Brd_BasicInfo1.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_BasicInfo1, "uC_Brd_BasicInfo1");
            this.uC_Brd_BasicInfo1.BackgroundImage = null;
            this.uC_Brd_BasicInfo1.Font = null;
            // 
            // uC_Brd_CntrlBtns1
            // 
            this.uC_Brd_CntrlBtns1.AccessibleDescription = null;
            this.uC_Brd_CntrlBtns1.AccessibleName = null;
            resources.ApplyResources(this.uC_Brd_CntrlBtns1, "uC_Brd_CntrlBtns1");
            this.uC_Brd_CntrlBtns1.BackgroundImage = null;
            this.uC_Brd_CntrlBtns1.Font = null;
            this.uC_Brd_CntrlBtns1.Load += new System.EventHandler(this.uC_Brd_CntrlBtns1_Load);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            // 
            // gbOutput
            // 
            this.gbOutput.AccessibleDescription = null;
            this.gbOutput.AccessibleName = null;
            resources.ApplyResources(this.gbOutput, "gbOutput");
            this.gbOutput.BackgroundImage = null;
            this.gbOutput.Controls.Add(this.ucOutput);
            this.gbOutput.Font = null;
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.TabStop = false;
            // 
            // ucOutput
            // 
            this.ucOutput.AccessibleDescription = null;
            this.ucOutput.AccessibleName = null;
            resources.ApplyResources(this.ucOutput, "ucOutput");
            this.ucOutput.BackgroundImage = null;
            this.ucOutput.Font = null;
            this.ucOutput.Name = "ucOutput";
            // 
            // gbInput
            // 
            this.gbInput.AccessibleDescription = null;
            this.gbInput.AccessibleName = null;
            resources.ApplyResources(this.gbInput, "gbInput");
            this.gbInput.BackgroundImage = null;
            this.gbInput.Controls.Add(this.ucINPUT);
            this.gbInput.Font = null;
            this.gbInput.Name = "gbInput";
            this.gbInput.TabStop = false;
            // 
            // ucINPUT
            // 
            this.ucINPUT.AccessibleDescription = null;
            this.ucINPUT.AccessibleName = null;
            resources.ApplyResources(this.ucINPUT, "ucINPUT");
            this.ucINPUT.BackgroundImage = null;
            this.ucINPUT.Font = null;
            this.ucINPUT.Name = "ucINPUT";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // txtPortName
            // 
            this.txtPortName.AccessibleDescription = null;
            this.txtPortName.AccessibleName = null;
            resources.ApplyResources(this.txtPortName, "txtPortName");
            this.txtPortName.BackgroundImage = null;
            this.txtPortName.Font = null;
            this.txtPortName.Name = "txtPortName";
            // 
            // txtPortComment
            // 
            this.txtPortComment.AcceptsReturn = true;
            this.txtPortComment.AccessibleDescription = null;
            this.txtPortComment.AccessibleName = null;
            resources.ApplyResources(this.txtPortComment, "txtPortComment");
            this.txtPortComment.BackColor = System.Drawing.Color.White;
            this.txtPortComment.BackgroundImage = null;
            this.txtPortComment.Font = null;
            this.txtPortComment.Name = "txtPortComment";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // DW_Board_IO
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.txtPortName);
            this.Controls.Add(this.gbInput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPortComment);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gbOutput);
            this.Name = "DW_Board_IO";
            this.TabText = null;
            this.ToolTipText = null;
            this.Controls.SetChildIndex(this.gbOutput, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.uC_Brd_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.txtPortComment, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.gbInput, 0);
            this.Controls.SetChildIndex(this.txtPortName, 0);
            this.Controls.SetChildIndex(this.uC_Brd_BasicInfo1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbOutput.ResumeLayout(false);
            this.gbInput.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

    }
}
