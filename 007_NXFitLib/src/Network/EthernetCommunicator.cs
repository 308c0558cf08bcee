/*
 * Runs a TCP client link to a controller on background threads that connect, send and receive.
 * Open pings the target, starts ConnectThread and polls IsConnected every 100 ms until the connect
 * timeout; the connect callback then takes the stream and starts the send and receive threads.
 * Send only queues a byte array under a lock, and SendThread drains that queue in order, writing
 * each array to the stream. RecvThread gathers whatever bytes have arrived and passes them to the
 * receive handler given to the constructor. IsConnected, which also checks the remote IP and port,
 * gates both loops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Linq;
namespace NX_Fit_Lib.Network
{
  /// <summary>
  /// Ethernet通信クラス
  /// </summary>
  public class EthernetCommunicator
  {
    /// <summary>
    /// 通信状態
    /// </summary>
    public const int STATE_COMMERROR = -1;
    public const int STATE_STANDBY = 0;
    public const int STATE_CONNECT = 1;
    public const int STATE_SEND = 2;
    public const int STATE_RECV = 3;

    /// <summary>
    /// 結果
    /// </summary>
    public const int SUCCESS = 1;
    public const int ERROR = -1;

    /// <summary>
    /// エラーコード
    /// </summary>
    public enum ERR
    {
      /// <summary>
      /// 不明なエラー（システム）
      /// </summary>
      LASTERROR_UNKNOWN = -1,

      /// <summary>
      /// 正常
      /// </summary>
      LASTERROR_OK = 0,

      /// <summary>
      /// 接続失敗
      /// </summary>
      LASTERROR_CONNECT_TIMEOUT,

      /// <summary>
      /// 受信タイムアウト
      /// </summary>
      LASTERROR_RECV_TIMEOUT,

      /// <summary>
      /// サーバーが見つからない
      /// </summary>
      LASTERROR_NOT_FOUND,

      /// <summary>
      /// 受信データが異常
      /// </summary>
      LASTERROR_RECV_ILLEGAL
    }

    /// <summary>
    /// エラーコードに対応する文字列
    /// </summary>
    public const string LASTERROR_STR_UNKNOWN = "通信処理にて不明なエラーが発生しました";
    public const string LASTERROR_STR_OK = "正常";
    public const string LASTERROR_STR_CONNECT_TIMEOUT = "接続できませんでした";
    public const string LASTERROR_STR_RECV_TIMEOUT = "応答がありませんでした";
    public const string LASTERROR_STR_NOT_FOUND = "接続先が見つかりません";
    public const string LASTERROR_STR_RECV_ILLEGAL = "受信データが異常です";

    /// <summary>
    /// 送受信ループ時間(ms)
    /// </summary>
    private const int LOOP_TIME_SEND = 1;
    /// <summary>
    /// Each idle pass of the send and receive loops sleeps 1 ms before checking again.
    /// </summary>
    private const int LOOP_TIME_RECV = 1;

    private int m_connectTimeOut;
    private int m_recvTimeOut;
    private int m_connectRetryNum;
    private int m_recvRetryNum;
    private int m_connectRetryInterval;
    private int m_recvRetryInterval;
    private byte[] m_sendData;
    private ArrayList m_sendBuff;
    private Thread m_connectThread;
    private Thread m_sendThread;
    private Thread m_recvThread;
    private bool m_pingDef_Flag;
    private TcpClient m_client;
    /// <summary>
    /// Assigned by the connect callback and shared by the send and receive threads; it is null
    /// until the first connection succeeds.
    /// </summary>
    private NetworkStream m_netStream;

    /// <summary>
    /// 受信・エラー通知用イベント
    /// </summary>
    private event delgEthCommRecvEventHandler evh_CommRecv;
    private event delgEthCommErrEventHandler evh_CommErr;

    public IPAddress TargetIPAdr { get; set; }

    public ushort Port { get; set; }

    /// <summary>
    /// Negative values are ignored and the previous value is kept. The same holds for RecvTimeOut
    /// and both retry counts, while the retry intervals accept any value.
    /// </summary>
    public int ConnectTimeOut
    {
      get { return m_connectTimeOut; }
      set { if (0 <= value) m_connectTimeOut = value; }
    }

    public int RecvTimeOut
    {
      get { return m_recvTimeOut; }
      set { if (0 <= value) m_recvTimeOut = value; }
    }

    public int ConnectRetryNum
    {
      get { return m_connectRetryNum; }
      set { if (0 <= value) m_connectRetryNum = value; }
    }

    public int RecvRetryNum
    {
      get { return m_recvRetryNum; }
      set { if (0 <= value) m_recvRetryNum = value; }
    }

    public int ConnectRetryInterval
    {
      get { return m_connectRetryInterval; }
      set { m_connectRetryInterval = value; }
    }

    public int RecvRetryInterval
    {
      get { return m_recvRetryInterval; }
      set { m_recvRetryInterval = value; }
    }

    object m_syncObject_sendBuff;
    object m_syncObject_recvBuff;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public EthernetCommunicator(delgEthCommRecvEventHandler evhRecv, delgEthCommErrEventHandler evhErr)
    {
      // Uses the first entry of Const.NX2K_IPAdr and port 8086 until Init changes them.
      this.TargetIPAdr = new IPAddress(NX_Fit_Lib.Network.Const.NX2K_IPAdr[0]);
      this.Port = 8086; //NX2KのポートNo.

      // In milliseconds: Open waits up to 5000 for a connection, and each stream read waits up to
      // 1000.
      this.m_connectTimeOut = 5000; //ms
      this.m_recvTimeOut = 1000;    //ms
      this.m_connectRetryNum = 0;
      this.m_recvRetryNum = 0;
      this.m_connectRetryInterval = 100;
      this.m_recvRetryInterval = 100;

      this.m_syncObject_sendBuff = new object();
      this.m_syncObject_recvBuff = new object();

      this.m_sendData = new byte[0];
      this.m_sendBuff = new ArrayList();

      // Open calls evhErr without a null check, so callers that use Open need to supply it;
      // evhRecv is checked before each call.
      evh_CommRecv = evhRecv;
      evh_CommErr = evhErr;
    }

    /// <summary>
    /// コンストラクタ内で出来ない初期化処理を行う関数
    /// </summary>
    public void Init(IPAddress _targetIP, ushort _port)
    {
      // Only stores the target. Call it before Open, since Open and IsConnected both read these
      // values.
      this.TargetIPAdr = _targetIP;
      this.Port = _port;
    }

    /// <summary>
    /// TCP/IPソケットオープン処理
    /// </summary>
    /// <returns></returns>
    public bool Open()
    {
      // An unreachable host fails here with LASTERROR_NOT_FOUND. This is the only report Open
      // sends through the error handler; a connect timeout just returns false.
      if (SendPing() == false)
      {
        evh_CommErr(ERR.LASTERROR_NOT_FOUND);
        return false;
      }

      m_connectThread = new Thread(new ThreadStart(ConnectThread));
      m_connectThread.Priority = ThreadPriority.BelowNormal;

      Log.Logger.LogFileWrite("ConnectThread Start前");
      m_connectThread.Start();

      // BeginConnect returns at once, so ConnectThread ends before the link exists, and only
      // polling IsConnected shows the outcome.
      Timer.LTimer ConnectTimeoutTimer = new Timer.LTimer(this.ConnectTimeOut);
      ConnectTimeoutTimer.Start();

      while (!ConnectTimeoutTimer.IsTimeout)
      {
        if (IsConnected)
        {
          return true;
        }
        Thread.Sleep(100);
      }

      return false;
    }

    /// <summary>
    /// Ping送信
    /// </summary>
    /// <returns></returns>
    public bool SendPing()
    {
      return SendPing(this.TargetIPAdr, 1000, 3);
    }

    /// <summary>
    /// Ping送信
    /// </summary>
    /// <param name="ipAdr"></param>
    /// <param name="timeout"></param>
    /// <param name="retryCnt"></param>
    /// <returns></returns>
    public bool SendPing(IPAddress ipAdr, int timeout, int retryCnt)
    {
      // TTL 64 with the don't-fragment flag. Each pass sends a one-byte payload, so retryCnt 3
      // allows up to four attempts, each waiting up to timeout milliseconds.
      PingOptions options = new PingOptions(64, true);
      while (true)
      {
        Ping p = new Ping();
        PingReply reply = p.Send(ipAdr, timeout, new byte[1] { 0x7B }, options);
        if (reply.Status == IPStatus.Success)
        {
          return true;
        }
        if (retryCnt <= 0)
        {
          break;
        }
        retryCnt--;
      }
      return false;
    }
    /// <summary>
    /// 現在、接続しているかどうか。
    /// 
    /// 指定したアドレスと現在の接続先が同じかどうかをIPで確認する。
    /// </summary>
    public bool IsConnected
    {
      get
      {
        // 現在接続しているので接続先と比較する
        if (this.m_client != null && this.m_client.Client != null && this.m_client.Connected == true)
        {
          try
          {
            // Because the remote address and port are compared, a socket still open to an earlier
            // target reads as not connected once Init changes the target.
            IPAddress ipAdr = ((IPEndPoint)this.m_client.Client.RemoteEndPoint).Address;
            int port = ((IPEndPoint)this.m_client.Client.RemoteEndPoint).Port;
            if (this.TargetIPAdr.ToString() == ipAdr.ToString() && this.Port == port)
            {
              return true;
            }
          }
          catch (ObjectDisposedException)
          {
            return false;
          }
          catch (SocketException)
          {
            // Mono: the peer has gone while Connected still reads true
            return false;
          }
        }
        return false;
      }
    }
    /// <summary>
    /// 接続スレッド
    /// </summary>
    private void ConnectThread()
    {
      Console.WriteLine("ConnectThread Start");
      Log.Logger.LogFileWrite("ConnectThread Start");

      // An earlier client is closed before a new one replaces it, so a reconnect does not keep the
      // old socket open.
      if (m_client != null)
      {
        CloseSocket();
      }

      m_client = new TcpClient(AddressFamily.InterNetwork);
      // The callback runs once the attempt finishes. On success it takes the stream before
      // starting the send and receive threads, which both use it; on failure it tears down through
      // Close.
      m_client.BeginConnect(this.TargetIPAdr, this.Port, delegate (IAsyncResult res)
      {
        if (IsConnected)
        {
          m_netStream = m_client.GetStream();

          StartSendThread();  //送信スレッドの開始
          StartRecvThread();  //受信スレッドの開始
          Log.Logger.LogFileWrite("ConnectThread End");
        }
        else
        {
          Close();
        }
      }, null);
    }

    /// <summary>
    /// TCP/IPソケットクローズ処理
    /// </summary>
    public void Close()
    {
      // The receive thread is not aborted here; it leaves its loop once IsConnected reads false
      // after the socket closes.
      CloseSocket();

      if (m_connectThread != null)
        this.m_connectThread.Abort();

      if (m_sendThread != null)
        this.m_sendThread.Abort();
    }

    /// <summary>
    /// TCP/IP送信処理
    /// </summary>
    /// <param name="data">送信データ</param>
    /// <returns>送信結果</returns>
    public bool Send(byte[] data)
    {
      // Only queues the data and always returns true; the write happens later, and only while
      // SendThread runs on a live connection.
      Monitor.Enter(m_syncObject_sendBuff);
      m_sendBuff.Add(data);
      Monitor.Exit(m_syncObject_sendBuff);
      return true;
    }

    /// <summary>
    /// ソケットクローズ
    /// </summary>
    private void CloseSocket()
    {
      // The stream is closed only while the client is still connected; the socket and the client
      // are closed in either case.
      if (m_client != null)
      {
        if (m_client.Client != null)
        {
          if (m_client.Connected == true)
          {
            try
            {
              m_netStream.Close();
            }
            catch (Exception ex)
            {
              System.Console.WriteLine(ex.Message);
              System.Console.WriteLine(ex.StackTrace);
            }
          }
          m_client.Client.Close();
        }
        m_client.Close();
      }
    }


    /// <summary>
    /// 送信スレッドを開始する
    /// </summary>
    private void StartSendThread()
    {
      // Starts a new thread only when none is alive, so repeated connects do not leave two threads
      // writing to the stream.
      if (m_sendThread == null || (m_sendThread.IsAlive != true))
      {
        m_sendThread = new Thread(new ThreadStart(SendThread));
        m_sendThread.Priority = ThreadPriority.BelowNormal;
        m_sendThread.Start();
      }
    }

    /// <summary>
    /// 送信スレッド
    /// </summary>
    private void SendThread()
    {
      Timer.LTimer t = new Timer.LTimer();
      byte[] data;
      int size;
      string s;

      {
        String str = "SendThread top : IsConnected = " + IsConnected.ToString();
        System.Console.WriteLine(str);
        Log.Logger.LogFileWrite(str);
      }

      while (IsConnected)
      {
        Thread.Sleep(EthernetCommunicator.LOOP_TIME_SEND);

        // Only the count is read under the lock; GetSendData takes the lock again to remove the
        // oldest entry.
        Monitor.Enter(m_syncObject_sendBuff);
        size = m_sendBuff.Count;
        Monitor.Exit(m_syncObject_sendBuff);

        if (0 != size)
        {
          data = GetSendData();

          s = "";
          // This reads up to the first 12 bytes; shorter packets are read only to their length.
          for (int i = 0; i < 12 && i < data.Length; i++)
          {
            s += data[i].ToString("X2");
            s += ",";
          }

          try
          {
            // After a write, StartRecvThread restarts the receive thread if it has ended, so the
            // reply still gets read.
            if (m_client.Connected == true)
            {
              m_netStream.Write(data, 0, data.Length);
              StartRecvThread();  //受信スレッドの開始
            }
          }
          catch (Exception e)
          {
            System.Console.WriteLine(e.ToString());
            Log.Logger.LogFileWrite(e.ToString());
            // A failed write ends this thread. The failed array has already left the queue, and
            // later entries wait in m_sendBuff until a new connection starts another send thread.
            break;
          }
        }
      }
    }

    /// <summary>
    /// 受信スレッドを開始する
    /// </summary>
    private void StartRecvThread()
    {
      if (m_recvThread == null || (m_recvThread.IsAlive != true))
      {
        m_recvThread = new Thread(new ThreadStart(RecvThread));
        m_recvThread.Priority = ThreadPriority.BelowNormal;
        m_recvThread.Start();
      }
    }

    /// <summary>
    /// 受信スレッド
    /// </summary>
    private void RecvThread()
    {
      ArrayList t = new ArrayList();

      {
        String str = "RecvThread top";
        System.Console.WriteLine(str);
        Log.Logger.LogFileWrite(str);
      }

      List<byte> readBuff = new List<byte>();

      while (IsConnected)
      {
        Thread.Sleep(EthernetCommunicator.LOOP_TIME_RECV);

        try
        {
          // Set on each pass, so a changed RecvTimeOut applies to the next read.
          m_netStream.ReadTimeout = this.m_recvTimeOut;

          // Drains everything already buffered in reads of up to 2048 bytes, keeping only the
          // bytes each read returned, before the handler sees any of it.
          while (m_netStream.DataAvailable)
          {
            byte[] buf = new byte[2048];
            int size = m_netStream.Read(buf, 0, buf.Length);
            readBuff.AddRange(buf.ToList().GetRange(0,size));
          }

          string str = "";

          for (int i = 0; i < readBuff.Count; i++)
          {
            str += readBuff[i].ToString("X2");
            str += ",";
          }

          if (0 < readBuff.Count)
          {
            if (evh_CommRecv != null)
            {
              // One call per pass hands over all gathered bytes. Over TCP this can be part of a
              // reply or several replies, so the handler has to do its own framing.
              evh_CommRecv(readBuff.ToArray());
            }
            readBuff.Clear();
          }
        }
        catch (ThreadAbortException ex)
        {
          Log.Logger.LogFileWrite(ex.ToString());
        }
        catch (System.IO.IOException ex)
        {
          Log.Logger.LogFileWrite(ex.ToString());
          //終了時に出るタイムアウトは無視する。
        }
        catch (ObjectDisposedException ex)
        {
          Log.Logger.LogFileWrite(ex.ToString());
        }
        catch (Exception ex)
        {
          // Every failure is logged, and the loop keeps running while IsConnected stays true.
          Log.Logger.LogFileWrite(ex.ToString());
        }
      }
    }

    /// <summary>
    /// 送信データを送信バッファから取り出します
    /// </summary>
    /// <returns></returns>
    private byte[] GetSendData()
    {
      Monitor.Enter(this.m_syncObject_sendBuff);
      // Takes the oldest entry, so data leaves in the order Send queued it; the queue must not be
      // empty here, which the count check in SendThread ensures.
      byte[] data = (byte[])m_sendBuff[0];
      m_sendBuff.RemoveAt(0);
      Monitor.Exit(this.m_syncObject_sendBuff);
      return data;
    }

    /// <summary>
    /// 送信バッファをクリアします。
    /// </summary>
    private void ClearSendData()
    {
      // Drops every queued array under the same lock that Send uses.
      Monitor.Enter(this.m_syncObject_sendBuff);
      m_sendBuff.Clear();
      Monitor.Exit(this.m_syncObject_sendBuff);
    }

    //デリゲート生成
    public delegate void delgEthCommRecvEventHandler(byte[] buff);    //受信データ保存デリゲート
    /// <summary>
    /// The error handler receives one ERR value; the LASTERROR_STR constants above hold matching
    /// message text.
    /// </summary>
    public delegate void delgEthCommErrEventHandler(ERR err);        //エラー取得デリゲート
  }
}
