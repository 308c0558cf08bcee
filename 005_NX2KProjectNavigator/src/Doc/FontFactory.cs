/*
 * Supplies the iText fonts for PDF output, all built from one Japanese TrueType collection in the
 * Windows Fonts folder. The static constructor registers iTextAsian.dll as a resource source, then
 * creates the base font and three sized fonts from it, so the first access to any member triggers
 * the load. The public setters let callers replace any of the four afterwards.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;      //SHGetFolderPath関数を使うのに必要

using iTextSharp.text;
using iTextSharp.text.pdf;


namespace NX2K_Project_Navigator.Doc
{
    public static class FontFactory
    {
        #region メンバ変数
        private const int CSIDL_FONTS = 0x0014;
        private const UInt32 SHGFP_TYPE_CURRENT = 0;
        [DllImport("shell32.dll")]       //現行のSHGetFolderPath()の格納DLLはShell32.dll
        public static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, UInt32 dwFlags, StringBuilder pszPath);

        static iTextSharp.text.pdf.BaseFont baseFont;               // 基本フォント
        static iTextSharp.text.Font defaultFont;                    // デフォルトフォント
        static iTextSharp.text.Font chapterFont;                    // chapterタグ用のフォント
        static iTextSharp.text.Font sectionFont;                    // sectionタグ用のフォント

        public static iTextSharp.text.pdf.BaseFont BaseFont
        {
            get { return FontFactory.baseFont; }
            set { FontFactory.baseFont = value; }
        }
        public static iTextSharp.text.Font DefaultFont
        {
            get { return FontFactory.defaultFont; }
            set { FontFactory.defaultFont = value; }
        }
        public static iTextSharp.text.Font ChapterFont
        {
            get { return FontFactory.chapterFont; }
            set { FontFactory.chapterFont = value; }
        }
        public static iTextSharp.text.Font SectionFont
        {
            get { return FontFactory.sectionFont; }
            set { FontFactory.sectionFont = value; }
        }
        #endregion
        #region 外部メソッド
        static FontFactory()
        {
            // Done before initFont so that font creation can find resources in that assembly.
            iTextSharp.text.pdf.BaseFont.AddToResourceSearch("iTextAsian.dll");
            // If the font file is missing, the FormatException from setFont leaves the static
            // constructor. The first use of FontFactory then throws TypeInitializationException,
            // and the type stays unusable for the rest of the process.
            initFont();
        }

        #endregion
        #region 内部メソッド
        private static void initFont()
        {
            setFont("msgothic.ttc");                             // 日本語フォント
            // All three fonts share baseFont and differ only in point size: 9 for body text, 14
            // for chapters, 12 for sections.
            defaultFont = new iTextSharp.text.Font(baseFont, 9);
            chapterFont = new iTextSharp.text.Font(baseFont, 14);
            sectionFont = new iTextSharp.text.Font(baseFont, 12);
        }

        /// <summary>
        /// Creates baseFont from a font name and encoding that iText resolves itself, without
        /// embedding the font in the PDF.
        /// </summary>
        private static void setBuiltInFont(string FontName, string Encoding)
        {
            baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(FontName,
                                                  Encoding,
                                                  false);
        }

        // [Fonts]フォルダからフォントファイルを取得して、iTextのフォント形式で設定する(フォントがTTCの場合はTTFに分離できないため、TTCで扱う）
        private static void setFont(string fontFileName)
        {
            string afm = GetFontsFolderPath() + "\\" + fontFileName;
            if (File.Exists(afm))
            {
                // The ",0" suffix picks the first face of the .ttc collection. Identity-H encoding
                // with embedding set to true puts the font into the PDF, so the text renders
                // without the font installed.
                baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(afm + ",0",
                                                      BaseFont.IDENTITY_H,
                                                          true);
                return;
            }
            throw new FormatException(Msg.フォントファイルが見つかりません);
        }

        public static string GetFontsFolderPath()
        {
            //20 -> The Fonts virtual folder.
            StringBuilder buf = new StringBuilder(260);
            // The 260-character buffer is the size SHGetFolderPath writes its path into.
            SHGetFolderPath(IntPtr.Zero, CSIDL_FONTS, IntPtr.Zero, 0, buf);
            return buf.ToString();
        }

        private static class Msg
        {
            public const string フォントファイルが見つかりません = "フォントファイルが見つかりません";
        }
        #endregion
    }
}
