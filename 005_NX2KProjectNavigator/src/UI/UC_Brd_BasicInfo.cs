/*
 * Shows one line of text that fills a fixed 758 × 29 control. SetBreadList replaces that text with
 * the project name, the unit ID and the board ID joined by " > ", followed by the board type name
 * in brackets.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ボード設定・モニタ画面の上部に、プロジェクト名＞ユニット＞ボードの位置（パンくずリスト）を表示する。
    /// </summary>
    public class UC_Brd_BasicInfo : UserControl
    {
        private CC_lblCaption lblBread;

        public UC_Brd_BasicInfo()
        {
            this.Size = new Size(758, 29);
            lblBread = new CC_lblCaption();
            lblBread.Dock = DockStyle.Fill;
            lblBread.Padding = new Padding(6, 0, 0, 0);
            this.Controls.Add(lblBread);
        }

        /// <summary>
        /// 表示するボードの位置を設定する。例 "Project1 > ユニットID01 > ボードID2 [IO]"
        /// </summary>
        public void SetBreadList(string projectName, int unitID, int boardID, string boardTypeName)
        {
            // D2 pads the unit ID to two digits, so unit 1 gives "ユニットID01", but the board ID is
            // not padded, so board 2 stays "ボードID2".
            lblBread.Text = projectName + " > ユニットID" + unitID.ToString("D2")
                          + " > ボードID" + boardID.ToString() + " [" + boardTypeName + "]";
        }
    }
}
