/*
 * Nested delegate types giving FormNaviBase the callback signatures for change and connect
 * notifications, board and progress saving or loading, status checks and project creation.
 */
using System.Windows.Forms;

using NX2K_Project_Navigator.BoardInformation;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.UI
{
    public partial class FormNaviBase : Form
    {
        public delegate void dlgDataChange();

        public delegate void dlgConnect();

        public delegate void dlgSaveBoardConf(NX2K_Project_Navigator.BoardInformation.ExtensionBoard brd);

        public delegate bool dlgEnable();

        /// <summary>
        /// Returns a bool and hands the loaded progress back through the out parameter.
        /// </summary>
        public delegate bool dlgLoadProgress(out NaviProgressData naviPrgData);

        public delegate bool dlgSaveProgress(NaviProgressData naviPrgData);

        public delegate NX_Fit_Lib.Data.UnitInfo[] dlgGetBoardData();

        public delegate bool dlgIsPrjOpen();

        public delegate void dlg_createProject(object sender, createNewProjectEventArgs e);
    }
}
