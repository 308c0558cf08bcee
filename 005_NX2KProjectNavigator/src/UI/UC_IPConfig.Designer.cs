using NX2K_Project_Navigator.UI.CommonControls;

namespace NX2K_Project_Navigator.UI {
  partial class UC_IPConfig {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_IPConfig));
      NX_Fit_Lib.Network.IPConfig ipConfig1 = new NX_Fit_Lib.Network.IPConfig();
      NX_Fit_Lib.Network.IPConfig ipConfig2 = new NX_Fit_Lib.Network.IPConfig();
      this.gbPCIPConfig = new CC_GroupBox();
      this.ucPC_IP = new UC_IPBox();
      this.linkWinNetSettings = new System.Windows.Forms.LinkLabel();
      this.lblWarning = new CC_lbl();
      this.cC_GroupBox2 = new CC_GroupBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucNX2K_NowIPList = new UC_IPBoxList();
      this.ucNX2K_NowIP = new UC_IPBox();
      this.gbPCIPConfig.SuspendLayout();
      this.cC_GroupBox2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbPCIPConfig
      // 
      resources.ApplyResources(this.gbPCIPConfig, "gbPCIPConfig");
      this.gbPCIPConfig.Controls.Add(this.ucPC_IP);
      this.gbPCIPConfig.Controls.Add(this.linkWinNetSettings);
      this.gbPCIPConfig.Controls.Add(this.lblWarning);
      this.gbPCIPConfig.Name = "gbPCIPConfig";
      this.gbPCIPConfig.TabStop = false;
      // 
      // ucPC_IP
      // 
      ipConfig1.IPAdrsAsByteArray = new byte[4];
      ipConfig1.Mask = new byte[4];
      ipConfig1.Port = 8086;
      this.ucPC_IP.Config = ipConfig1;
      this.ucPC_IP.IPAddress = new byte[4];
      resources.ApplyResources(this.ucPC_IP, "ucPC_IP");
      this.ucPC_IP.Mask = new byte[4];
      this.ucPC_IP.Name = "ucPC_IP";
      // 
      // linkWinNetSettings
      // 
      resources.ApplyResources(this.linkWinNetSettings, "linkWinNetSettings");
      this.linkWinNetSettings.Name = "linkWinNetSettings";
      this.linkWinNetSettings.TabStop = true;
      // 
      // lblWarning
      // 
      resources.ApplyResources(this.lblWarning, "lblWarning");
      this.lblWarning.ForeColor = System.Drawing.Color.Red;
      this.lblWarning.Name = "lblWarning";
      // 
      // cC_GroupBox2
      // 
      resources.ApplyResources(this.cC_GroupBox2, "cC_GroupBox2");
      this.cC_GroupBox2.Controls.Add(this.panel1);
      this.cC_GroupBox2.Controls.Add(this.ucNX2K_NowIP);
      this.cC_GroupBox2.Name = "cC_GroupBox2";
      this.cC_GroupBox2.TabStop = false;
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Controls.Add(this.ucNX2K_NowIPList);
      this.panel1.Name = "panel1";
      // 
      // ucNX2K_NowIPList
      // 
      resources.ApplyResources(this.ucNX2K_NowIPList, "ucNX2K_NowIPList");
      this.ucNX2K_NowIPList.Name = "ucNX2K_NowIPList";
      // 
      // ucNX2K_NowIP
      // 
      ipConfig2.IPAdrsAsByteArray = new byte[4];
      ipConfig2.Mask = new byte[4];
      ipConfig2.Port = 8086;
      this.ucNX2K_NowIP.Config = ipConfig2;
      this.ucNX2K_NowIP.IPAddress = new byte[4];
      resources.ApplyResources(this.ucNX2K_NowIP, "ucNX2K_NowIP");
      this.ucNX2K_NowIP.Mask = new byte[4];
      this.ucNX2K_NowIP.Name = "ucNX2K_NowIP";
      // 
      // UC_IPConfig
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbPCIPConfig);
      this.Controls.Add(this.cC_GroupBox2);
      this.Name = "UC_IPConfig";
      this.gbPCIPConfig.ResumeLayout(false);
      this.gbPCIPConfig.PerformLayout();
      this.cC_GroupBox2.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private CC_GroupBox gbPCIPConfig;
    private UC_IPBox ucPC_IP;
    private System.Windows.Forms.LinkLabel linkWinNetSettings;
    private CC_lbl lblWarning;
    private CC_GroupBox cC_GroupBox2;
    private UC_IPBox ucNX2K_NowIP;
    private UC_IPBoxList ucNX2K_NowIPList;
    private System.Windows.Forms.Panel panel1;
  }
}
