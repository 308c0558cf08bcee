/*
 * A monitor-value label with a fixed font, a single border, a near-white background, black text, a
 * 100x20 size and right alignment. The empty Font setter keeps the font from changing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// モニタ値表示用Label（枠付き、右寄せ）
    /// </summary>
    public class CC_lblMonitor : Label
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CC_lblMonitor()
        {
            base.Font = UISettings.FONT_M;
            this.BackColor = Color.FromArgb(255, 250, 250);
            this.ForeColor = Color.Black;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Margin = new Padding(0);
            this.Size = new Size(100, 20);
            this.TextAlign = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// フォント
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override Font Font
        {
            get { return base.Font; }
            // Any font assigned is dropped; the getter returns the font set in the constructor.
            set { }
        }
    }
}
