/*
 * Lists a project's flow IDs, which are the *.design file names without extension from its
 * FlowChart subfolder. A missing folder gives an empty list, and the order is whatever
 * Directory.GetFiles returns.
 */
using System.Collections.Generic;
using System.IO;

namespace NX2K_Project_Navigator.FileIO
{
    /// <summary>
    /// プロジェクトフォルダの構成
    /// </summary>
    public static class ProjectDirectory
    {
        /// <summary>
        /// プロジェクトのフロー一覧（FlowChart フォルダの *.design のファイル名）
        /// </summary>
        /// <param name="prjPath">プロジェクトフォルダ</param>
        public static List<string> GetFlowIDList(string prjPath)
        {
            List<string> flowIDList = new List<string>();
            string folder = prjPath + "\\FlowChart";

            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.design"))
                {
                    // The folder path was built with '\\', so the separator is swapped first; this
                    // lets GetFileNameWithoutExtension strip the folder where the separator is
                    // '/'.
                    flowIDList.Add(Path.GetFileNameWithoutExtension(file.Replace('\\', Path.DirectorySeparatorChar)));
                }
            }
            return flowIDList;
        }
    }
}
