/*
 * Zips a project folder into the Temp folder under the application path, uncompressed and with
 * Shift-JIS entry names, and returns the zip path. The index goes into the file name, so each
 * project in a batch gets its own archive.
 */
using System.IO;
using System.Text;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// ユニットへ書き込むアップロード用データ（プロジェクトフォルダのZIP）の作成
    /// </summary>
    public static class ProjectUploadDataCreater
    {
        /// <summary>
        /// プロジェクトフォルダの中身をZIPにして、そのパスを返す
        /// </summary>
        /// <param name="prjFolderPath">プロジェクトフォルダ</param>
        /// <param name="index">一括ダウンロード時のプロジェクト番号</param>
        public static string CreateUploadData(string prjFolderPath, int index)
        {
            string folder = ApplicationInfo.App.Path + "Temp";
            string zipFilePath = folder + "\\upload_data" + index.ToString() + ".zip";

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // An earlier archive with the same index is removed, so each call starts from a fresh
            // file.
            if (File.Exists(zipFilePath))
            {
                File.Delete(zipFilePath);
            }

            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Encoding.GetEncoding("shift-jis")))
            {
                // With CompressionLevel.None the files are stored as they are; the Shift-JIS
                // encoding passed above applies to the entry names.
                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
                zip.AddDirectory(prjFolderPath);
                zip.Save(zipFilePath);
            }
            return zipFilePath;
        }
    }
}
