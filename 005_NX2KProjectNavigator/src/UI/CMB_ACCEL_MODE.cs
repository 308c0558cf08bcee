/*
 * Declares an internal enum with two members: LINER is 0 and S is 1.
 */
using System.Windows.Forms;

using NX2K_Project_Navigator.Const;
using WeifenLuo.WinFormsUI.Docking;


namespace NX2K_Project_Navigator.UI
{
    enum CMB_ACCEL_MODE
    {
        LINER,
        S
    }
}
