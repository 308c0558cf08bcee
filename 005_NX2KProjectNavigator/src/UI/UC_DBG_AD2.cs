/*
 * Shows eight channel rows, each a caption label beside a value label in a two-column table. It
 * exposes them as two lists so callers can set any channel's name and reading by index.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class UC_DBG_AD2 : UserControl
    {
        private List<Label> inputChNameList;
        private List<Label> inputCHValueList;
        public List<Label> InputCHNameList
        {
            get { return inputChNameList; }
        }
        public List<Label> InputCHValueList
        {
            get { return inputCHValueList; }
        }
        public UC_DBG_AD2()
        {
            InitializeComponent();
            // column widths (DW_DBG_AD2.ChangeCntrlSize widens the first); Mono cannot read them from the resources
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 106));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96));
            // Index 0 is channel 1, which is row 0 of the table. The name list and value list
            // share this indexing, so both stay in this order.
            inputChNameList = new List<Label>() { lblCh1Name, lblCh2Name, lblCh3Name, lblCh4Name, lblCh5Name, lblCh6Name, lblCh7Name, lblCh8Name };
            inputCHValueList = new List<Label>() { lblCh1Value, lblCh2Value, lblCh3Value, lblCh4Value, lblCh5Value, lblCh6Value, lblCh7Value, lblCh8Value };
        }
    }
}
