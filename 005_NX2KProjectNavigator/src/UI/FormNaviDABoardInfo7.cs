/*
 * A navigation page for editing one DA output channel's value, shown next to its unit label. The
 * keyboard lets in only digits, one point and one minus sign. OK stores the value only when the
 * text parses as a double.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// DA出力ボードユーザー情報ナビゲーションウィンドウクラスです。
    /// </summary>
    public partial class FormNaviDABoardInfo7 : FormNavi
    {
        private double m_emgVal;

        /// <summary>
        /// DA出力ボードユーザー情報ナビゲーションウィンドウのコンストラクタです。
        /// </summary>
        public FormNaviDABoardInfo7(int unitID, int boardID, int ch, double emgVal, string unit)
        {
            InitializeComponent();
            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            this.label1.Text = this.label1.Text.Replace("CH1", "CH" + ch.ToString());
            this.label_unit.Text = unit;
            m_emgVal = emgVal;
            // Both this ToString and the TryParse on OK use the current culture.
            this.textBox_emgVal.Text = emgVal.ToString();
        }

        #region プロパティー
        public double EmgVal
        {
            get
            {
                return m_emgVal;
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
            double dVal;
            // If the text doesn't parse, for example "-" alone or "1-2", nothing is stored and the
            // result stays as it was.
            if (double.TryParse(this.textBox_emgVal.Text, out dVal)) {
                // A change is judged by exact double equality, so typing "1.50" for a stored 1.5
                // doesn't count as a change.
                if (m_emgVal != dVal) {
                    m_modified = true;
                }
                m_emgVal = dVal;
                m_result = 1;
            }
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

        /// <summary>
        /// データテキストの入力文字制限対応
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_emgVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The filter looks only at whether the text already holds a point or a minus, not at
            // the caret position, so "1-2" can be typed and is left to TryParse. Backspace passes,
            // and every other key is swallowed.
            if ((e.KeyChar < '0' || e.KeyChar > '9')) {
                if (e.KeyChar != '.' || this.textBox_emgVal.Text.IndexOf('.') >= 0) {
                    if (e.KeyChar != '-' || this.textBox_emgVal.Text.IndexOf('-') >= 0) {
                        if (e.KeyChar == (int)System.Windows.Forms.Keys.Back) {
                            return;
                        }
                        e.Handled = true;
                    }
                }
            }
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
