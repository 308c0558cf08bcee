/*
 * User control holding a single public close button, laid out from resources, with no click
 * handler of its own.
 */
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 閉じるボタン専用部品
    /// </summary>
    public partial class UC_DBG_CntrlBtns : UserControl
    {
        public UC_DBG_CntrlBtns()
        {
            InitializeComponent();
        }
    }
}
