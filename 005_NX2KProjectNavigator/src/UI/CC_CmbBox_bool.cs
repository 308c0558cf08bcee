using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 共通BOOL ComboBox
    /// </summary>
    public class CC_CmbBox_Bool : CC_CmbBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CC_CmbBox_Bool()
        {
            // Starts with an empty list so callers supply every entry.
            this.Items.Clear();
        }
    }
}
