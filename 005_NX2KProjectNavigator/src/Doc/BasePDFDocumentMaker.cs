/*
 * Builds an A4 PDF with iTextSharp for derived classes to fill. A caller sets PageEventHelper if
 * it wants one, calls MakeDocument to bind a PdfWriter to a file, then calls openDocument, adds
 * chapters, sections and elements, and finishes with closeDocument. SectionNodeStack holds the
 * chapter and section nesting: addElement and addSection write into its top entry, and
 * downChildrenBlock and upParentBlock move through it. The open chapter is kept in CurrentChapter
 * and is added to the Document only when the next chapter starts or the document closes. Image and
 * table counters number the captions, and PDFTableData rows feed getTable.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing;

#endregion

namespace NX2K_Project_Navigator.Doc
{
    /// <summary>
    /// NX-Fit用PDF作成ベースクラス
    /// </summary>
    public abstract class BasePDFDocumentMaker
    {
        /// <summary>余白(左)</summary>
        public float MarginLeft { get; set; }
        /// <summary>余白(右)</summary>
        public float MarginRight { get; set; }
        /// <summary>余白(上)</summary>
        public float MarginTop { get; set; }
        /// <summary>余白(下)</summary>
        public float MarginBottom { get; set; }
        /// <summary>ファイル保存パス</summary>
        public string SaveFilePath { get; set; }
        /// <summary>ドキュメント</summary>
        public Document Document { get; set; }
        /// <summary>現在のチャプター</summary>
        private int chapterNo = 1;
		/// <summary>現在のチャプター</summary>
        public Chapter CurrentChapter { get; set; }
		/// <summary>Doc内でのImage数</summary>
        private int imageNo;
		/// <summary>Doc内でのImage数</summary>
        protected int ImageNo
        {
            get { return imageNo; }
        }
		/// <summary>Doc内でのTable数</summary>
        private int tableNo;
        /// <summary>Doc内でのTable数</summary>
        protected int TableNo
        {
            get { return tableNo; }
        }
		/// <summary>セクションノードスタック</summary>
        protected Stack<IElement> SectionNodeStack { get; set; }
		/// <summary>現在のセクション</summary>
        protected IElement CurrentSectionNode
        {
            // Stack Peek throws InvalidOperationException when the stack is empty; addElement and
            // NewPage rely on that to fall back to the Document itself.
            get { return SectionNodeStack.Peek(); }
        }
		/// <summary>現在のセクションの最末子</summary>
        public IElement TailBlock
        {
            get
            {
                // Returns the last Section child of the current node, or null when it has none,
                // since List.FindLast returns default when nothing matches. Chapter is checked
                // first, but both branches do the same search. Any other node type raises a
                // FormatException with an empty message.
                if (CurrentSectionNode is Chapter)
                {
                    return (CurrentSectionNode as Chapter).FindLast(ele => ele is Section);
                } else if (CurrentSectionNode is Section)
                {
                    return (CurrentSectionNode as Section).FindLast(ele => ele is Section);
                } else
                {
                    throw new FormatException("");
                }
            }
        }
        /// <summary>pdfWriter</summary>
        protected PdfWriter writer;
		/// <summary>pdfWriterPageEvent</summary>
        private PdfPageEventHelper pageEventHelper;
        /// <summary>PDFのWidth</summary>
        protected int PageWidth
        {
            // Reads the writer's page size, so this property and those built on it work only after
            // MakeDocument has created the writer.
            get { return (int)writer.PageSize.Width; }
        }
		/// <summary>PDFのHeight</summary>
        protected int PageHeight
        {
            get { return (int)writer.PageSize.Height; }
        }
		/// <summary>ページ左余白</summary>
        protected int PageLeftMargin
        {
            get { return (int)Document.LeftMargin; }
        }
		/// <summary>ページ右余白</summary>
        protected int PageRightMargin
        {
            get { return (int)Document.RightMargin; }
        }
		/// <summary>ページ横幅</summary>
        protected int PageLineWidth
        {
            // Usable line width between the margins: with A4 at 595 points wide and the default
            // 25-point margins, 595 - (25 + 25) = 545.
            get { return PageWidth - (PageLeftMargin + PageRightMargin); }
        }
		/// <summary>pdfWriterPageEvent</summary>
        protected PdfPageEventHelper PageEventHelper {
            // Setter only: the helper is attached to the writer inside MakeDocument, so it must be
            // set before that call to take effect.
            set
            {
                this.pageEventHelper = value;
            }
        }

        #region Method
		/// <summary>
		/// BasePDFDocumentMakerクラスのコンストラクタ
		/// </summary>
        public BasePDFDocumentMaker()
        {
            // Init is virtual and runs from this constructor, so an override runs before the
            // derived class's own constructor body.
            this.Init();
        }
		/// <summary>
		/// 初期化
		/// </summary>
        protected virtual void Init ()
        {
            // The margins are stored in these properties and then copied into a new A4 Document,
            // so changing the properties later does not change the Document's margins.
            this.MarginLeft = 25;
            this.MarginRight = 25;
            this.MarginTop = 50;
            this.MarginBottom = 50;
            this.Document = new Document(PageSize.A4);
            this.Document.SetMargins(this.MarginLeft, this.MarginRight, this.MarginTop, this.MarginBottom);
            this.SectionNodeStack = new Stack<IElement>();
        }

        /// <summary>
        /// ドキュメント操作開始
        /// </summary>
        protected void openDocument()
        {
            // Must follow MakeDocument, because the PdfWriter has to be bound to the Document
            // before it opens for its pages to reach the file.
            this.Document.Open();
        }

        /// <summary>
        /// ドキュメント操作終了、PDF作成
        /// </summary>
        protected void closeDocument()
        {
            // The chapter still being built has not been added yet, so it is written here before
            // the Document and then the writer are closed.
            if (CurrentChapter != null)
            {
                this.Document.Add(this.CurrentChapter);
            }
            this.Document.Close();
            this.writer.Close();
        }
		/// <summary>
		/// ドキュメント、ライター破棄
		/// </summary>
        public void Dispose()
        {
            // Releases the Document and the writer and drops the chapter, stack and page-event
            // references, which leaves the object unusable afterwards.
            this.Document.Dispose();
            this.Document = null;

            this.writer.Dispose();
            this.writer = null;

            if (this.CurrentChapter != null)
            {
                this.CurrentChapter.Clear();
            }
            this.CurrentChapter = null;
            if (this.SectionNodeStack != null)
            {
                this.SectionNodeStack.Clear();
            }
            this.SectionNodeStack = null;
            this.pageEventHelper = null;
        }

        // ドキュメントに要素追加
        protected void addElement(IElement ele)
        {
            // Chapters and sections are rejected because they must go through addChapter or
            // addSection to keep SectionNodeStack in step.
            if (ele is Chapter || ele is Section)
            {
                throw new FormatException(Msg.チャプターまたはセクションの追加はaddChapteraddSectionを使用して下さい);
            }
            // When the stack is empty, Peek throws InvalidOperationException and the element is
            // added straight to the Document instead of to a chapter or section.
            try
            {
                if (CurrentSectionNode is Chapter)
                    (CurrentSectionNode as Chapter).Add(ele);
                else if (CurrentSectionNode is Section)
                    (CurrentSectionNode as Section).Add(ele);
            } catch (InvalidOperationException)
            {
                Document.Add(ele);
            }
        }

        /// <summary>
        /// 文字列よりフレーズ取得
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>フレーズ</returns>
        protected Phrase getPhrase(string str)
        {
            return getPhrase(str, FontFactory.DefaultFont);
        }

        /// <summary>
        /// 文字列および指定フォントからフレーズ取得
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="font">フォント</param>
        /// <returns>フレーズ</returns>
        protected Phrase getPhrase(string str, iTextSharp.text.Font font)
        {
            return new Phrase(str, font);
        }

        /// <summary>
        /// 文字列および指定サイズからフレーズ取得
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="fontSize">フォントサイズ</param>
        /// <returns>フレーズ</returns>
        protected Phrase getPhrase(string str, int fontSize)
        {
            // Builds a new Font from FontFactory.BaseFont at the given size; for example, fontSize
            // 12 gives 12-point text.
            iTextSharp.text.Font sizedFont = new iTextSharp.text.Font(FontFactory.BaseFont, fontSize);
            return new Phrase(str, sizedFont);
        }

        /// <summary>
        /// 文字列よりパラグラフ取得
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>パラグラフ</returns>
        protected Paragraph getParagraph(string str)
        {
            // Prepends an ideographic space (U+3000), a full-width space that indents the first
            // line by one character.
            return new Paragraph("\u3000" + str, FontFactory.DefaultFont);
        }

        /// <summary>
        /// 文字列および指定フォントからパラグラフ取得
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="font">フォント</param>
        /// <returns>パラグラフ</returns>
        protected Paragraph getParagraph(string str, iTextSharp.text.Font font)
        {
            return new Paragraph("\u3000" + str, font);
        }


        #region チャプター/セクション操作系
        /// <summary>
		/// 文書にチャプターを追加
		/// </summary>
		/// <param name="title">チャプターのタイトル</param>
        /// <returns>追加された章</returns>
        protected Chapter addChapter(string title)
        {
            // Before a new chapter starts, the previous one is added to the Document and popped.
            // Only one level is popped, so the caller must first climb back to the chapter with
            // upParentBlock for the stack to be left empty.
            if (CurrentChapter != null)
            {
                Document.Add(CurrentChapter);
                this.upParentBlock ();
            }

            // chapterNo is post-incremented, so the first chapter gets number 1, the next gets 2,
            // and so on.
            Chapter chapter = new Chapter(new Paragraph(title, FontFactory.ChapterFont), chapterNo++);
            this.SectionNodeStack.Push(chapter);
            CurrentChapter = chapter;
            return CurrentSectionNode as Chapter;
        }

        /// <summary>
        /// 親ブロックに移行
        /// </summary>
        protected void upParentBlock()
        {
            // Pop throws InvalidOperationException on an empty stack, so calls must be balanced
            // against the pushes from addChapter, downChildrenBlock and addChildrenSection.
            this.SectionNodeStack.Pop();
        }

        /// <summary>
        /// 子ブロックに移行
        /// </summary>
        protected void downChildrenBlock()
        {
            // Enters the most recently added section of the current node, so later addElement and
            // addSection calls go inside it. If the node has no section child, null is pushed.
            this.SectionNodeStack.Push(this.TailBlock);
        }

        // 子ブロックに移行しつつセクション追加
        protected void addChildrenSection(string title)
        {
            // Pushes the last section and adds a new section under it. If the current chapter has
            // sections A and B, the new section becomes a child of B, and the stack stays on B.
            this.SectionNodeStack.Push(this.TailBlock);
            this.addSection(title);
        }


        /// <summary>
		/// チャプターにセクション追加
		/// </summary>
		/// <param name="str">セクションのタイトル</param>
        /// <returns>追加されたセクション</returns>
        protected Section addSection(string str)
        {
            Section section = null;

            // Before the section is added, the current node's indentation is set to 10 points per
            // depth level; for example, Depth 2 gives 20.
            Paragraph title = new Paragraph(str, FontFactory.SectionFont);
            
            (CurrentSectionNode as Section).Indentation = (float)(10 * (CurrentSectionNode as Section).Depth);

            // The new section is returned but not pushed, so downChildrenBlock must be called
            // afterwards to add content inside it.
            if (CurrentSectionNode is Chapter)
            {
                section = (CurrentSectionNode as Chapter).AddSection(title);
            }
            else if (CurrentSectionNode is Section)
            {
                section = (CurrentSectionNode as Section).AddSection(title);
            }
            else if (CurrentSectionNode == null)
            {
                throw new NullReferenceException(Msg.追加するチャプターセクションが存在しません);
            }

            return section;
        }

        /// <summary>
        /// 改ページを追加
        /// </summary>
        protected void NewPage()
        {
            // With an empty stack, Peek throws InvalidOperationException and the page break goes
            // to the Document; otherwise the current chapter or section gets the break.
            try
            {
                (CurrentSectionNode as Section).NewPage();
            }
            catch (InvalidOperationException)
            {
                this.Document.NewPage();
            }
        }
        #endregion

        /// <summary>
        /// 指定範囲にテキストを行送り入れて効率的な段組をしたい場合に利用
        /// </summary>
        /// <param name="x">左下隅X座標</param>
        /// <param name="y">左下隅Y座標</param>
        /// <param name="width">横幅</param>
        /// <param name="height">高さ</param>
        /// <param name="_alignment">グリフを並べる配置</param>
        /// <returns></returns>
        protected ColumnText getColumnText(int x, int y, int width, int height, int _alignment)
        {
            // PDFの座標基準は左下なのでここでは左上を基準にしています。
            ColumnText tactics = new ColumnText(writer.DirectContentUnder);
            // Converts top-left coordinates to PDF bottom-left ones with 15-point leading. On A4
            // (842 points high), y = 100 and height = 200 give vertical edges of 742 and 542. Text
            // is drawn on DirectContentUnder, beneath the regular page content, and needs the
            // writer from MakeDocument.
            tactics.SetSimpleColumn(x, PageHeight - y, x + width, PageHeight - y - height, 15, _alignment);
            return tactics;
        }
        #region ドキュメント要素取得
        /// <summary>
        /// 図付きの表を返却
        /// 描画完了後に画像は破棄
        /// </summary>
        /// <param name="title">図の一覧説明</param>
        /// <param name="img">画像</param>
        /// <returns>PDFセル</returns>
        protected PdfPTable getImageTable(string title, System.Drawing.Image img)
        {
            // Incremented before the caption is built, so the first image is captioned with number
            // 1.
            imageNo++;

            // 1*1の表生成
            PdfPTable pictable = new PdfPTable(1);
            pictable.SpacingAfter = 5;
            pictable.SpacingBefore = 5;

            // PDFに1セル目に画像セット
            System.IO.MemoryStream jpeg = new System.IO.MemoryStream();
            // The System.Drawing image is re-encoded as JPEG bytes for iTextSharp and then
            // disposed, so the caller must not use it after this call.
            img.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
            iTextSharp.text.Image sample = iTextSharp.text.Image.GetInstance(jpeg.ToArray());
            PdfPCell piccell = new PdfPCell(sample);
            img.Dispose();
            piccell.Padding = 5;
            piccell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            // A white border and white background hide the cell frame around the picture.
            piccell.BorderColor = new BaseColor(255, 255, 255);
            piccell.BackgroundColor = new BaseColor(255, 255, 255);
            pictable.AddCell(piccell);

            // PDFに2セル目に画像説明のセット
            PdfPCell textcell = new PdfPCell(new Phrase(Msg.図 + this.ImageNo + "." + title, FontFactory.DefaultFont));
            textcell.Padding = 5;
            textcell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            textcell.BorderColor = new BaseColor(255, 255, 255);
            textcell.BackgroundColor = new BaseColor(255, 255, 255);
            pictable.AddCell(textcell);

            return pictable;
        }

        protected PdfPTable getTable(PDFTableData cellArray)
        {
            return getTable (null, cellArray);
        }

        // テーブル取得
        protected PdfPTable getTable(string title, PDFTableData tblData)
        {
            // The column count is the length of the longest row; shorter rows are finished by
            // CompleteRow below.
            PdfPTable table = new PdfPTable(tblData.MaxColCount);
            table.HorizontalAlignment = Element.ALIGN_CENTER;
            table.WidthPercentage = 100;
            table.DefaultCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            table.DefaultCell.Padding = 3;
            table.SpacingBefore = 10;
            table.SpacingAfter = 10;
            table.DefaultCell.BorderColor = new BaseColor(255, 255, 255);

            // A title row, which also takes a table number, is added only when a title is given.
            // A null title produces no caption and no table number.
            if (title != null)
            {
                PdfPCell titleCell = getTitleCell(title);
                titleCell.Colspan = tblData.MaxColCount;
                table.AddCell(titleCell);
                table.CompleteRow();
            }

            // Strings become header cells when their row is the first row of tblData (List Equals
            // compares references) and normal cells otherwise. PdfPCell nodes go in as given, null
            // becomes an empty cell, and any other type throws a FormatException.
            foreach (var array in tblData)
            {
                foreach (var node in array)
                {
                    if (node is string)
                    {
                        if (array.Equals(tblData[0]))
                        {
                            table.AddCell(getHeaderCell((string)node));
                        }
                        else
                        {
                            table.AddCell(getNormalCell((string)node));
                        }
                    }
                    else if (node is PdfPCell)
                    {
                        table.AddCell((PdfPCell)node);
                    }
                    else if (node == null)
                    {
                        table.AddCell(getNormalCell(""));
                    }
                    else
                    {
                        throw new FormatException(Msg.stringオブジェクトまたはPDFPCellオブジェクトを使用して下さい);
                    }
                }
                // Pads the row with default cells up to the column count; for example, a 2-item
                // row in a 5-column table gets 3 more cells.
                table.CompleteRow();
            }

            return table;
        }

        /// <summary>
        /// サブアドレスヘッダのテーブルセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="rowSpan">セル行取り</param>
        /// <param name="colSpan">セル列取り</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getSubHeaderCell(string str, int rowSpan, int colSpan)
        {
            // getSpanCell sets the spans on the cell built by the one-argument overload and
            // returns that same instance.
            return getSpanCell(this.getSubHeaderCell(str), rowSpan, colSpan);
        }

        /// <summary>
        /// サブアドレスヘッダのテーブルセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getSubHeaderCell(string str)
        {
            // 0.7:30%グレーフィル
            return getCell(str, PdfPCell.ALIGN_CENTER, PdfPCell.ALIGN_MIDDLE, 0.7f);
        }

        /// <summary>
        /// ヘッダのテーブルセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="rowSpan">セル行取り</param>
        /// <param name="colSpan">セル列取り</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getHeaderCell(string str, int rowSpan, int colSpan)
        {
            return getSpanCell(this.getHeaderCell(str), rowSpan, colSpan);
        }

        /// <summary>
        /// ヘッダのテーブルセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getHeaderCell(string str)
        {
            // 0.5:50%グレーフィル
            return getCell(str, PdfPCell.ALIGN_CENTER, PdfPCell.ALIGN_MIDDLE, 0.5f);
        }

        /// <summary>
        /// 左揃え、上揃えなテーブルセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="rowSpan">セル行取り</param>
        /// <param name="colSpan">セル列取り</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getNormalCell(string str, int rowSpan, int colSpan)
        {
            return getSpanCell (this.getNormalCell (str), rowSpan, colSpan);
        }

        /// <summary>
        /// 左揃え、上揃え、指定グレーでなテーブルセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="rowSpan">セル行取り</param>
        /// <param name="colSpan">セル列取り</param>
        /// <param name="grayFill">グレーフィル</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getNormalCell(string str, int rowSpan, int colSpan, float grayFill)
        {
            // This is the same spanned normal cell, with its gray fill then replaced by the given
            // value.
            PdfPCell cell = this.getSpanCell(this.getNormalCell(str), rowSpan, colSpan);
            cell.GrayFill = grayFill;
            return cell;
        }

        /// <summary>
        /// 左揃え、中央揃えでなテーブルセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="grayFill">グレーフィル</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getNormalCell(string str, float grayFill)
        {
            return getCell(str, PdfPCell.ALIGN_LEFT, PdfPCell.ALIGN_MIDDLE, grayFill);
        }

        /// <summary>
        /// 左揃え、上揃えなテーブルセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getNormalCell(string str)
        {
            return getCell(str, PdfPCell.ALIGN_LEFT, PdfPCell.ALIGN_TOP, 0f);
        }

        /// <summary>
        /// 枠線白の指定揃え、中央揃えなテーブルセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="align">横方向揃え</param>
        /// <param name="grayFill">グレーフィル</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getWhileLineCell(string str, int align, float grayFill)
        {
            // getCell gives a black border; it is replaced with white here so the cell shows no
            // frame.
            PdfPCell newCell = getCell(str, align, PdfPCell.ALIGN_MIDDLE, grayFill);
            newCell.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            return newCell;
        }
        
        /// <summary>
        /// 表タイトルのセル取得
        /// テーブル単位で改行していくので行セル取りなどに利用
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>PDFセル</returns>
        protected PdfPCell getTitleCell(string str)
        {
            // Incremented before the caption text is built, so the first titled table reads as
            // table 1 followed by the title.
            tableNo++;
            // 背景白の中央揃えセルを取得
            PdfPCell newCell = getCell(Msg.表 + this.TableNo + "." + str, PdfPCell.ALIGN_CENTER, PdfPCell.ALIGN_MIDDLE, 0f);
            // 枠線白化
            newCell.BorderColor = new iTextSharp.text.BaseColor(255, 255, 255);
            return newCell;
        }
        #endregion

        /// <summary>
        /// 個々のセルを取得
        /// セルに対する要素色々ここで指定
        /// 枠線つき。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="HorizonAlign">横方向揃え</param>
        /// <param name="VerticalAlign">縦方向揃え</param>
        /// <param name="grayFill">グレーフィル</param>
        /// <returns>PDFセル</returns>
        private PdfPCell getCell(string str, int HorizonAlign, int VerticalAlign, float grayFill)
        {
            // 指定フォントフレーズからセル作り
            PdfPCell retCell = new PdfPCell(new Phrase(str, FontFactory.DefaultFont));
            retCell.Padding = 3;
            retCell.HorizontalAlignment = HorizonAlign;
            retCell.VerticalAlignment = VerticalAlign;
            retCell.GrayFill = grayFill;
            retCell.BorderColor = new iTextSharp.text.BaseColor(0, 0, 0);

            // A zero gray fill gets an explicit white background; nonzero fills keep only their
            // gray, such as 0.5 for header cells.
            if (grayFill == 0.0f)
            {
                retCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
            }

            // 左揃えの場合は文章との間にスペース入れるために余白追加
            // 左揃えは説明系なのでより見やすく。。。
            if (HorizonAlign == Element.ALIGN_LEFT)
            {
                retCell.PaddingLeft = 4f;
                retCell.PaddingRight = 4f;
            }

            return retCell;
        }

        /// <summary>
        /// PDF用セルに指定セル行取り/列取りを追加
        /// </summary>
        /// <param name="cell">対象セル</param>
        /// <param name="rowSpan">セル行取り</param>
        /// <param name="colSpan">セル列取り</param>
        /// <returns>PDFセル</returns>
        private PdfPCell getSpanCell(PdfPCell cell, int rowSpan, int colSpan)
        {
            // Modifies the given cell in place and returns it, so the overloads can chain on a
            // freshly built cell.
            cell.Rowspan = rowSpan;
            cell.Colspan = colSpan;
            return cell;
        }
        #endregion

        /// <summary>
        /// PDFファイル作成
        /// </summary>
        /// <param name="_saveFilePath">保存ファイルパス</param>
        public void MakeDocument(string _saveFilePath)
        {
            this.SaveFilePath = _saveFilePath;

            // FileMode.Create replaces any existing file at the path. GetInstance binds the writer
            // to Document, which must happen before openDocument.
            this.writer = PdfWriter.GetInstance(Document, new FileStream(this.SaveFilePath, FileMode.Create));

            // A page event helper is attached only if one was set through PageEventHelper before
            // this call.
            if (pageEventHelper != null)
            {
                this.writer.PageEvent = pageEventHelper;
            }

            // 白いPDFの作成防止
            // PdfPTable で値を持つセルを生成する際、こうしないとERRORが生じる
            this.writer.PageEmpty = false;
        }

        // 汚いが定数直で指定するよりマシだよね
        private static class Msg
        {
            public const string チャプターまたはセクションの追加はaddChapteraddSectionを使用して下さい = "チャプターまたはセクションの追加はaddChapter()、addSection()を使用して下さい";

            public const string 追加するチャプターセクションが存在しません = "追加するチャプター/セクションが存在しません";

            public const string stringオブジェクトまたはPDFPCellオブジェクトを使用して下さい = "stringオブジェクトまたはPDFPCellオブジェクトを使用して下さい";

            public const string 図 = "図";
            public const string ユニット = "ユニット";
            public const string 表 = "表";
        }
    }

    /// <summary>
    /// PDFTable用データクラス
    /// </summary>
    public class PDFTableData : List<PDFTableDataRow>
    {
        // 全行の最大カラム数
        public int MaxColCount
        {
            get
            {
                // Starts at int.MinValue, so a PDFTableData with no rows returns int.MinValue;
                // otherwise, rows of 3, 5 and 2 items give 5.
                int maxColCount = int.MinValue;
                this.ForEach(d =>
                {
                    if (maxColCount < d.Count)
                    {
                        maxColCount = d.Count;
                    }
                });
                return maxColCount;
            }
        }
    }

    /// <summary>
    /// PDFTable,行用データクラス
    /// </summary>
    public class PDFTableDataRow : List<object>
    {

    }
}
