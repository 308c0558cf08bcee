/*
 * Shows an IP address and a subnet mask in two address boxes and exposes them as byte arrays or as
 * one IPConfig. Every getter and setter copies arrays and configs, so callers never share storage
 * with the control or with m_config.
 */
using System;
using System.Windows.Forms;

using NX_Fit_Lib.Network;

namespace NX2K_Project_Navigator.UI {
  public partial class UC_IPBox : UserControl {
    public IPConfig Config {
      get {
        // The boxes hold the live values, so they are copied into m_config before cloning; other
        // fields such as Port keep whatever Config last set.
        this.m_config.IPAdrsAsByteArray = this.IPAddress;
        this.m_config.Mask = this.Mask;
        return (IPConfig) this.m_config.Clone();
      }
      set {
        this.m_config = (IPConfig) value.Clone();
        this.IPAddress = this.m_config.IPAdrsAsByteArray;
        this.Mask = this.m_config.Mask;
      }
    }

    public Byte[] IPAddress {
      get { return (Byte[]) this.boxIP.GetAddressBytes().Clone(); }
      set {
        this.m_config.IPAdrsAsByteArray = (Byte[]) value.Clone();
        this.boxIP.SetAddressBytes((Byte[]) value.Clone());
      }
    }
    public Byte[] Mask {
      get { return (Byte[]) this.boxMask.GetAddressBytes().Clone(); }
      set {
        this.m_config.Mask = (Byte[]) value.Clone();
        this.boxMask.SetAddressBytes((Byte[]) value.Clone());
      }
    }

    private IPConfig m_config = new IPConfig();

    #region Lifecycle

    public UC_IPBox() {
      InitializeComponent();
    }

    #endregion
  }
}
