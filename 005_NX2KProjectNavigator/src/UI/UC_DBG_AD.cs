using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class UC_DBG_AD : UserControl
    {
        /// <summary>
        /// All layout, colours and captions come from the designer resources, but for the column widths
        /// (DW_DBG_AD.ChangeCntrlSize widens the first), which Mono cannot read from them.
        /// </summary>
        public UC_DBG_AD()
        {
            InitializeComponent();
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 106));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96));
        }
    }
}
