/*
 * Draws a page-name header and a centred page number on every body page of an iTextSharp PDF as
 * each page ends.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace NX2K_Project_Navigator.Doc
{
    /// <summary>
    /// 本文イベント
    /// </summary>
    public class DocumentBodyMakerEvent : BasePDFDocumentMakerEvent
    {
        /// <summary>
        /// ページに対するフッターおよびヘッダ処理
        /// </summary>
        /// <param name="writer">PdfWriter</param>
        /// <param name="document">ドキュメント</param>
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            // The base handling runs first, before this page's header and number are drawn.
            base.OnEndPage(writer, document);

            //ページ番号
            PdfContentByte cb = writer.DirectContent;
            // 線、文字のスタイルを保存する
            cb.SaveState();

            //font設定
            cb.SetFontAndSize(FontFactory.BaseFont, 10);

            //ページ名
            cb.BeginText();
            // Left-aligned at the left margin, vertically halfway into the top margin.
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, this.PageName,
                                document.Left, (document.Top + document.TopMargin / 2), 0);
            cb.EndText();

            //ページ数
            cb.BeginText();
            // Page 3 prints as -3-, placed 30 points below the bottom margin at half of the
            // right-edge position.
            cb.ShowTextAligned(PdfContentByte.ALIGN_CENTER, "-" + writer.PageNumber.ToString() + "-",
                                                            document.Right / 2.0f, document.Bottom - 30, 0);
            cb.EndText();

            cb.Stroke();

            // 線、文字のスタイルを元に戻す
            cb.RestoreState();
        }
    }
}
