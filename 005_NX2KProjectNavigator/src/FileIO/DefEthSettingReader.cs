/*
 * Loads default Ethernet settings from DefEthSetting.txt into arrays the caller has already
 * allocated. ReadDefEthSetting reads the file line by line and hands each line to SetParam.
 * SetParam splits the line at the first "=", gets the bracketed indices from GetIndexFromString,
 * and stores the value into ipAdr for IPAdr_Def lines or port for Port_Def lines. A line that
 * cannot be parsed, or that has an out-of-range index, is skipped, and reading goes on. Only a
 * failure to open or read the file makes the method return ERROR.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace NX2K_Project_Navigator.FileIO
{
    public class DefEthSettingReader
    {
        /// <summary>
        /// Return codes used by ReadDefEthSetting and SetParam.
        /// </summary>
        public const int SUCCESS = 1;
        public const int ERROR = 0;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DefEthSettingReader()
        {

        }

        /// <summary>
        /// デフォルト値設定ファイルを読み込む
        /// </summary>
        /// <param name="folderPath">ファイルが格納されているフォルダパス</param>
        /// <param name="ipAdr">戻り IP</param>
        /// <param name="port">戻り port </param>
        /// <returns></returns>
        public int ReadDefEthSetting(string folderPath, ref byte[][] ipAdr, ref int[] port)
        {
            int retVal = SUCCESS;
            try
            {
                // The path is built with a backslash separator; a missing file throws here and the
                // method returns ERROR.
                StreamReader sr = new StreamReader(folderPath + @"\" + "DefEthSetting.txt", Encoding.UTF8);

                while (!sr.EndOfStream)
                {
                    string readStr = sr.ReadLine();
                    // SetParam catches its own exceptions, so one bad line never stops the loop;
                    // its return value is not checked.
                    SetParam(readStr, ref ipAdr, ref port);
                }

                sr.Close();
            }
            catch
            {
                retVal = ERROR;
            }
            return retVal;
        }

        /// <summary>
        /// 一行ごとに読み込んで変数に値を収める
        /// </summary>
        /// <param name="readStr">設定ファイル内のデフォルトの値の記述部分</param>
        /// <param name="ipAdr">戻りip</param>
        /// <param name="port">戻りport</param>
        /// <returns></returns>
        private int SetParam(string readStr, ref byte[][] ipAdr, ref int[] port)
        {
            int retVal = SUCCESS;

            try
            {
                // [=]で区切る
                string type = readStr.Substring(0, readStr.IndexOf("="));
                // Everything after the first "=" is the value, so "Port_Def[0]=5000" gives type
                // "Port_Def[0]" and value "5000". A line without "=" makes Substring(0, -1) throw,
                // and that line is skipped as ERROR.
                string value = readStr.Substring(readStr.IndexOf("=") + 1, readStr.Length - (readStr.IndexOf("=") + 1));
                int val;
                int[] index = GetIndexFromString(type);
                // GetIndexFromString returns {-1} when the brackets cannot be parsed, so such
                // lines are ignored.
                if (0 <= index[0])				// インデックスが正しく指定されていない場合は処理を回避
                {
                    if (type.Contains("IPAdr_Def"))	// IPループバックアドレス設定
                    {
                        if (index.Length == 2)		// インデックスが正しく指定されているか
                        {
                            // If the value is not numeric, TryParse leaves val at 0, and 0 is
                            // stored.
                            int.TryParse(value, out val);
                            // Both array levels must already exist; an index past their bounds
                            // throws, is caught, and the line is skipped.
                            ipAdr[index[0]][index[1]] = (byte)val;
                        }
                    }
                    else if (type.Contains("Port_Def"))	// ポート設定
                    {
                        if (index.Length == 1)		// インデックスが正しく指定されているか
                        {
                            int.TryParse(value, out val);
                            port[index[0]] = val;
                        }
                    }
                }
            }
            catch
            {
                retVal = ERROR;
            }

            return retVal;
        }

        /// <summary>
        /// 文字列からインデックス番号を取得する
        /// </summary>
        /// <param name="str">インデックスが含まれている文字列</param>
        /// <returns>文字列に含まれるインデックス番号</returns>
        private int[] GetIndexFromString(string str)
        {
            int[] index = { -1 };
            try
            {
                // Takes the text between the first "[" and the first "]". For example,
                // "IPAdr_Def[1,3]" gives "1,3", which becomes {1,3}. With no brackets the length
                // works out to -1, Substring throws, and {-1} is returned.
                string work = str.Substring(str.IndexOf("[") + 1, str.IndexOf("]") - (str.IndexOf("[") + 1));
                if (work.Contains(','))
                {
                    string[] val = work.Split(',');
                    index = new int[val.Length];
                    for (int i=0; i<val.Length; i++)
                    {
                        // An index part that does not parse becomes 0, not -1.
                        int.TryParse(val[i], out index[i]);
                    }
                }
                else
                {
                    int.TryParse(work, out index[0]);
                }
            }
            catch
            {

            }
            return index;
        }

    }
}
