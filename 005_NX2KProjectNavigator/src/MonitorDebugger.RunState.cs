/*
 * Runs three polling state machines and one unit-state wait, all talking to the remote side
 * through m_commManager. Each send step records a unit and request ID and registers the request
 * with AddReqRecv. A later call checks CheckRecv under m_syncObject_ReqRecv, parses the reply
 * bytes and removes the request with DelReq. The step methods share a return convention: 1 moves
 * on, 2 keeps waiting, 3 retries or loops, 4 picks the alternate run branch, and 0 is a failure.
 * The task-state loop builds "Run", "StopStep" and "B" strings in m_sendMessage_Data_GetTaskSt and
 * raises m_sendMessageReq_GetTaskSt. The system-run sequence coordinates with that loop through
 * m_sysRunStateChangeFlag and m_NX2kSysSt_Last.
 */
using System;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Network;
using NX_Fit_Lib.Log;
using NX_Fit_Lib.Timer;
using System.Windows.Forms;
using System.Drawing;

namespace NX2K_Project_Navigator
{
    public partial class MonitorDebugger
    {
        /// <summary>
        /// Polls for the reply to the pending unit-state request. It returns 1 once the reply is
        /// handled and 2 while still waiting. After a timeout it returns 0 and resets
        /// m_step_UnitState to GET_UNIT_STATE.
        /// </summary>
        private int GetUnitState_GetEtherTimeoutEnableWait()
        {
            int ret = 2;        //待機状態でリターンする
            int index;
            // The reply carries a 12-byte header before its 8-byte double values, so a 20-byte
            // reply gives (20 - 12) / 8 = 1 value.
            int DataLen = 12;
            lock (m_syncObject_ReqRecv)
            {
                if (CheckRecv(m_unitState_ReqID.UnitID, m_unitState_ReqID.ReqID, out index) == true)
                {
                    int resDataCnt = (m_reqRecv[m_unitState_ReqID.UnitID - 1][index].RecvData.Length - DataLen) / 8;

                    // Only a reply with exactly one value updates the flag. A reply with any other
                    // count is still consumed and returns 1, leaving m_nx2kEtherTimeoutEnable
                    // unchanged.
                    if (resDataCnt == 1)
                    {
                        double[] recvData = new double[resDataCnt];
                        for (int cntLoop = 0; cntLoop < resDataCnt; cntLoop++)
                        {
                            recvData[cntLoop] = PickOutDoubleData(m_unitState_ReqID.UnitID, index, DataLen + cntLoop * 8);
                        }

                        // Any non-zero value, such as 1.0, enables the timeout; exactly 0.0
                        // disables it.
                        m_nx2kEtherTimeoutEnable = (recvData[0] == 0) ? false : true;
                    }

                    // The request is removed before returning, so later CheckRecv calls with the
                    // same ID no longer find it.
                    DelReq(m_unitState_ReqID.UnitID, m_unitState_ReqID.ReqID);
                    ret = 1;
                }
                else
                {
                    if (CheckTimeout(m_ltimer_UnitState) == true)
                    {
                        CheckRecv(m_unitState_ReqID.UnitID, m_unitState_ReqID.ReqID, out index);

                        REQ_ID[] reqID = new REQ_ID[1];
                        reqID[0] = m_unitState_ReqID;
                        // CommTimeOut takes an array, so the single pending request is wrapped in
                        // a one-element array.
                        CommTimeOut(reqID);
                        m_step_UnitState = STEP_UNIT_STATE.GET_UNIT_STATE;
                        ret = 0;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Advances the task-state loop by one step per call: request the run state, wait for and
        /// parse the reply, prepare the editor messages, optionally run one step, then start again.
        /// A return of 0 from any step parks the loop in STANDBY, where it stays until
        /// m_step_GetTaskState is changed elsewhere.
        /// </summary>
        private void Step_GetTaskState()
        {
            int ret = 1;

            switch(m_step_GetTaskState)
            {
                case STEP_GET_TASK_STATE.SEND_TASK_RUN_STATE_REQ:
                    // While the debugger is disabled, no new cycle starts. A multi-part read
                    // already in progress (m_count_GetTaskState other than 1) still requests its
                    // next part.
                    if (m_moniDebuggerEnable == true || m_count_GetTaskState != 1)
                    {
                        ret = SendTaskRunStateReq_GetTaskSt();
                        if (ret == 1)
                        {
                            m_step_GetTaskState = STEP_GET_TASK_STATE.RES_TASK_RUN_STATE_WAIT;
                        }
                    }
                    break;
                case STEP_GET_TASK_STATE.RES_TASK_RUN_STATE_WAIT:
                    ret = ResTaskRunStateWait_GetTaskSt();
                    if (ret == 1)
                    {
                        m_step_GetTaskState = STEP_GET_TASK_STATE.SEND_MESSAGE_TO_EDITOR;
                    }
                    else if (ret == 3)
                    {
                        // A return of 3 means one of three things: the reply was an error, the
                        // program counter data needs another part, or the state is not DEBUGGER or
                        // no flow data is loaded. The request is then sent again with the updated
                        // m_count_GetTaskState.
                        m_step_GetTaskState = STEP_GET_TASK_STATE.SEND_TASK_RUN_STATE_REQ;
                    }
                    break;
                case STEP_GET_TASK_STATE.SEND_MESSAGE_TO_EDITOR:
                    ret = SendMessageToEditor_GetTaskSt();
                    if (ret == 1)
                    {
                        m_step_GetTaskState = STEP_GET_TASK_STATE.SEND_TASK_STEP_RUN;
                    }
                    break;
                case STEP_GET_TASK_STATE.SEND_TASK_STEP_RUN:
                    // A pending single-step request is served only here, after the messages for
                    // the current state are prepared. The flag is cleared so the step runs once.
                    if (m_taskStepRunFlag == true)
                    {
                        OneStepRun();
                        m_taskStepRunFlag = false;
                    }

                    // Resetting the part counter to 1 makes the next cycle start reading from the
                    // first part.
                    m_count_GetTaskState = 1;
                    m_step_GetTaskState = STEP_GET_TASK_STATE.SEND_TASK_RUN_STATE_REQ;
                    break;
                case STEP_GET_TASK_STATE.STANDBY:
                    break;
            }

            if (ret == 0)
            {
                m_step_GetTaskState = STEP_GET_TASK_STATE.STANDBY;
            }
        }

        /// <summary>
        /// Sends a TASK_RUN_STATE receive request over m_commManager[0], with the current part
        /// number as its only parameter, and records it as unit 1. It returns 1 without looking at
        /// the DataComm result, so the loop always moves on to waiting.
        /// </summary>
        private int SendTaskRunStateReq_GetTaskSt()
        {
            int ret = 1;

            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL data_sel = BaseCommunicator.DATA_SEL.TASK_RUN_STATE;
            double[] DStep = { m_count_GetTaskState };

            reqRecv.Init(0, false, false, null);
            m_commManager[0].DataComm(data_sel, BaseCommunicator.DIR_SEL.RECV, DStep, ref reqRecv, false, (ushort)BaseCommunicator.RES_TIMEOUT.NORMAL);

            m_getTaskSt_SendTskRunStReq_ReqID.UnitID = 1;
            m_getTaskSt_SendTskRunStReq_ReqID.ReqID = reqRecv.ReqID;
            // Registering the request is what lets ResTaskRunStateWait_GetTaskSt find the reply
            // through CheckRecv and the saved ReqID.
            AddReqRecv(m_getTaskSt_SendTskRunStReq_ReqID.UnitID, reqRecv);

            return ret;
        }

        /// <summary>
        /// Parses the task run-state reply. It returns 1 when the state and messages are ready, 2
        /// while waiting, 3 to request again, and 0 when a task ID lookup fails. While
        /// m_sendMessageReq_GetTaskSt is still true, the reply is left queued and 2 is returned.
        /// </summary>
        private int ResTaskRunStateWait_GetTaskSt()
        {
            int ret = 2;                //待機状態でリターンする
            bool boolValue;

            int index;
            int nx2kSysState = -1;
            int loopCnt;
            string chart = "";
            string stepNo = "";
            string StepID = "";
            string stopStep = "";
            bool pcUpdate_G_EditorPc = false;
            lock (m_syncObject_ReqRecv)
            {
                if (m_sendMessageReq_GetTaskSt == false)
                {
                    // The message list is rebuilt for every reply, so a break reply seen a second
                    // time raises the pending flag with an empty list.
                    m_sendMessage_Data_GetTaskSt.Clear();

                    if (CheckRecv(m_getTaskSt_SendTskRunStReq_ReqID.UnitID, m_getTaskSt_SendTskRunStReq_ReqID.ReqID, out index) == true)
                    {
                        Console.WriteLine("ResTaskRunStateWait_GetTaskSt 受信した ReqID=" + m_getTaskSt_SendTskRunStReq_ReqID.ReqID);
                        ret = 1;

                        // The state word is kept as an int for the comparisons below. It is also
                        // stored as the NX2K_TASK_STATE value that SendMessageToEditor_GetTaskSt
                        // checks.
                        nx2kSysState = PickOutSysState(m_getTaskSt_SendTskRunStReq_ReqID.UnitID, index);
                        this.m_nx2kTaskState = (NX2K_Project_Navigator.Const.NX2kConst.NX2K_TASK_STATE)nx2kSysState;

                        if (m_reqRecv[m_getTaskSt_SendTskRunStReq_ReqID.UnitID - 1][index].ErrCode == 0)
                        {
                            if (m_state == STATE.DEBUGGER && m_flowTaskData != null)
                            {
                                LTimer t = new LTimer();
                                t.Start();
                                // A false result makes this method increase the part counter and
                                // return 3, so the next request asks for the following part.
                                boolValue = PickOutPCData(m_getTaskSt_SendTskRunStReq_ReqID.UnitID, index);
                                if (boolValue == true)
                                {
                                    // State 2 is handled as a break. Any other state matters only
                                    // when it is 0 and the previous state was not 0; that case
                                    // adds a single "Run" message.
                                    if (nx2kSysState != 2)
                                    {
                                        System.DateTime now = System.DateTime.Now;
                                        Console.WriteLine(now.ToShortTimeString() + " ブレーク完了中でない");
                                        if (nx2kSysState == 0 && m_NX2kSysSt_Last != 0)
                                        {
                                            System.DateTime now2 = System.DateTime.Now;
                                            Console.WriteLine(now2.ToShortTimeString() + " 今回RUN中で前回RUN中でない");

                                            //システムがSTOPからRUNに変わったとき実行
                                            m_sendMessage_Data_GetTaskSt.Add("Run");
                                            Console.WriteLine("Run3");
                                            m_sendMessageReq_GetTaskSt = true;

                                        }
                                    }
                                    else
                                    {
                                        System.DateTime now = System.DateTime.Now;
                                        Console.WriteLine(now.ToShortTimeString() + " ブレーク状態");
                                        
                                      
                                        if (nx2kSysState == 2 && m_NX2kSysSt_Last != 2)
                                        {
                                            //システムがRUNからSTOPに変わったとき実行
                                            m_sendMessage_Data_GetTaskSt.Add("Run");
                                            Console.WriteLine("Run1");
                                            

                                        }

                                        // m_NX2kSysSt_Last becomes 2 only after a fully handled
                                        // break reply, so the stop factor and stop-step list are
                                        // built on the first break reply only.
                                        // SysRun_SysRunStateChange resets it to 0 so a later break
                                        // is detected again.
                                        if (m_NX2kSysSt_Last != 2)
                                        {
                                            System.DateTime now2 = System.DateTime.Now;
                                            Console.WriteLine(now2.ToShortTimeString() + " 前回ブレーク完了中でない");


                                            // The stop factor and the PC ID of the stop come from
                                            // the same reply. m_sendStopFactorEnable stays false
                                            // unless some entry in m_pcInfo has that PC ID.
                                            m_stopFactorInfo = PickOutStopFactorInfo(m_getTaskSt_SendTskRunStReq_ReqID.UnitID, index);
                                            m_sendStopFactorEnable = false;
                                            //StopStep送信情報作成
                                            m_sendMessage_Data_GetTaskSt.Add("Run");
                                            Console.WriteLine("Run2");
                                            // Each m_pcInfo entry with a non-zero StepID becomes
                                            // "StopStep [chart] [stepNo] [StepID]". For example,
                                            // lookups giving "C1" and "S5" with StepID 3 yield
                                            // "StopStep [C1] [S5] [3]".
                                            for (int cnt = 0; cnt < m_pcInfo.Length; cnt++)
                                            {
                                                // The matching entry supplies the task number, which
                                                // is later looked up for the "B [...]" message.
                                                if (m_pcInfo[cnt].PCID == m_stopFactorInfo.PCInfo.PCID)
                                                {
                                                    m_stopFactorInfo.PCInfo.TaskNo = m_pcInfo[cnt].TaskNo;
                                                    m_sendStopFactorEnable = true;
                                                }
                                                boolValue = GetTaskID(m_pcInfo[cnt].PCID, ref chart);
                                                // A failed ID lookup stops the scan and returns 0,
                                                // sending the task-state loop to STANDBY. Messages
                                                // already added stay in the list.
                                                if (boolValue == false)
                                                {
                                                    ret = 0;
                                                    break;
                                                }
                                                boolValue = GetTaskID(m_pcInfo[cnt].TaskNo, ref stepNo);
                                                if (boolValue == false)
                                                {
                                                    ret = 0;
                                                    break;
                                                }
                                                StepID = m_pcInfo[cnt].StepID.ToString();
                                                if (m_pcInfo[cnt].StepID != 0)
                                                {
                                                    stopStep = "StopStep [" + chart + "] [" + stepNo + "] [" + StepID + "]";
                                                    System.Console.WriteLine(stopStep);
                                                    m_sendMessage_Data_GetTaskSt.Add(stopStep);
                                                }
                                            }
                
                                            // The "B [...]" entry is added only when the whole
                                            // scan succeeded and the stopping PC was found in
                                            // m_pcInfo.
                                            if (ret == 1 && m_sendStopFactorEnable == true)
                                            {
                                                string chartEJID = "";
                                                if (m_stopFactorInfo.PCInfo.TaskNo == 0)
                                                {
                                                    chartEJID = "aaaa";
                                                }
                                                boolValue = GetTaskID(m_stopFactorInfo.PCInfo.TaskNo, ref chartEJID);
                                                if (boolValue == false)
                                                {
                                                    ret = 0;
                                                }
                                                else
                                                {
                                                    stopStep = "B [" + chartEJID + "]";
                                                    System.Console.WriteLine(stopStep);
                                                    m_sendMessage_Data_GetTaskSt.Add(stopStep);
                                                }
                                            }
                                            // Only a newly detected break opens the flow editor,
                                            // and that call is made after the lock is released.
                                            pcUpdate_G_EditorPc = true;
                                            m_sendStopFactorEnable = true;
                                        }
                                        // The pending flag is raised on every break reply,
                                        // including repeats whose list is empty.
                                        m_sendMessageReq_GetTaskSt = true;
                                    }
                                }
                                else
                                {
                                    // For example, after part 1 is read m_count_GetTaskState
                                    // becomes 2, and the next request sends 2 as its parameter.
                                    m_count_GetTaskState++;
                                    ret = 3;
                                }
                            }
                            else
                            {
                                // Outside the DEBUGGER state, or without flow task data, only the
                                // state is kept and the read restarts from part 1.
                                m_count_GetTaskState = 1;
                                ret = 3;
                            }
                        }
                        else
                        {
                            System.Console.WriteLine("タスク状態取得　異常応答");
                            // An error response is retried from the request step. The value from
                            // PickOutSysState has already been stored in m_nx2kTaskState.
                            ret = 3;
                        }


                        // The previous state advances only on a fully handled reply, so a retry or
                        // lookup failure keeps the old value for the next comparison.
                        if (ret == 1)
                        {
                            System.Console.WriteLine(System.DateTime.Now.ToShortTimeString() + " m_NX2kSysSt_Last=" + m_NX2kSysSt_Last);
                            m_NX2kSysSt_Last = nx2kSysState;
                            System.Console.WriteLine(" m_NX2kSysSt_Last=" + m_NX2kSysSt_Last);
                        }

                        DelReq(m_getTaskSt_SendTskRunStReq_ReqID.UnitID, m_getTaskSt_SendTskRunStReq_ReqID.ReqID);
                        // Setting this flag on every consumed reply is what lets
                        // SysRun_SysRunStateChange finish. SysRun_SysRunWait clears it, so only a
                        // reply consumed after the run reply counts.
                        this.m_sysRunStateChangeFlag = true;
                    }
                }
            }

            // OpenFlowEditor runs outside the m_syncObject_ReqRecv lock.
            if (pcUpdate_G_EditorPc)
                OpenFlowEditor();

            return ret;
        }

        /// <summary>
        /// Builds the editor message list from the program counters, up to 200 entries per call. It
        /// returns 1 when a batch is ready and 2 while the previous batch is still pending. In the
        /// BREAK_CMP state it resets the batch counter and returns 1 without building anything.
        /// </summary>
        private int SendMessageToEditor_GetTaskSt()
        {
            int ret = 2;
            string chart = "";
            string stepNo = "";
            string StepID = "";
            if ((NX2K_Project_Navigator.Const.NX2kConst.NX2K_TASK_STATE.BREAK_CMP) != m_nx2kTaskState)    //ブレーク完了時は不要
            {
                bool boolValue;

                //送信済みであれば何もしない
                LTimer t = new LTimer();
                t.Start();

                if (m_sendMessageReq_GetTaskSt == false)
                {
                    m_sendMessage_Data_GetTaskSt.Clear();

                    // "Run" heads only the first batch of a full pass, when the counter is 0.
                    if (m_count_SendMessageToEditor_GetTaskSt == 0)
                    {
                        m_sendMessage_Data_GetTaskSt.Add("Run");
                    }
                    int endCnt = m_count_SendMessageToEditor_GetTaskSt;
                    // Example with 450 entries: the first call covers 0 to 199, the second 200 to
                    // 399, and the third 400 to 449. The counter then equals 450 and is reset to
                    // 0.
                    for (int cnt = endCnt; cnt < endCnt + 200 && cnt < m_pcInfo.Length; cnt++)
                    {
                        boolValue = GetTaskID(m_pcInfo[cnt].PCID, ref chart);
                        if (boolValue == false)
                        {
                            ret = 0;
                            // A failed lookup leaves the counter at the failing index, so the next
                            // call starts from that entry again.
                            break;
                        }
                        boolValue = GetTaskID(m_pcInfo[cnt].TaskNo, ref stepNo);
                        if (boolValue == false)
                        {
                            ret = 0;
                            break;
                        }
                        StepID = m_pcInfo[cnt].StepID.ToString();

                        // The monitor data lock guards m_monitorData.Task.TaskState, read here at
                        // the same index as m_pcInfo. A step is listed only when its StepID and
                        // that task state are both non-zero.
                        lock(this.m_syncObj_MonitorData)
                        {
                            if (m_pcInfo[cnt].StepID != 0 && m_monitorData.Task.TaskState[cnt] != 0)
                            {
                                string stopStep = "StopStep [" + chart + "] [" + stepNo + "] [" + StepID + "]";
                                m_sendMessage_Data_GetTaskSt.Add(stopStep);
                            }
                        }
                        m_count_SendMessageToEditor_GetTaskSt++;
                    }

                    // While the flag stays true, later calls return 2 and the loop waits at this
                    // step.
                    m_sendMessageReq_GetTaskSt = true;
                    if (m_count_SendMessageToEditor_GetTaskSt == m_pcInfo.Length)
                    {
                        m_count_SendMessageToEditor_GetTaskSt = 0;
                    }
                    ret = 1;
                }
            }
            else
            {
                m_count_SendMessageToEditor_GetTaskSt = 0;
                ret = 1;
            }

            return ret;
        }
        /// <summary>
        /// Reads the system state word from a reply. A non-zero return code in byte 8 or 9 gives 0;
        /// otherwise bytes 14 and 15 form a big-endian value, so 0x00 and 0x02 give 2. Callers may
        /// already hold m_syncObject_ReqRecv; C# locks are re-entrant, so taking it again here does
        /// not block.
        /// </summary>
        private int PickOutSysState(int unitID, int index)
        {
            int nx2kSysState = 0;

            lock (m_syncObject_ReqRecv)
            {
                //リターンコード・エラーチェック
                if (m_reqRecv[unitID - 1][index].RecvData[8] != 0 ||
                    m_reqRecv[unitID - 1][index].RecvData[9] != 0)
                {
                    //異常応答
                    nx2kSysState = 0;
                }
                else
                {
                    nx2kSysState = (m_reqRecv[unitID - 1][index].RecvData[14] << 8);
                    nx2kSysState += m_reqRecv[unitID - 1][index].RecvData[15];
                }
            }
            // In the DEBUGGER state the monitor copy is reduced to 0 for state 0 and to 1 for any
            // other state, including 2.
            if (m_state == STATE.DEBUGGER)
            {
                lock (this.m_syncObj_MonitorData)
                {
                    this.m_monitorData.Task.SysState = (nx2kSysState == 0) ? (byte)0 : (byte)1;
                }
            }
            return nx2kSysState;
        }

        /// <summary>
        /// For a reply with ErrCode 0, reads two big-endian 16-bit values: bytes 16 and 17 give the
        /// STOP_FACTOR, and bytes 18 and 19 give the PC ID (0x01 and 0x2C give 300). With a
        /// non-zero ErrCode, the default STOP_FACTOR_INFO is returned.
        /// </summary>
        private STOP_FACTOR_INFO PickOutStopFactorInfo(int unitID, int index)
        {
            STOP_FACTOR_INFO ret = new STOP_FACTOR_INFO();
            int tempValue = 0;

            lock (m_syncObject_ReqRecv)
            {
                //リターンコード確認
                if (m_reqRecv[unitID - 1][index].ErrCode == 0)
                {
                    tempValue = (m_reqRecv[unitID - 1][index].RecvData[16] << 8);
                    tempValue += m_reqRecv[unitID - 1][index].RecvData[17];
                    ret.StopFactor = (STOP_FACTOR)tempValue;

                    ret.PCInfo.PCID = (m_reqRecv[unitID - 1][index].RecvData[18] << 8);
                    ret.PCInfo.PCID += m_reqRecv[unitID - 1][index].RecvData[19];
                }
            }

            return ret;
        }

        /// <summary>
        /// Runs the system-run sequence one step per call. After the state value is read, 1 sends a
        /// flow execute command to each unit in turn. Any other value sends the system run command
        /// and waits for its reply and then for a task-state reply. A return of 0 logs an error and
        /// puts both m_state and the sequence into STANDBY. Wait methods that get an error response
        /// set STANDBY themselves without returning 0, so m_state is left as it is.
        /// </summary>
        private void Step_SysRun()
        {
            int ret = 1;

            switch (m_step_SysRun)
            {
                case STEP_SYS_RUN.GET_SYS_STATE:
                    ret = SysRun_GetSysState();
                    if (ret == 1)
                    {
                        m_step_SysRun = STEP_SYS_RUN.GET_SYS_STATE_WAIT;
                    }
                    break;
                case STEP_SYS_RUN.GET_SYS_STATE_WAIT:
                    ret = SysRun_GetSysStateWait();
                    if (ret == 1)
                    {
                        // Units are numbered from 1. m_send_UnitCnt minus 1 is also the index into
                        // m_commManager.
                        m_send_UnitCnt = 1;
                        m_step_SysRun = STEP_SYS_RUN.SEND_FLOW_TASK_EXE;
                    }
                    else if (ret == 4)
                    {
                        m_step_SysRun = STEP_SYS_RUN.SYS_RUN;
                    }
                    break;
                case STEP_SYS_RUN.SEND_FLOW_TASK_EXE:
                    ret = SysRun_SendFlowTaskExe();
                    if (ret == 1)
                    {
                        m_step_SysRun = STEP_SYS_RUN.SEND_FLOW_TASK_EXE_WAIT;
                    }
                    break;
                case STEP_SYS_RUN.SEND_FLOW_TASK_EXE_WAIT:
                    ret = SysRun_SendFlowTaskExeWait();
                    if (ret == 1)
                    {
                        m_step_SysRun = STEP_SYS_RUN.STANDBY;
                    }
                    else if (ret == 3)
                    {
                        // A return of 3 means more units remain, so the next flow execute command
                        // goes to the unit m_send_UnitCnt now names.
                        m_step_SysRun = STEP_SYS_RUN.SEND_FLOW_TASK_EXE;
                    }
                    break;
                case STEP_SYS_RUN.SYS_RUN:
                    ret = SysRun_SysRun();
                    if (ret == 1)
                    {
                        m_step_SysRun = STEP_SYS_RUN.SYS_RUN_WAIT;
                    }
                    break;
                case STEP_SYS_RUN.SYS_RUN_WAIT:
                    ret = SysRun_SysRunWait();
                    if (ret == 1)
                    {
                        m_step_SysRun = STEP_SYS_RUN.SYS_RUN_STATE_CHANGE;
                    }
                    break;
                case STEP_SYS_RUN.SYS_RUN_STATE_CHANGE:
                    ret = SysRun_SysRunStateChange();
                    if (ret == 1)
                    {
                        m_step_SysRun = STEP_SYS_RUN.STANDBY;
                    }
                    break;
                case STEP_SYS_RUN.STANDBY:
                    break;
            }

            if (ret == 0)
            {
                //異常時は 待機に遷移する
                Logger.LogFileWrite("システムRUN処理 エラー");
                m_state = STATE.STANDBY;
                m_step_SysRun = STEP_SYS_RUN.STANDBY;
            }
        }

        /// <summary>
        /// Sends a RUN_STATE receive request through m_commManager[0] and records it as unit 1. The
        /// five-value buffer holds 1, data kind 3, 0, 1 and the item's DataNo. m_ltimer_SysRun is
        /// started here and is the timeout reference for the wait that follows.
        /// </summary>
        private int SysRun_GetSysState()
        {
            int ret = 1;

            //リクエスト生成
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL data_sel = BaseCommunicator.DATA_SEL.RUN_STATE;
            double[] Dbuf = new double[5];

            reqRecv.Init(0, false, false, null);

            TypeBase typeBase = new TypeBase();
            typeBase.DataKind = 3;
            typeBase.ParamName = "MAIN:ユニットマネージャ状態";

            Dbuf[0] = 1;
            Dbuf[1] = typeBase.DataKind;
            Dbuf[2] = 0;
            Dbuf[3] = 1;
            Dbuf[4] = typeBase.DataNo;

            m_commManager[0].DataComm(data_sel, BaseCommunicator.DIR_SEL.RECV, Dbuf, ref reqRecv, false, (ushort)BaseCommunicator.RES_TIMEOUT.NORMAL);

            m_getSysState_ReqID.UnitID = 1;
            m_getSysState_ReqID.ReqID = reqRecv.ReqID;
            AddReqRecv(m_getSysState_ReqID.UnitID, reqRecv);
            m_ltimer_SysRun.Start();

            return ret;
        }

        /// <summary>
        /// Waits for the RUN_STATE reply. It returns 1 when the value read is 1, 4 for any other
        /// value, 2 while waiting, and 0 after a timeout.
        /// </summary>
        private int SysRun_GetSysStateWait()
        {
            int ret = 2;        //待機状態でリターンする
            int index;
            int DataLen = 12;
            lock (m_syncObject_ReqRecv)
            {
                if (CheckRecv(m_getSysState_ReqID.UnitID, m_getSysState_ReqID.ReqID, out index) == true)
                {
                    if (m_reqRecv[m_getSysState_ReqID.UnitID - 1][index].ErrCode == 0)
                    {
                        int resDataCnt = (m_reqRecv[m_getSysState_ReqID.UnitID - 1][index].RecvData.Length - DataLen) / 8;

                        // If the value count is not 1, the request is still deleted and ret stays
                        // 2. Later calls then find no reply and end through the timeout branch.
                        if (resDataCnt == 1)
                        {
                            double[] recvData = new double[resDataCnt];
                            for (int cntLoop = 0; cntLoop < resDataCnt; cntLoop++)
                            {
                                recvData[cntLoop] = PickOutDoubleData(m_getSysState_ReqID.UnitID, index, DataLen + cntLoop * 8);
                            }

                            // The double is truncated to int, so 1.0 selects 1, while 0.0 or 2.0
                            // selects 4.
                            int state = (int)recvData[0];

                            if (state == 1)
                            {
                                ret = 1;
                            }
                            else
                            {
                                ret = 4;
                            }
                        }
                    }
                    else
                    {
                        //通信エラー応答でリターンする
                        CommErrorRes();
                        // An error response sets the step directly and returns 2, so Step_SysRun
                        // neither logs nor changes m_state.
                        m_step_SysRun = STEP_SYS_RUN.STANDBY;
                    }

                    //受信済み削除
                    DelReq(m_getSysState_ReqID.UnitID, m_getSysState_ReqID.ReqID);
                }
                else
                {
                    //タイムアウトチェック
                    if (CheckTimeout(m_ltimer_SysRun) == true)
                    {
                        REQ_ID[] reqID = new REQ_ID[1];
                        reqID[0] = m_getSysState_ReqID;
                        CommTimeOut(reqID);
                        m_step_SysRun = STEP_SYS_RUN.STANDBY;
                        ret = 0;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends a FLOW_EXE command to unit m_send_UnitCnt through that unit's m_commManager entry,
        /// passing the unit number as the parameter. Only a DataComm result of 1 registers the
        /// request and restarts the timer; any other result returns 0 and ends the sequence.
        /// </summary>
        private int SysRun_SendFlowTaskExe()
        {
            int ret = 1;
            int comRet;

            //リクエスト生成
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL data_sel = BaseCommunicator.DATA_SEL.FLOW_EXE;
            double[] Dbuf = { m_send_UnitCnt };

            reqRecv.Init(0, false, false, null);
            comRet = m_commManager[m_send_UnitCnt - 1].DataComm(data_sel, BaseCommunicator.DIR_SEL.SEND, Dbuf, ref reqRecv, false, (ushort)BaseCommunicator.RES_TIMEOUT.NORMAL);
            if (comRet == 1)
            {
                m_sendFlowTaskExe_ReqID.UnitID = m_send_UnitCnt;
                m_sendFlowTaskExe_ReqID.ReqID = reqRecv.ReqID;
                AddReqRecv(m_send_UnitCnt, reqRecv);
                m_ltimer_SysRun.Start();
            }
            else
            {
                ret = 0;    //異常終了
            }

            return ret;
        }

        /// <summary>
        /// Waits for the current unit's flow execute reply, then advances m_send_UnitCnt. It
        /// returns 3 while units remain, 1 after the last unit, and 0 on timeout.
        /// </summary>
        private int SysRun_SendFlowTaskExeWait()
        {
            int ret = 2;        //待機状態でリターンする
            int index;
            bool flag = true;

            lock (m_syncObject_ReqRecv)
            {
                if (CheckRecv(m_sendFlowTaskExe_ReqID.UnitID, m_sendFlowTaskExe_ReqID.ReqID, out index) == false)
                {
                    flag = false;
                }

                if (flag == true)
                {
                    // After an error response the unit counter still advances. Step_SysRun then
                    // sets the next step from the return value, replacing the STANDBY set here.
                    if (m_reqRecv[m_sendFlowTaskExe_ReqID.UnitID - 1][index].ErrCode != 0)
                    {
                        //通信エラー応答
                        SetMessage(MSG_CANT_RUN_PRG, Color.Chocolate);
                        m_step_SysRun = STEP_SYS_RUN.STANDBY;
                    }

                    //受信済み削除
                    DelReq(m_sendFlowTaskExe_ReqID.UnitID, m_sendFlowTaskExe_ReqID.ReqID);

                    if (ret != 0)
                    {
                        m_send_UnitCnt++;
                        // Example with three units: replies from units 1 and 2 move the counter to
                        // 2 and 3 and return 3. The reply from unit 3 moves it to 4, which exceeds
                        // the length, so 1 is returned.
                        if (m_send_UnitCnt <= m_unitInfo_Data.Length)
                        {
                            ret = 3;
                        }
                        else
                        {
                            ret = 1;
                        }
                    }
                }
                else
                {
                    //タイムアウトチェック
                    if (CheckTimeout(m_ltimer_SysRun) == true)
                    {
                        REQ_ID[] reqID = new REQ_ID[1];
                        reqID[0] = m_sendFlowTaskExe_ReqID;
                        CommTimeOut(reqID);
                        m_step_SysRun = STEP_SYS_RUN.STANDBY;
                        ret = 0;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends the system run control command; on success it registers the request as unit 1 and
        /// sends "Run" to the editor. It returns 1 even when the send fails. The wait step does not
        /// restart m_ltimer_SysRun, so it times out against the start made in SysRun_GetSysState.
        /// </summary>
        private int SysRun_SysRun()
        {
            int ret = 1;
            int comRet;

            //リクエスト生成
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();

            reqRecv.Init(0, false, false, null);
            comRet = SendSysCtrlComm(ref reqRecv, BaseCommunicator.DATA_SEL.SYS_RUN);
            if (comRet == 1)                //通信成功
            {
                m_sysRun_ReqID.UnitID = 1;
                m_sysRun_ReqID.ReqID = reqRecv.ReqID;
                AddReqRecv(m_sysRun_ReqID.UnitID, reqRecv);
                SendMessageToEditor("Run");

            }

            return ret;
        }

        /// <summary>
        /// Waits for the system run reply. It returns 1 on success, 2 while waiting or after an
        /// error response, and 0 on timeout.
        /// </summary>
        private int SysRun_SysRunWait()
        {
            int ret = 2;        //待機状態でリターンする
            int index;

            lock (m_syncObject_ReqRecv)
            {
                if (CheckRecv(m_sysRun_ReqID.UnitID, m_sysRun_ReqID.ReqID, out index) == true)
                {
                    if (this.m_reqRecv[m_sysRun_ReqID.UnitID - 1][index].ErrCode == 0)
                    {
                        ret = 1;
                    }
                    else
                    {
                        //通信エラー応答
                        CommErrorRes();
                        m_step_SysRun = STEP_SYS_RUN.STANDBY;
                    }

                    DelReq(m_sysRun_ReqID.UnitID, m_sysRun_ReqID.ReqID);
                    // Clearing the flag makes SysRun_SysRunStateChange wait until
                    // ResTaskRunStateWait_GetTaskSt consumes another task-state reply and sets it
                    // again.
                    m_sysRunStateChangeFlag = false;
                }
                else
                {
                    if (CheckTimeout(m_ltimer_SysRun) == true)
                    {
                        REQ_ID[] reqID = new REQ_ID[1];
                        reqID[0] = m_sysRun_ReqID;
                        CommTimeOut(reqID);
                        m_step_SysRun = STEP_SYS_RUN.STANDBY;
                        ret = 0;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Finishes the run sequence once a task-state reply has been consumed after the run reply,
        /// then sets the stored previous state to 0. With the previous state at 0, a later break
        /// reply counts as a new break and builds its stop-step list, and a state-0 reply adds no
        /// "Run".
        /// </summary>
        private int SysRun_SysRunStateChange()
        {
            int ret = 2;        //待機状態でリターンする

            if (m_sysRunStateChangeFlag == true)
            {
                m_NX2kSysSt_Last = 0;
                ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// Alternates between sending monitor requests and waiting for their replies. A return of 0
        /// from either step parks the cycle in STANDBY.
        /// </summary>
        private void Step_Monitor()
        {
            int ret = 1;

            switch (m_step_Monitor)
            {
                case STEP_MONITOR.MONITOR_DATA_REQ:
                    // While the debugger is disabled, this step sends nothing and stays here.
                    if (m_moniDebuggerEnable == true)
                    {
                        // モニタ対象の登録・削除要求を反映してから要求する
                        MoniDataAddDel();
                        ret = MonitorDataReq();
                        if (ret == 1)
                        {
                            m_step_Monitor = STEP_MONITOR.RES_MONITOR_DATA_WAIT;
                            // m_ltimer_Moni is restarted each time a new set of requests has been
                            // queued.
                            m_ltimer_Moni.Start();
                        }
                    }
                    break;
                case STEP_MONITOR.RES_MONITOR_DATA_WAIT:
                    ret = ResMonitorDataWait2();

                    if (ret == 1)
                    {
                        m_step_Monitor = STEP_MONITOR.MONITOR_DATA_REQ;
                    }
                    break;
                case STEP_MONITOR.STANDBY:
                    break;
            }

            if (ret == 0)
            {
                m_step_Monitor = STEP_MONITOR.STANDBY;
            }
        }

        /// <summary>
        /// Calls the four monitor request methods in a fixed order and always returns 1, so
        /// Step_Monitor always moves on to waiting.
        /// </summary>
        private int MonitorDataReq()
        {
            int ret = 1;

            MonitorDataReq_Board2();
            MonitorDataReq_UM2();
            MonitorDataReq_USM2();
            MonitorDataReq_Timer2();

            return ret;
        }

    }
}
