/*
 * Base for writers that save an IFBinaryData object as one binary file. writeBinData makes the
 * target folder when it is missing, then creates or overwrites the file with the bytes from
 * GetByteData. Both methods report failure through their return value instead of throwing.
 */
using System;
using System.IO;


namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>バイナリデータ出力機能のベースクラス</summary>
    public class BaseBinaryWriter
    {
        /// <summary>指定されたフォルダーにファイル出力する</summary>
        /// <param name="folderPath">出力先フォルダーパス</param>
        /// <param name="filePath">出力先ファイルパス</param>
        /// <param name="data">バイナリデータ</param>
        /// <returns>true:正常終了</returns>
        protected bool writeBinData(string folderPath, string filePath, IFBinaryData data)
        {
            bool tempRet = false;

            // A null data object returns false without touching the disk.
            if (data != null)
            {
                try
                {
                    //20100818 フォルダが存在しなければ作成
                    if (!Directory.Exists(folderPath))
                    {
                        // Reached only when the folder is missing, so CreatFolder normally takes
                        // its create branch here.
                        int ret = CreatFolder(folderPath);
                        if (ret != 0) return false; //フォルダ作成失敗
                    }
                    // File.Create truncates an existing file, so the output holds only the new
                    // bytes.
                    BinaryWriter bw = new BinaryWriter(File.Create(filePath));

                    byte[] buf = data.GetByteData();
                    bw.Write(buf);

                    bw.Close();
                    tempRet = true;
                }
                catch (System.Exception ex)
                {
                    string errMessage = ex.Message;
                    tempRet = false;
                }
            }
            return tempRet;
        }

        /// <summary>フォルダーを作る、あるいは内部のファイルを全部消去する</summary>
        /// <param name="folderPath">フォルダのパス</param>
        /// <returns>0:正常終了　-1:異常終了</returns>
        protected int CreatFolder(string folderPath)
        {
            int ret = 0;
            try
            {   //タスクデータフォルダがなければ作る、あれば中身を消去
                // Returns -1 when either the create call or the DeleteFile call throws.
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);
                else
                    DeleteFile.DelAllFileInFolder(folderPath);
            }
            catch
            {
                ret = -1;
            }
            return ret;
        }
    }
}
