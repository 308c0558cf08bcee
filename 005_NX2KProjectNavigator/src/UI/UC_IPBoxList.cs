/*
 * Binds 25 rows of IP address and subnet mask boxes, indexed 0 to 24, to an array of IPConfig
 * values. The constructor maps the designer's numbered boxes into m_IPBox and m_MaskBox, so row i
 * uses boxIP_(i+1) and boxMask_(i+1). Reads rebuild m_config from what the boxes currently show
 * and return copies. Writes store the value in m_config, then push its address and mask bytes into
 * the matching boxes through the IPAddress and Mask setters.
 */
#region Using Directives

using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;

using NX_Fit_Lib.Network;
using NX2K_Project_Navigator.UI.CommonControls;

#endregion

namespace NX2K_Project_Navigator.UI
{
	/// <summary>
	/// IP Setting Input
	/// </summary>
	public partial class UC_IPBoxList : UserControl
	{
		/// <summary>
		/// Maps a row index to its box. It is filled in the constructor, so every index passed to
		/// these methods must be 0 to 24.
		/// </summary>
		CC_AddressBox[] m_IPBox;
		CC_AddressBox[] m_MaskBox;

		NX_Fit_Lib.Network.IPConfig[] m_config;
		/// <summary>
		/// Rebuilds entry index from the two boxes, replacing the cached object. It returns a
		/// clone, so later changes by the caller don't reach m_config.
		/// </summary>
		public NX_Fit_Lib.Network.IPConfig Config(int index)
		{
			m_config[index] = new NX_Fit_Lib.Network.IPConfig();
			m_config[index].IPAdrsAsByteArray = IPAddress(index);
			m_config[index].Mask = Mask(index);
			return (NX_Fit_Lib.Network.IPConfig)m_config[index].Clone();
		}
		public NX_Fit_Lib.Network.IPConfig[] Config()
		{
			for (int i = 0; i < m_config.Length; i++)
			{
				m_config[i] = new NX_Fit_Lib.Network.IPConfig();
				m_config[i].IPAdrsAsByteArray = IPAddress(i);
				m_config[i].Mask = Mask(i);
			}
			// Array.Clone copies only the array, so its entries are the IPConfig objects just
			// stored in m_config.
			return (NX_Fit_Lib.Network.IPConfig[])m_config.Clone();
		}
		public void Config(int index, NX_Fit_Lib.Network.IPConfig value)
		{
			// The stored entry is built from a clone of value, so the caller's object itself is
			// never kept.
			m_config[index] = new NX_Fit_Lib.Network.IPConfig((NX_Fit_Lib.Network.IPConfig)value.Clone());
			IPAddress(index, m_config[index].IPAdrsAsByteArray);
			Mask(index, m_config[index].Mask);
		}
		public void Config(NX_Fit_Lib.Network.IPConfig[] value)
		{
			// Each entry is pushed to box i, so value may hold at most 25 entries; rows past its
			// length keep their current contents.
			for (int i = 0; i < value.Length; i++)
			{
				m_config[i] = new NX_Fit_Lib.Network.IPConfig(value[i]);
				IPAddress(i, m_config[i].IPAdrsAsByteArray);
				Mask(i, m_config[i].Mask);
			}
		}

		public byte[] IPAddress(int index)
		{
			// Cloned so the caller gets its own copy of the bytes.
			return (byte[])m_IPBox[index].GetAddressBytes().Clone();
		}
		public void IPAddress(int index, byte[] value)
		{
			// Updates the cache and the box together. m_config[index] must already exist, which
			// the constructor ensures.
			m_config[index].IPAdrsAsByteArray = (byte[])value.Clone();
			m_IPBox[index].SetAddressBytes((byte[])value.Clone());
		}

		public byte[] Mask(int index)
		{
			return (byte[])m_MaskBox[index].GetAddressBytes().Clone();
		}
		public void Mask(int index, byte[] value)
		{
			m_config[index].Mask = (byte[])value.Clone();
			m_MaskBox[index].SetAddressBytes((byte[])value.Clone());
		}

		public UC_IPBoxList()
        {
            // Runs first because the boxIP and boxMask fields are null until it has created them.
            InitializeComponent();

			m_config = new NX_Fit_Lib.Network.IPConfig[25];
			m_IPBox = new CC_AddressBox[25];
			m_MaskBox = new CC_AddressBox[25];
			for (int i = 0; i < m_IPBox.Length; i++)
			{
				// Every entry gets an IPConfig here, so the IPAddress and Mask setters can assign
				// its fields without hitting null.
				m_config[i] = new NX_Fit_Lib.Network.IPConfig();
				m_IPBox[i] = new CC_AddressBox();
				m_MaskBox[i] = new CC_AddressBox();
			}

			// Position i refers to boxIP_(i+1). For example, index 0 is boxIP_01 in the first
			// table row.
			m_IPBox[0] = boxIP_01;
			m_IPBox[1] = boxIP_02;
			m_IPBox[2] = boxIP_03;
			m_IPBox[3] = boxIP_04;
			m_IPBox[4] = boxIP_05;
			m_IPBox[5] = boxIP_06;
			m_IPBox[6] = boxIP_07;
			m_IPBox[7] = boxIP_08;
			m_IPBox[8] = boxIP_09;
			m_IPBox[9] = boxIP_10;
			m_IPBox[10] = boxIP_11;
			m_IPBox[11] = boxIP_12;
			m_IPBox[12] = boxIP_13;
			m_IPBox[13] = boxIP_14;
			m_IPBox[14] = boxIP_15;
			m_IPBox[15] = boxIP_16;
			m_IPBox[16] = boxIP_17;
			m_IPBox[17] = boxIP_18;
			m_IPBox[18] = boxIP_19;
			m_IPBox[19] = boxIP_20;
			m_IPBox[20] = boxIP_21;
			m_IPBox[21] = boxIP_22;
			m_IPBox[22] = boxIP_23;
			m_IPBox[23] = boxIP_24;
			m_IPBox[24] = boxIP_25;

			m_MaskBox[0] = boxMask_01;
			m_MaskBox[1] = boxMask_02;
			m_MaskBox[2] = boxMask_03;
			m_MaskBox[3] = boxMask_04;
			m_MaskBox[4] = boxMask_05;
			m_MaskBox[5] = boxMask_06;
			m_MaskBox[6] = boxMask_07;
			m_MaskBox[7] = boxMask_08;
			m_MaskBox[8] = boxMask_09;
			m_MaskBox[9] = boxMask_10;
			m_MaskBox[10] = boxMask_11;
			m_MaskBox[11] = boxMask_12;
			m_MaskBox[12] = boxMask_13;
			m_MaskBox[13] = boxMask_14;
			m_MaskBox[14] = boxMask_15;
			m_MaskBox[15] = boxMask_16;
			m_MaskBox[16] = boxMask_17;
			m_MaskBox[17] = boxMask_18;
			m_MaskBox[18] = boxMask_19;
			m_MaskBox[19] = boxMask_20;
			m_MaskBox[20] = boxMask_21;
			m_MaskBox[21] = boxMask_22;
			m_MaskBox[22] = boxMask_23;
			m_MaskBox[23] = boxMask_24;
			m_MaskBox[24] = boxMask_25;
		}
	}
}
