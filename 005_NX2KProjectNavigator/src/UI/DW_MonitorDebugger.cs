/*
 * Hosts a tree of units and boards and opens one monitor window per board. Double-clicking a board
 * opens a matching DW_DBG_* window, either from the project's hardware constants (DEBUGGER state)
 * or from the live units in m_pm.UnitInfo_Real (MONITOR state). Each board window is wired back to
 * this form through events. Load and FormClosing register and unregister the board's monitoring in
 * the ProjectManager. UpdateTick pulls fresh readings and pushes them into the window as strings.
 * CtrlCommandSend turns manual operations into ProjectManager calls. Axis settings typed into
 * P1/P4 windows are kept in m_axisParam when a window closes and put back when it reopens. The
 * m_wm WindowManager keeps at most one window per board or tool, so repeated clicks show the
 * existing window instead of creating another.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// モニタデバッガ（ドッキングウィンドウ）
    /// </summary>
    public partial class DW_MonitorDebugger : DW_Base_Tool
    {
        /// <summary>プロジェクトマネージャ</summary>
        private ProjectManager m_pm;
        /// <summary>ユニット管理クラスを参照する</summary>
        private UnitManager m_um;
        /// <summary>ウィンドウ管理クラスを参照する</summary>
        private WindowManager m_wm;
        /// <summary>ハードウェア木ビュー制御クラスを参照する</summary>
        private HardWareTreeViewController m_tvc;

        /// <summary>軸（ドッキングウィンドウに対して）ごとのパラメータを保持する</summary>
        private List<AXIS_PARAM> m_axisParam;
        
        /// <summary>
        /// メッセージテキスト
        /// </summary>
        private static class Msg
        {
            public const string ADは操作できません深刻なエラー = "ADは操作できません。深刻なエラー。";
            public const string データ送信 = "データ送信";
            public const string 異常クリア = "異常クリア";
            public const string 深刻なエラーです = "深刻なエラーです。";
        }

        /// <summary>
        /// ドッキングウィンドウ対象軸のパラメータ
        /// </summary>
        private struct AXIS_PARAM
        {
            public int UnitID;
            public int BoardID;
            public int AxisNo;

            public string InitSpd;
            public string Speed;
            public string AccelMode;
            public string AccelSetMode;
            public string AccelTime;
            public string InchAmount;
            public string Position;
            public int OrgDir;
        }

        public DW_MonitorDebugger()
        {
            InitializeComponent();

            // Created here rather than in Init, so the cache exists for the whole life of the
            // form; it is never cleared, so saved axis settings outlive each board window.
            this.m_axisParam = new List<AXIS_PARAM>();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="m_projectManager">プロジェクトマネージャ</param>
        public void Init(ProjectManager m_projectManager)
        {
            // Init must run before any reload, click or update, because every handler dereferences
            // m_pm, m_um, m_wm or m_tvc.
            this.m_pm = m_projectManager;
            this.m_um = this.m_pm.Unit;
            this.m_wm = new WindowManager();
            this.m_tvc = new HardWareTreeViewController();
            // The controller is bound to the designer's TreeView before the first reload, so
            // ReloadHardConstTree has a tree to fill.
            this.m_tvc.Init(ref this.m_um, this.m_hwtv);

            // Attached here rather than in the designer; until Init runs, double-clicks on the
            // tree do nothing.
            this.m_hwtv.NodeMouseDoubleClick += this.hwtv_NodeMouseDoubleClick;

            ReloadHardConstTree();
            
        }

        /// <summary>
        /// HW木ビューのリロード
        /// </summary>
        public void ReloadHardConstTree()
        {
            // DEBUGGER builds the tree from the project's own hardware constants; MONITOR builds
            // it from the units actually read from the controller. In any other state the tree is
            // left as it is.
            if (m_pm.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER)
            {
                this.m_tvc.ReloadHardConstTree();

                this.m_tvc.ShowNode();
            }
            else if (m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR)
            {
                // In MONITOR mode the real unit list and the project name are passed in, so the
                // tree can show hardware that the project does not define.
                m_tvc.ReloadHardConstTree(m_pm.UnitInfo_Real, m_um.ProjectName);
                this.m_hwtv.ExpandAll();
                m_tvc.ShowNode();
            }
        }

        /// <summary>
        /// HW木ビューのクリア
        /// </summary>
        public void ClearHardConstTree()
        {
            // Tracked windows are closed first, so no board window is left open after its tree
            // node is gone.
            this.m_wm.CloseAllWindows();
            
            this.m_tvc.ClearHardConstTree();
        }

        /// <summary>
        /// HW木ビュークリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void hwtv_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Unit and board IDs are 1-based; the real-unit tables below are indexed with ID - 1.
            int unitID = this.m_tvc.SelectUnitID;
            //ボードの場合
            if (0 < this.m_tvc.SelectBoardID && this.m_tvc.SelectBoardID <= 8)
            {
                int boardID = this.m_tvc.SelectBoardID;

                //ハード定数として使用している場合
                // In MONITOR mode the tree shows the connected units, which may be more than the project has.
                Unit unit = this.m_um.GetHandleUnit(unitID);
                // When the project has no such unit, a NullBoard is used, so in MONITOR mode the
                // type comparison further down falls through to the real board type.
                ExtensionBoard board = (unit != null) ? unit.GetHandleBoard(boardID) : new NullBoard();
                if (m_pm.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER)
                {
                    // In DEBUGGER mode only boards defined in the project can be opened; an empty
                    // slot (NullBoard) ends the click here.
                    board = this.m_um.GetHandleUnit(unitID).GetHandleBoard(boardID);
                    if (board is NullBoard)
                    {
                        return;
                    }
                }
                
                //すでに開いている場合はそのドッキングウィンドウを表示
                if (m_wm.isOpenBoardWindow(unitID, boardID))
                {
                    // The window is reused rather than recreated, but the cached axis settings are
                    // applied again before it is shown.
                    DW_DBG_Base Dw = (DW_DBG_Base)m_wm.getBoardWindow(unitID, boardID);
                    this.SetDWAxisParam(ref Dw, Dw.GetBoard());
                    this.m_wm.getBoardWindow(unitID, boardID).Show(this.DockPanel);
                    return;
                }

                if (m_pm.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER)
                {
                    this.openBoardConf(board);
                }
                else if (m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR)
                {
                    //ハード定数とモニターが一致する場合
                    if (m_pm.UnitInfo_Real[unitID - 1].BoardInfo[boardID - 1].BoardType == GetBoardType(board))
                    {
                        this.openBoardConf(board);
                    }
                    else　//一致しない場合
                    {
                        NX2K_Project_Navigator.BoardInformation.ExtensionBoard ext_board;
                        // CreateBoardData returns a NullBoard for an unknown type, which
                        // openBoardConf then ignores.
                        ext_board = CreateBoardData(m_pm.UnitInfo_Real[unitID - 1].BoardInfo[boardID - 1].BoardType);
                        // The new board carries no position of its own, so the IDs are copied in;
                        // the monitor window uses them for every ProjectManager call.
                        ext_board.UnitID = unitID;
                        ext_board.BoardID = boardID;
                        this.openBoardConf(ext_board);
                    }
                }
            }
            //タスクポイントの場合
            else if (0 < this.m_tvc.SelectTPID)
            {
                int tpID = this.m_tvc.SelectTPID;
            }
        }

        /// <summary>
        /// Maps a board's type-name text to the library's board enum so that project boards can be
        /// compared with live ones. Names outside the listed set map to NONE. The strings are
        /// matched exactly, including case.
        /// </summary>
        private NX_Fit_Lib.Data.BoardInfo.BOARD_Type GetBoardType(NX2K_Project_Navigator.BoardInformation.ExtensionBoard board)
        {
            switch (board.BoardTypeName)
            {
                case "P1":
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.P1;
                case "P4":
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.P4;
                case "IO":
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.IO;
                case "IO(PNP)":
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.IOPNP;
                case "AD":
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.AD;
                case "AD2":
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.AD2;
                case "DA":
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.DA;
                case "CNT":
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.CNT;
                case "SCI":
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.SCI;
                default:
                    return NX_Fit_Lib.Data.BoardInfo.BOARD_Type.NONE;
            }
        }

        /// <summary>
        /// Builds an empty board object for a type reported by the live unit. Starting from
        /// NullBoard means an unlisted type yields a board that openBoardConf will not open.
        /// </summary>
        private ExtensionBoard CreateBoardData(NX_Fit_Lib.Data.BoardInfo.BOARD_Type boardType)
        {
            ExtensionBoard ret = new NullBoard();
            switch (boardType)
            {
                case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.P1:
                    ret = new P1Board();
                    break;
                case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.P4:
                    ret = new P4Board();
                    break;
                case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.IO:
                    ret = new IOBoard();
                    break;
                case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.IOPNP:
                    ret = new IOPNPBoard();
                    break;
                case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.AD:
                    ret = new ADBoard();
                    break;
                case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.AD2:
                    ret = new AD2Board();
                    break;
                case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.DA:
                    ret = new DABoard();
                    break;
                case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.CNT:
                    ret = new CounterBoard();
                    break;
                case NX_Fit_Lib.Data.BoardInfo.BOARD_Type.SCI:
                    ret = new SCIBoard();
                    break;
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Reloads the tree only when the group box becomes enabled, not when it is disabled.
        /// </summary>
        private void gbBoardInternalCondition_EnabledChanged(object sender, EventArgs e)
        {
            if (gbBoardInternalCondition.Enabled == true)
            {
                this.ReloadHardConstTree();
            }
        }

        /// <summary>
        /// ボードコンフィグレーションを開く
        /// </summary>
        /// <param name="board">ボード</param>
        private void openBoardConf(ExtensionBoard board)
        {
            // Every branch below either assigns Dw or returns, so Dw is always set when it reaches
            // Init.
            DW_DBG_Base Dw;

            if (board is IOBoard)
            {
                // count is the IO board's position among all IO and IO(PNP) boards in the project,
                // scanning unit by unit and board 1 to 8 within each. Example: IO boards at unit 1
                // board 2 and unit 1 board 6, target unit 2 board 1 gives count 2.
                int count = 0;
                bool found = false;
                for (int i = 0; i < this.m_um.CurrentUnitSize && !found; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // The break leaves the board loop, and the !found condition then stops the
                        // unit loop, so only boards before the target are counted.
                        if (board.UnitID == (i + 1) && board.BoardID == (j + 1))
                        {
                            found = true;
                            break;
                        }
                        else if (this.m_um.GetHandleUnit(i + 1).GetHandleBoard(j + 1).BoardTypeName == "IO" ||
                                 this.m_um.GetHandleUnit(i + 1).GetHandleBoard(j + 1).BoardTypeName == "IO(PNP)")
                        {
                            count++;
                        }
                    }
                }
                // The count goes into the IO window's constructor; a different board order in the
                // project changes this number.
                Dw = new DW_DBG_IO(count);
            }
            else if (board is DABoard)
            {
                Dw = new DW_DBG_DA();
            }
            else if (board is ADBoard)
            {
                Dw = new DW_DBG_AD();
            }
            else if (board is AD2Board)
            {
                Dw = new DW_DBG_AD2();
            }
            else if (board is P1Board)
            {
                Dw = new DW_DBG_P1();
            }
            else if (board is P4Board)
            {
                Dw = new DW_DBG_P4();
            }
            else if (board is CounterBoard)
            {
                Dw = new DW_DBG_CNT();
            }
            else if (board is SCIBoard)
            {
                Dw = new DW_DBG_SCI();
            }
            else
            {
                // Boards of any other type, including NullBoard, open no window.
                return;
            }
            
            Dw.Init(board, this.m_um.ProjectName);
            // Handlers are attached before Show, so the window's Load event, which fires on first
            // show, already registers the board with the ProjectManager.
            Dw.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.monitorClosing);
            Dw.Load += new System.EventHandler(this.monitorLoad);
            Dw.UpdateTick += new System.EventHandler(this.DW_UpdateTick);
            Dw.CtrlCommandSend += new System.EventHandler(this.DW_DataSend);

            // Saved axis settings are applied before the window is displayed.
            this.SetDWAxisParam(ref Dw, board);

            Dw.Show(this.DockPanel);

            // Registered after showing, so later double-clicks find this instance through
            // isOpenBoardWindow.
            m_wm.AddOpenWindow(Dw);
        }
        
        /// <summary>
        /// コンパイルボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void tsbCompile_Click(object sender, EventArgs e)
        {
            this.m_pm.StartCompile();
        }

        /// <summary>
        /// ユーザータイマボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void tsbUserTimer_Click(object sender, EventArgs e)
        {
            //すでに開いている場合はそのドッキングウィンドウを表示
            if (m_wm.isOpenUserTimerWindow())
            {
                m_wm.getUserTimerWindow().Show(this.DockPanel);
                return;
            }
            // Same single-instance pattern as the board windows: reuse the open one, otherwise
            // create, show and register it. This one is built from the project's user-timer data.
            DW_DBG_UserTimer userTime = new DW_DBG_UserTimer(this.m_pm.Unit.GetHandleUserTimer(), ref m_pm);
            
            userTime.Show(this.DockPanel);

            m_wm.AddOpenWindow(userTime);
        }

        /// <summary>
        /// ユーザメモリボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void tsbUserMemory_Click(object sender, EventArgs e)
        {
            //すでに開いている場合はそのドッキングウィンドウを表示
            if (m_wm.isOpenUserMemoryWindow())
            {
                m_wm.getUserMemoryWindow().Show(this.DockPanel);
                return;
            }
            // Built from the project's user-memory data.
            DW_DBG_UserMemory userMemory = new DW_DBG_UserMemory(this.m_pm.Unit.GetHandleUserMemory(), ref m_pm);

            userMemory.Show(this.DockPanel);

            m_wm.AddOpenWindow(userMemory);
        }

        /// <summary>
        /// ユーザ文字列メモリボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void tsbUserStringMemory_Click(object sender, EventArgs e)
        {
            //すでに開いている場合はそのドッキングウィンドウを表示
            if (m_wm.isOpenUserStringMemoryWindow())
            {
                m_wm.getUserStringMemoryWindow().Show(this.DockPanel);
                return;
            }
            // Built from the project's user string memory.
            DW_DBG_UserStringMemory userStrMemory = new DW_DBG_UserStringMemory(this.m_pm.Unit.GetHandleUserStringMemory(), ref m_pm);

            userStrMemory.Show(this.DockPanel);

            m_wm.AddOpenWindow(userStrMemory);
        }

        /// <summary>
        /// タスク情報モニタボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void tsbTaskInfo_Click(object sender, EventArgs e)
        {
            //すでに開いている場合はそのドッキングウィンドウを表示
            if (m_wm.isOpenTaskInfoWindow())
            {
                m_wm.getTaskInfoWindow().Show(this.DockPanel);
                return;
            }
            // Takes only the project manager; no board or memory data is passed.
            DW_DBG_TaskInfo taskInfo = new DW_DBG_TaskInfo(ref m_pm);

            taskInfo.Show(this.DockPanel);

            m_wm.AddOpenWindow(taskInfo);
        }

        /// <summary>
        /// モニターが構築される際に発生する処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void monitorLoad(object sender, EventArgs e)
        {
            // The board object comes from the window itself, so registration uses the IDs stored
            // on that board, including those set on boards created for mismatched live types.
            ExtensionBoard board = ((DW_DBG_Base)sender).GetBoard();
            if (sender is DW_DBG_IO)
            {
                m_pm.AddMoniInfo_IO(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_AD)
            {
                m_pm.AddMoniInfo_AD(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_AD2)
            {
                m_pm.AddMoniInfo_AD2(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_DA)
            {
                m_pm.AddMoniInfo_DA(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_P1)
            {
                // Axis numbers for monitoring are 1-based: P1 registers axis 1 and P4 registers
                // axes 1 to 4. The AXIS_PARAM cache instead uses 0 to 3.
                m_pm.AddMoniInfo_Axis(board.UnitID, board.BoardID, 1);
            }
            else if (sender is DW_DBG_P4)
            {
                for (int i = 1; i <= 4; i++)
                {
                    m_pm.AddMoniInfo_Axis(board.UnitID, board.BoardID, i);
                }
            }
            else if (sender is DW_DBG_CNT)
            {
                m_pm.AddMoniInfo_Cnt(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_SCI)
            {
                m_pm.AddMoniInfo_SCI(board.UnitID, board.BoardID);
            }
        }

        /// <summary>
        /// モニターが閉じる際に発生する処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void monitorClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters the same items that monitorLoad registered, so each Add has a matching
            // Del when the window closes.
            ExtensionBoard board = ((DW_DBG_Base)sender).GetBoard();
            if (sender is DW_DBG_IO)
            {
                m_pm.DelMoniInfo_IO(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_AD)
            {
                m_pm.DelMoniInfo_AD(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_AD2)
            {
                m_pm.DelMoniInfo_AD2(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_DA)
            {
                m_pm.DelMoniInfo_DA(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_P1)
            {
                m_pm.DelMoniInfo_Axis(board.UnitID, board.BoardID, 1);
                // Axis settings are saved only for P1 and P4 windows, the only ones whose values
                // SetDWAxisParam restores.
                this.SaveAxisParam((DW_DBG_P1)sender);
            }
            else if (sender is DW_DBG_P4)
            {
                for (int i = 1; i <= 4; i++)
                {
                    m_pm.DelMoniInfo_Axis(board.UnitID, board.BoardID, i);
                }
                this.SaveAxisParam((DW_DBG_P4)sender);
            }
            else if (sender is DW_DBG_CNT)
            {
                m_pm.DelMoniInfo_Cnt(board.UnitID, board.BoardID);
            }
            else if (sender is DW_DBG_SCI)
            {
                m_pm.DelMoniInfo_SCI(board.UnitID, board.BoardID);
            }
        }

        /// <summary>
        /// 軸パラメータの検索
        /// </summary>
        /// <param name="board">ボード</param>
        /// <returns>軸パラメータリスト内の添字</returns>
        private int[] SearchAxisParam(ExtensionBoard board)
        {
            // Returns one slot per axis holding the index into m_axisParam, or -1 if nothing is
            // cached. Boards other than P1/P4 get an empty array. Example: with a cached entry for
            // axis 2 of a P4 at list index 5, the result is {-1, -1, 5, -1}.
            int[] ret = new int[0];
            int i, j;

            if (board is P1Board)
            {
                ret = new int[] { -1 };
            }
            else if (board is P4Board)
            {
                ret = new int[] { -1, -1, -1, -1 };
            }
            


            for (i = 0; i < ret.Length; i++)
            {
                for (j = 0; j < this.m_axisParam.Count; j++)
                {
                    if (this.m_axisParam[j].UnitID == board.UnitID &&
                        this.m_axisParam[j].BoardID == board.BoardID &&
                        this.m_axisParam[j].AxisNo == i)
                    {
                        // No break, so if several entries matched, the last one would win; the
                        // Save methods keep at most one per key by removing before adding.
                        ret[i] = j;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 軸パラメータの保存（P1軸用）
        /// </summary>
        /// <param name="p1Moni">モニターウィンドウのインスタンス</param>
        private void SaveAxisParam(DW_DBG_P1 p1Moni)
        {
            int i;
            AXIS_PARAM param = new AXIS_PARAM();
            ExtensionBoard board = p1Moni.GetBoard();

            param.UnitID = board.UnitID;
            param.BoardID = board.BoardID;
            // P1 stores its single axis as AxisNo 0, matching slot 0 in SearchAxisParam.
            param.AxisNo = 0;

            // Raw control text is stored unparsed, so whatever the user typed, valid or not, is
            // restored verbatim.
            param.InitSpd = p1Moni.uC_DBG_P1.txtInitSpeed.Text;
            param.Speed = p1Moni.uC_DBG_P1.txtSpeed.Text;
            param.AccelMode = p1Moni.uC_DBG_P1.cmbSpeedMode.Text;
            param.AccelSetMode = p1Moni.uC_DBG_P1.cmbSpeedConfMode.Text;
            param.AccelTime = p1Moni.uC_DBG_P1.txtSpeedTime.Text;
            param.InchAmount = p1Moni.uC_DBG_P1.txtINCValue.Text;
            param.Position = p1Moni.uC_DBG_P1.txtLoc.Text;
            if (p1Moni.uC_DBG_P1.radReturnORGNPlus.Checked)
            {
                // The origin-return direction is stored as +1 when the plus radio button is
                // checked and -1 otherwise; SetAxisParam receives this same value.
                param.OrgDir = 1;
            }
            else
            {
                param.OrgDir = -1;
            }
            
            //古いパラメータ削除
            for (i = 0; i < this.m_axisParam.Count; i++)
            {
                if (this.m_axisParam[i].UnitID == board.UnitID &&
                        this.m_axisParam[i].BoardID == board.BoardID &&
                        this.m_axisParam[i].AxisNo == 0)
                {
                    // Only the first matching entry is removed, which is enough because each save
                    // replaces the entry before appending.
                    this.m_axisParam.RemoveAt(i);
                    break;
                }
            }

            this.m_axisParam.Add(param);
        }

        /// <summary>
        /// 軸パラメータの保存（P4軸用）
        /// </summary>
        /// <param name="p4Moni">モニターウィンドウのインスタンス</param>
        private void SaveAxisParam(DW_DBG_P4 p4Moni)
        {
            int i, j;
            // AXIS_PARAM is a struct, so the array elements start zeroed and can be filled field
            // by field without construction.
            AXIS_PARAM[] param = new AXIS_PARAM[4];
            ExtensionBoard board = p4Moni.GetBoard();

            param[0].UnitID = board.UnitID;
            param[0].BoardID = board.BoardID;
            param[0].AxisNo = 0;
            // Axis 0 is read from the uC_DBG_P1 control of the P4 window; the P2, P3 and P4
            // controls below supply axes 1 to 3.
            param[0].InitSpd = p4Moni.uC_DBG_P1.txtInitSpeed.Text;
            param[0].Speed = p4Moni.uC_DBG_P1.txtSpeed.Text;
            param[0].AccelMode = p4Moni.uC_DBG_P1.cmbSpeedMode.Text;
            param[0].AccelSetMode = p4Moni.uC_DBG_P1.cmbSpeedConfMode.Text;
            param[0].AccelTime = p4Moni.uC_DBG_P1.txtSpeedTime.Text;
            param[0].InchAmount = p4Moni.uC_DBG_P1.txtINCValue.Text;
            param[0].Position = p4Moni.uC_DBG_P1.txtLoc.Text;
            if (p4Moni.uC_DBG_P1.radReturnORGNPlus.Checked)
            {
                param[0].OrgDir = 1;
            }
            else
            {
                param[0].OrgDir = -1;
            }


            param[1].UnitID = board.UnitID;
            param[1].BoardID = board.BoardID;
            param[1].AxisNo = 1;
            param[1].InitSpd = p4Moni.uC_DBG_P2.txtInitSpeed.Text;
            param[1].Speed = p4Moni.uC_DBG_P2.txtSpeed.Text;
            param[1].AccelMode = p4Moni.uC_DBG_P2.cmbSpeedMode.Text;
            param[1].AccelSetMode = p4Moni.uC_DBG_P2.cmbSpeedConfMode.Text;
            param[1].AccelTime = p4Moni.uC_DBG_P2.txtSpeedTime.Text;
            param[1].InchAmount = p4Moni.uC_DBG_P2.txtINCValue.Text;
            param[1].Position = p4Moni.uC_DBG_P2.txtLoc.Text;
            if (p4Moni.uC_DBG_P2.radReturnORGNPlus.Checked)
            {
                param[1].OrgDir = 1;
            }
            else
            {
                param[1].OrgDir = -1;
            }

            param[2].UnitID = board.UnitID;
            param[2].BoardID = board.BoardID;
            param[2].AxisNo = 2;
            param[2].InitSpd = p4Moni.uC_DBG_P3.txtInitSpeed.Text;
            param[2].Speed = p4Moni.uC_DBG_P3.txtSpeed.Text;
            param[2].AccelMode = p4Moni.uC_DBG_P3.cmbSpeedMode.Text;
            param[2].AccelSetMode = p4Moni.uC_DBG_P3.cmbSpeedConfMode.Text;
            param[2].AccelTime = p4Moni.uC_DBG_P3.txtSpeedTime.Text;
            param[2].InchAmount = p4Moni.uC_DBG_P3.txtINCValue.Text;
            param[2].Position = p4Moni.uC_DBG_P3.txtLoc.Text;
            if (p4Moni.uC_DBG_P3.radReturnORGNPlus.Checked)
            {
                param[2].OrgDir = 1;
            }
            else
            {
                param[2].OrgDir = -1;
            }

            param[3].UnitID = board.UnitID;
            param[3].BoardID = board.BoardID;
            param[3].AxisNo = 3;
            param[3].InitSpd = p4Moni.uC_DBG_P4.txtInitSpeed.Text;
            param[3].Speed = p4Moni.uC_DBG_P4.txtSpeed.Text;
            param[3].AccelMode = p4Moni.uC_DBG_P4.cmbSpeedMode.Text;
            param[3].AccelSetMode = p4Moni.uC_DBG_P4.cmbSpeedConfMode.Text;
            param[3].AccelTime = p4Moni.uC_DBG_P4.txtSpeedTime.Text;
            param[3].InchAmount = p4Moni.uC_DBG_P4.txtINCValue.Text;
            param[3].Position = p4Moni.uC_DBG_P4.txtLoc.Text;
            if (p4Moni.uC_DBG_P4.radReturnORGNPlus.Checked)
            {
                param[3].OrgDir = 1;
            }
            else
            {
                param[3].OrgDir = -1;
            }

            // Old entries for all four axes are removed before the new ones are appended, so the
            // list never holds two entries for the same unit, board and axis.
            for (j = 0; j < 4; j++)
            {
                //古いパラメータ削除
                for (i = 0; i < this.m_axisParam.Count; i++)
                {
                    if (this.m_axisParam[i].UnitID == param[j].UnitID &&
                            this.m_axisParam[i].BoardID == param[j].BoardID &&
                            this.m_axisParam[i].AxisNo == j)
                    {
                        this.m_axisParam.RemoveAt(i);
                        break;
                    }
                }
            }

            // Appended at the end, so list indices of other entries can shift only through the
            // removals above; SearchAxisParam is always re-run, so no stored index goes stale.
            this.m_axisParam.Add(param[0]);
            this.m_axisParam.Add(param[1]);
            this.m_axisParam.Add(param[2]);
            this.m_axisParam.Add(param[3]);
        }

        /// <summary>
        /// ドッキングウィンドウに対する軸パラメータの設定
        /// </summary>
        /// <param name="newDW">新規ドッキングウィンドウ</param>
        /// <param name="board">ボード</param>
        private void SetDWAxisParam(ref DW_DBG_Base newDW, ExtensionBoard board)
        {
            // Called both when a window is first opened and when an existing one is shown again;
            // only P1 and P4 boards are affected.
            if (board is P1Board)
            {
                int[] param = this.SearchAxisParam(board);

                // A -1 slot means no settings were cached for that axis, and the window keeps its
                // current values.
                if (0 <= param[0])
                {
                    ((DW_DBG_P1)newDW).SetAxisParam(this.m_axisParam[param[0]].InitSpd, this.m_axisParam[param[0]].Speed,
                        this.m_axisParam[param[0]].AccelMode, this.m_axisParam[param[0]].AccelSetMode, 
                        this.m_axisParam[param[0]].AccelTime, this.m_axisParam[param[0]].InchAmount, 
                        this.m_axisParam[param[0]].Position, this.m_axisParam[param[0]].OrgDir);
                }

                ((DW_DBG_P1)newDW).SetDispUnit((string)board.GetProperty("ch1DispUnit"));
            }
            else if (board is P4Board)
            {
                int i;
                int[] param = this.SearchAxisParam(board);

                for (i = 0; i < 4; i++)
                {
                    if (0 <= param[i])
                    {
                        ((DW_DBG_P4)newDW).SetAxisParam(i, this.m_axisParam[param[i]].InitSpd, this.m_axisParam[param[i]].Speed,
                            this.m_axisParam[param[i]].AccelMode, this.m_axisParam[param[i]].AccelSetMode,
                            this.m_axisParam[param[i]].AccelTime, this.m_axisParam[param[i]].InchAmount,
                            this.m_axisParam[param[i]].Position, this.m_axisParam[param[i]].OrgDir);
                    }
                    ((DW_DBG_P4)newDW).SetDispUnit(i, (string)board.GetProperty("ch" + (i + 1).ToString("D") + "DispUnit"));
                }
            }
        }

        /// <summary>
        /// Enables the board tree and the user memory and timer buttons after two reloads. If the
        /// group box was disabled, setting Enabled also fires EnabledChanged, which reloads the
        /// tree once more.
        /// </summary>
        private void tsbDebugEnableBoardInternal_Click(object sender, EventArgs e)
        {
            this.m_tvc.ReloadHardConstTree();
            this.ReloadHardConstTree();
            gbBoardInternalCondition.Enabled = true;
            tsbUserMemory.Enabled = true;
            tsbUserTimer.Enabled = true;
        }
        

        #region DW_Boardとのイベント
        /// <summary>
        /// モニター更新タイマイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void DW_UpdateTick(object sender, EventArgs e)
        {
            // The cast assumes each board window raises UpdateTick with UpdateTickEventArgs.
            UpdateTickEventArgs ev = (UpdateTickEventArgs)e;
            DW_DBG_Base tmpDW = (DW_DBG_Base)sender;

            int unitID = ev.UnitID;
            int boardID = ev.BoardID;
            
            //データ格納用
            double[] data = new double[8];
            // Each case fills value with the readings in a fixed order that the window's
            // MonitorUpdate relies on; an unlisted board name updates nothing.
            string[] value;
            
            //ボードの種類ごとに条件分岐
            switch (ev.BoardName)
            {
                case "IO":
                    ushort[] inData = new ushort[2];
                    // IO reads two 16-bit words and passes them as decimal strings.
                    m_pm.GetMoniInfo_IO(unitID, boardID, ref inData[0], ref inData[1]);

                    value = new string[] { 
                    inData[0].ToString(), inData[1].ToString()};
                    tmpDW.MonitorUpdate(value);
                    break;

                case "IO(PNP)":
                    inData = new ushort[2];
                    m_pm.GetMoniInfo_IO(unitID, boardID, ref inData[0], ref inData[1]);

                    value = new string[] { 
                    inData[0].ToString(), inData[1].ToString()};
                    tmpDW.MonitorUpdate(value);
                    break;
                case "AD":
                    // AD, DA, CNT and SCI reuse the same eight-element buffer but pass on only the
                    // first 2, 2, 4 and 4 values respectively.
                    m_pm.GetMoniInfo_AD(unitID, boardID, ref data);

                    value = new string[] { 
                    data[0].ToString(), data[1].ToString()};
                    tmpDW.MonitorUpdate(value);
                    break;

                case "AD2":
                    m_pm.GetMoniInfo_AD2(unitID, boardID, ref data);

                    value = new string[8];
                    for (int i = 0; i < 8; i++)
                    {
                        value[i] = data[i].ToString();
                    }
                    tmpDW.MonitorUpdate(value);
                    break;

                case "DA":
                    m_pm.GetMoniInfo_DA(unitID, boardID, ref data);

                    value = new string[] { 
                    data[0].ToString(), data[1].ToString()};
                    tmpDW.MonitorUpdate(value);
                    break;

                case "CNT":
                    m_pm.GetMoniInfo_Cnt(unitID, boardID, ref data);

                    value = new string[] { 
                    data[0].ToString(), data[1].ToString(), data[2].ToString(), data[3].ToString()};
                    tmpDW.MonitorUpdate(value);
                    break;

                case "SCI":
                    m_pm.GetMoniInfo_SCI(unitID, boardID, ref data);

                    value = new string[] { 
                    data[0].ToString(), data[1].ToString(), data[2].ToString(),data[3].ToString()};
                    tmpDW.MonitorUpdate(value);
                    break;

                case "P1":
                    // P1 sends 13 strings: two positions followed by eleven status bytes in the
                    // order returned by GetMoniInfo_Axis.
                    byte[] axisData = new byte[11];
                    m_pm.GetMoniInfo_Axis(unitID, boardID, 1, ref data[0], ref data[1],
                        ref axisData[0], ref axisData[1], ref axisData[2], ref axisData[3], ref axisData[4],
                        ref axisData[5], ref axisData[6], ref axisData[7], ref axisData[8], ref axisData[9], ref axisData[10]);
                    
                    value = new string[13];
                    value[0] = data[0].ToString();  //現在位置
                    value[1] = data[1].ToString();  //指令位置
                    for (int i = 0; i < 11; i++)
                    {
                        value[i + 2] = axisData[i].ToString();
                    }
                    tmpDW.MonitorUpdate(value);
                    break;

                case "P4":
                    // Only the axis selected in the P4 window is read on each tick; its index is
                    // also sent as value[0], shifting the rest by one (14 strings in total).
                    int selIndex = ((DW_DBG_P4)tmpDW).SelectedIndex;
                    axisData = new byte[11];
                    m_pm.GetMoniInfo_Axis(unitID, boardID, selIndex, ref data[0], ref data[1],
                        ref axisData[0], ref axisData[1], ref axisData[2], ref axisData[3], ref axisData[4],
                        ref axisData[5], ref axisData[6], ref axisData[7], ref axisData[8], ref axisData[9], ref axisData[10]);
                    
                    value = new string[14];
                    value[0] = selIndex.ToString(); //表示する軸インデックス
                    value[1] = data[0].ToString();  //現在位置
                    value[2] = data[1].ToString();  //指令位置
                    for (int i = 0; i < 11; i++)
                    {
                        value[i + 3] = axisData[i].ToString();
                    }
                    tmpDW.MonitorUpdate(value);
                    break;
            }
        }

        /// <summary>
        /// モニター画面からのデータ送信
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void DW_DataSend(object sender, EventArgs e)
        {
            // A null EventArgs means there is nothing to send and is ignored.
            if (e == null)
            {
                return;
            }

            CtrlCommandEventArgs ev = (CtrlCommandEventArgs)e;
            DW_DBG_Base tmpDW = (DW_DBG_Base)sender;
            
            //ボードの種類ごとに条件分岐
            switch (ev.BoardName)
            {
                case "IO":
                case "IO(PNP)":
                    // Values holds boxed objects, and each cast here unboxes; the boxed type must
                    // be exactly int or double as written, or an InvalidCastException is thrown.
                    m_pm.ManuOpe_IO_BitOut(ev.UnitID, ev.BoardID, ev.ChNo, (int)ev.Values[0]);
                    break;

                case "AD":
                case "AD2":
                    // AD boards have no manual output here; a send from one surfaces as an
                    // exception with this message.
                    throw new Exception(Msg.ADは操作できません深刻なエラー);

                case "DA":
                    m_pm.ManuOpe_DA_Output(ev.UnitID, ev.BoardID, ev.ChNo, (double)ev.Values[0]);
                    break;

                case "CNT":
                    m_pm.ManuOpe_Cnt_WriteVal(ev.UnitID, ev.BoardID, ev.ChNo, (double)ev.Values[0]);
                    break;

                case "SCI":
                    // The ValueComments text chooses the SCI action and must equal the Msg
                    // constants exactly; any other text sends nothing.
                    if (ev.ValueComments[0] == Msg.データ送信)
                    {
                        m_pm.ManuOpe_SCI_Send(ev.UnitID, ev.BoardID, ev.ChNo, (string)ev.Values[0]);
                    }
                    else if (ev.ValueComments[0] == Msg.異常クリア)
                    {
                        m_pm.ManuOpe_SCI_ErrClr(ev.UnitID, ev.BoardID, ev.ChNo);
                    }
                    break;

                case "P1":
                case "P4":
                    // Values[0] names the axis command, and the rest follow a fixed layout: [1]
                    // and [2] doubles, [3] to [5] ints, [6] a double for moves, [7] an int flag,
                    // [8] a double for origin return.
                    switch((string)ev.Values[0])
                    {
                        case "ABS":
                            // The move mode passed to AxisMove is 1 for ABS, 2 for JOG and 0 for
                            // INCHI, with otherwise identical arguments.
                            m_pm.ManuOpe_Axis_AxisMove(ev.UnitID, ev.BoardID, ev.ChNo, 1, (double)ev.Values[1], (double)ev.Values[2], 
                                (int)ev.Values[3], (int)ev.Values[4], (int)ev.Values[5], (double)ev.Values[6]);
                            break;
                        case "JOG":
                            m_pm.ManuOpe_Axis_AxisMove(ev.UnitID, ev.BoardID, ev.ChNo, 2, (double)ev.Values[1], (double)ev.Values[2], 
                                (int)ev.Values[3], (int)ev.Values[4], (int)ev.Values[5], (double)ev.Values[6]);
                            break;
                        case "INCHI":
                            m_pm.ManuOpe_Axis_AxisMove(ev.UnitID, ev.BoardID, ev.ChNo, 0, (double)ev.Values[1], (double)ev.Values[2], 
                                (int)ev.Values[3], (int)ev.Values[4], (int)ev.Values[5], (double)ev.Values[6]);
                            break;
                        case "STOP":
                            // Stop uses only Values[4] and [5]; the 0 is a fixed argument.
                            m_pm.ManuOpe_Axis_AxisStop(ev.UnitID, ev.BoardID, ev.ChNo, 0, (int)ev.Values[4], (int)ev.Values[5]);
                            break;
                        case "ReturnORGN":
                            m_pm.ManuOpe_Axis_OrgReturn(ev.UnitID, ev.BoardID, ev.ChNo, (double)ev.Values[1], (double)ev.Values[2], 
                                (int)ev.Values[3], (int)ev.Values[4], (int)ev.Values[5], (double)ev.Values[8]);
                            break;
                        case "ServoToggle":
                            m_pm.ManuOpe_Axis_SvOn(ev.UnitID, ev.BoardID, ev.ChNo, (int)ev.Values[7]);
                            break;
                        case "CounterClear":
                            // The position is overwritten with 0.0 using write mode 2.
                            m_pm.ManuOpe_Axis_WritePos(ev.UnitID, ev.BoardID, ev.ChNo, 2, 0.0);
                            break;
                        case "BrakeClear":
                            m_pm.ManuOpe_Axis_BreakFree(ev.UnitID, ev.BoardID, ev.ChNo, (int)ev.Values[7]);
                            break;
                        case "AlarmClear":
                            m_pm.ManuOpe_Axis_AlmClr(ev.UnitID, ev.BoardID, ev.ChNo, (int)ev.Values[7]);
                            break;
                        case "DCounterClear":
                            m_pm.ManuOpe_Axis_DevClr(ev.UnitID, ev.BoardID, ev.ChNo, (int)ev.Values[7]);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// ウィンドウを閉じる代わりに非表示にする
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void DW_Run_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps this form and its window manager and axis cache alive;
            // the form is only hidden and can be shown again with its state intact.
            e.Cancel = true;
            Hide();
        }
        #endregion
    }
}
