/*
 * A Label whose font is fixed: the constructor assigns UISettings.FONT_M through base, and the
 * overridden Font setter drops every later assignment, so the font stays FONT_M.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 共通Label（フォント固定）
    /// </summary>
    public class CC_lbl : Label
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CC_lbl()
        {
            // Only base.Font can set it here, because writing this.Font would be ignored.
            base.Font = UISettings.FONT_M;
            this.Margin = new Padding(0);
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
            // Font stays UISettings.FONT_M whatever is assigned.
            set { }
        }
    }
}
