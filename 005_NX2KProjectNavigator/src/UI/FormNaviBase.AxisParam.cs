/*
 * Runs a per-axis setup wizard for one board as a state machine held in
 * m_naviPrgData.ProgressStatus_Axis, moving at most one step per call to BoardParam_Axis. Most
 * settings use a pair of states. The first state sets the caption, reads the channel's stored
 * value through PBoardGetProperty, opens a child form with it and moves to the matching WAIT
 * state. The WAIT state polls the form's Result, writes the answer back with PBoardSetProperty,
 * chooses the next or previous state, and closes the form. UnitID and BoardID are 1-based indexes
 * into the per-board arrays, while Ch is 0-based and is shown to forms and property keys as Ch +
 * 1. Boards other than P1 begin each channel with a use/unused question and move between channels
 * through NextCh(4), while P1 boards skip that question and go back to STANDBY after one pass.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Xml.Schema;
using System.Xml.Serialization;
using WeifenLuo.WinFormsUI.Docking;
using Ionic.Zip;
using iTextSharp.text;

namespace NX2K_Project_Navigator.UI
{
    public partial class FormNaviBase : Form
    {
        /// <summary>
        /// Must be called repeatedly. A WAIT state whose form still reports Result 0 just breaks
        /// out, and each transition only sets ProgressStatus_Axis, so the chosen step runs on the
        /// following call. STANDBY and any other value with no section here fall through the switch
        /// and do nothing.
        /// </summary>
        private void BoardParam_Axis()
        {
            // 軸情報決定
            switch (m_naviPrgData.ProgressStatus_Axis)
            {
                // Use/unused step, reached only at the start of a channel. BoardKind is indexed
                // with UnitID - 1 and BoardID - 1 because both IDs are 1-based.
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE: // 軸使用未使用
                    // Text sets this form's caption to the title of the current step. Every step
                    // that shows a form does this first.
                    Text = "軸使用/未使用";

                    // P-1ボードの場合は第1軸枠を飛ばす
                    if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.P1)
                    {
                        // A P1 board goes straight to NAME without opening a form, so the name
                        // form appears on the next call and there is no AXIS_USE_WAIT form to
                        // close.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.NAME;
                    }
                    else
                    {
                        // P-1ボード以外
                        ShowChildForm(new FormNaviP1BoardInfo0(
                            m_naviPrgData.UnitID,
                            m_naviPrgData.BoardID,
                            m_naviPrgData.Ch + 1));
                        // The form is given Ch + 1, so Ch 0 is shown as channel 1, while the
                        // 0-based Ch stays the index into IsChUse.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE_WAIT;
                    }
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE_WAIT:
                    // Result 0 means no button has been pressed yet, so the form stays open and
                    // the state is unchanged until a later call. 1 means use, 2 means not use, and
                    // any other value is handled as back.
                    if (((FormNaviP1BoardInfo0)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo0)m_childForm).Result == 1) // 使用ボタン
                    {
                        // Marks the channel used in the [unit][board][channel] table and continues
                        // to the name step for this same channel.
                        m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] = true;
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.NAME;
                    }
                    else if (((FormNaviP1BoardInfo0)m_childForm).Result == 2) // 使用しないボタン
                    {
                        // Records the channel as unused. None of its properties are asked for, and
                        // the wizard looks for a further channel instead.
                        m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] = false;

                        // 次が使用ありの軸が存在するかを探す
                        bool aret = NextCh(4);
                        // True sends the wizard back to AXIS_USE for whatever channel Ch holds
                        // after NextCh(4). False ends the axis steps with STANDBY.
                        if (aret == true)
                        {
                            //新たに使用ありの軸が見つかった場合は、軸使用/未使用に戻り軸選択を続行する
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE;

                        }
                        else
                        {
                            //4軸すべて未使用の場合は、ボード選択に戻りボードを再度選択する
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.STANDBY;
                        }
                    }
                    else // 戻るボタン
                    {
                        // On the first channel, back leaves the axis steps. The outer
                        // ProgressStatus goes back to BOARD_KIND and the axis state is parked at
                        // STANDBY.
                        if (m_naviPrgData.Ch == 0)
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.STANDBY;
                        }
                        else // 前の使用しているチャンネルの分解能・速度選択をする
                        {
                            // Otherwise back moves to the previous channel. For example, Ch 2
                            // becomes Ch 1, which is shown as channel 2.
                            m_naviPrgData.Ch--;
                            // If the previous channel was marked used, back lands on its last
                            // step, EL_STOP_MODE. If not, it lands on that channel's use/unused
                            // question.
                            if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] == true)
                            {
                                m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_STOP_MODE;
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE;
                            }
                        }
                    }

                    // Each answered WAIT state closes its form and drops the reference. The next
                    // show step creates a new form, so an old form of another type is not left in
                    // m_childForm for the next WAIT state's cast, which would throw.
                    m_childForm.Close();
                    m_childForm = null;

                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.NAME: // 軸名称

                    #region 軸名称を入力する
                    // Name step, the first step of a channel on P1 boards.
                    Text = "軸名称";
                    // Property keys are built as "ch" + the 1-based channel number + a suffix. For
                    // Ch 0 this reads "ch1Name", and the stored name is handed to the form.
                    string rAxisName = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Name");
                    ShowChildForm(new FormNaviP1BoardInfo1(
                        m_naviPrgData.UnitID,
                        m_naviPrgData.BoardID,
                        m_naviPrgData.Ch + 1,
                        GetAxisNum(),
                        rAxisName));
                    // From here on, every show step passes the same unit, board, 1-based channel
                    // and GetAxisNum() arguments, followed by the stored value for that step.
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.NAME_WAIT;
                    #endregion
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.NAME_WAIT:

                    // Same polling rule as the use step: 0 means still waiting, 1 means complete,
                    // and anything else means back.
                    if (((FormNaviP1BoardInfo1)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo1)m_childForm).Result == 1) // 完了ボタン
                    {
                        string errboard;
                        // CheckExtBoardProperty is given the entered name as a one-element array
                        // under the "chName" key. True lets the name be stored and the wizard move
                        // on. False fills errboard with text that is added to the duplicate-name
                        // message.
                        if (CheckExtBoardProperty("chName", new string[] { ((FormNaviP1BoardInfo1)m_childForm).AxisName }, out errboard))
                        {
                            // The name is written only after the check passes, so a rejected name
                            // never reaches the board property.
                            PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Name", ((FormNaviP1BoardInfo1)m_childForm).AxisName);
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE;
                        }
                        else
                        {
                            MessageBox.Show("名称が重複しています\r\n" + errboard, "",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Going back to NAME reopens the form on the next call with the
                            // previously stored name, because the rejected name was never written.
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.NAME;
                        }
                    }
                    else  // 戻るボタン
                    {
                        // P-1ボードまたはP-1ボード以外の第1軸の場合は一つ前の選択肢へ戻る
                        if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.P1)
                        {
                            // On a P1 board the name step is the first step of the axis, so back
                            // leaves for board-kind selection, the same way the first channel does
                            // at AXIS_USE_WAIT.
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.STANDBY;
                        }
                        else
                        {
                            // On other boards back goes to this channel's use/unused question. Ch
                            // is unchanged.
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE;
                        }
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE: // 出力パルス分解能
                    Text = "出力パルス分解能";
                    // String settings are cast with (string), so the stored object for this key
                    // must be a string or null, or the cast throws.
                    string rOutPulse = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "出力分解能");
                    ShowChildForm(new FormNaviP1BoardInfo2(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rOutPulse));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_WAIT:

                    // No answer yet, so the output resolution form stays open.
                    if (((FormNaviP1BoardInfo2)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo2)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores the form's Reso as the channel's output resolution, then moves on
                        // to the input resolution.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "出力分解能", ((FormNaviP1BoardInfo2)m_childForm).Reso);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE;
                    }
                    else  // 戻るボタン
                    {
                        // Back from the output resolution returns to the name step of the same
                        // channel.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.NAME;
                    }

                    m_childForm.Close();
                    m_childForm = null;

                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE: // 入力パルス分解能
                    Text = "入力パルス分解能";
                    // The input resolution uses its own key, separate from the output resolution
                    // read just above.
                    string rInPulse = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "入力分解能");
                    ShowChildForm(new FormNaviP1BoardInfo3(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rInPulse));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_WAIT:

                    if (((FormNaviP1BoardInfo3)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo3)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores Reso under the input resolution key and moves on to the display
                        // unit.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "入力分解能", ((FormNaviP1BoardInfo3)m_childForm).Reso);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DISP_UNIT;
                    }
                    else  // 戻るボタン
                    {
                        // Back goes to the output resolution, which reopens with the value stored
                        // there.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE;
                    }

                    m_childForm.Close();
                    m_childForm = null;

                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DISP_UNIT: // 表示単位
                    Text = "表示単位";
                    // rAxisName is reused here for the display unit. Its declaration in the NAME
                    // section is in scope for the whole switch block, which C# allows because each
                    // section assigns it before reading it.
                    rAxisName = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "DispUnit");
                    ShowChildForm(new FormNaviP1BoardInfo4(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rAxisName));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DISP_UNIT_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DISP_UNIT_WAIT:

                    if (((FormNaviP1BoardInfo4)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo4)m_childForm).Result == 1) // 完了ボタン
                    {
                        // The form's DispUnit is saved before MAX_SPEED runs, so the speed step
                        // reads the unit just chosen.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "DispUnit", ((FormNaviP1BoardInfo4)m_childForm).DispUnit);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.MAX_SPEED;
                    }
                    else  // 戻るボタン
                    {
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE;
                    }

                    m_childForm.Close();
                    m_childForm = null;

                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.MAX_SPEED: // 最大速度最小速度
                    Text = "最大速度、最小速度";
                    // The output resolution and the display unit are read along with the two
                    // speeds and passed to the speed form. Only MaxSpd and MinSpd are written back
                    // when the form completes.
                    string rDummy = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "出力分解能");
                    string rMaxSpd = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "最大速度");
                    string rMinSpd = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "最小速度");
                    rAxisName = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "DispUnit");
                    ShowChildForm(new FormNaviP1BoardInfo5(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rMaxSpd, rMinSpd, rDummy, rAxisName));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.MAX_SPEED_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.MAX_SPEED_WAIT:

                    if (((FormNaviP1BoardInfo5)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo5)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Both speeds are written together on completion. Back leaves both stored
                        // values as they were.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "最大速度", ((FormNaviP1BoardInfo5)m_childForm).MaxSpd);
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "最小速度", ((FormNaviP1BoardInfo5)m_childForm).MinSpd);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_MODE;
                    }
                    else  // 戻るボタン
                    {
                        // Back goes to the display unit step.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DISP_UNIT;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_MODE:  // 出力パルスモード
                    Text = "出力パルスモード";
                    // Output pulse mode is a string setting under its own key.
                    string rPulseMode = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "出力パルスモード");
                    ShowChildForm(new FormNaviP1BoardInfo6(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rPulseMode));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_MODE_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_MODE_WAIT:

                    if (((FormNaviP1BoardInfo6)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo6)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores PulseMode and continues to the deviation-counter-clear logic.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "出力パルスモード", ((FormNaviP1BoardInfo6)m_childForm).PulseMode);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DEV_CLR_LOGIC;
                    }
                    else  // 戻るボタン
                    {
                        // Back reopens the speed step, which reads the resolution, display unit
                        // and speeds again.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.MAX_SPEED;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DEV_CLR_LOGIC:   // 偏差カウンタクリア信号論理
                    Text = "偏差カウンタクリア信号論理";
                    // Logic settings are unboxed with (bool), so the stored object for this key
                    // must be a boxed bool, or the cast throws.
                    bool rLogic = (bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "偏差クリア出力信号論理");
                    ShowChildForm(new FormNaviP1BoardInfo7(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rLogic));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DEV_CLR_LOGIC_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DEV_CLR_LOGIC_WAIT:

                    if (((FormNaviP1BoardInfo7)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo7)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores the form's Logic flag and moves on to the alarm input logic.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "偏差クリア出力信号論理", ((FormNaviP1BoardInfo7)m_childForm).Logic);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ALARM_LOGIC;
                    }
                    else  // 戻るボタン
                    {
                        // Back goes to the output pulse mode.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_MODE;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ALARM_LOGIC:
                    Text = "アラーム入力信号論理";
                    // Alarm input logic is read the same way as the other bool settings.
                    bool rLogic2 = (bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "ALM入力信号論理");
                    ShowChildForm(new FormNaviP1BoardInfo8(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rLogic2));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ALARM_LOGIC_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ALARM_LOGIC_WAIT:

                    if (((FormNaviP1BoardInfo8)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo8)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores the alarm logic and moves on to the in-position use question.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "ALM入力信号論理", ((FormNaviP1BoardInfo8)m_childForm).Logic);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_USE;
                    }
                    else  // 戻るボタン
                    {
                        // Back goes to the deviation-counter-clear logic step.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DEV_CLR_LOGIC;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_USE: // インポジション入力使用未使用
                    Text = "インポジション入力使用/未使用";
                    // Unlike the other show steps, no stored value is passed. The use flag is only
                    // written in INP_USE_WAIT.
                    ShowChildForm(new FormNaviP1BoardInfo9(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum()));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_USE_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_USE_WAIT:
                    if (((FormNaviP1BoardInfo9)m_childForm).Result == 0)
                    {
                        break;
                    }
                    bool firstrInUse = (bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "INP入力使用未使用");
                    if (((FormNaviP1BoardInfo9)m_childForm).Result == 1) // 使用ボタン
                    {
                        // Use stores true and goes on to the in-position logic step.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "INP入力使用未使用", true);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_LOGIC;
                    }
                    else if (((FormNaviP1BoardInfo9)m_childForm).Result == 2)　// 使用しないボタン
                    {
                        // Not use stores false and skips the in-position logic step, going
                        // straight to ORG_IN_LOGIC.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "INP入力使用未使用", false);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_IN_LOGIC;
                    }
                    else  // 戻るボタン
                    {
                        // Back goes to the alarm logic step and leaves the stored use flag
                        // unchanged.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ALARM_LOGIC;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_LOGIC: // インポジション入力信号論理
                    Text = "インポジ入力信号論理";
                    // Shown only when the in-position input was set to use.
                    bool rInpLogic = (bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "INP入力信号論理");
                    ShowChildForm(new FormNaviP1BoardInfo10(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rInpLogic));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_LOGIC_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_LOGIC_WAIT:
                    if (((FormNaviP1BoardInfo10)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo10)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores the in-position logic and joins the not-use path at ORG_IN_LOGIC.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "INP入力信号論理", ((FormNaviP1BoardInfo10)m_childForm).Logic);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_IN_LOGIC;
                    }
                    else  // 戻るボタン
                    {
                        // Back returns to the in-position use question.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_USE;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_IN_LOGIC:  // 原点入力信号論理
                    Text = "原点入力信号論理";
                    // Origin input logic is reached from both in-position paths.
                    bool rORGLogic = (bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "ORG入力信号論理");
                    ShowChildForm(new FormNaviP1BoardInfo11(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rORGLogic));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_IN_LOGIC_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_IN_LOGIC_WAIT:
                    if (((FormNaviP1BoardInfo11)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo11)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores the origin logic and starts the homing choices with the Z-phase
                        // question.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "ORG入力信号論理", ((FormNaviP1BoardInfo11)m_childForm).Logic);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_USE;
                    }
                    else  // 戻るボタン
                    {
                        // Back depends on the in-position flag written at INP_USE_WAIT. If it is
                        // true, the logic step was shown and is reopened. If not, the wizard goes
                        // back to the use question.
                        if ((bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "INP入力使用未使用") == true)
                        {
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_LOGIC;
                        }
                        else　// 入力ロジックを選択しない
                        {
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_USE;
                        }
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_USE: // 原点復帰 z相使用未使用
                    Text = "原点復帰動作選択 Z相使用/未使用";
                    // The Z-phase answer is kept in m_naviPrgData.OrgZUse rather than as a board
                    // property. It only steers the selOrg value computed at ORG.
                    ShowChildForm(new FormNaviP1BoardInfo12(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum()));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_USE_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_USE_WAIT:

                    if (((FormNaviP1BoardInfo12)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo12)m_childForm).Result == 1) // 使用ボタン
                    {
                        // Use and not use both go on to ORG_SPEED. They differ only in the flag
                        // they leave for ORG.
                        m_naviPrgData.OrgZUse = true;
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_SPEED;
                    }
                    else if (((FormNaviP1BoardInfo12)m_childForm).Result == 2)　// 使用しないボタン
                    {
                        m_naviPrgData.OrgZUse = false;
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_SPEED;
                    }
                    else  // 戻るボタン
                    {
                        // Back returns to the origin input logic step.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_IN_LOGIC;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_SPEED:  // 原点速度選択
                    Text = "原点復帰動作選択 速度選択";
                    // OrgSpeed, OrgStopMode and OrgZUse are single fields of m_naviPrgData, not
                    // indexed by unit, board or channel. The form therefore starts from whatever
                    // the previous channel or board left there.
                    ShowChildForm(new FormNaviP1BoardInfo13(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), m_naviPrgData.OrgSpeed));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_SPEED_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_SPEED_WAIT:
                    if (((FormNaviP1BoardInfo13)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo13)m_childForm).Result == 1) // 完了ボタン
                    {
                        // The form's HighSpeed answer is kept in OrgSpeed. ORG_STOP and the back
                        // path from ORG_WAIT both branch on it.
                        m_naviPrgData.OrgSpeed = ((FormNaviP1BoardInfo13)m_childForm).HighSpeed;
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_STOP;
                    }
                    else  // 戻るボタン
                    {
                        // Back returns to the Z-phase question.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_USE;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_STOP:  // 原点停止方法
                    // ORG_STOP shows a form only when high speed was chosen. Otherwise it moves to
                    // ORG without a form, so there is no ORG_STOP_WAIT and nothing to close.
                    if (m_naviPrgData.OrgSpeed == true)
                    {
                        Text = "原点復帰動作選択 停止方法";
                        ShowChildForm(new FormNaviP1BoardInfo14(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), m_naviPrgData.OrgStopMode));
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_STOP_WAIT;
                    }
                    else
                    {
                        // Clearing OrgStopMode stops a true value left from an earlier channel
                        // from changing the selOrg choice at ORG.
                        m_naviPrgData.OrgStopMode = false;
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_STOP_WAIT:
                    if (((FormNaviP1BoardInfo14)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo14)m_childForm).Result == 1) // 完了ボタン
                    {
                        // The form's Slowdown answer is kept in OrgStopMode for the selOrg choice.
                        m_naviPrgData.OrgStopMode = ((FormNaviP1BoardInfo14)m_childForm).Slowdown;
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG;
                    }
                    else  // 戻るボタン
                    {
                        // Back returns to the speed choice.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_SPEED;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG: // 原点復帰選択
                    // selOrg is derived from three flags. OrgZUse picks the range 0–2 or 3–5.
                    // Within it, OrgSpeed false gives the first value, OrgSpeed true with
                    // OrgStopMode false gives the second, and both true give the third. For
                    // example, Z phase used, high speed used and stop mode false gives 4.
                    int selOrg = 0;
                    if (m_naviPrgData.OrgZUse == false)  // Z相使用OFF
                    {
                        if (m_naviPrgData.OrgSpeed == false) // 原点復帰高速不使用
                        {
                            selOrg = 0;// Z相OFF　低速　復帰動作装置１
                        }
                        else if (m_naviPrgData.OrgStopMode == false) // 原点復帰高速使用　原点復帰低速停止方法不使用
                        {
                            selOrg = 1; // Z相OFF　低速　復帰動作装置２
                        }
                        else // 原点復帰高速使用　原点復帰低速停止方法使用
                        {
                            selOrg = 2; // Z相OFF　低速　復帰動作装置３
                        }
                    }
                    else // Z相使用ON
                    {
                        if (m_naviPrgData.OrgSpeed == false) // 原点復帰高速不使用
                        {
                            selOrg = 3; // Z相ON　低速　復帰動作装置１
                        }
                        else if (m_naviPrgData.OrgStopMode == false) // 原点復帰高速使用　原点復帰低速停止方法不使用
                        {
                            selOrg = 4; // Z相ON　低速　復帰動作装置２
                        }
                        else // 原点復帰高速使用　原点復帰低速停止方法使用
                        {
                            selOrg = 5; // Z相ON　低速　復帰動作装置３
                        }
                    }
                    Text = "原点復帰動作";
                    // selOrg is passed to the form. The stored homing method is not read here, and
                    // only the form's OrgRetMode is written when it completes.
                    ShowChildForm(new FormNaviP1BoardInfo15(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), selOrg));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_WAIT:

                    if (((FormNaviP1BoardInfo15)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo15)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores the chosen homing method and moves on to the Z-phase input logic.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "原点復帰方法", ((FormNaviP1BoardInfo15)m_childForm).OrgRetMode);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_LOGIC;
                    }
                    else  // 戻るボタン
                    {
                        // Back mirrors ORG_STOP. With OrgSpeed true, the stop-method form was
                        // shown and is reopened. Otherwise ORG_STOP would skip straight to ORG
                        // again, so back goes to ORG_SPEED.
                        if (m_naviPrgData.OrgSpeed == true)
                        {
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_STOP;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_SPEED;
                        }

                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_LOGIC:  // Z相入力信号論理
                    Text = "Z相入力信号論理";
                    // Z-phase logic is asked for whatever the Z-phase use answer was.
                    bool rZLgc = (bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Z相入力信号論理");
                    ShowChildForm(new FormNaviP1BoardInfo16(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rZLgc));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_LOGIC_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_LOGIC_WAIT:
                    if (((FormNaviP1BoardInfo16)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo16)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores the Z-phase logic and moves on to the input pulse mode.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "Z相入力信号論理", ((FormNaviP1BoardInfo16)m_childForm).Logic);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_MODE;
                    }
                    else  // 戻るボタン
                    {
                        // Back reopens ORG, which computes selOrg again from the current flags.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_MODE:  // 入力パルスモード
                    Text = "入力パルスモード";
                    // The input pulse mode is stored under the feedback input mode key.
                    string rInPulseMode = (string)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "FB入力モード設定");
                    ShowChildForm(new FormNaviP1BoardInfo17(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rInPulseMode));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_MODE_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_MODE_WAIT:

                    if (((FormNaviP1BoardInfo17)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo17)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores the form's CntMode and moves on to the count direction.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "FB入力モード設定", ((FormNaviP1BoardInfo17)m_childForm).CntMode);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_DIR;
                    }
                    else  // 戻るボタン
                    {
                        // Back returns to the Z-phase logic step.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_LOGIC;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_DIR:  // 入力パルスカウント方向
                    Text = "入力パルスカウント方向";
                    // The count direction is a bool setting under the feedback count direction
                    // key.
                    bool rInPulseDir = (bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "FBカウント方向");
                    ShowChildForm(new FormNaviP1BoardInfo18(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rInPulseDir));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_DIR_WAIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_DIR_WAIT:

                    if (((FormNaviP1BoardInfo18)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo18)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores Dir and moves on to the end-limit logic.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "FBカウント方向", ((FormNaviP1BoardInfo18)m_childForm).Dir);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_LOGIC;
                    }
                    else  // 戻るボタン
                    {
                        // Back returns to the input pulse mode.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_MODE;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_LOGIC:  // エンドリミット入力信号論理
                    Text = "エンドリミット入力信号論理";
                    // End-limit input logic, the second-to-last per-channel setting.
                    bool rELLgc = (bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "EL入力信号論理");
                    ShowChildForm(new FormNaviP1BoardInfo19(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rELLgc));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_LOGIC_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_LOGIC_WAIT:
                    if (((FormNaviP1BoardInfo19)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo19)m_childForm).Result == 1) // 完了ボタン
                    {
                        // Stores the end-limit logic. Completing it always leads to the stop-mode
                        // step.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "EL入力信号論理", ((FormNaviP1BoardInfo19)m_childForm).Logic);
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_STOP_MODE;
                    }
                    else  // 戻るボタン
                    {
                        // Back returns to the count direction step.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_DIR;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_STOP_MODE:  // エンドリミット停止方法
                    Text = "エンドリミット停止方法";
                    // End-limit stop mode, the last per-channel setting. The back path from the
                    // next channel's AXIS_USE_WAIT also lands here.
                    bool rELSTP = (bool)PBoardGetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "EL停止モード");
                    ShowChildForm(new FormNaviP1BoardInfo20(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, GetAxisNum(), rELSTP));
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_STOP_MODE_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_STOP_MODE_WAIT:
                    if (((FormNaviP1BoardInfo20)m_childForm).Result == 0)
                    {
                        break;
                    }
                    if (((FormNaviP1BoardInfo20)m_childForm).Result == 1) // 完了ボタン
                    {
                        // The stop mode is written before the wizard decides whether another
                        // channel follows.
                        PBoardSetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "EL停止モード", ((FormNaviP1BoardInfo20)m_childForm).Slowdown);

                        // P-1ボードの場合はボード選択に戻る
                        if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.P1)
                        {
                            // A P1 board makes one pass through the steps, so completing the last
                            // step ends the axis steps with STANDBY.
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.STANDBY;
                        }
                        else
                        {
                            // 次が使用ありの軸が存在するかを探す
                            bool aret = NextCh(4);
                            // Only ProgressStatus_Axis is set on either branch. The outer
                            // ProgressStatus is left as it is, unlike the back path from the first
                            // channel.
                            if (aret == true)
                            {
                                //新たに使用ありの軸が見つかった場合は、軸使用/未使用に戻り軸選択を続行する
                                m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE;

                            }
                            else
                            {
                                //4軸すべて選択済みの場合は、ボード選択に戻りボードを再度選択する
                                m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.STANDBY;
                            }
                        }
                    }
                    else  // 戻るボタン
                    {
                        // Back returns to the end-limit logic of the same channel.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_LOGIC;
                    }

                    m_childForm.Close();
                    m_childForm = null;
                    break;
            }
        }
    }
}
