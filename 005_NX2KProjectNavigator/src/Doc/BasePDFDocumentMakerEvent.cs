/*
 * Draws a horizontal rule above and below the body area of every page, and builds a two-column
 * table of contents from the chapter and section events iTextSharp raises while content is added.
 * Each entry pairs a title with the page number current when its event fired, so Toc is complete
 * only after all content has been written. Subclasses call the base OnEndPage first and then draw
 * on the same DirectContent.
 */
using iTextSharp.text.pdf;
using iTextSharp.text;


namespace NX2K_Project_Navigator.Doc
{
    public class BasePDFDocumentMakerEvent : PdfPageEventHelper
    {
        protected const int headerFooterFontSize = 10;
        protected PdfTemplate header;
        protected PdfTemplate Footer;

        /// <summary>
        /// Two columns: each addToc call adds exactly one row, the title cell and then the page
        /// cell.
        /// </summary>
        protected PdfPTable toc;
        public PdfPTable Toc
        {
            get { return toc; }
            set { toc = value; }
        }
        protected string chapterName = string.Empty;
        protected string PageName = string.Empty;

        protected float defalutFontSize = 9.5f;

        public BasePDFDocumentMakerEvent()
        {

            //配列テーブル作成
            this.toc = new PdfPTable(2);
        }

        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
            base.OnOpenDocument(writer, document);
            // Both templates are sized to the full page, taken from document.PageSize when the
            // document opens.
            header = writer.DirectContent.CreateTemplate(document.PageSize.Width, document.PageSize.Height);
            Footer = writer.DirectContent.CreateTemplate(document.PageSize.Width, document.PageSize.Height);
        }

        public override void OnParagraph(PdfWriter writer, Document document, float paragraphPosition)
        {
        }


        public override void OnEndPage(PdfWriter writer, Document document)
        {
            base.OnEndPage(writer, document);

            PdfContentByte cb = writer.DirectContent;
            // SaveState and RestoreState keep the stroke color and font set here from carrying
            // into drawing that subclasses do after this returns.
            cb.SaveState();
            cb.SetFontAndSize(FontFactory.BaseFont, 10);

            cb.SetRgbColorStroke(0, 0, 0);
            // The top rule sits 10 points above the top margin and the bottom rule 10 points below
            // the bottom margin; the single Stroke call below paints both paths.
            cb.MoveTo(document.Left, document.Top + 10);
            cb.LineTo(document.Right, document.Top + 10);

            cb.SetRgbColorStroke(0, 0, 0);
            cb.MoveTo(document.Left, document.Bottom - 10);
            cb.LineTo(document.Right, document.Bottom - 10);

            cb.Stroke();

            cb.RestoreState();
        }

        public override void OnChapter(PdfWriter writer, Document document, float paragraphPosition, Paragraph title)
        {
            base.OnChapter(writer, document, paragraphPosition, title);
            chapterName = title.Content;
            // Chapter entries use 12 points, larger than the 9.5 used for section entries.
            addToc(title.Content, writer.CurrentPageNumber, 12);
        }

        public override void OnSection(PdfWriter writer, Document document, float paragraphPosition, int depth, Paragraph title)
        {
            base.OnSection(writer, document, paragraphPosition, depth, title);

            PageName = chapterName;
            addToc(title.Content, writer.CurrentPageNumber, defalutFontSize);
        }

        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            base.OnCloseDocument(writer, document);
        }

        protected void addToc(string pageTitle, int pageNo, float fontSize)
        {
            Font tocFont = new Font(FontFactory.BaseFont, fontSize);
            string title = "";

            // Indents by one full-width space per dot anywhere in the title: "1.2.3 Setup" has two
            // dots and gets two spaces, and a title with no dot gets none.
            for (int cnt = 0; cnt < pageTitle.Length; cnt++)
            {
                if (pageTitle[cnt] == '.')
                {
                    title += "　";
                }
            }

            PdfPCell tblCell = new PdfPCell(new Phrase(title + pageTitle, tocFont));
            tblCell.BorderColor = new BaseColor(255, 255, 255);
            tblCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;

            this.toc.AddCell(tblCell);

            // The page number goes in the right column, prefixed with an ellipsis and
            // right-aligned.
            PdfPCell tblCell2 = new PdfPCell(new Phrase("…" + pageNo.ToString(), tocFont));
            tblCell2.BorderColor = new BaseColor(255, 255, 255);
            tblCell2.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;

            this.toc.AddCell(tblCell2);
        }
    }
}
