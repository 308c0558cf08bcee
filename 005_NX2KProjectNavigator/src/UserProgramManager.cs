/*
 * Puts one monitor-debugger and one compiler behind a single object for one user program, and
 * forwards compile, debug, run and stop, manual operation and monitor-list calls to whichever of
 * the two owns them. The constructor builds the debugger and a local log queue, but the compiler
 * only exists after Init, so Init must run before any member that reaches the compiler, including
 * MessageCounter, GetMessage, ProjectFolder and the name-based UM, USM and UT calls. Messages that
 * either part wants to send go through the private SendMessage to the delegate given to Init.
 * Show-editor events from both parts are raised again as this class's own events. Monitor reads
 * search the debugger's MonitorData lists by unit and board id.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using System.Collections.Generic;
using NX2K_Project_Navigator.Log;

namespace NX2K_Project_Navigator
{
    public class UserProgramManager
    {
        #region エラー番号定義

        /// <summary>
        /// Status codes returned to callers; in this class StartGetAlarmHistory reduces the
        /// debugger's result to SUCCESS or ERROR.
        /// </summary>
        public const int SUCCESS = 1;
        public const int ERROR = 0;
        public const int WAIT = 2;
        public const int BACK = 3;
        public const int SKIP = 4;

        #endregion

        #region ユーザプログラムの制御用変数

        /// <summary>
        /// モニタデバッガ
        /// </summary>
        private MonitorDebugger m_moniDebagger;
        /// <summary>
        /// コンパイラ
        /// </summary>
        private Compiler m_compiler;

        /// <summary>
        /// エディタにメッセージを送信するデリゲート
        /// </summary>
        public delegate void delgSendMessageEventHandler(string trgtName, string msg);
        /// <summary>
        /// Set by Init; while it is null, SendMessage drops every message from the compiler and the
        /// debugger.
        /// </summary>
        private delgSendMessageEventHandler evh_SendMessageToEditor;

        /// <summary>
        /// Local message queue filled by SetMessage with the index prefix; GetMessage drains it
        /// before the compiler and debugger queues.
        /// </summary>
        private LogMessage m_logMessage;

        /// <summary>
        /// Raised when either the compiler or the debugger raises its own show event, passing on
        /// the original sender.
        /// </summary>
        public event EventHandler evh_Show_FlowChartEditor;

        /// <summary>
        /// Raised only from the compiler's merge event, which Init subscribes to.
        /// </summary>
        public event EventHandler evh_Show_FlowChartEditor_Merge;

        public uint[] PrjID
        {
            // Reads and writes the debugger's ProjectID array directly; this class keeps no copy
            // of its own.
            get { return m_moniDebagger.ProjectID; }
            set { m_moniDebagger.ProjectID = value; }
        }

        #region プロパティ

        //ファイルパス
        public string ProjectFolder
        {
            // Reads the folder from the compiler only, so the getter needs Init to have run.
            get { return m_compiler.ProjectFolder; }
            // The setter writes the same path to both the compiler and the debugger so that both
            // work on one project folder.
            set { m_compiler.ProjectFolder = value; m_moniDebagger.PrjPath = value; }
        }

        public MonitorDebugger.STATE MoniDebuggerState
        {
            // Read-only view of the debugger's state; it changes only through the debugger's own
            // calls, such as StartDebug, EndDebug or ChangeMoniDebuggerMode.
            get { return m_moniDebagger.State; }
        }
        public bool MoniDebuggerEnable
        {
            get { return m_moniDebagger.MoniDebuggerEnable; }
            set { m_moniDebagger.MoniDebuggerEnable = value; }
        }
        public MonitorDebugger.STEP_RECONNECT Step_Reconnect
        {
            get { return m_moniDebagger.Step_Reconnect; }
        }

        public Compiler.STATE CompilerState
        {
            get { return m_compiler.State; }
        }
        public CompileErrorInfo CompileErr
        {
            get { return m_compiler.CompileError; }
        }
        /// <summary>
        /// Reads and replaces the handler stored on the current compiler; Init creates a new
        /// compiler, so a handler set before a later Init call would stay on the old instance.
        /// </summary>
        public Compiler.delgCompileErrEventHandler Evh_CompileErr
        {
            get { return m_compiler.Evh_CompileErr; }
            set { m_compiler.Evh_CompileErr = value; }
        }
        /// <summary>
        /// Array of real units held by the debugger; its Length is passed as the unit count to the
        /// compiler's UM and USM name searches.
        /// </summary>
        public NX_Fit_Lib.Data.UnitInfo[] UnitInfo_Real
        {
            get { return m_moniDebagger.UnitInfo_Real; }
        }

        public NX2K_Project_Navigator.Const.NX2kConst.NX2K_RUN_STATE[] NX2kRunState
        {
            get { return m_moniDebagger.NX2kRunState; }
        }
        public NX2K_Project_Navigator.Const.NX2kConst.NX2K_TASK_STATE NX2kTaskState
        {
            get { return m_moniDebagger.NX2kTaskState; }
        }
        public int EmgState
        {
            get { return m_moniDebagger.EmgState; }
        }
        public ERROR_INFO_ST ErrorInfo
        {
            get { return m_moniDebagger.ErrorInfo; }
        }
        /// <summary>
        /// The firmware values are stored on the debugger, which holds them between calls.
        /// </summary>
        public uint CorrespondFirmVer_U
        {
            get { return m_moniDebagger.CorrespondFirmVer_U; }
            set { m_moniDebagger.CorrespondFirmVer_U = value; }
        }
        public uint CorrespondFirmVer_L
        {
            get { return m_moniDebagger.CorrespondFirmVer_L; }
            set { m_moniDebagger.CorrespondFirmVer_L = value; }
        }
        public uint FirmVer
        {
            get { return m_moniDebagger.FirmVer; }
        }
        public uint CorrespondFirmNo
        {
            get { return m_moniDebagger.CorrespondFirmNo; }
            set { m_moniDebagger.CorrespondFirmNo = value; }
        }
        public MonitorDebugger.STEP_GET_ALARM_HISTORY StepGetAlarmHistory
        {
            get { return m_moniDebagger.StepGetAlarmHistory; }
        }
        public ERROR_INFO_ST[] AlarmList
        {
            get { return m_moniDebagger.AlarmList; }
        }
        /// <summary>
        /// 残っているメッセージの数
        /// </summary>
        public int MessageCounter
        {
            get
            {
                // Each queue's MessageCounter acts as the index of its last message and is -1 when
                // empty, so each non-empty queue adds counter + 1 messages to a start of -1.
                // Example: log counter 2 (three lines), compiler -1, debugger 0 (one line) gives
                // -1 + 3 + 1 = 3, the last index of four lines; all queues empty gives -1.
                int c = -1;
                if( m_logMessage.MessageCounter >= 0 ) c += m_logMessage.MessageCounter + 1;
                if( m_compiler.MessageCounter >= 0 )   c+= m_compiler.MessageCounter + 1;
                if( m_moniDebagger.MessageCounter >= 0 ) c+= m_moniDebagger.MessageCounter + 1;
                
                return c;
            }
        }

        /// <summary>
        /// 表示フラグ プログラムの途中で表示フラグを操作可
        /// 表示状態を制御するだけなので隠しても表示フラグはSendMessage等によって上書きされる。
        /// </summary>
        public bool FlowChartEditor_Visible
        {
            // The getter reads the compiler only, while the setter writes both parts so that they
            // keep the same flag.
            get { return m_compiler.FlowChartEditor_Visible; }
            set { m_compiler.FlowChartEditor_Visible = value; m_moniDebagger.FlowChartEditor_Visible = value; }
        }

        public bool MonitorDebuggerIsTimeout
        {
            // Passes straight through to the debugger's timeout flag in both directions.
            get { return m_moniDebagger.IsTimeOut; }
            set { m_moniDebagger.IsTimeOut = value; }
        }

        public bool AllDownloadFlag
        {
            get { return m_moniDebagger.AllDownloadFlag; }
            set { m_moniDebagger.AllDownloadFlag = value; }
        }

        public bool Nx2kEtherTimeoutEnable
        {
            // Read-only here; SetEtherTimeoutEnable asks the debugger to change it.
            get { return m_moniDebagger.Nx2kEtherTimeoutEnable; }
        }

        /// <summary>
        /// 識別用index
        /// 0～N:ユーザプログラム番号
        /// nagative:複数ユーザプログラム管理無効
        /// 
        /// ログメッセージの先頭に"index : "をつける。
        /// index=-1のときは何もつけない。
        /// </summary>
        private int m_index;

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The index is stored before ConstructorFunc runs, because the debugger is built with it
        /// there and SetMessage uses it as the prefix for log lines.
        /// </summary>
        public UserProgramManager(int index)
        {
            m_index = index;
            ConstructorFunc();
        }

        public UserProgramManager()
        {
            // -1 marks a manager that is not one of several programs; SetMessage then adds no
            // prefix.
            m_index = -1;
            ConstructorFunc();
        }

        /// <summary>
        /// Builds the debugger with two callbacks into this class: SendMessage, which routes its
        /// messages to the editor, and ReadFlowTaskDataXml, which loads flow data through the
        /// compiler. That second callback therefore relies on Init having created the compiler
        /// before the debugger calls it.
        /// </summary>
        private void ConstructorFunc()
        {
            //モニタ・デバッガ
            m_moniDebagger = new MonitorDebugger(
                                                  new MonitorDebugger.delgSendMessageEventHandler(SendMessage),
                                                  new MonitorDebugger.delgReadFlowTaskDataEventHandler(ReadFlowTaskDataXml),
                                                  m_index
                                                );
            // The debugger's show request is re-raised through Show_FlowChartEditor; the compiler
            // is hooked to the same handler in Init.
            m_moniDebagger.evh_Show_FlowChartEditor += new EventHandler(Show_FlowChartEditor);
            // The debugger's reconnect request is answered by StartDebug_Reconnect, which asks the
            // outside handler and returns false when none is set.
            m_moniDebagger.evh_startDebug_Reconnect += new MonitorDebugger.dlgFunc_bool_void(StartDebug_Reconnect);
                                                                                      

            //ログメッセージ
            m_logMessage = new LogMessage();
        }

        #endregion


        #region メソッド

        #region 初期化

        /// <summary>
        /// 通信路などを初期化する。
        /// </summary>
        /// <param name="evhSendMes"></param>
        /// <param name="unit"></param>
        /// <param name="commManager"></param>
        public void Init(delgSendMessageEventHandler evhSendMes,
                          ref NX2K_Project_Navigator.BoardInformation.UnitManager unit,
                          ref NX2K_Project_Navigator.Network.FitCommunicatior[] commManager)
        {
            // Order: the editor delegate is stored first so messages can reach the editor from
            // then on; the debugger receives the communication array; then the compiler is
            // created, initialized and wired to the two show events. Calling Init again builds a
            // new compiler, dropping the old one together with its queued messages and its
            // Evh_CompileErr handler.
            evh_SendMessageToEditor = evhSendMes;
            m_moniDebagger.Init(ref commManager);
            m_compiler = new Compiler(
                                        new Compiler.delgSendMessageEventHandler(SendMessage)
                                      );
            m_compiler.Init();
            m_compiler.evh_Show_FlowChartEditor += new EventHandler(Show_FlowChartEditor);
            m_compiler.evh_Show_FlowChartEditor_Merge += new EventHandler(Show_FlowChartEditor_Merge);
        }

        #endregion

        #region メッセージ関連
        /// <summary>
        /// Example: with m_index 2, "done" is queued as "2 : done"; with a negative index the text
        /// is queued unchanged.
        /// </summary>
        private void SetMessage(string message)
        {
            //インデックスをつけて表示
            if (m_index >= 0)
                message = m_index.ToString() + " : " + message;
            m_logMessage.SetMessage(message);
        }

        /// <summary>
        /// Returns only the text and drains all three queues in the fixed order log, compiler,
        /// debugger. The colours are read to take each entry off its queue but are not returned.
        /// The array first sized from MessageCounter is replaced by the list's array, so the result
        /// length is the number of lines actually read.
        /// </summary>
        public string[] GetMessage()
        {
            string[] msg = new string[this.MessageCounter + 1];//文字列
            int counter = this.MessageCounter;

            List<string> str = new List<string>();
            List<Color> col = new List<Color>();

            string s = "";
            Color c;

            int i=0;
            // Each loop ends when the part's GetMessage has brought its MessageCounter below zero,
            // so every queued line is taken out and a second call returns an empty array.
            while (m_logMessage.MessageCounter >= 0)
            {
                //Listに入れる
                m_logMessage.GetMessage(out s, out c);

                //text格納
                str.Add(s);
                col.Add(c);

                i++;
            }

            while (m_compiler.MessageCounter >= 0)
            {
                //Listに入れる
                m_compiler.GetMessage(out s, out c);

                

                //text格納
                str.Add(s);
                col.Add(c);

                i++;
            }

            while (m_moniDebagger.MessageCounter >= 0)
            {
                //Listに入れる
                m_moniDebagger.GetMessage(out s, out c);

                //text格納
                str.Add(s);
                col.Add(c);

                i++;
            }

            msg = str.ToArray();
            col.ToArray();

            return msg;
        }

        /// <summary>
        /// Same draining order as the string-only overload, but message[k] and color[k] come from
        /// the same queue entry, so the two arrays are always the same length and line up index by
        /// index.
        /// </summary>
        public void GetMessage(out string[] message, out Color[] color)
        {
            List<string> str = new List<string>();
            List<Color> col = new List<Color>();

            string s = "";
            Color c;
            int i = 0;

            while (m_logMessage.MessageCounter >= 0)
            {
                //Listに入れる
                m_logMessage.GetMessage(out s, out c);

                //text格納
                str.Add(s);
                col.Add(c);

                i++;
            }
            while (m_compiler.MessageCounter >= 0)
            {
                //Listに入れる
                m_compiler.GetMessage(out s, out c);
                //text格納
                str.Add(s);
                col.Add(c);

                i++;
            }
            while (m_moniDebagger.MessageCounter >= 0)
            {
                //Listに入れる
                m_moniDebagger.GetMessage(out s, out c);
                str.Add(s);
                col.Add(c);
                i++;
            }

            message = str.ToArray();
            color = col.ToArray();
        }

        #endregion

        #region コンパイル・デバッグ制御

        public void Step()
        {
            // The compiler steps first and the debugger then sends its step message to the editor.
            m_compiler.Step();
            m_moniDebagger.SendMessageToEditor_Step();
        }

        /// <summary>
        /// コンパイルのみ
        /// </summary>
        public void StartCompile()
        {
            // Compile only; the debugger is not started here.
            m_compiler.StartCompile();
            return;
        }

        #region デバッガ

        /// <summary>
        /// 接続、ダウンロードのみ
        /// </summary>
        public void StartDebug()
        {
            m_moniDebagger.StartDebug();
        }

        /// <summary>
        /// Callback run by the debugger. Task data is read before bin data, and a return value of 0
        /// (no file, per the comment below) stops the method at once, so a missing task file also
        /// skips the bin file and the debugger keeps whatever data it held before.
        /// </summary>
        private void ReadFlowTaskDataXml()
        {
            // ファイルがない場合は0が返る
            int ret;
            NX_Fit_Lib.Data.FlowTaskData[] task;
            ret = m_compiler.ReadFileXmlFlowTaskData(out task);
            if (ret == 0)
                return;
            m_moniDebagger.FlowTaskData = task;

            NX_Fit_Lib.Data.FlowBinData[] data;
            ret = m_compiler.ReadFileXmlFlowBinData(out data);
            if (ret == 0)
                return;
            m_moniDebagger.FlowBinData = data;

        }

        public void EndDebug()
        {
            // Ending debug goes through the debugger's StartFinDebug, which begins the finish
            // sequence.
            m_moniDebagger.StartFinDebug();
            return;
        }

        /// <summary>
        /// システムを実行する。
        /// </summary>
        public void SystemRun()
        {
            m_moniDebagger.StartSystemRun();
        }

        public void SystemStop()
        {
            m_moniDebagger.SystemStop();
        }

        public void SystemReset()
        {
            m_moniDebagger.SystemReset();
        }

        public void OneStepRun()
        {
            // The step request is only a flag on the debugger and is set only in the DEBUGGER
            // state; in any other state the call does nothing.
            if (m_moniDebagger.State == MonitorDebugger.STATE.DEBUGGER)
                m_moniDebagger.TaskStepRunFlag = true;
        }
        #endregion
        #endregion

        #region 手動操作
        #region IO
        /// <summary>
        /// Bit単位で出力ONOFF切り替え 動作指令書無し
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="bitNo"></param>
        /// <param name="sw"></param>
        public void ManuOpe_IO_BitOut(int unitID, int boardID, int bitNo, int sw)
        {
            // The manual operations below pass their arguments unchanged to the matching debugger
            // method; no checks are made here.
            m_moniDebagger.ManuOpe_IO_BitOut(unitID, boardID, bitNo, sw);
        }
        #endregion

        #region Axis
        /// <summary>
        /// 位置決め動作
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        /// <param name="mode"></param>
        /// <param name="initSdp"></param>
        /// <param name="speed"></param>
        /// <param name="accelMode"></param>
        /// <param name="accelSetMode"></param>
        /// <param name="accelTime"></param>
        /// <param name="amount"></param>
        public void ManuOpe_Axis_AxisMove(int unitID, int boardID, int axisNo, int mode, double initSdp, double speed,
                                  int accelMode, int accelSetMode, int accelTime, double amount)
        {
            // Motion parameters such as initial speed, speed, acceleration settings and amount go
            // to the debugger exactly as given.
            m_moniDebagger.ManuOpe_Axis_AxisMove(unitID, boardID, axisNo, mode, initSdp, speed, accelMode, accelSetMode, accelTime, amount);
        }
        /// <summary>
        /// 移動停止
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        /// <param name="stopKind"></param>
        /// <param name="accelSetMode"></param>
        /// <param name="accelTime"></param>
        public void ManuOpe_Axis_AxisStop(int unitID, int boardID, int axisNo, int stopKind, int accelSetMode, int accelTime)
        {
            m_moniDebagger.ManuOpe_Axis_AxisStop(unitID, boardID, axisNo, stopKind, accelSetMode, accelTime);
        }
        /// <summary>
        /// サーボ軸の原点復帰
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        /// <param name="initSpd"></param>
        /// <param name="speed"></param>
        /// <param name="accelMode"></param>
        /// <param name="accelSetMode"></param>
        /// <param name="accelTime"></param>
        /// <param name="dir"></param>
        public void ManuOpe_Axis_OrgReturn(int unitID, int boardID, int axisNo, double initSpd, double speed, int accelMode, int accelSetMode, int accelTime, double dir)
        {
            m_moniDebagger.ManuOpe_Axis_OrgReturn(unitID, boardID, axisNo, initSpd, speed, accelMode, accelSetMode, accelTime, dir);
        }
        /// <summary>
        /// 制御対象のサーボON/OFF
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        /// <param name="sw"></param>
        public void ManuOpe_Axis_SvOn(int unitID, int boardID, int axisNo, int sw)
        {
            m_moniDebagger.ManuOpe_Axis_SvOn(unitID, boardID, axisNo, sw);
        }
        /// <summary>
        /// ブレーキ解除
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        /// <param name="sw"></param>
        public void ManuOpe_Axis_BreakFree(int unitID, int boardID, int axisNo, int sw)
        {
            m_moniDebagger.ManuOpe_Axis_BreakFree(unitID, boardID, axisNo, sw);
        }
        /// <summary>
        ///制御対象のアラームを解除。
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        /// <param name="sw"></param>
        public void ManuOpe_Axis_AlmClr(int unitID, int boardID, int axisNo, int sw)
        {

            m_moniDebagger.ManuOpe_Axis_AlmClr(unitID, boardID, axisNo, sw);
        }
        /// <summary>
        /// 偏差ｶｳﾝﾀｸﾘｱ信号のON(OFF)
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        /// <param name="sw"></param>
        public void ManuOpe_Axis_DevClr(int unitID, int boardID, int axisNo, int sw)
        {

            m_moniDebagger.ManuOpe_Axis_DevClr(unitID, boardID, axisNo, sw);
        }
        /// <summary>
        /// 位置管理ｶｳﾝﾀの現在値の書込
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        /// <param name="cntSel"></param>
        /// <param name="pos"></param>
        public void ManuOpe_Axis_WritePos(int unitID, int boardID, int axisNo, int cntSel, double pos)
        {


            m_moniDebagger.ManuOpe_Axis_WritePos(unitID, boardID, axisNo, cntSel, pos);
        }
        #endregion

        #region AD
        /// <summary>
        /// AD　Preset
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="chNo"></param>
        /// <param name="val"></param>
        public void ManuOpe_AD_Preset(int unitID, int boardID, int chNo, double val)
        {
            m_moniDebagger.ManuOpe_AD_Preset(unitID, boardID, chNo, val);
        }
        #endregion
        #region DA
        /// <summary>
        /// DA　Output
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="chNo"></param>
        /// <param name="val"></param>
        public void ManuOpe_DA_Output(int unitID, int boardID, int chNo, double val)
        {
            m_moniDebagger.ManuOpe_DA_Output(unitID, boardID, chNo, val);
        }
        #endregion
        #region Cnt
        /// <summary>
        /// Cnt WriteValue
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="chNo"></param>
        /// <param name="val"></param>
        public void ManuOpe_Cnt_WriteVal(int unitID, int boardID, int chNo, double val)
        {
            m_moniDebagger.ManuOpe_Cnt_WriteVal(unitID, boardID, chNo, val);
        }
        #endregion
        #region SCI
        /// <summary>
        /// SCI Send
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="chNo"></param>
        /// <param name="val"></param>
        public void ManuOpe_SCI_Send(int unitID, int boardID, int chNo, string val)
        {
            m_moniDebagger.ManuOpe_SCI_Send(unitID, boardID, chNo, val);
        }
        /// <summary>
        /// SCI　Error　Clear
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="chNo"></param>
        public void ManuOpe_SCI_ErrClr(int unitID, int boardID, int chNo)
        {
            m_moniDebagger.ManuOpe_SCI_ErrClr(unitID, boardID, chNo);
        }
        #endregion
        #region UM
        /// <summary>
        /// UM Write Value
        /// </summary>
        /// <param name="umName"></param>
        /// <param name="val"></param>
        public void ManuOpe_UM_WriteVal(string umName, double val)
        {
            // The name is resolved by the compiler into unit, board and number ids, using the
            // count of real units; only the unit and the number reach the debugger. The ids stay 0
            // unless SearchUM writes them.
            int um_u_id = 0, um_b_id = 0, um_n_id = 0;
            m_compiler.SearchUM(umName, ref um_u_id, ref um_b_id, ref um_n_id, m_moniDebagger.UnitInfo_Real.Length);
            m_moniDebagger.ManuOpe_UM_WriteVal(um_u_id, um_n_id, val);
        }
        #endregion
        #region USM
        /// <summary>
        /// USM Write Value
        /// </summary>
        /// <param name="usmName"></param>
        /// <param name="val"></param>
        public void ManuOpe_USM_WriteVal(string usmName, string val)
        {
            int usm_u_id = 0, usm_b_id = 0;
            // The USM name resolves to two ids, and both are passed to the debugger; they stay 0
            // unless SearchUSM writes them.
            m_compiler.SearchUSM(usmName, ref usm_u_id, ref usm_b_id, m_moniDebagger.UnitInfo_Real.Length);
            m_moniDebagger.ManuOpe_USM_WriteVal(usm_u_id, usm_b_id, val);
        }
        #endregion
        #region Sys
        /// <summary>
        /// Emg Stopの解除
        /// </summary>
        public void ManuOpe_ClearEmg()
        {
            // The emergency stop clear goes straight to the debugger, with no state check here.
            m_moniDebagger.ManuOpe_ClearEmg();
        }
        public void ManuOpe_SysReset()
        {
            m_moniDebagger.ManuOpe_SysReset();
        }
        #endregion

        /// <summary>
        /// NX2kボードの通信断検出機能の有効・無効を切り替える
        /// </summary>
        /// <param name="enable"></param>
        public void SetEtherTimeoutEnable(bool enable)
        {
            // Changes the debugger's setting that the Nx2kEtherTimeoutEnable property reports.
            m_moniDebagger.SetEtherTimeoutEnable(enable);
        }
        #endregion

        #region モニタ情報の変更

        #region IO
        /// <summary>
        /// IO情報の追加
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        public void AddMoniInfo_IO(int unitID, int boardID)
        {
            // Each Add method calls ResetMoniStep after registering; the Del methods do not.
            m_moniDebagger.AddMoniInfo_IO(unitID, boardID);
            m_moniDebagger.ResetMoniStep();
        }


        /// <summary>
        /// IO情報の削除
        /// 同じ要素が複数あっても最初に見つかったものを削除する。
        /// </summary>
        public void DelMoniInfo_IO(int unitID, int boardID)
        {
            // Per the summary, the debugger removes only the first matching entry, so a pair added
            // twice needs two deletes.
            m_moniDebagger.DelMoniInfo_IO(unitID, boardID);
        }
        /// <summary>
        /// IO情報の取得
        /// </summary>
        public void GetMoniInfo_IO(int unitID, int boardID, ref ushort inData, ref ushort outData)
        {
            // Linear search for the first entry with the same unit and board; when none matches,
            // inData and outData keep the values the caller passed in.
            for (int i = 0; i < m_moniDebagger.MonitorData.IO.Count; i++)
            {
                if (m_moniDebagger.MonitorData.IO[i].Inf.unitID == unitID
                    && m_moniDebagger.MonitorData.IO[i].Inf.boardID == boardID)
                {
                    inData = m_moniDebagger.MonitorData.IO[i].In;
                    outData = m_moniDebagger.MonitorData.IO[i].Out;
                    break;
                }
            }
        }
        #endregion

        #region AD
        /// <summary>
        /// AD情報の追加
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        public void AddMoniInfo_AD(int unitID, int boardID)
        {
            m_moniDebagger.AddMoniInfo_AD(unitID, boardID);
            m_moniDebagger.ResetMoniStep();
        }
        


        /// <summary>
        /// AD情報の削除
        /// 同じ要素が複数あっても最初に見つかったものを削除する。
        /// </summary>
        public void DelMoniInfo_AD(int unitID, int boardID)
        {
            m_moniDebagger.DelMoniInfo_AD(unitID, boardID);
        }
        /// <summary>
        /// AD情報の取得
        /// </summary>
        public void GetMoniInfo_AD(int unitID, int boardID, ref double[] val)
        {
            // The first entry with the same unit and board supplies its Val; with no match, val is
            // left as the caller passed it.
            for (int i = 0; i < m_moniDebagger.MonitorData.AD.Count; i++)
            {
                if (m_moniDebagger.MonitorData.AD[i].Inf.unitID == unitID
                    && m_moniDebagger.MonitorData.AD[i].Inf.boardID == boardID)
                {
                    val = m_moniDebagger.MonitorData.AD[i].Val;
                    break;
                }
            }
        }
        #endregion

        #region AD型②
        /// <summary>
        /// AD情報の追加
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        public void AddMoniInfo_AD2(int unitID, int boardID)
        {
            m_moniDebagger.AddMoniInfo_AD2(unitID, boardID);
            m_moniDebagger.ResetMoniStep();
        }


        /// <summary>
        /// AD情報の削除
        /// 同じ要素が複数あっても最初に見つかったものを削除する。
        /// </summary>
        public void DelMoniInfo_AD2(int unitID, int boardID)
        {
            m_moniDebagger.DelMoniInfo_AD2(unitID, boardID);
        }
        /// <summary>
        /// AD情報の取得
        /// </summary>
        public void GetMoniInfo_AD2(int unitID, int boardID, ref double[] val)
        {
            // Same first-match search over the AD2 list, separate from the AD list above.
            for (int i = 0; i < m_moniDebagger.MonitorData.AD2.Count; i++)
            {
                if (m_moniDebagger.MonitorData.AD2[i].Inf.unitID == unitID
                    && m_moniDebagger.MonitorData.AD2[i].Inf.boardID == boardID)
                {
                    val = m_moniDebagger.MonitorData.AD2[i].Val;
                    break;
                }
            }
        }
        #endregion

        #region DA
        /// <summary>
        /// DA情報の追加
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        public void AddMoniInfo_DA(int unitID, int boardID)
        {
            m_moniDebagger.AddMoniInfo_DA(unitID, boardID);
            m_moniDebagger.ResetMoniStep();
        }


        /// <summary>
        /// DA情報の削除
        /// 同じ要素が複数あっても最初に見つかったものを削除する。
        /// </summary>
        public void DelMoniInfo_DA(int unitID, int boardID)
        {
            m_moniDebagger.DelMoniInfo_DA(unitID, boardID);
        }
        /// <summary>
        /// DA情報の取得
        /// </summary>
        public void GetMoniInfo_DA(int unitID, int boardID, ref double[] val)
        {
            // Same first-match search over the DA list; with no match, val is left as the caller
            // passed it.
            for (int i = 0; i < m_moniDebagger.MonitorData.DA.Count; i++)
            {
                if (m_moniDebagger.MonitorData.DA[i].Inf.unitID == unitID
                    && m_moniDebagger.MonitorData.DA[i].Inf.boardID == boardID)
                {
                    val = m_moniDebagger.MonitorData.DA[i].Val;
                    break;
                }
            }
        }
        #endregion

        #region Cnt
        /// <summary>
        /// Cnt情報の追加
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        public void AddMoniInfo_Cnt(int unitID, int boardID)
        {
            m_moniDebagger.AddMoniInfo_Cnt(unitID, boardID);
            m_moniDebagger.ResetMoniStep();
        }


        /// <summary>
        /// Cnt情報の削除
        /// 同じ要素が複数あっても最初に見つかったものを削除する。
        /// </summary>
        public void DelMoniInfo_Cnt(int unitID, int boardID)
        {
            m_moniDebagger.DelMoniInfo_Cnt(unitID, boardID);
        }
        /// <summary>
        /// Cnt情報の取得
        /// </summary>
        public void GetMoniInfo_Cnt(int unitID, int boardID, ref double[] val)
        {
            // Same first-match search over the Cnt list; with no match, val is left as the caller
            // passed it.
            for (int i = 0; i < m_moniDebagger.MonitorData.Cnt.Count; i++)
            {
                if (m_moniDebagger.MonitorData.Cnt[i].Inf.unitID == unitID
                    && m_moniDebagger.MonitorData.Cnt[i].Inf.boardID == boardID)
                {
                    val = m_moniDebagger.MonitorData.Cnt[i].Val;
                    break;
                }
            }
        }
        #endregion

        #region SCI
        /// <summary>
        /// SCI情報の追加
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        public void AddMoniInfo_SCI(int unitID, int boardID)
        {
            m_moniDebagger.AddMoniInfo_SCI(unitID, boardID);
            m_moniDebagger.ResetMoniStep();
        }


        /// <summary>
        /// SCI情報の削除
        /// 同じ要素が複数あっても最初に見つかったものを削除する。
        /// </summary>
        public void DelMoniInfo_SCI(int unitID, int boardID)
        {
            m_moniDebagger.DelMoniInfo_SCI(unitID, boardID);
        }
        /// <summary>
        /// SCI情報の取得
        /// </summary>
        public void GetMoniInfo_SCI(int unitID, int boardID, ref double[] val)
        {
            for (int i = 0; i < m_moniDebagger.MonitorData.SCI.Count; i++)
            {
                if (m_moniDebagger.MonitorData.SCI[i].Inf.unitID == unitID
                    && m_moniDebagger.MonitorData.SCI[i].Inf.boardID == boardID)
                {
                    // For SCI entries the value handed back is the Err field, not a Val field.
                    val = m_moniDebagger.MonitorData.SCI[i].Err;
                    break;
                }
            }
        }
        #endregion
        #region Axis
        /// <summary>
        /// Axis情報の追加
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        public void AddMoniInfo_Axis(int unitID, int boardID, int axisNo)
        {
            // The axis number is registered along with unit and board, so several axes of one
            // board are separate entries.
            m_moniDebagger.AddMoniInfo_Axis(unitID, boardID, axisNo);
            m_moniDebagger.ResetMoniStep();
        }
        /// <summary>
        /// Axis情報の削除
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="axisNo"></param>
        public void DelMoniInfo_Axis(int unitID, int boardID, int axisNo)
        {
            m_moniDebagger.DelMoniInfo_Axis(unitID, boardID, axisNo);
        }
        /// <summary>
        /// Axis情報の取得
        /// </summary>
        /// <param name="unitID"></param>
        /// <param name="boardID"></param>
        /// <param name="outPos"></param>
        /// <param name="backPos"></param>
        /// <param name="busy"></param>
        /// <param name="emg"></param>
        /// <param name="drvAlm"></param>
        /// <param name="inp"></param>
        /// <param name="otP"></param>
        /// <param name="otM"></param>
        /// <param name="org"></param>
        public void GetMoniInfo_Axis(int unitID, int boardID, int axisNo, ref double outPos, ref double backPos, ref byte busy, ref byte emg, ref byte drvAlm, ref byte inp, ref byte otP, ref byte otM, ref byte org
                                     , ref byte svon, ref byte almClr, ref byte brkClr, ref byte devClr)
        {
            // An entry matches on unit, board and Inf.param[0], which holds the axis number. The
            // status bytes and the four output-signal bytes are copied from the first match. emg
            // is never written here, so it keeps the caller's value.
            for (int i = 0; i < m_moniDebagger.MonitorData.Axis.Count; i++)
            {
                if (m_moniDebagger.MonitorData.Axis[i].Inf.unitID == unitID
                    && m_moniDebagger.MonitorData.Axis[i].Inf.boardID == boardID
                    && m_moniDebagger.MonitorData.Axis[i].Inf.param[0] == axisNo)
                {
                    outPos  = m_moniDebagger.MonitorData.Axis[i].OutCnt;
                    backPos = m_moniDebagger.MonitorData.Axis[i].FbCnt;
                    busy    = m_moniDebagger.MonitorData.Axis[i].MotionStatus;
                    drvAlm  = m_moniDebagger.MonitorData.Axis[i].AlmStatus;
                    inp     = m_moniDebagger.MonitorData.Axis[i].InpStatus;
                    otP     = m_moniDebagger.MonitorData.Axis[i].ElPStatus;
                    otM     = m_moniDebagger.MonitorData.Axis[i].ElMStatus;
                    org     = m_moniDebagger.MonitorData.Axis[i].ORGStatus;

                    svon    = m_moniDebagger.MonitorData.Axis[i].OutServo;
                    almClr  = m_moniDebagger.MonitorData.Axis[i].OutAlmClr;
                    brkClr  = m_moniDebagger.MonitorData.Axis[i].OutBreakeFree;
                    devClr  = m_moniDebagger.MonitorData.Axis[i].OutErcClr;

                    break;
                }
            }
        }
        #endregion

        #region UM
        /// <summary>
        /// UM情報の追加
        /// </summary>
        /// <param name="umName"></param>
        public void AddMoniInfo_UM(string umName)
        {
            // This SearchUM overload returns a UMData record; registration uses its UnitID and
            // FitAddress.
            BoardInformation.UMData umData;
            m_compiler.SearchUM(umName, out umData, m_moniDebagger.UnitInfo_Real.Length);
            m_moniDebagger.AddMoniInfo_UM(umData.UnitID, umData.FitAddress);
            m_moniDebagger.ResetMoniStep();
        }
        /// <summary>
        /// UM情報の削除
        /// </summary>
        /// <param name="umName"></param>
        public void DelMoniInfo_UM(string umName)
        {
            BoardInformation.UMData umData;
            m_compiler.SearchUM(umName, out umData, m_moniDebagger.UnitInfo_Real.Length);
            // Deletion resolves the name the same way as AddMoniInfo_UM and passes the same UnitID
            // and FitAddress pair.
            m_moniDebagger.DelMoniInfo_UM(umData.UnitID, umData.FitAddress);
        }
        /// <summary>
        /// UM情報の取得
        /// </summary>
        /// <param name="umName"></param>
        /// <param name="val"></param>
        public void GetMoniInfo_UM(string umName, ref double val)
        {
            // val starts at 0, so a name with no monitored entry reads as 0.
            val = 0;
            int i2;

            BoardInformation.UMData umData;
            m_compiler.SearchUM(umName, out umData, m_moniDebagger.UnitInfo_Real.Length);

            for (int i1 = 0; i1 < m_moniDebagger.MonitorData.UM.Count; i1++)
            {
                // Every UM entry for the unit is scanned, not only the first. Inf.param and Val
                // are treated as parallel lists, so the position of the matching address in param
                // picks the value.
                if (m_moniDebagger.MonitorData.UM[i1].Inf.unitID == umData.UnitID)
                {
                    for (i2 = 0; i2 < m_moniDebagger.MonitorData.UM[i1].Val.Count; i2++)
                    {
                        // The stored address is compared with the record's Nx2kAddress.
                        if (m_moniDebagger.MonitorData.UM[i1].Inf.param[i2] == umData.Nx2kAddress)
                        {
                            val = m_moniDebagger.MonitorData.UM[i1].Val[i2];
                            return;
                        }
                    }
                }
            }
        }
        #endregion

        #region USM
        /// <summary>
        /// USM情報の追加
        /// </summary>
        /// <param name="umName"></param>
        public void AddMoniInfo_USM(string umName)
        {
            int unitID = 0, paramNo = 0;
            // The name is resolved to a unit and a parameter number, which stay 0 unless SearchUSM
            // writes them.
            m_compiler.SearchUSM(umName, ref unitID, ref paramNo, m_moniDebagger.UnitInfo_Real.Length);
            m_moniDebagger.AddMoniInfo_USM(unitID, paramNo);
            m_moniDebagger.ResetMoniStep();
        }
        /// <summary>
        /// USM情報の削除
        /// </summary>
        /// <param name="umName"></param>
        public void DelMoniInfo_USM(string umName)
        {
            int unitID = 0, paramNo = 0;
            m_compiler.SearchUSM(umName, ref unitID, ref paramNo, m_moniDebagger.UnitInfo_Real.Length);
            m_moniDebagger.DelMoniInfo_USM(unitID, paramNo);
        }
        /// <summary>
        /// USM情報の取得
        /// </summary>
        /// <param name="umName"></param>
        /// <param name="val"></param>
        public void GetMoniInfo_USM(string umName, ref string val)
        {
            int i1, i2;
            int unitID = 0, paramNo = 0;
            // val starts empty, so a name with no monitored entry reads as "".
            val = "";

            m_compiler.SearchUSM(umName, ref unitID, ref paramNo, m_moniDebagger.UnitInfo_Real.Length);

            for (i1 = 0; i1 < m_moniDebagger.MonitorData.USM.Count; i1++)
            {
                if (m_moniDebagger.MonitorData.USM[i1].Inf.unitID == unitID)
                {
                    for (i2 = 0; i2 < m_moniDebagger.MonitorData.USM[i1].Val.Count; i2++)
                    {
                        // As with UM, param and Val are parallel lists, and the first entry whose
                        // param equals paramNo gives the string value.
                        if (m_moniDebagger.MonitorData.USM[i1].Inf.param[i2] == paramNo)
                        {
                            val = m_moniDebagger.MonitorData.USM[i1].Val[i2];
                            return;
                        }
                    }
                }
            }
        }
        #endregion

        #region UT
        /// <summary>
        /// UT情報の追加
        /// </summary>
        /// <param name="utName"></param>
        public void AddMoniInfo_UT(string utName)
        {
            int unitID = 0, paramNo = 0;
            // UT info is loaded before each search in Add and Del, while GetMoniInfo_UT searches
            // without loading, so it depends on info loaded by an earlier call.
            m_compiler.LoadUTInfo();
            m_compiler.SearchUT(utName, ref unitID, ref paramNo);
            m_moniDebagger.AddMoniInfo_UT(unitID, paramNo);
            m_moniDebagger.ResetMoniStep();
        }
        /// <summary>
        /// UT情報の削除
        /// </summary>
        /// <param name="utName"></param>
        public void DelMoniInfo_UT(string utName)
        {
            int unitID = 0, paramNo = 0;
            m_compiler.LoadUTInfo();
            m_compiler.SearchUT(utName, ref unitID, ref paramNo);
            m_moniDebagger.DelMoniInfo_UT(unitID, paramNo);
        }
        /// <summary>
        /// UT情報の取得
        /// </summary>
        /// <param name="utName"></param>
        /// <param name="val"></param>
        public void GetMoniInfo_UT(string utName, ref double val)
        {
            int i1, i2;
            int unitID = 0, paramNo = 0;
            val = 0;

            m_compiler.SearchUT(utName, ref unitID, ref paramNo);

            // UT values are kept in the debugger's Timer list, matched by unit and then by
            // parameter number, in the same way as UM and USM.
            for (i1 = 0; i1 < m_moniDebagger.MonitorData.Timer.Count; i1++)
            {
                if (m_moniDebagger.MonitorData.Timer[i1].Inf.unitID == unitID)
                {
                    for (i2 = 0; i2 < m_moniDebagger.MonitorData.Timer[i1].Val.Count; i2++)
                    {
                        if (m_moniDebagger.MonitorData.Timer[i1].Inf.param[i2] == paramNo)
                        {
                            val = m_moniDebagger.MonitorData.Timer[i1].Val[i2];
                            return;
                        }
                    }
                }
            }
        }
        #endregion

        #region Task
        public void GetTaskStateInfo(ref byte[] state, ref int[] flowID)
        {
            // When TaskState is null, state and flowID are left as the caller passed them.
            if (m_moniDebagger.MonitorData.Task.TaskState != null)
            {
                // Fresh arrays are allocated each call, sized from TaskState. flowID[i] comes from
                // PCInfo[i].TaskNo, so PCInfo must have at least as many entries as TaskState.
                state = new byte[m_moniDebagger.MonitorData.Task.TaskState.Length];
                flowID = new int[m_moniDebagger.MonitorData.Task.TaskState.Length];
                for (int i = 0; i < m_moniDebagger.MonitorData.Task.TaskState.Length; i++)
                {
                    state[i] = m_moniDebagger.MonitorData.Task.TaskState[i];
                    flowID[i] = m_moniDebagger.PCInfo[i].TaskNo;
                }
            }
        }
        #endregion

        #endregion

        #region コンパイラ・デバッガの状態変更に関わるメソッド

        #region コンパイラ

        /// <summary>
        /// エディタ側に通知して、コンパイルする必要があるかどうか調査する。
        /// </summary>
        public bool CheckCompileNecessity()
        {
            // Returns the compiler's answer unchanged.
            return m_compiler.CheckCompileNecessity();
        }
        #endregion

        #region デバッガ

        /// <summary>
        /// モニタ・デバッガのモードを変更する。
        /// </summary>
        public void ChangeMoniDebuggerMode(MonitorDebugger.MODE mode)
        {
            // The mode change is left entirely to the debugger; this class keeps no mode of its
            // own.
            m_moniDebagger.ChangeMode(mode);
        }
        #endregion

        #endregion

        #region イベント関連

        private void Show_FlowChartEditor(object sender, EventArgs e)
        {
            // The check skips raising the event when nobody has subscribed; the original sender is
            // passed on.
            if (evh_Show_FlowChartEditor != null)
                evh_Show_FlowChartEditor(sender, e);
        }

        private void Show_FlowChartEditor_Merge(object sender, EventArgs e)
        {
            // Same pass-through for the merge event, which only the compiler raises.
            if (evh_Show_FlowChartEditor_Merge != null)
                evh_Show_FlowChartEditor_Merge(sender, e);
        }

        public void SendDebugEndToEditor()
        {
            m_moniDebagger.SendDebugEndToEditor();
        }

        public void DisconnectComm()
        {
            // Disconnecting is delegated to the debugger.
            m_moniDebagger.DisconnectComm();
        }

        #region デバッグ中の切断・再接続
        public void StartReconnect()
        {
            // Starts the debugger's reconnect sequence; the debugger can then call back
            // StartDebug_Reconnect through the delegate wired in ConstructorFunc.
            m_moniDebagger.StartReconnect();
        }

        public delegate bool dlgFunc_bool_void();
        /// <summary>
        /// A public field rather than an event, so assigning it replaces any earlier handler
        /// instead of adding one.
        /// </summary>
        public dlgFunc_bool_void evh_startDebug_Reconnect;
        private bool StartDebug_Reconnect()
        {
            // The outside handler's result decides the reconnect start; with no handler assigned
            // the answer is false.
            if (evh_startDebug_Reconnect != null)
                return evh_startDebug_Reconnect();

            return false;
        }


        #endregion
        #endregion


        #region アラーム履歴
        public int StartGetAlarmHistory()
        {
            int ret = UserProgramManager.SUCCESS;
            // Any debugger result other than SUCCESS is reported as ERROR; for example a result of
            // 2 is returned as 0.
            int ret2 = m_moniDebagger.StartGetAlarmHistory();
            if (ret2 != UserProgramManager.SUCCESS)
                ret = UserProgramManager.ERROR;
            return ret;
        }
        #endregion

        #region エディタとのメッセージ
        private void SendMessage(string trgtName, string msg)
        {
            // Shared callback for the compiler and the debugger; messages are dropped until Init
            // has stored the editor delegate.
            if (evh_SendMessageToEditor != null)
                evh_SendMessageToEditor(trgtName, msg);
        }

        public void WndProc_WM_COPYDATA(string msg)
        {
            // Text taken from a WM_COPYDATA window message is passed to the debugger, which
            // handles it.
            m_moniDebagger.WndProc_WM_COPYDATA(msg);
        }

        // 識別用
        public string[] GetTaskName()
        {
            // Task names come from the debugger.
            return m_moniDebagger.GetTaskName();
        }

        // 識別用
        public int[] GetTaskKind()
        {
            return m_moniDebagger.GetTaskKind();
        }
        public bool SendMessageToEditor_B(string taskName)
        {
            bool ret=false;
            // Returns the debugger's result for the given task name unchanged.
            ret = m_moniDebagger.SendMessageToEditor_B(taskName);
            return ret;
        }


        #endregion
        #endregion
    }
}
