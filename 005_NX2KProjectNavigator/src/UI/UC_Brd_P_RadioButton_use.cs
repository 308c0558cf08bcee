/*
 * Lets a "use" radio button enable or disable a group of other controls, so they are editable only
 * while "use" is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public partial class UC_Brd_P_RadioButton_use : UserControl
    {
        private List<object> _obj_controls = new List<object>();

        public UC_Brd_P_RadioButton_use()
        {
            InitializeComponent();
            value_use.CheckedChanged += new EventHandler(value_use_CheckedChanged);
        }

        private void value_use_CheckedChanged(object sender, EventArgs e)
        {
            Control ctrl;
            foreach (object obj in _obj_controls)
            {
                ctrl = (Control)obj;
                ctrl.Enabled = value_use.Checked;
            }
        }

        public void setEnableGroupCtrls(List<object> objs)
        {
            // Replaces the group without applying the current state. The group changes only on the
            // next toggle, and each item must be a Control or the cast will throw.
            _obj_controls = objs;
        }
    }
}
