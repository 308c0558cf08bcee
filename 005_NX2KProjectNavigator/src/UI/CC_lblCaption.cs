/*
 * A caption label with a fixed font, a dark background, light text, a 100x20 size and middle-left
 * alignment. The colours can still be changed afterwards, but the empty Font setter and the hiding
 * attributes keep the font fixed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 項目名表示用Label。色は既定値を持ち、デザイナやコードから変更できる（モニタのビット表示などで色を切り替える）。
    /// </summary>
    public class CC_lblCaption : Label
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CC_lblCaption()
        {
            base.Font = UISettings.FONT_M;
            this.BackColor = Color.FromArgb(82, 78, 77);
            this.ForeColor = Color.AliceBlue;
            this.Margin = new Padding(0);
            this.Size = new Size(100, 20);
            this.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// フォント
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override Font Font
        {
            get { return base.Font; }
            // Assignments from code or from the designer are ignored, so the label always keeps
            // the font set in the constructor.
            set { }
        }
    }
}
