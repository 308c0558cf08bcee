/*
 * Decodes board replies to the USM-string and Timer monitor requests into the shared monitor data,
 * and keeps per-category queues of pending monitor registrations and removals. The public add and
 * delete calls only queue a MONITOR_INF whose first param is 1 for add or 0 for delete. Drain
 * routines later apply those queues to m_monitorData under m_syncObj_MonitorData and then clear
 * them. Each USM or Timer reply pass consumes answered requests and removes them with DelReq. It
 * drains that category's queue only once no request of that kind is still waiting, so entries are
 * never added or removed while replies are outstanding. Locks are taken in the order
 * m_syncObject_ReqRecv, then m_syncObj_MonitorData.
 */
using System;
using System.Collections.Generic;
using NX_Fit_Lib.Network;
using NX2K_Project_Navigator.BoardInformation;
using System.Threading;

namespace NX2K_Project_Navigator
{
    /// <summary>
    ///  指定ボードのデバッガ機能用クラス
    /// </summary>
    public partial class MonitorDebugger
    {
        /// <summary>
        /// USMモニタデータを抜き出し、m_monitorData構造体に設定する
        /// 文字列の場合は、configファイルで指定されたASCIIコード辞書の値に置き換える。
        /// </summary>
        /// <returns>抜き出し処理をしていないモニタデータがあるかどうか true：ある、false：ない</returns>
        private bool PickOutMonitorData_USM()
        {
            // Byte count of the reply payload after the 12-byte header; it is compared against the
            // size the request asked for.
            int dataSize;
            string[] str;
            int i, j, k, l, n;
            // This value is replaced by the matching list entry before use; the initial instance
            // only gives the variable a value.
            MonitorDebugger.MONITOR_DATA_USM monitorUSM = new MonitorDebugger.MONITOR_DATA_USM();           //コンストラクターで初期化すると、参照先が変わらなくなるのでダメ

            //ボードライブラリのUMMJBoard_RdDataS2のモニタデータでは、          応答1byte + サイズ2byte
            //ボードインフォマネージャUMによるUM_GetStringのモニタデータでは、  応答1byte + FID2byte(0) + サイズ2byte
            //ボードインフォマネージャUMによるUM_GetOtherDataのモニタデータでは、応答1byte + FID2byte(1) + サイズ2byte
            //つまり、モニタデータの先頭がデータサイズになる。
            //this.m_reqRecv[i].RecvData.Length - 12 ⇒ 受信したデータサイズ - 応答情報分のサイズ(12)
            // ⇒ データサイズが入っているはずだが、その2倍大きいサイズが入っている。
            // ⇒ 先頭2byteはデータサイズを意味するかもしれないが、とりあえず今は、12からデータサイズを決めているので以下の通りにする。
            int dataTop = 12;

            //リクエストのデータ取得のために抜き出す。
            //このままでは、リストのデータの削除・追加時に不具合が発生するため、保持しておく。
            int monitorReqListCnt = m_monitor_USM_ReqID.Count;
            // One received/not-received flag per request in the snapshot; only the current element
            // is read, inside the loop.
            bool[] recvListCheck = new bool[monitorReqListCnt];
            // Indexes of answered requests, removed only after the loop so that removing one does
            // not shift the indexes the loop still uses.
            List<int> delInfo = new List<int>();
            // Becomes true as soon as any request has no reply yet; it stays false for an empty
            // request list, which lets the pending queue be drained.
            bool continueFlag = false;
            int unitID;
            // First block number requested, taken from Param[0]; it is the first index in Val that
            // the reply fills.
            int topNo = -1;

            // The whole pass runs under the request/reply lock, so the reply index returned by
            // CheckRecv stays valid until the data is read. The monitor-data lock is taken inside
            // it, which fixes the lock order.
            lock (m_syncObject_ReqRecv)
            {
                //USM 各種値取得リクエスト受信チェックし、受信してたら、SCIMJBoard_RdDataS2の結果を取得
                for (i = 0; i < monitorReqListCnt; i++)
                {
                    //受信リストチェック
                    unitID = m_monitor_USM_ReqID[i].UnitID;
                    // Param[0] and Param[1] are the first and last block numbers of the request;
                    // their span sets the expected reply size.
                    topNo = m_monitor_USM_ReqID[i].Param[0];

                    // On success j is the position of the reply in m_reqRecv[unitID - 1]; the unit
                    // ID is 1-based, hence the -1 wherever it indexes m_reqRecv.
                    recvListCheck[i] = CheckRecv(unitID, m_monitor_USM_ReqID[i].ReqID, out j);

                    // Any answered request is queued for removal below, even when no USM entry
                    // matches its unit or the size check fails, so such a reply is dropped rather
                    // than retried.
                    if (recvListCheck[i] == true)    //要求CMDの応答が来ている場合
                    {
                        //デバッグで受信しているデータ情報
                        //[3] = 0x36   //この後ろにデータが256byte繰り返しで入っている。
                        dataTop = 12;

                        lock (m_syncObj_MonitorData)
                        {
                            // Linear search for the single USM entry of this unit; -1 means the
                            // unit is not being monitored.
                            int index = -1;
                            for (k = 0; k < m_monitorData.USM.Count; k++)
                            {
                                if (m_monitorData.USM[k].Inf.unitID == unitID)
                                {
                                    index = k;
                                    break;
                                }
                            }

                            // With no matching entry the reply data is ignored, but the request is
                            // still removed below.
                            if (0 <= index)
                            {
                                monitorUSM = m_monitorData.USM[index];
                                // For example, a 780-byte reply gives 780 - 12 = 768 payload
                                // bytes.
                                dataSize = m_reqRecv[unitID - 1][j].RecvData.Length - dataTop;

                                // Only a reply whose size exactly matches the request is decoded:
                                // with Param[0] = 2 and Param[1] = 4, (4 - 2 + 1) * 256 = 768 must
                                // equal dataSize, otherwise the entry is left unchanged.
                                if ((m_monitor_USM_ReqID[i].Param[1] - m_monitor_USM_ReqID[i].Param[0] + 1) * 256 == dataSize)  //リクエスト時に指定した，要求したUMからの受信データ数
                                {
                                    //文字列の場合、256byte単位での受信になるので、UM_GetStringの場合は分割して設定
                                    for (k = topNo, l = 0; k < monitorUSM.Val.Count && l < 5; k++, l++)
                                    {
                                        // Decodes the next 256-byte block; the loop reads at most
                                        // five blocks and stops early at the end of Val. For
                                        // blocks 2 to 4 it reads at offsets 12, 268 and 524 into
                                        // Val[2], Val[3] and Val[4].
                                        str = PickOutStringData(unitID, j, dataTop);
                                        for (n = 0; n < str.Length; n++)
                                        {
                                            // PickOutStringData always returns a one-element
                                            // array, so Val[k] receives exactly that string.
                                            monitorUSM.Val[k] = str[n];
                                        }

                                        // Moves to the next 256-byte block, matching the 256-byte
                                        // unit used in the size check above.
                                        dataTop += 256;    //次の読み込み指定
                                    }

                                    // Replaces the entry at the same index with the updated copy,
                                    // which keeps the list order and the positions that other code
                                    // relies on.
                                    m_monitorData.USM.RemoveAt(index);
                                    m_monitorData.USM.Insert(index, monitorUSM);
                                }
                            }
                        }

                        //削除・追加のための不具合対策
                        delInfo.Add(i);
                    }
                    else
                    {
                        // A missing reply keeps its request in the list for the next pass and
                        // blocks queue draining for this pass.
                        continueFlag = true;
                    }
                }

                //要求CMDの応答が来ている場合のリスト削除
                if (0 < delInfo.Count)
                {
                    // Descending order, so RemoveAt at a high index never shifts a lower index
                    // that is still to be removed; for indexes [0, 2, 3] the removal order is 3,
                    // 2, 0.
                    delInfo.Sort(delegate(int a, int b)
                    {
                        return b - a;
                    });

                    for (i = 0; i < delInfo.Count; i++)
                    {
                        // DelReq runs before RemoveAt because it reads the unit and request IDs
                        // from the entry that is about to be removed.
                        DelReq(m_monitor_USM_ReqID[delInfo[i]].UnitID, m_monitor_USM_ReqID[delInfo[i]].ReqID);
                        m_monitor_USM_ReqID.RemoveAt(delInfo[i]);
                    }
                }

                //データを全部取得できていなければ、モニタデータ追加作業中なので、設定処理をしない。
                if (continueFlag == false)
                {
                    // Registrations and removals queued for USM are applied only when every
                    // outstanding USM request has been answered.
                    MoniDataAddDel_USM();
                }
            }

            // true tells the caller that at least one USM request is still waiting for its reply.
            return continueFlag;
        }

        /// <summary>
        /// Timerモニタデータを抜き出し、m_monitorData構造体に設定する
        /// </summary>
        /// <returns>抜き出し処理をしていないモニタデータがあるかどうか true：ある、false：ない</returns>
        private bool PickOutMonitorData_Timer()
        {
            // Number of 8-byte doubles in the reply payload.
            int dataSize;
            double[] doubleVal;
            int i, j;
            MonitorDebugger.MONITOR_DATA_TIMER monitorTimer = new MonitorDebugger.MONITOR_DATA_TIMER();           //コンストラクターで初期化すると、参照先が変わらなくなるのでダメ

            //応答1byte + サイズ2byte + Reserve1Byteが先頭にある。
            int dataTop = 12;

            //リクエストのデータ取得のために抜き出す。
            //このままでは、リストのデータの削除・追加時に不具合が発生するため、保持しておく。
            int monitorReqListCnt = m_monitor_Timer_ReqID.Count;
            // One flag per request in the snapshot, as in the USM pass.
            bool[] recvListCheck = new bool[monitorReqListCnt];
            List<int> delInfo = new List<int>();
            bool continueFlag = false;
            int unitID;
            int x;

            // The same lock scope as the USM pass: it keeps the reply index valid and takes the
            // monitor-data lock nested inside.
            lock (m_syncObject_ReqRecv)
            {
                //Timer 各種値取得リクエスト受信チェック
                for (i = 0; i < monitorReqListCnt; i++)
                {
                    //受信リストチェック
                    unitID = m_monitor_Timer_ReqID[i].UnitID;

                    // x receives the reply's position in m_reqRecv[unitID - 1] when CheckRecv
                    // reports a reply.
                    recvListCheck[i] = CheckRecv(unitID, m_monitor_Timer_ReqID[i].ReqID, out x);

                    if (recvListCheck[i] == true)    //要求CMDの応答が来ている場合
                    {
                        lock (m_syncObj_MonitorData)
                        {
                            //受信データをチェック
                            int index = -1;
                            // Finds the Timer entry for this unit; j is reused later as the value
                            // index.
                            for (j = 0; j < m_monitorData.Timer.Count; j++)
                            {
                                if (m_monitorData.Timer[j].Inf.unitID == unitID)
                                {
                                    index = j;
                                    break;
                                }
                            }

                            // A reply for a unit with no Timer entry is discarded, but its request
                            // is still removed below.
                            if (0 <= index)
                            {
                                //タイマのモニタデータは応答データのサイズ - データの先頭を計算しているので、-1はしていない。
                                monitorTimer = m_monitorData.Timer[index];
                                // Integer division drops any trailing partial value: a 44-byte
                                // reply gives (44 - 12) / 8 = 4 values at offsets 12, 20, 28 and
                                // 36, and a 47-byte reply also gives 4.
                                dataSize = (m_reqRecv[unitID - 1][x].RecvData.Length - dataTop) / 8;  //タイマの値はdouble型になっているので、8byteづつにして、タイマの数を計算。

                                // Replies with 19 bytes or fewer hold no whole value; the entry is
                                // left untouched and the request is still consumed.
                                if (0 < dataSize)
                                {
                                    doubleVal = new double[dataSize];
                                    for (j = 0; j < dataSize; j++)
                                    {
                                        // Value j is read from offset 12 + 8*j and written into
                                        // Val at the same index, so Val must hold at least
                                        // dataSize elements.
                                        doubleVal[j] = PickOutDoubleData(unitID, x, dataTop + (j * 8));
                                        monitorTimer.Val[j] = doubleVal[j];
                                    }

                                    // Writes the updated entry back at its original position.
                                    m_monitorData.Timer.RemoveAt(index);
                                    m_monitorData.Timer.Insert(index, monitorTimer);
                                }
                            }
                        }

                        //削除・追加のための不具合対策
                        delInfo.Add(i);
                    }
                    else
                    {
                        // An unanswered request stays queued and keeps the Timer queue from being
                        // drained in this pass.
                        continueFlag = true;
                    }
                }

                //要求CMDの応答が来ている場合のリスト削除
                if (0 < delInfo.Count)
                {
                    // Descending sort, so each RemoveAt below leaves the lower indexes still to be
                    // removed valid.
                    delInfo.Sort(delegate(int a, int b)
                    {
                        return b - a;
                    });

                    for (i = 0; i < delInfo.Count; i++)
                    {
                        // Releases the reply slot through DelReq before the request entry itself
                        // is removed from the list.
                        DelReq(m_monitor_Timer_ReqID[delInfo[i]].UnitID, m_monitor_Timer_ReqID[delInfo[i]].ReqID);
                        m_monitor_Timer_ReqID.RemoveAt(delInfo[i]);
                    }
                }

                //データを全部取得できていなければ、モニタデータ追加作業中なので、設定処理をしない。
                if (continueFlag == false)
                {
                    // Pending Timer registrations are applied only when no Timer request is
                    // outstanding.
                    MoniDataAddDel_UT();
                }
            }

            // true means at least one Timer request has not been answered yet.
            return continueFlag;
        }

        /// <summary>
        /// モニタデータの指定箇所よりDouble型のデータを8byteを抜き出す
        /// </summary>
        /// <param name="unitID">モニタデータを取得させたいGUIでのユニットID 1UP</param>
        /// <param name="reqRecvIndex">抜き出したい箇所のReqResRecvのインデックス</param>
        /// <param name="dataTop">抜き出したい箇所の先頭</param>
        /// <returns>モニタデータの指定箇所をDouble型でコンバートしたデータ</returns>
        private double PickOutDoubleData(int unitID, int reqRecvIndex, int dataTop)
        {
            int j;
            double returnDouble;
            // Receives the 8 source bytes in reversed order.
            byte[] earData = new byte[8];

            // The same lock the callers already hold; C# locks are re-entrant, so taking it again
            // on the same thread does not block.
            lock (m_syncObject_ReqRecv)
            {
                // The byte at dataTop + 7 goes to index 0 and the byte at dataTop goes to index 7.
                // Reading past the end of RecvData throws, so dataTop + 8 must not exceed its
                // length.
                for (j = earData.Length - 1; 0 <= j; j--)     //ボードが値を返す場合のデータは逆順になっている。
                {
                    earData[(earData.Length - 1) - j] = m_reqRecv[unitID - 1][reqRecvIndex].RecvData[j + dataTop];
                }
            }

            // BitConverter uses the host byte order, so on a little-endian host the board's bytes
            // are read most-significant first.
            returnDouble = BitConverter.ToDouble(earData, 0);

            return returnDouble;
        }

        /// <summary>
        /// モニタデータの指定箇所より、文字列を取得する。
        /// 文字列の場合は、configファイルで指定されたASCIIコード辞書の値に置き換える。
        /// </summary>
        /// <param name="unitID">モニタデータを取得させたいGUIでのユニットID 1UP</param>
        /// <param name="reqRecvIndex">抜き出したい箇所のReqResRecvのインデックス</param>
        /// <param name="dataTop">抜き出したい箇所の先頭</param>
        /// <returns>モニタデータの指定箇所の文字列</returns>
        private string[] PickOutStringData(int unitID, int reqRecvIndex, int dataTop)
        {
            string[] returnStr = new string[0];
            // Exactly one 256-byte block is decoded per call.
            byte[] monitorData = new byte[256];
            string strAscii = "";
            string[] temp = null;
            List<string> ret = new List<string>();
            List<byte> dataList = new List<byte>();
            int i;
            string strHex;

            lock (m_syncObject_ReqRecv)
            {
                // Array.Copy throws if fewer than 256 bytes remain after dataTop, so callers must
                // check the reply size first, as the USM pass does.
                Array.Copy(m_reqRecv[unitID - 1][reqRecvIndex].RecvData, dataTop, monitorData, 0, monitorData.Length);
            }

            for (i = 0; i < monitorData.Length; i++)
            {
                // Zero bytes are copied unchanged so that the split on NUL below can cut the
                // string there.
                if (monitorData[i] != 0)
                {
                    // Bytes 32 to 127 are copied as they are; only control bytes and bytes above
                    // 127 are checked against the dictionary.
                    if (monitorData[i] < 32 || 127 < monitorData[i])
                    {
                        // Bytes listed in SCIBoard.AsciiCodeDic2 are kept raw here and left for
                        // ReplaceCtrlChar2 to substitute.
                        if (SCIBoard.AsciiCodeDic2.ContainsKey((char)monitorData[i]) == false)
                        {
                            // A byte not in the dictionary becomes the four characters backslash,
                            // 'x' and two uppercase hex digits; for example, 0x07 becomes "\x07".
                            // The continue skips the raw append.
                            strHex = monitorData[i].ToString("X2");
                            dataList.Add(0x5c);
                            dataList.Add(0x78);
                            dataList.Add((byte)strHex[0]);
                            dataList.Add((byte)strHex[1]);
                            continue;
                        }
                    }
                }

                // Reached by zero bytes, printable bytes and dictionary bytes.
                dataList.Add(monitorData[i]);
            }

            //ASCIIコード辞書に含まれているASCIIコードから，ASCIIコード文字列に変換
            strAscii = System.Text.Encoding.ASCII.GetString(dataList.ToArray());

            //取得した文字列がコードの場合は末端にぐちゃぐちゃな文字が含まれていることがあるので、00で分割して、数字オンリーだった場合に0の前の文字列を取得する。
            temp = strAscii.Split(new char[] { ((char)0) });

            // Only the text before the first NUL is kept, and the rest of the block is discarded;
            // a block starting with 0 yields an empty string, because Split always returns at
            // least one element.
            ReplaceCtrlChar2(ref temp[0]);  //コントロールコードをconfigで定義された文字列に置き換える。

            // The result always has exactly one element, which is what the USM loop relies on.
            ret.Add(temp[0]);

            returnStr = ret.ToArray();

            return returnStr;
        }

        /// <summary>
        /// IOのモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void AddMoniInfo_IO(int unitID, int boardID)
        {
            // The trailing 1 becomes param[0], which the drain step reads as "add"; the entry is
            // applied only when the IO queue is drained.
            SetMoniDataAddDel(ref m_moniDataAddDel.IO, unitID, boardID, 1);
        }

        /// <summary>
        /// IOのモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void DelMoniInfo_IO(int unitID, int boardID)
        {
            // A trailing 0 queues a removal; any value other than 1 is treated as a delete when
            // the queue is drained.
            SetMoniDataAddDel(ref m_moniDataAddDel.IO, unitID, boardID, 0);
        }

        /// <summary>
        /// ADのモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void AddMoniInfo_AD(int unitID, int boardID)
        {
            // AD entries are keyed by unit and board, like IO.
            SetMoniDataAddDel(ref m_moniDataAddDel.AD, unitID, boardID, 1);
        }

        /// <summary>
        /// ADのモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void DelMoniInfo_AD(int unitID, int boardID)
        {
            // Queues the removal of the first AD entry matching this unit and board.
            SetMoniDataAddDel(ref m_moniDataAddDel.AD, unitID, boardID, 0);
        }

        /// <summary>
        /// AD2のモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void AddMoniInfo_AD2(int unitID, int boardID)
        {
            // AD2 registration follows the same add flag and key as AD.
            SetMoniDataAddDel(ref m_moniDataAddDel.AD2, unitID, boardID, 1);
        }

        /// <summary>
        /// AD2のモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void DelMoniInfo_AD2(int unitID, int boardID)
        {
            SetMoniDataAddDel(ref m_moniDataAddDel.AD2, unitID, boardID, 0);
        }

        /// <summary>
        /// DAのモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void AddMoniInfo_DA(int unitID, int boardID)
        {
            // DA registration uses the same add flag and unit/board key.
            SetMoniDataAddDel(ref m_moniDataAddDel.DA, unitID, boardID, 1);
        }

        /// <summary>
        /// DAのモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void DelMoniInfo_DA(int unitID, int boardID)
        {
            SetMoniDataAddDel(ref m_moniDataAddDel.DA, unitID, boardID, 0);
        }

        /// <summary>
        /// カウンタのモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void AddMoniInfo_Cnt(int unitID, int boardID)
        {
            // Counter registration; the entry created later starts with four zero values.
            SetMoniDataAddDel(ref m_moniDataAddDel.Cnt, unitID, boardID, 1);
        }

        /// <summary>
        /// カウンタのモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void DelMoniInfo_Cnt(int unitID, int boardID)
        {
            SetMoniDataAddDel(ref m_moniDataAddDel.Cnt, unitID, boardID, 0);
        }

        /// <summary>
        /// SCIのモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void AddMoniInfo_SCI(int unitID, int boardID)
        {
            // SCI registration; the entry created later starts with four zero error values.
            SetMoniDataAddDel(ref m_moniDataAddDel.SCI, unitID, boardID, 1);
        }

        /// <summary>
        /// SCIのモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void DelMoniInfo_SCI(int unitID, int boardID)
        {
            SetMoniDataAddDel(ref m_moniDataAddDel.SCI, unitID, boardID, 0);
        }

        /// <summary>
        /// 軸のモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void AddMoniInfo_Axis(int unitID, int boardID, int axisNo)
        {
            // param[1] carries the axis number, so axes on the same unit and board are tracked as
            // separate entries.
            SetMoniDataAddDel(ref m_moniDataAddDel.Axis, unitID, boardID, new int[] { 1, axisNo });
        }

        /// <summary>
        /// 軸のモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号</param>
        public void DelMoniInfo_Axis(int unitID, int boardID, int axisNo)
        {
            // The axis number must match for the removal to find its entry.
            SetMoniDataAddDel(ref m_moniDataAddDel.Axis, unitID, boardID, new int[] { 0, axisNo });
        }

        /// <summary>
        /// UMのモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号 1スタート</param>
        /// <param name="umNo">UM何番かのデータ(1スタートのGUIの番号じゃない)</param>
        public void AddMoniInfo_UM(int unitID, int umNo)
        {
            // Board ID is 0 here; umNo in param[1] is converted into a unit and UM number only
            // when the queue is drained, and the unitID passed here is not used by that step.
            SetMoniDataAddDel(ref m_moniDataAddDel.UM, unitID, 0, new int[] { 1, umNo });
        }
        
        /// <summary>
        /// UMのモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号 1スタート</param>
        /// <param name="umNo">UM何番かのデータ(1スタートのGUIの番号じゃない)</param>
        public void DelMoniInfo_UM(int unitID, int umNo)
        {
            SetMoniDataAddDel(ref m_moniDataAddDel.UM, unitID, 0, new int[] { 0, umNo });
        }

        /// <summary>
        /// USMのモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号 1スタート</param>
        /// <param name="umNo">USM何番かのデータ(1スタートのGUIの番号じゃない)</param>
        public void AddMoniInfo_USM(int unitID, int umNo)
        {
            // Board ID 240 is stored with USM requests; umNo in param[1] is used directly as the
            // USM number when the queue is drained.
            SetMoniDataAddDel(ref m_moniDataAddDel.USM, unitID, 240, new int[] { 1, umNo });
        }

        /// <summary>
        /// USMのモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号 1スタート</param>
        /// <param name="umNo">USM何番かのデータ(1スタートのGUIの番号じゃない)</param>
        public void DelMoniInfo_USM(int unitID, int umNo)
        {
            // Queues a USM removal with the same board ID as the registration.
            SetMoniDataAddDel(ref m_moniDataAddDel.USM, unitID, 240, new int[] { 0, umNo });
        }

        /// <summary>
        /// Timerのモニタデータを登録する
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号 1スタート</param>
        /// <param name="utNo">Timerの番号</param>
        public void AddMoniInfo_UT(int unitID, int utNo)
        {
            // Timer requests are queued with board ID 0 and the timer number in param[1].
            SetMoniDataAddDel(ref m_moniDataAddDel.Timer, unitID, 0, new int[]{1, utNo});
        }
        
        /// <summary>
        /// Timerのモニタデータを削除する
        /// </summary>
        /// <param name="unitID">モニタを取得するGUIユニット番号 1スタート</param>
        /// <param name="utNo">Timerの番号</param>
        public void DelMoniInfo_UT(int unitID, int utNo)
        {
            SetMoniDataAddDel(ref m_moniDataAddDel.Timer, unitID, 0, new int[] { 0, utNo });
        }

        /// <summary>
        /// Appends one pending add or delete request to the given queue; param[0] is the add (1) or
        /// delete (0) flag and any further values identify the item, such as an axis or UM number.
        /// </summary>
        private void SetMoniDataAddDel(ref List<MonitorDebugger.MONITOR_INF> infList, int unitID, int boardID, params int[] param)
        {
            int i;
            MonitorDebugger.MONITOR_INF monitorDataInf = new MonitorDebugger.MONITOR_INF();

            // Unit IDs are 1-based; a zero or negative unit ID queues nothing and is ignored
            // without an error.
            if (0 < unitID)
            {
                monitorDataInf.unitID = unitID;
                monitorDataInf.boardID = boardID;
                // A new list per request, so queued entries never share their param list.
                monitorDataInf.param = new List<int>();

                for (i = 0; i < param.Length; i++)
                {
                    monitorDataInf.param.Add(param[i]);
                }

                // Requests are kept in call order, so an add followed by a delete for the same
                // item is applied in that order when drained.
                infList.Add(monitorDataInf);
            }
        }

        /// <summary>
        /// モニタデータ変更通知を受けて、登録なのか削除なのかを判断するメンバ関数。
        /// 登録の場合は、登録メンバ関数を呼び出す。
        /// 削除の場合は、削除メンバ関数を呼び出す。
        /// </summary>
        private void MoniDataAddDel()
        {
            // Drains every category queue in a fixed order; each drain applies its own queued
            // requests and then clears that queue.
            MoniDataAddDel_IO();
            MoniDataAddDel_AD();
            MoniDataAddDel_AD2();
            MoniDataAddDel_DA();
            MoniDataAddDel_Cnt();
            MoniDataAddDel_SCI();
            MoniDataAddDel_Axis();
            MoniDataAddDel_UM();
            MoniDataAddDel_USM();
            MoniDataAddDel_UT();
        }

        /// <summary>
        /// Applies the queued IO requests in order, then clears the queue, so each request is
        /// applied exactly once.
        /// </summary>
        private void MoniDataAddDel_IO()
        {
            int i;

            for (i = 0; i < m_moniDataAddDel.IO.Count; i++)
            {
                // Only 1 means add; every other flag value is handled as a delete.
                if (m_moniDataAddDel.IO[i].param[0] == 1)
                {
                    MoniDataAdd_IO(i);
                }
                else
                {
                    MoniDataDel_IO(i);
                }
            }

            // Cleared after the loop, so indexes passed to the add and delete helpers stay valid
            // during iteration.
            m_moniDataAddDel.IO.Clear();
        }

        /// <summary>
        /// Adds an IO entry for the queued unit and board unless one already exists, so repeated
        /// registrations do not create duplicates.
        /// </summary>
        private void MoniDataAdd_IO(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.IO[index].unitID;
            int boardID = m_moniDataAddDel.IO[index].boardID;
            MonitorDebugger.MONITOR_DATA_IO monitorIO = new MonitorDebugger.MONITOR_DATA_IO();

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.IO.Count; i++)
                {
                    if (m_monitorData.IO[i].Inf.unitID == unitID && m_monitorData.IO[i].Inf.boardID == boardID)
                    {
                        // An entry with the same unit and board already exists, so nothing is
                        // added.
                        return;
                    }
                }

                // New entries only get their unit and board set here; IO values are filled in
                // elsewhere.
                monitorIO = new MonitorDebugger.MONITOR_DATA_IO();
                monitorIO.Inf.unitID = unitID;
                monitorIO.Inf.boardID = boardID;

                m_monitorData.IO.Add(monitorIO);
            }
        }

        /// <summary>
        /// Removes at most one IO entry, the first whose unit and board both match; an entry that
        /// does not exist is ignored.
        /// </summary>
        private void MoniDataDel_IO(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.IO[index].unitID;
            int boardID = m_moniDataAddDel.IO[index].boardID;

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.IO.Count; i++)
                {
                    if (m_monitorData.IO[i].Inf.unitID == unitID && m_monitorData.IO[i].Inf.boardID == boardID)
                    {
                        m_monitorData.IO.RemoveAt(i);
                        // Stopping at the first match means that, if duplicates existed, only one
                        // is removed.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the queued AD requests in order, then clears the AD queue.
        /// </summary>
        private void MoniDataAddDel_AD()
        {
            int i;

            for (i = 0; i < m_moniDataAddDel.AD.Count; i++)
            {
                if (m_moniDataAddDel.AD[i].param[0] == 1)
                {
                    MoniDataAdd_AD(i);
                }
                else
                {
                    MoniDataDel_AD(i);
                }
            }

            m_moniDataAddDel.AD.Clear();
        }

        /// <summary>
        /// Adds an AD entry with two zero values unless the unit and board pair is already present.
        /// </summary>
        private void MoniDataAdd_AD(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.AD[index].unitID;
            int boardID = m_moniDataAddDel.AD[index].boardID;
            MonitorDebugger.MONITOR_DATA_AD monitorAD = new MonitorDebugger.MONITOR_DATA_AD();

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.AD.Count; i++)
                {
                    if (m_monitorData.AD[i].Inf.unitID == unitID && m_monitorData.AD[i].Inf.boardID == boardID)
                    {
                        return;
                    }
                }

                monitorAD = new MonitorDebugger.MONITOR_DATA_AD();
                monitorAD.Inf.unitID = unitID;
                monitorAD.Inf.boardID = boardID;
                // Each AD entry starts with two values.
                monitorAD.Val = new double[2] { 0d, 0d };

                m_monitorData.AD.Add(monitorAD);
            }
        }

        /// <summary>
        /// Removes the first AD entry with a matching unit and board, if any.
        /// </summary>
        private void MoniDataDel_AD(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.AD[index].unitID;
            int boardID = m_moniDataAddDel.AD[index].boardID;

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.AD.Count; i++)
                {
                    if (m_monitorData.AD[i].Inf.unitID == unitID && m_monitorData.AD[i].Inf.boardID == boardID)
                    {
                        m_monitorData.AD.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the queued AD2 requests in order, then clears the AD2 queue.
        /// </summary>
        private void MoniDataAddDel_AD2()
        {
            int i;

            for (i = 0; i < m_moniDataAddDel.AD2.Count; i++)
            {
                if (m_moniDataAddDel.AD2[i].param[0] == 1)
                {
                    MoniDataAdd_AD2(i);
                }
                else
                {
                    MoniDataDel_AD2(i);
                }
            }

            m_moniDataAddDel.AD2.Clear();
        }

        /// <summary>
        /// Adds an AD2 entry unless the unit and board pair is already monitored.
        /// </summary>
        private void MoniDataAdd_AD2(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.AD2[index].unitID;
            int boardID = m_moniDataAddDel.AD2[index].boardID;
            MonitorDebugger.MONITOR_DATA_AD2 monitorAD2 = new MonitorDebugger.MONITOR_DATA_AD2();

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.AD2.Count; i++)
                {
                    if (m_monitorData.AD2[i].Inf.unitID == unitID && m_monitorData.AD2[i].Inf.boardID == boardID)
                    {
                        return;
                    }
                }

                // AD2 entries are built with the channel count (MON_VAL_MAX) and start with eight
                // channel values at zero.
                monitorAD2 = new MonitorDebugger.MONITOR_DATA_AD2((int)Def.AD2_BOARD.MON_VAL_MAX);
                monitorAD2.Inf.unitID = unitID;
                monitorAD2.Inf.boardID = boardID;
                monitorAD2.Val = new double[8] {0, 0, 0, 0, 0, 0, 0, 0};

                m_monitorData.AD2.Add(monitorAD2);
            }
        }

        /// <summary>
        /// Removes the first matching AD2 entry; a missing entry is ignored.
        /// </summary>
        private void MoniDataDel_AD2(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.AD2[index].unitID;
            int boardID = m_moniDataAddDel.AD2[index].boardID;

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.AD2.Count; i++)
                {
                    if (m_monitorData.AD2[i].Inf.unitID == unitID && m_monitorData.AD2[i].Inf.boardID == boardID)
                    {
                        m_monitorData.AD2.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the queued DA requests in order, then clears the DA queue.
        /// </summary>
        private void MoniDataAddDel_DA()
        {
            int i;

            for (i = 0; i < m_moniDataAddDel.DA.Count; i++)
            {
                if (m_moniDataAddDel.DA[i].param[0] == 1)
                {
                    MoniDataAdd_DA(i);
                }
                else
                {
                    MoniDataDel_DA(i);
                }
            }

            m_moniDataAddDel.DA.Clear();
        }

        /// <summary>
        /// Adds a DA entry with two zero values unless one exists for this unit and board.
        /// </summary>
        private void MoniDataAdd_DA(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.DA[index].unitID;
            int boardID = m_moniDataAddDel.DA[index].boardID;
            MonitorDebugger.MONITOR_DATA_DA monitorDA = new MonitorDebugger.MONITOR_DATA_DA();

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.DA.Count; i++)
                {
                    if (m_monitorData.DA[i].Inf.unitID == unitID && m_monitorData.DA[i].Inf.boardID == boardID)
                    {
                        return;
                    }
                }

                monitorDA = new MonitorDebugger.MONITOR_DATA_DA();
                monitorDA.Inf.unitID = unitID;
                monitorDA.Inf.boardID = boardID;
                monitorDA.Val = new double[2] { 0d, 0d };

                m_monitorData.DA.Add(monitorDA);
            }
        }

        /// <summary>
        /// Removes the first DA entry that matches both unit and board.
        /// </summary>
        private void MoniDataDel_DA(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.DA[index].unitID;
            int boardID = m_moniDataAddDel.DA[index].boardID;

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.DA.Count; i++)
                {
                    if (m_monitorData.DA[i].Inf.unitID == unitID && m_monitorData.DA[i].Inf.boardID == boardID)
                    {
                        m_monitorData.DA.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the queued counter requests in order, then clears the queue.
        /// </summary>
        private void MoniDataAddDel_Cnt()
        {
            int i;

            for (i = 0; i < m_moniDataAddDel.Cnt.Count; i++)
            {
                if (m_moniDataAddDel.Cnt[i].param[0] == 1)
                {
                    MoniDataAdd_Cnt(i);
                }
                else
                {
                    MoniDataDel_Cnt(i);
                }
            }

            m_moniDataAddDel.Cnt.Clear();
        }

        /// <summary>
        /// Adds a counter entry with four zero values unless the unit and board pair is already
        /// present.
        /// </summary>
        private void MoniDataAdd_Cnt(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.Cnt[index].unitID;
            int boardID = m_moniDataAddDel.Cnt[index].boardID;
            MonitorDebugger.MONITOR_DATA_CNT monitorCnt = new MonitorDebugger.MONITOR_DATA_CNT();

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.Cnt.Count; i++)
                {
                    if (m_monitorData.Cnt[i].Inf.unitID == unitID && m_monitorData.Cnt[i].Inf.boardID == boardID)
                    {
                        return;
                    }
                }

                monitorCnt = new MonitorDebugger.MONITOR_DATA_CNT();
                monitorCnt.Inf.unitID = unitID;
                monitorCnt.Inf.boardID = boardID;
                monitorCnt.Val = new double[4] { 0, 0, 0, 0 };

                m_monitorData.Cnt.Add(monitorCnt);
            }
        }

        /// <summary>
        /// Removes the first counter entry with a matching unit and board.
        /// </summary>
        private void MoniDataDel_Cnt(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.Cnt[index].unitID;
            int boardID = m_moniDataAddDel.Cnt[index].boardID;

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.Cnt.Count; i++)
                {
                    if (m_monitorData.Cnt[i].Inf.unitID == unitID && m_monitorData.Cnt[i].Inf.boardID == boardID)
                    {
                        m_monitorData.Cnt.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the queued SCI requests in order, then clears the queue.
        /// </summary>
        private void MoniDataAddDel_SCI()
        {
            int i;

            for (i = 0; i < m_moniDataAddDel.SCI.Count; i++)
            {
                if (m_moniDataAddDel.SCI[i].param[0] == 1)
                {
                    MoniDataAdd_SCI(i);
                }
                else
                {
                    MoniDataDel_SCI(i);
                }
            }

            m_moniDataAddDel.SCI.Clear();
        }

        /// <summary>
        /// Adds an SCI entry unless one exists; SCI entries initialise Err rather than Val.
        /// </summary>
        private void MoniDataAdd_SCI(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.SCI[index].unitID;
            int boardID = m_moniDataAddDel.SCI[index].boardID;
            MonitorDebugger.MONITOR_DATA_SCI monitorSCI = new MonitorDebugger.MONITOR_DATA_SCI();

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.SCI.Count; i++)
                {
                    if (m_monitorData.SCI[i].Inf.unitID == unitID && m_monitorData.SCI[i].Inf.boardID == boardID)
                    {
                        return;
                    }
                }

                monitorSCI = new MonitorDebugger.MONITOR_DATA_SCI();
                monitorSCI.Inf.unitID = unitID;
                monitorSCI.Inf.boardID = boardID;
                // Four error values per SCI entry, all starting at zero.
                monitorSCI.Err = new double[4] { 0d, 0d, 0d, 0d };

                m_monitorData.SCI.Add(monitorSCI);
            }
        }

        /// <summary>
        /// Removes the first SCI entry that matches the unit and board.
        /// </summary>
        private void MoniDataDel_SCI(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.SCI[index].unitID;
            int boardID = m_moniDataAddDel.SCI[index].boardID;

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.SCI.Count; i++)
                {
                    if (m_monitorData.SCI[i].Inf.unitID == unitID && m_monitorData.SCI[i].Inf.boardID == boardID)
                    {
                        m_monitorData.SCI.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the queued axis requests in order, then clears the queue.
        /// </summary>
        private void MoniDataAddDel_Axis()
        {
            int i;

            for (i = 0; i < m_moniDataAddDel.Axis.Count; i++)
            {
                if (m_moniDataAddDel.Axis[i].param[0] == 1)
                {
                    MoniDataAdd_Axis(i);
                }
                else
                {
                    MoniDataDel_Axis(i);
                }
            }

            m_moniDataAddDel.Axis.Clear();
        }

        /// <summary>
        /// Adds one entry per unit, board and axis number, so one board can have several axis
        /// entries.
        /// </summary>
        private void MoniDataAdd_Axis(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.Axis[index].unitID;
            int boardID = m_moniDataAddDel.Axis[index].boardID;
            // The axis number is the second queued param, after the add/delete flag.
            int axisNo = m_moniDataAddDel.Axis[index].param[1];
            MonitorDebugger.MONITOR_DATA_AXIS monitorAxis = new MonitorDebugger.MONITOR_DATA_AXIS();

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.Axis.Count; i++)
                {
                    // Axis identity is checked through Inf.param[0], which is set below to the
                    // axis number.
                    if (m_monitorData.Axis[i].Inf.unitID == unitID && m_monitorData.Axis[i].Inf.boardID == boardID && m_monitorData.Axis[i].Inf.param[0] == axisNo)
                    {
                        return;
                    }
                }

                monitorAxis = new MonitorDebugger.MONITOR_DATA_AXIS();
                monitorAxis.Inf.unitID = unitID;
                monitorAxis.Inf.boardID = boardID;
                // The axis number is stored both in axisNo and as param[0]; the matching in this
                // file reads param[0].
                monitorAxis.Inf.axisNo = axisNo;
                monitorAxis.Inf.param = new List<int>();
                monitorAxis.Inf.param.Add(axisNo);

                m_monitorData.Axis.Add(monitorAxis);
            }
        }

        /// <summary>
        /// Removes the first axis entry that matches unit, board and axis number.
        /// </summary>
        private void MoniDataDel_Axis(int index)
        {
            int i;
            int unitID = m_moniDataAddDel.Axis[index].unitID;
            int boardID = m_moniDataAddDel.Axis[index].boardID;
            int axisNo = m_moniDataAddDel.Axis[index].param[1];

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.Axis.Count; i++)
                {
                    // The same three-part key as the add, so a removal targets exactly one axis.
                    if (m_monitorData.Axis[i].Inf.unitID == unitID && m_monitorData.Axis[i].Inf.boardID == boardID && m_monitorData.Axis[i].Inf.param[0] == axisNo)
                    {
                        m_monitorData.Axis.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the queued UM requests in order, then clears the queue.
        /// </summary>
        private void MoniDataAddDel_UM()
        {
            int i;

            for (i = 0; i < m_moniDataAddDel.UM.Count; i++)
            {
                if (m_moniDataAddDel.UM[i].param[0] == 1)
                {
                    MoniDataAdd_UM(i);
                }
                else
                {
                    MoniDataDel_UM(i);
                }
            }

            m_moniDataAddDel.UM.Clear();
        }

        /// <summary>
        /// UMで取得を行いたい情報のモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="index">UM情報削除・追加リストのインデックス</param>
        private void MoniDataAdd_UM(int index)
        {
            // One UM entry exists per unit; it holds parallel lists in which Inf.param[j] is a UM
            // number and Val[j] is its value.
            int i, j;
            int unitID = 0;
            int umNumber = 0;
            int listIndex = -1;

            // The unit and UM number both come from the queued UM number in param[1]; the queued
            // unitID is not read.
            UMData.GetUnitNoAndNX2KAddress(m_moniDataAddDel.UM[index].param[1], out unitID, out umNumber);

            lock (m_syncObj_MonitorData)
            {
                // Remembers the unit's entry for the append below and returns early if the UM
                // number is already listed.
                for (i = 0; i < m_monitorData.UM.Count; i++)
                {
                    if (m_monitorData.UM[i].Inf.unitID == unitID)
                    {
                        listIndex = i;

                        // Val.Count bounds the scan because param and Val are kept the same
                        // length.
                        for (j = 0; j < m_monitorData.UM[i].Val.Count; j++)
                        {
                            if (m_monitorData.UM[i].Inf.param[j] == umNumber)
                            {
                                // The UM number is already monitored for this unit, so nothing is
                                // added.
                                return;
                            }
                        }
                    }
                }

                // The first UM for a unit creates a new entry holding one number and a zero value.
                if (listIndex == -1)
                {
                    MonitorDebugger.MONITOR_DATA_UM monitorUM = new MonitorDebugger.MONITOR_DATA_UM();
                    monitorUM.Inf.param = new List<int>();                //NX2K でのUM番号
                    monitorUM.Val = new List<double>();

                    monitorUM.Inf.unitID = unitID;
                    monitorUM.Inf.param.Add(umNumber);
                    monitorUM.Val.Add(0);

                    m_monitorData.UM.Add(monitorUM);
                }
                else
                {
                    // Later UMs for the same unit are appended to both lists together, keeping the
                    // indexes of param and Val aligned.
                    m_monitorData.UM[listIndex].Inf.param.Add(umNumber);
                    m_monitorData.UM[listIndex].Val.Add(0);
                }
            }
        }

        /// <summary>
        /// UMで取得を行いたい情報のモニタデータを削除する。
        /// monitorDataListに、該当データと同じデータが含まれていた場合、その情報を削除する。
        /// </summary>
        /// <param name="index">UM情報削除・追加リストのインデックス</param>
        private void MoniDataDel_UM(int index)
        {
            int i, j;
            int unitID = 0;
            int umNumber = 0;

            // Derives the unit and UM number the same way as the add, so the same queued value
            // finds the same item.
            UMData.GetUnitNoAndNX2KAddress(m_moniDataAddDel.UM[index].param[1], out unitID, out umNumber);

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.UM.Count; i++)
                {
                    if (m_monitorData.UM[i].Inf.unitID == unitID)
                    {
                        // Looks for the UM number within the unit's entry, scanning as far as the
                        // value list reaches.
                        for (j = 0; j < m_monitorData.UM[i].Val.Count; j++)
                        {
                            if (m_monitorData.UM[i].Inf.param[j] == umNumber)
                            {
                                // Removes the number and its value at the same index so the
                                // parallel lists stay aligned; the unit's entry remains even if
                                // both lists become empty.
                                m_monitorData.UM[i].Inf.param.RemoveAt(j);
                                m_monitorData.UM[i].Val.RemoveAt(j);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the queued USM requests in order, then clears the queue.
        /// </summary>
        private void MoniDataAddDel_USM()
        {
            int i;

            for (i = 0; i < m_moniDataAddDel.USM.Count; i++)
            {
                if (m_moniDataAddDel.USM[i].param[0] == 1)
                {
                    MoniDataAdd_USM(i);
                }
                else
                {
                    MoniDataDel_USM(i);
                }
            }

            m_moniDataAddDel.USM.Clear();
        }

        /// <summary>
        /// USMで取得を行いたい情報のモニタデータを登録する。
        /// monitorDataListに、該当データ、またはそれに含まれる無い情報が含まれていた場合、その情報を削除し、追加処理をする。
        /// </summary>
        /// <param name="index">UM情報削除・追加リストのインデックス</param>
        private void MoniDataAdd_USM(int index)
        {
            int i, j;
            int unitID = 0;
            int umNumber = 0;
            int listIndex = -1;

            // Unlike UM, the unit comes straight from the queued request and param[1] is used as
            // the USM number without conversion.
            unitID = m_moniDataAddDel.USM[index].unitID;
            umNumber = m_moniDataAddDel.USM[index].param[1];

            lock (m_syncObj_MonitorData)
            {
                for (i = 0; i < m_monitorData.USM.Count; i++)
                {
                    if (m_monitorData.USM[i].Inf.unitID == unitID)
                    {
                        listIndex = i;

                        // Returns early if the USM number is already listed for this unit, so
                        // duplicates are not added.
                        for (j = 0; j < m_monitorData.USM[i].Val.Count; j++)
                        {
                            if (m_monitorData.USM[i].Inf.param[j] == umNumber)
                            {
                                return;
                            }
                        }
                    }
                }

                // The first USM number for a unit creates an entry whose string value starts empty
                // until a reply fills it.
                if (listIndex == -1)
                {
                    MonitorDebugger.MONITOR_DATA_USM monitorUSM = new MonitorDebugger.MONITOR_DATA_USM();
                    monitorUSM.Inf.param = new List<int>();                //NX2K でのUM番号
                    monitorUSM.Val = new List<string>();

                    monitorUSM.Inf.unitID = unitID;
                    monitorUSM.Inf.param.Add(umNumber);
                    monitorUSM.Val.Add("");

                    m_monitorData.USM.Add(monitorUSM);
                }
                else
                {
                    // Appends the number and an empty string together, so Inf.param[j] and Val[j]
                    // refer to the same USM item, the index the reply decoder writes by.
                    m_monitorData.USM[listIndex].Inf.param.Add(umNumber);
                    m_monitorData.USM[listIndex].Val.Add("");
                }
            }
        }
    }
}
