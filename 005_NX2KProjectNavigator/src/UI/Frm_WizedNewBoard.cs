/*
 * A dialog where the user picks a board kind for a given unit and board slot. Each of the three
 * buttons creates the matching board object, stamps it with the unit and board numbers, and raises
 * its own event, so the subscriber can fetch the object through GetBoard. The combo box's selected
 * index is cast straight to BOARD_KIND, so the item order must match the enum order. The manual
 * and wizard buttons close the form after raising their event, while import leaves it open. Until
 * a button is pressed, GetBoard returns a NullBoard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 新規ボード作成ウィザード
    /// </summary>
    public partial class Frm_WizedNewBoard : Form
    {
        #region enum
        /// <summary>
        /// The member order matches the items added in the constructor; moving a member without
        /// moving its item maps the selected index to the wrong board class.
        /// </summary>
        private enum BOARD_KIND
        {
            IO,
            IOPNP,
            AD,
            AD2,
            DA,
            P1,
            P4,
            CNT,
            SCI
        }
        #endregion
        #region private Value
        /// <summary>
        /// This starts as a NullBoard, so GetBoard does not return null before a button is clicked.
        /// </summary>
        private ExtensionBoard m_board = null;
        private int m_unitNo = 0;
        private int m_boardNo = 0;
        #endregion

        #region private string msg
        private static class Msg
        {
            public const string IOボード = "IOボード";
            public const string IOボードPNP = "IOボード(PNP)";
            public const string ADボード = "ADボード";
            public const string AD2ボード = "AD2ボード";
            public const string DAボード = "DAボード";
            public const string P1ボード = "P1ボード";
            public const string P4ボード = "P4ボード";
            public const string CNTボード = "CNTボード";
            public const string SCIボード = "SCIボード";
        }
        #endregion

        #region event handler
        /// <summary>
        /// Each event is invoked without a null check, so a handler must be attached before the
        /// matching button is clicked.
        /// </summary>
        public event EventHandler OpenManualConf;
        public event EventHandler OpenNewPWiserd;
        public event EventHandler ImportFromFile;
        #endregion

        #region constructor
        public Frm_WizedNewBoard(int _unitIndex, int _boadIndex)
        {
            InitializeComponent();

            this.cmbBoardKind.Items.AddRange(new object[] 
                             {
                                 Msg.IOボード,
                                 Msg.IOボードPNP,
                                 Msg.ADボード,
                                 Msg.AD2ボード,
                                 Msg.DAボード,
                                 Msg.P1ボード,
                                 Msg.P4ボード,
                                 Msg.CNTボード,
                                 Msg.SCIボード
                             });
            // Setting SelectedIndex raises SelectedValueChanged through the handler wired in
            // InitializeComponent; index 0 maps to IO, so the wizard button starts out disabled.
            this.cmbBoardKind.SelectedIndex = (int)BOARD_KIND.IO;
            m_board = new NullBoard();
            // The unit and board numbers are kept so they can be stamped into whichever board a
            // button creates.
            m_unitNo = _unitIndex;
            m_boardNo = _boadIndex;
        }

        /// <summary>
        /// Event handlers call this to get the board the clicked button just created.
        /// </summary>
        public ExtensionBoard GetBoard()
        {
            return m_board;
        }
        #endregion

        private void btnEditManual_Click(object sender, EventArgs e)
        {
            // For example, choosing the fifth item, index 4, casts to BOARD_KIND.DA and creates a
            // DABoard.
            switch ((BOARD_KIND)this.cmbBoardKind.SelectedIndex)
            {
                case BOARD_KIND.IO:
                    this.m_board = new IOBoard();
                    break;
                case BOARD_KIND.IOPNP:
                    this.m_board = new IOPNPBoard();
                    break;
                case BOARD_KIND.AD:
                    this.m_board = new ADBoard();
                    break;
                case BOARD_KIND.AD2:
                    this.m_board = new AD2Board();
                    break;
                case BOARD_KIND.DA:
                    this.m_board = new DABoard();
                    break;
                case BOARD_KIND.P1:
                    this.m_board = new P1Board();
                    break;
                case BOARD_KIND.P4:
                    this.m_board = new P4Board();
                    break;
                case BOARD_KIND.CNT:
                    this.m_board = new CounterBoard();
                    break;
                case BOARD_KIND.SCI:
                    this.m_board = new SCIBoard();
                    break;
            }
            // The IDs are set after the switch, so every branch receives them.
            this.m_board.UnitID = m_unitNo;
            this.m_board.BoardID = m_boardNo;
            // The event is raised before Close, so the handler can still read GetBoard while the
            // form is open; the button's DialogResult is OK.
            this.OpenManualConf(this, new EventArgs());
            this.Close();
        }

        private void btnEditWizerd_Click(object sender, EventArgs e)
        {
            // Only P1 and P4 create a new board here; for any other kind m_board keeps its
            // previous object. The selection handler disables this button for those kinds.
            switch ((BOARD_KIND)this.cmbBoardKind.SelectedIndex)
            {
                case BOARD_KIND.P1:
                    this.m_board = new P1Board();
                    break;
                case BOARD_KIND.P4:
                    this.m_board = new P4Board();
                    break;
            }
            this.m_board.UnitID = m_unitNo;
            this.m_board.BoardID = m_boardNo;
            // The form closes after the handler returns, as with the manual button.
            this.OpenNewPWiserd(this, new EventArgs());
            this.Close();
        }

        private void btnFileInport_Click(object sender, EventArgs e)
        {
            switch ((BOARD_KIND)this.cmbBoardKind.SelectedIndex)
            {
                case BOARD_KIND.IO:
                    this.m_board = new IOBoard();
                    break;
                case BOARD_KIND.IOPNP:
                    this.m_board = new IOPNPBoard();
                    break;
                case BOARD_KIND.AD:
                    this.m_board = new ADBoard();
                    break;
                case BOARD_KIND.AD2:
                    this.m_board = new AD2Board();
                    break;
                case BOARD_KIND.DA:
                    this.m_board = new DABoard();
                    break;
                case BOARD_KIND.P1:
                    this.m_board = new P1Board();
                    break;
                case BOARD_KIND.P4:
                    this.m_board = new P4Board();
                    break;
                case BOARD_KIND.CNT:
                    this.m_board = new CounterBoard();
                    break;
                case BOARD_KIND.SCI:
                    this.m_board = new SCIBoard();
                    break;
            }

            this.m_board.UnitID = m_unitNo;
            this.m_board.BoardID = m_boardNo;
            // Unlike the other buttons, this does not close the form, and each click builds a
            // fresh board object before raising ImportFromFile.
            this.ImportFromFile(this, new EventArgs());
        }

        /// <summary>
        /// Only P1 and P4 enable the wizard button; every other kind disables it.
        /// </summary>
        private void cmbBoardKind_SelectedValueChanged(object sender, EventArgs e)
        {
            // This also runs from the constructor's SelectedIndex assignment, so the button state
            // is correct from the first display.
            switch ((BOARD_KIND)this.cmbBoardKind.SelectedIndex)
            {
                case BOARD_KIND.IO:
                case BOARD_KIND.AD:
                case BOARD_KIND.DA:
                case BOARD_KIND.CNT:
                case BOARD_KIND.SCI:
                    this.btnEditWizerd.Enabled = false;
                    break;
                case BOARD_KIND.IOPNP:
                case BOARD_KIND.AD2:
                    this.btnEditWizerd.Enabled = false;
                    break;
                case BOARD_KIND.P1:
                case BOARD_KIND.P4:
                    this.btnEditWizerd.Enabled = true;
                    break;
            }
        }

    
    }
}
