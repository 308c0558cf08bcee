/*
 * Moves a digital IO board's settings between the board's properties and this form. The settings
 * are the port name and comment, the input filter setting, and, for each of 16 bits, the input
 * name, output name and emergency-stop output. Controls inside the input and output panels are
 * found by name, with a 1-based suffix, while property keys use a 0-based two-digit bit number.
 * saveBoardConf writes the same keys that setBoardConf reads. ResettingBitNo renumbers the bit
 * labels of both panels for a given IO card count and keeps the modified flag as it was when it
 * started false.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
	public partial class DW_Board_IO : DW_Board_Base
	{
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="board"></param>
        public DW_Board_IO(BoardInformation.IOBoard board)
		{
			// The board argument is not stored here.
			InitializeComponent();
        }

        /// <summary>
        /// プロパティ名
        /// </summary>
        private static class Msg
        {
            /// <summary>
            /// フィルタ使用
            /// </summary>
            public const string フィルタ使用                    = "フィルタ使用";
            /// <summary>
            /// フィルタ値
            /// </summary>
            public const string フィルタ値                      = "フィルタ値";
            /// <summary>
            /// 非常停止時出力
            /// </summary>
            public const string 非常停止時出力                  = "非常停止時出力";
        }


        /// <summary>
        /// 立ち上げ時のBit与直し
        /// </summary>
        /// <param name="IOBrdCntNo">IOカード数</param>
        public void ResettingBitNo(int IOBrdCntNo)
        {
            // 未変更の場合
            if (!IsModified)
            {
                // Renumbering is a setup step, so on an unmodified form the flag that InitBITNo
                // may raise is cleared again afterwards.
                this.ucINPUT.InitBITNo(IOBrdCntNo);
                this.ucOutput.InitBITNo(IOBrdCntNo);
                // 初期化の採番操作で変更フラグが変更になるのはおかしいのでここで戻しておく
                IsModified = false;
                return;
            }
            // The form is already modified here, so the renumbering runs and the flag stays set.
            this.ucINPUT.InitBITNo(IOBrdCntNo);
            this.ucOutput.InitBITNo(IOBrdCntNo);
        }

        /// <summary>
        /// ボード基本設定情報の設定
        /// </summary>
        protected override void setBoardConf()
        {
            // Values are cast directly to string; a null property yields an empty text box.
            txtPortName.Text = (string)m_board.GetProperty("portName");
            txtPortComment.Text = (string)m_board.GetProperty("portComment");

            // フィルタ使用
            if ((bool)m_board.GetProperty(Msg.フィルタ使用))
                ucINPUT.radUseFilter.Checked = true;
            else
            {
                // Only the off branch touches Enabled; the on branch leaves the filter box's
                // Enabled state as it already is.
                ucINPUT.radNotUseFilter.Checked = true;
                ucINPUT.txtFilterValue.Enabled = false;
            }
            // The filter value is loaded whether or not the filter is in use, so it is kept for
            // when the filter is switched back on.
            ucINPUT.txtFilterValue.Text = (string)m_board.GetProperty(Msg.フィルタ値);

            // Control names are 1-based and property keys 0-based: i = 0 pairs txtBitName1 with
            // in_bit00Name, and i = 15 pairs txtBitName16 with in_bit15Name.
            for (int i = 0; i < 16; i++)
            {
                // 入力ビット名
                System.Windows.Forms.Control[] ctrl = ucINPUT.Controls.Find("txtBitName" + (i + 1).ToString(), true);
                // Find searches nested children; a bit with no matching control is skipped, and
                // only the first match is used.
                if (0 < ctrl.Length)
                    ((System.Windows.Forms.TextBox)ctrl[0]).Text = (string)m_board.GetProperty("in_bit"
                                                                                                     + i.ToString("D2")
                                                                                                     + "Name");

                // 出力ビット名
                ctrl = ucOutput.Controls.Find("txtBitName" + (i + 1).ToString(), true);
                if (0 < ctrl.Length)
                    ((System.Windows.Forms.TextBox)ctrl[0]).Text = (string)m_board.GetProperty("out_bit"
                                                                                                     + i.ToString("D2")
                                                                                                     + "Name");
                // 出力ビット名、非常停止値
                {
                    // For i = 5 the key is "out_bit05" followed by the 非常停止時出力 constant. The
                    // stored text goes through GetDispString_StopValue before it reaches the
                    // combo.
                    string sValue = GetDispString_StopValue((string)m_board.GetProperty("out_bit"
                                                                                          + i.ToString("D2")
                                                                                          + Msg.非常停止時出力));
                    ctrl = ucOutput.Controls.Find("txtStopValue" + (i + 1).ToString(), true);
                    // The stop-value control is cast to ComboBox, while the name controls are cast
                    // to TextBox.
                    if (0 < ctrl.Length)
                        ((ComboBox)ctrl[0]).Text = sValue;
                }
            }
        }
        /// <summary>
        /// Same mapping as the parameterless overload but reads from the given board; keep the two
        /// in step.
        /// </summary>
        protected override void setBoardConf(BoardInformation.ExtensionBoard brd)
        {
            txtPortName.Text = (string)brd.GetProperty("portName");
            txtPortComment.Text = (string)brd.GetProperty("portComment");

            // フィルタ使用
            if ((bool)brd.GetProperty(Msg.フィルタ使用))
                ucINPUT.radUseFilter.Checked = true;
            else
            {
                ucINPUT.radNotUseFilter.Checked = true;
                ucINPUT.txtFilterValue.Enabled = false;
            }
            ucINPUT.txtFilterValue.Text = (string)brd.GetProperty(Msg.フィルタ値);

            for (int i = 0; i < 16; i++)
            {
                // 入力ビット名
                System.Windows.Forms.Control[] ctrl = ucINPUT.Controls.Find("txtBitName" + (i + 1).ToString(), true);
                if (0 < ctrl.Length)
                    ((System.Windows.Forms.TextBox)ctrl[0]).Text = (string)brd.GetProperty("in_bit"
                                                                                                     + i.ToString("D2")
                                                                                                     + "Name");

                // 出力ビット名
                ctrl = ucOutput.Controls.Find("txtBitName" + (i + 1).ToString(), true);
                if (0 < ctrl.Length)
                    ((System.Windows.Forms.TextBox)ctrl[0]).Text = (string)brd.GetProperty("out_bit"
                                                                                                     + i.ToString("D2")
                                                                                                     + "Name");
                // 出力ビット名、非常停止値
                {
                    string sValue = GetDispString_StopValue((string)brd.GetProperty("out_bit"
                                                                                          + i.ToString("D2")
                                                                                          + Msg.非常停止時出力));
                    ctrl = ucOutput.Controls.Find("txtStopValue" + (i + 1).ToString(), true);
                    if (0 < ctrl.Length)
                        ((ComboBox)ctrl[0]).Text = sValue;
                }
            }
        }

        /// <summary>
        /// ボード基本設定情報の保存
        /// </summary>
        protected override bool saveBoardConf()
        {
            // Unlike the AD form, no field is validated here, so the save always succeeds and
            // returns true.
            m_board.SetProperty("portName", this.txtPortName.Text);
            m_board.SetProperty("portComment", this.txtPortComment.Text);

            // フィルタ使用
            if (ucINPUT.radUseFilter.Checked)
                m_board.SetProperty(Msg.フィルタ使用, true);
            else
                m_board.SetProperty(Msg.フィルタ使用, false);
            // The filter value text is saved even when the filter is turned off.
            m_board.SetProperty(Msg.フィルタ値, ucINPUT.txtFilterValue.Text);

            // Uses the same index-to-key mapping as setBoardConf, so a bit whose control is
            // missing is neither loaded nor saved.
            for (int i = 0; i < 16; i++)
            {
                // 入力ビット名
                System.Windows.Forms.Control[] ctrl = ucINPUT.Controls.Find("txtBitName" + (i + 1).ToString(), true);
                if (0 < ctrl.Length)
                    m_board.SetProperty("in_bit" + i.ToString("D2") +
                                        "Name", ((System.Windows.Forms.TextBox)ctrl[0]).Text);

                // 出力ビット名
                ctrl = ucOutput.Controls.Find("txtBitName" + (i + 1).ToString(), true);
                if (0 < ctrl.Length)
                    m_board.SetProperty("out_bit" + i.ToString("D2") +
                                        "Name", ((System.Windows.Forms.TextBox)ctrl[0]).Text);

                // 出力ビット非常停止値
                {
                    ctrl = ucOutput.Controls.Find("txtStopValue" + (i + 1).ToString(), true);
                    if (0 < ctrl.Length)
                        m_board.SetProperty("out_bit" + i.ToString("D2") +
                                            Msg.非常停止時出力, GetPropertyString_StopValue(((ComboBox)ctrl[0]).Text));
                }
            }

            return true;
        }

        private void uC_Brd_CntrlBtns1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 非常停止値CBの値から非常停止時の出力値を取得
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetPropertyString_StopValue(string str)
        {
            string sRet = "";

            // Both branches return the input text unchanged, "保持" included. A null input falls to
            // default and comes back null.
            switch (str)
            {
                // 保持
                case "保持":
                    sRet = "保持";
                    break;

                // OFF
                default:
                    sRet = str;
                    break;
            }

            return sRet;
        }

        /// <summary>
        /// ボードプロパティから非常停止値CBの値を取得
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetDispString_StopValue(string str)
        {
            string sRet = "";

            // Mirrors GetPropertyString_StopValue, so a stored value shows in the combo as the
            // same text.
            switch (str)
            {
                // 保持
                case "保持":
                    sRet = "保持";
                    break;

                // OFF
                default:
                    sRet = str;
                    break;
            }

            return sRet;
        }
    }
}
