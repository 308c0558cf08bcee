/*
 * Appends one timestamped line per call to a text file named after the current date, in a LOG
 * folder beside the entry executable. Calls are serialised by a shared lock, and before writing,
 * the folder's .txt files are summed and deleted one by one until the total is within _LogSizeMax.
 * Each file step catches its own exceptions and prints them to the console, so a failing step does
 * not stop the next, and clearing _LOGFileFlag turns every call into a no-op.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Text;
using NX_Fit_Lib.Timer;


namespace NX_Fit_Lib.Log
{
    public class Logger
    {
        /// <summary>
        /// Compared against the summed size of every .txt file in the LOG folder, not just today's
        /// file.
        /// </summary>
        public static ulong _LogSizeMax = 100 * 1000 * 1000;               //　ログサイズの最大値:100[MB]
        public static readonly object _csLogFileWrite = new object();      // クリティカルセクションオブジェクト（LogFileWrite関数排他制御用）
        public static bool _LOGFileFlag = true;                            // ログファイル出力フラグ(true:有効, false:無効)

        public static string _LOGVersion = "0.0.0";                        // バージョン

        /// <summary>
        /// Directory of the entry assembly with a trailing backslash, computed once; all LOG paths
        /// are built from it.
        /// </summary>
        public static string _ExePath = Assembly.GetEntryAssembly().Location.Substring(0, Assembly.GetEntryAssembly().Location.LastIndexOf(Path.DirectorySeparatorChar)) + "\\";       // 実行ファイルパス
        //=================================================================================================
        // 　機　能： ログ書込
        // 　引　数： str	    I/O	std::string*	        ログ文字列 
        // 　戻り値： なし
        //=================================================================================================
        public static void LogFileWrite(String str)
        {
            string fileName;
            int i = 0;
            string filePath;
            string strDay = "";
            string strYear;
            string strMonth;
            string strTime = "";
            string strHour;
            string strMinute;
            string strSecond;
            string strOutput;
            ulong[] maxSize;
            ulong sumlen = 0;
            string strVersion = " {Ver" + _LOGVersion + "}";

            if (_LOGFileFlag == false)
            {
                return;
            }

            // Taken only after the flag check and released in the finally of the final write, so
            // directory creation, trimming and writing all run under one lock.
            Monitor.Enter(_csLogFileWrite);

            NX_Fit_Lib.Timer.LTimer lt = new LTimer();

            strDay = "";
            DateTime dateToday = DateTime.Now;

            strYear = dateToday.Year.ToString("0000");
            strMonth = dateToday.Month.ToString("00");
            // strHour holds the day of month here and is reassigned to the hour before the time
            // string is built.
            strHour = dateToday.Day.ToString("00");

            // The full-width slash is an ordinary name character, so the date forms one file name
            // rather than nested folders.
            strDay = strYear + "／";
            strDay += strMonth + "／";
            strDay += strHour;

            try
            {
                if (!Directory.Exists(Logger._ExePath + "LOG"))
                {
                    Directory.CreateDirectory(Logger._ExePath + "LOG");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + ":" + ex.StackTrace);
            }

            fileName = _ExePath + "LOG" + "\\" + strDay + ".txt";

            // ファイルがなかったら新規作成
            try
            {
                // Opening in Append mode and closing creates today's file when it is absent, so
                // the size pass below counts it; failures here are ignored.
                FileStream fs = new FileStream(fileName, FileMode.Append);
                fs.Close();
            }
            catch
            {
            }

            // ファイルサイズが　指定サイズを超えたら古いファイルから削除
            try
            {
                GetAllFileFromFolder(out var fs2, Logger._ExePath + "LOG", "*.txt");
                sumlen = 0;
                maxSize = new ulong[fs2.Length];
                i = 0;
                foreach (var item in fs2) 
                {
                    FileInfo fi2 = new FileInfo(fs2[i]);
                    maxSize[i] = (ulong)(fi2.Length);
                    i++;
                }
                sumlen = (ulong)maxSize.Sum(data => (double)data);

                // Files are taken in GetFiles order and the last one is never deleted; for
                // example, a 100 MB limit with files of 60, 50 and 30 MB (140 in total) deletes
                // the first file and stops at 80.
                for (i = 0; i < fs2.Length - 1; i++)
                {
                    if (sumlen <= Logger._LogSizeMax)
                    {
                        break;
                    }

                    File.Delete(fs2[i]);
                    sumlen -= maxSize[i];
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + ":" + ex.StackTrace);
            }

            // 時刻作成
            strHour = dateToday.Hour.ToString("00");
            strMinute = dateToday.Minute.ToString("00");
            strSecond = dateToday.Second.ToString("00");

            strTime = strHour + ":";
            strTime = strTime + strMinute + ":";
            strTime = strTime + strSecond;

            // Produces a line such as "09:05:07(12.345) : text {Ver0.0.0}", the bracketed part
            // being LTimer's Now() formatted to three decimals.
            var str2 = (lt.Now()).ToString("0.000");
            strOutput = strTime + "(" + str2 + ") : " + str + strVersion;

            // ファイルに書き込む
            try
            {
                // Appends in Shift_JIS encoding, and the writer is disposed before the lock is
                // released.
                using (StreamWriter sw = new StreamWriter(fileName, true, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.WriteLine(strOutput);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                // The lock is released here once the write has been attempted.
                Monitor.Exit(_csLogFileWrite);
            }
        }

        //=================================================================================================
        // 　機　能： フォルダ内指定拡張子すべて取得
        // 　引　数： strar            取得したファイルパス(出力)
        // 　　　　： strFolder        フォルダパス
        // 　　　　： strExtension     ファイル拡張子
        // 　戻り値： ファイルが存在すればtrue
        //=================================================================================================
        private static bool GetAllFileFromFolder(out string[] strar, string strFolder, string strExtension)
        {
            // Throws if the folder is missing; LogFileWrite catches that and ignores the return
            // value.
            strar = Directory.GetFiles(strFolder, strExtension);
            if (strar.Length == 0)
            {
                return false;
            }

            return true;
        }
    }
}
