/*
 * Builds a project PDF from flowchart data. The body is written first to a temp file while its
 * page event collects the table of contents. The cover and contents are then written to a second
 * temp file from that table, and both files are copied, header first, into the output. The body
 * must come first because the header needs the finished contents table. Any exception is logged
 * and reported as false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace NX2K_Project_Navigator.Doc
{
    /// <summary>
    /// プロジェクトのドキュメント(PDF)作成
    /// </summary>
    public class NX2KDocmentMaker
    {
        /// <summary>
        /// フローチャート情報（フロー画像とステップ番号付け）を集めて本文を作り、
        /// 表紙と目次（本文の章・節から）を前に付けて1つのPDFにする
        /// </summary>
        /// <param name="pm">プロジェクト</param>
        /// <param name="saveFilePath">保存先PDFファイル</param>
        /// <returns>true:作成成功</returns>
        public bool MakeDocument(ProjectManager pm, string saveFilePath)
        {
            // GetTempFileName creates both files up front; finally removes them whether or not the
            // build succeeds.
            string bodyFile = Path.GetTempFileName();
            string headerFile = Path.GetTempFileName();
            try
            {
                FlowChartDataGetter getter = new FlowChartDataGetter();
                getter.Process(pm.PrjPath + "\\FlowChart");
                List<FlowTaskDataWithImage> taskData = getter.GetFlowData();

                // 本文（ページイベントが章・節ごとに目次を集める）
                DocumentBodyMakerEvent bodyEvent = new DocumentBodyMakerEvent();
                DocumentBody body = new DocumentBody();
                body.MakeDocument(pm, taskData, bodyEvent, bodyFile);

                DocumentHeader header = new DocumentHeader();
                header.MakeDocument(pm.PrjName, bodyEvent.Toc, headerFile);

                // 表紙・目次、本文の順につなぐ（本文のしおりは目次のページ数だけずらす）
                PdfReader headerReader = new PdfReader(File.ReadAllBytes(headerFile));
                // Both readers work from bytes already read into memory, so neither temp file is
                // held open when finally deletes it.
                PdfReader bodyReader = new PdfReader(File.ReadAllBytes(bodyFile));
                Document doc = new Document();
                using (FileStream fs = new FileStream(saveFilePath, FileMode.Create))
                {
                    PdfCopy copy = new PdfCopy(doc, fs);
                    doc.Open();
                    foreach (PdfReader reader in new PdfReader[] { headerReader, bodyReader })
                    {
                        // PDF page numbers start at 1.
                        for (int i = 1; i <= reader.NumberOfPages; i++)
                        {
                            copy.AddPage(copy.GetImportedPage(reader, i));
                        }
                    }
                    var bookmarks = SimpleBookmark.GetBookmark(bodyReader);
                    if (bookmarks != null)
                    {
                        // Body bookmarks are moved past the header pages; with a 3-page header, a
                        // bookmark to body page 1 points to page 4.
                        SimpleBookmark.ShiftPageNumbers(bookmarks, headerReader.NumberOfPages, null);
                        copy.Outlines = bookmarks;
                    }
                    doc.Close();
                }
            }
            catch (Exception ex)
            {
                NX_Fit_Lib.Log.Logger.LogFileWrite("ドキュメント作成失敗 " + ex.Message);
                return false;
            }
            finally
            {
                File.Delete(bodyFile);
                File.Delete(headerFile);
            }
            return true;
        }
    }

    /// <summary>
    /// 表紙（プロジェクト名）と目次。ページ番号は DocumentHeaderMakerEvent（表紙なし、以降ローマ数字）
    /// </summary>
    class DocumentHeader : BasePDFDocumentMaker
    {
        public void MakeDocument(string prjName, PdfPTable toc, string saveFilePath)
        {
            PageEventHelper = new DocumentHeaderMakerEvent();
            MakeDocument(saveFilePath);
            openDocument();

            Paragraph title = new Paragraph(prjName, new iTextSharp.text.Font(FontFactory.BaseFont, 24));
            title.Alignment = Element.ALIGN_CENTER;
            addElement(title);
            // The title has the first page to itself, and the contents heading and table start on
            // the next page.
            NewPage();

            addElement(new Paragraph(Msg.目次, FontFactory.ChapterFont));
            addElement(toc);
            closeDocument();
        }

        private static class Msg
        {
            public const string 目次 = "目次";
        }
    }
}
