/*
 * Shows and edits the settings of a two-channel board, with each channel shown in a UC_Brd_DA
 * control. setBoardConf() reads values from the inherited m_board, its overload reads the same
 * keys from any given board, and saveBoardConf writes the controls back to m_board. Values are
 * looked up by string key: plain literals for name, comment, display unit, max, min and range, and
 * Msg constants for the two stop settings. Reads and writes must use identical keys, or a saved
 * value will not come back on load.
 */
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.UI;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_Board_DA : DW_Board_Base
    {
        #region message
        /// <summary>
        /// These constants are property keys whose text equals their own name, passed to
        /// GetProperty and SetProperty.
        /// </summary>
        private static class Msg
        {
            public const string ch1非常停止時出力保持有効 = "ch1非常停止時出力保持有効";
            public const string ch1非常停止時出力 = "ch1非常停止時出力";
            public const string ch2非常停止時出力保持有効 = "ch2非常停止時出力保持有効";
            public const string ch2非常停止時出力 = "ch2非常停止時出力";
        }
        #endregion
#region constructor
        public DW_Board_DA(DABoard board)
        {
            // Only the controls are built here; their values are filled by the setBoardConf
            // overrides.
            InitializeComponent();
 
        }
#endregion

#region protected method
        protected override void setBoardConf()
        {
            // The string casts let a null value through, but the bool casts below throw if
            // GetProperty returns null or a non-bool value for a flag key.
            ucCh1.ChName = (string)m_board.GetProperty("ch1Name");
            ucCh1.ChComment = (string)m_board.GetProperty("ch1Comment");
            ucCh1.txtDispUnit.Text = (string)m_board.GetProperty("ch1DispUnit");
            ucCh1.txtMaxScale.Text = (string)m_board.GetProperty("ch1Max");
            ucCh1.txtMinScale.Text = (string)m_board.GetProperty("ch1Min");
            ucCh1.cmbInputRange.Text = (string)m_board.GetProperty("ch1Range");
            // The flag chooses which radio button to check: true checks radStay and false checks
            // radNotStay.
            if ((bool)m_board.GetProperty(Msg.ch1非常停止時出力保持有効))
                ucCh1.radStay.Checked = true;
            else
                ucCh1.radNotStay.Checked = true;
            // The stop value is kept as text, like the scale fields, and is not parsed here.
            ucCh1.txtStopValue.Text = (string)m_board.GetProperty(Msg.ch1非常停止時出力);

            // Channel 2 repeats the channel 1 mapping with the "ch2" keys.
            this.ucCh2.ChName = (string)m_board.GetProperty("ch2Name");
            this.ucCh2.ChComment = (string)m_board.GetProperty("ch2Comment");
            this.ucCh2.txtDispUnit.Text = (string)m_board.GetProperty("ch2DispUnit");
            this.ucCh2.txtMaxScale.Text = (string)m_board.GetProperty("ch2Max");
            this.ucCh2.txtMinScale.Text = (string)m_board.GetProperty("ch2Min");
            this.ucCh2.cmbInputRange.Text = (string)m_board.GetProperty("ch2Range");
            if ((bool)this.m_board.GetProperty(Msg.ch2非常停止時出力保持有効))
                this.ucCh2.radStay.Checked = true;
            else
                this.ucCh2.radNotStay.Checked = true;
            ucCh2.txtStopValue.Text = (string)m_board.GetProperty(Msg.ch2非常停止時出力);
        }
        /// <summary>
        /// This uses the same mapping as setBoardConf() but reads from brd, so another board's
        /// values can be shown; m_board is not changed.
        /// </summary>
        protected override void setBoardConf(ExtensionBoard brd)
        {
            ucCh1.ChName = (string)brd.GetProperty("ch1Name");
            ucCh1.ChComment = (string)brd.GetProperty("ch1Comment");
            ucCh1.txtDispUnit.Text = (string)brd.GetProperty("ch1DispUnit");
            ucCh1.txtMaxScale.Text = (string)brd.GetProperty("ch1Max");
            ucCh1.txtMinScale.Text = (string)brd.GetProperty("ch1Min");
            ucCh1.cmbInputRange.Text = (string)brd.GetProperty("ch1Range");
            if ((bool)brd.GetProperty(Msg.ch1非常停止時出力保持有効))
                ucCh1.radStay.Checked = true;
            else
                ucCh1.radNotStay.Checked = true;
            ucCh1.txtStopValue.Text = (string)brd.GetProperty(Msg.ch1非常停止時出力);

            this.ucCh2.ChName = (string)brd.GetProperty("ch2Name");
            this.ucCh2.ChComment = (string)brd.GetProperty("ch2Comment");
            this.ucCh2.txtDispUnit.Text = (string)brd.GetProperty("ch2DispUnit");
            this.ucCh2.txtMaxScale.Text = (string)brd.GetProperty("ch2Max");
            this.ucCh2.txtMinScale.Text = (string)brd.GetProperty("ch2Min");
            this.ucCh2.cmbInputRange.Text = (string)brd.GetProperty("ch2Range");
            if ((bool)brd.GetProperty(Msg.ch2非常停止時出力保持有効))
                this.ucCh2.radStay.Checked = true;
            else
                this.ucCh2.radNotStay.Checked = true;
            ucCh2.txtStopValue.Text = (string)brd.GetProperty(Msg.ch2非常停止時出力);
        }

        protected override bool saveBoardConf()
        {
            // The keys match those read by setBoardConf, so a save followed by a load gives back
            // the same control text.
            m_board.SetProperty("ch1Name", ucCh1.ChName);
            m_board.SetProperty("ch1Comment", ucCh1.ChComment);
            m_board.SetProperty("ch1DispUnit", ucCh1.txtDispUnit.Text);
            m_board.SetProperty("ch1Max", ucCh1.txtMaxScale.Text);
            m_board.SetProperty("ch1Min", ucCh1.txtMinScale.Text);
            m_board.SetProperty("ch1Range", ucCh1.cmbInputRange.Text);
            // The stored flag follows only radStay, so if neither radio button is checked, false
            // is stored.
            if (ucCh1.radStay.Checked)
                m_board.SetProperty(Msg.ch1非常停止時出力保持有効, true);
            else
                m_board.SetProperty(Msg.ch1非常停止時出力保持有効, false);
            m_board.SetProperty(Msg.ch1非常停止時出力, ucCh1.txtStopValue.Text);

            m_board.SetProperty("ch2Name", this.ucCh2.ChName);
            m_board.SetProperty("ch2Comment", this.ucCh2.ChComment);
            m_board.SetProperty("ch2DispUnit", this.ucCh2.txtDispUnit.Text);
            m_board.SetProperty("ch2Max",     this.ucCh2.txtMaxScale.Text);
            m_board.SetProperty("ch2Min",     this.ucCh2.txtMinScale.Text);
            m_board.SetProperty("ch2Range", ucCh2.cmbInputRange.Text);
            if (this.ucCh2.radStay.Checked)
                m_board.SetProperty(Msg.ch2非常停止時出力保持有効, true);
            else
                m_board.SetProperty(Msg.ch2非常停止時出力保持有効, false);
            m_board.SetProperty(Msg.ch2非常停止時出力, ucCh2.txtStopValue.Text);
            // Returns true on every path, and values are stored as raw control text.
            return true;
        }
#endregion
    }
}
