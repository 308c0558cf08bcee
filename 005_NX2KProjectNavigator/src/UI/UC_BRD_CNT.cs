/*
 * User control for a counter channel's settings. Its constructor fills the multiplication and
 * input-pulse-mode drop-downs from the Msg strings and selects the first entry of each.
 */
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
	#region UC_Brd_CNTクラス

	/// <summary>
	/// 位置決め専用カウンタChUserControl
	/// </summary>
	public partial class UC_Brd_CNT : UserControl
	{
		#region public定数

		/// <summary>
		/// 設定値一覧
		/// </summary>
		public static class Msg
		{
			public const string 逓倍1 = "1逓倍";
			public const string 逓倍2 = "2逓倍";
			public const string 逓倍4 = "4逓倍";

			public const string _2相パルス = "2相パルス";
			public const string パルス_方向 = "パルス/方向";
			public const string CW_CCW = "CW/CCW";
			public const string 単相パルス = "単相パルス";
			public const string _3相パルス = "3相パルス";
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UC_Brd_CNT()
		{
			InitializeComponent();

			// Item positions follow the order of these Add calls, so inserting an entry shifts the
			// index of every later one. Index 0 makes 1逓倍 the default.
			cmbDecreaseScale.Items.Add(Msg.逓倍1);
			cmbDecreaseScale.Items.Add(Msg.逓倍2);
			cmbDecreaseScale.Items.Add(Msg.逓倍4);
			cmbDecreaseScale.SelectedIndex = 0;

			this.cmbInPulseMode.Items.Add(Msg._2相パルス);
			this.cmbInPulseMode.Items.Add(Msg.パルス_方向);
			this.cmbInPulseMode.Items.Add(Msg.CW_CCW);
			this.cmbInPulseMode.Items.Add(Msg.単相パルス);
			this.cmbInPulseMode.Items.Add(Msg._3相パルス);
			this.cmbInPulseMode.SelectedIndex = 0;

			// Limits the resolution to the range 0 through int.MaxValue.
			this.txtResolution.MaxVal = int.MaxValue;
			this.txtResolution.MinVal = 0;
		
		}
		#endregion
	}
	#endregion
}
