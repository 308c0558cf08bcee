/*
 * Runs the step-by-step state machines of a debug session with the connected units: starting a
 * session (board information, flow task IDs, breakpoints), ending it (clearing breakpoints,
 * notifying the editor, closing connections, restoring the IP configuration), and polling each
 * unit's run state. Each step follows one pattern: a send method issues a request through
 * m_commManager[unitID - 1].DataComm, records the unit ID and ReqID, registers it with AddReqRecv
 * and usually starts a timer. A wait method, called again and again by its step driver, then looks
 * up the reply with CheckRecv inside the m_syncObject_ReqRecv lock, parses RecvData and removes
 * the request with DelReq, or reports a timeout through CommTimeOut. Wait methods return 2 while a
 * reply is outstanding, 1 when done, 0 on error or timeout, and 3 when the driver should loop back
 * and send another request. Configuration mismatches do not fail a start; they switch the session
 * into monitor mode instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Drawing;

using NX_Fit_Lib;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Log;
using NX2K_Project_Navigator.Const;
using NX_Fit_Lib.Timer;
using NX2K_Project_Navigator.Network;
using NX2K_Project_Navigator.Tool;
using NX_Fit_Lib.Network;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// NX2000モニタ/デバッグ処理クラス
    /// </summary>
    public partial class MonitorDebugger
    {
        /// <summary>
        /// ユニットID取得時に受信したフロータスクデータを上書きする
        /// </summary>
        /// <param name="unitID">通信に使用したユニットID</param>
        /// <param name="index">受信データ参照先</param>
        private int PickOutUnitInfo(int unitID, int index)
        {
            // Stays 0 unless an error-free reply is parsed, so the caller can tell a failed reply
            // from a stored one.
            int ret = 0;
            // Unit info and reply lists are both indexed by unit ID minus one, so unit 1 maps to
            // slot 0.
            int infoIndex = unitID - 1;
            // C# locks are reentrant, so this works when the caller already holds the same lock
            // around its CheckRecv call.
            lock (m_syncObject_ReqRecv)
            {
                // Only a reply with ErrCode 0 is parsed; otherwise the existing m_unitInfo_Real
                // entry is left untouched.
                if (m_reqRecv[unitID - 1][index].ErrCode == 0)
                {
                    // A fresh UnitInfo replaces the slot, so any BoardInfo stored earlier for this
                    // unit is dropped.
                    m_unitInfo_Real[infoIndex] = new UnitInfo();
                    m_unitInfo_Real[infoIndex].UnitID = (int)BitConverter.ToDouble(
                         ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 12, 8), 0);
                    // The double at offset 20 packs two versions: the upper 16 bits are the
                    // firmware version and the lower 16 the CPLD version. For example, 0x00030002
                    // gives FirmVer 3 here and CpldVer 2 below.
                    m_unitInfo_Real[infoIndex].FirmVer = (int)(((uint)BitConverter.ToDouble(
                        ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 20, 8), 0)
                        & 0xFFFF0000) >> 16);
                    m_unitInfo_Real[infoIndex].CpldVer = (int)((uint)BitConverter.ToDouble(
                        ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 20, 8), 0)
                        & 0xFFFF);
                    // Offset 28 holds the corresponding firmware number.
                    m_unitInfo_Real[infoIndex].CorrespondFirmNo = (int)BitConverter.ToDouble(
                        ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 28, 8), 0);
                    // The two project ID words are at offsets 36 and 44, so a complete reply runs
                    // to byte 51 at least.
                    m_unitInfo_Real[infoIndex].PrjID = new uint[2];
                    m_unitInfo_Real[infoIndex].PrjID[0] = (uint)BitConverter.ToDouble(
                        ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 36, 8), 0);
                    m_unitInfo_Real[infoIndex].PrjID[1] = (uint)BitConverter.ToDouble(
                        ChangeEndian.Change(m_reqRecv[unitID - 1][index].RecvData, 44, 8), 0);
                    ret = 1;
                }
            }
            return ret;
        }

        #region 分割後利用メソッド
        /// <summary>
        /// ユニットIDが正しく設定されていることを確認する
        /// </summary>
        /// <returns>true:設定成功/ false:設定失敗</returns>
        private bool CheckUnitID()
        {
            // Passes only when the unit IDs are exactly 1..N with no zero, gap or duplicate. An
            // empty array passes, because neither loop runs.
            bool ret = true;
            int cnt;

            // Sorting a copy keeps m_unitInfo_Real in its original order, which other steps rely
            // on when they pair it with request arrays.
            int[] copyArray = new int[m_unitInfo_Real.Length];
            for (cnt = 0; cnt < m_unitInfo_Real.Length; cnt++)
            {
                // An ID of 0 counts as unset and fails at once.
                if (m_unitInfo_Real[cnt].UnitID == 0)
                {
                    ret = false;
                    break;
                }
                else
                {
                    copyArray[cnt] = m_unitInfo_Real[cnt].UnitID;
                }
            }

            if (ret == true)
            {
                // After sorting, the IDs must read 1, 2, 3, and so on. {2,1,3} passes; {1,1,2}
                // fails at index 1 because 1+1 != 1; {1,3} fails at index 1 because 2 != 3.
                Array.Sort(copyArray);
                for (cnt = 0; cnt < copyArray.Length; cnt++)
                {
                    if (cnt == 0)
                    {
                        // The smallest ID must be 1.
                        if (copyArray[cnt] != 1)
                        {
                            ret = false;
                            break;
                        }
                    }
                    else
                    {
                        // Each ID must be exactly one more than the one before it, which rejects
                        // both duplicates and gaps.
                        if (((copyArray[cnt - 1] + 1) != copyArray[cnt]))
                        {
                            ret = false;
                            break;
                        }
                    }
                }
            }

            return ret;
        }
        #endregion

        #region デバッグ開始
        /// <summary>
        /// Step:[ファーム・ボード情報取得]
        /// </summary>
        /// <returns>処理結果(1:正常終了/0:異常終了)</returns>
        private int GetBoardInfo_DebugStart()
        {
            // Nothing in this method sets ret to anything but 1, so the timer below is always
            // started.
            int ret = 1;

            // The same reqRecv variable is passed by ref for every unit, and its ReqID is read
            // right after each DataComm call.
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dataSel = BaseCommunicator.DATA_SEL.BOARD_INFO;
            reqRecv.Init(0, false, false, null);

            // One entry per unit, in m_unitInfo_Real order. GetBoardInfoWait_DebugStart reads this
            // array back.
            m_debugStart_GetBoardInfo_ReqID = new REQ_ID[m_unitInfo_Real.Length];
            for (int unitCnt = 0; unitCnt < m_unitInfo_Real.Length; unitCnt++)
            {
                // The only request parameter is the target unit ID. The comm manager is picked by
                // ID minus one, so IDs must fall within m_commManager.
                double[] param = new double[1] {m_unitInfo_Real[unitCnt].UnitID};
                m_commManager[m_unitInfo_Real[unitCnt].UnitID - 1].DataComm(dataSel, BaseCommunicator.DIR_SEL.RECV,
                    param, ref reqRecv, false, 4);
                m_debugStart_GetBoardInfo_ReqID[unitCnt].UnitID = m_unitInfo_Real[unitCnt].UnitID;
                m_debugStart_GetBoardInfo_ReqID[unitCnt].ReqID = reqRecv.ReqID;
                AddReqRecv(m_unitInfo_Real[unitCnt].UnitID, reqRecv);
            }
            if (ret == 1)
            {
                // The wait step measures its timeout from this start.
                m_ltimer_DebugStart.Start();
            }
            return ret;
        }
        /// <summary>
        /// Step:[ファーム・ボード情報取得待ち]
        /// </summary>
        private int GetBoardInfoWait_DebugStart()
        {
            // Returns 2 while any board reply is outstanding, 1 when handled (including when
            // monitor mode was chosen), and 0 on an error reply or a timeout.
            int ret = 1;
            // Starts at 1 so that, with no units, the parse loop is skipped and the success branch
            // runs.
            int recvPoint = 1;
            int[] reqRecvIndex = new int[m_debugStart_GetBoardInfo_ReqID.Length];

            // The lock is held across check, parse and delete, so the reply list cannot change
            // between finding an index and reading it.
            lock (m_syncObject_ReqRecv)
            {
                // Every unit must have replied before anything is parsed; the first missing reply
                // leaves ret at 2.
                for (int unitCnt = 0; unitCnt < m_debugStart_GetBoardInfo_ReqID.Length; unitCnt++)
                {
                    if (CheckRecv(m_debugStart_GetBoardInfo_ReqID[unitCnt].UnitID,
                        m_debugStart_GetBoardInfo_ReqID[unitCnt].ReqID, out reqRecvIndex[unitCnt]) == false)
                    {
                        ret = 2;
                        break;
                    }
                }

                if (ret == 1)
                {
                    // This loop runs over m_unitInfo_Real.Length but indexes the ReqID array,
                    // which works because both arrays were built with the same length and order.
                    for (int unitCnt = 0; unitCnt < m_unitInfo_Real.Length; unitCnt++)
                    {
                        // Reply indices follow request order, which matches m_unitInfo_Real order,
                        // so the unit ID recorded with each request is passed as the unit ID.
                        recvPoint = PickOutBoardInfo(m_debugStart_GetBoardInfo_ReqID[unitCnt].UnitID,
                            reqRecvIndex[unitCnt], unitCnt);
                        // The first unit whose reply carries an error code stops parsing and leads
                        // to the disconnect branch.
                        if (recvPoint != 1)
                        {
                            break;
                        }
                    }
                    if (recvPoint == 1)
                    {
                        // A board mismatch sets ret to 0 only so the condition below can choose
                        // monitor mode.
                        if (CheckBoardInfo() == false)
                        {
                            ret = 0;
                        }

                        // Monitor mode is entered when the project IDs do not agree, the boards do
                        // not match, or a full download is flagged.
                        if (m_prjIDAgreeFlag == false
                            || ret == 0
                            || m_allDownloadFlag == true)
                        {
                            StartMonitorMode();
                        }
                        // Forced back to 1, so a configuration mismatch changes the mode rather
                        // than failing the step.
                        ret = 1;
                    }
                    else
                    {
                        // An error reply from any unit reports the error, drops the connection and
                        // fails the step.
                        CommErrorRes();
                        DisconnectComm();
                        ret = 0;
                    }
                    // Cleanup: while CheckRecv still finds a request, it is deleted and unitCnt is
                    // stepped back, so the same entry is checked again until no match remains.
                    int res = 0;
                    for (int unitCnt = 0; unitCnt < m_debugStart_GetBoardInfo_ReqID.Length; unitCnt++)
                    {
                        if (CheckRecv(m_debugStart_GetBoardInfo_ReqID[unitCnt].UnitID,
                            m_debugStart_GetBoardInfo_ReqID[unitCnt].ReqID, out res))
                        {
                            DelReq(m_debugStart_GetBoardInfo_ReqID[unitCnt].UnitID,
                                m_debugStart_GetBoardInfo_ReqID[unitCnt].ReqID);
                            unitCnt--;
                            continue;
                        }
                    }
                }
                else
                {
                    // The timeout is checked only while replies are still missing. On expiry all
                    // board requests are reported and the start sequence returns to STANDBY.
                    if (CheckTimeout(m_ltimer_DebugStart) == true)
                    {
                        CommTimeOut(m_debugStart_GetBoardInfo_ReqID);
                        m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                        ret = 0;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定した受信データを参照しファーム情報、拡張ボード情報を取得する
        /// </summary>
        /// <param name="unitID">通信に使用したユニットID</param>
        /// <param name="reqRecvIndex">受信データ参照先</param>
        /// <param name="unitInfoIndex">*_unitInfo_RealのIndex</param>
        private int PickOutBoardInfo(int unitID, int reqRecvIndex, int unitInfoIndex)
        {
            // Returns 1 when the reply had no error code, and 0 without touching BoardInfo
            // otherwise.
            int ret = 0;
            lock (m_syncObject_ReqRecv)
            {
                if (m_reqRecv[unitID - 1][reqRecvIndex].ErrCode == 0)
                {
                    // All 16 slots are rebuilt on every parse, so a slot that no entry names keeps
                    // a default BoardInfo.
                    m_unitInfo_Real[unitInfoIndex].BoardInfo = new BoardInfo[16];
                    for (int cnt = 0; cnt < m_unitInfo_Real[unitInfoIndex].BoardInfo.Length; cnt++)
                    {
                        m_unitInfo_Real[unitInfoIndex].BoardInfo[cnt] = new BoardInfo();
                    }
                    // Up to 8 four-byte entries start at offset 12, each laid out as [board
                    // number, type code, version high byte, version low byte].
                    int boardNum = 8;
                    for (int boardCnt = 0; boardCnt < boardNum; boardCnt++)
                    {
                        // Entry k uses bytes 4k+12 to 4k+15, so the reply must be at least 4k+16
                        // bytes long. A 24-byte reply yields entries 0, 1 and 2, then parsing
                        // stops.
                        if (m_reqRecv[unitID - 1][reqRecvIndex].RecvData.Length < boardCnt * 4 + 16)
                        {
                            break;
                        }
                        // Board numbers are 1-based slot numbers; values outside 1..16 are skipped
                        // rather than stopping the loop.
                        int boardNo = (int)m_reqRecv[unitID - 1][reqRecvIndex].RecvData[boardCnt * 4 + 12];
                        if (boardNo < 1 || boardNo > m_unitInfo_Real[unitInfoIndex].BoardInfo.Length)
                        {
                            continue;
                        }
                        // GetBoardType turns the raw type byte into a BOARD_Type.
                        BoardInfo.BOARD_Type tmp = GetBoardType(m_reqRecv[unitID - 1][reqRecvIndex].RecvData[boardCnt * 4 + 13]);
                        int boardVer = 0;
                        // The version is big-endian 16-bit: bytes 0x01 and 0x02 give 258.
                        boardVer = (int)m_reqRecv[unitID - 1][reqRecvIndex].RecvData[boardCnt * 4 + 14] << 8;
                        boardVer += (int)m_reqRecv[unitID - 1][reqRecvIndex].RecvData[boardCnt * 4 + 15];

                        // A later entry with the same board number overwrites an earlier one.
                        m_unitInfo_Real[unitInfoIndex].BoardInfo[boardNo - 1].BoardType = tmp;
                        m_unitInfo_Real[unitInfoIndex].BoardInfo[boardNo - 1].FPGAVer = boardVer;
                    }
                    ret = 1;
                }
            }
            return ret;
        }
        /// <summary>
        /// 取得した拡張ボード情報をチェックする
        /// </summary>
        private bool CheckBoardInfo()
        {
            // Returns true only when both arrays have the same length and every unit paired by ID
            // has the same board type in each slot. It posts messages for every difference it
            // finds.
            bool ret = false;
            int cnt001;
            int cnt002;
            int cnt003;
            int cnt004;
            ArrayList difId = new ArrayList();
            bool result;
            string s;
            //数が同じ場合
            if (m_unitInfo_Data.Length == m_unitInfo_Real.Length)
            {
                result = true;
                int r = m_unitInfo_Data.Length;
                for (cnt001 = 0; cnt001 < r; cnt001++)
                {
                    for (cnt002 = 0; cnt002 < r; cnt002++)
                    {
                        if (m_unitInfo_Data[cnt001].UnitID == m_unitInfo_Real[cnt002].UnitID)
                        {
                            // Slots are walked over the expected unit's BoardInfo length; the real
                            // side always has 16 slots after PickOutBoardInfo.
                            for (cnt003 = 0; cnt003 < m_unitInfo_Data[cnt001].BoardInfo.Length; cnt003++)
                            {
                                // There is no break, so each mismatching slot posts its own
                                // message and the full set of differences is reported.
                                if (m_unitInfo_Data[cnt001].BoardInfo[cnt003].BoardType
                                    != m_unitInfo_Real[cnt002].BoardInfo[cnt003].BoardType)
                                {
                                    result = false;
                                    // The unit number shown is the position in m_unitInfo_Real
                                    // plus one, not the UnitID.
                                    SetMessage("拡張ボード構成が一致しません: ユニット" + (cnt002 + 1).ToString()
                                        + " ボード" + (cnt003 + 1).ToString());
                                }
                            }
                        }
                    }
                }

                if (result == true)
                {
                    ret = true;
                }
            }
            //数が違う場合
            else
            {
                // When the counts differ, ret stays false. This loop only collects expected IDs
                // that are absent from the connected units.
                for (cnt004 = 0; cnt004 < m_unitInfo_Data.Length; cnt004++)
                {
                    result = false;
                    for (cnt002 = 0; cnt002 < m_unitInfo_Real.Length; cnt002++)
                    {
                        if (m_unitInfo_Data[cnt004].UnitID == m_unitInfo_Real[cnt002].UnitID)
                        {
                            result = true;
                            break;
                        }
                    }
                    if (result == false)
                    {
                        difId.Add(m_unitInfo_Data[cnt004].UnitID);
                    }
                }
                // The wording depends on which side is larger, but the ID list holds only expected
                // IDs that are missing. With expected {1,2} and connected {1,2,3}, the message
                // says more units are connected and lists no ID.
                if (m_unitInfo_Data.Length < m_unitInfo_Real.Length)
                {
                    s = "ユニットが設定よりも多く接続されています : 不一致ユニットID=";
                }
                else
                {
                    s = "ユニットが設定よりも少なく接続されています : 不一致ユニットID=";
                }
                // Builds a comma-separated list, for example "3,5".
                for (cnt001 = 0; cnt001 < difId.Count; cnt001++)
                {
                    if (cnt001 != 0)
                    {
                        s += @",";
                    }
                    s += ((int)difId[cnt001]).ToString();
                }
                // Shown in dark orange, unlike the default-colour mismatch messages above.
                SetMessage(s, Color.DarkOrange);
            }
            return ret;
        }

        /// <summary>
        /// Step:[フロータスク情報取得]
        /// </summary>
        /// <returns>処理結果(1:正常終了/0:異常終了)</returns>
        private int GetTaskID_DebugStart()
        {
            // Always returns 1; the reply is judged by GetTaskIDWait_DebugStart.
            int ret = 1;
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dataSel = BaseCommunicator.DATA_SEL.TASK_ID_LIST;
            // Sends the request counter for this unit and the unit ID. The wait step resets the
            // counter to 1 for each new unit and raises it for each follow-up request.
            double[] param = new double[2] { m_taskIDCnt, m_unitID_GetTaskID };
            reqRecv.Init(0, false, false, null);
            // Sent through the comm manager of the unit being queried, m_unitID_GetTaskID.
            m_commManager[m_unitID_GetTaskID - 1].DataComm(dataSel,
                BaseCommunicator.DIR_SEL.RECV, param, ref reqRecv, false, 4);
            m_debugStart_GetTaskID_ReqID.UnitID = m_unitID_GetTaskID;
            m_debugStart_GetTaskID_ReqID.ReqID = reqRecv.ReqID;

            AddReqRecv(m_debugStart_GetTaskID_ReqID.UnitID, reqRecv);

            // The wait step's timeout runs from here.
            m_ltimer_DebugStart.Start();

            return ret;
        }
        /// <summary>
        /// Step:[フロータスク情報取得待ち]
        /// </summary>
        private int GetTaskIDWait_DebugStart()
        {
            // Returns 2 while waiting, 3 to have the caller send another task ID request (next
            // batch or next unit), 1 when finished or when monitor mode was chosen, and 0 on an
            // error reply or a timeout.
            int ret = 2;
            lock (m_syncObject_ReqRecv)
            {
                int reqRecvIndex;
                if (CheckRecv(m_debugStart_GetTaskID_ReqID.UnitID,
                    m_debugStart_GetTaskID_ReqID.ReqID, out reqRecvIndex))
                {
                    // An error code in the reply takes the disconnect branch below instead of
                    // being parsed.
                    if (m_reqRecv[m_debugStart_GetTaskID_ReqID.UnitID - 1][reqRecvIndex].ErrCode == 0)
                    {
                        // Appends this reply's IDs to m_taskIDList, and returns true once the list
                        // has reached the total the unit announced.
                        bool fin_flag = PickOutTaskIDList(
                            m_debugStart_GetTaskID_ReqID.UnitID, reqRecvIndex);
                        if (fin_flag == true)
                        {
                            if (m_flowTaskData != null)   //プロジェクトが存在しない場合はnullが入る
                            {
                                int totalTaskCnt = m_taskIDList.Count;
                                // The counts must match first; then each ID is compared word by
                                // word, in order, so a reordered list also counts as a mismatch.
                                if (totalTaskCnt == m_flowTaskData.Length)
                                {
                                    for (int taskCnt = 0; taskCnt < totalTaskCnt; taskCnt++)
                                    {
                                        for (int i = 0; i < m_taskIDList[taskCnt].Length; i++)
                                        {
                                            // The same m_flowTaskData is compared against the list
                                            // of every unit in turn.
                                            if (m_taskIDList[taskCnt][i] != m_flowTaskData[taskCnt].FlowTaskID[i])
                                            {
                                                Logger.LogFileWrite("タスクID不一致 taskIDList=" + m_taskIDList[taskCnt][i]
                                                    + ", m_flowTaskData=" + m_flowTaskData[taskCnt].FlowTaskID[i]
                                                    + ", " + m_flowTaskData[taskCnt].FlowName);
                                                ret = 0;
                                                break;
                                            }
                                        }
                                        if (ret == 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    Logger.LogFileWrite("GetTaskIDWait_DebugStart フロータスク数が一致しない m_taskIDList.Count="
                                        + m_taskIDList.Count + ", m_flowTaskData.Length=" + m_flowTaskData.Length);
                                    ret = 0;
                                }
                            }
                            else if(m_taskIDList.Count != 0)
                            {
                                // With no project data, any task ID reported by the unit is a
                                // mismatch.
                                Logger.LogFileWrite("GetTaskIDWait_DebugStart フロータスクなし m_taskIDList.Count="
                                    + m_taskIDList.Count);
                                ret = 0;
                            }

                            // A mismatch does not fail the start: a message is shown, monitor mode
                            // begins, and 1 is returned.
                            if (ret == 0)
                            {
                                SetMessage(MSG_DISAGREE_FLOW_TASK);
                                StartMonitorMode();
                                ret = 1;
                            }
                            else
                            {
                                ret = 1;
                                // With a full download pending, the remaining units are not
                                // queried.
                                if (m_allDownloadFlag == true)
                                {
                                    StartMonitorMode();
                                }
                                else
                                {
                                    // Moves to the next unit. If one remains, the counter and the
                                    // list are reset and 3 asks for the first request to that
                                    // unit; after the last unit, ret stays 1.
                                    m_unitID_GetTaskID++;
                                    if (m_unitID_GetTaskID <= m_unitNum)
                                    {
                                        m_taskIDCnt = 1;
                                        m_taskIDList = new List<uint[]>();
                                        ret = 3;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The list is still short of the announced total, so the counter is
                            // raised and 3 asks for the next batch from the same unit.
                            m_taskIDCnt++;
                            ret = 3;
                        }
                        // The request is deleted whatever the outcome, so a later CheckRecv cannot
                        // see this reply again.
                        DelReq(m_debugStart_GetTaskID_ReqID.UnitID, m_debugStart_GetTaskID_ReqID.ReqID);
                    }
                    else
                    {
                        CommErrorRes();
                        DisconnectComm();
                        ret = 0;
                        DelReq(m_debugStart_GetTaskID_ReqID.UnitID, m_debugStart_GetTaskID_ReqID.ReqID);
                    }
                }
                else
                {
                    // On timeout the request is reported, the start sequence returns to STANDBY,
                    // and 0 is returned.
                    if (CheckTimeout(m_ltimer_DebugStart) == true)
                    {
                        CommTimeOut(new REQ_ID[] { m_debugStart_GetTaskID_ReqID });
                        m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                        ret = 0;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// 指定した受信データを参照しタスクID情報を取得する
        /// </summary>
        /// <param name="unitID">通信に使用したユニットID</param>
        /// <param name="index">受信データ参照先</param>
        /// <returns>true:全タスクID取得完了</returns>
        private bool PickOutTaskIDList(int unitID, int index)
        {
            // Returns true only when the accumulated list size exactly equals the total announced
            // by the unit.
            bool ret = false;
            lock (m_syncObject_ReqRecv)
            {

                uint[] taskID;
                int getTaskNum = 0;
                // The announced total is a big-endian 16-bit count at bytes 12 and 13; for example
                // 0x00 and 0x05 give 5.
                getTaskNum = (int)m_reqRecv[unitID - 1][index].RecvData[12] << 8;
                getTaskNum += (int)m_reqRecv[unitID - 1][index].RecvData[13];

                // IDs are 16-byte entries starting at offset 16, and leftover bytes that do not
                // fill an entry are ignored. A 64-byte reply holds (64-16)/16 = 3 IDs.
                int addNum = ((m_reqRecv[unitID - 1][index].RecvData.Length - 16) / 16);

                for (int addCnt = 0; addCnt < addNum; addCnt++)
                {
                    taskID = new uint[4];
                    for (int cnt = 0; cnt < 4; cnt++)
                    {
                        // Each ID is four big-endian 32-bit words; word cnt of entry addCnt starts
                        // at byte 16 + 4*cnt + 16*addCnt.
                        taskID[cnt] = (uint)m_reqRecv[unitID - 1][index].RecvData[16 + cnt * 4 + addCnt * 16] << 24;
                        taskID[cnt] += (uint)m_reqRecv[unitID - 1][index].RecvData[17 + cnt * 4 + addCnt * 16] << 16;
                        taskID[cnt] += (uint)m_reqRecv[unitID - 1][index].RecvData[18 + cnt * 4 + addCnt * 16] << 8;
                        taskID[cnt] += (uint)m_reqRecv[unitID - 1][index].RecvData[19 + cnt * 4 + addCnt * 16];
                    }
                    // Entries are appended in reply order, which matters because the wait step
                    // compares by position.
                    m_taskIDList.Add((uint[])taskID.Clone());
                }

                // The count is checked against the whole accumulated list, so m_taskIDList must be
                // reset per unit, as the wait step does.
                if (getTaskNum == m_taskIDList.Count)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Step:[ブレークポイントセット]
        /// </summary>
        /// <returns></returns>
        private int SetBreakPoint_DebugStart()
        {
            // Always returns 1; the timer is always started.
            int ret = 1;

            uint[] taskID_Mod;
            int stepID_Mod;
            int unitNo = -1;
            int threadNo = -1;

            // One request slot per breakpoint, in m_breakPointInfo order.
            m_debugStart_SetBP_ReqID = new REQ_ID[m_breakPointInfo.Count];
            for (int cnt = 0; cnt < m_breakPointInfo.Count; cnt++)
            {
                // The string task UUID is converted to binary, and CheckUnit resolves which unit
                // and thread own that task and step through its ref parameters.
                taskID_Mod = ConvUUID_STRtoBIN(m_breakPointInfo[cnt].TaskID_Str);
                stepID_Mod = m_breakPointInfo[cnt].StepID;
                CheckUnit(taskID_Mod, stepID_Mod, ref unitNo, ref threadNo);

                BaseCommunicator.DATA_SEL dataSel;
                dataSel = BaseCommunicator.DATA_SEL.SET_BREAK_POINT;
                BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();

                // The request carries the unit number, thread number and step ID.
                double[] param = new double[3] { unitNo, threadNo, stepID_Mod };

                reqRecv.Init(0, false, false, null);
                // The request goes out on the resolved unit's own comm manager, in the SEND
                // direction.
                m_commManager[unitNo - 1].DataComm(dataSel, BaseCommunicator.DIR_SEL.SEND,
                    param, ref reqRecv, false, 4);

                // Unit and ReqID are recorded so the wait step can find each reply.
                m_debugStart_SetBP_ReqID[cnt].UnitID = unitNo;
                m_debugStart_SetBP_ReqID[cnt].ReqID = reqRecv.ReqID;
                AddReqRecv(unitNo, reqRecv);
            }

            if (ret == 1)
            {
                // The wait step's timeout runs from here.
                m_ltimer_DebugStart.Start();
            }
            return ret;
        }
        /// <summary>
        /// Step:[ブレークポイントセット完了待」
        /// </summary>
        /// <returns>0:エラー 1:正常 2:実行中</returns>
        private int SetBreakPointWait_DebugStart()
        {
            // Returns 1 once every breakpoint reply has arrived, 2 while any is outstanding, and 0
            // on timeout. An empty breakpoint list returns 1 straight away.
            int ret = 1;
            for (int cnt = 0; cnt < m_debugStart_SetBP_ReqID.Length; cnt++)
            {
                int reqRecvIndex;
                if (CheckRecv(m_debugStart_SetBP_ReqID[cnt].UnitID, 
                    m_debugStart_SetBP_ReqID[cnt].ReqID, out reqRecvIndex) == false)
                {
                    ret = 2;
                    break;
                }
            }

            if (ret == 2)
            {
                // The timeout is checked only while some reply is still missing.
                if (CheckTimeout(m_ltimer_DebugStart) == true)
                {
                    CommTimeOut(m_debugStart_GetBoardInfo_ReqID);
                    m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                    ret = 0;
                }
            }

            return ret;
        }
        #endregion

        #region デバッグ終了
        /// <summary>
        /// エディタデバッグ終了後、モニタ/デバッグ状態を終了待ちに変更、
        /// NX2000デバッグ終了の準備をする
        /// </summary>
        public void StartFinDebug()
        {
            // Editor debug mode monitoring is stopped before the state changes, so it cannot act
            // during the end sequence.
            StopThread_CheckEditorDebugMode(); // エディタデバックモード監視を終了


            // Both debugger and monitor states move to END_READY at the first end step. Any other
            // state is left alone, so a repeated call does nothing.
            if (m_state == STATE.DEBUGGER)
            {
                m_state = STATE.END_READY;
                m_step_DebugEnd = STEP_DEBUG_END.EDITOR_DEBUG_END;
            }
            else if (m_state == STATE.MONITOR)
            {
                m_state = STATE.END_READY;
                m_step_DebugEnd = STEP_DEBUG_END.EDITOR_DEBUG_END;
            }
        }

        /// <summary>
        /// 監視スレッド終了処理Step処理
        /// </summary>
        private void Step_FinDebug()
        {
            // Each call runs at most one step; Step_FinDebug is meant to be called repeatedly
            // until the sequence reaches STANDBY.
            int ret = 1;

            switch (m_step_DebugEnd)
            {
                #region Step:[エディタ側デバッグ終了処理]
                case STEP_DEBUG_END.EDITOR_DEBUG_END:
                    // AllClearBP_EditorDebugEnd always returns 1, so this step always advances.
                    ret = AllClearBP_EditorDebugEnd();
                    if (ret == 1)
                    {
                        // The editor debug mode check is parked here, before breakpoints are
                        // cleared.
                        m_step_CheckEditorDebugMode = STEP_CHECK_EDITOR_DEBUG_MODE.STANDBY;
                        m_step_DebugEnd = STEP_DEBUG_END.ALL_CLEAR_BP;
                    }
                    break;
                #endregion

                #region Step:[全ブレークポイント解除]
                case STEP_DEBUG_END.ALL_CLEAR_BP:
                    // Each pass sends a clear for the first breakpoint only. With no breakpoints,
                    // nothing is sent and the sequence skips ahead to SYS_RUN.
                    ret = AllClearBP_FinDebag();
                    if (ret == 1)
                    {
                        if (0 < m_breakPointInfo.Count)
                        {
                            m_step_DebugEnd = STEP_DEBUG_END.ALL_CLEAR_BP_WAIT;
                        }
                        else
                        {
                            m_step_DebugEnd = STEP_DEBUG_END.SYS_RUN;
                        }
                    }
                    break;
                #endregion

                #region Step:[ブレークポイント解除完了待ち]
                case STEP_DEBUG_END.ALL_CLEAR_BP_WAIT:
                    // A result of 3 means breakpoints remain, so the sequence goes back and clears
                    // the next one. Three breakpoints take three CLEAR/WAIT rounds.
                    ret = AllClearBPWait_FinDebug();
                    if (ret == 1)
                    {
                        m_step_DebugEnd = STEP_DEBUG_END.SYS_RUN;
                    }
                    else if (ret == 3)
                    {
                        m_step_DebugEnd = STEP_DEBUG_END.ALL_CLEAR_BP;
                    }
                    break;
                #endregion

                #region Step:[システム動作]
                // This step only advances; no request is sent from here.
                case STEP_DEBUG_END.SYS_RUN:
                    m_step_DebugEnd = STEP_DEBUG_END.SYS_RUN_WAIT;
                    break;
                #endregion

                #region Step:[システム動作完了待ち]
                case STEP_DEBUG_END.SYS_RUN_WAIT:
                    // The editor is told the session has ended a second time, after the
                    // breakpoints are cleared.
                    SendDebugEndToEditor();
                    
                    // Only connections still open are ended.
                    for (int i = 0; i < m_commManager.Length; i++)
                    {
                        if (m_commManager[i].IsConnected)
                        {
                            m_commManager[i].EndComm();
                        }
                    }
                    PCNetController.RestoreIPConfig(); // IPアドレスを復元
                    m_step_DebugEnd = STEP_DEBUG_END.STANDBY;
                    // All three step machines and the overall state return to standby before the
                    // disconnect message is shown.
                    m_state = STATE.STANDBY;
                    m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                    // 切断メッセージ表示
                    SetMessage(MSG_DISCONNECT_NX2K, Color.Blue);
                    // Cleared last, after every state has been reset.
                    m_Thread_Step_Live = false;
                    break;
                #endregion

                #region Step:[STANDBY]
                case STEP_DEBUG_END.STANDBY:
                    break;
                #endregion
            }

            // Any step that fails parks the end sequence at STANDBY, without closing connections
            // or restoring the IP configuration.
            if (ret == 0)
            {
                m_step_DebugEnd = STEP_DEBUG_END.STANDBY;
            }
        }

        /// <summary>
        /// Step:[エディタ側デバッグ終了処理]
        /// </summary>
        /// <returns>処理結果(1:正常終了/0:異常終了)</returns>
        private int AllClearBP_EditorDebugEnd()
        {
            int ret = 1;
            SendDebugEndToEditor();
            return ret;
        }
        /// <summary>
        /// Step:[ブレークポイント全解除]
        /// </summary>
        /// <returns>処理結果(1:正常終了/0:異常終了)</returns>
        private int AllClearBP_FinDebag()
        {
            // Returns 1 even when there is no breakpoint and nothing is sent.
            int ret = 1;
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dataSel = BaseCommunicator.DATA_SEL.CLEAR_BREAK_POINT;

            uint[] taskID_Mod;
            int stepID_Mod;
            int unitNum = -1;
            int threadNum = -1;
            // Only the first breakpoint is cleared per call; the wait step removes that entry once
            // its reply arrives.
            if (0 < m_breakPointInfo.Count)
            {
                taskID_Mod = ConvUUID_STRtoBIN(m_breakPointInfo[0].TaskID_Str);
                stepID_Mod = m_breakPointInfo[0].StepID;
                CheckUnit(taskID_Mod, stepID_Mod, ref unitNum, ref threadNum);
                reqRecv.Init(0, false, false, null);

                double[] param = new double[3] { unitNum, threadNum, stepID_Mod };
                m_commManager[unitNum - 1].DataComm(dataSel, BaseCommunicator.DIR_SEL.SEND,
                    param, ref reqRecv, false, 4);
                m_debugEnd_AllClearBP_ReqID.UnitID = unitNum;
                m_debugEnd_AllClearBP_ReqID.ReqID = reqRecv.ReqID;

                AddReqRecv(unitNum, reqRecv);

                // AllClearBPWait_FinDebug measures its timeout from here.
                m_ltimer_DebugEnd.Start();
            }
            return ret;
        }
        /// <summary>
        /// Step:[ブレークポイント解除完了待ち]
        /// </summary>
        private int AllClearBPWait_FinDebug()
        {
            // Returns 2 while waiting, 3 when more breakpoints remain, 1 when the list is empty,
            // and 0 on timeout.
            int ret = 2;
            int reqRecvIndex;
            lock (m_syncObject_ReqRecv)
            {
                if (CheckRecv(m_debugEnd_AllClearBP_ReqID.UnitID,
                    m_debugEnd_AllClearBP_ReqID.ReqID, out reqRecvIndex))
                {
                    // Any reply counts as done; its error code is not read here.
                    DelReq(m_debugEnd_AllClearBP_ReqID.UnitID,
                    m_debugEnd_AllClearBP_ReqID.ReqID);
                    // Removes the entry that was just cleared, which is always index 0, so the
                    // next clear targets the following breakpoint.
                    DelBreakPointInfo(m_breakPointInfo[0].TaskID_Str, m_breakPointInfo[0].StepID);
                    if (0 < m_breakPointInfo.Count)
                    {
                        ret = 3;
                    }
                    else
                    {
                        ret = 1;
                    }
                }
                else
                {
                    // On timeout the request is reported and 0 is returned, which makes
                    // Step_FinDebug park the end sequence.
                    if (CheckTimeout(m_ltimer_DebugEnd) == true)
                    {
                        CommTimeOut(new REQ_ID[] { m_debugEnd_AllClearBP_ReqID });
                        m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                        ret = 0;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Step:[システム動作要求]
        /// </summary>
        private int SysRun_FinDebug()
        {
            // Returns 1 when SendSysCtrlComm accepted the system run request and 0 otherwise.
            int ret = 1;
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();

            reqRecv.Init(0, false, false, null);
            ret = SendSysCtrlComm(ref reqRecv, BaseCommunicator.DATA_SEL.SYS_RUN);
            if (ret == 1)
            {
                //UI の問題でUnitIDを1と指定している。異なるユニットでリクエストを送った場合に正常動作しない。
                m_debugEnd_SysRun_ReqID.UnitID = 1;
                // The request is tracked under unit 1 so the wait step looks it up there.
                m_debugEnd_SysRun_ReqID.ReqID = reqRecv.ReqID;
                AddReqRecv(m_debugEnd_SysRun_ReqID.UnitID, reqRecv);

                // SysRunWait_FinDebug measures its timeout from here.
                m_ltimer_DebugEnd.Start();
            }
            else
            {
                // Any result other than 1 from SendSysCtrlComm is normalised to 0.
                ret = 0;
            }
            return ret;
        }
        /// <summary>
        /// Step:[システム動作要求待ち]
        /// </summary>
        private int SysRunWait_FinDebug()
        {
            // Returns 2 while waiting, 1 once the reply is found and deleted, and 0 on timeout.
            int ret = 2;
            int reqRecvIndex;
            lock (this.m_syncObject_ReqRecv)
            {
                // Arrival alone completes the step; the reply content is not read.
                if (CheckRecv(m_debugEnd_SysRun_ReqID.UnitID,
                    m_debugEnd_SysRun_ReqID.ReqID, out reqRecvIndex) == true)
                {
                    DelReq(m_debugEnd_SysRun_ReqID.UnitID,
                    m_debugEnd_SysRun_ReqID.ReqID);
                    ret = 1;
                }
                else
                {
                    if (CheckTimeout(m_ltimer_DebugEnd) == true)
                    {
                        CommTimeOut(new REQ_ID[] { m_debugEnd_SysRun_ReqID });
                        m_step_DebugStart = STEP_DEBUG_START.STANDBY;
                        ret = 0;
                    }
                }
            }
            return ret;
        }
        #endregion

        #region ユニット状態監視

        /// <summary>
        /// Step:[ユニット状態紐]
        /// </summary>
        private void Step_GetUnitState()
        {
            // Cycles endlessly: each unit's run state in turn, then the Ethernet timeout setting,
            // then back to unit state. A result of 0 stops polling.
            int ret = 1;

            switch (m_step_UnitState)
            {
                #region Step:[ユニット状態取得]
                // The request for the current unit (m_unitID_GetUnitState) is sent, and its timer
                // starts only once the send has reported 1.
                case STEP_UNIT_STATE.GET_UNIT_STATE:
                    ret = GetUnitState_GetUnitState();
                    if (ret == 1)
                    {
                        m_step_UnitState = STEP_UNIT_STATE.GET_UNIT_STATE_WAIT;
                        m_ltimer_UnitState.Start();
                    }
                    break;
                #endregion

                #region Step:[ユニット状態取得待ち]
                case STEP_UNIT_STATE.GET_UNIT_STATE_WAIT:
                    ret = GetUnitState_GetUnitStateWait();
                    if (ret == 1)
                    {
                        m_step_UnitState = STEP_UNIT_STATE.GET_ETHER_TIMEOUT_ENABLE;
                    }
                    else if (ret == 3)
                    {
                        // 3 means more units remain in this round, so the next unit's state is
                        // requested.
                        m_step_UnitState = STEP_UNIT_STATE.GET_UNIT_STATE;
                    }
                    break;
                #endregion

                #region Step:[イーサネットタイムアウト監視設定取得]
                case STEP_UNIT_STATE.GET_ETHER_TIMEOUT_ENABLE:
                    ret = GetUnitState_GetEtherTimeoutEnable();
                    if (ret == 1)
                    {
                        m_step_UnitState = STEP_UNIT_STATE.GET_ETHER_TIMEOUT_ENABLE_WAIT;
                    }
                    break;
                #endregion

                #region Step:[イーサネットタイムアウト監視設定取得待ち]
                case STEP_UNIT_STATE.GET_ETHER_TIMEOUT_ENABLE_WAIT:
                    ret = GetUnitState_GetEtherTimeoutEnableWait();
                    if (ret == 1)
                    {
                        // After the Ethernet timeout read, a new round of unit state polling
                        // begins.
                        m_step_UnitState = STEP_UNIT_STATE.GET_UNIT_STATE;
                    }
                    break;
                #endregion

                #region Step:[STANDBY]
                case STEP_UNIT_STATE.STANDBY:
                    break;
                #endregion
            }

            // An error or timeout parks the poll at STANDBY until something restarts it.
            if (ret == 0)
            {
                m_step_UnitState = STEP_UNIT_STATE.STANDBY;
            }
        }

        /// <summary>
        /// Step:[ユニット状態取得]
        /// </summary>
        /// <returns></returns>
        private int GetUnitState_GetUnitState()
        {
            // Always returns 1; the reply is handled by GetUnitState_GetUnitStateWait.
            int ret = 1;
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dataSel = BaseCommunicator.DATA_SEL.RUN_STATE;

            //GetData要求
            double[] param = new double[5];
            // ParamName is set before DataNo is read into the request parameters.
            TypeBase tData = new TypeBase();

            reqRecv.Init(0, false, false, null);
            tData.DataKind = 0x03;
            tData.ParamName = "MAIN:ユニットマネージャ状態";
            // Parameters: unit number, variable kind, frame 0, one system variable, and the
            // variable number taken from tData.
            param[0] = m_unitID_GetUnitState; //ユニット番号
            param[1] = tData.DataKind; //変数種類
            param[2] = 0; //フレーム番号
            param[3] = 1; //システム変数要求数
            param[4] = tData.DataNo; //ユニットマネージャ状態番号
            
            // Sent to the unit currently being polled, through its own comm manager.
            m_commManager[m_unitID_GetUnitState - 1].DataComm(dataSel, BaseCommunicator.DIR_SEL.RECV,
                param, ref reqRecv, false, 4);
            m_unitState_ReqID.UnitID = m_unitID_GetUnitState;
            m_unitState_ReqID.ReqID = reqRecv.ReqID;

            AddReqRecv(m_unitID_GetUnitState, reqRecv);

            return ret;
        }
        /// <summary>
        /// Step:[ユニット状態取得待ち]
        /// </summary>
        private int GetUnitState_GetUnitStateWait()
        {
            // Returns 2 while waiting, 3 to poll the next unit, 1 after the last unit or an
            // unexpected reply, and 0 on timeout.
            int ret = 2;
            int reqRecvIndex;
            // The values start at byte 12 and are 8 bytes each.
            int valRef = 12;
            lock (m_syncObject_ReqRecv)
            {
                if (CheckRecv(m_unitState_ReqID.UnitID, m_unitState_ReqID.ReqID,
                    out reqRecvIndex) == true)
                {
                    // Exactly one value is expected: a 20-byte reply gives (20-12)/8 = 1. Any
                    // other size stores nothing and does not advance the unit, so the step returns
                    // 1.
                    int valNum = (m_reqRecv[m_unitState_ReqID.UnitID - 1][reqRecvIndex].RecvData.Length - valRef) / 8;
                    if (valNum == 1)
                    {
                        double[] result = new double[valNum];
                        for (int i = 0; i < valNum; i++)
                        {
                            result[i] = PickOutDoubleData(m_unitState_ReqID.UnitID,
                                reqRecvIndex, valRef + i * 8);
                        }

                        // The double is truncated to an integer and stored as that unit's run
                        // state at index unit ID minus one.
                        m_nx2kRunState[m_unitState_ReqID.UnitID - 1] = 
                            (NX2kConst.NX2K_RUN_STATE)(int)result[0];

                        // Units are polled round-robin from 1 to m_unitNum; past the last, polling
                        // wraps to 1 and the round ends.
                        m_unitID_GetUnitState++;
                        if (m_unitID_GetUnitState > m_unitNum)
                        {
                            m_unitID_GetUnitState = 1;
                            // At the end of a round, a pending set-all-breakpoints request is
                            // served once unit 1 reports RUN. The flag is cleared first, so it is
                            // served only once.
                            if (m_nx2kRunState[0] == NX2kConst.NX2K_RUN_STATE.RUN
                                && m_SetAllBreakPointReq == true)
                            {
                                m_SetAllBreakPointReq = false;
                                SetAllBreakPoint();
                            }
                        }
                        else
                        {
                            ret = 3;
                        }
                    }
                    // The request is deleted whether or not the reply was used.
                    DelReq(m_unitState_ReqID.UnitID, m_unitState_ReqID.ReqID);
                    if (ret != 3)
                    {
                        ret = 1;
                    }
                }
                else
                {
                    // The timeout is measured from when the request was sent.
                    if (CheckTimeout(m_ltimer_UnitState) == true)
                    {
                        CheckRecv(m_unitState_ReqID.UnitID, m_unitState_ReqID.ReqID,
                            out reqRecvIndex);
                        CommTimeOut(new REQ_ID[] { m_unitState_ReqID });
                        ret = 0;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Step:[イーサネットタイムアウト監視設定取得]
        /// </summary>
        /// <returns></returns>
        private int GetUnitState_GetEtherTimeoutEnable()
        {
            // Always returns 1; the matching wait step checks the reply.
            int ret = 1;
            BaseCommunicator.REQ_RECV reqRecv = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dataSel = BaseCommunicator.DATA_SEL.RUN_STATE;

            //GetData要求
            double[] param = new double[5];
            TypeBase tData = new TypeBase();

            reqRecv.Init(0, false, false, null);
            tData.DataKind = 0x03;
            tData.ParamName = "MAIN:Etherタイムアウト有効";
            // The Ethernet timeout setting is always read from unit 1 through m_commManager[0].
            param[0] = 1; //ユニット番号
            param[1] = tData.DataKind; //変数種類
            param[2] = 0; //フレーム番号
            param[3] = 1; //システム変数要求数
            param[4] = tData.DataNo; //Etherタイムアウト有効番号

            m_commManager[0].DataComm(dataSel, BaseCommunicator.DIR_SEL.RECV,
                param, ref reqRecv, false, 4);
            // This reuses m_unitState_ReqID, overwriting the unit state request record that the
            // wait step reads.
            m_unitState_ReqID.UnitID = 1;
            m_unitState_ReqID.ReqID = reqRecv.ReqID;

            // Registered under unit 1, matching the unit the request was sent to.
            AddReqRecv(1, reqRecv);

            return ret;
        }
        #endregion

    }
}
