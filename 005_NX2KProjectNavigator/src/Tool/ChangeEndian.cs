using System;

namespace NX2K_Project_Navigator.Tool
{
    /// <summary>
    /// エンディアン変換（ユニットからの受信データはビッグエンディアン）
    /// </summary>
    public static class ChangeEndian
    {
        /// <summary>
        /// data の offset から length バイトを取り出し、バイト順を反転して返す
        /// </summary>
        public static byte[] Change(byte[] data, int offset, int length)
        {
            byte[] ret = new byte[length];
            Array.Copy(data, offset, ret, 0, length);
            Array.Reverse(ret);
            return ret;
        }
    }
}
