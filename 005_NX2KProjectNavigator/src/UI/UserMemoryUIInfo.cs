/*
 * Default layout and address view for the user-memory window. The volatile view starts at 1 and
 * the non-volatile view at 1000001, each showing 10000 addresses. The size is taken, with width
 * and height swapped, from a new DW_UserMemory.
 */
using System.Drawing;
using System.Windows.Forms;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.UI
{
    public class UserMemoryUIInfo : WindowLayoutInfo
    {
        public int VolatileMemoryStartAdrs { get; set; }
        public int VolatileMemoryShowLength { get; set; }
        public int NonVolatileMemoryStartAdrs { get; set; }
        public int NonVolatileMemoryShowLength { get; set; }

        public UserMemoryUIInfo(int NumberOfUnit)
        {
            Init();
        }

        public void Init()
        {
            // These start addresses match the lower bounds set in UserMemoryList.SetNumberOfUnit.
            VolatileMemoryStartAdrs = 1;
            VolatileMemoryShowLength = 10000;
            NonVolatileMemoryStartAdrs = 1000000 + 1;
            NonVolatileMemoryShowLength = 10000;

            this.Height = new DW_UserMemory().Width;    //外観Editor用のUIの幅と高さが入れ替わっているため
            this.Width = new DW_UserMemory().Height;　　//外観Editor用のUIの高さと幅が入れ替わっているため
            this.Location = new System.Drawing.Point(15, 15);
        }
    }
}
