/*
 * Builds monitor read requests for boards, user memory, user string memory and user timers, sends
 * them, and copies the replies back into the shared m_monitorData lists. The MonitorDataReq_*
 * methods run first. Each one holds m_syncObj_MonitorData, turns the monitored entries into
 * MEM_GET or MEM_GET_STR items, calls SendMonitorDataReq, and records each request ID together
 * with what is needed to decode its reply. ResMonitorDataWait2 is then polled. It returns 2 while
 * any collector reports a reply still outstanding. The board and user memory collectors find
 * replies through CheckRecv, read 8-byte values with PickOutDoubleData and release answered
 * requests with DelReq. They call their MoniDataAddDel_* methods only once nothing of theirs is
 * left pending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NX_Fit_Lib.Timer;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Network;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// モニタ・デバッグ機能
    /// </summary>
    public partial class MonitorDebugger
    {
        #region//メンバ関数
        /// <summary>
        /// モニタリストにて指定データに一致する情報を取得し情報を取得
        ///　※データ取得完了待ち
        /// </summary>
        /// <returns></returns>
        private int MonitorDataReq_Board2()
        {
            // result is never changed afterwards, so every run that reaches the end returns 1 and
            // the return value carries no status.
            int result = 1;
            // One reqInf is shared by all per-unit sends. After each SendMonitorDataReq call its
            // ReqID is read, so the unit's request is recorded before the next send reuses it.
            BaseCommunicator.REQ_RECV reqInf = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dataSel = NX_Fit_Lib.Network.BaseCommunicator.DATA_SEL.MONITOR_DATA;
            // reqData and readsizes are parallel lists. Entry k of readsizes is the number of
            // 8-byte values the k-th item of reqData reads. Both are rebuilt for every unit.
            List<TypeBase> reqData = new List<TypeBase>();
            List<int> readsizes = new List<int>();
            TypeBase data;

            // Creating a new request-info object drops all bookkeeping from the previous round.
            // PickOutMonitorData_Board then only matches replies against the requests built in
            // this call.
            m_monitorDataReqInfo_Board = new MONITOR_DATA_REQ_INFO();

            // moniInfo gets one record per board item, in the same order the items are appended to
            // reqData, across all units. dataNum and reqID get one element per unit that actually
            // sent a request, and the two stay index-aligned.
            m_monitorDataReqInfo_Board.moniInfo = new List<MONITOR_INF>();
            m_monitorDataReqInfo_Board.dataNum = new List<int>();
            m_monitorDataReqInfo_Board.reqID = new List<REQ_ID>();

            // Unit IDs are walked from 1 up to the number of real units, with one send per unit at
            // most. A board whose unitID is outside that range is never requested.
            for (int i = 1; i <= m_unitInfo_Real.Length; ++i)
            {
                // These lists are cleared per unit so that each unit's request carries only its
                // own boards' items.
                reqData.Clear();
                readsizes.Clear();
                // The send also happens inside this lock, so the monitor lists cannot change
                // between building the items and recording their moniInfo records.
                lock (m_syncObj_MonitorData)
                {
                    //---IO
                    for (int ii = 0; ii < m_monitorData.IO.Count; ++ii)
                    {
                        // Board kinds are always appended in the same order: IO, axis, AD, small
                        // AD, DA, counter, SCI. The decoder walks moniInfo in this order and moves
                        // its payload offset forward record by record, so it expects the reply
                        // values to follow the same order.
                        if (i == m_monitorData.IO[ii].Inf.unitID)
                        {
                            data = new TypeBase();
                            data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET);
                            data.UnitID = (byte)(m_monitorData.IO[ii].Inf.unitID);
                            data.BoardID = (byte)(m_monitorData.IO[ii].Inf.boardID);
                            data.ParamName = "IO:入力ポート";
                            reqData.Add(data);
                            // The IO decoder later reads exactly IO_BOARD.MON_MAX values for this
                            // item. This read size and that loop bound must stay equal, or every
                            // later record of the unit decodes from the wrong offset.
                            readsizes.Add((int)Def.IO_BOARD.MON_MAX);
                            m_monitorDataReqInfo_Board.moniInfo.Add(new MONITOR_INF((int)data.UnitID, (int)data.BoardID, MONITOR_DATA_TYPE.IO));
                        }
                    }
                    //---軸
                    for (int ii = 0; ii < m_monitorData.Axis.Count; ++ii)
                    {
                        if (i == m_monitorData.Axis[ii].Inf.unitID)
                        {
                            data = new TypeBase();
                            data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET);
                            data.UnitID = (byte)(m_monitorData.Axis[ii].Inf.unitID);
                            data.BoardID = (byte)(m_monitorData.Axis[ii].Inf.boardID);
                            // The axis number comes from Inf.param[0], so param must hold at least
                            // one element for every monitored axis.
                            data.ParamName = "AXIS:" + m_monitorData.Axis[ii].Inf.param[0].ToString() + ":原点復帰中ステータス";
                            reqData.Add(data);
                            readsizes.Add((int)Def.AXIS_BOARD.MON_MAX);
                            // The axis number stored in moniInfo is what the decoder compares with
                            // Inf.axisNo. It is the only thing that tells apart several axes on
                            // the same board, so param[0] and axisNo have to agree for the reply
                            // to land on the right entry.
                            m_monitorDataReqInfo_Board.moniInfo.Add(new MONITOR_INF((int)data.UnitID, (int)data.BoardID, MONITOR_DATA_TYPE.AXIS, m_monitorData.Axis[ii].Inf.param[0]));
                        }
                    }
                    //---AD
                    for (int ii = 0; ii < m_monitorData.AD.Count; ++ii)
                    {
                        if (i == m_monitorData.AD[ii].Inf.unitID)
                        {
                            data = new TypeBase();
                            data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET);
                            data.UnitID = (byte)(m_monitorData.AD[ii].Inf.unitID);
                            data.BoardID = (byte)(m_monitorData.AD[ii].Inf.boardID);
                            data.ParamName = "AD:1:入力値";
                            reqData.Add(data);
                            // The AD, small AD, DA and counter items read MON_VAL_MAX values
                            // rather than MON_MAX. The decoder for each of these kinds reads the
                            // same count back.
                            readsizes.Add((int)Def.AD_BOARD.MON_VAL_MAX);
                            m_monitorDataReqInfo_Board.moniInfo.Add(new MONITOR_INF((int)data.UnitID, (int)data.BoardID, MONITOR_DATA_TYPE.AD));
                        }
                    }
                    //---AD(小型)
                    for (int ii = 0; ii < m_monitorData.AD2.Count; ++ii)
                    {
                        if (i == m_monitorData.AD2[ii].Inf.unitID)
                        {
                            data = new TypeBase();
                            data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET);
                            data.UnitID = (byte)(m_monitorData.AD2[ii].Inf.unitID);
                            data.BoardID = (byte)(m_monitorData.AD2[ii].Inf.boardID);
                            data.ParamName = "AD2:1:モニタ";
                            reqData.Add(data);
                            readsizes.Add((int)Def.AD2_BOARD.MON_VAL_MAX);
                            m_monitorDataReqInfo_Board.moniInfo.Add(new MONITOR_INF((int)data.UnitID, (int)data.BoardID, MONITOR_DATA_TYPE.AD2));
                        }
                    }
                    //---DA
                    for (int ii = 0; ii < m_monitorData.DA.Count; ++ii)
                    {
                        if (i == m_monitorData.DA[ii].Inf.unitID)
                        {
                            data = new TypeBase();
                            data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET);
                            data.UnitID = (byte)(m_monitorData.DA[ii].Inf.unitID);
                            data.BoardID = (byte)(m_monitorData.DA[ii].Inf.boardID);
                            data.ParamName = "DA:1:出力値";
                            reqData.Add(data);
                            readsizes.Add((int)Def.DA_BOARD.MON_VAL_MAX);
                            m_monitorDataReqInfo_Board.moniInfo.Add(new MONITOR_INF((int)data.UnitID, (int)data.BoardID, MONITOR_DATA_TYPE.DA));
                        }
                    }
                    //---CNT
                    for (int ii = 0; ii < m_monitorData.Cnt.Count; ++ii)
                    {
                        if (i == m_monitorData.Cnt[ii].Inf.unitID)
                        {
                            data = new TypeBase();
                            data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET);
                            data.UnitID = (byte)(m_monitorData.Cnt[ii].Inf.unitID);
                            data.BoardID = (byte)(m_monitorData.Cnt[ii].Inf.boardID);
                            data.ParamName = "CNT:1:カウント値";
                            reqData.Add(data);
                            readsizes.Add((int)Def.CNT_BOARD.MON_VAL_MAX);
                            m_monitorDataReqInfo_Board.moniInfo.Add(new MONITOR_INF((int)data.UnitID, (int)data.BoardID, MONITOR_DATA_TYPE.CNT));
                        }
                    }

                    //---SCI(主にエラー)
                    for (int ii = 0; ii < m_monitorData.SCI.Count; ++ii)
                    {
                        if (i == m_monitorData.SCI[ii].Inf.unitID)
                        {
                            data = new TypeBase();
                            data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET);
                            data.UnitID = (byte)(m_monitorData.SCI[ii].Inf.unitID);
                            data.BoardID = (byte)(m_monitorData.SCI[ii].Inf.boardID);
                            data.ParamName = "SCI:1:送信トリガ";
                            reqData.Add(data);
                            // SCI items read SCI_BOARD.MON_MAX values. The decoder keeps only the
                            // four error values found at the MON_ERR_01 to MON_ERR_04 positions.
                            readsizes.Add((int)Def.SCI_BOARD.MON_MAX);
                            m_monitorDataReqInfo_Board.moniInfo.Add(new MONITOR_INF((int)data.UnitID, (int)data.BoardID, MONITOR_DATA_TYPE.SCI));
                        }
                    }

                    // A unit with no monitored board sends nothing and adds nothing to dataNum or
                    // reqID, which keeps those two lists aligned.
                    if (0 < reqData.Count)
                    {
                        // sizeTotal is the number of 8-byte values the reply must carry. For
                        // instance, reads of 3 and 5 values give 8. PickOutMonitorData_Board
                        // accepts a reply only when its payload length divided by 8 equals this
                        // total.
                        int sizeTotal = 0;
                        for (int ii = 0, iiMax = readsizes.Count; ii < iiMax; ++ii)
                        {
                            sizeTotal += readsizes[ii];
                        }

                        m_monitorDataReqInfo_Board.dataNum.Add(sizeTotal);

                        // モニタ要求発行
                        SendMonitorDataReq(dataSel, readsizes.ToArray(), reqData.ToArray(), ref reqInf);
                        // The request is keyed by the unit of its first item. That matches i,
                        // because every item was filtered on unitID == i. Board requests carry an
                        // empty parameter array.
                        m_monitorDataReqInfo_Board.reqID.Add(new REQ_ID(reqData[0].UnitID, reqInf.ReqID, new int[] { }));
                    }
                }
            }

            // リクエスト有 and 受信待ちタイマスタート
            if (m_monitorDataReqInfo_Board.reqID.Count != 0)
            {
                // The timer starts only when at least one request went out.
                // PickOutMonitorData_Board tests it with CheckTimeout and gives up on replies that
                // never arrive.
                m_ltimer_MonitorBoard.Start();
            }

            return result;
        }

        /// <summary>
        /// モニタリストにて指定データに一致する情報を取得し情報を取得
        ///　※データ取得完了待ち
        /// </summary>
        /// <returns></returns>
        private int MonitorDataReq_UM2()
        {
            // As in the board version, result is never changed, so the method returns 1 whenever
            // it reaches the end.
            int result = 1;
            BaseCommunicator.REQ_RECV reqInf = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dataSel = BaseCommunicator.DATA_SEL.MONITOR_DATA;
            int i;
            int ii;
            int ss;
            int sss;
            List<TypeBase> reqData = new List<TypeBase>();

            TypeBase data;
            int cnt = 0;
            int dataCnt = 0;
            List<int> readSize = new List<int>();
            int count = 0;
            int param0 = 0;
            int param1 = 0;
            
            // reqInf is initialised once and reused for every send in this call. Its ReqID is read
            // straight after each send.
            reqInf.Init(0, false, false, null);
            lock (m_syncObj_MonitorData)
            {
                // The lock is held for the whole build, so the UM list and its param lists cannot
                // change while requests are being formed.
                cnt = m_monitorData.UM.Count;
                // Request IDs from the previous round are forgotten here. Only requests sent in
                // this call are looked for by PickOutMonitorData_UM.
                m_monitor_UM_ReqID.Clear();

                // ss is the position in the current entry's sorted param list where the next item
                // starts. It carries over between outer iterations, so an entry with more runs
                // than one request can hold is split over several requests.
                ss = 0;
                // i has no increment here. It only advances when ss reaches the end of the current
                // entry, so one UM entry may produce several requests in a row.
                for (i = 0; i < cnt; )
                {
                    // param0 records the first list position covered by this request. Together
                    // with param1 it tells the receiving side which Val slots the reply fills.
                    param0 = ss;
                    reqData.Clear();
                    readSize.Clear();

                    // dataCnt counts Val, but the same positions are used to index param, so param
                    // must have at least as many elements as Val.
                    dataCnt = m_monitorData.UM[i].Val.Count;
                    // Sorting puts parameter numbers in ascending order, so consecutive numbers
                    // sit side by side and can be read as one block. The receiving side pairs Val
                    // position k with sorted param[k].
                    m_monitorData.UM[i].Inf.param.Sort();
                    // Each pass emits one item covering a run of consecutive parameter numbers. At
                    // most BD_UNI_MEM.MON_MAX_ONCE items go into one request, and ss jumps to ii,
                    // the first position after the run.
                    for (sss = 0; ss < dataCnt && sss < Def.BD_UNI_MEM.MON_MAX_ONCE; ss = ii, sss++)
                    {
                        // まとめられる数を数える
                        count = 1;
                        // The scan stops at the first gap in the numbering. When it ends, ii is
                        // the start of the next run, or dataCnt if the list is exhausted.
                        for (ii = ss + 1; ii < dataCnt; ++ii)
                        {
                            if (m_monitorData.UM[i].Inf.param[ii - 1] + 1 != m_monitorData.UM[i].Inf.param[ii])
                            {
                                break;
                            }
                            count++;
                        }

                        data = new TypeBase();
                        // The read size is the run length, so one item reads count consecutive
                        // values starting at the run's first parameter number.
                        readSize.Add(count);
                        data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET);
                        data.UnitID = (byte)(m_monitorData.UM[i].Inf.unitID);
                        data.BoardID = (byte)(m_monitorData.UM[i].Inf.boardID);
                        data.ParamName = "MAIN:ユーザメモリ";

                        // The run's first parameter number is added to the DataNo that a new
                        // TypeBase starts with, which addresses the start of the block.
                        data.DataNo += m_monitorData.UM[i].Inf.param[ss];

                        reqData.Add(data);
                        // param1 ends as the last list position of the last run in this request.
                        // In the example above both runs fit, so param0 = 0 and param1 = 4, and
                        // the reply must hold 3 + 2 = 5 values.
                        param1 = ii - 1;
                    }
                    // データフォーマット
                    if (0 < reqData.Count)
                    {
                        // モニタ要求発行
                        SendMonitorDataReq(dataSel, readSize.ToArray(), reqData.ToArray(), ref reqInf);
                        // Param {param0, param1} lets PickOutMonitorData_UM check that the reply
                        // holds param1 - param0 + 1 values. It also tells it to write them into
                        // Val starting at param0.
                        m_monitor_UM_ReqID.Add(new REQ_ID(reqData[0].UnitID, reqInf.ReqID, new int[] { param0, param1 }));
                    }

                    // Once the whole entry is covered, the next entry starts at position 0.
                    // Otherwise the loop repeats for the same entry and sends its remaining runs
                    // in a new request. An entry with no values lands here at once, because ss and
                    // dataCnt are both 0.
                    if (ss == dataCnt)
                    {
                        ss = 0;
                        ++i;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// モニタリストにて指定データに一致する情報を取得し情報を取得
        ///　※データ取得完了待ち
        /// </summary>
        /// <returns></returns>
        private int MonitorDataReq_USM2()
        {
            // This follows the same flow as the user memory version, but for user string memory
            // and without merging. Each parameter becomes its own item, and the result is always
            // 1.
            int result = 1;
            BaseCommunicator.REQ_RECV reqInf = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dataSel = BaseCommunicator.DATA_SEL.MONITOR_DATA;
            int i;
            int ii;
            int ss;
            int sss;
            List<TypeBase> reqData = new List<TypeBase>();              //!< 送信タイプ情報

            TypeBase data;
            int cnt = 0;
            int dataCnt = 0;
            List<int> readSize = new List<int>();
            int count = 0;
            int param0 = 0;
            int param1 = 0;

            // reqInf is initialised once and reused for every send, as in MonitorDataReq_UM2.
            reqInf.Init(0, false, false, null);
            lock (m_syncObj_MonitorData)
            {
                cnt = m_monitorData.USM.Count;
                // Request IDs from the previous round are dropped, so only this call's string
                // requests are tracked.
                m_monitor_USM_ReqID.Clear();

                ss = 0;
                // i only moves on once every position of the current entry has been sent. A long
                // list is split across several requests of at most BD_UNI_STR.MON_MAX_ONCE items
                // each.
                for (i = 0; i < cnt; )
                {
                    param0 = ss;
                    reqData.Clear();
                    readSize.Clear();

                    dataCnt = m_monitorData.USM[i].Val.Count;
                    // The list is sorted as in the user memory version, so items go out in
                    // ascending parameter order, even though no runs are merged here.
                    m_monitorData.USM[i].Inf.param.Sort();
                    for (sss = 0; ss < dataCnt && sss < Def.BD_UNI_STR.MON_MAX_ONCE; ss = ii, sss++)
                    {
                        // count is fixed at 1 and ii is set to ss + 1. Each pass therefore covers
                        // exactly one parameter, and ss steps forward by one.
                        count = 1;
                        ii = ss + 1;

                        data = new TypeBase();
                        // Every string parameter is requested with a read size of 32, because
                        // count is always 1.
                        readSize.Add(count * 32);
                        // MEM_GET_STR rather than MEM_GET marks this item as a string read.
                        data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET_STR);
                        data.UnitID = (byte)(m_monitorData.USM[i].Inf.unitID);
                        data.BoardID = (byte)(m_monitorData.USM[i].Inf.boardID);
                        data.ParamName = "MAIN:ユーザ文字列メモリ";

                        data.DataNo += m_monitorData.USM[i].Inf.param[ss];

                        reqData.Add(data);
                        // param1 is the position of the last parameter in this request. For
                        // example, with a limit of 4 items and 6 parameters, the first request
                        // records param0 0 and param1 3. The second records param0 4 and param1 5.
                        param1 = ii - 1;

                    }
                    // データフォーマット
                    if (0 < reqData.Count)
                    {
                        // モニタ要求発行
                        SendMonitorDataReq(dataSel, readSize.ToArray(), reqData.ToArray(), ref reqInf);
                        // Each string request is stored with its unit and covered list positions,
                        // like the user memory requests.
                        m_monitor_USM_ReqID.Add(new REQ_ID(reqData[0].UnitID, reqInf.ReqID, new int[] { param0, param1 }));
                    }
                    // When all positions of the entry are sent, the next entry starts at 0.
                    // Otherwise the loop runs again for the same entry with the positions that
                    // remain.
                    if (ss == dataCnt)
                    {
                        ss = 0;
                        ++i;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// モニタリストにて指定データに一致する情報を取得
        ///　※データ取得完了待ち
        /// </summary>
        /// <returns></returns>
        private int MonitorDataReq_Timer2()
        {
            // This uses the same run merging as the user memory version, but with no per-request
            // item limit. All runs of one timer entry go into a single request, and the result is
            // always 1.
            int result = 1;
            BaseCommunicator.REQ_RECV reqInf = new BaseCommunicator.REQ_RECV();
            BaseCommunicator.DATA_SEL dataSel = BaseCommunicator.DATA_SEL.MONITOR_DATA;
            int i;
            int ii;
            int ss;
            List<TypeBase> reqData = new List<TypeBase>();              //!< 送信タイプ情報

            TypeBase data;
            int cnt = 0;
            int dataCnt = 0;
            List<int> readSize = new List<int>();
            int count = 0;


            reqInf.Init(0, false, false, null);
            lock (m_syncObj_MonitorData)
            {
                cnt = m_monitorData.Timer.Count;
                // Timer request IDs from the previous round are dropped before new ones are
                // recorded.
                m_monitor_Timer_ReqID.Clear();

                // i advances on every iteration because each entry is sent whole. No split
                // position like ss is carried between entries.
                for (i = 0; i < cnt; ++i)
                {
                    reqData.Clear();
                    readSize.Clear();

                    dataCnt = m_monitorData.Timer[i].Val.Count;
                    // The list is sorted so consecutive timer numbers become neighbours and merge
                    // into block reads. param needs at least Val.Count elements, because it is
                    // indexed up to dataCnt - 1.
                    m_monitorData.Timer[i].Inf.param.Sort();
                    // ss restarts at 0 for each entry and jumps to the end of each run. An entry
                    // with no values produces no item and no request.
                    for (ss = 0; ss < dataCnt; ss = ii)
                    {
                        // まとめられる数を数える
                        count = 1;
                        // The run grows while each number is one above the previous one. For
                        // example, 7, 8, 12 gives a run of 2 from 7 and a run of 1 from 12.
                        for (ii = ss + 1; ii < dataCnt; ++ii)
                        {
                            if (m_monitorData.Timer[i].Inf.param[ii - 1] + 1 != m_monitorData.Timer[i].Inf.param[ii])
                            {
                                break;
                            }
                            count++;
                        }

                        data = new TypeBase();
                        // The read size is the run length, so each item reads its whole block of
                        // consecutive timers.
                        readSize.Add(count);
                        data.DataKind = (byte)(TypeBase.DATA_KIND.MEM_GET);
                        data.UnitID = (byte)(m_monitorData.Timer[i].Inf.unitID);
                        data.BoardID = (byte)(m_monitorData.Timer[i].Inf.boardID);
                        data.ParamName = "MAIN:ユーザタイマ";

                        // The first timer number of the run is added to the starting DataNo, as in
                        // the user memory version.
                        data.DataNo += m_monitorData.Timer[i].Inf.param[ss];

                        reqData.Add(data);
                    }
                    // データフォーマット
                    if (0 < reqData.Count)
                    {
                        // モニタ要求発行
                        SendMonitorDataReq(dataSel, readSize.ToArray(), reqData.ToArray(), ref reqInf);
                        // Unlike user memory, timer requests store no list positions. Only the
                        // unit and the request ID are kept.
                        m_monitor_Timer_ReqID.Add(new REQ_ID(reqData[0].UnitID, reqInf.ReqID, new int[] { }));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 情報を受信していると判断出来るまで待つ
        /// </summary>
        /// <returns></returns>
        private int ResMonitorDataWait2()
        {
            // 1 means no collector reported pending data. It becomes 2 as soon as any collector
            // returns true.
            int result = 1;
            bool isExistData = false;

            //----------------------------------
            // ボード
            //----------------------------------
            isExistData = PickOutMonitorData_Board();
            // Every collector runs even after an earlier one reports pending data. Replies that
            // already arrived for the other kinds are still taken in this pass.
            if (isExistData) { result = 2; }

            //----------------------------------
            // ユーザメモリ
            //----------------------------------
            isExistData = PickOutMonitorData_UM();
            // For user memory, true means at least one request had no reply yet. Requests that did
            // get a reply are removed either way.
            if (isExistData) { result = 2; }
            //----------------------------------
            // ユーザ文字列メモリ
            //----------------------------------
            isExistData = PickOutMonitorData_USM();
            if (isExistData) { result = 2; }
            //----------------------------------
            // タイマ
            //----------------------------------
            isExistData = PickOutMonitorData_Timer();
            if (isExistData) { result = 2; }
            // Once m_ltimer_MonitorBoard has expired, the board collector stops counting missing
            // board replies as pending. Those replies alone then no longer hold the result at 2.
            return result;
        }

        /// <summary>
        /// Decodes board monitor replies. For each per-unit request it checks for a reply and
        /// verifies the value count. It then walks that unit's moniInfo records and copies each
        /// board's slice into the matching m_monitorData entry. It returns true while some request
        /// is unanswered or has the wrong size, and false once all are settled or the board timer
        /// has expired.
        /// </summary>
        private bool PickOutMonitorData_Board()
        {
            bool result = false;
            // These variables hold one list entry while its fields are updated. The entry is then
            // put back into the list at the same position.
            MONITOR_DATA_IO ioData = new MONITOR_DATA_IO();
            MONITOR_DATA_AXIS moniDataAxis = new MONITOR_DATA_AXIS();
            MONITOR_DATA_AD adData = new MONITOR_DATA_AD();
            MONITOR_DATA_AD2 adData2 = new MONITOR_DATA_AD2();
            MONITOR_DATA_DA daData = new MONITOR_DATA_DA();
            MONITOR_DATA_CNT cntData = new MONITOR_DATA_CNT();
            MONITOR_DATA_SCI sciData = new MONITOR_DATA_SCI();
            int dataNum; //!< 受信できたデータの数
            double[] recvData;
            int ii;
            int iii;
            int iiii;
            // index skips the fixed reply header: CHECK_SUM_SIZE bytes followed by the STID,
            // UNIT_ID, BOARD_ID, ERR_CODE and DATA_SIZE fields. The payload of 8-byte values
            // starts at this offset.
            int index = (int)Def.BD_INF_ID.CHECK_SUM_SIZE + Def.BD_INF_ID.STID.Length + Def.BD_INF_ID.UNIT_ID.Length + Def.BD_INF_ID.BOARD_ID.Length
                                        + Def.BD_INF_ID.ERR_CODE.Length + Def.BD_INF_ID.DATA_SIZE.Length;
            int checkIndex; //!< 受信バッファ内の位置
            int listIndex = 0; //!< 登録されているどのボードと合致したか
            // datapos collects the moniInfo positions decoded in this call. They are removed only
            // after the walk, so moniInfo indices stay stable while it is being read.
            List<int> datapos = new List<int>(); //!< 受信済みのモニタ情報の位置

            bool isErr;


            // With no board records pending, the loop is skipped and result stays false. Control
            // then goes straight to the add/delete calls below.
            if (0 < m_monitorDataReqInfo_Board.moniInfo.Count)
            {
                // i only advances when a request is kept. When a request is removed, the next one
                // slides into position i and is checked on the next pass.
                for (int i = 0; i < m_monitorDataReqInfo_Board.reqID.Count; )
                {
                    // m_syncObject_ReqRecv guards m_reqRecv while the reply is checked and read.
                    // m_syncObj_MonitorData is taken inside it, the same nesting
                    // PickOutMonitorData_UM uses.
                    lock (m_syncObject_ReqRecv)
                    {
                        // The true branch reads m_reqRecv[unit - 1][checkIndex], so a true result
                        // from CheckRecv must come with a valid checkIndex for this unit's reply.
                        isErr = CheckRecv(m_monitorDataReqInfo_Board.reqID[i].UnitID, m_monitorDataReqInfo_Board.reqID[i].ReqID, out checkIndex);

                        if (isErr)
                        {
                            // エラーなく受信出来ているか
                            if (m_reqRecv[m_monitorDataReqInfo_Board.reqID[i].UnitID - 1][checkIndex].ErrCode == 0)
                            {
                                // 自分がリクエスト出したデータが来ているか
                                index = (int)Def.BD_INF_ID.CHECK_SUM_SIZE + Def.BD_INF_ID.STID.Length + Def.BD_INF_ID.UNIT_ID.Length + Def.BD_INF_ID.BOARD_ID.Length
                                    + Def.BD_INF_ID.ERR_CODE.Length + Def.BD_INF_ID.DATA_SIZE.Length;
                                // The payload length divided by 8 gives the value count. For
                                // example, a payload of 64 bytes after the header holds 8 values.
                                // m_reqRecv is indexed by unit - 1 because unit IDs start at 1.
                                dataNum = (m_reqRecv[m_monitorDataReqInfo_Board.reqID[i].UnitID - 1][checkIndex].RecvData.Length - index) / 8;
                                // A reply is decoded only if it carries exactly the total
                                // requested for this unit. Any other count leaves the request
                                // pending until a matching reply arrives or the timer runs out.
                                if (m_monitorDataReqInfo_Board.dataNum[i] == dataNum)
                                {
                                    // index is reset to the first payload value before this unit's
                                    // records are walked.
                                    index = (int)Def.BD_INF_ID.CHECK_SUM_SIZE + Def.BD_INF_ID.STID.Length + Def.BD_INF_ID.UNIT_ID.Length + Def.BD_INF_ID.BOARD_ID.Length
                                        + Def.BD_INF_ID.ERR_CODE.Length + Def.BD_INF_ID.DATA_SIZE.Length;


                                    // moniInfo holds records for all units, but only this unit's
                                    // records are decoded. They are taken in the order they were
                                    // added, so index moves through the reply one board slice at a
                                    // time.
                                    for (ii = 0; ii < m_monitorDataReqInfo_Board.moniInfo.Count; ++ii)
                                    {
                                        //チェックのためのデータここから
                                        if (m_monitorDataReqInfo_Board.moniInfo[ii].unitID == m_monitorDataReqInfo_Board.reqID[i].UnitID)
                                        {
                                            lock (m_syncObj_MonitorData)
                                            {
                                                switch (m_monitorDataReqInfo_Board.moniInfo[ii].moniDataType)
                                                {
                                                    case MONITOR_DATA_TYPE.IO:
                                                        {
                                                            // The IO entry is found by unit and board ID. Its
                                                            // position becomes the target of the write-back
                                                            // below.
                                                            for (iii = 0; iii < m_monitorData.IO.Count; ++iii)
                                                            {
                                                                if (m_monitorData.IO[iii].Inf.unitID == m_monitorDataReqInfo_Board.moniInfo[ii].unitID
                                                                        && m_monitorData.IO[iii].Inf.boardID == m_monitorDataReqInfo_Board.moniInfo[ii].boardID)
                                                                {
                                                                    listIndex = iii;
                                                                    break;
                                                                }
                                                            }

                                                            ioData = m_monitorData.IO[listIndex];
                                                            //データはここから
                                                            recvData = new double[dataNum];
                                                            for (iii = 0; iii < (int)Def.IO_BOARD.MON_MAX; ++iii)
                                                            {
                                                                // Each value is read at index + 8 * k, where k
                                                                // counts from 0 within this board's slice of the
                                                                // payload.
                                                                recvData[iii] = PickOutDoubleData(m_monitorDataReqInfo_Board.reqID[i].UnitID, checkIndex, index + iii * 8);
                                                            }
                                                            // After the loop iii equals the number of values
                                                            // read, so index moves past this board's slice to
                                                            // where the next record begins.
                                                            index += 8 * iii;

                                                            // The doubles are narrowed to 16-bit input and
                                                            // output words.
                                                            ioData.In = (UInt16)recvData[(int)Def.IO_BOARD.MON_IN];
                                                            ioData.Out = (UInt16)recvData[(int)Def.IO_BOARD.MON_OUT];

                                                            // RemoveAt followed by Insert at the same position
                                                            // replaces the entry with the updated copy and keeps
                                                            // the list order.
                                                            m_monitorData.IO.RemoveAt(listIndex);
                                                            m_monitorData.IO.Insert(listIndex, ioData);
                                                            // This moniInfo record is marked as done. It is
                                                            // removed once the walk over moniInfo has finished.
                                                            datapos.Add(ii);
                                                            break;
                                                        }
                                                    case MONITOR_DATA_TYPE.AXIS:
                                                        {
                                                            // Axis entries are also matched on axis number,
                                                            // because one board can carry several axes, each
                                                            // with its own request item.
                                                            for (iii = 0; iii < m_monitorData.Axis.Count; ++iii)
                                                            {
                                                                if (m_monitorData.Axis[iii].Inf.unitID == m_monitorDataReqInfo_Board.moniInfo[ii].unitID
                                                                        && m_monitorData.Axis[iii].Inf.boardID == m_monitorDataReqInfo_Board.moniInfo[ii].boardID
                                                                        && m_monitorData.Axis[iii].Inf.axisNo == m_monitorDataReqInfo_Board.moniInfo[ii].axisNo)
                                                                {
                                                                    listIndex = iii;
                                                                    break;
                                                                }
                                                            }

                                                            moniDataAxis = m_monitorData.Axis[listIndex];
                                                            //データはここから
                                                            recvData = new double[(int)Def.AXIS_BOARD.MON_MAX];
                                                            for (iii = 0; iii < recvData.Length; ++iii)
                                                            {
                                                                recvData[iii] = PickOutDoubleData(m_monitorDataReqInfo_Board.reqID[i].UnitID, checkIndex, index + iii * 8);
                                                            }
                                                            index += 8 * iii;

                                                            // Status and output fields are narrowed to bytes.
                                                            // The OutCnt and FbCnt counters keep their full
                                                            // double values.
                                                            moniDataAxis.ORGingStatus = (byte)recvData[(int)Def.AXIS_BOARD.MON_ORG_ING];
                                                            moniDataAxis.MotionStatus = (byte)recvData[(int)Def.AXIS_BOARD.MON_MTN];
                                                            moniDataAxis.OutPulseStatus = (byte)recvData[(int)Def.AXIS_BOARD.MON_OPS];
                                                            moniDataAxis.AlmStatus = (byte)recvData[(int)Def.AXIS_BOARD.MON_ALM];
                                                            moniDataAxis.InpStatus = (byte)recvData[(int)Def.AXIS_BOARD.MON_INP];
                                                            moniDataAxis.ZStatus = (byte)recvData[(int)Def.AXIS_BOARD.MON_Z];
                                                            moniDataAxis.ElPStatus = (byte)recvData[(int)Def.AXIS_BOARD.MON_EL_P];
                                                            moniDataAxis.ElMStatus = (byte)recvData[(int)Def.AXIS_BOARD.MON_EL_M];
                                                            moniDataAxis.ORGStatus = (byte)recvData[(int)Def.AXIS_BOARD.MON_ORG];
                                                            moniDataAxis.OutCnt = recvData[(int)Def.AXIS_BOARD.MON_CNT_O];
                                                            moniDataAxis.FbCnt = recvData[(int)Def.AXIS_BOARD.MON_CNT_F];
                                                            moniDataAxis.OutServo = (byte)recvData[(int)Def.AXIS_BOARD.MON_SRV_OUT];
                                                            moniDataAxis.OutAlmClr = (byte)recvData[(int)Def.AXIS_BOARD.MON_ALM_CLR];
                                                            moniDataAxis.OutErcClr = (byte)recvData[(int)Def.AXIS_BOARD.MON_ER_CLR];
                                                            moniDataAxis.OutBreakeFree = (byte)recvData[(int)Def.AXIS_BOARD.MON_BR_FREE];

                                                            m_monitorData.Axis.RemoveAt(listIndex);
                                                            m_monitorData.Axis.Insert(listIndex, moniDataAxis);
                                                            datapos.Add(ii);
                                                            break;
                                                        }
                                                    case MONITOR_DATA_TYPE.AD:
                                                        {
                                                            for (iii = 0; iii < m_monitorData.AD.Count; ++iii)
                                                            {
                                                                if (m_monitorData.AD[iii].Inf.unitID == m_monitorDataReqInfo_Board.moniInfo[ii].unitID
                                                                        && m_monitorData.AD[iii].Inf.boardID == m_monitorDataReqInfo_Board.moniInfo[ii].boardID)
                                                                {
                                                                    listIndex = iii;
                                                                    break;
                                                                }
                                                            }

                                                            adData = m_monitorData.AD[listIndex];
                                                            //データはここから
                                                            recvData = new double[dataNum];
                                                            for (iii = 0; iii < (int)Def.AD_BOARD.MON_VAL_MAX; ++iii)
                                                            {
                                                                recvData[iii] = PickOutDoubleData(m_monitorDataReqInfo_Board.reqID[i].UnitID, checkIndex, index + iii * 8);
                                                            }
                                                            index += 8 * iii;

                                                            // Only the values at the MON_VAL_0 and MON_VAL_1
                                                            // positions of the read slice are stored.
                                                            adData.Val[0] = recvData[(int)Def.AD_BOARD.MON_VAL_0];
                                                            adData.Val[1] = recvData[(int)Def.AD_BOARD.MON_VAL_1];

                                                            m_monitorData.AD.RemoveAt(listIndex);
                                                            m_monitorData.AD.Insert(listIndex, adData);
                                                            datapos.Add(ii);
                                                            break;
                                                        }
                                                    case MONITOR_DATA_TYPE.AD2:
                                                        {
                                                            for (iii = 0; iii < m_monitorData.AD2.Count; ++iii)
                                                            {
                                                                if (m_monitorData.AD2[iii].Inf.unitID == m_monitorDataReqInfo_Board.moniInfo[ii].unitID
                                                                        && m_monitorData.AD2[iii].Inf.boardID == m_monitorDataReqInfo_Board.moniInfo[ii].boardID)
                                                                {
                                                                    listIndex = iii;
                                                                    break;
                                                                }
                                                            }

                                                            adData2 = m_monitorData.AD2[listIndex];
                                                            //データはここから
                                                            recvData = new double[dataNum];
                                                            for (iii = 0; iii < (int)Def.AD2_BOARD.MON_VAL_MAX; ++iii)
                                                            {
                                                                recvData[iii] = PickOutDoubleData(m_monitorDataReqInfo_Board.reqID[i].UnitID, checkIndex, index + iii * 8);
                                                            }
                                                            index += 8 * iii;

                                                            // Every value read is copied into Val in order, so
                                                            // Val must hold at least AD2_BOARD.MON_VAL_MAX
                                                            // elements.
                                                            for (iiii = 0; iiii < (int)Def.AD2_BOARD.MON_VAL_MAX; ++iiii)
                                                            {
                                                                adData2.Val[iiii] = recvData[iiii];
                                                            }

                                                            m_monitorData.AD2.RemoveAt(listIndex);
                                                            m_monitorData.AD2.Insert(listIndex, adData2);
                                                            datapos.Add(ii);
                                                            break;
                                                        }
                                                    case MONITOR_DATA_TYPE.DA:
                                                        {
                                                            for (iii = 0; iii < m_monitorData.DA.Count; ++iii)
                                                            {
                                                                if (m_monitorData.DA[iii].Inf.unitID == m_monitorDataReqInfo_Board.moniInfo[ii].unitID
                                                                        && m_monitorData.DA[iii].Inf.boardID == m_monitorDataReqInfo_Board.moniInfo[ii].boardID)
                                                                {
                                                                    listIndex = iii;
                                                                    break;
                                                                }
                                                            }

                                                            daData = m_monitorData.DA[listIndex];
                                                            //データはここから
                                                            recvData = new double[dataNum];
                                                            for (iii = 0; iii < (int)Def.DA_BOARD.MON_VAL_MAX; ++iii)
                                                            {
                                                                recvData[iii] = PickOutDoubleData(m_monitorDataReqInfo_Board.reqID[i].UnitID, checkIndex, index + iii * 8);
                                                            }
                                                            index += 8 * iii;

                                                            // As with AD, only the MON_VAL_0 and MON_VAL_1
                                                            // values of the slice are kept.
                                                            daData.Val[0] = recvData[(int)Def.DA_BOARD.MON_VAL_0];
                                                            daData.Val[1] = recvData[(int)Def.DA_BOARD.MON_VAL_1];

                                                            m_monitorData.DA.RemoveAt(listIndex);
                                                            m_monitorData.DA.Insert(listIndex, daData);
                                                            datapos.Add(ii);
                                                            break;
                                                        }
                                                    case MONITOR_DATA_TYPE.CNT:
                                                        {
                                                            for (iii = 0; iii < m_monitorData.Cnt.Count; ++iii)
                                                            {
                                                                if (m_monitorData.Cnt[iii].Inf.unitID == m_monitorDataReqInfo_Board.moniInfo[ii].unitID
                                                                        && m_monitorData.Cnt[iii].Inf.boardID == m_monitorDataReqInfo_Board.moniInfo[ii].boardID)
                                                                {
                                                                    listIndex = iii;
                                                                    break;
                                                                }
                                                            }

                                                            cntData = m_monitorData.Cnt[listIndex];
                                                            //データはここから
                                                            recvData = new double[dataNum];
                                                            for (iii = 0; iii < (int)Def.CNT_BOARD.MON_VAL_MAX; ++iii)
                                                            {
                                                                recvData[iii] = PickOutDoubleData(m_monitorDataReqInfo_Board.reqID[i].UnitID, checkIndex, index + iii * 8);
                                                            }
                                                            index += 8 * iii;

                                                            // The four values at the MON_VAL_0 to MON_VAL_3
                                                            // positions go into Val[0] to Val[3].
                                                            cntData.Val[0] = recvData[(int)Def.CNT_BOARD.MON_VAL_0];
                                                            cntData.Val[1] = recvData[(int)Def.CNT_BOARD.MON_VAL_1];
                                                            cntData.Val[2] = recvData[(int)Def.CNT_BOARD.MON_VAL_2];
                                                            cntData.Val[3] = recvData[(int)Def.CNT_BOARD.MON_VAL_3];

                                                            m_monitorData.Cnt.RemoveAt(listIndex);
                                                            m_monitorData.Cnt.Insert(listIndex, cntData);
                                                            datapos.Add(ii);
                                                            break;
                                                        }
                                                    case MONITOR_DATA_TYPE.SCI:
                                                        {
                                                            for (iii = 0; iii < m_monitorData.SCI.Count; ++iii)
                                                            {
                                                                if (m_monitorData.SCI[iii].Inf.unitID == m_monitorDataReqInfo_Board.moniInfo[ii].unitID
                                                                        && m_monitorData.SCI[iii].Inf.boardID == m_monitorDataReqInfo_Board.moniInfo[ii].boardID)
                                                                {
                                                                    listIndex = iii;
                                                                    break;
                                                                }
                                                            }

                                                            sciData = m_monitorData.SCI[listIndex];
                                                            //データはここから
                                                            recvData = new double[dataNum];
                                                            for (iii = 0; iii < (int)Def.SCI_BOARD.MON_MAX; ++iii)
                                                            {
                                                                recvData[iii] = PickOutDoubleData(m_monitorDataReqInfo_Board.reqID[i].UnitID, checkIndex, index + iii * 8);
                                                            }
                                                            index += 8 * iii;

                                                            // The four error values at the MON_ERR_01 to
                                                            // MON_ERR_04 positions fill Err[0] to Err[3].
                                                            sciData.Err[0] = recvData[(int)Def.SCI_BOARD.MON_ERR_01];
                                                            sciData.Err[1] = recvData[(int)Def.SCI_BOARD.MON_ERR_02];
                                                            sciData.Err[2] = recvData[(int)Def.SCI_BOARD.MON_ERR_03];
                                                            sciData.Err[3] = recvData[(int)Def.SCI_BOARD.MON_ERR_04];

                                                            m_monitorData.SCI.RemoveAt(listIndex);
                                                            m_monitorData.SCI.Insert(listIndex, sciData);
                                                            datapos.Add(ii);
                                                            break;
                                                        }
                                                    default:
                                                        break;
                                                }
                                            }
                                        }
                                    }

                                    // 受信成功したら不要になった要求を消す
                                    DelReq(m_monitorDataReqInfo_Board.reqID[i].UnitID, m_monitorDataReqInfo_Board.reqID[i].ReqID);
                                    // reqID and dataNum are removed together so they stay aligned.
                                    // i is not incremented, because the next request now sits at
                                    // i.
                                    m_monitorDataReqInfo_Board.reqID.RemoveAt(i);
                                    m_monitorDataReqInfo_Board.dataNum.RemoveAt(i);
                                }
                                else
                                {
                                    // On a size mismatch the request stays, and result marks the
                                    // board step as still pending.
                                    result = true;
                                    ++i; // データが足りなくてもリクエスト関しては消さない
                                }
                            }
                            else
                            {
                                // A reply with a nonzero error code is released without decoding.
                                // This unit's moniInfo records are not added to datapos, so they
                                // stay in moniInfo.
                                DelReq(m_monitorDataReqInfo_Board.reqID[i].UnitID, m_monitorDataReqInfo_Board.reqID[i].ReqID);
                                m_monitorDataReqInfo_Board.reqID.RemoveAt(i);
                                m_monitorDataReqInfo_Board.dataNum.RemoveAt(i);
                            }
                        }
                        else
                        {
                            // With no reply yet, the request is kept and the step reports pending.
                            result = true;
                            ++i; // 受信が出来てなければリクエストは消したくないな
                        }
                    }
                }
            }
            // 受信が成功したモニタ要求を削除
            if (0 < datapos.Count)
            {
                // 大きい順にしておきます
                datapos.Sort(delegate(int a, int b){
                    // b - a sorts in descending order. Removing the largest position first keeps
                    // the smaller ones valid. For example, positions 1 and 4 are removed as 4 then
                    // 1; removing 1 first would shift the record at 4 down to 3.
                    return b - a;
                });
                for (ii = 0; ii < datapos.Count; ++ii)
                {
                    m_monitorDataReqInfo_Board.moniInfo.RemoveAt(datapos[ii]);
                }
            }
            
            // result is false when every request was decoded or released for an error, or when
            // there were none. Only then, with nothing left in flight, do the MoniDataAddDel_*
            // calls run.
            if (!result)
            {
                // 全受信完了なら追加削除
                MoniDataAddDel_IO();
                MoniDataAddDel_AD();
                MoniDataAddDel_AD2();
                MoniDataAddDel_DA();
                MoniDataAddDel_Cnt();
                MoniDataAddDel_SCI();
                MoniDataAddDel_Axis();
            }
            else
            {
                // 規定時間来ていたら要求を削除
                if (CheckTimeout(m_ltimer_MonitorBoard))
                {
                    // Once the timer started in MonitorDataReq_Board2 has expired, every remaining
                    // request is released with DelReq and the step stops reporting pending. The
                    // add/delete calls are not made on this path.
                    for (ii = 0; ii < m_monitorDataReqInfo_Board.reqID.Count; ++ii)
                    {
                        DelReq(m_monitorDataReqInfo_Board.reqID[ii].UnitID, m_monitorDataReqInfo_Board.reqID[ii].ReqID);
                    }
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Collects user memory replies. Each reply with the expected length is written into its UM
        /// entry's Val slots starting at Param[0]. Every request that got a reply is dropped,
        /// whether or not its data could be used. It returns true while any request is still
        /// unanswered, and has no timeout.
        /// </summary>
        private bool PickOutMonitorData_UM()
        {
            int recvnum;//!< 受信したデータの個数
            double[] recvData;
            int ii,iii;
            MONITOR_DATA_UM umData = new MONITOR_DATA_UM();
            // index skips the same reply header as in the board collector, so the first 8-byte
            // value starts here.
            int index = (int)Def.BD_INF_ID.CHECK_SUM_SIZE + Def.BD_INF_ID.STID.Length + Def.BD_INF_ID.UNIT_ID.Length + Def.BD_INF_ID.BOARD_ID.Length
                                                                + Def.BD_INF_ID.ERR_CODE.Length + Def.BD_INF_ID.DATA_SIZE.Length;
            int recvIndex; //!< 受信バッファ内の位置
            int checkIndex; //!< 登録されているどのユニットと合致したか

            // isOK has one flag per element of m_monitor_UM_ReqID and uses the same indexing.
            bool[] isOK = new bool[m_monitor_UM_ReqID.Count];
            List<int> removeIndex = new List<int>();
            bool isSomeoneLose = false;

            // The receive lock is taken first and the monitor data lock inside it, the same
            // nesting as PickOutMonitorData_Board.
            lock (m_syncObject_ReqRecv)
            {
                //機能をサーバから受信したか
                for (int i = 0; i < m_monitor_UM_ReqID.Count; i++ )
                {
                    int unit = m_monitor_UM_ReqID[i].UnitID;
                    // list is the first Val position this request covers, which is param0 from
                    // MonitorDataReq_UM2.
                    int list = m_monitor_UM_ReqID[i].Param[0];
                    isOK[i] = CheckRecv(unit, m_monitor_UM_ReqID[i].ReqID, out recvIndex);
                    if (isOK[i])
                    {
                        lock (m_syncObj_MonitorData)
                        {
                            // 該当するユニットを捜す
                            checkIndex = -1;
                            // The UM entry is found by unit ID alone, and the first match wins.
                            for (ii = 0; ii < m_monitorData.UM.Count; ++ii)
                            {
                                if (m_monitorData.UM[ii].Inf.unitID == unit)
                                {
                                    checkIndex = ii;
                                    break;
                                }
                            }

                            // 該当するユニットがあったら
                            if (0 <= checkIndex)
                            {
                                umData = m_monitorData.UM[checkIndex];

                                // The payload length divided by 8 gives the number of values.
                                // m_reqRecv is indexed by unit - 1 because unit IDs start at 1.
                                recvnum = (m_reqRecv[unit - 1][recvIndex].RecvData.Length - index) / 8;
                                // For example, Param {0, 4} expects 5 values, which means the
                                // header plus 40 bytes. Any other length leaves Val unchanged.
                                if (m_monitor_UM_ReqID[i].Param[1] - m_monitor_UM_ReqID[i].Param[0] + 1 == recvnum)
                                {
                                    recvData = new double[recvnum];
                                    // Values go into Val[list], Val[list + 1] and so on. The loop
                                    // also stops at the end of Val, so surplus values are not
                                    // written past it.
                                    for (ii = 0, iii = list; ii < recvnum && iii < umData.Val.Count; ++ii, ++iii)
                                    {
                                        recvData[ii] = PickOutDoubleData(unit, recvIndex, index + ii * 8);
                                        umData.Val[iii] = recvData[ii];
                                    }

                                    // RemoveAt then Insert at the same position replaces the entry
                                    // with the updated copy without changing list order.
                                    m_monitorData.UM.RemoveAt(checkIndex);
                                    m_monitorData.UM.Insert(checkIndex, umData);
                                }
                            }
                        }
                        // The request is marked for removal whenever a reply arrived, even if no
                        // UM entry matched or the count was wrong, so such replies are not
                        // retried.
                        removeIndex.Add(i);
                    }
                    else
                    {
                        // A single missing reply is enough to report pending and to hold back
                        // MoniDataAddDel_UM for this call.
                        isSomeoneLose = true;
                    }
                }

                // 受け取ったら受け取り処理は終わらすので、要求は削除して次行く
                if (0 < removeIndex.Count)
                {
                    // 大きい順にしておきます
                    removeIndex.Sort(delegate(int a, int b)
                    {
                        // Descending order matters because DelReq and RemoveAt both read
                        // m_monitor_UM_ReqID by position. Working from the highest index down
                        // keeps the remaining positions valid.
                        return b - a;
                    });

                    for (ii = 0; ii < removeIndex.Count; ++ii)
                    {
                        // DelReq is called before RemoveAt because it needs the unit and request
                        // ID stored in the entry about to be removed.
                        DelReq(m_monitor_UM_ReqID[removeIndex[ii]].UnitID, m_monitor_UM_ReqID[removeIndex[ii]].ReqID);
                        m_monitor_UM_ReqID.RemoveAt(removeIndex[ii]);
                    }
                }

                if (!isSomeoneLose)
                {
                    // This runs only when every request of this round has been answered, and it
                    // still runs inside the m_syncObject_ReqRecv lock.
                    MoniDataAddDel_UM();
                }
            }
            // true tells ResMonitorDataWait2 that at least one user memory reply is still missing.
            return isSomeoneLose;
        }
        #endregion//メンバ関数

    }//!< !MonitorDebugger
}//!< !NX2K_Project_Navigator
