/*
 * A small dialog offering a choice among a new project, opening a project, or cancelling. Each
 * button stores its choice in SelButton and closes the form, so the caller reads SelButton once
 * the form has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator
{
    public class Frm_SelectProjectOpen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button NewProjectButton;
        private System.Windows.Forms.Button OpenProjectButton;
        private System.Windows.Forms.Button CancelButton;
        /// <summary>
        /// Holds the choice; set only by the constructor, the three button handlers and the
        /// SelButton setter.
        /// </summary>
        private SEL_BUTTON m_selButton;
        
        protected override void Dispose( bool disposing )
		{
			if(disposing && components != null )
            {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        #region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SelectProjectOpen));
            this.NewProjectButton = new System.Windows.Forms.Button();
            this.OpenProjectButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NewProjectButton
            // 
            resources.ApplyResources(this.NewProjectButton, "NewProjectButton");
            this.NewProjectButton.AccessibleDescription = null;
            this.NewProjectButton.AccessibleName = null;
            this.NewProjectButton.BackgroundImage = null;
            this.NewProjectButton.Name = "NewProjectButton";
            this.NewProjectButton.UseVisualStyleBackColor = true;
            this.NewProjectButton.Click += new System.EventHandler(this.NewProjectButton_Click);
            // 
            // OpenProjectButton
            // 
            resources.ApplyResources(this.OpenProjectButton, "OpenProjectButton");
            this.OpenProjectButton.AccessibleDescription = null;
            this.OpenProjectButton.AccessibleName = null;
            this.OpenProjectButton.BackgroundImage = null;
            this.OpenProjectButton.Name = "OpenProjectButton";
            this.OpenProjectButton.UseVisualStyleBackColor = true;
            this.OpenProjectButton.Click += new System.EventHandler(this.OpenProjectButton_Click);
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.AccessibleDescription = null;
            this.CancelButton.AccessibleName = null;
            this.CancelButton.BackgroundImage = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // Frm_SelectProjectOpen
            // 
            resources.ApplyResources(this, "$this");
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OpenProjectButton);
            this.Controls.Add(this.NewProjectButton);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "Frm_SelectProjectOpen";
            this.ResumeLayout(false);

		}
		#endregion
        public SEL_BUTTON SelButton
        {
            get { return m_selButton; }
            set { m_selButton = value; }
        }

        public Frm_SelectProjectOpen()
        {
            InitializeComponent();
            // CANCEL is the default, so a form closed without any button click reports CANCEL.
            this.m_selButton = SEL_BUTTON.CANCEL;
        }

        private void NewProjectButton_Click(object sender, EventArgs e)
        {
            this.m_selButton = SEL_BUTTON.NEW;
            this.Close();
        }

        private void OpenProjectButton_Click(object sender, EventArgs e)
        {
            this.m_selButton = SEL_BUTTON.OPEN;
            this.Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.m_selButton = SEL_BUTTON.CANCEL;
            this.Close();
        }

        /// <summary>
        /// The three choices a caller can read back from SelButton.
        /// </summary>
        public enum SEL_BUTTON
        {
            NEW,
            OPEN,
            CANCEL,
        }
    }
}
