using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
	/// <summary>
	/// Pass-throughs to the private channel name box and resolution box, for DW_Board_CNT.
	/// </summary>
	public partial class UC_Brd_CNT
	{
		public string ChName
		{
			get { return this.uC_Ch1.ChName; }
			set { this.uC_Ch1.ChName = value; }
		}

		public string ChComment
		{
			get { return this.uC_Ch1.ChComment; }
			set { this.uC_Ch1.ChComment = value; }
		}

		public CC_TxtBox_Number Resolution
		{
			get { return this.txtResolution; }
		}
	}
}
