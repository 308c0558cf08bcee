/*
 * Shows a borderless startup question with yes and no buttons and a check box preset from the
 * constructor argument. Either button copies the check box state into NoInquireStartup and sets
 * the inherited result to 1 for yes or -1 for no; the constructor starts the result at 0. WndProc
 * swallows the system close command, so the title-bar close does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using NX_Fit_Lib;
using NX2K_Project_Navigator.UI;

namespace NX2K_Project_Navigator.UI {
  public class FormNaviStart : FormNavi {
    private const uint SC_CLOSE = 0xf060;
    private const int WM_SYSCOMMAND = 0x112;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviStart));
      this.label1 = new System.Windows.Forms.Label();
      this.button_yes = new System.Windows.Forms.Button();
      this.button_no = new System.Windows.Forms.Button();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // button_yes
      // 
      this.button_yes.AccessibleDescription = null;
      this.button_yes.AccessibleName = null;
      resources.ApplyResources(this.button_yes, "button_yes");
      this.button_yes.BackgroundImage = null;
      this.button_yes.Name = "button_yes";
      this.button_yes.UseVisualStyleBackColor = true;
      this.button_yes.Click += new System.EventHandler(this.button_yes_Click);
      // 
      // button_no
      // 
      this.button_no.AccessibleDescription = null;
      this.button_no.AccessibleName = null;
      resources.ApplyResources(this.button_no, "button_no");
      this.button_no.BackgroundImage = null;
      this.button_no.Name = "button_no";
      this.button_no.UseVisualStyleBackColor = true;
      this.button_no.Click += new System.EventHandler(this.button_no_Click);
      // 
      // checkBox1
      // 
      this.checkBox1.AccessibleDescription = null;
      this.checkBox1.AccessibleName = null;
      resources.ApplyResources(this.checkBox1, "checkBox1");
      this.checkBox1.BackgroundImage = null;
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.UseVisualStyleBackColor = true;
      // 
      // FormNaviStart
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.button_no);
      this.Controls.Add(this.button_yes);
      this.Controls.Add(this.label1);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormNaviStart";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    public System.Windows.Forms.Button button_yes;
    public System.Windows.Forms.Button button_no;
    private System.Windows.Forms.CheckBox checkBox1;
    private bool m_noInquireStartup;

    public FormNaviStart(bool noInquireStartup) {
      InitializeComponent();
      // Only the check box is preset here; m_noInquireStartup stays false until a button is
      // clicked, so NoInquireStartup reads false before then.
      checkBox1.Checked = noInquireStartup;
      m_result = 0;
    }
    public bool NoInquireStartup {
      get { return m_noInquireStartup; }
    }

    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
    protected override void WndProc(ref System.Windows.Forms.Message m) {
      if (m.Msg == WM_SYSCOMMAND) {
        //[x]ボタンが押されたか調べる
        if (m.WParam.ToInt32() == SC_CLOSE) {
          //[x]ボタンが押されたときは、何もしない
          return;
        }
      }

      //メッセージを通常の処理にまかせる
      base.WndProc(ref m);
    }
    private void button_yes_Click(object sender, System.EventArgs e) {
      m_noInquireStartup = checkBox1.Checked;
      m_result = 1;
    }

    private void button_no_Click(object sender, System.EventArgs e) {
      m_noInquireStartup = checkBox1.Checked;
      m_result = -1;
    }

  }
}
