/*
 * Runs the per-channel setup wizard for a counter board as a state machine driven by
 * m_naviPrgData.ProgressStatus_CNT, moving at most one step per call of BoardParam_CNT. Each
 * setting has a pair of states. The plain state titles the window, reads the channel's stored
 * value from the CounterBoard in ExtBoard and opens a child form with it. The matching WAIT state
 * polls that form's Result: 0 returns and leaves everything as it is, 1 writes the form's value
 * back and moves forward, and any other value moves back a step. The forward order is use, name,
 * pulse resolution, display unit, pulse mode, count direction, Z-phase clear and Z-phase logic,
 * after which NextCh picks the next channel or the flow ends in STANDBY. Ch, UnitID and BoardID in
 * m_naviPrgData and the shared m_childForm tie all states together.
 */
using System.Linq;
using System.Windows.Forms;

using NX2K_Project_Navigator;
using NX2K_Project_Navigator.BoardInformation;
using NX_Fit_Lib;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// プロジェクトナビゲータ基盤フォームクラス
    /// </summary>
    public partial class FormNaviBase : Form
    {
        #region----------カウンタボード関連--------------------------------------------------------

        /// <summary>
        /// Advances the counter-board wizard by one state. Because a WAIT state returns while its
        /// form's Result is 0, progress depends on this method being called again later. Every
        /// ExtBoard and IsChUse lookup subtracts 1 from the 1-based UnitID and BoardID. Ch is
        /// 0-based and is shown and used in property keys as Ch + 1.
        /// </summary>
        void BoardParam_CNT()
        {
            // strErrCh carries the channel's stored name into the name form, and strErrNAme
            // receives the text that CheckExtBoardProperty reports when it rejects a name.
            string strErrCh;
            string strErrNAme;
            double dRezo;
            string strDispUnit;
            int nPulseMode;
            string strDump;
            bool bDir;
            bool bZClr;
            bool bZLogic;

            // A state with no case here, such as STANDBY, matches nothing, so the call does
            // nothing.
            switch (m_naviPrgData.ProgressStatus_CNT)
            {
                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE:
                //-----------------------------------------
                //Chn使用/未使用
                //-----------------------------------------
                    {
                        // Ch is 0-based, so Ch 0 gives the title "CH1使用/未使用".
                        Text = string.Concat("CH", (m_naviPrgData.Ch + 1).ToString(), "使用/未使用");
                        // CHn_USE_WAIT casts m_childForm to FormNaviCNTBoardInfo1, so this form
                        // must be the one m_childForm holds when that state runs.
                        ShowChildForm(new FormNaviCNTBoardInfo1(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1));
                        // Switching to the WAIT state right away means the next call polls this
                        // form instead of opening a second one.
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE_WAIT:
                    {
                        //継続の場合
                        if (((FormNaviCNTBoardInfo1)m_childForm).Result == 0)
                        {
                            // Result 0 means the user has not answered yet. Returning here skips
                            // the Close below, so the form stays open and the state stays
                            // CHn_USE_WAIT.
                            return;
                        }
                        else if (((FormNaviCNTBoardInfo1)m_childForm).Result == 1)
                        {
                            // The channel is in use, so its settings start with the name step.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_NAME;
                        }
                        //全て未使用の場合 
                        else if(((FormNaviCNTBoardInfo1)m_childForm).Result == 2)
                        {
                            // 次のCHを設定      
                            bool bNext = NextCh(4);
                            // The channel is unused, so all its settings are skipped. If NextCh
                            // reports another channel, the use question is asked for it; otherwise
                            // the counter flow ends in STANDBY.
                            if (bNext == true)
                            {
                                m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE;
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.STANDBY;
                            }
                        }
                        //前へ戻る場合
                        else
                        {
                            // Going back from the first channel leaves the counter wizard: the
                            // main status returns to BOARD_KIND, and the counter status is reset
                            // so a later entry starts clean.
                            if (m_naviPrgData.Ch == 0)  //CH1で戻る場合
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
                                m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.STANDBY;
                            }
                            else
                            {
                                // The channel is decremented before IsChUse is read, so the flag
                                // checked belongs to the previous channel.
                                m_naviPrgData.Ch--;
                                // A channel that was in use is re-entered at its last step,
                                // Z_LOGIC, and an unused one at its use question. For example,
                                // going back from CH3 (Ch 2) sets Ch to 1; if
                                // IsChUse[UnitID-1][BoardID-1][1] is true, the CH2 Z-phase logic
                                // form opens next.
                                if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] == true)  //使用するChだったらZ相へ
                                {
                                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_LOGIC;
                                }
                                else  //使用しないChだったら使用未使用へ
                                {
                                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE;
                                }
                            }
                        }
                        //ChnUse用子フォーム解放
                        m_childForm.Close();
                        // Only reached when Result is not 0. The answered form is closed and the
                        // shared reference cleared before the next state opens its own form.
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_NAME:
                //-----------------------------------------
                //Chn名称
                //-----------------------------------------
                    {
                        Text = string.Concat("CH", (m_naviPrgData.Ch + 1).ToString(), "名称");
                        // Builds the property key from the 1-based channel, so Ch 1 gives
                        // "ch2Name". ToString("D") writes the int as plain decimal digits. The
                        // stored value is cast to string.
                        strErrCh = (string)((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty(
                                    string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "Name"));
                        // CNT名称入力子フォーム
                        ShowChildForm(new FormNaviCNTBoardInfo2(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, strErrCh));
                        // 処理状態を変更
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_NAME_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_NAME_WAIT:
                //-----------------------------------------
                //Chn名称待ち
                //-----------------------------------------
                    {
                        //継続の場合
                        if (((FormNaviCNTBoardInfo2)m_childForm).Result == 0)
                        {
                            // The name form is still open, so nothing is saved and the state stays
                            // CHn_NAME_WAIT.
                            return;
                        }
                        //保存して次へ
                        else if (((FormNaviCNTBoardInfo2)m_childForm).Result == 1)
                        {
                            //チャンネル名のチェック
                            if (CheckExtBoardProperty("chName", new string[] { ((FormNaviCNTBoardInfo2)m_childForm).ChName }, out strErrNAme) == true)
                            {
                                //正常な場合は保存して次へ
                                ((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
                                    string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "Name"), ((FormNaviCNTBoardInfo2)m_childForm).ChName);
                                // The name is stored only after CheckExtBoardProperty accepts it,
                                // and only then does the channel move on to pulse resolution.
                                m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_REZO;
                            }
                            else
                            {
                                // On rejection, the message appends the reason from
                                // CheckExtBoardProperty. The state goes back to CHn_NAME, which
                                // reopens the form with the stored name, because the rejected name
                                // was never written.
                                MessageBox.Show("名称が重複しています\r\n" + strErrNAme,
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // 処理状態を変更
                                m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_NAME;
                            }
                        }
                        //前へ戻る場合
                        else
                        {
                            // Going back from the name returns to the same channel's use question,
                            // not to the previous channel.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE;
                        }

                        //ChnName用子フォーム解放
                        m_childForm.Close();
                        // Closes the name form after any answer other than 0.
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_REZO:
                //-----------------------------------------
                //パルス分解能設定
                //-----------------------------------------
                    {
                        Text = "入力パルス分解能";
                        // The resolution is kept as text under "ch{n}分解能". The TryParse result is
                        // ignored, so a value that is missing or can't be parsed opens the form
                        // with dRezo 0.
                        double.TryParse((string)((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty(
                            string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "分解能")), out dRezo);

                        // The parsed resolution is the value the form starts with.
                        ShowChildForm(new FormNaviCNTBoardInfo5(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, dRezo));
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_REZO_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_REZO_WAIT:
                //-----------------------------------------
                //パルス分解能設定
                //-----------------------------------------
                    {
                        //継続の場合
                        if (((FormNaviCNTBoardInfo5)m_childForm).Result == 0)
                        {
                            return;
                        }
                        //保存して次へ
                        else if (((FormNaviCNTBoardInfo5)m_childForm).Result == 1)
                        {
                            ((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
                                            string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "分解能"), ((FormNaviCNTBoardInfo5)m_childForm).Reso.ToString());
                            // The value is written back as text with ToString, the same form that
                            // the PULSE_REZO state parses on its next visit.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.UNIT;
                        }
                        //前へ戻る場合
                        else
                        {
                            // Going back from resolution reopens the name step for the same
                            // channel.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_NAME;
                        }
                        //CntPulseMagni用子フォーム解放
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.UNIT:
                //-----------------------------------------
                //表示単位入力
                //-----------------------------------------
                    {
                        Text = "表示単位";
                        // The display unit is read as a string under "ch{n}DispUnit" and passed to
                        // the form unchanged.
                        strDispUnit = (string)((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty(
                                    string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "DispUnit"));

                        // UNIT_WAIT casts m_childForm to FormNaviCNTBoardInfo3, so this form must
                        // be the one it holds.
                        ShowChildForm(new FormNaviCNTBoardInfo3(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, strDispUnit));
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.UNIT_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.UNIT_WAIT:
                //-----------------------------------------
                //表示単位入力待ち
                //-----------------------------------------
                    {
                        //継続の場合
                        if (((FormNaviCNTBoardInfo3)m_childForm).Result == 0)
                        {
                            return;
                        }
                        //保存して次へ
                        else if (((FormNaviCNTBoardInfo3)m_childForm).Result == 1)
                        {
                            ((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
                                                string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "DispUnit"), ((FormNaviCNTBoardInfo3)m_childForm).Unit);
                            // After the unit is saved, the channel moves to the input pulse mode.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_MODE;
                        }
                        //前へ戻る場合
                        else
                        {
                            // Going back from the unit returns to the resolution step.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_REZO;
                        }
                        //DispUnit用子フォーム解放
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_MODE:
                //-----------------------------------------
                //入力パルスモード
                //-----------------------------------------
                    {
                        Text = "入力パルスモード";
                        // The default of 2 is what the form gets when the stored text matches none
                        // of the three cases below, including a null value.
                        nPulseMode = 2;
                        switch ((string)((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty(
                            string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "逓倍設定")))
                        {
                            // Maps the stored multiplication text to the form's index: "1逓倍" gives
                            // 0, "2逓倍" gives 1 and "4逓倍" gives 2. PULSE_MODE_WAIT applies the
                            // reverse mapping, so these two tables must stay in step.
                            case "1逓倍":
                                nPulseMode = 0;
                                break;
                            case "2逓倍":
                                nPulseMode = 1;
                                break;
                            case "4逓倍":
                                nPulseMode = 2;
                                break;
                        }

                        // The form starts from the index chosen above.
                        ShowChildForm(new FormNaviCNTBoardInfo4(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, nPulseMode));
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_MODE_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_MODE_WAIT:
                //-----------------------------------------
                //入力パルスモード待ち
                //-----------------------------------------
                    {
                        //継続の場合
                        if (((FormNaviCNTBoardInfo4)m_childForm).Result == 0)
                        {
                            return;
                        }
                        //保存して次へ
                        else if (((FormNaviCNTBoardInfo4)m_childForm).Result == 1)
                        {
                            // Any PulseMode other than 0, 1 or 2 is saved as "4逓倍", matching the
                            // default of 2 used when reading. So indices 0 to 2 round-trip
                            // exactly.
                            strDump = "4逓倍";
                            switch (((FormNaviCNTBoardInfo4)m_childForm).PulseMode)
                            {
                                case 0: strDump = "1逓倍"; break;
                                case 1: strDump = "2逓倍"; break;
                                case 2: strDump = "4逓倍"; break;
                            }

                            ((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
                                            string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "逓倍設定"), strDump);
                            // Once the pulse mode is saved, the count direction comes next.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CNT_DIR;

                        }
                        //前へ戻る場合
                        else
                        {
                            // Going back from the pulse mode returns to the display unit.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.UNIT;
                        }
                        //PulseMode用子フォーム解放
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CNT_DIR:
                //-----------------------------------------
                //カウント方向
                //-----------------------------------------
                    {
                        Text = "カウント方向";
                        // The cast unboxes the stored object, so the "カウント方向" property must hold a
                        // bool. A value of another type would throw InvalidCastException.
                        bDir = (bool)((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty(
                                            string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "カウント方向"));
                        // The form starts from the stored direction flag.
                        ShowChildForm(new FormNaviCNTBoardInfo6(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, bDir));
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CNT_DIR_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CNT_DIR_WAIT:
                //-----------------------------------------
                //カウント方向
                //-----------------------------------------
                    {
                        //継続の場合
                        if (((FormNaviCNTBoardInfo6)m_childForm).Result == 0)
                        {
                            return;
                        }
                        //保存して次へ
                        else if (((FormNaviCNTBoardInfo6)m_childForm).Result == 1)
                        {
                            ((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
                                string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "カウント方向"), ((FormNaviCNTBoardInfo6)m_childForm).Dir);
                            // Dir is stored as-is. The CNT_DIR state reads it back with a bool
                            // cast, so it must be stored as a bool.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_CLR;
                        }
                        //前へ戻る場合
                        else
                        {
                            // Going back from the direction returns to the pulse mode.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_MODE;
                        }
                        //CntUp用子フォーム解放
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_CLR:
                //-----------------------------------------
                //Z相ｶｳﾝﾀｸﾘｱ
                //-----------------------------------------
                    {
                        Text = "Z相によるカウンタクリア";
                        // As with the direction, the Z-phase clear setting is unboxed as a bool,
                        // so the property must hold one.
                        bZClr = (bool)((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty(
                                            string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "Z相カウンタクリア"));
                        // Z_CLR_WAIT casts m_childForm to FormNaviCNTBoardInfo7, so this form must
                        // be the one it holds.
                        ShowChildForm(new FormNaviCNTBoardInfo7(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, bZClr));
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_CLR_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_CLR_WAIT:
                //-----------------------------------------
                //Z相ｶｳﾝﾀｸﾘｱ
                //-----------------------------------------
                    {
                        //継続の場合
                        if (((FormNaviCNTBoardInfo7)m_childForm).Result == 0)
                        {
                            return;
                        }
                        //保存して次へ
                        else if (((FormNaviCNTBoardInfo7)m_childForm).Result == 1)
                        {
                            ((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
                                string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "Z相カウンタクリア"), ((FormNaviCNTBoardInfo7)m_childForm).ZClear);
                            // After the clear setting is saved, the Z-phase input logic is the
                            // channel's last step.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_LOGIC;
                        }
                        //前へ戻る場合
                        else
                        {
                            // Going back from Z-phase clear returns to the count direction.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CNT_DIR;
                        }
                        //Z_CLR用子フォーム解放
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_LOGIC:
                //-----------------------------------------
                //Z相入力信号論理
                //-----------------------------------------
                    {
                        Text = "Z相入力信号論理";
                        // The Z-phase input logic is also unboxed as a bool from "ch{n}Z相入力論理".
                        bZLogic = (bool)((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty(
                                            string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "Z相入力論理"));
                        // This is the last form per channel. CHn_USE_WAIT's back branch re-enters
                        // a used channel here.
                        ShowChildForm(new FormNaviCNTBoardInfo8(m_naviPrgData.UnitID, m_naviPrgData.BoardID, m_naviPrgData.Ch + 1, bZLogic));
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_LOGIC_WAIT;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_LOGIC_WAIT:
                //-----------------------------------------
                //Z相入力信号論理
                //-----------------------------------------
                    {
                        //継続の場合
                        if (((FormNaviCNTBoardInfo8)m_childForm).Result == 0)
                        {
                            return;
                        }
                        //保存して次へ
                        else if (((FormNaviCNTBoardInfo8)m_childForm).Result == 1)
                        {
                            ((CounterBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
                                string.Concat("ch", (m_naviPrgData.Ch + 1).ToString("D"), "Z相入力論理"), ((FormNaviCNTBoardInfo8)m_childForm).ZLogic);

                            // 次のCHを設定      
                            bool bNext = NextCh(4);
                            // The logic is saved before NextCh moves on, so the finished channel's
                            // settings are all written. If another channel follows, it starts at
                            // its use question; otherwise the counter flow ends in STANDBY.
                            if (bNext == true)
                            {
                                m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE;
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.STANDBY;
                            }


                        }
                        //前へ戻る場合
                        else
                        {
                            // Going back from Z-phase logic returns to Z-phase clear for the same
                            // channel.
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_CLR;
                        }
                        //Z_LOGIC用子フォーム解放
                        m_childForm.Close();
                        // Closes the last form of the step after any answer other than 0. The next
                        // state opens its own form and stores it in m_childForm.
                        m_childForm = null;
                    }
                    break;
            }
        }
        #endregion

    }
}
