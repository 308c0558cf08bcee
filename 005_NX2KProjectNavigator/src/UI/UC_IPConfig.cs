/*
 * Edits the PC's IP settings and a list of NX2K IP settings, and reports whether either differs
 * from a stored baseline. Values live in the child UC_IPBox and UC_IPBoxList controls, while
 * PC_IP_old and NX2K_IP_old hold the baselines. InitConfig and the SetXxxConf methods load both
 * the value and its baseline, and Save, SavePC and SaveNx2k reset the baselines to the current
 * values.
 */
using System;
using System.Windows.Forms;

using NX2K_Project_Navigator.UI;
using NX2K_Project_Navigator.UI.CommonControls;
using NX_Fit_Lib.Network;

namespace NX2K_Project_Navigator.UI {
  public partial class UC_IPConfig : UserControl {
    public IPConfig PC_IP {
      get { return this.ucPC_IP.Config; }
      set { this.ucPC_IP.Config = value; }
    }
    public bool isPC_IPModified {
      // Compares a fresh clone built from the boxes against the baseline, using IPConfig's Equals.
      get { return !this.PC_IP.Equals(this.PC_IP_old); }
    }
    private IPConfig PC_IP_old {
      get;
      set;
    }

    public IPConfig[] NX2K_IP() {
      return (IPConfig[]) this.ucNX2K_NowIPList.Config().Clone();
    }

    public IPConfig NX2K_IP(Int32 index) {
      return (IPConfig) this.ucNX2K_NowIPList.Config(index).Clone();
    }

    public void NX2K_IP(IPConfig value) {
      this.NX2K_IP(0, (IPConfig) value.Clone());
    }

    public void NX2K_IP(Int32 index, IPConfig value) {
      this.ucNX2K_NowIPList.Config(index, (IPConfig) value.Clone());
    }

    public void NX2K_IP(IPConfig[] value) {
      this.ucNX2K_NowIPList.Config((IPConfig[]) value.Clone());
    }

    public Byte[] NX2K_IP_IPAdrs {
      set { this.ucNX2K_NowIP.IPAddress = (Byte[]) value.Clone(); }
    }
    public Byte[] NX2K_IP_Mask {
      set { this.ucNX2K_NowIP.Mask = (Byte[]) value.Clone(); }
    }
    public Boolean isNx2kIPModified {
      get {
        Boolean result = false;
        // Only indices within the baseline's length are compared, so an empty baseline reports no
        // change.
        for (Int32 i = 0; i < this.NX2K_IP_old.Length; i++) {
          if (!(this.NX2K_IP(i).Equals(this.NX2K_IP_old[i]))) {
            result = true;
            break;
          }
        }

        return result;
      }
    }
    private IPConfig[] NX2K_IP_old {
      get;
      set;
    }

    public UC_IPConfig() {
      InitializeComponent();

      // Baselines taken right after InitializeComponent start equal to the designer defaults.
      this.NX2K_IP_old = (IPConfig[]) this.NX2K_IP().Clone();
      this.PC_IP_old = (IPConfig) this.PC_IP.Clone();
    }

    public void InitConfig(PCIPConfig pc, NX2KIPConfig[] nx2k) {
      this.SetPCIPConf(pc);
      this.SetNx2kIPConf(nx2k);
      this.linkWinNetSettings.Click += delegate { System.Diagnostics.Process.Start("ncpa.cpl"); };

      // The label starts hidden here; SetPCIPConf only changes its text.
      this.lblWarning.Visible = false;
    }
    public void SetPCIPConf(PCIPConfig pc) {
      this.PC_IP = pc.Clone();
      this.PC_IP_old = pc.Clone();
      if (pc.IsUseDHCP) {
        this.lblWarning.Text = Msg.選択されたネットワークはDHCPを利用しているためNX2Kとの接続時はインターネットから切断されます;
      }
    }

    public void SetNx2kIPConf(NX2KIPConfig nx2k) {
      this.NX2K_IP(0, (IPConfig) nx2k.Clone());
      // Only entry 0 of the baseline is replaced, so the other entries keep their previous
      // baselines.
      this.NX2K_IP_old[0] = nx2k.Clone();
    }

    public void SetNx2kIPConf(NX2KIPConfig[] nx2k) {
      this.NX2K_IP((IPConfig[]) nx2k.Clone());
      this.NX2K_IP_old = (IPConfig[]) nx2k.Clone();
    }

    public void ResetIPConfig() {
      PCIPConfig pcConf = new PCIPConfig();
      pcConf.Reset();
      this.PC_IP = pcConf;

      // Baselines are not touched, so after a reset the modified flags report any difference from
      // the last loaded or saved values.
      Int32 nx2kCnt = this.ucNX2K_NowIPList.Config().Length;
      for (int i = 0; i < nx2kCnt; i++) {
        NX2KIPConfig nx2kConf = new NX2KIPConfig();
        // Unit IDs are one-based: index 0 gets unit 1, index 2 gets unit 3.
        nx2kConf.UnitID = i + 1;
        nx2kConf.Reset();
        this.NX2K_IP(i, nx2kConf);
      }
    }
    internal void Save() {
      this.SavePC();
      this.SaveNx2k();
    }
    internal void SavePC() {
      // Taking a new baseline makes isPC_IPModified false until the PC values change again.
      this.PC_IP_old = (IPConfig) this.PC_IP.Clone();
    }

    internal void SaveNx2k() {
      this.NX2K_IP_old = (IPConfig[]) this.NX2K_IP().Clone();
    }

    #region vs

    private static class Msg {
      public const String 選択されたネットワークはDHCPを利用しているためNX2Kとの接続時はインターネットから切断されます = "選択されたネットワークはDHCPを利用しているため、NX2Kとの接続時はインターネットから切断されます。";
                                    }
    #endregion
  }
}
