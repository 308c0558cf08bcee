/*
 * A debug window for an eight-channel analog input board. On Init it relabels each channel from
 * the board's ch1Name to ch8Name properties, then widens the layout to fit the longest label.
 * After that it shows incoming values in the eight value fields. ChangeCntrlSize relies on Init
 * having set the label texts first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;
using Graph;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_DBG_AD2 : DW_DBG_Base
    {
        public DW_DBG_AD2()
        {
            InitializeComponent();
        }

        public override void Init(BoardInformation.ExtensionBoard board, string projectName)
        {
            base.Init(board, projectName);
            m_board = board;
            for (int i = 1; i <= 8; i++)
            {
                // Property names are built as "ch1Name" through "ch8Name", and channel i maps to
                // label i-1.
                String chName = (String)m_board.GetProperty("ch" + i.ToString("D") + "Name");
                // Channels with an empty or null name keep their designer label.
                if (chName != String.Empty && chName != null)
                {
                    uC_DBG_AD2.InputCHNameList[i - 1].Text = chName + " " + Msg.アナログ入力値;
                }
            }
            ChangeCntrlSize();
        }

        protected override void UpdateDisp(String[] values)
        {
            //値が足りない場合は何もしない
            if (values.Length != 8)
            {
                // Any count other than eight, too few or too many, leaves the shown values
                // unchanged.
                return;
            }
            for (int i = 0; i < 8; i++)
            {
                uC_DBG_AD2.InputCHValueList[i].Text = values[i];
            }
        }

        /// <summary>
        /// チャネル名の部分のサイズを文字列に合わせてリサイズ
        /// </summary>
        private void ChangeCntrlSize()
        {
            List<float> sizes = new List<float>();
            foreach (Label label in uC_DBG_AD2.InputCHNameList)
            {
                sizes.Add(StringSize.GetStringWidth(label.Text));
            }
            // Both widths are truncated to int. For example, a widest label of 130.7 against a
            // column of 100 gives sub 30. The column then becomes 130, the table, group box, user
            // control and form each grow by 30, and the buttons move right by 30. A sub of zero or
            // less changes nothing, so the layout only ever grows.
            int sub = (int)sizes.Max() - (int)uC_DBG_AD2.tableLayoutPanel2.ColumnStyles[0].Width;
            if (sub > 0)
            {
                uC_DBG_AD2.tableLayoutPanel2.ColumnStyles[0].Width = (int)sizes.Max();
                uC_DBG_AD2.tableLayoutPanel2.Size = 
                    new System.Drawing.Size(uC_DBG_AD2.tableLayoutPanel2.Size.Width + sub, uC_DBG_AD2.tableLayoutPanel2.Size.Height);
                uC_DBG_AD2.groupBox1.Size = new System.Drawing.Size(uC_DBG_AD2.groupBox1.Size.Width + sub, uC_DBG_AD2.groupBox1.Size.Height);
                uC_DBG_AD2.Size = new System.Drawing.Size(uC_DBG_AD2.Size.Width + sub, uC_DBG_AD2.Size.Height);
                uC_DBG_CntrlBtns1.Location = new System.Drawing.Point(uC_DBG_CntrlBtns1.Location.X + sub, uC_DBG_CntrlBtns1.Location.Y);
                this.Size = new System.Drawing.Size(this.Size.Width + sub, this.Size.Height);
            }
        }

        private static class Msg
        {
            public const string アナログ入力値 = "アナログ入力値";
        }
    }
}
