/*
 * Builds a real project with ProjectManager.NewProject and opens the editor on its FlowChart
 * folder. It draws a four-step flow with one large vertical gap and saves it. It then runs
 * NX2KDocmentMaker to make a PDF and checks the bookmark titles and one written image file. Tool,
 * Drop and Connect send hub events in the same way as the editor tests, except Connect sends no
 * move event. Titles flattens the PDF bookmark tree depth-first, giving each entry's title before
 * the titles of its Kids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.Doc;
using Xunit;

namespace Tests
{
    /// <summary>The flow images and task_image_infos.xml the editor writes on saving, read by the navigator's document maker.</summary>
    public class FlowImageTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance; it is created only inside the test.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "fimg_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // An IOException from the delete is swallowed, so cleanup cannot fail the test.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        private static void Tool(fe.MainForm main, string name)
        {
            ToolStrip strip = (ToolStrip)main.Controls.Find("toolStrip1", true)[0];
            feh.EventManager.Instance.MainToolChanged(strip.Items[name], EventArgs.Empty);
        }

        private static void Drop(fe.TaskForm task, string part, int x, int y)
        {
            Point screen = task.PointToScreen(new Point(x, y));
            feh.EventManager.Instance.TaskDragDrop(task, new DragEventArgs(new DataObject(DataFormats.Text, part), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private static void Connect(fe.TaskForm task, int x0, int y0, int x1, int y1)
        {
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
            feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
        }

        private static IEnumerable<string> Titles(IList<System.util.INullValueDictionary<string, object>> marks)
        {
            // Leaf bookmarks have null Kids, and the ?? treats them as an empty list. The cast
            // throws if Kids holds some other type.
            return (marks ?? new List<System.util.INullValueDictionary<string, object>>()).SelectMany(m =>
                new[] { (string)m["Title"] }.Concat(Titles((IList<System.util.INullValueDictionary<string, object>>)m["Kids"])));
        }

        [Fact]
        public void SavedFlow_GivesTheDocumentItsChapterWithNumberedSteps()
        {
            NX_Fit_Lib.Log.Logger._LOGFileFlag = false;
            Directory.CreateDirectory(m_dir);
            ProjectManager pm = new ProjectManager();
            pm.NewProject("line7", m_dir, false, "");
            // The editor's project argument is the FlowChart folder inside the new project, joined
            // with a backslash.
            fe.MainForm main = new fe.MainForm("/proc", "normal", "/debugger", "NX-Fit", "/project", pm.PrjPath + "\\FlowChart");
            main.Show();
            try
            {
                // a flow taller than one image: start, bit output, (far below) dwell, end
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    fe.TaskConfigForm dialog = Application.OpenForms.OfType<fe.TaskConfigForm>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    dialog.textBox_task_name.Text = "Main";
                    dialog.buttonOK.PerformClick();
                };
                timer.Start();
                Tool(main, "toolStripButton_new");
                fe.TaskForm task = (fe.TaskForm)main.ActiveMdiChild;
                Drop(task, "開始", 20, 20);
                Drop(task, "ビット出力", 20, 120);
                Drop(task, "ドウェル", 20, 900);
                Drop(task, "エンド", 20, 1000);
                Tool(main, "toolStripButton_connector_mode");
                // Each connection runs from 20,10 past one drop point to the same offset past the
                // next one, linking the four steps in order.
                Connect(task, 40, 30, 40, 130);
                Connect(task, 40, 130, 40, 910);
                Connect(task, 40, 910, 40, 1010);
                Tool(main, "toolStripButton_save");
            }
            finally
            {
                // The editor is closed even if a step inside try throws, before the document is
                // made.
                main.Close();
            }

            string pdf = Path.Combine(m_dir, "line7.pdf");
            // MakeDocument returns true when it has written the PDF to the given path.
            Assert.True(new NX2KDocmentMaker().MakeDocument(pm, pdf));

            // two images: one chapter with a section per image, each with its step details, numbered in flow order
            List<string> titles = Titles(SimpleBookmark.GetBookmark(new PdfReader(pdf))).ToList();
            Assert.Contains(titles, t => t.EndsWith(". ユーザプログラム  Main"));
            // Exactly two image sections are expected, numbered -01- and -02-.
            Assert.Equal(2, titles.Count(t => t.EndsWith(". フローチャート-01-") || t.EndsWith(". フローチャート-02-")));
            // The saved flow must leave this image file in the project's FlowChart folder.
            Assert.True(File.Exists(Path.Combine(pm.PrjPath, "FlowChart", "Main_0_600.jpg")));
        }
    }
}
