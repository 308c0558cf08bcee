/*
 * Placeholder board shown as "--" that contributes no lines to the editor output.
 */
using System;
using System.Collections.Generic;
using NX_Fit_Lib.Data;
using WeifenLuo.WinFormsUI.Docking;

namespace NX2K_Project_Navigator.BoardInformation
{
    [Serializable]
    internal class NullBoard : ExtensionBoard
    {
        public NullBoard()
        {
            this.boardTypeName = "--";
        }

        /// <summary>
        /// Returns a new empty list whatever id is passed.
        /// </summary>
        public override List<string> OutputBoardInfoForEditor(int id)
        {
            List<string> rtn = new List<string>();

            return rtn;
        }
    }
}
