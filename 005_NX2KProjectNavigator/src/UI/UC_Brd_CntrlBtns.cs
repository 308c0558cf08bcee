/*
 * Builds six buttons in a single non-wrapping row and exposes them as public fields; no click
 * handlers are attached here. The order on screen follows the order of the NewButton calls, not
 * the order of the field declarations, so Close ends up last although its field is declared
 * second.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ボード設定画面の操作ボタン（登録、閉じる、元に戻す、インポート、エクスポート、ヘルプ）。動作は画面側が割り当てる。
    /// </summary>
    public class UC_Brd_CntrlBtns : UserControl
    {
        public Button btnSave;
        public Button btnClose;
        public Button btnReturn;
        public Button btnImport;
        public Button btnExport;
        public Button btnHelp;

        public UC_Brd_CntrlBtns()
        {
            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Fill;
            flp.WrapContents = false;
            btnSave = NewButton("登録", flp);
            btnReturn = NewButton("元に戻す", flp);
            btnImport = NewButton("インポート", flp);
            btnExport = NewButton("エクスポート", flp);
            btnHelp = NewButton("ヘルプ", flp);
            btnClose = NewButton("閉じる", flp);
            this.Controls.Add(flp);
            // Each button is 90 px wide plus the default 3 px button margin on each side, which
            // makes 96 px per button; six of them give 576 px, plus 8 gives a width of 584 px.
            this.Size = new Size(6 * 96 + 8, 36);
        }

        private static Button NewButton(string text, Control parent)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Font = UISettings.FONT_M;
            btn.Size = new Size(90, 28);
            btn.UseVisualStyleBackColor = true;
            parent.Controls.Add(btn);
            return btn;
        }
    }
}
