/*
 * Manages a project's on-disk life cycle. A project is a ZIP archive (extension nx2k) that is
 * extracted into a hidden working folder holding the project file (extension nx2kprj). The working
 * folder is named after the archive plus "_" and a new GUID. OpenProjectArchive or
 * CreateNewProject set ArchivePath, WorkingFolderPath and WorkingProjectFilePath. Save and SaveAs
 * then pack the working folder back into an archive, first moving any existing archive aside under
 * a "~" suffix. CloseProject deletes the working folder, waiting briefly for other processes to
 * release its files and asking the user to retry on failure. CheckErrorFolder finds working
 * folders left beside an archive so they can be reused or removed.
 */
using System;
using NX_Fit_Lib.Log;
using System.Collections;
using System.Windows.Forms;
using System.IO.Compression;
using System.IO;
using Ionic.Zip;
using System.Text;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Collections.Generic;
    
namespace NX2K_Project_Navigator.FileIO
{
    // ファイルの入出力制御キャラス
    // プロジェクトの保存
    // プロジェクトの開く処理を担当
    public class ProjectStoreManager
    { 
        //作業フォルダ内のプロジェクトファイルに対する処理です。
        private string BackUpFileSuffix = "~";
        /// <summary>
        /// Used by GetProjectFilePath to find the project file. CreateNewProject uses
        /// prjArchiveExtension for the archive name.
        /// </summary>
        private string prjExtension = "nx2kprj";
        /// <summary>
        /// The next suffix field value, "~", is appended once per collision: a.nx2k becomes
        /// a.nx2k~, and if that exists, a.nx2k~~, and so on until a free name is found.
        /// </summary>
        private string prjArchiveExtension = "nx2k";

        /// <summary>アーカイブのフルパスを取得または設定します。</summary>
        public string ArchivePath { get; set; }
        /// <summary>作業フォルダのフルパスを取得または設定します。</summary>
        public string WorkingFolderPath { get; set; }
        /// <summary>作業フォルダ内のプロジェクトファイルのフルパスを取得または設定します。</summary>
        public string WorkingProjectFilePath { get; set; }
        
        /// <summary>プロジェクト読み込み完了したかどうか</summary>
        public bool IsOpenProject { get; set; }

        /// <summary>
        /// These literals are separate from prjExtension and prjArchiveExtension, so changing one
        /// pair does not change the other. SaveAs builds the renamed project file name from
        /// ProjectFileExtension.
        /// </summary>
        public string ArchiveExtension { get { return "nx2k"; } }
        public string ProjectFileExtension { get { return "nx2kprj"; } }
        /// <summary>デフォルトコンストラクタ</summary>
        public ProjectStoreManager()
        {
            this.init();
        }

        /// <summary>初期化</summary>
        private void init()
        {
            this.IsOpenProject = false;
        }

        private void Zip(string zipFileNamePath, string sourceFolder)
        {
            // Writes file names as Shift-JIS, the same code page 932 that Unzip reads.
            // CompressionLevel.None stores the files without compressing them.
            var zip = new Ionic.Zip.ZipFile(Encoding.GetEncoding("shift-jis"));
            zip.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
            zip.AddDirectory(sourceFolder);
            zip.Save(zipFileNamePath);
        }

        private void Unzip(string zipFilePath, string targetFolder)
        {
            Unzip(zipFilePath, targetFolder, String.Empty);
        }

        private void Unzip(string zipFilePath, string targetFolder, string fileFilter)
        {
            // Keeps trying to delete an existing target folder until deletion succeeds. Each
            // failure shows an OK-only message and tries again, so the only way out is for the
            // folder to become deletable.
            bool fin;
            do
            {
                try
                {
                    fin = false;
                    if (Directory.Exists(targetFolder))
                    {
                        DeleteFile.DeleteDirectory(targetFolder);
                    }
                }
                catch
                {
                    MessageBox.Show("作業フォルダを削除できません。\r\n作業フォルダを使用しているプロセスを終了してください。"
                         , "作業フォルダ削除失敗"
                         , MessageBoxButtons.OK
                         , MessageBoxIcon.Error
                         , MessageBoxDefaultButton.Button1
                         );
                    fin = true;
                }
            } while (fin);
            var readOptions = new ReadOptions { Encoding = Encoding.GetEncoding(932) };
            var zip = Ionic.Zip.ZipFile.Read(zipFilePath, readOptions);
            try
            {
                // Normalizes the base path to end with exactly one separator. This ensures that a
                // sibling folder sharing the same name prefix does not pass the StartsWith test
                // below.
                string basePath = Path.GetFullPath(targetFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // Checks every entry before anything is written. If any entry resolves outside the
                // target folder, InvalidDataException is thrown and ExtractAll never runs. The
                // finally block still disposes the archive.
                foreach (Ionic.Zip.ZipEntry entry in zip)
                {
                    string destPath = Path.GetFullPath(Path.Combine(basePath, entry.FileName));
                    if (!destPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidDataException("アーカイブ内のパスが作業フォルダの外を指しています: " + entry.FileName);
                    }
                }
                zip.ExtractAll(targetFolder);
            }
            finally
            {
                zip.Dispose();
            }
        }

        /// <summary>プロジェクトを保存を実行</summary>
        public bool Save()
        {
            return this.Save(this.ArchivePath, this.WorkingFolderPath);
        }

        /// <summary>プロジェクトの保存を実行</summary>
        public bool Save(string targetFile, string sourceFolder)
        {
           
            //圧縮してZipに変える。対象ターゲットフォールダを指定
            bool fin = true;
            // With an existing archive, the old one is moved aside, a new one is written, and the
            // backup is then removed.
            if (File.Exists(targetFile) == true)
            {
                string backupPackageFilePath = targetFile + this.BackUpFileSuffix;
                while (File.Exists(backupPackageFilePath))
                {
                    backupPackageFilePath += this.BackUpFileSuffix;
                }
                try
                {
                    File.Move(targetFile, backupPackageFilePath);
                    this.Zip(targetFile, sourceFolder);
                } 
                catch
                {
                    // On failure, the partial new archive is deleted and the backup is moved back
                    // to the original name, so the previous archive is restored and the method
                    // returns false.
                    if (File.Exists(targetFile))
                    {
                        File.Delete(targetFile);
                    }
                    File.Move(backupPackageFilePath, targetFile);
                    fin = false;
                }
                finally
                {
                    // On success this removes the backup. After the restore path it finds nothing,
                    // because the backup was moved back.
                    if (File.Exists(backupPackageFilePath))
                    {
                        File.Delete(backupPackageFilePath);
                    }
                }
            }
            else
            {

                try
                {
                    // With no existing archive, the working folder is zipped directly. Any
                    // exception becomes a false result.
                    this.Zip(targetFile, this.WorkingFolderPath);
                }
                catch
                {
                    fin = false;
                }
            }
            return fin;
        }
        
        /// <summary>プロジェクトに名前を付けて保存を実行</summary>
        public void SaveAs(string saveAsFilePath, string newProjectName)
        {
            
            //prj名前変更
            string newProjectFilePath = this.WorkingFolderPath + "\\" + newProjectName + "." + ProjectFileExtension;
            File.Move(this.WorkingProjectFilePath, newProjectFilePath);
            this.WorkingProjectFilePath = newProjectFilePath;

            // Uses the same backup-suffix scheme as Save, but has no catch block, so exceptions
            // from File.Move or Zip propagate to the caller.
            if (File.Exists(saveAsFilePath))
            {
                string backupPackageFilePath= saveAsFilePath + this.BackUpFileSuffix;
                while (File.Exists(backupPackageFilePath))
                {
                    backupPackageFilePath += this.BackUpFileSuffix;
                }
                File.Move(saveAsFilePath, backupPackageFilePath);
                this.Zip(saveAsFilePath, this.WorkingFolderPath);
                File.Delete(backupPackageFilePath);
            } else {
                this.Zip(saveAsFilePath, this.WorkingFolderPath);
            }
           
        }

        /// <summary>プロジェクトアーカイブファイルを作業フォルダに解凍</summary>
        public void OpenProjectArchive(string prjArchivePath)
        {
            // Each open gets a fresh GUID-suffixed folder next to the archive. Unzip deletes that
            // folder first if it already exists.
            this.WorkingFolderPath= this.GetProjectFolderPath(prjArchivePath);
            this.Unzip(prjArchivePath, this.WorkingFolderPath);

            this.OpenFromProjectFolder(prjArchivePath, WorkingFolderPath);

        }
        
        /// <summary>
        /// 作業フォルダ内のアーカイブファイルを処理
        /// </summary>
        /// <param name="prjArchivePath"></param>
        /// <param name="projectFolderPath"></param>
        internal void OpenFromProjectFolder(string prjArchivePath, String projectFolderPath)
        {
            // Records both paths, marks the folder hidden, and locates the project file. The
            // result is an empty string if there is no file with the nx2kprj extension, and the
            // folder must exist, or Directory.GetFiles throws.
            this.ArchivePath = prjArchivePath;
            this.WorkingFolderPath = projectFolderPath;

            DirectoryInfo dinfo = new DirectoryInfo(this.WorkingFolderPath);
            dinfo.Attributes = dinfo.Attributes | FileAttributes.Hidden;
            this.WorkingProjectFilePath = this.GetProjectFilePath(WorkingFolderPath);
        }

        /// <summary>プロジェクトフォルダのパスを取得</summary>
        internal string GetProjectFolderPath(string archivePath)
        {
            // Example: "C:\data\Line.nx2k" becomes "C:\data\Line_" followed by a new GUID in
            // lowercase 8-4-4-4-12 form, which is the pattern CheckErrorFolder looks for.
            return archivePath.Replace(Path.GetExtension(archivePath), "") + "_" + Guid.NewGuid().ToString();
        }

        /// <summary>プロジェクトファイルパスを取得</summary>
        public string GetProjectFilePath(string ProjectFolderPath)
        {
            string Ext = "";
            // Searches only the top level of the folder and returns the first match that GetFiles
            // yields. With no match, the result is the empty string.
            foreach (string file in Directory.GetFiles(ProjectFolderPath))
            {
                if (file.EndsWith("." + prjExtension))
                {
                    Ext = file;
                    return Ext;
                }
            }

            return Ext;
        }

        /// <summary>新規プロジェクトの作成</summary>
        internal void CreateNewProject(string folderPath, string prjName)
        {
            //作業フォルダ名の末尾の\を取る。
            folderPath = folderPath.TrimEnd(new char[] { '\\' });

            //作業フォルダのフルパスを作成
            this.WorkingFolderPath = folderPath + "\\" + prjName + "\\";
            
            //プロジェクトファイルのフルパスを取得
            this.WorkingProjectFilePath = this.GetProjectFilePath(WorkingFolderPath);

            //アーカイブのフルパスを作成
            this.ArchivePath = folderPath + "\\" + prjName + "." + this.prjArchiveExtension;

            // The working folder (folderPath\prjName\) must already exist, since
            // GetProjectFilePath above lists its files. The archive folderPath\prjName.nx2k is
            // then written by Save.
            DirectoryInfo dinfo = new DirectoryInfo(this.WorkingFolderPath);
            dinfo.Attributes = dinfo.Attributes | FileAttributes.Hidden;
            //プロジェクトのアーカイブファイルの作成

            this.Save();
            

        }
        
        /// <summary>作業フォルダの削除</summary>
        internal void CloseProject()
        {
            // The paths are cleared even if DeleteFolder fails and the user cancels.
            this.DeleteFolder(this.WorkingFolderPath);
            this.WorkingFolderPath = string.Empty;
            this.WorkingProjectFilePath = string.Empty;
        }

        /// <summary>フォルダ内のファイルが使用中でないか確認</summary>
        internal bool CheckUseFolder(string folderPath)
        {
            // Returns true only when InUseDetection reports no process holding any file in the
            // folder, including files in subfolders.
            bool ret = true;
            //プロジェクトフォルダ内のファイルを取得
            string[] targetPaths = Directory.GetFiles(folderPath, "*", SearchOption.AllDirectories);
            //使われているファイルがあるか確認
            IList<System.Diagnostics.Process> procs = InUseDetection.GetProcessesUsingFiles(targetPaths);
            //使われているファイルがあれば
            if (procs.Count != 0)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>使用しているフォルダ、ファイルを消す</summary>
        public bool DeleteFolder(string path)
        {
            bool ret = true;
            // A null path or a missing folder counts as success, and nothing is done.
            if (path != null && Directory.Exists(path))
            {
                bool loop = false;
                do
                {
                    try
                    {
                        loop = false;
                        //ファイル使用中のプロセスが無くなるまで最大1秒待つ。
                        for (int i = 0; i < 10; ++i)
                        {
                            if (CheckUseFolder(path))
                            {
                                Logger.LogFileWrite("プロジェクトファイルを使用中のプロセスはいない");
                                break;
                            }
                            System.Threading.Thread.Sleep(100);
                        }
                        Logger.LogFileWrite("アクセス権取得");
                        FileIOPermission deleDir = new FileIOPermission(FileIOPermissionAccess.Write, path);    // AccessControlActions付きはMonoで未実装
                        Logger.LogFileWrite("アクセス権取得完了確認");
                        deleDir.Demand();
                        Logger.LogFileWrite("フォルダ削除");
                        DeleteFile.DeleteDirectory(path);

                    }
                    catch (Exception e)
                    {
                        Logger.LogFileWrite("作業フォルダの削除に失敗しました");
                        Logger.LogFileWrite(e.Message);
                        Logger.LogFileWrite(e.StackTrace);
                        // OK repeats the whole attempt, including the 1-second wait. Cancel shows
                        // a second notice and ends with false, leaving the folder on disk.
                        DialogResult dialogResult =
                            MessageBox.Show("作業フォルダを削除できません。\r\n作業フォルダを使用しているプロセスを終了してください。"
                            , "作業フォルダ削除失敗"
                            , MessageBoxButtons.OKCancel
                            , MessageBoxIcon.Error
                            , MessageBoxDefaultButton.Button1
                            );

                        if (dialogResult == DialogResult.OK)
                        {
                            loop = true;
                        }
                        else
                        {
                            dialogResult =
                            MessageBox.Show("作業フォルダが削除されません。\r\n次回プロジェクトを開く際、正常に開くことができない可能性があります。\r\n手動にて作業フォルダを削除してください。"
                                , "作業フォルダ削除失敗"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error
                                , MessageBoxDefaultButton.Button1
                                );
                            ret = false;
                        }
                    }
                } while (loop);
            }
            return ret;
        }

        //作業フォルダ削除失敗時のメッセージ
        private static class Msg
        {
            public const string 作業フォルダを削除できません = "作業フォルダを削除できません。";
            public const string 作業フォルダを使用しているプロセスを終了してください = "作業フォルダを使用しているプロセスを終了してください。";
            public const string 作業フォルダ削除失敗 = "作業フォルダ削除失敗";
            public const string 作業フォルダが削除されません = "作業フォルダが削除されません。";
            public const string 次回プロジェクトを開く際正常に開くことができない可能性があります = "次回プロジェクトを開く際、正常に開くことができない可能性があります。";
            public const string 手動にて作業フォルダを削除してください = "手動にて作業フォルダを削除してください。";
        }

        //作業フォルダが残っていないかチェック
        public bool CheckErrorFolder(string archivePath, ref string folderPath)
        {
            bool ret = true;
            //アーカイブ名を取得
            //アーカイブフォルダ内の作業フォルダ候補を取得
            string archiveFileName = archivePath.Substring(archivePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            archiveFileName = archiveFileName.Substring(0, archiveFileName.LastIndexOf("."));
            string archivefolderPath = archivePath.Substring(0, archivePath.LastIndexOfAny(new char[] { '\\', '/' }));
            string[] workFolders = Directory.GetDirectories(archivefolderPath);

            for (int i = 0; i < workFolders.Length; i++)
            {
                // 作業フォルダ候補をアーカイプ名で絞る。
                if (workFolders[i].Contains(archiveFileName) == true)
                {
                    // folderPath is overwritten for each candidate. On a true result it may
                    // therefore hold the last non-matching candidate rather than an unchanged
                    // value.
                    folderPath = workFolders[i];
                    // 作業フォルダの３６文字確認 a-b-c-d-e
                    // (8桁-4桁-4桁-4桁-12桁)
                    // _のあとのみ３６文字。
                    // guidのチェックを行う。
                    int cntAhCharacter = folderPath.LastIndexOf("_");
                    if (0 <= cntAhCharacter)
                    {
                        // 各ハイフンの位置を取得
                        int n1 = folderPath.IndexOf("-", cntAhCharacter);
                        if (0 <= n1)
                        {
                            int n2 = folderPath.IndexOf("-", n1 + 1);
                            if (0 <= n2)
                            {
                                int n3 = folderPath.IndexOf("-", n2 + 1);
                                if (0 <= n3)
                                {
                                    int n4 = folderPath.IndexOf("-", n3 + 1);
                                    if (0 <= n4)
                                    {

                                        int n5 = folderPath.IndexOf("-", n4 + 1);

                                        //ハイフンの位置と桁数があっているか確認
                                        if (n5 < 0)
                                        {
                                            if ((n1 - cntAhCharacter - 1) == 8)
                                            {
                                                if ((n2 - n1 - 1) == 4)
                                                {
                                                    if ((n3 - n2 - 1) == 4)
                                                    {
                                                        if ((n4 - n3 - 1) == 4)
                                                        {
                                                            if ((folderPath.Length - n4 - 1) == 12)
                                                            {
                                                                ret = false;
                                                                // Only lowercase a to f, 0 to 9 and '-' are
                                                                // accepted, matching Guid.ToString() output. If
                                                                // every character passes, ret stays false and the
                                                                // outer loop stops, so false means a leftover folder
                                                                // was found and is held in folderPath.
                                                                for (int i2 = cntAhCharacter + 1; i2 < folderPath.Length; i2++)
                                                                {
                                                                    if ((folderPath[i2] < 'a' || 'f' < folderPath[i2]) &&
                                                                        (folderPath[i2] < '0' || '9' < folderPath[i2]) &&
                                                                        (folderPath[i2] != '-'))
                                                                    {
                                                                        ret = true;
                                                                        break;
                                                                    }
                                                                }
                                                                if (ret == false)
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }


    }
}
