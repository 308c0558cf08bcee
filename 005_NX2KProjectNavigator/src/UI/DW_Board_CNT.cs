/*
 * A settings window for a four-channel counter board. The constructor builds one tab per channel
 * holding a UC_Brd_CNT, places the tabs under the basic-info panel, and pushes the control buttons
 * and window size out to fit. setBoardConf copies each channel's board properties into its
 * controls, and saveBoardConf writes the same keys back to m_board. The keys are "ch1".."ch4"
 * followed by a name or a CounterBoard.Msg text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 位置決め専用カウンタボード（4ch）の設定ウィンドウ。チャンネルごとのタブに UC_Brd_CNT を置く。
    /// </summary>
    public class DW_Board_CNT : DW_Board_Base
    {
        /// <summary>
        /// CH_NUM sets the number of tabs, the size of the control array and the length of every
        /// loop below.
        /// </summary>
        private const int CH_NUM = 4;
        private TabControl tabCh;
        private UC_Brd_CNT[] ucCh = new UC_Brd_CNT[CH_NUM];

        /// <summary>
        /// The board argument is not used here; Init hands the board to the base class, as in
        /// DW_Board_DA.
        /// </summary>
        public DW_Board_CNT(CounterBoard board)
        {
            this.SuspendLayout();
            tabCh = new TabControl();
            for (int i = 0; i < CH_NUM; i++)
            {
                TabPage page = new TabPage("CH" + (i + 1).ToString());
                ucCh[i] = new UC_Brd_CNT();
                ucCh[i].Name = "ucCh" + (i + 1).ToString();
                ucCh[i].Location = new Point(3, 3);
                page.Controls.Add(ucCh[i]);
                page.AutoScroll = true;
                tabCh.TabPages.Add(page);
            }
            // The tabs start 6 px below the basic-info panel and line up with its left edge.
            int top = this.uC_Brd_BasicInfo1.Bottom + 6;
            tabCh.Location = new Point(this.uC_Brd_BasicInfo1.Left, top);
            // The tab size comes from the first channel control plus room for the tab border and
            // header; all four controls are built the same way.
            tabCh.Size = new Size(ucCh[0].Width + 16, ucCh[0].Height + 32);
            this.Controls.Add(tabCh);
            // Math.Max only ever moves the buttons down, so they stay below the tabs and are never
            // lifted above their designed place.
            this.uC_Brd_CntrlBtns1.Top = Math.Max(this.uC_Brd_CntrlBtns1.Top, tabCh.Bottom + 6);
            // The client area only grows, to 12 px right of the tabs and 6 px below the buttons.
            this.ClientSize = new Size(Math.Max(this.ClientSize.Width, tabCh.Right + 12),
                                       Math.Max(this.ClientSize.Height, this.uC_Brd_CntrlBtns1.Bottom + 6));
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This overload fills the controls from the board held in m_board.
        /// </summary>
        protected override void setBoardConf()
        {
            setBoardConf(m_board);
        }

        protected override void setBoardConf(ExtensionBoard brd)
        {
            for (int i = 0; i < CH_NUM; i++)
            {
                // (i + 1).ToString("D") gives "1".."4", so for example the first channel's name is
                // read from "ch1Name".
                string ch = "ch" + (i + 1).ToString("D");
                UC_Brd_CNT uc = ucCh[i];
                // Each cast requires the property to hold that type; the bool casts below also
                // need a non-null value.
                uc.ChName = (string)brd.GetProperty(ch + "Name");
                uc.ChComment = (string)brd.GetProperty(ch + "Comment");
                uc.txtDispUnit.Text = (string)brd.GetProperty(ch + "DispUnit");
                uc.cmbDecreaseScale.Text = (string)brd.GetProperty(ch + CounterBoard.Msg.逓倍設定);
                uc.Resolution.Text = (string)brd.GetProperty(ch + CounterBoard.Msg.分解能);
                // Exactly one of each radio pair is checked: true selects Plus, false selects
                // Minus.
                if ((bool)brd.GetProperty(ch + CounterBoard.Msg.カウント方向))
                    uc.radCountDirectionPlus.Checked = true;
                else
                    uc.radCountDirectionMinus.Checked = true;
                string mode = (string)brd.GetProperty(ch + CounterBoard.Msg.入力インパルスモード);
                // A null or empty mode leaves the combo box as it was instead of clearing it.
                if (!string.IsNullOrEmpty(mode))
                    uc.cmbInPulseMode.Text = mode;
                if ((bool)brd.GetProperty(ch + CounterBoard.Msg.Z相入力論理))
                    uc.radZLogic.value_true.Checked = true;
                else
                    uc.radZLogic.value_false.Checked = true;
                if ((bool)brd.GetProperty(ch + CounterBoard.Msg.Z相カウンタクリア))
                    uc.radZClearEnable.Checked = true;
                else
                    uc.radZClearDisable.Checked = true;
            }
        }

        /// <summary>
        /// Writes every channel back as text, with no range check beyond the number boxes'.
        /// </summary>
        protected override bool saveBoardConf()
        {
            for (int i = 0; i < CH_NUM; i++)
            {
                string ch = "ch" + (i + 1).ToString("D");
                UC_Brd_CNT uc = ucCh[i];
                // The keys match setBoardConf, so saving and reloading gives back the same control
                // states. Each radio pair is stored as one bool taken from its Plus, value_true or
                // Enable button.
                m_board.SetProperty(ch + "Name", uc.ChName);
                m_board.SetProperty(ch + "Comment", uc.ChComment);
                m_board.SetProperty(ch + "DispUnit", uc.txtDispUnit.Text);
                m_board.SetProperty(ch + CounterBoard.Msg.逓倍設定, uc.cmbDecreaseScale.Text);
                m_board.SetProperty(ch + CounterBoard.Msg.分解能, uc.Resolution.Text);
                m_board.SetProperty(ch + CounterBoard.Msg.カウント方向, uc.radCountDirectionPlus.Checked);
                m_board.SetProperty(ch + CounterBoard.Msg.入力インパルスモード, uc.cmbInPulseMode.Text);
                m_board.SetProperty(ch + CounterBoard.Msg.Z相入力論理, uc.radZLogic.value_true.Checked);
                m_board.SetProperty(ch + CounterBoard.Msg.Z相カウンタクリア, uc.radZClearEnable.Checked);
            }
            // The method returns true with nothing that can fail here, so saving is never refused
            // by this window.
            return true;
        }
    }
}
