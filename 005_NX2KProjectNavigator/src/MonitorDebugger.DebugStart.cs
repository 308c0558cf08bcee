/*
 * Starts a debug session with the connected units and moves a running task's program counter to
 * another step. StartDebug arms the start sequence, and Step_DebugStart and Step_SendJump then
 * advance it one step per call. Each request method sends through m_commManager, records the
 * request ID in a REQ_ID field and restarts a timer. The matching wait method then polls the
 * shared m_reqRecv lists under m_syncObject_ReqRecv until a reply arrives or the timer expires. A
 * RESULT.NG from any step returns its sequence to STANDBY, and DO_WAIT leaves the step unchanged
 * for the next call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using NX_Fit_Lib.Network;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Log;
using NX2K_Project_Navigator.Const;
using System.Threading.Tasks;
using NX2K_Project_Navigator;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// モニターデバッガクラス
    /// </summary>
    public partial class MonitorDebugger
    {
        #region メソッド
        /// <summary>
        /// Scans the list for the same task ID string and step pair and returns early on a match,
        /// so pairs added here are never duplicated.
        /// </summary>
        private void AddBreakPointInfo(string str_taskID, int stepID)
        {
            int num;

            for (num = 0; num < m_breakPointInfo.Count; num++)
            {
                if (m_breakPointInfo[num].TaskID_Str == str_taskID && m_breakPointInfo[num].StepID == stepID)
                {
                    return;
                }
            }

            BREAK_POINT_INFO temp = new BREAK_POINT_INFO();
            temp.TaskID_Str = str_taskID;
            temp.StepID     = stepID;

            m_breakPointInfo.Add(temp);
        }

        /// <summary>
        /// Removes the entry whose task ID string and step both match; when nothing matches, the
        /// list is left unchanged.
        /// </summary>
        private void DelBreakPointInfo(string str_taskID, int stepID)
        {
            int num;

            for (num = 0; num < m_breakPointInfo.Count; num++)
            {
                if ((m_breakPointInfo[num].TaskID_Str == str_taskID) && (m_breakPointInfo[num].StepID == stepID))
                {
                    m_breakPointInfo.RemoveAt(num);
                }
            }
        }

        // ジャンプ指示に必要な情報を取得しておく
        // 内部で任意のタスクのステップ進行ができるように準備する
        private void SendJump(string str_pTaskID, string str_mTaskID, string str_srcStepID, string str_dstStepID)
        {
            // The -1 defaults remain for any lookup that writes nothing, and they later flow into
            // the jump step methods as unit IDs and task numbers.
            uint[] u32_pTaskID;
            uint[] u32_mTaskID;
            int pTaskNo = -1;
            int srcStepID = -1;
            int dstStepID = -1;
            int srcMTaskNo = -1;
            int srcUnitID = -1;
            int dstUnitID = -1;

            u32_pTaskID = ConvUUID_STRtoBIN(str_pTaskID);
            u32_mTaskID = ConvUUID_STRtoBIN(str_mTaskID);
            // Int32.TryParse sets its out value to 0 on failure, so an unparsable step string
            // becomes step 0, not -1.
            Int32.TryParse(str_srcStepID, out srcStepID);
            Int32.TryParse(str_dstStepID, out dstStepID);
            // str_pTaskID, str_mTaskIDの、先頭4byte(タスク番号)を取得
            GetTaskNo(u32_pTaskID, ref pTaskNo);
            // Both lookups pass srcMTaskNo by ref, so the task number kept afterwards is the one
            // written by the destination lookup.
            CheckUnit(u32_mTaskID, srcStepID, ref srcUnitID, ref srcMTaskNo);
            CheckUnit(u32_mTaskID, dstStepID, ref dstUnitID, ref srcMTaskNo);

            // The step methods of Step_SendJump read these fields rather than taking arguments, so
            // they must be set before the sequence is armed.
            m_stepJump_SrcUnitID = srcUnitID;
            m_stepJump_DstUnitID = dstUnitID;
            m_stepJump_pTaskNo = pTaskNo;
            m_stepJump_mTaskNo = srcMTaskNo;
            m_stepJump_DstStepID = dstStepID;

            // The jump sequence is armed only in DEBUGGER state; in any other state the fields are
            // stored but m_step_SendJump is not moved.
            if (m_state == STATE.DEBUGGER)
            {
                m_stepJump_RecvTaskPCCnt = 0;
                m_step_SendJump = STEP_SENDJUMP.GET_UNIT_STATE_REQ;
            }
        }

        /// <summary>
        /// Drives the jump one step per call: read the unit's PC block, end the task, wait until it
        /// reads READY, write the patched PC block, then report "Run" to the editor and rest in
        /// STANDBY.
        /// </summary>
        private void Step_SendJump()
        {
            int ret_func = (int)RESULT.OK_;

            switch (m_step_SendJump)
            {
                // ユニットのPC情報（複数タスク）要求～受信
                case STEP_SENDJUMP.GET_UNIT_STATE_REQ:
                    // Request steps move to their wait step only when the send reports OK.
                    ret_func = GetUnitStateReq_SendJump();
                    if (ret_func == (int)RESULT.OK_)
                    {
                        m_step_SendJump = STEP_SENDJUMP.GET_UNIT_STATE_WAIT;
                    }
                    break;
                case STEP_SENDJUMP.GET_UNIT_STATE_WAIT:
                    // On success the wait step has already stored the PC block in
                    // m_stepJump_pcData, which SET_PC depends on.
                    ret_func = GetUnitStateWait_SendJump(m_stepJump_mTaskNo);
                    if (ret_func == (int)RESULT.OK_)
                    {
                        m_step_SendJump = STEP_SENDJUMP.FIN_TASK;
                    }
                    else if (ret_func == (int)TASK_STEP_EXEC_RES.EXEC_NOSEND_RETRY)
                    {
                        // A retry result sends the unit state request again rather than waiting on
                        // the old one.
                        m_step_SendJump = STEP_SENDJUMP.GET_UNIT_STATE_REQ;
                    }
                    break;

                // ジャンプ先取得　～
                case STEP_SENDJUMP.FIN_TASK:
                    ret_func = FinTask_SendJump(m_stepJump_SrcUnitID, m_stepJump_mTaskNo);
                    if (ret_func == (int)RESULT.OK_)
                    {
                        m_step_SendJump = STEP_SENDJUMP.FIN_TASK_WAIT;
                    }
                    break;
                case STEP_SENDJUMP.FIN_TASK_WAIT:
                    // Waits until the monitored state of the task reads READY; the check also
                    // returns NG and disconnects if the timer expires first.
                    ret_func = CheckTaskState_SendJump(m_stepJump_mTaskNo, TASK_STATE.READY);
                    if (ret_func == (int)RESULT.OK_)
                    {
                        m_step_SendJump = STEP_SENDJUMP.SET_PC;
                    }
                    break;
                case STEP_SENDJUMP.SET_PC:
                    ret_func = SetPC_SendJump();
                    if (ret_func == (int)RESULT.OK_)
                    {
                        m_step_SendJump = STEP_SENDJUMP.SET_PC_WAIT;
                    }
                    break;
                case STEP_SENDJUMP.SET_PC_WAIT:
                    ret_func = SetPCWait_SendJump();
                    if (ret_func == (int)RESULT.OK_)
                    {
                        //　～　ジャンプ先取得　

                        // 停止要因の通知を止めて再度開始する
                        m_sendStopFactorEnable = false;
                        // Resets the last seen system state to READY before the editor is told to
                        // run again.
                        m_NX2kSysSt_Last = (int)NX2K_SYS_STATE.READY;
                        SendMessageToEditor("Run");
                        m_step_SendJump = STEP_SENDJUMP.STANDBY;
                    }
                    break;
                // Sends a task start and then waits until the monitored state of
                // m_stepJump_pTaskNo reads BUSY.
                case STEP_SENDJUMP.START_TASK:
                    ret_func = StartTask_SendJump(m_stepJump_mTaskNo);
                    if (ret_func == (int)RESULT.OK_)
                    {
                        m_step_SendJump = STEP_SENDJUMP.START_TASK_WAIT;
                    }
                    break;
                case STEP_SENDJUMP.START_TASK_WAIT:
                    ret_func = CheckTaskState_SendJump(m_stepJump_pTaskNo, TASK_STATE.BUSY);
                    if (ret_func == (int)RESULT.OK_)
                    {
                        // 停止要因の通知を止めて再度開始する
                        m_sendStopFactorEnable = false;
                        m_NX2kSysSt_Last = (int)NX2K_SYS_STATE.READY;
                        SendMessageToEditor("Run");
                        m_step_SendJump = STEP_SENDJUMP.STANDBY;
                    }
                    break;
                case STEP_SENDJUMP.STANDBY:
                    break;
                default:
                    break;
            }

            // Any NG from the step above ends the jump here, whichever step produced it.
            if (ret_func == (int)RESULT.NG)
            {
                m_step_SendJump = STEP_SENDJUMP.STANDBY;
            }
        }

        /// <summary>
        /// Sends a task end for m_stepJump_pTaskNo; the request is not added to the request lists,
        /// so FIN_TASK_WAIT judges completion from the monitored task state instead of a reply.
        /// </summary>
        private int FinTask_SendJump(int unitID, int taskNo)
        {
            int ret_func = (int)RESULT.OK_;
            int ret;
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL listtask = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.TASK_END;
            double listtask_val = 1.0;
            // The parameters are {1.0, pTaskNo}; the unitID and taskNo arguments are not part of
            // the message.
            double[] paras_listtask = new double[] { listtask_val, m_stepJump_pTaskNo };
            reqRecv.ReqID = 0;
            reqRecv.AutoDel = true;

            ret = m_commManager[0].DataComm(listtask, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, paras_listtask, ref reqRecv, false, (int)BaseCommunicator.RES_TIMEOUT.NORMAL);
            if (ret != (int)NX_Fit_Lib.Network.BaseCommunicator.NETWORK_SEND_RECV_RESULT.SEND_RECV_OK)
            {
                ret_func = (int)RESULT.NG;
            }
            else
            {
                // The timer starts only after a successful send, and FIN_TASK_WAIT measures its
                // timeout from this point.
                m_ltimer_SendJump.Start();
            }
            return ret_func;
        }

        /// <summary>
        /// Builds the PC write message from the PC block read in GET_UNIT_STATE_WAIT, so
        /// m_stepJump_pcData must be filled before this runs.
        /// </summary>
        private int SetPC_SendJump()
        {
            int ret_func = (int)RESULT.OK_;          // 戻り値
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL DatSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.PRG_CNT;
            double[] d_data = new double[m_stepJump_pcData.Length + 1];  // コマンドに渡すデータ

            reqRecv.Init(0, false, false, null);

            // The byte cast keeps only the low 8 bits, so a unit ID of -1 would be sent as 255.
            d_data[0] = (byte)m_stepJump_DstUnitID;

            // The destination step is written big-endian into PC bytes 6 and 7; step 0x0123 gives
            // byte 6 = 0x01 and byte 7 = 0x23, and step -1 gives 0xFF and 0xFF.
            m_stepJump_pcData[6] = (byte)(((ushort)m_stepJump_DstStepID & 0xff00) >> 8);   // 「Task - list - Task_Step List」　
            m_stepJump_pcData[7] = (byte)(((ushort)m_stepJump_DstStepID & 0x00ff));        // 「Task - list - Task_Step List」　

            // d_data[0] holds the unit ID, so each PC byte shifts up by one. Every PC byte is
            // copied, so the last slot of d_data holds the last PC byte.
            for (int index = 0; index < m_stepJump_pcData.Length; index++)
            {
                d_data[index + 1] = m_stepJump_pcData[index];
            }

            // The message always goes through the first communicator and is registered under unit
            // 1, whatever the destination unit ID is.
            m_commManager[0].DataComm(DatSel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, d_data, ref reqRecv, false, (int)BaseCommunicator.RES_TIMEOUT.NORMAL);
            AddReqRecv(1, reqRecv);

            // SetPCWait_SendJump finds the reply by this unit and request ID pair.
            m_stepJump_SetPC_ReqID.UnitID = 1;
            m_stepJump_SetPC_ReqID.ReqID = reqRecv.ReqID;


            m_ltimer_SendJump.Start();

            return ret_func;
        }
        /// <summary>
        /// PC設定の応答受信
        /// </summary>
        /// <returns></returns>
        private int SetPCWait_SendJump()
        {
            // Stays DO_WAIT until the reply arrives or the timer started in SetPC_SendJump
            // expires.
            int ret_func = (int)RESULT.DO_WAIT;          // 戻り値
            int reqRecvIndex;

            lock (m_syncObject_ReqRecv)
            {
                // 受信完了チェック
                if (CheckRecv(m_stepJump_SetPC_ReqID.UnitID, m_stepJump_SetPC_ReqID.ReqID, out reqRecvIndex))
                {
                    // The request lists are indexed by unit ID minus one, so unit 1 uses
                    // m_reqRecv[0]; ErrCode 0 is the only success value.
                    if (m_reqRecv[m_stepJump_SetPC_ReqID.UnitID - 1][reqRecvIndex].ErrCode == 0)
                    {
                        ret_func = (int)RESULT.OK_;
                    }
                    else
                    {
                        CommErrorRes();
                        m_step_SendJump = STEP_SENDJUMP.STANDBY;
                        ret_func = (int)RESULT.NG;
                    }

                    DelReq(m_stepJump_SetPC_ReqID.UnitID, m_stepJump_SetPC_ReqID.ReqID);
                }
                // タイムアウトチェック
                else if (CheckTimeout(m_ltimer_SendJump))
                {
                    // On timeout the pending request ID is handed to CommTimeOut and the jump ends
                    // in STANDBY.
                    CommTimeOut(m_stepJump_SetPC_ReqID.UnitID, new ushort[] { m_stepJump_SetPC_ReqID.ReqID });
                    m_step_SendJump = STEP_SENDJUMP.STANDBY;
                    ret_func = (int)RESULT.NG;
                }
            }
            return ret_func;
        }

        /// <summary>
        /// Sends a task start with parameters {1, taskNo} and registers the request under unit 1;
        /// START_TASK_WAIT checks the monitored task state, not this reply.
        /// </summary>
        private int StartTask_SendJump(int taskNo)
        {
            int ret_func = (int)RESULT.OK_;          // 戻り値
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL DatSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.TASK_START;
            double[] d_data = new double[2];    // コマンドに渡すデータ

            reqRecv.Init((ushort)0, true, false, null);

            d_data[0] = 1;
            d_data[1] = (double)taskNo;

            m_commManager[0].DataComm(DatSel, NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL.SEND, d_data, ref reqRecv, false, (int)BaseCommunicator.RES_TIMEOUT.NORMAL);
            AddReqRecv(1, reqRecv);


            m_ltimer_SendJump.Start();

            return ret_func;
        }

        private int CheckTaskState_SendJump(int taskNo, TASK_STATE taskState)
        {
            // Returns OK at once if the task already shows the target state, before any timeout is
            // checked.
            int ret_func = (int)RESULT.OK_;

            lock (m_syncObj_MonitorData)
            {
                // Returns DO_WAIT while the state differs, and NG if the timer expires before the
                // target state is reached.
                if ((TASK_STATE)m_monitorData.Task.TaskState[taskNo] != taskState)
                {
                    ret_func = (int)RESULT.DO_WAIT;
                    if (CheckTimeout(m_ltimer_SendJump))
                    {
                        // A timeout here drops the whole connection, not just the jump.
                        DisconnectComm();
                        ret_func = (int)RESULT.NG;
                    }
                }
            }

            return ret_func;
        }
        /// <summary>
        /// ユニットのPC情報（複数タスク）要求
        /// 開始前～
        /// </summary>
        /// <returns></returns>
        private int GetUnitStateReq_SendJump()
        {
            // Requests the task state and PC information of unit m_stepJump_SrcUnitID, passing
            // {pTaskNo, SrcUnitID}; it always reports OK because the send result is not checked.
            int ret_func = (int)RESULT.OK_;
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL datSel = BaseCommunicator.DATA_SEL.TASK_STATE;
            double[] paras = new double[2];             // コマンドに渡すデータ
            paras[0] = m_stepJump_pTaskNo;
            paras[1] = m_stepJump_SrcUnitID;

            reqRecv.Init((ushort)0, false, false, null);

            // The communicator is chosen by SrcUnitID minus one, so the source unit ID must be at
            // least 1; the -1 default from SendJump would index out of range.
            m_commManager[m_stepJump_SrcUnitID - 1].DataComm(datSel, BaseCommunicator.DIR_SEL.RECV, paras, ref reqRecv, false, (int)BaseCommunicator.RES_TIMEOUT.NORMAL);

            m_stepJump_GetUnitSt_ReqID.UnitID = m_stepJump_SrcUnitID;
            m_stepJump_GetUnitSt_ReqID.ReqID = reqRecv.ReqID;

            AddReqRecv(m_stepJump_GetUnitSt_ReqID.UnitID, reqRecv);

            m_ltimer_SendJump.Start();

            return ret_func;
        }

        /// <summary>
        /// ユニットのPC情報（複数タスク）受信
        /// 開始前～
        /// </summary>
        /// <returns></returns>
        private int GetUnitStateWait_SendJump(int taskNo)
        {
            // On success the 88-byte PC block is copied out before DelReq removes the reply it
            // comes from.
            int ret_func = (int)RESULT.DO_WAIT;          // 戻り値
            int reqRecvIndex;

            lock (m_syncObject_ReqRecv)
            {
                // 受信完了チェック
                if (CheckRecv(m_stepJump_GetUnitSt_ReqID.UnitID, m_stepJump_GetUnitSt_ReqID.ReqID, out reqRecvIndex))
                {
                    if (m_reqRecv[m_stepJump_GetUnitSt_ReqID.UnitID - 1][reqRecvIndex].ErrCode == 0)
                    {
                        // m_stepJump_RecvTaskPCCnt counts successful PC replies since SendJump
                        // reset it to 0.
                        m_stepJump_pcData = PickOutPCData(m_stepJump_GetUnitSt_ReqID.UnitID, taskNo, reqRecvIndex);
                        m_stepJump_RecvTaskPCCnt++;
                        ret_func = (int)RESULT.OK_;
                    }
                    else
                    {
                        CommErrorRes();
                        ret_func = (int)RESULT.NG;
                    }

                    DelReq(m_stepJump_GetUnitSt_ReqID.UnitID, m_stepJump_GetUnitSt_ReqID.ReqID);
                }
                // タイムアウトチェック
                else if (CheckTimeout(m_ltimer_SendJump))
                {
                    CommTimeOut(m_stepJump_GetUnitSt_ReqID.UnitID, new ushort[] { m_stepJump_GetUnitSt_ReqID.ReqID });
                    ret_func = (int)RESULT.NG;
                }
            }
            return ret_func;
        }

        /// <summary>
        /// PC情報取得（1タスク分）
        /// </summary>
        private byte[] PickOutPCData(int unitID, int taskNo, int reqRecvIndex)
        {
            // Copies 88 bytes of the reply starting at offset 12, that is reply bytes 12 to 99,
            // into a new array.
            byte[] pcData = new byte[88];
            int i, j;

            lock (m_syncObject_ReqRecv)
            {
                // When the reply is 12 bytes or shorter, nothing is copied and the returned array
                // stays all zero.
                if (12 < m_reqRecv[unitID - 1][reqRecvIndex].RecvData.Length)
                {
                    for (i = 12, j = 0; j < pcData.Length; i++, j++)
                    {
                        // The caller already holds m_syncObject_ReqRecv; a C# lock can be taken
                        // again on the same thread, so this nested lock does not block.
                        pcData[j] = m_reqRecv[unitID - 1][reqRecvIndex].RecvData[i];
                    }
                }
            }
            return pcData;
        }

        /// <summary>
        /// Parses a task state reply that may span several calls, appending to m_pcInfo and
        /// returning true once the announced number of entries has arrived.
        /// </summary>
        private bool PickOutPCData(int unitID, int reqRecvIndex)
        {
            bool ret = false;
            int i, j, taskID, taskNo, stepID;
            int PCInfoNum = 0;
            lock (m_syncObject_ReqRecv)
            {
                // 応答コードが正常応答であること
                if (m_reqRecv[unitID - 1][reqRecvIndex].RecvData[8] == 0x00 && m_reqRecv[unitID - 1][reqRecvIndex].RecvData[9] == 0x00)   //8,9バイト目が統率応答コード
                {
                    // タスク数を取得
                    PCInfoNum = m_reqRecv[unitID - 1][reqRecvIndex].RecvData[12] << 8;
                    // The entry count is big-endian in reply bytes 12 and 13; bytes 0x00 and 0x03
                    // give 3 entries.
                    PCInfoNum = PCInfoNum + m_reqRecv[unitID - 1][reqRecvIndex].RecvData[13];

                    // When m_count_GetTaskState is 1, this is the first reply of a series, so the
                    // array is sized to the announced count and the running count starts at 0;
                    // later replies append after the entries already stored.
                    if (m_count_GetTaskState == 1)
                    {
                        m_pcInfo = new PC_INFO[PCInfoNum];
                        m_dataNum_GetTaskState = 0;
                    }

                    // Entries are 8 bytes long from offset 20, and the condition admits only whole
                    // entries; a 36-byte reply gives entries at offsets 20 and 28 and then stops,
                    // because 43 is not below 36.
                    for (i = 20, j = m_dataNum_GetTaskState; i + 7 < m_reqRecv[unitID - 1][reqRecvIndex].RecvData.Length; i += 8, j++)
                    {
                        lock (m_syncObj_MonitorData)
                        {
                            // The task state byte, at entry offset 1, is stored in monitor data
                            // only when j is within TaskState, so extra entries still go to
                            // m_pcInfo but not to the monitor.
                            if (j < m_monitorData.Task.TaskState.Length)
                            {
                                m_monitorData.Task.TaskState[j] = m_reqRecv[unitID - 1][reqRecvIndex].RecvData[i + 1];
                            }
                        }

                        // Each field is a big-endian pair: entry bytes 02 | 00 05 | 00 03 | 00 10
                        // from offset 1 give state 2, task ID 5, task number 3 and step 16.
                        taskID = m_reqRecv[unitID - 1][reqRecvIndex].RecvData[i + 2] << 8;
                        taskID = taskID + m_reqRecv[unitID - 1][reqRecvIndex].RecvData[i + 3];

                        taskNo = m_reqRecv[unitID - 1][reqRecvIndex].RecvData[i + 4] << 8;
                        taskNo = taskNo + m_reqRecv[unitID - 1][reqRecvIndex].RecvData[i + 5];

                        stepID = m_reqRecv[unitID - 1][reqRecvIndex].RecvData[i + 6] << 8;
                        stepID = stepID + m_reqRecv[unitID - 1][reqRecvIndex].RecvData[i + 7];

                        m_pcInfo[j].PCID = j;
                        m_pcInfo[j].UnitID = unitID;
                        m_pcInfo[j].TaskNo = taskNo;
                        m_pcInfo[j].StepID = stepID;
                        m_dataNum_GetTaskState++;
                    }

                    // If the count is not yet reached, false is returned and the next reply
                    // continues at m_dataNum_GetTaskState.
                    if (m_dataNum_GetTaskState == PCInfoNum)
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }
        #region デバッガ開始
        /// <summary>
        /// デバッガ開始
        /// メインスレッドによって呼ばれます
        /// </summary>
        public int StartDebug()
        {
            // Stays NG unless both the monitor state and the start sequence are idle, so a second
            // call during a running start has no effect.
            int ret = (int)RESULT.NG;
            IsTimeOut = false;
            // The step thread starts before any state changes, and the sequence is armed only at
            // the end of this block.
            if (m_state == STATE.STANDBY && m_step_DebugStart == STEP_DEBUG_START.STANDBY)
            {
                StartThread_Step();

                InitMoniData();
                // 送受信リストクリア
                lock (m_syncObject_ReqRecv)
                {
                    // Lists are created by SendPing_DebugStart in unit order until the first unit
                    // that fails, so the first null list marks the end of the units in use.
                    for (int i = 0; i < m_reqRecv.Length; i++)
                    {
                        if (m_reqRecv[i] != null)
                        {
                            m_reqRecv[i].Clear();
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // Only after the flow task data is read is the sequence moved to SEND_PING, which
                // Step_DebugStart picks up on its next call.
                evh_ReadFlowTaskData();
                m_state = STATE.START_READY;
                m_step_DebugStart = STEP_DEBUG_START.SEND_PING;
                ret = (int)RESULT.OK_;
            }
            return ret;
        }
        /// <summary>
        /// DebugStart＜応答受信＞の応答結果で分岐する
        /// </summary>
        /// <param name="debugStartRes"></param>
        private void DebugStartRes(string debugStartRes)
        {
            // Only the exact string "OK" turns on the editor mode check; any other value, null
            // included, returns both the state and the start step to STANDBY.
            if (debugStartRes == "OK")
            {
                m_step_CheckEditorDebugMode = STEP_CHECK_EDITOR_DEBUG_MODE.CHECK_FLOW_EDITOR;
                m_NX2kSysSt_Last = (int)NX2K_SYS_STATE.READY;
            }
            else
            {
                m_state = STATE.STANDBY;
                m_step_DebugStart = STEP_DEBUG_START.STANDBY;
            }
        }
        /// <summary>
        /// 応答待ち
        /// </summary>
        private void Step_DebugStart()
        {
            // Drives the start: ping, confirm units by keyword, read each unit's project ID, read
            // board info and task IDs, open the flow editor, then after a delay switch to debugger
            // mode.
            int i_ret = (int)RESULT.OK_;       // 各種処理の戻り値
            double d_time;

            switch (m_step_DebugStart)
            {
                // Ping送信
                case STEP_DEBUG_START.SEND_PING:
                    i_ret = SendPing_DebugStart();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.SEARCH_UNIT;
                    }
                    else if (i_ret == (int)RESULT.NG)
                    {
                        // The timeout message is shown here, and the NG check at the end of this
                        // method returns the sequence to STANDBY.
                        SetMessage(MSG_COMM_TIMEOUT);
                    }
                    break;
                // ユニット接続チェック1
                case STEP_DEBUG_START.SEARCH_UNIT:
                    i_ret = SearchUnit_DebugStart();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.SEARCH_UNIT_WAIT;
                    }
                    break;
                // ユニット接続チェック2
                case STEP_DEBUG_START.SEARCH_UNIT_WAIT:
                    i_ret = SearchUnitWait_DebugStart();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        // The unit arrays are sized by m_unitNum as counted in
                        // SearchUnitWait_DebugStart, and project ID reads begin with unit 1.
                        m_unitID_DebugStart = 1;
                        m_unitInfo_Real = new NX_Fit_Lib.Data.UnitInfo[m_unitNum];
                        m_nx2kRunState = new NX2kConst.NX2K_RUN_STATE[m_unitNum];
                        m_step_DebugStart = STEP_DEBUG_START.GET_PROJECT_ID;
                    }
                    break;
                // プロジェクトID取得（ユニット1）
                case STEP_DEBUG_START.GET_PROJECT_ID:
                    i_ret = GetProjectID_DebugStart();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.GET_PROJECT_ID_WAIT;
                    }
                    break;
                case STEP_DEBUG_START.GET_PROJECT_ID_WAIT:
                    i_ret = GetProjectIDWait_DebugStart();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.GET_BOARD_INFO;
                    }
                    else if (i_ret == (int)TASK_STEP_EXEC_RES.EXEC_NOSEND_RETRY)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.GET_PROJECT_ID;
                    }
                    break;
                // ボード情報取得（NM-8AR4AYなど）
                case STEP_DEBUG_START.GET_BOARD_INFO:
                    i_ret = GetBoardInfo_DebugStart();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.GET_BOARD_INFO_WAIT;
                    }
                    break;
                // ユニット情報一括要求結果　～　ボード情報取得（NM-8AR4AYなど）
                case STEP_DEBUG_START.GET_BOARD_INFO_WAIT:
                    i_ret = GetBoardInfoWait_DebugStart();
                    // The step advances only if the wait call did not itself return the sequence
                    // to STANDBY.
                    if ((i_ret == (int)RESULT.OK_) && (m_step_DebugStart != STEP_DEBUG_START.STANDBY))
                    {
                        // Task ID collection restarts from unit 1 with an empty list each time
                        // board info completes.
                        m_taskIDCnt = 1;
                        m_unitID_GetTaskID = 1;
                        m_taskIDList = new List<uint[]>();  //タスクID格納用のリストを初期化
                        m_step_DebugStart = STEP_DEBUG_START.GET_TASK_ID;
                    }
                    break;
                //タスクID要求
                case STEP_DEBUG_START.GET_TASK_ID:
                    i_ret = GetTaskID_DebugStart();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.GET_TASK_ID_WAIT;
                    }
                    break;
                //タスクID応答待ち
                case STEP_DEBUG_START.GET_TASK_ID_WAIT:
                    i_ret = GetTaskIDWait_DebugStart();

                    if (i_ret == (int)RESULT.OK_)
                    {
                        // KillIPConfig runs on any OK task ID result, even when the wait call has
                        // set STANDBY and the editor is not opened.
                        KillIPConfig();

                        if (m_step_DebugStart != STEP_DEBUG_START.STANDBY)
                        {
                            m_step_DebugStart = STEP_DEBUG_START.OPEN_EDITOR;
                        }
                    }
                    else if (i_ret == (int)TASK_STEP_EXEC_RES.EXEC_NOSEND_RETRY)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.GET_TASK_ID;
                    }
                    break;
                // フローエディタ開始要求
                case STEP_DEBUG_START.OPEN_EDITOR:
                    // The editor open request is sent without checking a result, and the step
                    // moves to waiting at once.
                    OpenFlowEditor();
                    m_step_DebugStart = STEP_DEBUG_START.OPEN_EDITOR_WAIT;
                    break;
                case STEP_DEBUG_START.OPEN_EDITOR_WAIT:
                    // フロー開始要求応答受信（フロー開始時は必須）
                    i_ret = CheckFlowEditor();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.EDITOR_DEBUG_START;
                        m_ltimer_DebugStart.Start();
                    }
                    break;
                case STEP_DEBUG_START.EDITOR_DEBUG_START:
                    // The timer restarted when the editor answered sets the delay; once
                    // GetLapsedTime exceeds 300, debugger mode starts and the editor check thread
                    // is launched.
                    d_time = m_ltimer_DebugStart.GetLapsedTime();
                    if (d_time > 300)
                    {
                        StartDebuggerMode();
                        m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                        m_checkEditor_last = (int)CHECK_EDITOR_DEBUGGER.READY;
                        StartThread_CheckEditorDebugMode();
                    }
                    break;
                case STEP_DEBUG_START.EDITOR_DEBUG_START_WAIT:
                    // While in this step, "DebugStart" is sent to the editor again each time more
                    // than 500 has elapsed, and the timer is restarted after each send.
                    d_time = m_ltimer_DebugStart.GetLapsedTime();
                    if (d_time > 500)
                    {
                        SendMessageToEditor("DebugStart");
                        m_ltimer_DebugStart.Start();
                    }
                    break;
                // ブレークポイントセット要求
                case STEP_DEBUG_START.SET_BREAK_POINT:
                    // Sets breakpoints, and once the reply is OK enters debugger mode and sets the
                    // editor check step directly instead of starting its thread.
                    i_ret = SetBreakPoint_DebugStart();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        m_step_DebugStart = STEP_DEBUG_START.SET_BREAK_POINT_WAIT;
                    }
                    break;
                // ブレークポイントセット応答受信
                case STEP_DEBUG_START.SET_BREAK_POINT_WAIT:
                    i_ret = SetBreakPointWait_DebugStart();
                    if (i_ret == (int)RESULT.OK_)
                    {
                        // フローエディター開始要求成功
                        StartDebuggerMode();
                        m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                        m_checkEditor_last = (int)CHECK_EDITOR_DEBUGGER.READY;
                        m_step_CheckEditorDebugMode = STEP_CHECK_EDITOR_DEBUG_MODE.CHECK_FLOW_EDITOR;
                    }
                    break;
                case STEP_DEBUG_START.STANDBY:
                    break;
                default:
                    break;
            }

            // NG from any step resets both the start step and the monitor state, so StartDebug can
            // be called again.
            if (i_ret == (int)RESULT.NG)
            {
                m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                m_state = STATE.STANDBY;
            }
        }
        /// <summary>
        /// 接続したユニットにPingを送る
        /// </summary>
        /// <returns></returns>
        private int SendPing_DebugStart()
        {
            // Returns NG only when the first unit fails to answer; a later failure just ends the
            // scan with OK.
            int ret_func = (int)RESULT.OK_;
            bool ret;
            for (int i = 0; i < m_commManager.Length; i++)
            {
                // ConnectionFailed is set before each ping and is cleared only by a keyword match
                // in SearchUnitWait_DebugStart.
                m_commManager[i].ConnectionFailed = true;
                // Pings with arguments 100 and 0; with three units where unit 2 fails, unit 1 gets
                // a request list, unit 2 is marked PingOK false and unit 3 is not pinged.
                ret = m_commManager[i].SendPing(((IPConfig)m_commManager[i].NX2KIP).IPAdrs, 100, 0);
                if (ret == false)
                {
                    m_commManager[i].PingOK = false;
                    if (i == 0)   //接続に失敗した場合
                    {
                        ret_func = (int)RESULT.NG;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    m_commManager[i].PingOK = true;
                    lock (m_syncObject_ReqRecv)
                    {
                        // A fresh request list is created for each unit that answers, discarding
                        // any older entries for that unit.
                        m_reqRecv[i] = new List<NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV>();
                    }
                }
            }
            return ret_func;
        }
        /// <summary>
        /// Pingに応答したユニットに接続テストキーワードを要求する
        /// </summary>
        /// <returns></returns>
        private int SearchUnit_DebugStart()
        {
            // Reads the connection test keyword from each unit that answered the ping, stopping at
            // the first unit with PingOK false.
            int ret_func = (int)RESULT.OK_;
            int ret;
            double[] paras = new double[5];
            TypeBase type = new TypeBase();
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV connectParam = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL DatSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.MONITOR_DATA;
            // The request ID array and unit count are reset on each call.
            m_debugStart_SearchUnit_ReqID = new REQ_ID[m_commManager.Length];
            m_unitNum = 0;             //接続できる機器の数

            for (int i = 0; i < m_commManager.Length && m_commManager[i].PingOK; i++)
            {
                // The parameter vector is {unit ID, data kind 3, board 0, 1 for read, data
                // number}, and the data number is read from type after ParamName is set.
                type.DataKind = 3;
                type.UnitID = (byte)(i + 1);
                type.BoardID = 0;
                type.ParamName = "MAIN:接続テストキーワード";
                paras[0] = i + 1;
                paras[1] = type.DataKind;
                paras[2] = type.BoardID;
                paras[3] = 1;         // Read
                paras[4] = type.DataNo;

                connectParam.Init(0, false, false, null);

                // Uses the short response timeout; the first send failure logs the error and ends
                // the scan with NG.
                ret = m_commManager[i].DataComm(DatSel, BaseCommunicator.DIR_SEL.RECV, paras, ref connectParam, false, (int)BaseCommunicator.RES_TIMEOUT.SHORT);
                if (ret == (int)BaseCommunicator.NETWORK_SEND_RECV_RESULT.SEND_RECV_OK)
                {
                    m_debugStart_SearchUnit_ReqID[i].UnitID = i + 1;
                    m_debugStart_SearchUnit_ReqID[i].ReqID = connectParam.ReqID;
                    AddReqRecv(m_debugStart_SearchUnit_ReqID[i].UnitID, connectParam);
                }
                else
                {
                    Logger.LogFileWrite("SearchUnit_DebugStart コマンド送信失敗");
                    ret_func = (int)RESULT.NG;
                    break;
                }
            }
            // The timer is started even after a failed send, but on NG the sequence leaves this
            // step anyway.
            m_ltimer_DebugStart.Start();

            return ret_func;
        }

        private int SearchUnitWait_DebugStart()
        {
            // Replies are checked on every poll, but the unit count is made only once
            // CheckTimeout_SearchUnit returns true.
            int ret_func = (int)RESULT.DO_WAIT;
            int reqRecvIndex;

            lock (m_syncObject_ReqRecv)
            {
                for (int i = 0; i < m_commManager.Length && m_commManager[i].PingOK; i++)
                {
                    int unitID = m_debugStart_SearchUnit_ReqID[i].UnitID;
                    ushort reqID = m_debugStart_SearchUnit_ReqID[i].ReqID;
                    if (CheckRecv(unitID, reqID, out reqRecvIndex))
                    {
                        // A reply counts only with ErrCode 0 and exactly 20 bytes, so the 8
                        // keyword bytes at offset 12 lie at the end of the reply.
                        if (m_reqRecv[unitID - 1][reqRecvIndex].ErrCode == 0 && m_reqRecv[unitID - 1][reqRecvIndex].RecvData.Length == 20)
                        {
                            // The 8 bytes are byte-swapped by Tool.ChangeEndian before
                            // BitConverter reads them, and only an exact match with the fixed
                            // constant marks the unit as connected.
                            ulong keyword = System.BitConverter.ToUInt64(Tool.ChangeEndian.Change(m_reqRecv[unitID - 1][reqRecvIndex].RecvData, 12, 8), 0);
                            if (keyword == 534284311)
                            {
                                m_commManager[i].ConnectionFailed = false;
                            }
                            else
                            {
                                m_commManager[i].ConnectionFailed = true;
                            }
                        }
                        else
                        {
                            m_commManager[i].ConnectionFailed = true;
                        }

                        DelReq(unitID, reqID);
                    }
                }
                bool connectFailed;
                // A unit whose reply never arrives keeps the ConnectionFailed value of true set
                // during the ping.
                connectFailed = CheckTimeout_SearchUnit(m_ltimer_DebugStart);
                //タイムアウト処理

                if (connectFailed)
                {
                    // Counts units in order from unit 1 that both answered the ping and passed the
                    // keyword check; for OK, OK, failed, OK the count is 2.
                    for (int i = 0; i < m_commManager.Length; i++)
                    {
                        if (m_commManager[i].ConnectionFailed == false && m_commManager[i].PingOK)
                        {
                            ++m_unitNum;
                        }
                        else
                        {
                            // The first unit that fails is disconnected along with every unit
                            // after it, even ones that passed, so the units in use are always a
                            // run from unit 1.
                            while (i < m_commManager.Length)
                            {
                                m_commManager[i].DisConnect();
                                ++i;
                            }

                            break;
                        }
                    }
                    // With no unit counted, the error is shown and every connection is dropped.
                    if (m_unitNum > 0)
                    {
                        ret_func = (int)RESULT.OK_;
                    }
                    else
                    {
                        this.SetMessage("ユニットに接続できません", Color.Red);
                        DisconnectComm();
                        ret_func = (int)RESULT.NG;
                    }
                }
            }
            return ret_func;
        }
        /// <summary>
        /// ユニットにデータ送信～応答受信
        /// 起動時
        /// </summary>
        /// <returns></returns>
        private int GetProjectID_DebugStart()
        {
            // Reads two main board parameters from the unit m_unitID_DebugStart and records the
            // request for GetProjectIDWait_DebugStart.
            int ret_func = (int)RESULT.OK_;          // 戻り値
            int ret;                        // 送信結果
            NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV reqRecv = new NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV();
            NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL DatSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.PRJ_ID;
            double[] d_data = new double[9];    // コマンドに渡すデータ

            // SetUnitInfo_Data runs before the request is built on every call, once for each unit.
            SetUnitInfo_Data();
            reqRecv.Init((ushort)0, false, false, null);


            TypeBase type = new TypeBase();
            d_data[0] = m_unitID_DebugStart;                            // ユニットID

            // Each parameter is a group of four values: data kind, board number, write permission
            // class and data number; here the unit ID parameter is sent with class 2 and the
            // correspondence number with class 3.
            d_data[1] = 3;                            // データ種別
            d_data[2] = 0;                            // ボード番号
            d_data[3] = 2;                            // 書込み許可区分
            type.ParamName = "MAIN:ユニットID";
            d_data[4] = type.DataNo;         // データ番号

            d_data[5] = 3;                            // データ種別
            d_data[6] = 0;                            // ボード番号
            d_data[7] = 3;                            // 書込み許可区分
            type.ParamName = "MAIN:対応番号";
            d_data[8] = type.DataNo;         // データ番号

            // The communicator is chosen by unit ID minus one; only a successful send records the
            // request ID and starts the timer.
            ret = m_commManager[m_unitID_DebugStart - 1].DataComm(DatSel, BaseCommunicator.DIR_SEL.RECV, d_data, ref reqRecv, false, (int)BaseCommunicator.RES_TIMEOUT.NORMAL);

            if (ret == (int)BaseCommunicator.NETWORK_SEND_RECV_RESULT.SEND_RECV_OK)
            {
                m_debugStart_GetPrjID_ReqID.UnitID = m_unitID_DebugStart;
                m_debugStart_GetPrjID_ReqID.ReqID = reqRecv.ReqID;

                AddReqRecv(m_unitID_DebugStart, reqRecv);

                m_ltimer_DebugStart.Start();
            }
            else
            {
                ret_func = (int)RESULT.NG;
            }
            return ret_func;
        }

        /// <summary>
        /// ユニットにデータ送信～応答受信
        /// 起動時
        /// </summary>
        /// <returns></returns>
        private int GetProjectIDWait_DebugStart()
        {
            // Stays DO_WAIT until the reply arrives or times out; on success it either moves on to
            // the next connected unit or ends the unit loop.
            int ret_func = (int)RESULT.DO_WAIT;          // 戻り値
            int ret;
            int reqRecvIndex;
            int ID = m_debugStart_GetPrjID_ReqID.UnitID;
            ushort reqID = m_debugStart_GetPrjID_ReqID.ReqID;

            #region 条件チェック

            lock (m_syncObject_ReqRecv)
            {
                // 受信完了チェック
                if (CheckRecv(ID, reqID, out reqRecvIndex))
                {
                    // The reply must be parsed into m_unitInfo_Real[ID - 1] before the firmware
                    // and project ID checks below read it.
                    ret = PickOutUnitInfo(ID, reqRecvIndex);
                    if (ret == (int)RESULT.OK_)
                    {
                        m_prjIDAgreeFlag = true;

                        m_firmVer = (uint)m_unitInfo_Real[ID - 1].FirmVer;

                        //対応ファームではない旨のメッセージを表示する
                        if (m_unitInfo_Real[ID - 1].CorrespondFirmNo != m_correspondFirmNo)
                        {
                            // A firmware correspondence mismatch shows the message, disconnects,
                            // opens the help file and ends with NG.
                            string message = "ファームウェアのバージョンが非対応です (UnitID=" + m_unitID_DebugStart + ", ファームウェアバージョン:" +
                                m_unitInfo_Real[ID - 1].FirmVer.ToString("X000000") + ", " + m_unitInfo_Real[ID - 1].CorrespondFirmNo.ToString("X000000") + ")";
                            SetMessage(message, Color.Red);
                            Logger.LogFileWrite(message);
                            DisconnectComm();
                            ret_func = (int)RESULT.NG;
                            Help.ShowHelp(null, @"Manual\Help.chm", HelpNavigator.Topic, @"Help\NX-Fit\FirmwareUpdate.htm");
                        }
                        else
                        {
                            // Project ID bytes are compared one at a time with m_projectID, and an
                            // empty project path counts as a mismatch; with an empty PrjID array
                            // neither check runs.
                            for (int i = 0; i < m_unitInfo_Real[ID - 1].PrjID.Length; i++)
                            {
                                if (m_prjPath == null || m_prjPath == "")
                                {
                                    ret_func = (int)RESULT.NG;
                                    SetMessage("初期設定が一致しません (UnitID=" + ID + ")");
                                    m_prjIDAgreeFlag = false;
                                    break;
                                }
                                // 一つでも異なるものがあったら不一致とする
                                if (m_unitInfo_Real[ID - 1].PrjID[i] != m_projectID[i])
                                {
                                    ret_func = (int)RESULT.NG;
                                    SetMessage("初期設定が一致しません (UnitID=" + ID + ")");
                                    m_prjIDAgreeFlag = false;
                                    break;
                                }
                            }
                            // 初期設定が一致しなくても処理を続行する
                            if (ret_func == (int)RESULT.NG)
                            {
                                // A mismatch clears m_prjIDAgreeFlag and shows the message, but
                                // the start continues with OK.
                                ret_func = (int)RESULT.OK_;
                            }
                        }
                        // When every byte matched, ret_func is still DO_WAIT at this point, and
                        // this turns it into OK; only the firmware NG survives.
                        if (ret_func != (int)RESULT.NG)
                        {
                            ret_func = (int)RESULT.OK_;
                        }

                        // The reply is removed whenever it parsed OK, including the firmware
                        // mismatch case.
                        DelReq(ID, reqID);
                    }
                    else
                    {
                        CommErrorRes();
                        DisconnectComm();
                        ret_func = (int)RESULT.NG;
                    }

                    if (ret_func == (int)RESULT.OK_)
                    {
                        // Moves on to the next unit: with two connected units, unit 1 leads to ID
                        // 2 and a retry, while unit 2 leads to ID 3, which ends the loop and runs
                        // CheckUnitID.
                        m_unitID_DebugStart += 1;
                        // ユニット数に達していない場合

                        if (m_unitID_DebugStart <= m_commManager.Length && m_commManager[m_unitID_DebugStart - 1].IsConnected)
                        {
                            // EXEC_NOSEND_RETRY sends Step_DebugStart back to GET_PROJECT_ID for
                            // the new unit ID.
                            ret_func = (int)TASK_STEP_EXEC_RES.EXEC_NOSEND_RETRY;
                        }
                        else if (CheckUnitID() == false)
                        {
                            this.SetMessage(MSG_ERROR_UNIT_ID, Color.Red);
                            DisconnectComm();
                            ret_func = (int)RESULT.NG;
                        }
                    }
                }
                // タイムアウトチェック
                else if (CheckTimeout(m_ltimer_DebugStart))
                {
                    // On timeout the request is handed to CommTimeOut and the start step is set to
                    // STANDBY directly, besides returning NG.
                    CommTimeOut(ID, new ushort[] { reqID });

                    m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                    ret_func = (int)RESULT.NG;
                }
            }
            #endregion
            return ret_func;
        }
        #endregion
        #endregion
    }
}
