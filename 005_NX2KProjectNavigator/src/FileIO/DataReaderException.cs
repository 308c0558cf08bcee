/*
 * Exception thrown when a line of a name=value stream cannot be parsed; Position records the
 * underlying stream offset at the failure.
 */
using System;

namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>
    /// データ読み込み時の例外
    /// </summary>
    class DataReaderException : Exception
    {
        /// <summary>
        /// 例外発生時のストリーム位置
        /// </summary>
        public long Position { get; set; }

        public DataReaderException()
        {
        }
    }
}
