/*
 * A dialog for renaming one unit. It is built with a unit number and the current name, and the
 * user types a new name into a text box. OK closes the dialog only when the box is not empty.
 * Cancel puts the starting name back before closing. After the dialog closes, callers read
 * GetUnitName and GetUnitNo.
 */
namespace NX2K_Project_Navigator.UI
{
    using NX2K_Project_Navigator;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DW_UnitConfig : DW_Base
    {
        /// <summary>
        /// Name given to the constructor, kept so that Cancel can write it back into the text box.
        /// </summary>
        private string m_oldName = null;
        private int m_unitNo = 0;
        private IContainer components = null;
        private Label label1;
        private CC_TxtBox txtUnitName;
        private Button btnCancel;
        private Button btnOK;

        public DW_UnitConfig(int unitNo, string unitName)
        {
            this.InitializeComponent();
            this.m_oldName = unitName;
            this.m_unitNo = unitNo;
        }

        public string GetUnitName()
        {
            // Reads the text box at the time of the call, so after Cancel this returns the
            // constructor's name and after OK the typed name.
            return this.txtUnitName.Text;
        }

        public int GetUnitNo()
        {
            return this.m_unitNo;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the empty string is refused, and the dialog stays open behind the message; text
            // of spaces alone passes and closes.
            if (this.txtUnitName.Text == "")
            {
                MessageBox.Show("システム名を入力してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                base.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Restoring before Close lets callers treat Cancel and OK alike and just read
            // GetUnitName.
            this.txtUnitName.Text = this.m_oldName;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(DW_UnitConfig));
            this.label1 = new Label();
            this.txtUnitName = new CC_TxtBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            base.SuspendLayout();
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            manager.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.txtUnitName.AccessibleDescription = null;
            this.txtUnitName.AccessibleName = null;
            manager.ApplyResources(this.txtUnitName, "txtUnitName");
            this.txtUnitName.BackColor = Color.White;
            this.txtUnitName.BackgroundImage = null;
            this.txtUnitName.Font = null;
            this.txtUnitName.Name = "txtUnitName";
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            manager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            manager.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AccessibleDescription = null;
            base.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            this.BackColor = SystemColors.Control;
            this.BackgroundImage = null;
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.txtUnitName);
            base.Controls.Add(this.label1);
            this.Font = null;
            base.Icon = null;
            base.Name = "DW_UnitConfig";
            base.TabText = null;
            base.ToolTipText = null;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private static class Msg
        {
            public const string システム名を入力してください = "システム名を入力してください";
            public const string エラー = "エラー";
        }
    }
}
