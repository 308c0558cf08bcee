/*
 * Reads a whole file into one byte array and hands it to an IFBinaryFile object to parse,
 * returning 1 on success.
 */
using System.IO;

namespace NX2K_Project_Navigator.FileIO
{
    public class BaseBinaryRreader{

        public static int ReadFileBinData(string filePath, IFBinaryFile binaryObject)
        {
            int ret = 1;
            try
            {
                BinaryReader br = new BinaryReader(File.OpenRead(filePath));
                byte[] buf = br.ReadBytes((int)br.BaseStream.Length);
                br.Close();

                // A rejection by SetByteData and any exception, such as a missing file, both give
                // 0.
                if (!binaryObject.SetByteData(buf))
                {
                    ret = 0;
                }

            }
            catch
            {
                ret = 0;    //[エラー]
            }
            return ret;
        }

    }
}
