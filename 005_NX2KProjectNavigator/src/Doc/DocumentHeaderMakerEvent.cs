/*
 * Adds a centered page number below the bottom rule on every page but the first, on top of the
 * rules drawn by the base class. The number is looked up in pageDic, a fixed map from 1 to 26 onto
 * lowercase Roman numeral strings held in Msg, and falls back to Arabic digits past that range.
 * Table of contents handling is inherited unchanged.
 */
using System.Collections.Generic;
using NX2K_Project_Navigator;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace NX2K_Project_Navigator.Doc
{
    public class DocumentHeaderMakerEvent : BasePDFDocumentMakerEvent
    {
        /// <summary>
        /// Keys run 1 through 26 without gaps and are filled once in the constructor; Add throws if
        /// a key is repeated.
        /// </summary>
        private Dictionary<int, string> pageDic;

        public DocumentHeaderMakerEvent()
        {
            pageDic = new Dictionary<int, string>();

            pageDic.Add(1, Msg.ⅰ);
            pageDic.Add(2, Msg.ⅱ);
            pageDic.Add(3, Msg.ⅲ);
            pageDic.Add(4, Msg.ⅳ);
            pageDic.Add(5, Msg.ⅴ);
            pageDic.Add(6, Msg.ⅵ);
            pageDic.Add(7, Msg.ⅶ);
            pageDic.Add(8, Msg.ⅷ);
            pageDic.Add(9, Msg.ⅸ);
            pageDic.Add(10, Msg.ⅹ);
            pageDic.Add(11, Msg.ⅺ);
            pageDic.Add(12, Msg.ⅻ);
            pageDic.Add(13, Msg.ⅹⅲ);
            pageDic.Add(14, Msg.ⅹⅳ);
            pageDic.Add(15, Msg.ⅹⅴ);
            pageDic.Add(16, Msg.ⅹⅵ);
            pageDic.Add(17, Msg.ⅹⅶ);
            pageDic.Add(18, Msg.ⅹⅷ);
            pageDic.Add(19, Msg.ⅹⅸ);
            pageDic.Add(20, Msg.ⅹⅹ);
            pageDic.Add(21, Msg.ⅹⅹⅰ);
            pageDic.Add(22, Msg.ⅹⅹⅱ);
            pageDic.Add(23, Msg.ⅹⅹⅲ);
            pageDic.Add(24, Msg.ⅹⅹⅳ);
            pageDic.Add(25, Msg.ⅹⅹⅴ);
            pageDic.Add(26, Msg.ⅹⅹⅵ);

        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            // The base call runs first so the rules are drawn before the number, both on the same
            // DirectContent.
            base.OnEndPage(writer, document);

            PdfContentByte cb = writer.DirectContent;
            cb.SaveState();
            // A font must be set before ShowTextAligned, since text drawing needs a current font.
            cb.SetFontAndSize(FontFactory.BaseFont, 10);

            // Page 1 gets no number, so page N shows the numeral for N−1: page 2 shows ⅰ and page
            // 27 shows ⅹⅹⅵ. Page 28 or later has no key, and shows its number in Arabic
            // digits instead.
            if (writer.CurrentPageNumber != 1)
            {
                cb.BeginText();
                string numeral;
                // The key comes from writer.PageNumber: page 5 looks up 4 and finds ⅳ, while page
                // 30 looks up 29, misses, and shows 29.
                if (!pageDic.TryGetValue(writer.PageNumber - 1, out numeral))
                    numeral = (writer.PageNumber - 1).ToString();
                // The number is wrapped in hyphens, so page 5 prints -ⅳ-, centered at half of
                // document.Right and 30 points below the bottom margin, which is 20 points under
                // the base class's rule.
                cb.ShowTextAligned(PdfContentByte.ALIGN_CENTER, "-" + numeral + "-", document.Right / 2, document.Bottom - 30, 0);
                cb.EndText();
            }

            cb.Stroke();

            cb.RestoreState();
        }

      
        /// <summary>
        /// Each constant's value equals its name, so the numerals are written once here and
        /// referenced by name in pageDic.
        /// </summary>
        private static class Msg
        {
          
            public const string ⅰ = "ⅰ";
            public const string ⅱ = "ⅱ";
            public const string ⅲ = "ⅲ";
            public const string ⅳ = "ⅳ";
            public const string ⅴ = "ⅴ";
            public const string ⅵ = "ⅵ";
            public const string ⅶ = "ⅶ";
            public const string ⅷ = "ⅷ";
            public const string ⅸ = "ⅸ";
            public const string ⅹ = "ⅹ";
            public const string ⅺ = "ⅺ";
            public const string ⅻ = "ⅻ";
            public const string ⅹⅲ = "ⅹⅲ";
            public const string ⅹⅳ = "ⅹⅳ";
            public const string ⅹⅴ = "ⅹⅴ";
            public const string ⅹⅵ = "ⅹⅵ";
            public const string ⅹⅶ = "ⅹⅶ";
            public const string ⅹⅷ = "ⅹⅷ";
            public const string ⅹⅸ = "ⅹⅸ";
            public const string ⅹⅹ = "ⅹⅹ";
            public const string ⅹⅹⅰ = "ⅹⅹⅰ";
            public const string ⅹⅹⅱ = "ⅹⅹⅱ";
            public const string ⅹⅹⅲ = "ⅹⅹⅲ";
            public const string ⅹⅹⅳ = "ⅹⅹⅳ";
            public const string ⅹⅹⅴ = "ⅹⅹⅴ";
            public const string ⅹⅹⅵ = "ⅹⅹⅵ";

        }
    }
}
