using System;
using System.Collections.Generic;

namespace NX2K_Project_Navigator.Doc
{
    /// <summary>
    /// プロジェクトのドキュメント(PDF)作成
    /// </summary>
    public class NX2KDocmentMaker
    {
        /// <summary>
        /// フローチャート情報（フロー画像とステップ番号付け）を集め、本文を作成する
        /// </summary>
        /// <param name="pm">プロジェクト</param>
        /// <param name="saveFilePath">保存先PDFファイル</param>
        /// <returns>true:作成成功</returns>
        public bool MakeDocument(ProjectManager pm, string saveFilePath)
        {
            try
            {
                FlowChartDataGetter getter = new FlowChartDataGetter();
                getter.Process(pm.PrjPath + "\\FlowChart");
                List<FlowTaskDataWithImage> taskData = getter.GetFlowData();

                DocumentBody body = new DocumentBody();
                body.MakeDocument(pm, taskData, new DocumentBodyMakerEvent(), saveFilePath);
            }
            catch (Exception ex)
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("ドキュメント作成失敗 " + ex.Message);
                return false;
            }
            return true;
        }
    }
}
