/*
 * Displays a version dialog. The constructor puts the application version in a label, then builds
 * a tree with one node per unit showing its firmware and CPLD versions, and eight child nodes per
 * unit for its boards. The save button writes the label followed by the tree's node texts to a
 * text file the user picks, so the file mirrors what the tree displays. m_unitInfo is set once in
 * the constructor and read by every text builder.
 */
using System;
using System.Windows.Forms;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.UI
{
    public partial class Frm_VersionInfo : Form
    {
        private static class Msg
        {
            public const string ユニットID = "ユニットID";
            public const string ボード = "ボード";
            public const string ボードID = "ボードID";
            public const string テキストファイルすべてのファイル = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
            public const string バージョン情報の保存先を選択して下さい = "バージョン情報の保存先を選択して下さい";
            public const string バージョン情報を保存しました = "バージョン情報を保存しました。";
        }

        /// <summary>
        /// If null or empty, showVersionTree leaves the tree empty and the saved file holds only
        /// the application version line.
        /// </summary>
        private UnitInfo[] m_unitInfo = null;

        public Frm_VersionInfo(UnitInfo[] ui)
        {
            this.InitializeComponent();
            label2.Text = "Application : Ver " + ApplicationInfo.App.Major + "." + ApplicationInfo.App.Minor + "." + ApplicationInfo.App.Build + "." + ApplicationInfo.App.Revision;
            m_unitInfo = ui;
            showVersionTree();
        }

        /// <summary>
        /// Unit nodes are added in order, so Nodes[unitNo - 1] is always the node just added; the
        /// board loop runs a fixed 1 to 8, so each unit's BoardInfo needs at least eight entries or
        /// getBoardNodeText throws.
        /// </summary>
        private void showVersionTree()
        {
            m_hwtv.Nodes.Clear();
            if ((m_unitInfo != null) && (m_unitInfo.Length > 0))
            {
                for (int unitNo = 1; unitNo <= m_unitInfo.Length; unitNo++)
                {
                    m_hwtv.Nodes.Add(getUnitNodeText(unitNo));
                    for (int boardNo = 1; boardNo <= 8; boardNo++)
                    {
                        m_hwtv.Nodes[unitNo - 1].Nodes.Add(getBoardNodeText(unitNo, boardNo));
                    }
                }
                m_hwtv.ExpandAll();
            }
        }

        private string getUnitNodeText(int unitNo)
        {
            UnitInfo ui = m_unitInfo[unitNo - 1];
            string fv, cv;

            fv = ui.FirmVer.ToString("X4");
            cv = ui.CpldVer.ToString("X4");

            fv = fv.Insert(3, ".");
            fv = fv.Insert(2, ".");
            fv = fv.Insert(1, ".");

            cv = cv.Insert(3, ".");
            cv = cv.Insert(2, ".");
            cv = cv.Insert(1, ".");

            // D2 pads the unit ID to two digits, e.g. 3 becomes "03".
            return ("[" + Msg.ユニットID + ui.UnitID.ToString("D2") + "] : [Firm Ver " + fv + "][CPLD Ver " + cv + "]");
        }

        private string getBoardNodeText(int unitNo, int boardNo)
        {
            BoardInfo bi = m_unitInfo[unitNo - 1].BoardInfo[boardNo - 1];
            string temp = bi.FPGAVer.ToString("X4");
            string strBoard = bi.BoardType.ToString() + Msg.ボード;

            // A NONE board shows only "--", without a type or version.
            if (bi.BoardType != BoardInfo.BOARD_Type.NONE)
            {
                temp = temp.Insert(3, ".");
                temp = temp.Insert(2, ".");
                temp = temp.Insert(1, ".");
                return ("[" + Msg.ボードID + boardNo + "] : " + strBoard + " (Ver " + temp + ")");
            }
            else
            {
                return ("[" + Msg.ボードID + boardNo + "] : --");
            }
        }

        /// <summary>
        /// Cancelling returns without writing; the confirmation appears only after Write returns,
        /// and any exception from building the text or writing skips it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string txt;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "Version.txt";
            sfd.InitialDirectory = @"";
            sfd.Filter = Msg.テキストファイルすべてのファイル;
            sfd.Title = Msg.バージョン情報の保存先を選択して下さい;
            sfd.OverwritePrompt = true;

            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return; 
            }

            try
            {
                txt = makeViersionFileText();
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(sfd.FileName))
                {
                    writer.Write(txt);
                    MessageBox.Show(Msg.バージョン情報を保存しました);
                }
            }
            catch
            {
                //致命的ではないので、無視
            }
        }

        /// <summary>
        /// Text is read back from the tree rather than m_unitInfo, with units on new lines and
        /// boards on tab-indented lines beneath them.
        /// </summary>
        private string makeViersionFileText()
        {
            string buf = label2.Text;
            if (m_unitInfo != null)
            {
                for (int i = 0; i < m_hwtv.Nodes.Count; i++)
                {
                    buf += "\n" + m_hwtv.Nodes[i].Text;
                    for (int j = 0; j < m_hwtv.Nodes[i].Nodes.Count; j++)
                    {
                        buf += "\n\t" + m_hwtv.Nodes[i].Nodes[j].Text;
                    }
                }
            }
            return buf;
        }
    }
}
