/*
 * Runs the navigation wizard as a state machine stepped by repeated calls to Tick, keyed on
 * m_naviPrgData.ProgressStatus. Most pages use two states: a show state sets the window title,
 * opens a child form and moves to its wait state, and the wait state polls that form's Result (0
 * means not answered yet), then closes it and picks the next status. The flow goes from the start
 * page through project creation, name, write protection, password and folder pages, then either
 * connects to the unit and reads its boards back or asks for a unit count, then walks every board
 * slot for use, kind and parameter steps, and ends at the flow chart page. NextBoard moves the
 * shared 1-based (UnitID, BoardID) cursor across 8 slots per unit and switches to the flow chart
 * once the last slot is passed. A wait state must always follow its own show state, because it
 * casts m_childForm to the page type that state opened.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using NX_Fit_Lib;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    public partial class FormNaviBase : Form
    {
        /// <summary>
        /// Each call handles only the case for the current status and makes at most one transition,
        /// so a status set here takes effect on the next call. For example, answering the name page
        /// sets PRJ_SAVE_PROTECT, and the protection page is only built on the following Tick.
        /// </summary>
        public void Tick()
        {
            switch (m_naviPrgData.ProgressStatus)
            {
                case NaviProgressData.PROGRESS_STATUS.START:				//最初に呼ばれる
                    Text = "ナビゲーション";
                    // m_noInquireStartup is passed in here and read back in the wait state, so the
                    // start page shows the user's last choice each time it is built again.
                    ShowChildForm(new UI.FormNaviStart(m_noInquireStartup));
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.START_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.START_WAIT:			//起動モード・プロジェクトを開く
                    // Result 0 means the page is still open and unanswered. The break leaves both
                    // the child form and the status unchanged, so the same check repeats on the
                    // next Tick. Every other wait state below follows this pattern.
                    if (((UI.FormNaviStart)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        // This is read before the branch, so it is stored for every nonzero
                        // result, including -1.
                        m_noInquireStartup = ((UI.FormNaviStart)m_childForm).NoInquireStartup;
                        if (((UI.FormNaviStart)m_childForm).Result == 1)
                        {
                            m_childForm.Close();
                            m_childForm = null;

                            // When evh_IsPrjOpen reports true the saved progress is restored; otherwise the
                            // wizard starts a new project.
                            if (evh_IsPrjOpen.Invoke())
                            {
                                LoadProgress();
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_CREAT;
                            }
                        }
                        else if (((UI.FormNaviStart)m_childForm).Result == -1)
                        {
                            // Result -1 closes the navigator form itself instead of choosing a
                            // next status.
                            Close();
                            break;
                        }
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS.PRJ_CREAT:			//新規作成・既存
                    Text = "プロジェクト新規作成/既存";
                    ShowChildForm(new UI.FormNaviProjectNewOpen());
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_CREAT_WAIT;
                    break;


                case NaviProgressData.PROGRESS_STATUS.PRJ_CREAT_WAIT:		//新規作成・既存
                    // Result 1 starts a new project at the name page, 2 opens an existing one, and
                    // any other nonzero value returns to the start page.
                    if (((UI.FormNaviProjectNewOpen)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        if (((UI.FormNaviProjectNewOpen)m_childForm).Result == 1)
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_NAME;
                        }
                        else if (((UI.FormNaviProjectNewOpen)m_childForm).Result == 2)
                        {
                            // evh_OpenPrj is raised before evh_IsPrjOpen is checked for an existing project.
                            if (evh_OpenPrj != null) { evh_OpenPrj(this, EventArgs.Empty); }

                            // This check runs after evh_OpenPrj has been raised. If no project is
                            // open afterwards, the new/open page is shown again.
                            if (evh_IsPrjOpen())
                            {
                                LoadProgress();
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_CREAT;
                            }
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.START;
                        }
                        // Closing the page and clearing m_childForm happens for every answered
                        // result, so the next show state always starts with no child form.
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;


                case NaviProgressData.PROGRESS_STATUS.PRJ_NAME:				//プロジェクト名を決める
                    Text = "プロジェクト名";
                    // The page is filled from the stored PrjName. After a rejected entry this is
                    // still the last accepted name, because the rejected text is never written to
                    // m_naviPrgData.
                    ShowChildForm(new UI.FormNaviProjectName(m_naviPrgData.PrjName));
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_NAME_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.PRJ_NAME_WAIT:		//プロジェクト名を決める
                    if (((UI.FormNaviProjectName)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        if (((UI.FormNaviProjectName)m_childForm).Result == 1)
                        {
                            BoardInformation.Validator validation = new BoardInformation.Validator();
                            // ProjectNameValidation returns error text. An empty string means the
                            // name passed, and only in that case is the name stored and the flow
                            // moved on.
                            string strErrMessage = validation.ProjectNameValidation(((UI.FormNaviProjectName)m_childForm).PrjName);
                            if (strErrMessage.Length == 0)
                            {
                                m_naviPrgData.PrjName = ((UI.FormNaviProjectName)m_childForm).PrjName;
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PROTECT;
                            }else{
                                // The message box is modal, so it is shown before the page closes
                                // below. PRJ_NAME then rebuilds the name page from the stored
                                // name.
                                MessageBox.Show(strErrMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_NAME;
                            }
                        }
                        else
                        {
                            // Any other nonzero result goes back to the new/open page.
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_CREAT;
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;


                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PROTECT:		//プロジェクト保存先保護有無
                    Text = "プロジェクト書き込み保護";
                    ShowChildForm(new UI.FormNaviProjectSaveProtect());
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PROTECT_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PROTECT_WAIT:	//プロジェクト保存先保護有無
                    if (((UI.FormNaviProjectSaveProtect)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        // Result 1 enables protection and goes to the first password page. Result
                        // 2 disables it and skips both password pages. Anything else returns to
                        // the name page. The PrjSaveProtect flag set here is what the folder page
                        // uses later to decide where its back step goes.
                        if (((UI.FormNaviProjectSaveProtect)m_childForm).Result == 1)
                        {
                            m_naviPrgData.PrjSaveProtect = true;
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS1;
                        }
                        else if (((UI.FormNaviProjectSaveProtect)m_childForm).Result == 2)
                        {
                            m_naviPrgData.PrjSaveProtect = false;
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_FOLDER;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_NAME;
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;


                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS1:		//プロジェクトパスワードの入力
                    Text = "プロジェクト書き込み保護　パスワード";
                    // m_passVisible and m_protectPass are kept in form fields, not in
                    // m_naviPrgData, so building this page again keeps the typed password and its
                    // visibility setting.
                    ShowChildForm(new UI.FormNaviProtectPass1(m_passVisible, m_protectPass));
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS1_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS1_WAIT:	//プロジェクトパスワードの入力
                    if (((UI.FormNaviProtectPass1)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        // Both values are copied for any nonzero result, including back, so the
                        // text entered so far survives a return to this page.
                        m_protectPass = ((UI.FormNaviProtectPass1)m_childForm).ProtectPass;
                        m_passVisible = ((UI.FormNaviProtectPass1)m_childForm).PassVisible;
                        if (((UI.FormNaviProtectPass1)m_childForm).Result == 1)
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS2;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PROTECT;
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;


                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS2:		//プロジェクトパスワードの入力
                    Text = "プロジェクト書き込み保護　パスワード再入力";
                    // The second page receives the password entered on the first page.
                    ShowChildForm(new UI.FormNaviProtectPass2(m_passVisible, m_protectPass));
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS2_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS2_WAIT:	//プロジェクトパスワードの入力
                    if (((UI.FormNaviProtectPass2)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        // Only the visibility setting is read back from the second page. The
                        // password itself always comes from the first page.
                        m_passVisible = ((UI.FormNaviProtectPass2)m_childForm).PassVisible;
                        if (((UI.FormNaviProtectPass2)m_childForm).Result == 1)
                        {
                            // PrjSaveProtectPass is set only here, once the second page answers 1.
                            // Any other result goes back to the first password page.
                            m_naviPrgData.PrjSaveProtectPass = m_protectPass;
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_FOLDER;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS1;
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;


                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_FOLDER:		//プロジェクトの保存先フォルダ
                    Text = "プロジェクト保存先フォルダ";
                    ShowChildForm(new UI.FormNaviSaveFolder(m_naviPrgData.ProjectSavePath));
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_FOLDER_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_FOLDER_WAIT:	//プロジェクトの保存先フォルダ
                    if (((UI.FormNaviSaveFolder)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        if (((UI.FormNaviSaveFolder)m_childForm).Result == 1)
                        {
                            // The folder path is stored only when the page answers 1.
                            m_naviPrgData.ProjectSavePath = ((UI.FormNaviSaveFolder)m_childForm).ProjectSavePath;
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.INIT_SETTING;
                        }
                        else
                        {
                            // Going back depends on the earlier choice. With protection on, it
                            // returns to the first password page, not the second one. With
                            // protection off, it returns to the protection page.
                            if (m_naviPrgData.PrjSaveProtect)
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PASS1;
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_PROTECT;
                            }
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS.INIT_SETTING:			//ユニット、ボード構成の作成方法の選択
                    Text = "ユニット、ボード構成設定方法";
                    ShowChildForm(new UI.FormNaviHardwareSettingSel());
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.INIT_SETTING_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.INIT_SETTING_WAIT:	//ユニット、ボード構成の作成方法の選択
                    if (((UI.FormNaviHardwareSettingSel)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        // Result 1 reads the layout from hardware (GetBoardInfo true, then
                        // CONNECT1). Result 2 enters it by hand (GetBoardInfo false, then
                        // UNIT_NUM). GetBoardInfo later decides whether BOARD_PARAM_WAIT goes on
                        // to the next slot's parameters or to its use page.
                        if (((UI.FormNaviHardwareSettingSel)m_childForm).Result == 1)
                        {
                            m_naviPrgData.GetBoardInfo = true;
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.CONNECT1;
                        }
                        else if (((UI.FormNaviHardwareSettingSel)m_childForm).Result == 2)
                        {
                            m_naviPrgData.GetBoardInfo = false;
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.UNIT_NUM;
                        }
                        else
                        {
                            // Back from the layout method page goes to the folder page when evh_IsPrjOpen is
                            // false, and to the start page when it is true.
                            if (!evh_IsPrjOpen.Invoke())
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.PRJ_SAVE_FOLDER;
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.START;
                            }
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;


                case NaviProgressData.PROGRESS_STATUS.UNIT_NUM:				//ユニット数の決定
                    Text = "ユニット数";
                    ShowChildForm(new UI.FormNaviUnitNum(m_naviPrgData.UnitNum));
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.UNIT_NUM_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.UNIT_NUM_WAIT:		//ユニット数の決定
                    if (((UI.FormNaviUnitNum)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        if (((UI.FormNaviUnitNum)m_childForm).Result == 1)
                        {
                            // Once the count is stored, the cursor is reset to unit 1, board 1 and
                            // the per-unit arrays are rebuilt with 8 slots each. For example,
                            // UnitNum 3 gives 3 arrays of 8 BOARD_KIND values, each at the enum's
                            // zero value, and 3 arrays of 8 null ExtensionBoard entries. Answering
                            // this page again therefore discards every earlier per-board choice.
                            m_naviPrgData.UnitNum = ((UI.FormNaviUnitNum)m_childForm).UnitNum;

                            m_naviPrgData.UnitID = 1;
                            m_naviPrgData.BoardID = 1;
                            m_naviPrgData.BoardKind = new NaviProgressData.BOARD_KIND[m_naviPrgData.UnitNum][];
                            m_naviPrgData.ExtBoard = new ExtensionBoard[m_naviPrgData.UnitNum][];
                            m_naviPrgData.IsChUse = new bool[m_naviPrgData.UnitNum][][];
                            for (int i = 0; i < m_naviPrgData.UnitNum; i++)
                            {
                                m_naviPrgData.BoardKind[i] = new NaviProgressData.BOARD_KIND[8];
                                m_naviPrgData.ExtBoard[i] = new ExtensionBoard[8];
                                // Each unit gets 8 IsChUse slots, but the bool arrays inside them
                                // are left null here.
                                m_naviPrgData.IsChUse[i] = new bool[8][];
                            }

                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.INIT_SETTING;
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS.CONNECT1:				//ユニット接続
                    Text = "ユニット接続";
                    // The error flag is cleared before connecting, so a flag left over from an
                    // earlier attempt cannot end the wait below right away. The connect page is
                    // shown before ConnectUnit is called.
                    m_commError = false;
                    ShowChildForm(new UI.FormNaviConnect());
                    ConnectUnit();
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.CONNECT1_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.CONNECT1_WAIT:		//ユニット接続
                    // This wait reads no Result. It polls until GetBoardDataEnable returns true or
                    // m_commError is true, and until then it stays in CONNECT1_WAIT. Success is
                    // checked first, so if both hold, the flow goes on to read the boards.
                    if (GetBoardDataEnable())
                    {
                        m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.GET_BOARD_INFO;
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    else if (m_commError)
                    {
                        m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.CONNECT1_ERROR;
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS.GET_BOARD_INFO:			//ユニット、ボード構成取り込み
                    Text = "ユニット、ボード構成取り込み";
                    // The board data is read before DisconnectUnit in the same Tick, and the page
                    // displays that read-back copy held in ExtBoard_temp.
                    m_naviPrgData.ExtBoard_temp = GetBoardData();
                    ShowChildForm(new UI.FormNaviGetBoardInfo(m_naviPrgData.ExtBoard_temp));
                    DisconnectUnit();
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.GET_BOARD_INFO_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.GET_BOARD_INFO_WAIT:	//ユニット、ボード構成取り込み
                    if (((UI.FormNaviGetBoardInfo)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        if (((UI.FormNaviGetBoardInfo)m_childForm).Result == 1)
                        {
                            // Array.Clone is shallow: ExtBoard gets a new outer array, but the
                            // per-unit arrays inside it are the same objects as in ExtBoard_temp.
                            // UnitNum is taken from the read data, not from user input.
                            m_naviPrgData.ExtBoard = (ExtensionBoard[][])m_naviPrgData.ExtBoard_temp.Clone();
                            m_naviPrgData.UnitNum = m_naviPrgData.ExtBoard.Length;

                            m_naviPrgData.UnitID = 1;
                            m_naviPrgData.BoardID = 1;

                            // BoardKind has to be filled from the read data before BOARD_PARAM
                            // reads the kind of slot (1, 1). This path skips the use and kind
                            // pages and goes straight to parameters.
                            SetBoardKind(m_naviPrgData.ExtBoard);

                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_PARAM;
                        }
                        else
                        {
                            // Any other nonzero result returns to the layout method page. The unit
                            // was already disconnected when this page was shown.
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.INIT_SETTING;
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS.CONNECT1_ERROR:		//ユニット接続失敗
                    Text = "ユニット接続失敗";
                    ShowChildForm(new UI.FormNaviConnectError());
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.CONNECT1_ERROR_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.CONNECT1_ERROR_WAIT:	//ユニット接続失敗
                    if (((UI.FormNaviConnectError)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        // Any nonzero answer on the error page returns to the layout method page.
                        m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.INIT_SETTING;
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;

                case NaviProgressData.PROGRESS_STATUS.BOARD:				//拡張ボード使用/未使用
                    Text = "拡張ボード使用/未使用";
                    // UnitID and BoardID are 1-based, and every array access subtracts 1 from
                    // them.
                    ShowChildForm(new UI.FormNaviBoardUseSel(m_naviPrgData.UnitID, m_naviPrgData.BoardID));
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.BOARD_WAIT:			//拡張ボード使用/未使用
                    if (((UI.FormNaviBoardUseSel)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        // Result 1 goes on to the kind page. Result 2 marks the slot NON, sets
                        // BOARD and then calls NextBoard. That order matters, because NextBoard
                        // replaces BOARD with FLOW when this was the last slot.
                        if (((UI.FormNaviBoardUseSel)m_childForm).Result == 1)
                        {
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
                        }
                        else if (((UI.FormNaviBoardUseSel)m_childForm).Result == 2)
                        {
                            m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] = NaviProgressData.BOARD_KIND.NON;
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD;
                            NextBoard();
                        }
                        else
                        {
                            // Back walks the cursor backward. (1,1) returns to the unit count
                            // page, (u,b) with b > 1 goes to (u,b-1), and (u,1) with u > 1 goes to
                            // (u-1,8). For example, unit 2, board 1 becomes unit 1, board 8.
                            if (m_naviPrgData.UnitID == 1)
                            {
                                if (m_naviPrgData.BoardID == 1)
                                {
                                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.UNIT_NUM;
                                }
                                else
                                {
                                    m_naviPrgData.BoardID--;
                                    ReturnToBoardParam();
                                }
                            }
                            else
                            {
                                if (m_naviPrgData.BoardID == 1)
                                {
                                    m_naviPrgData.UnitID--;
                                    m_naviPrgData.BoardID = 8;
                                    ReturnToBoardParam();
                                }
                                else
                                {
                                    m_naviPrgData.BoardID--;
                                    ReturnToBoardParam();
                                }
                            }
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;


                case NaviProgressData.PROGRESS_STATUS.BOARD_KIND:			//拡張ボード種類
                    Text = "拡張ボード種類";
                    // The slot's stored kind is passed to the page as an int.
                    ShowChildForm(new UI.FormNaviBoardKindSel(m_naviPrgData.UnitID, m_naviPrgData.BoardID, (int)m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]));
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.BOARD_KIND_WAIT:		//拡張ボード種類
                    if (((UI.FormNaviBoardKindSel)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        if (((UI.FormNaviBoardKindSel)m_childForm).Result == 1)
                        {
                            // The selected kind decides which creator fills the current
                            // ExtensionBoard slot. Each creator takes the array element by ref, so
                            // it can replace that element. A kind with no case here, such as NON,
                            // creates nothing.
                            NaviProgressData.BOARD_KIND boardKind = (NaviProgressData.BOARD_KIND)((UI.FormNaviBoardKindSel)m_childForm).BoardKindSel;

                            switch (boardKind)
                            {
                                case NaviProgressData.BOARD_KIND.IO:
                                    CreateIOBoardData(ref m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1], m_naviPrgData.UnitID, m_naviPrgData.BoardID);
                                    break;
                                case NaviProgressData.BOARD_KIND.IOPNP:
                                    CreateIOPNPBoardData(ref m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1], m_naviPrgData.UnitID, m_naviPrgData.BoardID);
                                    break;
                                case NaviProgressData.BOARD_KIND.AD:
                                    CreateADBoardData(ref m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1], m_naviPrgData.UnitID, m_naviPrgData.BoardID);
                                    break;
                                case NaviProgressData.BOARD_KIND.AD2:
                                    CreateAD2BoardData(ref m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1], m_naviPrgData.UnitID, m_naviPrgData.BoardID);
                                    break;
                                case NaviProgressData.BOARD_KIND.DA:
                                    CreateDABoardData(ref m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1], m_naviPrgData.UnitID, m_naviPrgData.BoardID);
                                    break;
                                case NaviProgressData.BOARD_KIND.P1:
                                    CreateP1BoardData(ref m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1], m_naviPrgData.UnitID, m_naviPrgData.BoardID);
                                    break;
                                case NaviProgressData.BOARD_KIND.P4:
                                    CreateP4BoardData(ref m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1], m_naviPrgData.UnitID, m_naviPrgData.BoardID);
                                    break;
                                case NaviProgressData.BOARD_KIND.CNT:
                                    CreateCNTBoardData(ref m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1], m_naviPrgData.UnitID, m_naviPrgData.BoardID);
                                    break;
                                case NaviProgressData.BOARD_KIND.SCI:
                                    CreateSCIBoardData(ref m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1], m_naviPrgData.UnitID, m_naviPrgData.BoardID);
                                    break;
                            }

                            // The kind is recorded after the slot data has been created, and is
                            // read from the page again rather than taken from boardKind.
                            m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] = (NaviProgressData.BOARD_KIND)((UI.FormNaviBoardKindSel)m_childForm).BoardKindSel;
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_PARAM;
                        }
                        else
                        {
                            // Any other nonzero result returns to the use page for the same slot.
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD;
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;


                case NaviProgressData.PROGRESS_STATUS.BOARD_PARAM:			//拡張ボードパラメータ
                    Text = "拡張ボードパラメータ";
                    // Ch is reset to 0 before each board's parameter steps begin.
                    m_naviPrgData.Ch = 0;
                    // Only the sub-status for this slot's kind is started. IO and IOPNP share the
                    // IO sub-status from PORT_NAME. AD starts the AD sub-status at RANGE, while
                    // AD2 uses the same sub-status but starts at CHn_USE. P1 and P4 share the axis
                    // sub-status. A kind with no case starts none of them.
                    switch (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1])
                    {
                        case NaviProgressData.BOARD_KIND.IO:
                            m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.PORT_NAME;
                            break;
                        case NaviProgressData.BOARD_KIND.IOPNP:
                            m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.PORT_NAME;
                            break;

                        case NaviProgressData.BOARD_KIND.AD:
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.RANGE;
                            break;

                        case NaviProgressData.BOARD_KIND.AD2:
                            m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE;
                            break;

                        case NaviProgressData.BOARD_KIND.DA:
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE;
                            break;

                        case NaviProgressData.BOARD_KIND.P1:
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE;
                            break;

                        case NaviProgressData.BOARD_KIND.P4:
                            m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE;
                            break;

                        case NaviProgressData.BOARD_KIND.CNT:
                            m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE;
                            break;

                        case NaviProgressData.BOARD_KIND.SCI :
                            m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE;
                            break;

                    }
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_PARAM_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.BOARD_PARAM_WAIT:		//拡張ボードパラメータ

                    // The main flow waits here while any of the six sub-statuses is not STANDBY.
                    // Tick itself only moves them away from STANDBY, in BOARD_PARAM. If the slot's
                    // kind started none and all six already read STANDBY, the wait passes on its
                    // first check.
                    if (	m_naviPrgData.ProgressStatus_IO != NaviProgressData.PROGRESS_STATUS_BOARD_IO.STANDBY  ||
                            m_naviPrgData.ProgressStatus_AD != NaviProgressData.PROGRESS_STATUS_BOARD_AD.STANDBY ||
                            m_naviPrgData.ProgressStatus_DA != NaviProgressData.PROGRESS_STATUS_BOARD_DA.STANDBY ||
                            m_naviPrgData.ProgressStatus_Axis != NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.STANDBY ||
                            m_naviPrgData.ProgressStatus_CNT != NaviProgressData.PROGRESS_STATUS_BOARD_CNT.STANDBY ||
                            m_naviPrgData.ProgressStatus_SCI != NaviProgressData.PROGRESS_STATUS_BOARD_SCI.STANDBY)
                    {
                        break;
                    }

                    // In hardware-read mode the next slot goes straight to its parameters. In
                    // manual mode it goes to the use page. NextBoard is called after this, so it
                    // can override either status with FLOW once the last slot is done.
                    if (m_naviPrgData.GetBoardInfo)
                    {
                        m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_PARAM;
                    }
                    else
                    {
                        m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD;
                    }
                    NextBoard();
                    break;

                case NaviProgressData.PROGRESS_STATUS.FLOW:					//フローチャート作成
                    Text = "フローチャート作成";
                    ShowChildForm(new UI.FormNaviFlowChart());
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.FLOW_WAIT;
                    break;

                case NaviProgressData.PROGRESS_STATUS.FLOW_WAIT:			//フローチャート作成
                    if (((UI.FormNaviFlowChart)m_childForm).Result == 0)
                    {
                        break;
                    }
                    else
                    {
                        if (((UI.FormNaviFlowChart)m_childForm).Result == 1)
                        {
                            // Result 1 calls CreatePrj, raises evh_ShowFlowchartEditor if it has
                            // handlers, and sets END, which closes the navigator on the next Tick.
                            CreatePrj();
                            if (evh_ShowFlowchartEditor != null) { evh_ShowFlowchartEditor(this, EventArgs.Empty); }
                            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.END;
                        }
                        else
                        {
                            // Going back relies on NextBoard having left the cursor on the last
                            // slot (UnitNum, 8). If that slot is unused, the flow returns to its
                            // use page; otherwise it returns to its parameters.
                            if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.NON)
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD;
                            }
                            else
                            {
                                m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_PARAM;
                            }
                        }
                        m_childForm.Close();
                        m_childForm = null;
                    }
                    break;
                case NaviProgressData.PROGRESS_STATUS.END:
                    // STANDBY has no case of its own. After this reset, any further Tick falls
                    // through to default and does nothing.
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.STANDBY;
                    this.Visible = false;
                    Close();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Advances the cursor by one slot. After board 8 it moves to board 1 of the next unit, and
        /// past the last unit it switches the status to FLOW. For example, with UnitNum 2, (1,8)
        /// becomes (2,1), and (2,8) becomes (2,9), then (3,9), and is undone below.
        /// </summary>
        private void NextBoard()
        {
            m_naviPrgData.BoardID++;
            if (m_naviPrgData.BoardID > 8)
            {
                m_naviPrgData.UnitID++;
                if (m_naviPrgData.UnitID > m_naviPrgData.UnitNum)
                {
                    // Both increments are undone, so the cursor stays on the last real slot
                    // (UnitNum, 8) for the back step on the flow chart page. The return skips
                    // resetting BoardID to 1.
                    m_naviPrgData.UnitID--;
                    m_naviPrgData.BoardID--;
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.FLOW;
                    return;
                }
                else
                {
                    // Reached only when another unit exists, so the cursor starts again at that
                    // unit's first board.
                    m_naviPrgData.BoardID = 1;
                }
            }
        }
    }

}
