/*
 * Reads the executable's folder and its version parts from the assembly that contains App.
 */
using System.IO;
using System.Reflection;

namespace ApplicationInfo
{
    /// <summary>
    /// アプリケーション情報
    /// </summary>
    public static class App
    {
        private static readonly Assembly m_assembly = typeof(App).Assembly;

        /// <summary>
        /// 実行ファイルのフォルダ（末尾に区切り文字付き）
        /// </summary>
        public static string Path
        {
            // GetDirectoryName drops the trailing separator, so one is appended and callers can
            // add a file name directly.
            get { return System.IO.Path.GetDirectoryName(m_assembly.Location) + System.IO.Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Each version property reads the assembly name again on every call.
        /// </summary>
        public static int Major { get { return m_assembly.GetName().Version.Major; } }
        public static int Minor { get { return m_assembly.GetName().Version.Minor; } }
        public static int Build { get { return m_assembly.GetName().Version.Build; } }
        public static int Revision { get { return m_assembly.GetName().Version.Revision; } }
    }
}
