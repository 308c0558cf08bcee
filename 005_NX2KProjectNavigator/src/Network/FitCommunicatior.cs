/*
 * Wraps the base communicator for one unit, starting the link on demand before each data request
 * and fanning received data and errors out to callbacks that callers register per owner name and
 * data type. The NX2KIP setter must run before communication, because it passes the unit's address
 * and port to the underlying Ethernet link. Received responses arrive through RecvEventHandler and
 * errors through CallErrEvh, and both walk the same callback list, which SetCallBack and
 * DeleteCallBack maintain.
 */
using System.Collections.Generic;
using NX_Fit_Lib.Network;
using NX_Fit_Lib;

namespace NX2K_Project_Navigator.Network
{
    public class FitCommunicatior : BaseCommunicator
    {
        #region <所用定数寄存器>

        //関数の返り値を定義する。
        public const int SUCCESS = 1;
        public const int ERROR = 0;
        public const int WAIT = 2;

        #endregion

        #region "アクセサメソッド"

        /// <summary>
        /// PC側IP設定をやり取りする
        /// </summary>
        public PCIPConfig PCIP
        {
            set { m_pcIP = value; }
            get { return m_pcIP; }
        }

        /// <summary>
        /// 本体と接続が成功したかどうかのフラグ
        /// </summary>
        public bool IsConnected
        {
            // Reads the live state of the Ethernet link rather than a stored flag.
            get { return EthComm.IsConnected; }
        }

        /// <summary>
        /// 本体側IP設定をやり取りする
        /// </summary>
        public NX2KIPConfig NX2KIP
        {
            set
            {
                m_nx2kIP = value;
                // Reinitialises the link with the new address and port each time the setting is
                // assigned.
                EthComm.Init(value.IPAdrs, value.Port);
            }
            get { return m_nx2kIP; }
        }


        /// <summary>
        /// 通信エラーフラグ
        /// </summary>
        public bool ConnectionFailed
        {
            // This class only stores this flag and never sets it itself; the same holds for
            // PingOK.
            set { m_connectionFailed = value; }
            get { return m_connectionFailed; }
        }

        /// <summary>
        /// Ping OKフラグ
        /// </summary>
        public bool PingOK
        {
            set { m_pingOK = value; }
            get { return m_pingOK; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unitID">ユニットID</param>
        public FitCommunicatior(int unitID)
        {
            // The callback list must exist before any receive or error event can be dispatched.
            m_callBackInf = new List<CALLBACK_INFO>();
            m_unitID = unitID;
        }

        /// <summary>
        /// 通信を切断
        /// </summary>
        public void DisConnect()
        {
            base.DisConnect();
        }

        /// <summary>
        /// 通信スレッド終了処理
        /// </summary>
        public void EndComm()
        {
            base.EndComm();
        }

        /// <summary>
        /// ステップ終了コルーチン
        /// </summary>
        protected override void StepEnd()
        {

        }

        /// <summary>
        /// 受信イベントハンドラ
        /// </summary>
        protected override void RecvEventHandler(REQ_RECV reqRecv, REQ_DATA reqData)
        {
            // The data type comes from the original request, while the payload and error code come
            // from the response, so callbacks are matched on what was asked for.
            this.CallRecvEvh(reqData.DataSel, reqRecv.RecvData, reqData.ReqID, reqRecv.ErrCode);
        }

        /// <summary>
        /// 通信を行う
        /// </summary>
        /// <param name="dataSel">通信データのタイプ</param>
        /// <param name="dirSel">送信 or 受信</param>
        /// <param name="data">送信データ</param>
        /// <param name="retry">リトライを行うか</param>
        /// <param name="retryCnt">リトライ回数</param>
        /// <returns>SUBCOM_STAT列挙体</returns>
        /// <remarks>送信なら1, 受信なら引数dataに受信データをセットして0を返す</remarks>
        public int DataComm(DATA_SEL dataSel, DIR_SEL dirSel, double[] data, ref REQ_RECV reqSt, bool retry = false, int retryCnt = 0)
        {
            // Opens the link lazily, so the first request made while not connected starts
            // communication itself.
            if (!EthComm.IsConnected)
                StartComm();
            
            REQ_DATA req;
            // The request record produced by the base call is discarded; only the status code is
            // returned.
            return base.DataComm(dataSel, dirSel, data, ref reqSt, retry, retryCnt, out req);
        }

        /// <summary>
        /// リクエストIDで指定した要求を削除
        /// </summary>
        /// <param name="reqID">要求ID番号</param>
        public void DelReqData(ushort reqID)
        {
            base.DelReqData(reqID);
        }

        /// <summary>
        /// 受信時に実行されるコールバック関数を設定
        /// </summary>
        /// <param name="name">オーナー名</param>
        /// <param name="evhRecv">受信時に実行されるデリゲート関数</param>
        /// <param name="evhErr">エラー時に実行されるデリゲート関数</param>
        /// <param name="dataSel">通信データのタイプ</param>
        public void SetCallBack(string name, delgCommRecvEventHandler evhRecv, delgCommErrEventHandler evhErr, params DATA_SEL[] dataSel)
        {
            CALLBACK_INFO info = new CALLBACK_INFO();
            info.ownerName = name;
            info.evh_Recv = evhRecv;
            info.evh_Err = evhErr;
            // The type array is copied so later changes to the caller's params array do not alter
            // the registration; the same owner name may be registered more than once.
            info.dataSel = (DATA_SEL[])dataSel.Clone();
            m_callBackInf.Add(info);
        }

        /// <summary>
        /// コールバック関数を削除
        /// </summary>
        /// <param name="name">オーナー名</param>
        public void DeleteCallBack(string name)
        {
            // Removes only the first entry with a matching owner name, so an owner registered
            // twice needs two calls.
            for(int i=0; i< m_callBackInf.Count; i++)
            {
                if(m_callBackInf[i].ownerName == name)
                {
                    m_callBackInf.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// コールバック関数( 受信 )を呼び出す
        /// </summary>
        /// <param name="dataSel">通信データタイプ</param>
        /// <param name="data">受信データ</param>
        private void CallRecvEvh(DATA_SEL dataSel, byte[] data, ushort reqID, int errCode)
        {
            //全てのテストに対して
            for (int i = 0; i < this.m_callBackInf.Count; i++)
            {
                //場合によって複数ある可能性を見込んで
                for (int j = 0; j < m_callBackInf[i].dataSel.Length; j++)
                {
                    //データタイプに該当するものであれば
                    if (m_callBackInf[i].dataSel[j] == dataSel)
                    {
                        //コールバック手続き呼び出し
                        m_callBackInf[i].evh_Recv(this.UnitID, data, reqID, errCode);
                        // Stops after the first matching type, so each registration receives a
                        // given event at most once even if it lists the type twice; registrations
                        // are called in the order they were added.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// コールバック関数( エラー発生 )を呼び出す
        /// </summary>
        /// <param name="dataSel">通信データタイプ</param>
        /// <param name="err">エラー番号</param>
        protected override void CallErrEvh(DATA_SEL dataSel, ushort reqID, STAT err)
        {
            //全てのテストに対して
            for (int i = 0; i < this.m_callBackInf.Count; i++)
            {
                //場合によって複数ある可能性を見込んで
                for (int j = 0; j < m_callBackInf[i].dataSel.Length; j++)
                {
                    //データタイプに該当するものであれば
                    if (m_callBackInf[i].dataSel[j] == dataSel)
                    {
                        //コールバック手続き呼び出し
                        m_callBackInf[i].evh_Err(this.UnitID, err);
                        // Same matching rule as the receive path: at most one call per
                        // registration.
                        break;
                    }
                }
            }

            //回答のない要求は削除
            DelReqData(reqID);
        }

        /// <summary>
        /// コールバック関数リスト
        /// </summary>
        private List<CALLBACK_INFO> m_callBackInf;                  //コールバック関数リスト

        /// <summary>
        /// 接続エラー発生状態フラグ
        /// </summary>
        private bool m_connectionFailed;

        /// <summary>
        /// Ping OKフラグ
        /// </summary>
        private bool m_pingOK;

    }
}
