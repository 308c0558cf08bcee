/*
 * Reusable channel user control with a name box and a comment box. ChName and ChComment read and
 * write the boxes' Text directly and keep no copy of their own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// AD/模拟量输出采集模块各个通道类
    /// </summary>
    public class UC_Ch : UserControl
    {
        /// <summary>
        /// 通道名称
        /// </summary>
        public string ChName
        {
            get { return this.txtCHName.Text; }
            set { this.txtCHName.Text = value; }
        }

        /// <summary>
        /// 通道注释
        /// </summary>
        public string ChComment
        {
            get { return this.txtComment.Text; }
            set { this.txtComment.Text = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Ch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the container that InitializeComponent creates, then runs the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both text boxes are public, so outside code can reach them directly as well as through
        /// the two properties.
        /// </summary>
        public System.Windows.Forms.TextBox txtComment;
        public CC_TxtBox txtCHName;
        private CC_lbl cC_lbl1;
        private CC_lbl cC_lbl2;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Ch));
            this.txtComment = new System.Windows.Forms.TextBox();
            this.cC_lbl2 = new CC_lbl();
            this.cC_lbl1 = new CC_lbl();
            this.txtCHName = new CC_TxtBox();
            this.SuspendLayout();
            // 
            // txtComment
            // 
            this.txtComment.AccessibleDescription = null;
            this.txtComment.AccessibleName = null;
            this.txtComment.AllowDrop = true;
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.BackgroundImage = null;
            this.txtComment.Font = null;
            this.txtComment.Name = "txtComment";
            // 
            // cC_lbl2
            // 
            this.cC_lbl2.AccessibleDescription = null;
            this.cC_lbl2.AccessibleName = null;
            resources.ApplyResources(this.cC_lbl2, "cC_lbl2");
            this.cC_lbl2.Name = "cC_lbl2";
            // 
            // cC_lbl1
            // 
            this.cC_lbl1.AccessibleDescription = null;
            this.cC_lbl1.AccessibleName = null;
            resources.ApplyResources(this.cC_lbl1, "cC_lbl1");
            this.cC_lbl1.Name = "cC_lbl1";
            // 
            // txtCHName
            // 
            this.txtCHName.AccessibleDescription = null;
            this.txtCHName.AccessibleName = null;
            resources.ApplyResources(this.txtCHName, "txtCHName");
            this.txtCHName.BackColor = System.Drawing.Color.White;
            this.txtCHName.BackgroundImage = null;
            this.txtCHName.Font = null;
            this.txtCHName.Name = "txtCHName";
            // 
            // UC_Ch
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.cC_lbl2);
            this.Controls.Add(this.cC_lbl1);
            this.Controls.Add(this.txtCHName);
            this.Controls.Add(this.txtComment);
            this.Font = null;
            this.Name = "UC_Ch";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
