/*
 * Measures elapsed milliseconds with the Windows high-resolution performance counter. Start
 * records a counter reading and a local start-time string. GetLapsedTime subtracts that reading
 * from the current one, or from the reading taken by Pause, and IsTimeout compares the result with
 * TimeOutValue.
 */
using System;
using System.Runtime.InteropServices;


namespace NX_Fit_Lib.Timer
{
    public class LTimer
    {
        private double m_starttime;
        private double m_endtime;
        /// <summary>
        /// -1 means no pause is in effect; otherwise it holds the Now reading taken by Pause.
        /// </summary>
        private double m_pausetime;
        /// <summary>
        /// Static, so every LTimer instance reads the counter and frequency one call at a time.
        /// </summary>
        private static readonly object syncObject = new object();

        /// <summary>
        /// プロパティ：タイムアウト時間
        /// </summary>
        public double TimeOutValue { get; set; }
        /// <summary>
        /// プロパティ：スタート判定
        /// </summary>
        public bool IsStart { get { return (StartTime != null) ? true : false; } }
        /// <summary>
        /// Strictly greater, so with TimeOutValue 1000 an elapsed time of exactly 1000 ms is not
        /// yet a timeout. It stays false until Start has set StartTime.
        /// </summary>
        public bool IsTimeout { get { return (IsStart && GetLapsedTime() > TimeOutValue) ? true : false; } }

        /// <summary>
        /// プロパティ：スタートした時間
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// プロパティ：タイムアウトが発生した時間
        /// </summary>
        public string TimeoutTime { get; set; }

        [DllImport("kernel32.dll")]
        private static extern short QueryPerformanceCounter(ref Int64 x);
        [DllImport("kernel32.dll")]
        private static extern short QueryPerformanceFrequency(ref Int64 x);

        public LTimer()
        {
            // Without this constructor argument, TimeOutValue stays 0, so any positive elapsed
            // time counts as a timeout once started.
            m_pausetime = -1;        //Pause未使用
        }

        /// <summary>
        /// コンストラクタ : タイムアウト時間を設定
        /// </summary>
        /// <param name="timeoutValue">タイムアウト時間</param>
        public LTimer(double timeoutValue)
        {
            TimeOutValue = timeoutValue;             //Timeout時間設定
            m_pausetime = -1;        //Pause未使用
        }
        public int Start()
        {
            m_starttime = Now();
            // Starting again clears any earlier pause.
            m_pausetime = -1;
            StartTime = System.DateTime.Now.ToLocalTime().ToString();
            if (m_starttime < 0)
            {
                return -1;
            }
            return 0;
        }
        public double Now()
        {
            Int64 Counter = 0;
            Int64 Freq = 0;
            double Msec = 0;

            #region //経過時間取得
            lock (syncObject)
            {
                QueryPerformanceCounter(ref Counter);
                QueryPerformanceFrequency(ref Freq);
                // Integer arithmetic happens before the conversion to double, so the result is
                // whole milliseconds: a counter of 30,000,000 at a frequency of 10,000,000 gives
                // 3000. The return values of the two calls are not checked.
                Msec = (Counter * 1000 / Freq);
            }
            #endregion

            return Msec;
        }
        public double GetLapsedTime()
        {
            double now;

            // While paused, the elapsed time stays frozen at the pause reading.
            if (m_pausetime < 0)
            {
                now = Now();
            }
            else
            {
                now = m_pausetime;
            }

            if (now < 0)
            {
                return -1;
            }

            m_endtime = now;
            return (m_endtime - m_starttime);
        }

        /// <summary>
        /// Taken as milliseconds, the same unit GetLapsedTime returns.
        /// </summary>
        public void SetTimeOutValue(int milisecond)
        {
            TimeOutValue = milisecond;
        }
        /// <summary>
        /// メソッド：タイムアウトが発生した時間を記録する
        /// </summary>
        public void RecordTimeout()
        {
            // Set only when a caller invokes this method; IsTimeout does not record it.
            TimeoutTime = System.DateTime.Now.ToLocalTime().ToString();
        }
        public void Pause()
        {
            // Each call replaces the earlier pause reading, so the frozen time moves to this
            // moment.
            m_pausetime = Now();
        }
    }
}
