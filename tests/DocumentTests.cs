/*
 * Each test builds a project through ProjectManager, renders it to PDF with
 * NX2KDocmentMaker.MakeDocument, and reads the PDF back. Text is matched as glyph codes, not
 * Unicode. PdfText joins every string token on every page, and Glyphs turns a phrase into the
 * two-byte glyph numbers of the document font, so a phrase is found by searching one inside the
 * other. Each test instance works in its own temporary folder, created in the constructor and
 * deleted in Dispose.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using iTextSharp.text.pdf;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.Doc;
using Xunit;

namespace Tests
{
    /// <summary>Tools > Create document (MainForm.EventSaveDocument → NX2KDocmentMaker.MakeDocument).</summary>
    public class DocumentTests : IDisposable
    {
        private string m_dir = Path.Combine(Path.GetTempPath(), "doc_" + Guid.NewGuid().ToString("N"));

        public DocumentTests()
        {
            NX_Fit_Lib.Log.Logger._LOGFileFlag = false;
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // Only an IOException while deleting is ignored, so cleanup cannot fail a test; any
            // other exception still propagates.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>The text of every page, as the glyph codes the document font writes (Identity-H).</summary>
        private static string PdfText(string pdf, out int pages)
        {
            PdfReader reader = new PdfReader(pdf);
            pages = reader.NumberOfPages;
            StringBuilder sb = new StringBuilder();
            // PdfReader numbers pages from 1, so the loop runs 1..pages inclusive.
            for (int p = 1; p <= pages; p++)
            {
                PrTokeniser tokens = new PrTokeniser(reader.GetPageContent(p));
                while (tokens.NextToken())
                {
                    // Only string operands are kept; operators and numbers are skipped, and
                    // strings from all pages are joined with no separator.
                    if (tokens.TokenType == PrTokeniser.TK_STRING) sb.Append(tokens.StringValue);
                }
            }
            return sb.ToString();
        }

        /// <summary>The codes the document font writes for a text: glyph numbers, two bytes each.</summary>
        private static string Glyphs(string text)
        {
            BaseFont font = NX2K_Project_Navigator.Doc.FontFactory.BaseFont;
            // GetMetricsTt is looked up on the font's runtime type; the first element of the array
            // it returns is used as the glyph number.
            System.Reflection.MethodInfo metrics = font.GetType().GetMethod("GetMetricsTt");
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                int glyph = ((int[])metrics.Invoke(font, new object[] { (int)c }))[0];
                // Each glyph becomes two chars, high byte first: glyph 0x0123 becomes the chars
                // 0x01 and 0x23, which is how Identity-H strings come back from PdfText.
                sb.Append((char)(glyph >> 8)).Append((char)(glyph & 0xFF));
            }
            return sb.ToString();
        }

        private ProjectManager NewProject()
        {
            ProjectManager pm = new ProjectManager();
            // The project folder is m_dir/line7, and the test builds its FlowChart path from that.
            pm.NewProject("line7", m_dir, false, "");
            return pm;
        }

        [Fact]
        public void Document_ShowsUnitsBoardsMemoryTimersAndFlows()
        {
            // two units, four boards, named user memory and a timer, as the setting windows make them
            ProjectManager pm = NewProject();
            pm.AddUnit();
            pm.AddBoard("", 1, "IO", 1);
            pm.AddBoard("", 1, "AD", 2);
            pm.AddBoard("", 2, "DA", 1);
            pm.AddBoard("", 2, "P4", 3);
            // This property is set on board (1, 1), the IO board added above; its name "lamp" is
            // expected in the PDF later.
            pm.GetHandleBoard(1, 1).SetProperty("out_bit00Name", "lamp");
            pm.GetHandleUsearMemory().AddUserMemory(new UserMemory { FitAddress = 1, Name = "counter", InitialValue = 7, Comment = "parts" });
            pm.GetHandleUserTimer().AddUserTimer("timer000", new UserTimer { ID = "timer000", Name = "wait1", Comment = "cycle" });
            pm.SaveUnitData();

            // a flow as the editor saves it (start → dwell → end), with its image and the image's part boxes
            string fc = Path.Combine(m_dir, "line7", "FlowChart");
            var flow = new Core.FlowDocument { Name = "main", StartState = 1 };
            // The steps sit at x 20 and y 20, 100 and 180; these coordinates become the part boxes
            // written below and the centre of the pixel check.
            Core.FlowStep start = flow.AddStep(0, 20, 20), dwell = flow.AddStep(114, 20, 100), end = flow.AddStep(999, 20, 180);
            start.NextT = dwell.StepID;
            dwell.NextT = end.StepID;
            dwell.Comment = "settle";
            // Find returns null when no parameter is named "value", which would throw here.
            dwell.Params.Find(p => p.Name == "value").Value = "250";
            flow.Save(fc);
            using (Bitmap bmp = new Bitmap(300, 260))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                bmp.Save(Path.Combine(fc, "main_0_0.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            string parts = "";
            foreach (Core.FlowStep s in flow.Steps)
            {
                // Each part box gets only a lower corner, taken from its step's own X and Y.
                parts += "<item><m_step_id>" + s.StepID + "</m_step_id><m_box><m_lower><x>" + s.X + "</x><y>" + s.Y + "</y></m_lower></m_box></item>";
            }
            // The image entry links main.design to main_0_0.jpg, the blank bitmap saved above.
            File.WriteAllText(Path.Combine(fc, "task_image_infos.xml"), "<task_image_infos><m_image_infos><item><m_design_filename>main.design</m_design_filename>" +
                "<m_image_datas><item><m_image_name>main_0_0.jpg</m_image_name><m_part_datas>" + parts + "</m_part_datas></item></m_image_datas></item></m_image_infos></task_image_infos>");

            string pdf = Path.Combine(m_dir, "line7.pdf");
            Assert.True(new NX2KDocmentMaker().MakeDocument(pm, pdf));

            int pages;
            string text = PdfText(pdf, out pages);
            Assert.True(pages > 8, pages.ToString());
            foreach (string name in new[] { "line7", "目次", "ユニット構成", "IOボード", "P4ボード", "ユニット02設定情報", "lamp",
                                             "counter", "parts", "wait1", "cycle", "ユーザプログラム", "main", "(1)　settle", "ドウェル", "250" })
            {
                Assert.True(text.Contains(Glyphs(name)), name);
            }
            // the dwell step's number is drawn onto the blank flow image, in a circle round its box's corner (20,100)
            int dark = 0;
            using (Bitmap img = new Bitmap(Path.Combine(fc, "main_0_0.jpg")))
            {
                // The window covers x 0–39 and y 80–119, a 40×40 square centred on (20,100); more
                // than 20 pixels darker than 0.5 out of 1600 shows something was drawn on the
                // white image.
                for (int x = 0; x < 40; x++)
                    for (int y = 80; y < 120; y++)
                        if (img.GetPixel(x, y).GetBrightness() < 0.5f) dark++;
            }
            Assert.True(dark > 20, dark.ToString());
        }

        [Fact]
        public void Document_OfANewProjectWithoutFlows_HasTheOtherChapters()
        {
            ProjectManager pm = NewProject();
            string pdf = Path.Combine(m_dir, "line7.pdf");

            Assert.True(new NX2KDocmentMaker().MakeDocument(pm, pdf));

            int pages;
            string text = PdfText(pdf, out pages);
            Assert.Contains(Glyphs("ユニット初期設定情報"), text);
            // With no flows, the chapters still appear but the user-program heading does not.
            Assert.DoesNotContain(Glyphs("ユーザプログラム"), text);
        }
    }
}
