using NX2K_Project_Navigator.UI.CommonControls;

namespace NX2K_Project_Navigator.UI {
  partial class UC_IPBox {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_IPBox));
      this.boxMask = new CC_AddressBox();
      this.boxIP = new CC_AddressBox();
      this.lblPCSubnet = new CC_lbl();
      this.lblPCIP = new CC_lbl();
      this.SuspendLayout();
      // 
      // boxMask
      // 
      this.boxMask.AllowInternalTab = false;
      this.boxMask.AutoHeight = true;
      this.boxMask.BackColor = System.Drawing.Color.White;
      this.boxMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.boxMask.Cursor = System.Windows.Forms.Cursors.IBeam;
      resources.ApplyResources(this.boxMask, "boxMask");
      this.boxMask.MinimumSize = new System.Drawing.Size(93, 19);
      this.boxMask.Name = "boxMask";
      this.boxMask.ReadOnly = false;
      // 
      // boxIP
      // 
      this.boxIP.AllowInternalTab = false;
      this.boxIP.AutoHeight = true;
      this.boxIP.BackColor = System.Drawing.Color.White;
      this.boxIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.boxIP.Cursor = System.Windows.Forms.Cursors.IBeam;
      resources.ApplyResources(this.boxIP, "boxIP");
      this.boxIP.MinimumSize = new System.Drawing.Size(93, 19);
      this.boxIP.Name = "boxIP";
      this.boxIP.ReadOnly = false;
      // 
      // lblPCSubnet
      // 
      resources.ApplyResources(this.lblPCSubnet, "lblPCSubnet");
      this.lblPCSubnet.Name = "lblPCSubnet";
      // 
      // lblPCIP
      // 
      resources.ApplyResources(this.lblPCIP, "lblPCIP");
      this.lblPCIP.Name = "lblPCIP";
      // 
      // UC_IPBox
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.boxMask);
      this.Controls.Add(this.boxIP);
      this.Controls.Add(this.lblPCSubnet);
      this.Controls.Add(this.lblPCIP);
      this.Name = "UC_IPBox";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private CC_AddressBox boxMask;
    private CC_AddressBox boxIP;
    private CC_lbl lblPCSubnet;
    private CC_lbl lblPCIP;
  }
}
