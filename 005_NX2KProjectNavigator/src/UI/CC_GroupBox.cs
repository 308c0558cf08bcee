/*
 * Group box that always uses the shared medium UI font: the constructor sets it, and the Font
 * property is hidden from the designer and editor and ignores any value assigned to it.
 */
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>	
    /// グループボックスクラス	
    /// </summary>
    public class CC_GroupBox : System.Windows.Forms.GroupBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CC_GroupBox():base()
        {
            // フォントの設定
            base.Font = UISettings.FONT_M;
        }


        /// <summary>
        /// フォント
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            // The empty setter discards assignments, so fonts set by the designer or by callers
            // never replace the one set in the constructor.
            set { }
        }
    }
}
