/*
 * Checks each given file by trying to open it exclusively, and reports the current process at the
 * first file that cannot be opened; an empty list gives an empty result.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>
    /// ファイル使用中のプロセス検出
    /// </summary>
    public static class InUseDetection
    {
        /// <summary>
        /// 指定ファイルを使用中のプロセスを返す。
        /// ファイルを排他で開けないときに使用中とする（使用中のプロセスは特定できないため、
        /// 自プロセスを返す）。
        /// </summary>
        public static IList<Process> GetProcessesUsingFiles(IList<string> filePaths)
        {
            List<Process> procs = new List<Process>();

            foreach (string path in filePaths)
            {
                try
                {
                    // With FileShare.None, opening fails with IOException while another handle is
                    // open; on success, the stream is closed at once.
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                    }
                }
                catch (IOException)
                {
                    procs.Add(Process.GetCurrentProcess());
                    // Stops at the first busy file, so the result holds zero or one entry; files
                    // refused with UnauthorizedAccessException are not counted.
                    break;
                }
                catch (System.UnauthorizedAccessException)
                {
                }
            }
            return procs;
        }
    }
}
