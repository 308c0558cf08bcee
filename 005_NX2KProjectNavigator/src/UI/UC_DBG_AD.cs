using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class UC_DBG_AD : UserControl
    {
        /// <summary>
        /// All layout, colours and captions come from the designer resources.
        /// </summary>
        public UC_DBG_AD()
        {
            InitializeComponent();
        }
    }
}
