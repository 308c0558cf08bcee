using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 共通TextBox
    /// </summary>
    public class CC_TxtBox : TextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CC_TxtBox()
        {
            // Set through base because the Font override below ignores all writes.
            base.Font = UISettings.FONT_M;
            this.Margin = new Padding(0);
            this.BackColor = Color.White;
            // Enter and Leave drive the focus highlight, as in CC_CmbBox.
            this.Enter += new EventHandler(txtBox_Enter);
            this.Leave += new EventHandler(txtBox_Leave);
        }

        /// <summary>
        /// フォント
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override Font Font
        {
            get { return base.Font; }
            //常に固定にするので変更できないようにする
            set { }
        }

        /// <summary>
        /// GotFocusイベント
        /// </summary>
        private void txtBox_Enter(object sender, EventArgs e)
        {
            this.BackColor = Color.Cornsilk;
        }

        /// <summary>
        /// LostFocusイベント
        /// </summary>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }
    }
}
