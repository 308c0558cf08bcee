/*
 * Base dockable tool window: hides its icon and allows floating or docking on all four sides.
 */
using WeifenLuo.WinFormsUI.Docking;

namespace NX2K_Project_Navigator.UI {
  public partial class DW_Base_Tool : DockContent {
    public DW_Base_Tool() {
      InitializeComponent();
      this.ShowIcon = false;
      this.DockAreas = DockAreas.Float | DockAreas.DockLeft |
        DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
    }
  }
}
