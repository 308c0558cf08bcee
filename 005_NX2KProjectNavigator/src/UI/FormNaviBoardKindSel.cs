/*
 * A navigation step that asks which board kind to use for a given unit and board ID. The caller
 * reads m_result: 1 after OK and -1 after return. BoardKindSel then gives the chosen index.
 */
using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.Properties;

namespace NX2K_Project_Navigator.UI
{
    public partial class FormNaviBoardKindSel : FormNavi
    {
        #region select message
        private static class Msg
        {
            public const string ユニットID1 = "ユニットID1";
            public const string ユニットID = "ユニットID";
            public const string 拡張ボードID1 = "拡張ボードID1";
            public const string 拡張ボードID = "拡張ボードID";
        }
        #endregion

        private int m_boardKindSel;

        /// <summary>
        /// Set only by OK, so it stays 0 if the user returns instead.
        /// </summary>
        public int BoardKindSel { get { return m_boardKindSel; } }

        public FormNaviBoardKindSel(int unitID,int boardID,int kind)
        {
            InitializeComponent();
            // kind is the BOARD_KIND value: with nine items, 0 to 8 select indexes 0 to 8, and any
            // other value selects the first item.
            if (0 <= kind && kind < comboBox_kind.Items.Count)
                comboBox_kind.SelectedIndex = kind;
            else
                comboBox_kind.SelectedIndex = 0;
            //message
            label1.Text = label1.Text.Replace(Msg.ユニットID1, Msg.ユニットID + unitID.ToString());
            // The resource label text carries placeholder tokens that are swapped for a prefix
            // plus the number. For example, unit 3 turns "ユニットID1" into "ユニットID3", and board 2
            // does the same for the board token.
            label1.Text = label1.Text.Replace(Msg.拡張ボードID1, Msg.拡張ボードID + boardID.ToString());
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The item index is the BOARD_KIND value.
            m_boardKindSel = comboBox_kind.SelectedIndex;
            m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1;
        }
    }
}
