/*
 * Dialog that shows which unit, board and axis is being edited and lets the user pick a plus or
 * minus direction for that axis. The constructor builds the label texts from the Msg pieces and
 * checks the radio button matching dir. OK copies the choice into m_dir, exposed as Dir, and sets
 * m_result to 1; Return sets m_result to -1 and leaves m_dir as it was passed in.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// P1ボード（軸数18.とりあえずDSC用）の詳細情報を編集するためのフォーム
    /// </summary>
    public partial class FormNaviP1BoardInfo18 : FormNavi
    {
        private static class Msg
        {
            /// <summary>
            /// ユニットID
            /// </summary>
            public const string ユニットID__拡張ボードID__前 = "ユニットID";

            /// <summary>
            /// 　拡張ボードID
            /// </summary>
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";

            public const string ユニットID__拡張ボードID__後 = "";

            /// <summary>
            /// P
            /// </summary>
            public const string P__ボード__軸制御の設定を行います前 = "P";

            /// <summary>
            /// ボード(
            /// </summary>
            public const string P__ボード__軸制御の設定を行います中 = "ボード(";

            /// <summary>
            /// 軸制御)の設定を行います。
            /// </summary>
            public const string P__ボード__軸制御の設定を行います後 = "軸制御)の設定を行います。";

            /// <summary>
            /// 軸1
            /// </summary>
            public const string 軸1 = "軸1";

            /// <summary>
            /// システム上の、軸
            /// </summary>
            public const string 軸 = "軸";
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="boardID">拡張ボードID</param>
        /// <param name="axisNo">軸No.</param>
        /// <param name="axisNum">軸数</param>
        /// <param name="dir">true:プラス方向、false:マイナス方向</param>
        public FormNaviP1BoardInfo18(int unitID, int boardID, int axisNo, int axisNum, Boolean dir)
        {
            // Must run first: it creates the labels and radio buttons used below and loads
            // label1's resource text that the Replace edits. Example: axisNum 18 gives label2
            // "P18ボード(18軸制御)の設定を行います。", and "軸1" in label1 becomes "軸5" for axisNo 5, or plain "軸"
            // when axisNum is 1.
            InitializeComponent();

            // ユニットID、拡張ボードIDを表示
            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;

            // 軸数の設定を表示
            this.label2.Text = Msg.P__ボード__軸制御の設定を行います前 + axisNum.ToString() + Msg.P__ボード__軸制御の設定を行います中 + axisNum.ToString() + Msg.P__ボード__軸制御の設定を行います後;

            // 軸の表示
            this.label1.Text = this.label1.Text.Replace(Msg.軸1, (axisNum == 1 ? Msg.軸 : Msg.軸 + axisNo.ToString()));

            // 方向 true:プラス方向、false:マイナス方向
            m_dir = dir;
            // Checking one radio button clears the other in the same container, so the pair shows
            // the direction passed in.
            if (dir == true) this.radioButton_plus.Checked = true;
            else this.radioButton_minus.Checked = true;
        }

        /// <summary>方向 true:プラス方向、false:マイナス方向</summary>
        public Boolean Dir
        {
            get { return m_dir; }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // m_modified is set only when the chosen direction differs from the stored one and is
            // never cleared here.
            if (this.m_dir != this.radioButton_plus.Checked) m_modified = true;
            if (this.radioButton_plus.Checked) m_dir = true;
            else m_dir = false;
            m_result = 1;
        }

        /// <summary>
        /// 戻るボタンが押された時の処理。結果を保存せずに戻る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_return_Click(object sender, EventArgs e)
        {
            // m_dir is not touched, so Dir still returns the direction given to the constructor or
            // the last one confirmed with OK.
            m_result = -1;
        }

        /// <summary>方向 true:プラス方向、false:マイナス方向</summary>
        Boolean m_dir;
    }
}
