/*
 * A navigation page where the user edits the unit string of one DA output channel. OK stores the
 * text box value, records whether it changed and sets the result to 1. Return sets -1 and leaves
 * Unit at the value passed in.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// DA出力ボードユーザー情報ナビゲーションウィンドウクラスです。
    /// </summary>
    public partial class FormNaviDABoardInfo4 : FormNavi
    {
        private string m_unit;

        /// <summary>
        /// DA出力ボードユーザー情報ナビゲーションウィンドウのコンストラクタです。
        /// </summary>
        public FormNaviDABoardInfo4(int unitID, int boardID, int ch, string unit)
        {
            InitializeComponent();
            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            // Only "CH1" in the designer text is replaced, so a label text without it stays as
            // designed.
            this.label1.Text = this.label1.Text.Replace("CH1", "CH" + ch.ToString());
            m_unit = unit;
            this.textBox_unit.Text = unit;
        }

        #region プロパティー
        public string Unit
        {
            get
            {
                return m_unit;
            }
        }

        #endregion

        #region イベント
        /// <summary>
        /// [OK]ボタンのクリック対応
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (m_unit != this.textBox_unit.Text) {
                m_modified = true;
            }
            m_unit = this.textBox_unit.Text;
            m_result = 1;
        }

        /// <summary>
        /// [離脱]ボタンのクリック対応
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1;
        }
        #endregion

        private static class Msg
        {
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__後 = "";
        }
    }
}
