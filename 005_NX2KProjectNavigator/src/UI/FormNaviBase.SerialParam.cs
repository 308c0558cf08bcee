/*
 * Runs a step-by-step board setup wizard driven by a timer. Each tick of timer1 calls a chain of
 * stepper methods. BoardParam_SCI walks one serial channel at a time through name, data kind, baud
 * rate, data length, stop bit, parity, start code and end code, using a state value stored in
 * m_naviPrgData. Each question is a child form embedded by ShowChildForm and kept in m_childForm
 * until its Result becomes non-zero. GetBoardData turns the unit list from the evh_GetBoardData
 * handler into a units-by-8 grid of boards with default names, and SetBoardKind maps such a grid
 * onto BOARD_KIND values.
 */
namespace NX2K_Project_Navigator.UI
{
    using NX2K_Project_Navigator.BoardInformation;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormNaviBase : Form
    {
        /// <summary>
        /// Advances the serial-board wizard by at most one step per call. Display states build a
        /// child form filled with the channel's current value and switch to the matching _WAIT
        /// state. Wait states return at once while Result is 0, so later ticks keep polling. Ch is
        /// zero-based, but titles and property keys use Ch + 1. For example, Ch = 1 gives the title
        /// "CH2…" and the key "ch2Name".
        /// </summary>
        private void BoardParam_SCI()
        {
            // Declared once here because several cases assign them.
            bool flag;
            string str;
            switch (this.m_naviPrgData.ProgressStatus_SCI)
            {
                // Shows the use/unused question for the current channel, then waits for the
                // answer.
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE:
                    this.Text = "CH" + ((this.m_naviPrgData.Ch + 1)).ToString() + "使用/未使用";
                    this.ShowChildForm(new FormNaviSCIBoardInfo1(this.m_naviPrgData.UnitID, this.m_naviPrgData.BoardID, this.m_naviPrgData.Ch + 1));
                    this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE_WAIT;
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE_WAIT:
                    // A Result of 0 means the user has not answered yet, so nothing changes and
                    // the form stays open.
                    if (((FormNaviSCIBoardInfo1)this.m_childForm).Result != 0)
                    {
                        // A Result of 1 means the channel is used, so its settings are asked next,
                        // starting with the name.
                        if (((FormNaviSCIBoardInfo1)this.m_childForm).Result == 1)
                        {
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_NAME;
                        }
                        else if (((FormNaviSCIBoardInfo1)this.m_childForm).Result == 2)
                        {
                            // A Result of 2 skips this channel. NextCh(4) increments Ch and
                            // returns false once Ch reaches 4. For example, Ch = 3 becomes 4,
                            // NextCh returns false and the wizard goes to STANDBY; from Ch = 1 it
                            // would go on to ask about channel 3.
                            flag = this.NextCh(4);
                            if (flag)
                            {
                                this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE;
                            }
                            else
                            {
                                this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STANDBY;
                            }
                        }
                        else if (this.m_naviPrgData.Ch == 0)
                        {
                            // Going back from the first channel leaves the serial flow: the main
                            // progress returns to BOARD_KIND and the serial state is parked at
                            // STANDBY.
                            this.m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STANDBY;
                        }
                        else
                        {
                            // Going back from a later channel selects the previous one. UnitID and
                            // BoardID are 1-based, hence the -1 indexing. If that channel was
                            // marked used, the wizard resumes at its last question (END_CODE);
                            // otherwise it asks its use question again.
                            this.m_naviPrgData.Ch--;
                            if (this.m_naviPrgData.IsChUse[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1][this.m_naviPrgData.Ch])
                            {
                                this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.END_CODE;
                            }
                            else
                            {
                                this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE;
                            }
                        }
                        // The child form is closed and cleared only after a non-zero Result, so
                        // the next display state always starts from an empty m_childForm.
                        this.m_childForm.Close();
                        this.m_childForm = null;
                    }
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_NAME:
                    this.Text = "CH" + ((this.m_naviPrgData.Ch + 1)).ToString() + "名称";
                    {
                        // Reads the stored name from the key "ch{n}Name", with n in plain decimal.
                        // For example, Ch = 0 gives "ch1Name". The cast requires the stored value
                        // to be a string.
                        string chName = (string)((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).GetProperty("ch" + ((this.m_naviPrgData.Ch + 1)).ToString("D") + "Name");
                        this.ShowChildForm(new FormNaviSCIBoardInfo2(this.m_naviPrgData.UnitID, this.m_naviPrgData.BoardID, this.m_naviPrgData.Ch + 1, chName));
                    }
                    this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_NAME_WAIT;
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_NAME_WAIT:
                    if (((FormNaviSCIBoardInfo2)this.m_childForm).Result != 0)
                    {
                        if (((FormNaviSCIBoardInfo2)this.m_childForm).Result == 1)
                        {
                            // The entered name is saved only when CheckExtBoardProperty passes. On
                            // failure, str carries the detail shown in the duplicate-name message,
                            // and the state returns to CHn_NAME so that the name form opens again.
                            if (this.CheckExtBoardProperty("chName", new string[] { ((FormNaviSCIBoardInfo2)this.m_childForm).ChName }, out str))
                            {
                                ((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).SetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "Name", ((FormNaviSCIBoardInfo2)this.m_childForm).ChName);
                                // The name is written before advancing, so the later steps read
                                // the same SCIBoard instance that now holds it.
                                this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_KIND;
                            }
                            else
                            {
                                MessageBox.Show("名称が重複しています\r\n" + str, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_NAME;
                            }
                        }
                        else
                        {
                            // Any result other than 1 steps back to the use question for the same
                            // channel; Ch is not changed.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE;
                        }
                        this.m_childForm.Close();
                        this.m_childForm = null;
                    }
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_KIND:
                    this.Text = "送信データ種類選択";
                    // Opens the data-kind form with the channel's current encoding, whose stored
                    // value must be a boxed char for this cast.
                    this.ShowChildForm(new FormNaviSCIBoardInfo3(this.m_naviPrgData.UnitID, this.m_naviPrgData.BoardID, this.m_naviPrgData.Ch + 1, (char)((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).GetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "エンコード")));
                    this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_KIND_WAIT;
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_KIND_WAIT:
                    if (((FormNaviSCIBoardInfo3)this.m_childForm).Result != 0)
                    {
                        // Every later wait state follows this pattern: Result 1 writes the form's
                        // value to the "ch{n}…" key and moves forward one question; any other
                        // non-zero Result moves back one question. Here, going back returns to
                        // CHn_NAME.
                        if (((FormNaviSCIBoardInfo3)this.m_childForm).Result == 1)
                        {
                            ((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).SetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "エンコード", ((FormNaviSCIBoardInfo3)this.m_childForm).DataKind);
                            // Next in the chain is the baud-rate question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.BAUD_RATE;
                        }
                        else
                        {
                            // Going back from data kind reopens the name question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_NAME;
                        }
                        this.m_childForm.Close();
                        this.m_childForm = null;
                    }
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.BAUD_RATE:
                    this.Text = "ボーレート";
                    // The baud rate is unboxed with (int), so the stored property must be a boxed
                    // int.
                    this.ShowChildForm(new FormNaviSCIBoardInfo4(this.m_naviPrgData.UnitID, this.m_naviPrgData.BoardID, this.m_naviPrgData.Ch + 1, (int)((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).GetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "ボーレート")));
                    this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.BAUD_RATE_WAIT;
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.BAUD_RATE_WAIT:
                    if (((FormNaviSCIBoardInfo4)this.m_childForm).Result != 0)
                    {
                        if (((FormNaviSCIBoardInfo4)this.m_childForm).Result == 1)
                        {
                            ((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).SetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "ボーレート", ((FormNaviSCIBoardInfo4)this.m_childForm).Baudrate);
                            // An accepted baud rate leads to the data-length question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_LENGTH;
                        }
                        else
                        {
                            // Going back from baud rate reopens the data-kind question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_KIND;
                        }
                        this.m_childForm.Close();
                        this.m_childForm = null;
                    }
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_LENGTH:
                    this.Text = "データ長";
                    // Opens the data-length form with the stored int value for this channel.
                    this.ShowChildForm(new FormNaviSCIBoardInfo5(this.m_naviPrgData.UnitID, this.m_naviPrgData.BoardID, this.m_naviPrgData.Ch + 1, (int)((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).GetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "データ長")));
                    this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_LENGTH_WAIT;
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_LENGTH_WAIT:
                    if (((FormNaviSCIBoardInfo5)this.m_childForm).Result != 0)
                    {
                        if (((FormNaviSCIBoardInfo5)this.m_childForm).Result == 1)
                        {
                            ((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).SetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "データ長", ((FormNaviSCIBoardInfo5)this.m_childForm).DataLen);
                            // An accepted data length leads to the stop-bit question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STOP_BIT;
                        }
                        else
                        {
                            // Going back from data length reopens the baud-rate question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.BAUD_RATE;
                        }
                        this.m_childForm.Close();
                        this.m_childForm = null;
                    }
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STOP_BIT:
                    this.Text = "ストップビット";
                    // Opens the stop-bit form with the stored int value for this channel.
                    this.ShowChildForm(new FormNaviSCIBoardInfo6(this.m_naviPrgData.UnitID, this.m_naviPrgData.BoardID, this.m_naviPrgData.Ch + 1, (int)((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).GetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "ストップビット")));
                    this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STOP_BIT_WAIT;
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STOP_BIT_WAIT:
                    if (((FormNaviSCIBoardInfo6)this.m_childForm).Result != 0)
                    {
                        if (((FormNaviSCIBoardInfo6)this.m_childForm).Result == 1)
                        {
                            ((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).SetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "ストップビット", ((FormNaviSCIBoardInfo6)this.m_childForm).StopBit);
                            // An accepted stop bit leads to the parity question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.PARITY;
                        }
                        else
                        {
                            // Going back from stop bit reopens the data-length question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_LENGTH;
                        }
                        this.m_childForm.Close();
                        this.m_childForm = null;
                    }
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.PARITY:
                    this.Text = "パリティ";
                    // Opens the parity form with the stored string value for this channel.
                    this.ShowChildForm(new FormNaviSCIBoardInfo7(this.m_naviPrgData.UnitID, this.m_naviPrgData.BoardID, this.m_naviPrgData.Ch + 1, (string)((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).GetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "パリティ")));
                    this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.PARITY_WAIT;
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.PARITY_WAIT:
                    if (((FormNaviSCIBoardInfo7)this.m_childForm).Result != 0)
                    {
                        if (((FormNaviSCIBoardInfo7)this.m_childForm).Result == 1)
                        {
                            ((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).SetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "パリティ", ((FormNaviSCIBoardInfo7)this.m_childForm).Parity);
                            // An accepted parity leads to the start-code question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.START_CODE;
                        }
                        else
                        {
                            // Going back from parity reopens the stop-bit question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STOP_BIT;
                        }
                        this.m_childForm.Close();
                        this.m_childForm = null;
                    }
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.START_CODE:
                    this.Text = "スタートコード";
                    // Opens the start-code form with the stored string value for this channel.
                    this.ShowChildForm(new FormNaviSCIBoardInfo8(this.m_naviPrgData.UnitID, this.m_naviPrgData.BoardID, this.m_naviPrgData.Ch + 1, (string)((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).GetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "スタートコード")));
                    this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.START_CODE_WAIT;
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.START_CODE_WAIT:
                    if (((FormNaviSCIBoardInfo8)this.m_childForm).Result != 0)
                    {
                        if (((FormNaviSCIBoardInfo8)this.m_childForm).Result == 1)
                        {
                            ((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).SetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "スタートコード", ((FormNaviSCIBoardInfo8)this.m_childForm).StartCode);
                            // An accepted start code leads to the end-code question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.END_CODE;
                        }
                        else
                        {
                            // Going back from start code reopens the parity question.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.PARITY;
                        }
                        this.m_childForm.Close();
                        this.m_childForm = null;
                    }
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.END_CODE:
                    this.Text = "エンドコード";
                    // Opens the end-code form, the last question for a channel, with the stored
                    // string value.
                    this.ShowChildForm(new FormNaviSCIBoardInfo9(this.m_naviPrgData.UnitID, this.m_naviPrgData.BoardID, this.m_naviPrgData.Ch + 1, (string)((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).GetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "エンドコード")));
                    this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.END_CODE_WAIT;
                    return;

                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.END_CODE_WAIT:
                    if (((FormNaviSCIBoardInfo9)this.m_childForm).Result != 0)
                    {
                        if (((FormNaviSCIBoardInfo9)this.m_childForm).Result == 1)
                        {
                            ((SCIBoard)this.m_naviPrgData.ExtBoard[this.m_naviPrgData.UnitID - 1][this.m_naviPrgData.BoardID - 1]).SetProperty("ch" + (this.m_naviPrgData.Ch + 1).ToString("D") + "エンドコード", ((FormNaviSCIBoardInfo9)this.m_childForm).EndCode);
                            // Accepting the end code finishes this channel. NextCh(4) moves to the
                            // next one while Ch stays below 4. For example, finishing Ch = 3 makes
                            // Ch = 4, NextCh returns false and the wizard stops at STANDBY.
                            flag = this.NextCh(4);
                            if (flag)
                            {
                                this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE;
                            }
                            else
                            {
                                this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STANDBY;
                            }
                        }
                        else
                        {
                            // Going back from end code reopens the start-code question for the
                            // same channel.
                            this.m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.START_CODE;
                        }
                        this.m_childForm.Close();
                        this.m_childForm = null;
                    }
                    return;

                // STANDBY does nothing. The serial wizard stays idle until the state is changed
                // elsewhere.
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STANDBY:
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Invokes the evh_Connect handler when one is attached; with no handler the call does
        /// nothing.
        /// </summary>
        private void ConnectUnit()
        {
            if (this.evh_Connect != null)
            {
                this.evh_Connect();
            }
        }

        /// <summary>
        /// Replaces the slot through ref only when it is empty or holds another board type, so an
        /// existing AD2Board keeps its settings. A new board gets eight default names such as
        /// "AD03_2_ch5" (unit 3 padded to two digits, board 2, channel 5), and its IsChUse row is
        /// reset to eight false entries.
        /// </summary>
        private void CreateAD2BoardData(ref ExtensionBoard extBoard, int unitID, int boardID)
        {
            if ((extBoard == null) || !(extBoard is AD2Board))
            {
                extBoard = new AD2Board
                {
                    UnitID = unitID,
                    BoardID = boardID
                };
                // i runs from 1 to 8, matching the 1-based "ch{i}Name" keys.
                for (int i = 1; i < 9; i++)
                {
                    ((AD2Board)extBoard).SetProperty("ch" + i.ToString("D") + "Name", "AD" + unitID.ToString("00") + "_" + boardID.ToString() + "_ch" + i.ToString());
                }
                this.m_naviPrgData.IsChUse[unitID - 1][boardID - 1] = new bool[8];
            }
        }

        /// <summary>
        /// Same rule as the AD2 case but with two channels. For example, unit 1 board 4 gets
        /// "AD01_4_ch1" and "AD01_4_ch2", and a two-entry IsChUse row.
        /// </summary>
        private void CreateADBoardData(ref ExtensionBoard extBoard, int unitID, int boardID)
        {
            if ((extBoard == null) || !(extBoard is ADBoard))
            {
                extBoard = new ADBoard
                {
                    UnitID = unitID,
                    BoardID = boardID
                };
                for (int i = 1; i < 3; i++)
                {
                    ((ADBoard)extBoard).SetProperty("ch" + i.ToString("D") + "Name", "AD" + unitID.ToString("00") + "_" + boardID.ToString() + "_ch" + i.ToString());
                }
                this.m_naviPrgData.IsChUse[unitID - 1][boardID - 1] = new bool[2];
            }
        }

        /// <summary>
        /// Same as the AD case with the "DA" prefix: two channel names and a two-entry IsChUse row
        /// that starts all false.
        /// </summary>
        private void CreateDABoardData(ref ExtensionBoard extBoard, int unitID, int boardID)
        {
            if ((extBoard == null) || !(extBoard is DABoard))
            {
                extBoard = new DABoard
                {
                    UnitID = unitID,
                    BoardID = boardID
                };
                for (int i = 1; i < 3; i++)
                {
                    ((DABoard)extBoard).SetProperty("ch" + i.ToString("D") + "Name", "DA" + unitID.ToString("00") + "_" + boardID.ToString() + "_ch" + i.ToString());
                }
                this.m_naviPrgData.IsChUse[unitID - 1][boardID - 1] = new bool[2];
            }
        }

        /// <summary>
        /// Builds a new IO board only when the slot is empty or of another type, and leaves IsChUse
        /// untouched. It sets the port name (for example "DIO03_2") and 16 input and 16 output bit
        /// names.
        /// </summary>
        private void CreateIOBoardData(ref ExtensionBoard extBoard, int unitID, int boardID)
        {
            if ((extBoard == null) || !(extBoard is IOBoard))
            {
                extBoard = new IOBoard
                {
                    UnitID = unitID,
                    BoardID = boardID
                };
                ((IOBoard)extBoard).SetProperty("portName", "DIO" + unitID.ToString("00") + "_" + boardID.ToString());
                // Keys are zero-based and two-digit, while names are one-based. For example, i = 0
                // writes "in_bit00Name" = "IN03_2_01" and "out_bit00Name" = "OUT03_2_01"; i = 15
                // writes the "…15Name" keys with "…_16" names.
                for (int i = 0; i < 0x10; i++)
                {
                    ((IOBoard)extBoard).SetProperty("in_bit" + i.ToString("D2") + "Name", "IN" + unitID.ToString("00") + "_" + boardID.ToString() + "_" + (i + 1).ToString("00"));
                    ((IOBoard)extBoard).SetProperty("out_bit" + i.ToString("D2") + "Name", "OUT" + unitID.ToString("00") + "_" + boardID.ToString() + "_" + (i + 1).ToString("00"));
                }
            }
        }

        /// <summary>
        /// Same defaults as the IO board, applied to the IO(PNP) board type.
        /// </summary>
        private void CreateIOPNPBoardData(ref ExtensionBoard extBoard, int unitID, int boardID)
        {
            if ((extBoard == null) || !(extBoard is IOPNPBoard))
            {
                extBoard = new IOPNPBoard
                {
                    UnitID = unitID,
                    BoardID = boardID
                };
                ((IOPNPBoard)extBoard).SetProperty("portName", "DIO" + unitID.ToString("00") + "_" + boardID.ToString());
                for (int i = 0; i < 0x10; i++)
                {
                    ((IOPNPBoard)extBoard).SetProperty("in_bit" + i.ToString("D2") + "Name", "IN" + unitID.ToString("00") + "_" + boardID.ToString() + "_" + (i + 1).ToString("00"));
                    ((IOPNPBoard)extBoard).SetProperty("out_bit" + i.ToString("D2") + "Name", "OUT" + unitID.ToString("00") + "_" + boardID.ToString() + "_" + (i + 1).ToString("00"));
                }
            }
        }

        /// <summary>
        /// A P1 board has a single axis named like "Axis03_2_1". Unlike the other multi-channel
        /// boards, its only IsChUse entry starts as true.
        /// </summary>
        private void CreateP1BoardData(ref ExtensionBoard extBoard, int unitID, int boardID)
        {
            if ((extBoard == null) || !(extBoard is P1Board))
            {
                extBoard = new P1Board
                {
                    UnitID = unitID,
                    BoardID = boardID
                };
                ((P1Board)extBoard).SetProperty("ch1Name", "Axis" + unitID.ToString("00") + "_" + boardID.ToString() + "_1");
                this.m_naviPrgData.IsChUse[unitID - 1][boardID - 1] = new bool[] { true };
            }
        }

        /// <summary>
        /// Four axes named "Axis{unit}_{board}_1" to "…_4", with an IsChUse row of four false
        /// entries.
        /// </summary>
        private void CreateP4BoardData(ref ExtensionBoard extBoard, int unitID, int boardID)
        {
            if ((extBoard == null) || !(extBoard is P4Board))
            {
                extBoard = new P4Board
                {
                    UnitID = unitID,
                    BoardID = boardID
                };
                for (int i = 1; i < 5; i++)
                {
                    ((P4Board)extBoard).SetProperty("ch" + i.ToString("D") + "Name", "Axis" + unitID.ToString("00") + "_" + boardID.ToString() + "_" + i.ToString());
                }
                this.m_naviPrgData.IsChUse[unitID - 1][boardID - 1] = new bool[4];
            }
        }

        /// <summary>
        /// Invokes the evh_Disconnect handler if one is attached; otherwise the call does nothing.
        /// </summary>
        private void DisconnectUnit()
        {
            if (this.evh_Disconnect != null)
            {
                this.evh_Disconnect();
            }
        }

        /// <summary>
        /// Returns false when no handler is attached; otherwise returns whatever the handler
        /// reports.
        /// </summary>
        private bool GetBoardDataEnable()
        {
            return ((this.evh_GetBoardDataEnable != null) && this.evh_GetBoardDataEnable());
        }

        /// <summary>
        /// Returns null when no handler is attached. Otherwise each UnitInfo becomes one row of 8
        /// slots. Because every row is freshly allocated with null slots, each Create call builds a
        /// new board with default names. Unit index j and slot k become 1-based IDs j + 1 and k +
        /// 1.
        /// </summary>
        private ExtensionBoard[][] GetBoardData()
        {
            ExtensionBoard[][] extBoard = null;
            if (this.evh_GetBoardData != null)
            {
                NX_Fit_Lib.Data.UnitInfo[] infoArray = this.evh_GetBoardData();
                extBoard = new ExtensionBoard[infoArray.Length][];
                for (int j = 0; j < infoArray.Length; j++)
                {
                    // Every unit gets exactly 8 slots, and the loop reads BoardInfo[0] to
                    // BoardInfo[7].
                    extBoard[j] = new ExtensionBoard[8];
                    for (int k = 0; k < 8; k++)
                    {
                        switch (infoArray[j].BoardInfo[k].BoardType)
                        {
                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.IO:
                                this.CreateIOBoardData(ref extBoard[j][k], j + 1, k + 1);
                                break;

                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.IOPNP:
                                this.CreateIOPNPBoardData(ref extBoard[j][k], j + 1, k + 1);
                                break;

                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.AD:
                                this.CreateADBoardData(ref extBoard[j][k], j + 1, k + 1);
                                break;

                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.AD2:
                                this.CreateAD2BoardData(ref extBoard[j][k], j + 1, k + 1);
                                break;

                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.DA:
                                this.CreateDABoardData(ref extBoard[j][k], j + 1, k + 1);
                                break;

                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.P1:
                                this.CreateP1BoardData(ref extBoard[j][k], j + 1, k + 1);
                                break;

                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.P4:
                                this.CreateP4BoardData(ref extBoard[j][k], j + 1, k + 1);
                                break;

                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.CNT:
                                this.CreateCNTBoardData(ref extBoard[j][k], j + 1, k + 1);
                                break;

                            case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.SCI:
                                this.CreateSCIBoardData(ref extBoard[j][k], j + 1, k + 1);
                                break;

                            // A board type not listed here leaves the slot null, which
                            // SetBoardKind later reports as NON.
                            default:
                                extBoard[j][k] = null;
                                break;
                        }
                    }
                }
            }
            return extBoard;
        }

        /// <summary>
        /// Always increments Ch, even when it returns false. The result is false once Ch reaches
        /// max. With max = 4, Ch = 2 becomes 3 and returns true; Ch = 3 becomes 4 and returns
        /// false.
        /// </summary>
        private bool NextCh(int max)
        {
            bool flag = true;
            this.m_naviPrgData.Ch++;
            if (max <= this.m_naviPrgData.Ch)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Builds a BOARD_KIND grid with the same jagged shape as extBoard. A null slot becomes
        /// NON. A type name that matches no case leaves the slot at the enum's default zero value.
        /// </summary>
        private void SetBoardKind(ExtensionBoard[][] extBoard)
        {
            this.m_naviPrgData.BoardKind = new NaviProgressData.BOARD_KIND[extBoard.Length][];
            for (int i = 0; i < extBoard.Length; i++)
            {
                this.m_naviPrgData.BoardKind[i] = new NaviProgressData.BOARD_KIND[extBoard[i].Length];
                for (int j = 0; j < extBoard[i].Length; j++)
                {
                    if (extBoard[i][j] != null)
                    {
                        switch (extBoard[i][j].BoardTypeName)
                        {
                            case "IO":
                                this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.IO;
                                break;

                            // The board type name "IO(PNP)" maps to BOARD_KIND.IOPNP.
                            case "IO(PNP)":
                                this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.IOPNP;
                                break;

                            case "AD":
                                this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.AD;
                                break;

                            case "AD2":
                                this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.AD2;
                                break;

                            case "DA":
                                this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.DA;
                                break;

                            case "P1":
                                this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.P1;
                                break;

                            case "P4":
                                this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.P4;
                                break;

                            case "CNT":
                                this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.CNT;
                                break;

                            case "SCI":
                                this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.SCI;
                                break;
                        }
                    }
                    else
                    {
                        this.m_naviPrgData.BoardKind[i][j] = NaviProgressData.BOARD_KIND.NON;
                    }
                }
            }
        }

        /// <summary>
        /// Embeds frm inside this window instead of opening it as a separate window; TopLevel must
        /// be false before a Form can be added to Controls. It stores frm as m_childForm, places it
        /// at the top-left, fits the client area to its size, then centres the window on the
        /// primary screen.
        /// </summary>
        private void ShowChildForm(Form frm)
        {
            this.m_childForm = frm;
            this.m_childForm.TopLevel = false;
            base.Controls.Add(this.m_childForm);
            this.m_childForm.Show();
            this.m_childForm.Location = new Point(0, 0);
            this.m_childForm.BringToFront();
            // The size is set before SetBounds so that the centring below uses the new Width and
            // Height.
            base.ClientSize = new Size(this.m_childForm.Size.Width, this.m_childForm.Size.Height);
            // For example, on a 1920×1080 screen a 400×300 window is placed at ((1920-400)/2,
            // (1080-300)/2) = (760, 390).
            base.SetBounds((Screen.PrimaryScreen.Bounds.Width - base.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - base.Height) / 2, base.Width, base.Height);
        }

        /// <summary>
        /// Drives every wizard from one timer. The timer is off while the steppers run, so a modal
        /// MessageBox shown during a step cannot pump a nested tick that would reenter the state
        /// machines. The steppers run in a fixed order, and SCI is handled last.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.Tick();
            this.BoardParam_IO();
            this.BoardParam_AD();
            this.BoardParam_DA();
            this.BoardParam_Axis();
            this.BoardParam_CNT();
            this.BoardParam_SCI();
            this.timer1.Enabled = true;
        }
    }
}
