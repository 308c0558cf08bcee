/*
 * Dialog that asks for axis numbers. In export mode, clicking one axis button picks a single axis
 * and closes the dialog. In import mode, check boxes build a list and OK confirms it. Callers read
 * Result, then ExportAxis or ImportAxises. Result stays Cancel unless OK or an axis button is
 * used, including when the window is closed from its title bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
	/// <summary>
	/// 軸番号選択
	/// </summary>
	public partial class Frm_SelectAxis : Form
	{
		/// <summary>
		/// ダイアログの結果
		/// </summary>
		public DialogResult Result;

		/// <summary>
		/// chk_CheckChanged keeps this list free of duplicates, and the ImportAxises property hands
		/// out this same list instance.
		/// </summary>
		private List<int> inportAxises;		//インポートする軸の一覧
		private int exportAxis;				//エクスポートする軸

		/// <summary>
		/// インポート／エクスポートの区別
		/// </summary>
		public enum Mode { INPORT, EXPORT };

		/// <summary>
		/// メッセージ一覧
		/// </summary>
		private static class Msg
		{
			public const string エクスポートする軸を選択してください
				= "エクスポートする軸を選択してください。";
			public const string インポートする軸を選択してください
				= "インポートする軸を選択してください。";
		}
		#region プロパティ

		/// <summary>
		/// インポートする軸
		/// </summary>
		public List<int> ImportAxises
		{
			get { return inportAxises; }
		}

		/// <summary>
		/// エクスポートする軸
		/// </summary>
		public int ExportAxis
		{
			get { return exportAxis; }
		}

		#endregion
			
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mode">インポートかエクスポートか</param>
		public Frm_SelectAxis(Mode mode)
		{
			InitializeComponent();

			Result = DialogResult.Cancel;
			inportAxises = new List<int>();

			// Export mode hides the check boxes and OK. Import mode hides the axis buttons and
			// keeps OK disabled until a box is checked.
			if (mode == Mode.EXPORT)
			{
				this.chk1.Enabled = false;
				this.chk1.Visible = false;

				this.chk2.Enabled = false;
				this.chk2.Visible=false ;

				this.chk3.Enabled =false;
				this.chk3.Visible=false ;

				this.chk4.Enabled =false;
				this.chk4.Visible = false;

				this.btnOK.Enabled = false;
				this.btnOK.Visible = false;

				this.label1.Text = Msg.エクスポートする軸を選択してください;
			}
			else
			{
				this.btn1.Enabled = false;
				this.btn1.Visible = false;

				this.btn2.Enabled = false;
				this.btn2.Visible = false;

				this.btn3.Enabled = false;
				this.btn3.Visible = false;

				this.btn4.Enabled = false;
				this.btn4.Visible = false;

				this.btnOK.Enabled = false;

				this.label1.Text = Msg.インポートする軸を選択してください;
			}
		}

		/// <summary>
		/// 各軸のボタンが押された場合
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void btn_Click(object sender, EventArgs e)
		{
			Button ComClick = (Button)sender;
			// The axis number is the control name after its three-letter prefix, so "btn3" gives
			// 3. A button renamed away from that pattern makes Convert.ToInt32 throw.
			string tStr = ComClick.Name.Substring(3);
			exportAxis  = Convert.ToInt32(tStr);

			Result = DialogResult.OK;

			Close();
		}

		/// <summary>
		/// チェックボックスの値が変わった場合
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void chk_CheckChanged(object sender, EventArgs e)
		{
			CheckBox tCheck = (CheckBox)sender;

			// Uses the same name parsing as btn_Click, so "chk2" gives 2.
			string tStr = tCheck.Name.Substring(3);
			int val = Convert.ToInt32(tStr);

			if (tCheck.Checked)
			{
				// The IndexOf guards keep each axis in the list at most once.
				if (inportAxises.IndexOf(val) < 0)
					inportAxises.Add(val);
			}
			else
			{
				if (inportAxises.IndexOf(val) >= 0)
					inportAxises.Remove(val);
			}

			// OK is enabled only while at least one axis is checked.
			btnOK.Enabled = (inportAxises.Count!=0)?true:false;

		}

		/// <summary>
		/// OKボタンが押された場合(インポート場合)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			Result = DialogResult.OK;

			Close();
		}

		/// <summary>
		/// キャンセル
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCan_Click(object sender, EventArgs e)
		{
			Result = DialogResult.Cancel;

			Close();
		}
	}
}
