/*
 * Runs the D/A board part of the navigator wizard as a state machine. Each call to BoardParam_DA
 * handles the current ProgressStatus_DA state only. A display state sets the window title, opens
 * the child form for one question about the current channel, and moves to its matching _WAIT
 * state. The next call in that _WAIT state reads the form's Result, writes the answer into the
 * DABoard held in m_naviPrgData.ExtBoard, closes the form and picks the next state. Per channel
 * the order is use, name, range, scale, unit, emergency-stop retain, then emergency-stop value;
 * NextCh(2) decides whether the flow starts again at CHn_USE or ends in STANDBY.
 */
using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    // DA-Unitのステート処理を分離
    public partial class FormNaviBase
    {
        /// <summary>
        /// Performs one step of the D/A channel wizard. UnitID and BoardID are 1-based and are
        /// reduced by 1 for array indexing. Ch is 0-based and is shown as Ch + 1. Each _WAIT case
        /// casts m_childForm to the form type opened by its matching display state, so a display
        /// state must run before its _WAIT state.
        /// </summary>
        private void BoardParam_DA()
        {
            // Holds NextCh's answer; true sends the flow to CHn_USE, false ends the D/A states in
            // STANDBY.
            bool ret;
            switch (m_naviPrgData.ProgressStatus_DA)
            {
                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE:
                    // The title uses the 1-based channel number, so Ch = 0 gives "CH1使用/未使用".
                    this.Text = "CH" + (m_naviPrgData.Ch + 1).ToString("") + "使用/未使用";
                    {
                        ShowChildForm(new FormNaviDABoardInfo1(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1));
                        // Switching to the _WAIT state means the next call reads this form's
                        // Result instead of opening another form.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE_WAIT:
                    // Result 0 breaks before the Close at the end of the case, so the form stays
                    // open, the state stays CHn_USE_WAIT, and the next call checks the same form
                    // again.
                    if (((FormNaviDABoardInfo1)m_childForm).Result == 0)
                    {   // キャンセルボタン押し
                        break;
                    }
                    else if (((FormNaviDABoardInfo1)m_childForm).Result == 1)
                    {   // 次へボタン押し
                        // Marks the channel as used. For example, UnitID 1, BoardID 2 and Ch 0 set
                        // IsChUse[0][1][0]; the back path reads this flag later.
                        m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] = true;
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_NAME;
                    }
                    else if (((FormNaviDABoardInfo1)m_childForm).Result == 2)
                    {   // スキップボタン押し                        
                        m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] = false;
                        // A skipped channel records false and moves on without asking any further
                        // questions for it.
                        ret = NextCh(2);
                        if (ret)
                        {
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.STANDBY;
                        }
                    }
                    else
                    {   // 戻るボタン押し
                        // Back on the first channel leaves the D/A states and returns the main
                        // progress to board-kind selection.
                        if (m_naviPrgData.Ch == 0)
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.STANDBY;
                        }
                        else
                        {
                            // Back moves to the previous channel, and the case reads the IsChUse
                            // flag recorded for that channel.
                            m_naviPrgData.Ch -= 1;
                            if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch])
                            {
                                // Reopens the last screen the previous channel passed through.
                                // When its retain flag is true, that channel ended at the retain
                                // question. When the flag is false, it ended at the fixed
                                // emergency value. For example, going back from Ch 2 with Ch 1
                                // used and the flag false gives Ch = 1 and EMG_OUT_VAL.
                                if ((bool)((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty
                                            ("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "非常停止時出力保持有効"))
                                {
                                    m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_RETAIN;
                                }
                                else
                                {
                                    m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL;
                                }
                            }                                
                            else
                            {
                                // A previous channel marked unused only had the use question, so
                                // the wizard reopens that question.
                                m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE;
                            }
                        }
                    }

                    // Every branch except cancel reaches here. The form is closed and cleared so
                    // the next display state can open a new one.
                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_NAME:
                    this.Text = "CH" + (m_naviPrgData.Ch + 1).ToString("") + "名称";
                    // The property key joins the 1-based channel to a suffix; Ch = 0 reads
                    // "ch1Name". This stored name pre-fills the form.
                    string ChName = (string)((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Name");
                    {
                        ShowChildForm(new FormNaviDABoardInfo2(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, ChName));
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_NAME_WAIT;
                    }
                    break;

                // Result 0 keeps the form and state. Result 1 validates and stores the name. Any
                // other Result is treated as back.
                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_NAME_WAIT:
                    if (((FormNaviDABoardInfo2)m_childForm).Result == 0)
                    {   // キャンセルボタン押し
                        break;
                    }
                    else if (((FormNaviDABoardInfo2)m_childForm).Result == 1)
                    {   // 次へボタン押し
                        // CheckExtBoardProperty takes an array, so the single entered name is
                        // wrapped in a one-element array.
                        string[] schName = new string[1];
                        string prop;
                        schName[0] = ((FormNaviDABoardInfo2)m_childForm).ChName;
                        // A false result means the name clashes; prop receives text that is added
                        // to the error message.
                        if (CheckExtBoardProperty("chName", schName, out prop))
                        {   // OK
                            ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty
                                    ("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Name",
                                    ((FormNaviDABoardInfo2)m_childForm).ChName);
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.RANGE;
                        }
                        else
                        {   // NG:表示を抑止                            
                            MessageBox.Show("名称が重複しています" + "\r\n" + prop, "",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The rejected name is not stored, so the reopened CHn_NAME form shows
                            // the previously stored name again.
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_NAME;
                        }
                    }
                    else
                    {   // 戻るボタン押し
                        // Back returns to the use question for the same channel.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.RANGE:
                    this.Text = "出力レンジ";
                    // Index 0 is the fallback when the stored range text matches none of the four
                    // labels.
                    int idxRange = 0;
                    string range = (string)((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("ch" + (m_naviPrgData.Ch + 1).ToString() + "Range");
                    // Turns the stored range label into the list index the range form preselects.
                    // For example, "－５Ｖ～＋５Ｖ" gives 2.
                    switch (range)
                    {
                        case "０Ｖ～＋５Ｖ":
                            idxRange = 0;
                            break;
                        case "０Ｖ～＋１０Ｖ":
                            idxRange = 1;
                            break;
                        case "－５Ｖ～＋５Ｖ":
                            idxRange = 2;
                            break;
                        case "－１０Ｖ～＋１０Ｖ":
                            idxRange = 3;
                            break;
                        // A null or unknown property value leaves idxRange at 0, so the first
                        // range is preselected.
                        case null:
                        default:
                            break;
                    }
                    {
                        // The range form receives the 1-based channel and the preselected index.
                        ShowChildForm(new FormNaviDABoardInfo5(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, idxRange));
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.RANGE_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.RANGE_WAIT:
                    // Result 0 keeps the form and state. Result 1 stores the range. Any other
                    // Result goes back to the name question.
                    if (((FormNaviDABoardInfo5)m_childForm).Result == 0)
                    {   // キャンセルボタン押し
                        break;
                    }
                    else if (((FormNaviDABoardInfo5)m_childForm).Result == 1)
                    {   // 次へボタン押し
                        // The form's index is matched against the NX2KLibrary.INPUT_RANE values,
                        // and the stored text is taken from NX2KLibrary.ADInputRangeData. If no
                        // case matches, the property is not written, but the flow still moves on
                        // to SCALE.
                        int selectedIndex = ((FormNaviDABoardInfo5)m_childForm).Range;
                        switch (selectedIndex)
                        {
                            // These keys append (Ch + 1) without a format string; for an int this
                            // gives the same text as ToString("D"), for example "ch1Range".
                            case (int)NX2KLibrary.INPUT_RANE.V0_P5:
                                ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty("ch" + (m_naviPrgData.Ch + 1) + "Range",
                                     NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.V0_P5]);
                                break;

                            case (int)NX2KLibrary.INPUT_RANE.V0_P10:
                                ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty("ch" + (m_naviPrgData.Ch + 1) + "Range",
                                     NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.V0_P10]);
                                break;

                            case (int)NX2KLibrary.INPUT_RANE.VM5_P5:
                                ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty("ch" + (m_naviPrgData.Ch + 1) + "Range",
                                     NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.VM5_P5]);
                                break;

                            case (int)NX2KLibrary.INPUT_RANE.VM10_P10:
                                ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty("ch" + (m_naviPrgData.Ch + 1) + "Range",
                                     NX2KLibrary.ADInputRangeData[NX2KLibrary.INPUT_RANE.VM10_P10]);
                                break;
                        }                        
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.SCALE;
                    }
                    else
                    {   // 戻るボタン押し
                        // Back reopens the name screen.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_NAME;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.SCALE:
                    this.Text = "ユーザスケール";
                    double SchMax;
                    // double.TryParse leaves the value at 0 when the stored text is null, empty or
                    // not a number, so the form then starts from 0.
                    double.TryParse((string)((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Max"), out SchMax);
                    double SchMin;
                    double.TryParse((string)((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Min"), out SchMin);
                    {
                        // The form receives the maximum first and then the minimum, both read from
                        // the channel's stored strings.
                        ShowChildForm(new FormNaviDABoardInfo3(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, SchMax, SchMin));
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.SCALE_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.SCALE_WAIT:
                    // Result 0 keeps the form and state. Result 1 stores the scale. Any other
                    // Result goes back to the range question.
                    if (((FormNaviDABoardInfo3)m_childForm).Result == 0)
                    {   // キャンセルボタン押し
                        break;
                    }
                    else if (((FormNaviDABoardInfo3)m_childForm).Result == 1)
                    {   // 次へボタン押し
                        ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Max", ((FormNaviDABoardInfo3)m_childForm).ScaleMax.ToString());
                        ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Min", ((FormNaviDABoardInfo3)m_childForm).ScaleMin.ToString());
                        // Max and Min were written back with ToString(), so the SCALE step can
                        // parse them again. After this, the flow moves to the display unit
                        // question.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.UNIT;
                    }
                    else
                    {   // 戻るボタン押し
                        // Back reopens the range screen, where the stored range string is mapped
                        // to an index again.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.RANGE;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.UNIT:
                    this.Text = "表示単位";
                    // The stored display unit pre-fills the unit form.
                    string unit = (string)((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "DispUnit");
                    {
                        ShowChildForm(new FormNaviDABoardInfo4(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, unit));
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.UNIT_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.UNIT_WAIT:
                    // Result 0 keeps the form and state. Result 1 stores the unit. Any other
                    // Result goes back to the scale question.
                    if (((FormNaviDABoardInfo4)m_childForm).Result == 0)
                    {   // キャンセルボタン押し
                        break;
                    }
                    else if (((FormNaviDABoardInfo4)m_childForm).Result == 1)
                    {   // 次へボタン押し
                        ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty
                                    ("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "DispUnit", ((FormNaviDABoardInfo4)m_childForm).Unit);
                        // After the unit is saved, the next question is whether the output is held
                        // at emergency stop.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_RETAIN;
                    }
                    else
                    {   // 戻るボタン押し
                        // Back reopens the scale screen with the stored Max and Min.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.SCALE;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_RETAIN:
                    this.Text = "非常停止時の出力値保持 ";
                    {
                        // This form receives only the unit, board and channel numbers; the choice
                        // comes back through Result.
                        ShowChildForm(new FormNaviDABoardInfo6(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1));
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_RETAIN_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_RETAIN_WAIT:
                    // Cancel breaks here, so the form and the state stay unchanged.
                    if (((FormNaviDABoardInfo6)m_childForm).Result == 0)
                    {   // キャンセルボタン押し
                        break;
                    }
                    bool bWk = (bool)((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "非常停止時出力保持有効");
                    // Next turns on output hold at emergency stop. The channel then ends here
                    // without asking for a fixed emergency value.
                    if (((FormNaviDABoardInfo6)m_childForm).Result == 1)
                    {   // 次へボタン押し
                        ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "非常停止時出力保持有効", true);
                        // The channel is finished, and NextCh decides whether the use question is
                        // asked for another channel.
                        ret = NextCh(2);
                        if (ret)
                        {
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.STANDBY;
                        }
                    }
                    else if (((FormNaviDABoardInfo6)m_childForm).Result == 2)
                    {   // スキップボタン押し
                        ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "非常停止時出力保持有効", false);
                        // Skip turns output hold off, so the wizard asks for the output value to
                        // use at emergency stop.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL;
                    }
                    else
                    {   // 戻るボタン押し
                        // Back reopens the display unit screen.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.UNIT;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL:
                    this.Text = "非常停止時の出力値";
                    // The stored display unit is passed with the value so the form can show the
                    // unit next to it.
                    string unitWk = (string)((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "DispUnit");
                    double EmgVal;
                    // A missing or non-numeric stored value parses to 0.
                    double.TryParse((string)((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "非常停止時出力"), out EmgVal);
                    {
                        ShowChildForm(new FormNaviDABoardInfo7(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, EmgVal, unitWk));
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_WAIT:
                    // This form has no skip branch. Result 0 keeps the form and state, 1 stores
                    // the value, and any other Result goes back.
                    if (((FormNaviDABoardInfo7)m_childForm).Result == 0)
                    {   // キャンセルボタン押し
                        break;
                    }
                    else if (((FormNaviDABoardInfo7)m_childForm).Result == 1)
                    {   // 次へボタン押し
                        ((DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty
                                    ("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "非常停止時出力", ((FormNaviDABoardInfo7)m_childForm).EmgVal.ToString());
                        // Storing the emergency value finishes the channel, and NextCh decides
                        // between the next channel's use question and STANDBY.
                        ret = NextCh(2);
                        if (ret)
                        {
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.STANDBY;
                        }
                    }
                    else
                    {   // 戻るボタン押し
                        // Back returns to the retain question, which is the step that led here.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_RETAIN;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;
            }
        }
    }
}
