/*
 * Runs the setup of one analog input board as a polled state machine. Each call to BoardParam_AD
 * reads m_naviPrgData.ProgressStatus_AD. A plain state reads the channel's current setting, shows
 * a child form and moves to its _WAIT state, and on later calls that _WAIT state checks the
 * child's Result. NEXT writes the value to the board and moves forward, while any other button
 * except CONFIG on the use step moves back. Either way the child form is closed and m_childForm is
 * cleared so the next plain state can open a new one. ADBoardGetProperty and ADBoardSetProperty
 * pick ADBoard or AD2Board from BoardKind, with one-based UnitID and BoardID and zero-based Ch.
 */
using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    partial class FormNaviBase
    {

        /// <summary>
        /// Advances the setup by at most one step per call: either it opens a child form, or it
        /// handles a finished one. For an AD board the order is RANGE, CHn_USE, CHn_NAME, SCALE,
        /// UNIT and MOVING_AVERAGE. For other kinds the order is CHn_USE, CHn_NAME, RANGE, SCALE,
        /// UNIT and MOVING_AVERAGE. After MOVING_AVERAGE it loops back to CHn_USE for the next
        /// channel.
        /// </summary>
        private void BoardParam_AD()
        {
            // The state is read once at entry, so any transition set below takes effect only on
            // the next call.
            NaviProgressData.PROGRESS_STATUS_BOARD_AD state = m_naviPrgData.ProgressStatus_AD;
            // Range starts at V0_P5, so a stored range text that matches none of the comparisons
            // below is shown as 0 V to +5 V.
            int Range = (int)NX2KLibrary.INPUT_RANE.V0_P5;
            string tmpL0;
            string tmpLStrA, tmpLStrB;
            double ScaleMax;
            double ScaleMin;
            string Unit;
            int movAvg;
            string chName;
            int Chmax;
            bool isAD200;

            switch (state)
            {
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.RANGE:
                    this.Text = "入力レンジ";  // ｶﾞｲﾄﾞ表示更新

                    // The property name is built from the one-based channel, e.g. Ch = 0 reads
                    // "ch1InputRange". The returned object must be a string for the cast to
                    // succeed.
                    tmpL0 = (string)ADBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString() + "InputRange");

                    // These comparisons are exact, ordinal string matches against full-width text.
                    if (tmpL0 == "０Ｖ～＋５Ｖ")
                    {
                        Range = (int)NX2KLibrary.INPUT_RANE.V0_P5;
                    }
                    else if (tmpL0 == "０Ｖ～＋１０Ｖ")
                    {
                        Range = (int)NX2KLibrary.INPUT_RANE.V0_P10;
                    }
                    else if (tmpL0 == "－５Ｖ～＋５Ｖ")
                    {
                        Range = (int)NX2KLibrary.INPUT_RANE.VM5_P5;
                    }
                    else if (tmpL0 == "－１０Ｖ～＋１０Ｖ")
                    {
                        Range = (int)NX2KLibrary.INPUT_RANE.VM10_P10;
                    }
                    else if (tmpL0 == "電流(０ｍＡ～＋２０ｍＡ) ")
                    {
                        // The compared text ends with a space, so the stored value must carry the
                        // same trailing space for the current range to map to V0_P20.
                        Range = (int)NX2KLibrary.INPUT_RANE.V0_P20;
                    }
                
                    // isAD200 is true for every board kind other than AD and false only for AD.
                    isAD200 = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD) ? false : true;

					ShowChildForm(new FormNaviADBoardInfo1(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch+1, Range, isAD200));  // 子画面表示  
                    // The move to RANGE_WAIT happens right after the form is shown, so the next
                    // call only polls and does not open a second form.
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.RANGE_WAIT;
               
                    break;


                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.RANGE_WAIT:
                    // A NONE result breaks out before Close, so the child stays open and the next
                    // call polls it again.
                    if (((FormNaviADBoardInfo1)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NONE)
                    {
                        break;  // 入力待ち
                    }
                    else if (((FormNaviADBoardInfo1)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NEXT)
                    {
                        // 選択した入力レンジをプロパティに格納
                        switch (((FormNaviADBoardInfo1)m_childForm).Range)
                        {
                            case (int)NX2KLibrary.INPUT_RANE.V0_P5:
                                // Only the five listed ranges write an ADInputRangeData entry; any
                                // other Range value falls to default and leaves the property
                                // unchanged.
                                ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString() + "InputRange", NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.V0_P5]);
                                break;
                            case (int)NX2KLibrary.INPUT_RANE.V0_P10:
                                ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString() + "InputRange", NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.V0_P10]);
                                break;
                            case (int)NX2KLibrary.INPUT_RANE.VM5_P5:
                                ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString() + "InputRange", NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.VM5_P5]);
                                break;
                            case (int)NX2KLibrary.INPUT_RANE.VM10_P10:
                                ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString() + "InputRange", NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.VM10_P10]);
                                break;
                            case (int)NX2KLibrary.INPUT_RANE.V0_P20:
                                ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString() + "InputRange", NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.V0_P20]);
                                break;
                            default:
                                break;
                        }

                        // AD200は Ch全部対象  AD200L,DIは1Ch単位で対象
                        if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD)
                        {
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.SCALE;
                        }
                    }
                    else 
                    {
                        // AD200
                        if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD)
                        {
                            // Going back from the range step on an AD board leaves the board flow:
                            // the outer status returns to BOARD_KIND and the AD state is parked at
                            // STANDBY.
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.STANDBY;
                        }
                        else  //AD200L
                        {
                            // For other kinds the name step comes before the range step, so going
                            // back returns to CHn_NAME.
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME;
                        }
                    }

                    // This is reached by both the NEXT path and the back path, since NONE already
                    // broke out above.
                    m_childForm.Close();  // 子画面終了
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE:
                    this.Text = "CH" + (m_naviPrgData.Ch + 1).ToString() + "使用/未使用";

                    isAD200 = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD) ? false : true;
					
					ShowChildForm(new FormNaviADBoardInfo2(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch +1, isAD200));  // 子画面表示  
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE_WAIT:
                    if (((FormNaviADBoardInfo2)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NONE)
                    {
                        break;  // 入力待ち
                    }
                    else if(((FormNaviADBoardInfo2)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NEXT)
                    {
                        // IsChUse is indexed with one-based unit and board minus one and with the
                        // zero-based Ch.
                        m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] = true;
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME;
                    }
                    else if(((FormNaviADBoardInfo2)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.CONFIG)
                    {
                        // CONFIG marks the channel unused and skips its name, scale, unit and
                        // moving-average steps.
                        m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] = false;

                        // Chmax is the channel count passed to NextCh: 2 for an AD board and 8 for
                        // other kinds.
                        Chmax = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD) ? 2 : 8;

                        // When NextCh returns true, the flow restarts at the use step for the next
                        // channel. When it returns false, the machine stops at STANDBY.
                        if (NextCh(Chmax))
                        {
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.STANDBY;
                        }
                    }
                    else
                    {
                        // Going back from the use step of the first channel leaves the channel
                        // loop.
                        if (m_naviPrgData.Ch == 0)
                        {
                            if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD)
                            {
                                // An AD board returns to its range step. Other kinds return to
                                // BOARD_KIND, because their range is asked per channel after the
                                // name.
                                m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.RANGE;
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
                                m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.STANDBY;
                            }

                        }
                        else
                        {
                            // Going back from a later channel reopens the previous one. For
                            // example, Ch = 2 becomes 1, and if IsChUse for index 1 is true the
                            // flow resumes at that channel's last step, MOVING_AVERAGE. Otherwise
                            // it asks that channel's use again.
                            m_naviPrgData.Ch -= 1;

                            if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] == true)
                            {
                                m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.MOVING_AVERAGE;
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE;
                            }
                        }
                    }

                    m_childForm.Close();  // 子画面終了
                    m_childForm = null;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME:
                    this.Text = "CH" + (m_naviPrgData.Ch + 1).ToString() + "名称";

                    isAD200 = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD) ? false : true;

                    // ToString("D") on an int gives the same digits as ToString(), so Ch = 0 reads
                    // "ch1Name".
                    chName = (string)ADBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Name");

					ShowChildForm(new FormNaviADBoardInfo3(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, chName, isAD200));  // 子画面表示  
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME_WAIT:
                    if(((FormNaviADBoardInfo3)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NONE)
                    {
                        break;  // 入力待ち
                    }
                    else if (((FormNaviADBoardInfo3)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NEXT)
                    {
                        string Bad_word;
                        // The entered name is passed as a one-element array under "chName". A
                        // false result fills Bad_word, which the message below shows.
                        if (CheckExtBoardProperty("chName", new string[] { ((FormNaviADBoardInfo3)m_childForm).ChName }, out Bad_word))
                        {
                            // The name is written only after the check passes. The next step is
                            // SCALE for an AD board and RANGE for other kinds.
                            ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Name", ((FormNaviADBoardInfo3)m_childForm).ChName);

                            if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD)
                            {
                                m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.SCALE;
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.RANGE;
                            }
                        }
                        else
                        {
                            // Nothing was written, so returning to CHn_NAME reopens the form with
                            // the stored name and asks again.
                            MessageBox.Show("名称が重複しています\r\n" + Bad_word, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME;
                        }
                    }
                    else
                    {
                        // Going back from the name step returns to the channel-use step for every
                        // board kind.
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE;
                    }

                    m_childForm.Close();  // 子画面終了
                    m_childForm = null;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.SCALE:
                    this.Text = "ユーザスケール";  // ｶﾞｲﾄﾞ表示更新

                    tmpLStrA = (string)ADBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Max");
                    // When TryParse fails it sets ScaleMax to 0, so a missing or unparsable value
                    // opens the form with 0. The same applies to ScaleMin below.
                    double.TryParse(tmpLStrA, out ScaleMax);

                    tmpLStrB = (string)ADBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Min");
                    double.TryParse(tmpLStrB, out ScaleMin);

                    isAD200 = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD) ? false : true;

                    ShowChildForm(new FormNaviADBoardInfo4(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, 
                        ScaleMax, ScaleMin, isAD200));  // 子画面表示  
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.SCALE_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.SCALE_WAIT:
                    if (((FormNaviADBoardInfo4)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NONE)
                    {
                        break;  // 入力待ち
                    }
                    else if (((FormNaviADBoardInfo4)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NEXT)
                    {
                        // Both limits are stored as strings formatted with the current culture.
                        // The SCALE state reads them back with TryParse, which also uses the
                        // current culture.
                        ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Max", ((FormNaviADBoardInfo4)m_childForm).ScaleMax.ToString());
                        ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Min", ((FormNaviADBoardInfo4)m_childForm).ScaleMin.ToString());

                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.UNIT;
                    }
                    else if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD)
                    {
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME;
                    }
                    else
                    {
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.RANGE;
                    }

                    m_childForm.Close();  // 子画面終了
                    m_childForm = null;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.UNIT:
                    this.Text = "表示単位";

                    // The display unit is read as a string and handed to the child form as the
                    // initial value.
                    Unit = (string)ADBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "DispUnit");

                    isAD200 = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD) ? false : true;

                    ShowChildForm(new FormNaviADBoardInfo5(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch+1, Unit, isAD200));  // 子画面表示  
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.UNIT_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.UNIT_WAIT:
                    if (((FormNaviADBoardInfo5)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NONE) 
                    {
                        break;  // 入力待ち
                    }
                    else if (((FormNaviADBoardInfo5)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NEXT)
                    {
                        // NEXT stores the unit text and goes on to the moving-average step. Going
                        // back returns to SCALE.
                        ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "DispUnit", ((FormNaviADBoardInfo5)m_childForm).Unit);
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.MOVING_AVERAGE;
                    }
                    else
                    {
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.SCALE;
                    }

                    m_childForm.Close();  // 子画面終了
                    m_childForm = null;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.MOVING_AVERAGE:
                    this.Text = "表示単位";  // ｶﾞｲﾄﾞ表示更新

                    // The cast unboxes the property, which succeeds only when the stored object is
                    // a boxed byte; any other type throws InvalidCastException. The byte is then
                    // widened to int for the form.
                    movAvg = (byte)ADBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "MoveAvgCnt");

                    isAD200 = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD) ? false : true;

                    ShowChildForm(new FormNaviADBoardInfo6(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, movAvg, isAD200));  // 子画面表示  
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.MOVING_AVERAGE_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.MOVING_AVERAGE_WAIT:
                    if (((FormNaviADBoardInfo6)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NONE)
                    {
                        break;  // 入力待ち
                    }
                    else if (((FormNaviADBoardInfo6)m_childForm).Result == (int)NaviProgressData.BOARD_BUTTON.NEXT)
                    {
                        // The selection is cast to byte before it is stored, which matches the
                        // byte unboxing used when the value is read in MOVING_AVERAGE.
                        ADBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "MoveAvgCnt", (byte)((FormNaviADBoardInfo6)m_childForm).MovingAverageSel);

                        Chmax = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD) ? 2 : 8;

                        // Finishing the moving-average step ends the channel, so the flow either
                        // moves to the next channel's use step or stops at STANDBY.
                        if (NextCh(Chmax))
                        {
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.STANDBY;
                        }
                    }
                    else
                    {
                        // Going back from the moving-average step returns to the display-unit
                        // step.
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.UNIT;
                    }

                    m_childForm.Close();  // 子画面終了
                    m_childForm = null;
                    break;
                // STANDBY does nothing on each call, and no case here leaves it, so the machine
                // stays idle until ProgressStatus_AD is changed outside this method.
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.STANDBY:
                    break;
                default:
                    break;
            }
        return;
        }

        /// <summary>
        /// Uses the currently selected unit and board, converting both one-based IDs to zero-based
        /// indices.
        /// </summary>
        private object ADBoardGetProperty(string propertyName)
        {
            return ADBoardGetProperty(propertyName, m_naviPrgData.UnitID - 1, m_naviPrgData.BoardID - 1);
        }

        /// <summary>
        /// unitID and boardID are zero-based indices into BoardKind and ExtBoard. Any kind other
        /// than AD is cast to AD2Board, so a board object of another type throws
        /// InvalidCastException.
        /// </summary>
        private object ADBoardGetProperty(string propertyName, int unitID, int boardID)
        {
            object tmp1 = null;

            if (m_naviPrgData.BoardKind[unitID][boardID] == NaviProgressData.BOARD_KIND.AD)
            {
                tmp1 = ((ADBoard)m_naviPrgData.ExtBoard[unitID][boardID]).GetProperty(propertyName);
            }
            else
            {
                tmp1 = ((AD2Board)m_naviPrgData.ExtBoard[unitID][boardID]).GetProperty(propertyName);
            }

            return tmp1;
        }

        /// <summary>
        /// Picks the board the same way as ADBoardGetProperty for the current unit and board, and
        /// returns the board's own SetProperty result.
        /// </summary>
        private bool ADBoardSetProperty(string propertyName, object setValue)
        {
            bool tmp1 = true;

            if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.AD)
            {
                tmp1 = ((ADBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(propertyName, setValue);
            }
            else
            {
                tmp1 = ((AD2Board)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(propertyName, setValue);
            }

            return tmp1;
        }
    }
}
