/*
 * Deletes files and folder trees. DelAllFileInFolder removes only the files directly inside one
 * folder and reports any delete failure as false. DeleteDirectory works depth first: it clears
 * read-only flags on every file and subfolder beneath a folder, then deletes the whole tree. The
 * string overload just wraps the path in a DirectoryInfo for the recursive overload.
 */
using System.IO;

namespace NX2K_Project_Navigator.FileIO
{
    public class DeleteFile
    {
        public static bool DelAllFileInFolder(string folderPath)
        {
            bool result = true;
            // The listing runs before the try, so an exception from Directory.GetFiles, such as
            // for a missing folder, reaches the caller instead of turning into false.
            string[] files = Directory.GetFiles(folderPath, "*.*");
            try
            {
                int i;
                // Subfolders are left alone, and the first failed delete ends the loop, so the
                // files after it stay in place.
                for (i = 0; i < files.Length; i++) File.Delete(files[i]);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// フォルダ以下のすべてのファイル、フォルダを削除します
        /// </summary>
        /// <param name="stDirPath">削除するフォルダのパス</param>
        public static void DeleteDirectory(string stDirPath)
        {
            DirectoryInfo hDirectoryInfo = new DirectoryInfo(stDirPath);
            DeleteDirectory(hDirectoryInfo);
        }

        /// <summary>
        /// フォルダ以下のすべてのファイル、フォルダを削除します
        /// </summary>
        /// <param name="hDirectoryInfo">削除するフォルダの情報</param>
        public static void DeleteDirectory(DirectoryInfo hDirectoryInfo)
        {
            // フォルダ以下のすべてのファイルに対して
            // 属性を取得し、ReadOnlyだったら、属性を削除する
            foreach (FileInfo hFileInfo in hDirectoryInfo.GetFiles())
            {
                if ((hFileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // The read-only flag is cleared so that the recursive Delete below is not
                    // stopped by this file; assigning Normal also drops every other attribute the
                    // file had.
                    hFileInfo.Attributes = FileAttributes.Normal;
                }
            }
            // 再帰を使って、フォルダ以下のすべてのファイル、フォルダの属性を削除していく
            foreach (DirectoryInfo hDirectoryClass in hDirectoryInfo.GetDirectories())
            {
                // Each child call removes its own subtree, so by the time this level reaches
                // Delete(true) its subfolders are already gone.
                DeleteDirectory(hDirectoryClass);
            }
            
            // 属性を取得し、ReadOnlyだったら、属性を削除する
            if ((hDirectoryInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Assigning Directory alone drops ReadOnly together with any other flag on the
                // folder.
                hDirectoryInfo.Attributes = FileAttributes.Directory;
            }
            // 最後にフォルダを削除する
            hDirectoryInfo.Delete(true); // 第一引数のtrueは再帰を意味する
        }
    }
}
