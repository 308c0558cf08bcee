/*
 * Input board control with 16 bit rows of editable names and a filter option. InitBITNo numbers
 * the rows for a given board, and the radio buttons decide whether the filter value box is
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>入力UCを表します。</summary>
    public partial class UC_Brd_IO_I : System.Windows.Forms.UserControl
    {
        #region サブクラス

        static class Msg
        {
            public const string ビット = "ビット";
        }

        #endregion


        #region public
        public UC_Brd_IO_I()
        {
            this.InitializeComponent();
            // Only this button is watched. Checking radUseFilter unchecks it in their shared
            // panel, which also raises this event.
            this.radNotUseFilter.CheckedChanged += new EventHandler(this.radNotUseFilter_CheckedChanged);
        }

        public void InitBITNo(int BoardID)
        {
            List<Label> enums = new List<Label>
            {
                lblBit1, lblBit2, lblBit3, lblBit4, lblBit5, lblBit6, lblBit7, lblBit8, lblBit9, lblBit10, lblBit11, lblBit12, lblBit13, lblBit14, lblBit15, lblBit16,
            };
            int i = 1;
            foreach (Label e in enums)
            {
                // Board N covers bits (N-1)*16+1 to N*16, shown as four digits; for example, board
                // 2 labels bits 0017 through 0032.
                e.Text = Msg.ビット + ((BoardID - 1) * 16 + i).ToString("D4");
                ++i;
            }
        }
        #endregion

        #region イベント
        private void radNotUseFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radNotUseFilter.Checked)
            {
                this.txtFilterValue.Enabled = false;
            }
            else
            {
                this.txtFilterValue.Enabled = true;
            }
        }

        #endregion


    }
}
