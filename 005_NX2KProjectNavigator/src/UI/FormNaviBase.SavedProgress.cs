/*
 * Saves and restores the guidance screen's progress, creates default counter and SCI board
 * entries, and hands project and board data out when the form closes. All outside effects go
 * through delegate fields such as evh_LoadProgress, evh_SaveProgress, evh_CreateProject,
 * evh_SaveBoardConf, evh_DataChange and evh_SavePrj, and each call is skipped when its delegate is
 * null. LoadProgress fills the shared m_naviPrgData through the load handler. It then moves every
 * *_WAIT status, for the main flow and for each board kind, on to its matching step, and stores a
 * deep copy of the result in m_naviPrgData_Init. On closing, CreatePrj compares that copy with the
 * current data to decide whether to raise evh_DataChange. SaveProgress and the close notification
 * follow, and the main status is then reset to STANDBY.
 */
using NX2K_Project_Navigator.BoardInformation;
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    ///    ガイダンス画面の基本処理を行います。
    /// </summary>
    public partial class FormNaviBase : Form
    {
        #region <<< メソッド >>>

        /// <summary>
        /// CNT情報作成します。
        /// </summary>
        /// <param name="extBoard">保存　ボード情報</param>
        /// <param name="unitID">ユニットID</param>
        /// <param name="boardID">ボードID</param>
        private void CreateCNTBoardData(ref ExtensionBoard extBoard, int unitID, int boardID)
        {
            // A board that already has the right type is kept as it is, along with its channel
            // names and its IsChUse flags. Only a null slot or a board of another kind is
            // replaced. Because the parameter is ref, the new object lands in the caller's
            // variable or array slot.
            if (extBoard == null || !(extBoard is CounterBoard))
            {
                // Replacing a board of another kind drops everything that board held, so choosing
                // a new kind for a slot starts from defaults.
                extBoard = new CounterBoard();

                // unitID and boardID are 1-based, as the IsChUse indexing with unitID - 1 and
                // boardID - 1 shows. The ids are stored on the board before the channel names are
                // built from them.
                extBoard.UnitID = unitID;
                // The loop below names channels 1 to 4. With unitID 3 and boardID 2, channel 1
                // gets property "ch1Name" with value "CNT03_2_ch1". The unit is zero-padded to two
                // digits, while the board number and channel number are not padded.
                extBoard.BoardID = boardID;

                //設定ファイル　各Chの名称設定
                for (int i = 1; i <= 4; i++)
                {
                    ((CounterBoard)extBoard).SetProperty("ch" + i.ToString("D") + "Name", "CNT" + unitID.ToString("00") + "_" + boardID.ToString() + "_ch" + i.ToString());
                }

                // All four channel-use flags for this board are reset to false. IsChUse[unitID -
                // 1] must already hold an inner array. A unitID or boardID of 0 gives index -1,
                // which throws IndexOutOfRangeException.
                m_naviPrgData.IsChUse[unitID - 1][boardID - 1] = new[] { false, false, false, false };
            }
        }

        /// <summary>
        /// SCI情報作成します。
        /// </summary>
        /// <param name="extBoard">保存　ボード情報</param>
        /// <param name="unitID">ユニットID</param>
        /// <param name="boardID">ボードID</param>
        private void CreateSCIBoardData(ref ExtensionBoard extBoard, int unitID, int boardID)
        {
            // This follows the same rule as the counter case: an SCIBoard already in the slot is
            // left untouched, and only a null board or another board type is replaced.
            if (extBoard == null || !(extBoard is SCIBoard))
            {
                // A board of a different kind in this slot is discarded together with its
                // settings.
                extBoard = new SCIBoard();

                // The 1-based ids are set first because the default channel names below are built
                // from them.
                extBoard.UnitID = unitID;
                // The loop below works like the counter case. With unitID 1 and boardID 4, channel
                // 3 gets property "ch3Name" with value "SCI01_4_ch3".
                extBoard.BoardID = boardID;

                //設定ファイル　各Chの名称設定
                for (int i = 1; i <= 4; i++)
                {
                    ((SCIBoard)extBoard).SetProperty("ch" + i.ToString("D") + "Name", "SCI" + unitID.ToString("00") + "_" + boardID.ToString() + "_ch" + i.ToString());
                }

                // The channel-use flags are cleared for the new SCI board at the same 0-based
                // position that the counter case uses.
                m_naviPrgData.IsChUse[unitID - 1][boardID - 1] = new[] { false, false, false, false };
            }
        }


        /// <summary>
        /// ガイダンス画面の現在の進捗情報を保存します。
        /// </summary>
        private void SaveProgress()
        {
            // The handler receives the current m_naviPrgData object itself. When nothing is
            // attached, the progress is not persisted and no error is raised.
            if (evh_SaveProgress != null)
            {
                // FormNaviBase_FormClosing calls this only after CreatePrj, so any project or
                // board registration has already been handed out before the progress is saved.
                evh_SaveProgress(m_naviPrgData);
            }
        }

        /// <summary>
        /// ガイダンス画面の保存されている進捗情報を読み込みます。
        /// </summary>
        private void LoadProgress()
        {
            // When no load handler is attached, neither m_naviPrgData nor the m_naviPrgData_Init
            // snapshot is changed.
            if (evh_LoadProgress != null)
            {
                // Because the parameter is out, the handler must assign m_naviPrgData whether it
                // returns true or false. The return value only decides whether the statuses are
                // advanced or the main flow is restarted.
                if (evh_LoadProgress(out m_naviPrgData))
                {
                    //進捗が次のステータスに進めるか判定する
                    InitProgress();
                    // Each board-kind method reads and writes only its own status field. Their
                    // order relative to each other does not change the result.
                    InitProgress_Axis();
                    InitProgress_IO();
                    InitProgress_AD();
                    InitProgress_DA();
                    InitProgress_CNT();
                    // After these calls, no status that has a *_WAIT case above is still in its
                    // waiting state, so a session saved while waiting reopens at the step itself.
                    InitProgress_SCI();

                }
                else
                {
                    // On a failed load, only the main status is forced to INIT_SETTING. The
                    // board-kind statuses keep whatever the handler returned.
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.INIT_SETTING;
                }

                // The snapshot is taken after the statuses have been adjusted, so those changes
                // are part of the baseline. CreatePrj passes the current data to CheckDiff on this
                // snapshot to decide whether evh_DataChange is raised.
                m_naviPrgData_Init = (NaviProgressData)Tool.DeepCopyUtils.DeepCopy(m_naviPrgData);
            }
        }

        /// <summary>
        /// ガイダンス処理 - 主処理　進捗情報を初期化します。
        /// </summary>
        private void InitProgress()
        {
            // Each *_WAIT value is mapped to the step of the same name, for example PRJ_NAME_WAIT
            // to PRJ_NAME and DEBUG_WAIT to DEBUG. Statuses that are not waits, including STANDBY
            // and the steps themselves, fall through to the default and stay unchanged. Running
            // this twice therefore gives the same result as running it once.
            switch (m_naviPrgData.ProgressStatus)
            {
                case NaviProgressData.PROGRESS_STATUS.START_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.START;
                    break;
                case NaviProgressData.PROGRESS_STATUS.PRJ_CREAT_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_CREAT;
                    break;
                case NaviProgressData.PROGRESS_STATUS.PRJ_NAME_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_NAME;
                    break;
                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PROTECT_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PROTECT;
                    break;
                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS1_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS1;
                    break;
                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS2_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS2;
                    break;
                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_FOLDER_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_FOLDER;
                    break;
                case NaviProgressData.PROGRESS_STATUS.INIT_SETTING_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.INIT_SETTING;
                    break;
                case NaviProgressData.PROGRESS_STATUS.UNIT_NUM_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.UNIT_NUM;
                    break;
                case NaviProgressData.PROGRESS_STATUS.CONNECT1_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.CONNECT1;
                    break;
                case NaviProgressData.PROGRESS_STATUS.GET_BOARD_INFO_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.GET_BOARD_INFO;
                    break;
                case NaviProgressData.PROGRESS_STATUS.BOARD_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD;
                    break;
                case NaviProgressData.PROGRESS_STATUS.BOARD_KIND_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
                    break;
                case NaviProgressData.PROGRESS_STATUS.FLOW_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.FLOW;
                    break;
                case NaviProgressData.PROGRESS_STATUS.CONNECT2_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.CONNECT2;
                    break;
                case NaviProgressData.PROGRESS_STATUS.DOWNLOAD_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.DOWNLOAD;
                    break;
                case NaviProgressData.PROGRESS_STATUS.DEBUG_WAIT:
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.DEBUG;
                    break;
                // A status with no case here, such as PRJ_CREAT or STANDBY, is left as loaded.
                default:
                    break;
            }
        }

        /// <summary>
        /// ガイダンス処理 - 軸 - 進捗情報を初期化します。
        /// </summary>
        private void InitProgress_Axis()
        {
            // The axis guidance uses the same rule: each AXIS *_WAIT status becomes its matching
            // step, for example OUT_PULSE_MODE_WAIT to OUT_PULSE_MODE. Any other value is kept.
            switch (m_naviPrgData.ProgressStatus_Axis)
            {
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.NAME_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.NAME;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DISP_UNIT_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DISP_UNIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.MAX_SPEED_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.MAX_SPEED;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_MODE_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.OUT_PULSE_MODE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DEV_CLR_LOGIC_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.DEV_CLR_LOGIC;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ALARM_LOGIC_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ALARM_LOGIC;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_USE_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_USE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_LOGIC_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.INP_LOGIC;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_IN_LOGIC_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_IN_LOGIC;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_USE_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_USE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_SPEED_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_SPEED;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_STOP_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_STOP;
                    break;
                // ORG_WAIT maps to ORG. The order of the cases in the switch has no effect on the
                // result.
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_LOGIC_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.ORG_Z_LOGIC;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_MODE_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_MODE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_DIR_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.IN_PULSE_DIR;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_LOGIC_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_LOGIC;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_STOP_MODE_WAIT:
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_STOP_MODE;
                    break;
                // Axis statuses that are already active steps, or that have no wait counterpart,
                // are left untouched.
                default:
                    break;
            }
        }

        /// <summary>
        /// ガイダンス処理 - IO - 進捗情報を初期化します。
        /// </summary>
        private void InitProgress_IO()
        {
            // Works like the axis mapping, for the IO board status. For example, FILTER_TIME_WAIT
            // becomes FILTER_TIME, and anything that is not a wait is kept.
            switch (m_naviPrgData.ProgressStatus_IO)
            {
                case NaviProgressData.PROGRESS_STATUS_BOARD_IO.PORT_NAME_WAIT:
                    m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.PORT_NAME;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_IO.IN_BIT_NAME_WAIT:
                    m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.IN_BIT_NAME;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_USE_WAIT:
                    m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_USE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_TIME_WAIT:
                    m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_TIME;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_BIT_NAME_WAIT:
                    m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_BIT_NAME;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_EMG_WAIT:
                    m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_EMG;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ガイダンス処理 - AD - 進捗情報を初期化します。
        /// </summary>
        private void InitProgress_AD()
        {
            // Works like the axis mapping, for the AD board status. For example,
            // MOVING_AVERAGE_WAIT becomes MOVING_AVERAGE.
            switch (m_naviPrgData.ProgressStatus_AD)
            {
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.RANGE_WAIT:
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.RANGE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE_WAIT:
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME_WAIT:
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_NAME;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.SCALE_WAIT:
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.SCALE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.UNIT_WAIT:
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.UNIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_AD.MOVING_AVERAGE_WAIT:
                    m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.MOVING_AVERAGE;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ガイダンス処理 - DA - 進捗情報を初期化します。
        /// </summary>
        private void InitProgress_DA()
        {
            // Works like the axis mapping, for the DA board status. For example,
            // EMG_OUT_VAL_RETAIN_WAIT becomes EMG_OUT_VAL_RETAIN. EMG_OUT_VAL_WAIT is a separate
            // case that becomes EMG_OUT_VAL.
            switch (m_naviPrgData.ProgressStatus_DA)
            {
                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE_WAIT:
                    m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_NAME_WAIT:
                    m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_NAME;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.SCALE_WAIT:
                    m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.SCALE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.UNIT_WAIT:
                    m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.UNIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_RETAIN_WAIT:
                    m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_RETAIN;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_WAIT:
                    m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ガイダンス処理 - CNT - 進捗情報を初期化します。
        /// </summary>
        private void InitProgress_CNT()
        {
            // Works like the axis mapping, for the counter board status. For example,
            // PULSE_REZO_WAIT becomes PULSE_REZO and Z_LOGIC_WAIT becomes Z_LOGIC.
            switch (m_naviPrgData.ProgressStatus_CNT)
            {
                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE_WAIT:
                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_NAME_WAIT:
                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_NAME;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.UNIT_WAIT:
                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.UNIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_MODE_WAIT:
                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_MODE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_REZO_WAIT:
                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.PULSE_REZO;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CNT_DIR_WAIT:
                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CNT_DIR;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_CLR_WAIT:
                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_CLR;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_LOGIC_WAIT:
                    m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_LOGIC;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ガイダンス処理 - SCI - 進捗情報を初期化します。
        /// </summary>
        private void InitProgress_SCI()
        {
            // Works like the axis mapping, for the SCI board status. For example, BAUD_RATE_WAIT
            // becomes BAUD_RATE and END_CODE_WAIT becomes END_CODE.
            switch (m_naviPrgData.ProgressStatus_SCI)
            {
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE_WAIT:
                    m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_NAME_WAIT:
                    m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_NAME;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_KIND_WAIT:
                    m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_KIND;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.BAUD_RATE_WAIT:
                    m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.BAUD_RATE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_LENGTH_WAIT:
                    m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.DATA_LENGTH;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STOP_BIT_WAIT:
                    m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STOP_BIT;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.PARITY_WAIT:
                    m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.PARITY;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.START_CODE_WAIT:
                    m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.START_CODE;
                    break;
                case NaviProgressData.PROGRESS_STATUS_BOARD_SCI.END_CODE_WAIT:
                    m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.END_CODE;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ガイダンス画面が閉じられた際
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void FormNaviBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            //読み込み後　新規
            if (NaviProgressData.PROGRESS_STATUS.PRJ_CREAT <= m_naviPrgData.ProgressStatus
                || NaviProgressData.PROGRESS_STATUS.STANDBY == m_naviPrgData.ProgressStatus)
            {
                // プロジェクトファイルを本体保存用ファイル格納フォルダに保存
                CreatePrj();

                // プロジェクト情報を保存
                SaveProgress();

                // 画面が閉じたイベント発生
                if (evh_SavePrj != null)
                {
                    // This block runs only when the main status is STANDBY or compares at or above
                    // PRJ_CREAT by its enum value. A status below PRJ_CREAT closes without
                    // creating or saving anything. The close notification is raised last, after
                    // the project data and the progress have been handed out. Afterwards the
                    // status is set to STANDBY in every case, so a later close also takes this
                    // path.
                    evh_SavePrj(this, EventArgs.Empty);
                }
            }

            // ガイダンス側の進捗情報をすべて初期化する
            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.STANDBY;
        }

        /// <summary>
        /// プロジェクトを生成します。
        /// </summary>
        private void CreatePrj()
        {
            // プロジェクト作成
            if (evh_CreateProject != null)
            {
                // A new project is created only when evh_IsPrjOpen is attached and returns false. If evh_IsPrjOpen is
                // missing, no project is created, but the boards are still registered.
                if (evh_IsPrjOpen != null && !evh_IsPrjOpen())
                {
                    // The new project is built from the name, save folder, protect flag and
                    // protect password gathered during the guidance steps.
                    evh_CreateProject(this, new createNewProjectEventArgs(m_naviPrgData.PrjName,
                                                              m_naviPrgData.ProjectSavePath,
                                                              m_naviPrgData.PrjSaveProtect,
                                                              m_naviPrgData.PrjSaveProtectPass));
                }

                // 本体情報のコピー
                if (m_naviPrgData.ExtBoard != null)
                {
                    // ExtBoard is a jagged array. The outer index follows the unit and the inner
                    // index follows the board, matching the unitID - 1 and boardID - 1 positions
                    // used for IsChUse. Only the outer array is checked for null, so every inner
                    // array must exist.
                    for (int i = 0; i < m_naviPrgData.ExtBoard.Length; i++)
                    {
                        // The bound is read from each unit's own inner array, so units may hold
                        // different numbers of boards.
                        for (int j = 0; j < m_naviPrgData.ExtBoard[i].Length; j++)
                        {
                            // Empty slots are board positions with no board created, and they are
                            // skipped without notifying anyone.
                            if (m_naviPrgData.ExtBoard[i][j] != null)
                            {
                                // ボード情報登録処理
                                if (evh_SaveBoardConf != null)
                                {
                                    // Boards are registered in unit order and then board order,
                                    // and only when evh_SaveBoardConf is attached.
                                    evh_SaveBoardConf(m_naviPrgData.ExtBoard[i][j]);
                                }
                            }
                        }
                    }
                }

                // X2システム定義情報が変更されている場合は、変更フラグを立てる
                if (m_naviPrgData_Init.CheckDiff(m_naviPrgData))
                {
                    // The change notification is raised only when CheckDiff returns true. It is
                    // also nested inside the evh_CreateProject check, so it never fires when no
                    // create handler is attached, even if the data differs.
                    if (evh_DataChange != null)
                    {
                        // This fires at most once per CreatePrj call, after every board has been
                        // registered.
                        evh_DataChange();
                    }
                }
            }
        }

        /// <summary>
        /// 通信エラー
        /// </summary>
        /// <param name="error">通信エラー発生フラグ</param>
        public void SetCommError(bool error)
        {
            // The stored flag is overwritten on each call, so passing false clears an error set
            // earlier. Nothing else is done here.
            m_commError = error;
        }

        #endregion <<< メソッド >>>

    }
}
