/*
 * Writes ipAdr and port into DefEthSetting.txt, overwriting any existing file, in the
 * name[index]=value line format that DefEthSettingReader parses. The folder is created first if it
 * is missing.
 */
using System.IO;
using System.Text;

namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>
    /// デフォルト値設定ファイルの書き出しクラス
    /// </summary>
    public class DefEthSettingWriter
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        public const int SUCCESS = 1;
        /// <summary>
        /// 異常終了
        /// </summary>
        public const int ERROR = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DefEthSettingWriter()
        {

        }

        /// <summary>
        /// デフォルト値設定ファイルを書き出す
        /// </summary>
        /// <param name="folderPath">ファイルが格納されているフォルダパス</param>
        /// <param name="ipAdr">IP</param>
        /// <param name="port">port</param>
        /// <returns></returns>
        public int WriteDefEthSetting(string folderPath, byte[][] ipAdr, int[] port)
        {
            int retVal = SUCCESS;
            try
            {
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                // append is false, so any existing file is replaced rather than extended.
                StreamWriter sw = new StreamWriter(folderPath + @"\" + "DefEthSetting.txt", false, Encoding.UTF8);

                string writeStr = CreateWriteString(ipAdr, port);

                sw.Write(writeStr);

                sw.Close();
            }
            catch
            {
                // Any failure, including a failure in CreateWriteString, is reported only as
                // ERROR.
                retVal = ERROR;
            }
            return retVal;
        }

        /// <summary>
        /// 書き込む文字列を作成する
        /// </summary>
        /// <param name="ipAdr"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public string CreateWriteString(byte[][] ipAdr, int[] port)
        {
            StringBuilder strBuf = new StringBuilder();

            // port needs at least ipAdr.Length entries; otherwise port[i] throws.
            for (int i = 0; i < ipAdr.Length; i++)
            {
                for (int j = 0; j < ipAdr[i].Length; j++)
                {
                    // For ipAdr {{127,0,0,1}} and port {5000}, the output lines are
                    // IPAdr_Def[0,0]=127, IPAdr_Def[0,1]=0, IPAdr_Def[0,2]=0, IPAdr_Def[0,3]=1,
                    // then Port_Def[0]=5000.
                    strBuf.Append(string.Format("IPAdr_Def[{0,0:D0},{1,0:D0}]={2,0:D0}\r\n", i, j, ipAdr[i][j]));
                }
                strBuf.Append(string.Format("Port_Def[{0,0:D0}]={1,0:D0}\r\n", i, port[i]));
            }

            return strBuf.ToString();
        }
    }
}
