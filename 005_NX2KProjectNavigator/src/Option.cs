/*
 * Keeps two startup preferences and stores them as name=value lines in Option.dat under the Param
 * folder of the application path. ReadFile parses each line into the matching property, and
 * WriteFile rebuilds the whole file from the current values. Both catch errors and report SUCCESS
 * or ERROR instead of throwing.
 */
using System;
using System.IO;
using System.Text;

namespace NX2K_Project_Navigator
{
    public class Option
    {
        /// <summary>
        /// Return codes of ReadFile, WriteFile and SetData_from_ReadString; ReadFile compares
        /// against -1 directly.
        /// </summary>
        public const int SUCCESS = 1;
        public const int ERROR = -1;

        private bool m_download_NotAsk;

        private bool m_noInquireStartup;

        public bool Download_NotAsk
        {
            get { return m_download_NotAsk; }
            set { m_download_NotAsk = value; }
        }
        public bool NoInquireStartup
        {
            get { return m_noInquireStartup; }
            set { m_noInquireStartup = value; }
        }

        public Option()
        {
            this.m_download_NotAsk = false;
            this.m_noInquireStartup = false;
        }

        /// <summary>
        /// Any exception, a missing file included, gives ERROR; values parsed before the failure
        /// stay set, and the rest keep their defaults of false.
        /// </summary>
        public int ReadFile()
        {
            int result = SUCCESS;

            try
            {
                // Plain concatenation, so this names a Param folder inside App.Path only if that
                // path ends with a separator.
                String strFilePath = ApplicationInfo.App.Path + "Param";
                String filePath = strFilePath + @"\Option.dat";

                StreamReader sr = new StreamReader(filePath);

                while (true)
                {
                    if (sr.EndOfStream)
                        break;
                    String readString = sr.ReadLine();
                    int iRet = this.SetData_from_ReadString(readString);
                    // The first malformed line ends reading; later lines are ignored, yet ReadFile
                    // still returns SUCCESS.
                    if (iRet == -1) break;
                }

                sr.Close();

            }
            catch (Exception ex)
            {
                result = ERROR;
            }

            return result;
        }

        private int SetData_from_ReadString(String readStr)
        {
            int result = SUCCESS;
            try
            {
                // A line without = makes IndexOf return -1, so Substring throws and the catch
                // returns ERROR.
                String name = readStr.Substring(0, readStr.IndexOf("="));
                // For Download_NotAsk=True the = is at index 15, so the value is the 4 characters
                // from index 16, True.
                String value = readStr.Substring(readStr.IndexOf("=") + 1, readStr.Length - (readStr.IndexOf("=") + 1));

                // Unknown names match no case and are ignored without error.
                switch (name)
                {
                    case "Download_NotAsk":
                        {
                            bool ret;
                            // TryParse accepts True or False in any case; any other text sets the
                            // property to false.
                            bool.TryParse(value, out ret);
                            this.Download_NotAsk = ret;
                        }
                        break;
                    case "NoInquireStartup":
                        {
                            bool ret;
                            bool.TryParse(value, out ret);
                            this.NoInquireStartup = ret;
                        }
                        break;
                }
            }
            catch
            {
                result = ERROR;
            }

            return result;
        }

        public int WriteFile()
        {
            int result = SUCCESS;
            try
            {
                String strFilePath = ApplicationInfo.App.Path + "Param";

                // Creates Param if it is missing so the writer can open the file.
                if (!Directory.Exists(strFilePath))
                {
                    Directory.CreateDirectory(strFilePath);
                }

                string fileName = string.Format(strFilePath + "\\Option.dat");
                // Overwrites any existing Option.dat.
                StreamWriter sw = new StreamWriter(fileName);

                StringBuilder sb = this.CreateWriteString();

                sw.Write(sb);
                sw.Close();
            }
            catch (Exception ex)
            {
                result = ERROR;
            }

            return result;
        }

        private StringBuilder CreateWriteString()
        {
            StringBuilder sb = new StringBuilder();

            // bool.ToString writes True or False, which ReadFile parses back.
            sb.Append("Download_NotAsk=" + this.Download_NotAsk.ToString() + "\r\n");
            sb.Append("NoInquireStartup=" + this.NoInquireStartup.ToString() + "\r\n");
            return sb;
            
        }
    }
}
