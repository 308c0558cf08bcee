/*
 * Sends requests to controller units through per-unit communicators, records each request in a
 * per-unit request/receive list (m_reqRecv, indexed by unit ID minus 1), and later polls that list
 * for replies. Monitor definitions for unit attributes and timers are added to or removed from
 * m_monitorData under m_syncObj_MonitorData, keeping each parameter paired with its value.
 * Step_GetErrorInfo and Step_GetAlarmHistory advance one step per call: a send step issues a
 * request and starts a timer, and a wait step runs until CheckRecv reports a reply or the timer
 * expires. Task IDs are converted between four uint words and hyphenated hex strings, and text
 * messages reach the flowchart editor through an event.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Threading;
using NX_Fit_Lib.Network;

using NX_Fit_Lib.Data;
using NX_Fit_Lib.Timer;
using NX2K_Project_Navigator.Const;

using DATA_SEL = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL;
using DIR_SEL = NX_Fit_Lib.Network.BaseCommunicator.DIR_SEL;
using REQ_RECV = NX_Fit_Lib.Network.BaseCommunicator.REQ_RECV;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// 監視/デバッグクラス
    /// </summary>
    public partial class MonitorDebugger
    {
        /// <summary>
        /// 内部監視の削除定義(ユニット属性)
        /// </summary>
        /// <param name="index">定義位置</param>
        private void MoniDataDel_USM(int index)
        {
            int i, ii;
            int unitID = 0;
            int paramNo = 0;

            // param[1] of the queued definition is taken as the parameter number to remove, and
            // unitID selects which monitored unit to search.
            unitID = m_moniDataAddDel.USM[index].unitID;
            paramNo = m_moniDataAddDel.USM[index].param[1];

            //バッファからの参照を排除するためにロック
            lock (m_syncObj_MonitorData)
            {
                // The first matching parameter of the first unit that holds it is removed, and the
                // method returns at once, so a duplicate entry would remain. If no unit or
                // parameter matches, m_monitorData is left unchanged.
                for (i = 0; i < m_monitorData.USM.Count; i++)
                {
                    if (m_monitorData.USM[i].Inf.unitID == unitID)
                    {
                        //ユニット毎の監視データから削除
                        for (ii = 0; ii < m_monitorData.USM[i].Val.Count; ii++)
                        {
                            if (m_monitorData.USM[i].Inf.param[ii] == paramNo)
                            {
                                // The parameter and its value are removed at the same index, so
                                // Inf.param and Val stay aligned position for position.
                                m_monitorData.USM[i].Inf.param.RemoveAt(ii);
                                m_monitorData.USM[i].Val.RemoveAt(ii);
                                return;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 内部監視の追加・削除定義(タイマ)
        /// </summary>
        private void MoniDataAddDel_UT()
        {
            int i;

            // Applies every queued timer definition in queue order. param[0] equal to 1 means add,
            // and any other value means delete. For example, an add followed by a delete of the
            // same parameter leaves it unmonitored.
            for (i = 0; i < m_moniDataAddDel.Timer.Count; i++)
            {
                if (m_moniDataAddDel.Timer[i].param[0] == 1)
                {
                    MoniDataAdd_UT(i);
                }
                else
                {
                    MoniDataDel_UT(i);
                }
            }
            // Clearing the queue after processing means each definition is applied exactly once,
            // even if this method is called again.
            m_moniDataAddDel.Timer.Clear();
        }

        /// <summary>
        /// 内部監視の追加定義(タイマ)
        /// </summary>
        /// <param name="index">定義位置</param>
        private void MoniDataAdd_UT(int index)
        {
            int i, ii;
            int unitID = 0;
            int paramNo = 0;
            // -1 is a sentinel for no existing entry for this unit. It decides below whether a new
            // unit entry is created or the parameter is appended to an existing one.
            int unitIndex = -1;

            unitID = m_moniDataAddDel.Timer[index].unitID;
            paramNo = m_moniDataAddDel.Timer[index].param[1];


            //バッファからの参照を排除するためにロック
            lock (m_syncObj_MonitorData)
            {
                // If the unit already monitors this parameter, the method returns without changing
                // anything, so parameter numbers stay unique per unit. If several entries share
                // the unit ID, unitIndex ends at the last of them.
                for (i = 0; i < m_monitorData.Timer.Count; i++)
                {
                    if (m_monitorData.Timer[i].Inf.unitID == unitID)
                    {
                        //ユニットが存在していて既に定義済みなら追加しない
                        unitIndex = i;
                        for (ii = 0; ii < m_monitorData.Timer[i].Val.Count; ii++)
                        {
                            if (m_monitorData.Timer[i].Inf.param[ii] == paramNo)
                            {
                                return;
                            }
                        }
                    }
                }

                //ユニットが存在しないなら追加する。
                if (unitIndex == -1)
                {
                    // A unit seen for the first time gets a new entry holding this single
                    // parameter, with 0 as its value until monitor data arrives.
                    MONITOR_DATA_TIMER dataTimer = new MONITOR_DATA_TIMER();

                    dataTimer.Inf.param = new List<int>();
                    dataTimer.Val = new List<double>();

                    dataTimer.Inf.unitID = unitID;
                    dataTimer.Inf.param.Add(paramNo);
                    dataTimer.Val.Add(0);

                    //監視データの追加
                    m_monitorData.Timer.Add(dataTimer);
                }
                else
                {
                    //ユニットが存在しているが、対応するパラメータが未定義なら、パラメータを追加する。
                    m_monitorData.Timer[unitIndex].Inf.param.Add(paramNo);
                    // Appending to both lists together keeps the new parameter and its placeholder
                    // value at the same index.
                    m_monitorData.Timer[unitIndex].Val.Add(0);
                }
            }
        }

        /// <summary>
        /// 内部監視の削除定義(タイマ)
        /// </summary>
        /// <param name="index">定義位置</param>
        private void MoniDataDel_UT(int index)
        {
            int i, ii;
            int unitID = 0;
            int paramNo = 0;

            // Mirrors MoniDataDel_USM for the timer list. param[1] is the parameter number, and
            // only the first match is removed.
            unitID = m_moniDataAddDel.Timer[index].unitID;
            paramNo = m_moniDataAddDel.Timer[index].param[1];

            //バッファからの参照を排除するためにロック
            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.Timer.Count; i++)
                {
                    if (m_monitorData.Timer[i].Inf.unitID == unitID)
                    {
                        //ユニット毎の監視データから削除
                        for (ii = 0; ii < m_monitorData.Timer[i].Val.Count; ii++)
                        {
                            if (m_monitorData.Timer[i].Inf.param[ii] == paramNo)
                            {
                                m_monitorData.Timer[i].Inf.param.RemoveAt(ii);
                                m_monitorData.Timer[i].Val.RemoveAt(ii);
                                return;
                            }
                        }
                    }
                }
            }
        }


        #region 送信
        /// <summary>
        /// 内部監視のデータ要求を送信
        /// </summary>
        /// <param name="dataSel">要求するデータの種別</param>
        /// <param name="dataNum">要求するデータの個数</param>
        /// <param name="baseSt">データの種類、取得番地の情報</param>
        /// <param name="reqRecv">要求と受信の情報</param>
        /// <returns>正常終了:1</returns>
        private int SendMonitorDataReq(DATA_SEL dataSel, int dataNum, ref TypeBase baseSt, ref REQ_RECV reqRecv)
        {
            int rtn = 1;
            // Payload layout: unit ID, data kind, board ID, number of values, data number, each
            // stored as a double.
            double[] sendData = new double[5];

            sendData[0] = baseSt.UnitID;     //ユニットID
            sendData[1] = baseSt.DataKind;   //データ種類
            sendData[2] = baseSt.BoardID;    //ボードID
            sendData[3] = dataNum;
            sendData[4] = baseSt.DataNo;

            //要求送信
            m_commManager[baseSt.UnitID - 1].DataComm(dataSel, DIR_SEL.RECV, sendData, ref reqRecv, false, 4);

            // The entry is added after DataComm so that reqRecv carries the ReqID written back
            // through ref. CheckRecv later finds the reply by that ID. The method returns 1 in
            // every case.
            AddReqRecv(baseSt.UnitID, reqRecv);

            return rtn;
        }

        /// <summary>
        /// 内部監視のデータ要求を送信(複数個)
        /// </summary>
        /// <param name="dataSel">要求するデータの種別</param>
        /// <param name="dataNum">要求するデータの個数(項目と同じ順に格納)</param>
        /// <param name="baseSt">データの種類、取得番地の情報</param>
        /// <param name="reqRecv">要求と受信の情報</param>
        /// <returns>正常終了:1</returns>
        private int SendMonitorDataReq(DATA_SEL dataSel, int[] dataNum, TypeBase[] baseSt, ref REQ_RECV reqRecv)
        {
            int rtn = 1;
            // Layout is one leading unit ID followed by four doubles per item. For example, 3
            // items need 4*3+1 = 13 slots, and item index 2 fills slots 9 to 12. dataNum must have
            // at least as many entries as baseSt.
            double[] sendData = new double[(4 *baseSt.Length) + 1];

            sendData[0] = baseSt[0].UnitID;     //ユニットID

            for (int i = 0; i < baseSt.Length; i++)
            {
                sendData[(i * 4) + 1] = baseSt[i].DataKind;   //データ種類
                sendData[(i * 4) + 2] = baseSt[i].BoardID;    //ボードID
                sendData[(i * 4) + 3] = dataNum[i];
                sendData[(i * 4) + 4] = baseSt[i].DataNo;
            }

            //要求送信
            m_commManager[baseSt[0].UnitID - 1].DataComm(dataSel, DIR_SEL.RECV, sendData, ref reqRecv, false, 4);

            AddReqRecv(baseSt[0].UnitID, reqRecv);

            return rtn;
        }

        /// <summary>
        /// タスクIDからタスク番号を取得
        /// </summary>
        /// <param name="taskID">タスクID</param>
        /// <param name="taskNo">タスク番号</param>
        /// <returns>正常:true</returns>
        private bool GetTaskNo(uint[] taskID, ref int taskNo)
        {
            int i, ii;
            bool rtn = true;

            // Compares the first taskID.Length words of each task's FlowTaskID in order. The first
            // task where all of them match sets taskNo and ends the search. If no task matches,
            // taskNo keeps the value it had on entry.
            for (i = 0; i < m_flowTaskData.Length; i++)
            {
                rtn = true;
                for (ii = 0; ii < taskID.Length; ii++)
                {
                    if (m_flowTaskData[i].FlowTaskID[ii] != taskID[ii])
                    {
                        //タスクIDが不一致
                        rtn = false;
                        break;
                    }
                }
                if (rtn)
                {
                    //一致したなら、抜ける
                    taskNo = i;
                    break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// タスク番号からタスクIDを取得
        /// </summary>
        /// <param name="taskNo">タスク番号</param>
        /// <param name="taskID">タスクID</param>
        /// <returns>正常:true</returns>
        private bool GetTaskID(int taskNo, ref string taskID)
        {
            bool rtn = false;

            // Out-of-range task numbers return false and leave taskID unchanged.
            if ((0 <= taskNo) && (taskNo < m_flowTaskData.Length))
            {
                // Each of the four words is formatted as exactly 8 lowercase hex digits, giving a
                // 32-character string.
                taskID = m_flowTaskData[taskNo].FlowTaskID[0].ToString("x8")
                    + m_flowTaskData[taskNo].FlowTaskID[1].ToString("x8")
                    + m_flowTaskData[taskNo].FlowTaskID[2].ToString("x8")
                    + m_flowTaskData[taskNo].FlowTaskID[3].ToString("x8");

                // Hyphens are inserted from the highest position down, so each insert does not
                // shift the positions still to be used. The result is grouped 8-4-4-4-12, 36
                // characters in all.
                taskID = taskID.Insert(20, "-");
                taskID = taskID.Insert(16, "-");
                taskID = taskID.Insert(12, "-");
                taskID = taskID.Insert(8, "-");

                rtn = true;
            }

            return rtn;
        }

        /// <summary>
        /// タスク名からタスクIDを取得
        /// </summary>
        /// <param name="taskName">タスク名</param>
        /// <param name="taskID">タスクIDの文字列</param>
        /// <returns>正常:true</returns>
        private bool GetTaskID(string taskName, ref string taskID)
        {
            bool rtn = false;

            // The first task whose FlowName equals taskName (an exact, case-sensitive comparison)
            // wins. The string is formatted the same way as in the task-number overload.
            for (int i = 0; i < m_flowTaskData.Length; i++)
            {
                if (m_flowTaskData[i].FlowName == taskName)
                {
                    taskID = m_flowTaskData[i].FlowTaskID[0].ToString("x8")
                        + m_flowTaskData[i].FlowTaskID[1].ToString("x8")
                        + m_flowTaskData[i].FlowTaskID[2].ToString("x8")
                        + m_flowTaskData[i].FlowTaskID[3].ToString("x8");

                    taskID = taskID.Insert(20, "-");
                    taskID = taskID.Insert(16, "-");
                    taskID = taskID.Insert(12, "-");
                    taskID = taskID.Insert(8, "-");

                    rtn = true;
                    break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// タスク名に対応するタスクIDを付けた"B"メッセージをエディタへ送信する。
        /// </summary>
        /// <param name="taskName">タスク名</param>
        /// <returns>送信したとき：True　それ以外：False</returns>
        public bool SendMessageToEditor_B(string taskName)
        {
            bool rtn = false;

            string taskID = "";
            // Nothing is sent when the name does not resolve, and the method returns false.
            bool ret = GetTaskID(taskName, ref taskID);

            if (ret)
            {
                // "B [Task ID]
                string msg = "B [" + taskID + "]";
                SendMessageToEditor(msg);
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// タスクID、ステップIDからユニットIDを取得
        /// </summary>
        /// <param name="taskID">タスクID</param>
        /// <param name="stepID">ステップID</param>
        /// <param name="unitID">ユニットID</param>
        /// <param name="taskNo">タスク番号</param>
        private void CheckUnit(uint[] taskID, int stepID, ref int unitID, ref int taskNo)
        {
            int i;
            bool rtn = true;

            // The task is found first, and then the first step with the given StepID supplies the
            // unit ID of its start event. If the task or the step is not found, unitID keeps its
            // incoming value. taskNo can be set even when no step matches.
            rtn = GetTaskNo(taskID, ref taskNo);
            if (rtn)
            {
                for (i = 0; i < m_flowTaskData[taskNo].Step.Count; i++)
                {
                    if (m_flowTaskData[taskNo].Step[i].StepID == stepID)
                    {
                        unitID = m_flowTaskData[taskNo].Step[i].StartEvent.UnitID;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// システムの実行を行います
        /// </summary>
        /// <returns></returns>
        public int SystemRun()
        {
            int rtn = 1;
            int ret;
            REQ_RECV reqRecv = new REQ_RECV();
            // The request is sent to communicator 0 and registered under unit 1.
            reqRecv.Init(0, true, false, null);

            ret = SendSysCtrlComm(ref reqRecv, DATA_SEL.SYS_RUN);

            // Only on a successful send is the request registered, "Run" sent to the editor, and
            // the last-known system state reset to 0. The method returns 1 either way.
            if (ret == 1)
            {
                AddReqRecv(1, reqRecv);
                SendMessageToEditor("Run");
                m_NX2kSysSt_Last = 0;
            }

            return rtn;
        }

        /// <summary>
        /// システム実行開始
        /// </summary>
        /// <returns> 正常終了 : 1</returns>
        public int StartSystemRun()
        {
            int rtn = 1;

            // Only arms the run sequence by moving m_step_SysRun from STANDBY to GET_SYS_STATE.
            // Calls while a sequence is already under way are ignored, and the method still
            // returns 1.
            if (m_step_SysRun == STEP_SYS_RUN.STANDBY)
            {
                m_step_SysRun = STEP_SYS_RUN.GET_SYS_STATE;
            }

            return rtn;
        }

        /// <summary>
        /// システムの停止を行います
        /// </summary>
        /// <returns></returns>
        public int SystemStop()
        {
            int rtn = 1;
            int ret;
            REQ_RECV reqRecv = new REQ_RECV();
            reqRecv.Init(0, true, false, null);

            // Same sequence as SystemRun, but it sends no editor message and does not touch
            // m_NX2kSysSt_Last.
            ret = SendSysCtrlComm(ref reqRecv, DATA_SEL.SYS_STOP );

            if (ret == 1)
            {
                AddReqRecv(1, reqRecv);
            }

            return rtn;
        }

        /// <summary>
        /// システムのリセットを行います
        /// </summary>
        /// <returns></returns>
        public int SystemReset()
        {
            int rtn = 1;
            int ret;
            REQ_RECV reqRecv = new REQ_RECV();
            reqRecv.Init(0, true, false, null);

            ret = SendSysCtrlComm(ref reqRecv, DATA_SEL.SYS_RESET);

            // After a reset request is queued, m_SetAllBreakPointReq is raised as well as
            // registering the request under unit 1.
            if (ret == 1)
            {
                AddReqRecv(1, reqRecv);
                m_SetAllBreakPointReq = true;
            }

            return rtn;
        }

        /// <summary>
        /// システム制御通信を送信
        /// </summary>
        /// <returns></returns>
        private int SendSysCtrlComm(ref REQ_RECV reqRecv, DATA_SEL dataSel)
        {
            int rtn = 1;
            // Selectors other than run, stop and reset send an empty payload.
            double[] sendData = new double[0];

            if (dataSel == DATA_SEL.SYS_RUN ||
                dataSel == DATA_SEL.SYS_STOP)
            {
                //実行・停止の制御パラメータは0::実行　1::停止
                sendData = new double[1];
                // Run and stop share one parameter slot: 0 selects run and 1 selects stop.
                sendData[0] = (dataSel == DATA_SEL.SYS_RUN) ? 0 : 1;
            }
            else if (dataSel == DATA_SEL.SYS_RESET)
            {
                //リセットの制御パラメータは1を指定する
                sendData = new double[1];
                sendData[0] = 1;
            }

            //要求送信
            m_commManager[0].DataComm(dataSel, DIR_SEL.SEND, sendData, ref reqRecv, false, 4);

            return rtn;
        }

        /// <summary>
        /// 1ステップ実行を行います
        /// </summary>
        /// <returns></returns>
        public int OneStepRun()
        {
            int rtn = 1;
            REQ_RECV reqRecv = new REQ_RECV();
            DATA_SEL dataSel = DATA_SEL.ONE_STEP_RUN;
            // A single step sends no parameters. The request is registered under unit 1, like the
            // other system commands.
            double[] sendData = new double[0];

            reqRecv.Init(0, true, false, null);

            //要求送信
            m_commManager[0].DataComm(dataSel, DIR_SEL.SEND, sendData, ref reqRecv, false, 4);

            AddReqRecv(1, reqRecv);

            // Clears m_sendStopFactorEnable and resets the last-known system state before telling
            // the editor "Run".
            m_sendStopFactorEnable = false;
            m_NX2kSysSt_Last = 0;

            SendMessageToEditor("Run");

            return rtn;
        }

        /// <summary>
        /// エラー情報取得
        /// </summary>
        private void Step_GetErrorInfo()
        {
            int ret;

            // The cycle goes EMG_STATE, its wait, ERROR_INFO, its wait, and then back to
            // EMG_STATE, so the two reads alternate for as long as the machine runs. Send steps
            // act only while m_moniDebuggerEnable is true. Wait steps run regardless, so a reply
            // already requested is still consumed.
            switch (m_step_GetErrorInfo)
            {
                case STEP_GET_ERROR_INFO.GET_EMG_STATE:
                    if (m_moniDebuggerEnable)
                    {
                        //非常停止情報要求
                        ret = GetErrorInfo_GetEmgState();
                        if (ret == 1)
                        {
                            // The machine advances only when the send step returns 1. Otherwise
                            // the same step is retried on the next call.
                            m_step_GetErrorInfo = STEP_GET_ERROR_INFO.GET_EMG_STATE_WAIT;
                        }
                    }
                    break;
                // A timeout inside the wait step sets STANDBY, which does nothing on later calls
                // until the step is changed elsewhere.
                case STEP_GET_ERROR_INFO.GET_EMG_STATE_WAIT:
                    //非常停止情報要求応答待ち
                    ret = GetErrorInfo_GetEmgStateWait();
                    if (ret == 1)
                    {
                        m_step_GetErrorInfo = STEP_GET_ERROR_INFO.GET_ERROR_INFO;
                    }
                    break;
                case STEP_GET_ERROR_INFO.GET_ERROR_INFO:
                    if (m_moniDebuggerEnable)
                    {
                        //エラー情報要求
                        ret = GetErrorInfo_GetErrorInfo();
                        if (ret == 1)
                        {
                            m_step_GetErrorInfo = STEP_GET_ERROR_INFO.GET_ERROR_INFO_WAIT;
                        }
                    }
                    break;
                case STEP_GET_ERROR_INFO.GET_ERROR_INFO_WAIT:
                    //エラー情報要求応答待ち
                    ret = GetErrorInfo_GetErrorInfoWait();
                    if (ret == 1)
                    {
                        m_step_GetErrorInfo = STEP_GET_ERROR_INFO.GET_EMG_STATE;
                    }
                    break;
                case STEP_GET_ERROR_INFO.STANDBY:
                    break;
            }
        }

        /// <summary>
        /// 非常停止状態取得要求
        /// </summary>
        /// <returns>正常終了:1</returns>
        private int GetErrorInfo_GetEmgState()
        {
            int rtn = 1;
            REQ_RECV reqRecv = new REQ_RECV();
            DATA_SEL dataSel = DATA_SEL.EMG_STATE;
            // Requests one value from unit 1, board 0. The request is a memory get, and its data
            // number is read from baseSt after ParamName has been assigned.
            double[] sendData = new double[5];
            TypeBase baseSt = new TypeBase();

            reqRecv.Init(0, false, false, null);

            baseSt.DataKind = (byte)TypeBase.DATA_KIND.MEM_GET;
            baseSt.ParamName = "MAIN:非常停止状態";
            //0:HOST ユニットID、1:データ種類、2:0ユニット、3:1個分、4:オフセット番地
            sendData[0] = 1;
            sendData[1] = baseSt.DataKind;
            sendData[2] = 0;
            sendData[3] = 1;
            sendData[4] = baseSt.DataNo;

            m_commManager[0].DataComm(dataSel, DIR_SEL.RECV, sendData, ref reqRecv, false, 4);

            // Unit ID and ReqID are kept in m_getEmgState_ReqID so that the wait step can find
            // this request in unit 1's list.
            m_getEmgState_ReqID.UnitID = 1; //ユニットID=1
            m_getEmgState_ReqID.ReqID = reqRecv.ReqID;

            AddReqRecv(m_getEmgState_ReqID.UnitID, reqRecv);

            // The timer is restarted for each request and is shared with the error-info request,
            // so each wait step times out relative to its own send.
            m_ltimer_GetErrorInfo.Start();

            return rtn;
        }

        /// <summary>
        /// 非常停止状態取得要求応答待ち
        /// </summary>
        /// <returns>応答を処理中:2、正常終了:1、正常終了以外:0</returns>
        private int GetErrorInfo_GetEmgStateWait()
        {
            int rtn = 2;
            int reqIndex;   //要求と受信の一覧用のインデックス
            // Replies carry a 12-byte header and then 8-byte doubles.
            int dataSize = 12;  //受信データ先頭から値までのサイズ
            double[] recvData;
            int i;

            lock (m_syncObject_ReqRecv)
            {
                // Returns 2 while no reply has arrived and the timer has not expired, so the
                // caller keeps polling.
                if (CheckRecv(m_getEmgState_ReqID.UnitID, m_getEmgState_ReqID.ReqID, out reqIndex))
                {
                    //応答あり
                    if (m_reqRecv[m_getEmgState_ReqID.UnitID - 1][reqIndex].ErrCode == 0)
                    {
                        {
                            // Number of doubles in the reply. For example, a 20-byte reply gives
                            // (20 - 12) / 8 = 1.
                            int recvDataBinSize = (m_reqRecv[m_getEmgState_ReqID.UnitID - 1][reqIndex].RecvData.Length - dataSize) / 8;
                            // Only a single-value reply updates m_emgState, truncated to int. A
                            // reply of another size or with a non-zero ErrCode leaves it
                            // unchanged, but is still treated as finished.
                            if (recvDataBinSize == 1)
                            {
                                recvData = new double[recvDataBinSize];
                                for (i = 0; i < recvDataBinSize; i++)
                                {
                                    recvData[i] = PickOutDoubleData(m_getEmgState_ReqID.UnitID, reqIndex, dataSize + (i * 8));
                                }
                                m_emgState = (int)recvData[0];
                            }
                        }
                    }
                    rtn = 1;
                    // Removing the answered entry stops unit 1's list from gaining one entry per
                    // cycle.
                    DelReq(m_getEmgState_ReqID.UnitID, m_getEmgState_ReqID.ReqID);
                }
                else if (CheckTimeout(m_ltimer_GetErrorInfo))
                {
                    // On timeout the request is reported through CommTimeOut, the cycle stops in
                    // STANDBY, and the method returns 0.
                    CommTimeOut(new REQ_ID[] { m_getEmgState_ReqID });
                    m_step_GetErrorInfo = STEP_GET_ERROR_INFO.STANDBY;
                    rtn = 0;
                }
            }

            return rtn;
        }

        /// <summary>
        /// エラー情報取得要求
        /// </summary>
        /// <returns>正常終了:1</returns>
        private int GetErrorInfo_GetErrorInfo()
        {
            int rtn = 1;
            REQ_RECV reqRecv = new REQ_RECV();
            DATA_SEL dataSel = DATA_SEL.ERROR_INFO;
            double[] sendData = new double[5];
            TypeBase baseSt = new TypeBase();

            reqRecv.Init(0, false, false, null);

            baseSt.DataKind = (byte)TypeBase.DATA_KIND.MEM_GET;
            baseSt.ParamName = "MAIN:エラー情報";

            //0:HOST ユニットID、1:データ種類、2:0ユニット、3:4個分、4:オフセット番地
            sendData[0] = 1;
            sendData[1] = baseSt.DataKind;
            sendData[2] = 0;
            // Requests four values from unit 1, board 0. The ReqID is kept in m_getErrorInfo_ReqID
            // for the matching wait step.
            sendData[3] = 4;
            sendData[4] = baseSt.DataNo;

            m_commManager[0].DataComm(dataSel, DIR_SEL.RECV, sendData, ref reqRecv, false, 4);

            m_getErrorInfo_ReqID.UnitID = 1; //ユニットID=1
            m_getErrorInfo_ReqID.ReqID = reqRecv.ReqID;

            AddReqRecv(m_getErrorInfo_ReqID.UnitID, reqRecv);

            m_ltimer_GetErrorInfo.Start();

            return rtn;
        }

        /// <summary>
        /// エラー情報取得要求応答待ち
        /// </summary>
        /// <returns>応答を処理中:2、正常終了:1、正常終了以外:0</returns>
        private int GetErrorInfo_GetErrorInfoWait()
        {
            int rtn = 2;
            int reqIndex;   //要求と受信の一覧用のインデックス
            int dataSize = 12;  //受信データ先頭から値までのサイズ

            double[] recvData;
            int i;

            lock (m_syncObject_ReqRecv)
            {
                if (CheckRecv(m_getErrorInfo_ReqID.UnitID, m_getErrorInfo_ReqID.ReqID, out reqIndex))
                {
                    //応答あり
                    if (m_reqRecv[m_getErrorInfo_ReqID.UnitID - 1][reqIndex].ErrCode == 0)
                    {
                        {
                            // Exactly four values are expected, which means a 12 + 4*8 = 44-byte
                            // reply. Any other size leaves m_errorInfo unchanged.
                            int recvDataBinSize = (m_reqRecv[m_getErrorInfo_ReqID.UnitID - 1][reqIndex].RecvData.Length - dataSize) / 8;

                            if (recvDataBinSize == 4)
                            {
                                recvData = new double[recvDataBinSize];
                                for (i = 0; i < recvDataBinSize; i++)
                                {
                                    recvData[i] = PickOutDoubleData(m_getErrorInfo_ReqID.UnitID, reqIndex, dataSize + (i * 8));
                                }
                                // Only the first value is used. It is truncated to int and
                                // interpreted as a SYS_ERROR code.
                                m_errorInfo.SysError = (NX2kConst.SYS_ERROR)(int)recvData[0];
                            }
                        }
                    }
                    rtn = 1;
                    DelReq(m_getErrorInfo_ReqID.UnitID, m_getErrorInfo_ReqID.ReqID);
                }
                else if (CheckTimeout(m_ltimer_GetErrorInfo))
                {
                    CommTimeOut(new REQ_ID[] { m_getErrorInfo_ReqID });
                    m_step_GetErrorInfo = STEP_GET_ERROR_INFO.STANDBY;
                    rtn = 0;
                }
            }

            return rtn;
        }

        /// <summary>
        /// エラー履歴データ取得開始
        /// </summary>
        /// <returns>正常終了:1、異常終了:0</returns>
        public int StartGetAlarmHistory()
        {
            int rtn = 1;

            // Returns 0 without changing state if a history read is already under way. Otherwise
            // it arms the read and returns 1.
            if (m_step_GetAlarmHistory == STEP_GET_ALARM_HISTORY.STAMDBY)
            {
                m_step_GetAlarmHistory = STEP_GET_ALARM_HISTORY.GET_ALARM_HISTORY;
            }
            else
            {
                rtn = 0;
            }

            return rtn;
        }

        /// <summary>
        /// エラー履歴データ取得
        /// </summary>
        private void Step_GetAlarmHistory()
        {
            // ret starts at 1, so the idle step never forces a reset. A 0 from either step puts
            // the machine back to STAMDBY, and a 2 from the wait step keeps it waiting.
            int ret = 1;

            switch (m_step_GetAlarmHistory)
            {
                case STEP_GET_ALARM_HISTORY.GET_ALARM_HISTORY:
                    //エラー履歴データ取得要求
                    ret = GetAlarmHistory_GetAlarmHistory();
                    if (ret == 1)
                    {
                        m_step_GetAlarmHistory = STEP_GET_ALARM_HISTORY.GET_ALARM_HISTORY_WAIT;
                    }
                    break;
                case STEP_GET_ALARM_HISTORY.GET_ALARM_HISTORY_WAIT:
                    //エラー履歴データ取得要求応答待ち
                    ret = GetAlarmHistory_GetAlarmHistoryWait();
                    if (ret == 1)
                    {
                        m_step_GetAlarmHistory = STEP_GET_ALARM_HISTORY.STAMDBY;
                    }
                    break;
                case STEP_GET_ALARM_HISTORY.STAMDBY:
                    break;
            }

            if (ret == 0)
            {
                m_step_GetAlarmHistory = STEP_GET_ALARM_HISTORY.STAMDBY;
            }
        }

        /// <summary>
        /// エラー履歴データ取得要求
        /// </summary>
        /// <returns>正常終了:1</returns>
        private int GetAlarmHistory_GetAlarmHistory()
        {
            int rtn = 1;
            REQ_RECV reqRecv = new REQ_RECV();
            DATA_SEL dataSel = DATA_SEL.ERROR_LIST;
            double[] sendData = new double[2];

            reqRecv.Init(0, false, false, null);

            // A fresh ID array is created on each request, one slot per unit, replacing the IDs
            // from any earlier read.
            m_getAlarmHistory_ReqID = new REQ_ID[m_unitNum];

            for (int i = 0; i < m_unitNum; i++)
            {
                // Each unit is asked through its own communicator (index i), with unit ID i+1 and
                // a second parameter of 0.
                sendData[0] = 1 + i;  //送信ユニットID
                sendData[1] = 0;

                // The same reqRecv variable is passed to every unit's call. Its ReqID is read
                // right after each DataComm call, before the next unit overwrites it.
                m_commManager[i].DataComm(dataSel, DIR_SEL.RECV, sendData, ref reqRecv, false, 4);

                m_getAlarmHistory_ReqID[i].UnitID = 1 + i;
                m_getAlarmHistory_ReqID[i].ReqID = reqRecv.ReqID;

                AddReqRecv(m_getAlarmHistory_ReqID[i].UnitID, reqRecv);
            }

            // One timer covers all units and is started only after every request has been sent.
            m_ltimer_GetAlarmHistory.Start();

            return rtn;
        }

        /// <summary>
        /// エラー履歴データ取得要求応答待ち
        /// </summary>
        /// <returns>応答を処理中:2、正常終了:1、正常終了以外:0</returns>
        private int GetAlarmHistory_GetAlarmHistoryWait()
        {
            int rtn = 2;
            int[] reqIndex = new int[m_unitNum];
            int ret;
            bool recvComplete;
            ERROR_INFO_ST[][] alarmList;
            int count;
            int index;

            lock (m_syncObject_ReqRecv)
            {
                recvComplete = true;

                // The read is complete only when every unit has replied. Until then the method
                // returns 2, unless the shared timer expires first.
                for (int i = 0; i < m_unitNum; i++)
                {
                    if (CheckRecv(m_getAlarmHistory_ReqID[i].UnitID, m_getAlarmHistory_ReqID[i].ReqID, out reqIndex[i]) == false)
                    {
                        recvComplete = false;
                    }
                }

                if (recvComplete)
                {
                    //アラーム履歴リスト配列を初期化
                    alarmList = new ERROR_INFO_ST[m_unitNum][];

                    count = 0;

                    //ユニット数分の要求に対する応答がある場合
                    for (int i = 0; i < m_unitNum; i++)
                    {
                        //応答あり
                        if (m_reqRecv[m_getAlarmHistory_ReqID[i].UnitID - 1][reqIndex[i]].ErrCode == 0)
                        {
                            ret = PickOut_GetAlarmHistory(m_getAlarmHistory_ReqID[i].UnitID, reqIndex[i], out alarmList[i]);

                            if (ret == 1)
                            {
                                //アラーム履歴情報の件数を加算
                                count += alarmList[i].Length;
                                rtn = 1;
                            }
                            else
                            {
                                rtn = 0;
                            }

                            DelReq(m_getAlarmHistory_ReqID[i].UnitID, m_getAlarmHistory_ReqID[i].ReqID);
                        }
                        else
                        {
                            CommErrorRes();
                            rtn = 0;
                        }

                        if (rtn == 0)
                        {
                            break;
                        }
                    }

                    // The merged list replaces m_alarmList only when every unit parsed
                    // successfully. On failure the previous list is kept.
                    if (rtn != 0)
                    {
                        //アラーム履歴リストを初期化
                        m_alarmList = new ERROR_INFO_ST[count];

                        index = 0;
                        // Records are copied unit by unit. For example, units with 2 and 3 records
                        // fill indexes 0–1 and then 2–4, before sorting.
                        for (int i = 0; i < alarmList.Length; i++)
                        {
                            for (int j2 = 0; j2 < alarmList[i].Length; j2++)
                            {
                                //アラーム履歴情報をアラーム履歴リストに格納
                                m_alarmList[index++] = alarmList[i][j2];
                            }
                        }

                        // Array.Sort uses ERROR_INFO_ST's own comparison to order the merged
                        // records, so the order does not depend on which unit sent them.
                        Array.Sort(m_alarmList);
                    }

                    // Completion returns the machine to STAMDBY whether the parse succeeded or
                    // not, so StartGetAlarmHistory can be called again.
                    m_step_GetAlarmHistory = STEP_GET_ALARM_HISTORY.STAMDBY;
                }
                else if (CheckTimeout(m_ltimer_GetAlarmHistory))
                {
                    CommTimeOut(m_getAlarmHistory_ReqID);
                    m_step_GetAlarmHistory = STEP_GET_ALARM_HISTORY.STAMDBY;
                    rtn = 0;
                }
            }

            return rtn;
        }

        /// <summary>
        /// エラー履歴データ取得要求応答データを抽出
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="dataIndex">データのインデックス</param>
        /// <param name="alarmList">アラーム履歴リスト</param>
        /// <returns>正常終了:1、異常終了:0</returns>
        private int PickOut_GetAlarmHistory(int unitID, int dataIndex, out ERROR_INFO_ST[] alarmList)
        {
            int rtn = 1;
            int i;
            int addr = 12;      //受信データ先頭から履歴データまでのサイズ
            int length;
            int bin_alarmHistory_info = 24;     //アラーム履歴1件分のサイズ
            int unit;

            // Each alarm record is 24 bytes after a 12-byte header: an 8-byte time read as a
            // double at +0, a 4-byte big-endian error code at +8, and three 4-byte big-endian
            // parameters at +12, +16 and +20. For example, a 60-byte reply holds (60 - 12) / 24 =
            // 2 records. A trailing partial record is dropped by the integer division. A reply
            // shorter than the header returns 0 with an empty array, so the out value is never
            // null.
            lock (m_syncObject_ReqRecv)
            {
                // The header size is subtracted from the reply length.
                length = m_reqRecv[unitID - 1][dataIndex].RecvData.Length - addr;

                if (0 <= length)
                {
                    unit = length / bin_alarmHistory_info;

                    alarmList = new ERROR_INFO_ST[unit];

                    for (i = 0; i < unit; i++)
                    {
                        alarmList[i] = new ERROR_INFO_ST();
                        alarmList[i].Param = new int[3];
                        // The time field is read as a double and then truncated to long.
                        alarmList[i].Time = (long)PickOutDoubleData(unitID, dataIndex, addr + (bin_alarmHistory_info * i));

                        int param;

                        param = 0;
                        // Bytes are combined most significant first. For example, 00 00 01 2C
                        // gives 256 + 44 = 300.
                        param += (int)(m_reqRecv[unitID - 1][dataIndex].RecvData[addr + (bin_alarmHistory_info * i) + 8] << 24);
                        param += (int)(m_reqRecv[unitID - 1][dataIndex].RecvData[addr + (bin_alarmHistory_info * i) + 8 + 1] << 16);
                        param += (int)(m_reqRecv[unitID - 1][dataIndex].RecvData[addr + (bin_alarmHistory_info * i) + 8 + 2] << 8);
                        param += (int)(m_reqRecv[unitID - 1][dataIndex].RecvData[addr + (bin_alarmHistory_info * i) + 8 + 3]);
                        alarmList[i].SysError = (NX2kConst.SYS_ERROR)param;

                        for (int j = 0; j < 3; j++)
                        {
                            param = 0;
                            // Each of the three parameters is decoded from four consecutive bytes
                            // in the same big-endian way.
                            param += (int)(m_reqRecv[unitID - 1][dataIndex].RecvData[addr + (bin_alarmHistory_info * i) + 12 + (4 * j)] << 24);
                            param += (int)(m_reqRecv[unitID - 1][dataIndex].RecvData[addr + (bin_alarmHistory_info * i) + 12 + (4 * j) + 1] << 16);
                            param += (int)(m_reqRecv[unitID - 1][dataIndex].RecvData[addr + (bin_alarmHistory_info * i) + 12 + (4 * j) + 2] << 8);
                            param += (int)(m_reqRecv[unitID - 1][dataIndex].RecvData[addr + (bin_alarmHistory_info * i) + 12 + (4 * j) + 3]);
                            alarmList[i].Param[j] = param;
                        }

                        // Each record is tagged with the unit it came from, so the merged and
                        // sorted list still shows where each record came from.
                        alarmList[i].UnitID = unitID;
                    }
                }
                else
                {
                    rtn = 0;
                    alarmList = new ERROR_INFO_ST[0];
                }
            }

            return rtn;
        }
        #endregion

        #region 送信共通
        /// <summary>
        /// フローチャートエディタに対し、メッセージを送信する。
        /// </summary>
        /// <param name="msg">メッセージ</param>
        private void SendMessageToEditor(string msg)
        {
            // The message goes to the fixed target "flowchart_editor". If no handler is attached,
            // it is dropped without error.
            if (evh_SendMessageToEditor != null)
            {
                evh_SendMessageToEditor("flowchart_editor", msg);
            }
        }

        /// <summary>
        /// メッセージからメッセージ種別分離
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <returns>分離したメッセージ</returns>
        private string GetMsgKind(string msg)
        {
            string str;
            // The kind is the text before "[", minus the one character just before it. For
            // example, "B [abc]" has "[" at position 2, so Substring(0, 1) gives "B". A message
            // without "[" is returned whole.
            int pos = msg.IndexOf("[");
            if (0 <= pos)
            {
                str = msg.Substring(0, pos - 1);
            }
            else
            {
                str = msg;
            }
            return str;
        }

        /// <summary>
        /// メッセージからパラメータ分離
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <returns>分離したメッセージの配列</returns>
        private string[] GetMsgParam(string msg)
        {
            string target = msg;
            string[] param = new string[0];
            System.Collections.ArrayList msgList = new System.Collections.ArrayList();
            int i;
            int[] pos = new int[2];

            // The loop repeatedly takes the text between the first "[" and the first "]" of the
            // remaining text, then continues after that "]". For example, "B [x][y]" yields x and
            // then y. It stops when there is no "[" or when no "]" follows it. msg.Length bounds
            // the number of iterations.
            for (i = 0; i < msg.Length; i++)
            {
                pos[0] = target.IndexOf("[");
                if (0 > pos[0])
                {
                    break;
                }

                pos[1] = target.IndexOf("]");
                if (pos[0] >= pos[1])
                {
                    break;
                }

                msgList.Add(target.Substring(pos[0] + 1, pos[1] - pos[0] - 1));

                target = target.Substring(pos[1] + 1, target.Length - pos[1] - 1);

            }

            // A message without bracketed parts returns an empty array, never null.
            if (0 < msgList.Count)
            {
                param = new string[msgList.Count];
                for (i = 0; i < msgList.Count; i++)
                {
                    param[i] = (string)msgList[i];
                }
            }

            return param;
        }

        /// <summary>
        /// UUID文字列をUUIDへ
        /// </summary>
        /// <param name="str_uuid"></param>
        /// <returns></returns>
        private uint[] ConvUUID_STRtoBIN(string str_uuid)
        {
            uint[] uuid = new uint[4];
            // Reverses the task-ID formatting: hyphens are removed, and four 8-digit hex chunks
            // are parsed into words. The text must still have at least 32 characters, otherwise
            // Substring throws. A chunk that fails to parse leaves its word at 0, because TryParse
            // sets 0 on failure.
            string str = str_uuid.Replace("-", "");
            for (int i = 0; i < 4; i++)
            {
                uint.TryParse(str.Substring(i * 8, 8), System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out uuid[i]);
            }

            return uuid;
        }

        /// <summary>
        /// バイナリデータの作成
        /// </summary>
        /// <param name="inData">string, int, uint のみ対応</param>
        /// <returns>バイナリデータ</returns>
        private byte[] CreatBinData(params object[] inData)
        {
            byte[] outData;
            byte[] byteData = new byte[0];
            ArrayList byteList = new ArrayList();

            // Bytes are appended in argument order. Strings are encoded as UTF-8 with no length
            // prefix or terminator. int and uint values become four bytes in BitConverter's
            // machine byte order. For example, ("AB", 1) on a little-endian machine gives 41 42 01
            // 00 00 00.
            for (int i = 0; i < inData.Length; i++)
            {
                if (inData[i].GetType() == typeof(string))
                {
                    byteData = Encoding.UTF8.GetBytes((string)inData[i]);
                }
                else if (inData[i].GetType() == typeof(int))
                {
                    byteData = BitConverter.GetBytes((int)inData[i]);
                }
                else if (inData[i].GetType() == typeof(uint))
                {
                    byteData = BitConverter.GetBytes((uint)inData[i]);
                }

                for (int j = 0; j < byteData.Length; j++)
                {
                    byteList.Add(byteData[j]);
                }

            }

            outData = new byte[byteList.Count];
            for (int i = 0; i < byteList.Count; i++)
            {
                outData[i] = (byte)byteList[i];
            }

            return outData;
        }

        /// <summary>
        /// 要求受信一覧へ追加
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="reqRecv">要求受信の情報</param>
        private void AddReqRecv(int unitID, REQ_RECV reqRecv)
        {
            //バッファへの参照を排除するためにロック
            lock (m_syncObject_ReqRecv)
            {
                // Unit IDs are 1-based, so unit 1 maps to list 0.
                m_reqRecv[unitID - 1].Add(reqRecv);
            }
        }

        /// <summary>
        /// 要求受信一覧に追加(元がある場合は削除を行う)
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="reqID">要求ID</param>
        /// <param name="reqRecv">要求受信</param>
        private void ReplaceReqRecv(int unitID, ushort reqID, REQ_RECV reqRecv)
        {
            //バッファへの参照を排除するためにロック
            lock (m_syncObject_ReqRecv)
            {
                // Delete and add happen under one hold of the lock, so no other thread sees the
                // list between the two steps. AddReqRecv takes the same lock again, which works
                // because C# locks are re-entrant for the owning thread.
                DelReq(unitID, reqID);

                AddReqRecv(unitID, reqRecv);
            }
        }

        /// <summary>
        /// 要求受信一覧のインデックス取得
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="reqID">要求ID</param>
        /// <returns>なしは-1</returns>
        private int GetReqRecvIndex(int unitID, ushort reqID)
        {
            int index;

            index = -1;

            //バッファへの参照を排除するためにロック
            lock (m_syncObject_ReqRecv)
            {
                // FindIndex returns the first entry with the given ReqID, or -1 when there is
                // none.
                index = m_reqRecv[unitID - 1].FindIndex(s => s.ReqID == reqID);
            }

            return index;
        }
        #endregion

        #region 応答確認
        /// <summary>
        /// 要求と受信の一覧に対する応答受信の確認
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="reqID">要求ID</param>
        /// <param name="index">取得したインデックス</param>
        /// <returns>true:受信済み</returns>
        private bool CheckRecv(int unitID, ushort reqID, out int index)
        {
            bool recv = false;

            //バッファへの参照を排除するためにロック
            lock (m_syncObject_ReqRecv)
            {
                // Reports true only when the entry exists and its RecvF flag is set. When the
                // entry is absent, index is -1. Callers that read m_reqRecv[unitID - 1][index]
                // hold m_syncObject_ReqRecv themselves, so the index stays valid while they use
                // it.
                index = GetReqRecvIndex(unitID, reqID);
                if (index >= 0)
                {
                    recv = m_reqRecv[unitID - 1][index].RecvF;
                }
                else
                {
                    recv = false;
                }
            }

            return recv;
        }
        #endregion


    }
}
