/*
 * Opens a session with an NX2K unit over the base communicator's Ethernet link, and reads and
 * writes user memory there, either blocking or through callbacks. Open sends a unit-info request
 * once the link is up. Reads and writes first check the address range, then map each address to a
 * unit and an NX2K address through UMInfo, split them per unit into groups of at most 30, and send
 * one request per group. Blocking calls poll isReceived until every request ID has a reply or the
 * deadline passes, while async calls store their callback under the last request ID of the batch.
 * RecvEventHandler decodes each reply into m_recvData, records its status per request ID and
 * dispatches to a stored callback, CallErrEvh does the same with null data for timeouts, and
 * StepEnd answers every pending read and write callback with ERR_REQ_STOP.
 */
using System;
using System.Linq;
using System.Threading;
using System.Collections.Generic;

using NX_Fit_Lib.Network;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Timer;

namespace NX_Fit_Comm.Network
{
    /// <summary>
    /// ユーザメモリ通信情報管理
    /// </summary>
    public class UMCommunicator : BaseCommunicator
    {
        /// <summary>
        /// Receives the open result; a NORMAL unit-info reply arrives here as NORMAL_OPEN.
        /// </summary>
        public delegate void evhRecvOpen(STAT state);
        /// <summary>
        /// data is null when the call was rejected before sending, timed out or was stopped; on a
        /// reply it holds every value gathered in m_recvData so far, even if that reply reports an
        /// error. umNo is the caller's start address, not the NX2K address.
        /// </summary>
        public delegate void evhRecvReadUM(STAT result, uint umNo, double[] data);
        public delegate void evhRecvWriteUM(STAT result, uint umNo);
        /// <summary>
        /// Pending OpenAsync callbacks keyed by the unit-info request ID; CallEvh sets a fired
        /// entry to null instead of removing it.
        /// </summary>
        protected Dictionary<int, evhRecvOpen> OpenEvhDic { get; set; }

        // delegate用記憶クラス
        protected struct ReadUMDelgInfo
        {
            /// <summary>
            /// Caller's LWPU start address, handed back unchanged to the callback.
            /// </summary>
            public uint umNo;                                       // 読み始めのアドレス
            public evhRecvReadUM callback;                          // callback用デリゲート

            public ReadUMDelgInfo(uint _umNo, evhRecvReadUM _cb)
            {
                umNo = _umNo; callback = _cb;
            }
        }

        /// <summary>
        /// Write counterpart of ReadUMDelgInfo; its callback carries only the status and the start
        /// address.
        /// </summary>
        protected struct WriteUMDelgInfo
        {
            public uint umNo;                                       // 書き始めのアドレス
            public evhRecvWriteUM callback;                         // callback用デリゲート

            public WriteUMDelgInfo(uint _umNo, evhRecvWriteUM _cb)
            {
                umNo = _umNo; callback = _cb;
            }
        }

        // 保留中の通信処理
        protected Dictionary<int, ReadUMDelgInfo> ReadUMEvhDic;         // key:reqID, value:UMのリクエスト元情報
        /// <summary>
        /// Both pending tables hold one entry per async call, keyed by the last request ID of that
        /// call's batch, so the callback fires when that group's reply or timeout arrives.
        /// </summary>
        protected Dictionary<int, WriteUMDelgInfo> WriteUMEvhDic;       // key:reqID, value:UMのリクエスト元情報

        /// <summary>
        /// UMCommunicator
        /// </summary>
        public UMCommunicator()
            : base(Const.PC_UNIT_ID_FROM_LIB)
        {
            // Set through the property so the Ethernet connect and receive timeouts follow;
            // isReceived also builds its deadline from this value.
            this.TimeOut = 5000;

            // Created before any request because CallEvh looks up all three on every reply and
            // StepEnd iterates the two user memory tables.
            this.OpenEvhDic = new Dictionary<int, evhRecvOpen>();
            this.ReadUMEvhDic = new Dictionary<int, ReadUMDelgInfo>();
            this.WriteUMEvhDic = new Dictionary<int, WriteUMDelgInfo>();
        }

        /// <summary>
        /// 待ち受け完了フラグ
        /// </summary>
        protected bool m_recvFlag;

        /// <summary>
        /// 受信状態
        /// </summary>
        protected STAT m_recvStat;

        /// <summary>
        /// TCP/UDP通信時のタイムアウト時間[msec]
        /// </summary>
        private int m_timeout;

        /// <summary>
        /// 受信データ
        /// </summary>
        protected List<double> m_recvData;

        /// <summary>
        /// 受信した要求ID
        /// </summary>
        protected int m_recvReqID;

        /// <summary>
        /// 待ち受け中に受信した要求IDと受信状態
        /// </summary>
        protected Dictionary<int, STAT> m_recvResults = new Dictionary<int, STAT>();

        /// <summary>
        /// 通信エラーコード
        /// </summary>
        protected int m_commErrCode;

        /// <summary>
        /// ユーザメモリ読み込みデータ（key:ユニットID）
        /// </summary>
        private Dictionary<uint, List<List<uint>>> m_readData;

        /// <summary>
        /// ユーザメモリ書き込みデータ（key:ユニットID）
        /// </summary>
        private Dictionary<uint, List<Dictionary<uint, double>>> m_writeData;

        /// <summary>
        /// TCP/UDP接続状態
        /// </summary>
        public bool IsConnect
        {
            // Open polls this after StartComm to know when the link is up.
            get { return EthComm.IsConnected; }
        }

        /// <summary>
        /// TCP/UDP通信時のタイムアウト時間[msec] 取得/設定
        /// </summary>
        public int TimeOut
        {
            get
            { return m_timeout; }
            set
            {
                // Stored and pushed to both Ethernet timeouts; the DataComm calls in this class
                // pass the stored value as well.
                m_timeout = value;
                base.EthComm.ConnectTimeOut = m_timeout;
                base.EthComm.RecvTimeOut = m_timeout;
            }
        }

        /// <summary>
        /// サーバとの接続（基板no.1固定）
        /// </summary>
        /// <returns>開始結果</returns>
        public STAT Open()
        {
            // Uses the first configured NX2K address.
            return Open(Const.NX2K_IPAdr[0]);
        }

        /// <summary>
        /// サーバとの接続
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <returns>開始結果</returns>
        public STAT Open(int unitID)
        {
            int index = 0;
            // IDs 1 to 25 select entry unitID - 1; any other ID falls back to entry 0, so 7 gives
            // index 6 and 30 gives index 0.
            if (1 <= unitID && unitID <= 25)
            {
                index = unitID - 1; //配列のため
            }

            return this.Open(Const.NX2K_IPAdr[index]);
        }

        /// <summary>
        /// サーバとの接続
        /// </summary>
        /// <param name="_NX2KIP">NX2K IPアドレス</param>
        /// <returns>開始結果</returns>
        public STAT Open(byte[] _NX2KIP)
        {
            STAT result = STAT.ERR_OTHER;

            NX2KIP = new NX2KIPConfig(_NX2KIP, new byte[] { 255, 255, 255, 0 }, Const.NX2K_Port_TO_LIB);

            // result starts as ERR_OTHER and only changes once the unit-info exchange runs.
            if (IsConnect == false)
            {
                // 通信開始
                if (base.StartComm() == false)
                {
                    return STAT.ERR_CONNECT;
                }

                // 確立したらLWPUおよびNX2Kユニット情報取得
                LTimer lt = new LTimer(TimeOut);
                lt.Start();

                // The link is polled every 50 ms for up to TimeOut; if it never comes up, result
                // is still ERR_OTHER.
                while (lt.IsTimeout == false)
                {
                    Thread.Sleep(50);

                    if (IsConnect == true)
                    { // 接続確立
                        // The first poll that sees the link sends the unit-info request and blocks
                        // in isReceived for it, a second wait of up to TimeOut plus 1000 ms, 6000
                        // ms by default.
                        int reqID = this.sendGetUnitInfo();
                        result = isReceived(reqID);

                        // Success is reported as NORMAL_OPEN, the same mapping CallEvh applies for
                        // OpenAsync.
                        result = (result == STAT.NORMAL ? STAT.NORMAL_OPEN : result); //今回は特別に

                        // NX2Kユニット情報受信まで待ち
                        break;
                    }
                }
            }

            // Any other outcome, including a timeout or an error reply, tears the link down.
            if (result != STAT.NORMAL_OPEN)
            {
                Close();
            }

            return result;
        }

        /// <summary>
        /// サーバとの接続（基板no.1固定）
        /// </summary>
        /// <param name="del">通信状態</param>
        public void OpenAsync(evhRecvOpen del)
        {
            // Uses the first configured NX2K address.
            this.OpenAsync(Const.NX2K_IPAdr[0], del);
        }

        /// <summary>
        /// サーバとの接続
        /// </summary>
        /// <param name="del">通信状態</param>
        /// <param name="unitID">ユニットID</param>
        public void OpenAsync(evhRecvOpen del, int unitID)
        {
            // Same 1 to 25 mapping as Open(int); out-of-range IDs use entry 0.
            int index = 0;
            if (1 <= unitID && unitID <= 25)
            {
                index = unitID - 1; //配列のため
            }

            this.OpenAsync(Const.NX2K_IPAdr[index], del);
        }

        /// <summary>
        /// サーバとの接続
        /// </summary>
        /// <param name="_NX2KIP">NX2K IPアドレス</param>
        /// <param name="del">通信状態</param>
        public void OpenAsync(byte[] _NX2KIP, evhRecvOpen del)
        {
            // Unlike Open, connects without checking IsConnect and returns at once; the callback
            // runs later from CallEvh when the unit-info reply or its timeout arrives.
            NX2KIP = new NX2KIPConfig(_NX2KIP, new byte[] { 255, 255, 255, 0 }, Const.NX2K_Port_TO_LIB);

            if (base.StartComm())
            {
                int reqID = this.sendGetUnitInfo();

                OpenEvhDic[reqID] = del;
            }
            else
            {
                // A failed start reports through the callback synchronously on the caller's
                // thread.
                del(STAT.ERR_CONNECT);
            }
        }

        /// <summary>
        /// ユニット情報取得要求
        /// </summary>
        /// <returns>要求ID</returns>
        private int sendGetUnitInfo()
        {
            REQ_RECV to_recvParam = new REQ_RECV();
            to_recvParam.Init(0, false, false, null);

            // Only the request ID that DataComm writes into fm_recvParam is used from this call.
            REQ_DATA fm_recvParam = new REQ_DATA();
            // After a leading flag, two four-value entries follow, one for the unit ID and one for
            // the matching number, each ending with a data number that TypeBase resolves from the
            // parameter name.
            double[] to_sendParam = new double[]
                {
                    1,					                //全ユニットにパラメータが含まれているか
                    3,                                  //取得するデータ数
                    0,                //コマンド種別=ユニット情報取得
                    2,                                  //ユニットIDのパラメータ種別
                    new TypeBase() {ParamName = "MAIN:ユニットID"}.DataNo,        //USB-PC間、システムユニットIDのデータ番号
                    3, 
                    0,                //コマンド種別=ユニット情報取得
                    3,                                  //対応番号のパラメータ種別
                    new TypeBase() {ParamName = "MAIN:対応番号"}.DataNo,           //USB-PC間、システム対応番号のデータ番号
                };

            // The returned request ID is what Open waits on and what OpenAsync files its callback
            // under.
            DataComm(DATA_SEL.NX2K_UnitInfoGet, DIR_SEL.LTOSrv, to_sendParam, ref to_recvParam, false, 0, out fm_recvParam, TimeOut);
            return fm_recvParam.ReqID;
        }

        /// <summary>
        /// サーバとの切断
        /// </summary>
        public void Close()
        {
            // Open also calls this after any failed open.
            m_recvFlag = false;
            base.EndComm();
        }

        /// <summary>
        /// 一連処理終了時の処理
        /// </summary>
        protected override void StepEnd()
        {
            // 未応答の要求全てに中止応答を返す
            foreach (var v in ReadUMEvhDic.Values)
            {
                // Each pending async read gets ERR_REQ_STOP with null data and its start address,
                // so no caller is left waiting after the sequence ends.
                v.callback(STAT.ERR_REQ_STOP, v.umNo, null);
            }
            // Cleared afterwards, so a late reply for one of these IDs finds no callback in
            // CallEvh.
            ReadUMEvhDic.Clear();

            foreach (var v in WriteUMEvhDic.Values)
            {
                // Pending writes get ERR_REQ_STOP with their start address in the same way.
                v.callback(STAT.ERR_REQ_STOP, v.umNo);
            }
            WriteUMEvhDic.Clear();
        }


        /// <summary>
        /// 指定した受信データが揃うまで待つ
        /// </summary>
        /// <param name="reqID">要求ID</param>
        /// <returns></returns>
        protected STAT isReceived(int reqID)
        {
            // Wraps a single ID so Open can share the batch wait.
            List<int> reqIDlist = new List<int>();
            reqIDlist.Add(reqID);
            return isReceived(reqIDlist);
        }

        /// <summary>
        /// 指定した受信データが揃うまで待つ
        /// </summary>
        /// <param name="reqID"></param>
        /// <returns></returns>
        protected STAT isReceived(List<int> reqID)
        {
            // Resets the shared reply state; result stays NORMAL unless a listed reply reports an
            // error.
            m_recvStat = STAT.NORMAL;
            STAT result = m_recvStat;
            m_recvFlag = false;
            lock (m_recvResults) { m_recvResults.Clear(); }

            // 特定データ受信フラグ確認
            LTimer lt = new LTimer(this.TimeOut + (reqID.Count * 1000));
            lt.Start();
            while (lt.IsTimeout == false)
            {
                // Polls every 10 ms; the flag stays set after the first reply, so each later poll
                // drains m_recvResults again.
                Thread.Sleep(10);

                if (m_recvFlag == true)
                { // データ受信
                    // Every reply since the last poll is taken, so a fast second reply cannot hide
                    // the first; only IDs in the list are removed, and the call returns once the
                    // list is empty. An error from any reply is kept even if a later reply is
                    // normal, so one failed group makes the whole batch fail.
                    lock (m_recvResults)
                    {
                        foreach (var r in m_recvResults)
                        {
                            if (reqID.Remove(r.Key) && r.Value != STAT.NORMAL) // 該当要求を削除
                            {
                                result = r.Value;   // 受信時の通信状態
                            }
                        }
                        // Replies whose IDs are not in the list are dropped here too.
                        m_recvResults.Clear();
                    }
                    // The caller's list is changed in place and is empty on success. An empty list
                    // returns as soon as any reply sets the flag, otherwise it ends in
                    // ERR_TIMEOUT.
                    if (reqID.Count <= 0)
                    {
                        return result;
                    }
                }
            }

            // Reached when any listed ID is still missing at the deadline; statuses collected so
            // far are discarded.
            return STAT.ERR_TIMEOUT;
        }

        /// <summary>
        /// ステップデータからDataCommのパラメータに変換
        /// </summary>
        /// <param name="stepData">ステップデータ</param>
        /// <returns>DataCommのsendParam</returns>
        protected double[] CreateDataCommParamFromStepData(StepData stepData)
        {
            // A 4-value header is followed by 6 values per parameter; for 3 parameters the array
            // has 4 + 18 = 22 entries and parameter 2 fills 16 to 21.
            double[] result = new double[4 + 6 * stepData.Param.Count];

            // The target unit comes from the first parameter, so Param must hold at least one
            // entry.
            result[0] = stepData.Param[0].UnitID;			// 取得先ユニットID
            result[1] = stepData.CommandNo;				    // コマンド種別 
            result[2] = stepData.CommandSubType;			// コマンド種別サブ
            result[3] = stepData.Param.Count;				// 取得するデータ数

            for (int i = 0; i < stepData.Param.Count; i++)
            {
                result[4 + i * 6] = stepData.Param[i].DataKind;
                result[5 + i * 6] = stepData.Param[i].UnitID;
                result[6 + i * 6] = stepData.Param[i].BoardID;
                result[7 + i * 6] = stepData.Param[i].StrLeaveCount;
                // The fifth slot of each parameter is always written as 0.
                result[8 + i * 6] = 0;
                result[9 + i * 6] = stepData.Param[i].DataNo;
            }

            return result;
        }

        /// <summary>
        /// 受信した時に行う共通処理
        /// </summary>
        /// <param name="reqRecv">受信情報</param>
        /// <param name="reqData">要求情報</param>
        protected override void RecvEventHandler(REQ_RECV reqRecv, REQ_DATA reqData)
        {
            // 受信データの整形
            double[] recvData = new double[0];
            // CommNo 0 replies are decoded byte by byte, CommNo 128 replies as 8-byte doubles; any
            // other CommNo leaves recvData empty, so nothing is appended.
            if (reqRecv.CommNo == 0)
            {
                this.PickOutBoardInfo(reqRecv.RecvData, ref recvData);
            }
            else if (reqRecv.CommNo == 128)
            {
                this.PickOutMonitorData(reqRecv.RecvData, ref recvData);
            }

            // 記憶
            if (m_recvData != null)
            {
                // Appended only while a read has created m_recvData, so values from several read
                // groups accumulate in arrival order until the read completes.
                m_recvData.AddRange((double[])recvData.Clone());
            }
            // Any nonzero ErrCode becomes ERR_REQ_STOP; the code itself is not passed on.
            m_recvStat = ((reqRecv.ErrCode != 0) ? STAT.ERR_REQ_STOP : STAT.NORMAL);
            m_recvReqID = reqRecv.ReqID;
            // Stored before callbacks run and before the flag is set, so when isReceived sees the
            // flag this reply's status is already in the table.
            lock (m_recvResults) { m_recvResults[m_recvReqID] = m_recvStat; }

            // callbackに通知
            this.CallEvh(m_recvReqID, m_recvData, m_recvStat);
            // フラグセット
            m_recvFlag = true;
        }

        /// <summary>
        /// Skips the 12-byte header and decodes the rest as consecutive 8-byte doubles; a 36-byte
        /// reply gives 3 values, and trailing bytes that do not fill 8 are ignored. The reply must
        /// hold at least the header, and when no full value remains umdata keeps the caller's
        /// array.
        /// </summary>
        private void PickOutMonitorData(byte[] recvdata, ref double[] umdata)
        {
            // ヘッダー離す
            byte[] trimdata = new byte[recvdata.Length - 12];
            Array.Copy(recvdata, 12, trimdata, 0, trimdata.Length);

            // 格納
            int length = trimdata.Length / 8;
            if (length > 0)
            {
                umdata = new double[length];

                for (int stpCnt = 0; stpCnt < length; stpCnt++)
                {
                    umdata[stpCnt] = PickOutDoubleData(trimdata, stpCnt * 8);
                }
            }
        }

        /// <summary>
        /// Copies the 8 bytes in reverse, so recvdata[dataTop] becomes the last byte given to
        /// BitConverter; on a little-endian machine this reads a big-endian double.
        /// </summary>
        private double PickOutDoubleData(byte[] recvdata, int dataTop)
        {
            byte[] val = new byte[8];
            int index;

            for (index = val.Length - 1; 0 <= index; index--)
            {
                val[val.Length - 1 - index] = recvdata[index + dataTop];
            }

            double ret = BitConverter.ToDouble(val, 0);

            return ret;
        }

        /// <summary>
        /// Turns each byte after the 12-byte header into one double of that byte's value, so a
        /// 15-byte reply gives 3 values from 0 to 255. With no bytes past the header the result is
        /// a zero-filled array as long as the reply.
        /// </summary>
        private void PickOutBoardInfo(byte[] recvdata, ref double[] umdata)
        {
            // データ領域を切り分け
            umdata = new double[recvdata.Length];
            int baseByte = 12;
            int length = recvdata.Length - baseByte;

            if (0 < length)
            {
                umdata = new double[length];

                for (int stpCnt = 0; stpCnt < length; stpCnt++)
                {
                    umdata[stpCnt] = recvdata[baseByte + stpCnt];
                }
            }
        }

        /// <summary>
        /// 受信タイムアウトした時に行う共通処理
        /// </summary>
        /// <param name="dataSel">データ要求種別</param>
        /// <param name="reqID">要求ID</param>
        protected override void CallErrEvh(DATA_SEL dataSel, ushort reqID, STAT err)
        {
            // Timeouts and errors reach callbacks with null data; the ushort request ID widens to
            // the int key used by the tables.
            this.CallEvh(reqID, (List<double>)null, err);
        }

        // データ取得
        protected void CallEvh(int reqID, List<double> data, STAT stat)
        {
            // Open, then read, then write callbacks are checked, and at most one fires per request
            // ID.
            if (OpenEvhDic.ContainsKey(reqID) && OpenEvhDic[reqID] != null)
            {
                OpenEvhDic[reqID](stat == STAT.NORMAL ? STAT.NORMAL_OPEN : stat);

                // Nulled rather than removed, so the null check skips this ID from then on.
                OpenEvhDic[reqID] = null;
                return;
            }
            // ユーザメモリ応答処理
            else if (ReadUMEvhDic.ContainsKey(reqID) && ReadUMEvhDic[reqID].callback != null)
            {
                // The callback gets a copy of the accumulated values, so clearing m_recvData next
                // leaves what it received untouched.
                ReadUMEvhDic[reqID].callback(stat, ReadUMEvhDic[reqID].umNo, (data == null ? null : data.ToArray()));
                ReadUMEvhDic.Remove(reqID);
                m_recvData.Clear();
                return;
            }
            else if (WriteUMEvhDic.ContainsKey(reqID) && WriteUMEvhDic[reqID].callback != null)
            {
                // Write callbacks get only the status and the caller's start address.
                WriteUMEvhDic[reqID].callback(stat, WriteUMEvhDic[reqID].umNo);
                WriteUMEvhDic.Remove(reqID);
                return;
            }
        }

        #region ユーザメモリのリード/ライト

        /// <summary>
        /// ユーザメモリ読み込み
        /// </summary>
        /// <param name="startAddress">読み始めアドレス</param>
        /// <param name="length">取得件数</param>
        /// <returns>実行結果</returns>
        public STAT ReadUserMemory(uint startAddress, uint length, out double[] umData)
        {
            // umData stays null on every path except a batch whose replies are all NORMAL.
            umData = null;

            // 妥当性確認
            if (this.checkUMAddress(startAddress, length) == false)
            {
                return STAT.ERR_UM_ADDRESS;
            }

            STAT result;
            if (IsConnect == true)
            {
                // 送信して、応答をウエイト
                List<int> reqIDs = sendUMReadComm(startAddress, length);
                // Blocks until every group has replied or the batch deadline passes; umData then
                // copies the values in reply arrival order.
                result = isReceived(reqIDs);

                if (result == STAT.NORMAL)
                {
                    umData = (double[])m_recvData.ToArray().Clone();
                }
                else
                {
                    umData = null;
                }
            }
            else
            {
                umData = null;
                // Not being connected is reported as ERR_REQ_STOP, the same status StepEnd uses
                // for stopped requests.
                result = STAT.ERR_REQ_STOP;
            }

            return result;
        }

        /// <summary>
        /// ユーザメモリ読み込み
        /// </summary>
        /// <param name="startAddress">読み始めアドレス</param>
        /// <param name="length">取得件数</param>
        /// <param name="evh">応答通知先</param>
        public void ReadUserMemoryAsync(uint startAddress, uint length, evhRecvReadUM evh)
        {
            // 妥当性確認
            if (this.checkUMAddress(startAddress, length) == false)
            {
                // Rejections are reported through the callback on the calling thread, with the
                // start address and null data.
                evh(STAT.ERR_UM_ADDRESS, startAddress, null);
                return;
            }

            if (IsConnect == true)
            {
                // 送信して、応答をウエイト
                List<int> reqIDs = sendUMReadComm(startAddress, length);
                // Only the last group's request ID is registered, so the callback fires once, when
                // that reply or its timeout arrives, with whatever m_recvData holds then; an empty
                // group list makes Last() throw InvalidOperationException.
                ReadUMEvhDic[reqIDs.Last()] = new ReadUMDelgInfo(startAddress, evh);
            }
            else
            {
                evh(STAT.ERR_REQ_STOP, startAddress, null);
            }
        }

        /// <summary>
        /// ユーザメモリ読み込み要求のコメンド送信
        /// </summary>
        /// <param name="_startAdrs"></param>
        /// <param name="all_length"></param>
        private List<int> sendUMReadComm(uint _startAdrs, uint all_length)
        {
            // A fresh buffer for RecvEventHandler to fill, shared by the sync and async read
            // paths.
            m_recvData = new List<double>();
            this.initReadData();

            // パラメータ作成
            for (long cnt = 0; cnt < all_length; ++cnt)
            {
                // Each LWPU address in the range is mapped to a unit and NX2K address; addresses
                // the mapping rejects are skipped and yield no value.
                uint LWPUadrs = (uint)(_startAdrs + cnt);

                uint unitID = 0; uint Adrs = 0;
                if (UMInfo.GetUMAdrsOnNX2K(LWPUadrs, out unitID, out Adrs))
                {
                    this.AddReadData(unitID, Adrs);
                }
            }

            List<int> reqIDlist = new List<int>();
            // One request goes out per group, so 65 mapped addresses on one unit become 3 requests
            // of 30, 30 and 5.
            foreach (var param in m_readData)
            {
                uint unitID = param.Key;

                foreach (var dataGrp in param.Value)
                {
                    // A group is sent as its first address plus a count.
                    uint Adrs = dataGrp.First();
                    uint num = (uint)dataGrp.Count;

                    // リード
                    REQ_RECV to_recvParam = new REQ_RECV();
                    to_recvParam.Init(0, false, false, null);
                    REQ_DATA fm_recvParam = new REQ_DATA();
                    double[] to_sendParam = new double[]
                    { 
                     unitID,						// ユニットID
                     3,                                     // ユーザメモリのパラメータ種別       // TypeBase.ParamKind
                     0,                                     // コマンドサブ種別=高速値モニタ取得 
                     num,                                  // 取得個数
                     Adrs,                              // ユーザメモリのデータ番号         // TypeBase
                    };
                    DataComm(DATA_SEL.NX2K_UserMemGet, //コマンド番号はカタログ仕様書にマッチ
                                DIR_SEL.LTOSrv, to_sendParam, ref to_recvParam,
                                false, 0, out fm_recvParam, TimeOut);

                    // IDs are returned in send order; the async path keys its callback on the last
                    // one.
                    reqIDlist.Add((int)fm_recvParam.ReqID);
                }
            }

            return reqIDlist;
        }

        /// <summary>
        /// ユーザメモリ データ管理初期化
        /// </summary>
        private void initReadData()
        {
            // Rebuilt for each read, so groups never carry over from an earlier call.
            m_readData = new Dictionary<uint, List<List<uint>>>();
        }

        /// <summary>
        /// ユーザメモリ 読み込みデータ追加
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        /// <param name="Adrs">NX2K上のアドレス</param>
        private void AddReadData(uint unitID, uint Adrs)
        {
            if (!m_readData.ContainsKey(unitID))
            {
                m_readData[unitID] = new List<List<uint>>();
            }

            var unitReadData = m_readData[unitID];
            // A new group opens when the unit has none or its last group holds 30; the unit's 31st
            // address starts group two.
            if (!(unitReadData.Count > 0 && unitReadData.Last().Count < 30))
            {
                unitReadData.Add(new List<uint>());
            }
            var readData = unitReadData.Last();

            readData.Add(Adrs);
        }

        /// <summary>
        /// ユーザメモリ書き込み
        /// </summary>
        /// <param name="startAddress">書始めアドレス</param>
        /// <param name="val">書き込みデータ</param>
        /// <returns>実行結果</returns>
        public STAT WriteUserMemory(uint startAddress, params double[] val)
        {
            // Forwards the params array as a list; no values means a length of 0 in the address
            // check.
            return this.WriteUserMemory(startAddress, val.ToList());
        }

        /// <summary>
        /// ユーザメモリ書き込み
        /// </summary>
        /// <param name="startAddress">書き始めアドレス</param>
        /// <param name="valList">書き込みデータ</param>
        /// <returns>実行結果</returns>
        public STAT WriteUserMemory(uint startAddress, List<double> valList)
        {
            // 妥当性確認
            if (this.checkUMAddress(startAddress, (uint)valList.Count) == false)
            {
                return STAT.ERR_UM_ADDRESS;
            }

            STAT result;
            if (IsConnect == true)
            {
                // 送信して、応答をウエイト
                List<int> reqIDs = this.SendUMWrite(startAddress, valList.ToArray());
                // Waits for every group's reply; the status is NORMAL only if none reported an
                // error.
                result = isReceived(reqIDs);
            }
            else
            {
                result = STAT.ERR_REQ_STOP;
            }

            return result;
        }

        /// <summary>
        /// ユーザメモリ書き込み
        /// </summary>
        /// <param name="startAddress">書き始めアドレス</param>
        /// <param name="val">書き込みデータ</param>
        public void WriteUserMemoryAsync(uint startAddress, evhRecvWriteUM evh, params double[] val)
        {
            // Forwards the params array as a list.
            this.WriteUserMemoryAsync(startAddress, evh, val.ToList());
        }

        /// <summary>
        /// ユーザメモリ書き込み
        /// </summary>
        /// <param name="startAddress">書き始めアドレス</param>
        /// <param name="valList">書き込みデータ</param>
        public void WriteUserMemoryAsync(uint startAddress, evhRecvWriteUM evh, List<double> valList)
        {
            // 妥当性確認
            if (this.checkUMAddress(startAddress, (uint)valList.Count) == false)
            {
                evh(STAT.ERR_UM_ADDRESS, startAddress);
                return;
            }

            if (IsConnect == true)
            {
                // 送信して、応答をウエイト
                List<int> reqIDs = SendUMWrite(startAddress, valList.ToArray());
                // As with async reads, only the last group's request ID carries the callback.
                WriteUMEvhDic[reqIDs.Last()] = new WriteUMDelgInfo(startAddress, evh);
            }
            else
            {
                // Reported synchronously when not connected.
                evh(STAT.ERR_REQ_STOP, startAddress);
            }
        }

        /// <summary>
        /// ユーザメモリ書き込み要求のコメンド送信
        /// </summary>
        /// <param name="umNo"></param>
        /// <param name="val"></param>
        private List<int> SendUMWrite(uint umNo, params double[] val)
        {
            // Rebuilt for each call, so groups from an earlier write are not resent.
            this.initWriteData();

            // パラメータ作成
            uint unitID = 0; uint Adrs = 0;
            for (uint cnt = 0; cnt < val.Length; ++cnt)
            {
                uint LWPUadrs = umNo + cnt;

                // Unlike the read path the mapping result is ignored; checkUMAddress has already
                // kept every address in a mapped range.
                UMInfo.GetUMAdrsOnNX2K(LWPUadrs, out unitID, out Adrs);
                // Each value lands in its unit's current group under its NX2K address;
                // Dictionary.Add throws ArgumentException if the same address appears twice in one
                // group.
                this.AddWriteData(unitID, Adrs, val[cnt]);
            }

            List<int> reqIDlist = new List<int>();
            foreach (var param in m_writeData)
            {
                uint paramUnitID = param.Key;

                foreach (var dataGrp in param.Value)
                {
                    // The group's first key is used as the start address and its values, in
                    // enumeration order, as the data sent there.
                    uint startAdrs = dataGrp.First().Key;
                    double[] valGrp = dataGrp.Values.ToArray();

                    // ライト
                    int reqID = SendUMWrite(paramUnitID, startAdrs, valGrp);

                    // One request per group, collected in send order.
                    reqIDlist.Add(reqID);
                }
            }

            return reqIDlist;
        }

        /// <summary>
        /// Builds a StepData whose first parameter names the user memory target and whose other
        /// parameters each carry one value in DataNo, then flattens it with
        /// CreateDataCommParamFromStepData; 30 values give 31 parameters and a 190-entry array.
        /// </summary>
        private int SendUMWrite(uint unitID, uint nx2kAdrs, params double[] val)
        {
            StepData sendData = new StepData();
            TypeBase userMem;
            TypeBase[] writeData = new TypeBase[val.Length];

            sendData.PartsNo = 89;
            sendData.CommandSubType = 0;

            userMem = new TypeBase();
            userMem.DataKind = (byte)1;
            userMem.UnitID = (byte)unitID;
            userMem.BoardID = (byte)0;
            userMem.ParamName = "MAIN:ユーザメモリ";
            // DataNo is increased by the NX2K address rather than replaced, so the target is the
            // value DataNo holds after ParamName is set, plus this offset.
            userMem.DataNo += nx2kAdrs;

            sendData.Param.Add(userMem);

            for (int cnt = 0; cnt < writeData.Length; cnt++)
            {
                writeData[cnt] = new TypeBase();
                // Value entries use kind 0 and zero IDs; only DataNo carries the number.
                writeData[cnt].DataKind = (byte)0;
                writeData[cnt].UnitID = (byte)0;
                writeData[cnt].BoardID = (byte)0;
                writeData[cnt].DataNo = val[cnt];

                sendData.Param.Add(writeData[cnt]);
            }

            // 送信
            double[] x = this.CreateDataCommParamFromStepData(sendData);
            REQ_RECV to_recvParam = new REQ_RECV();
            to_recvParam.Init(0, true, false, null);
            REQ_DATA fm_recvParam = new REQ_DATA();

            // The returned request ID is what SendUMWrite collects for the wait or the async
            // callback.
            DataComm(DATA_SEL.NX2K_UserMemSet, DIR_SEL.LTOSrv, x, ref to_recvParam,
                            false, 0, out fm_recvParam, TimeOut);

            // 要求IDを記憶
            return fm_recvParam.ReqID;
        }

        private void initWriteData()
        {
            m_writeData = new Dictionary<uint, List<Dictionary<uint, double>>>();
        }

        /// <summary>
        /// Same 30-per-unit grouping as AddReadData, but keyed by NX2K address so each value stays
        /// with its address.
        /// </summary>
        private void AddWriteData(uint unitID, uint Adrs, double value)
        {
            if (!m_writeData.ContainsKey(unitID))
            {
                m_writeData[unitID] = new List<Dictionary<uint, double>>();
            }

            var unitWriteData = m_writeData[unitID];
            if (!(unitWriteData.Count > 0 && unitWriteData.Last().Count < 30))
            {
                unitWriteData.Add(new Dictionary<uint, double>());
            }
            var writeData = unitWriteData.Last();

            writeData.Add(Adrs, value);
        }

        /// <summary>
        /// ユーザメモリアドレス範囲確認
        /// </summary>
        /// <param name="startAddress">先頭個別アドレス</param>
        /// <param name="length">確認データ数</param>
        /// <returns>確認結果</returns>
        private bool checkUMAddress(uint startAddress, uint length)
        {
            // The last address in uint arithmetic; start 999995 with length 10 gives 1000004.
            uint tmp = startAddress + length - 1;

            // The two ranges are adjacent, so together they accept 1 to 1250000 for both start and
            // end, and a span may cross from one into the other as in that example. Start 1249990
            // with length 20 ends at 1250009 and is rejected. A length of 0 gives an end one below
            // the start, so start 1 is rejected and any larger start passes.
            return ((1 <= startAddress && startAddress <= 1000000) ||
                    (1000001 <= startAddress && startAddress <= 1250000))
                        &&
                   ((1000001 <= tmp && tmp <= 1250000) ||
                    (1 <= tmp && tmp <= 1000000));
        }
        #endregion
    }
}
