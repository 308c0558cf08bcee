/*
 * Opens the editor on an empty temp folder, builds a flow "Main" with two different parts, selects
 * both with a rubber-band drag, and opens the property window through
 * EventListener.ShowPartProperty. That window is modal, so a timer polling for PropertyForm reads
 * its grid, makes the edits and presses button1 from inside its loop. The assertions on what it
 * saw run after ShowPartProperty returns. The flow is then saved, closed and reopened with
 * OpenAllPrg to check that the edits persisted.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>The property window of the selected parts (PartProperty), opened by the hub as the context menu's Property does.</summary>
    public class PartPropertyTests : IDisposable
    {
        private readonly string m_dir;
        private readonly fe.MainForm m_main;

        public PartPropertyTests()
        {
            // A GUID-named folder per test, removed with its contents in Dispose.
            m_dir = Path.Combine(Path.GetTempPath(), "fe_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            m_main = new fe.MainForm("/proc", "normal", "/debugger", "NX-Fit", "/project", m_dir);
            m_main.Show();
        }

        public void Dispose()
        {
            foreach (Form child in m_main.MdiChildren)
            {
                // The '*' a modified flow carries in its title is removed before Close.
                child.Text = child.Text.Replace("*", "");
                child.Close();
            }
            m_main.Close();
            Directory.Delete(m_dir, true);
        }

        private void Tool(string name)
        {
            // Finds the toolbar by name and sends the item's click through the hub.
            ToolStrip strip = (ToolStrip)m_main.Controls.Find("toolStrip1", true)[0];
            feh.EventManager.Instance.MainToolChanged(strip.Items[name], EventArgs.Empty);
        }

        private static void Drop(fe.TaskForm task, string part, int x, int y)
        {
            // DragEventArgs takes screen coordinates, so the client point is converted first.
            Point screen = task.PointToScreen(new Point(x, y));
            feh.EventManager.Instance.TaskDragDrop(task, new DragEventArgs(new DataObject(DataFormats.Text, part), 0, screen.X, screen.Y,
                DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private static void Edit(DataGridView dgv, int row, string value)
        {
            // The cell is made current before its value is set, as in a user's edit.
            dgv.CurrentCell = dgv[1, row];
            dgv[1, row].Value = value;
        }

        [Fact]
        public void TwoParts_SharedValuesShown_EditAppliesToBoth_DesignKeepsThem()
        {
            // Answers the modal new-flow dialog from inside its loop with the name "Main".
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
            Tool("toolStripButton_new");
            fe.TaskForm task = (fe.TaskForm)m_main.ActiveMdiChild;
            Drop(task, "ビット出力", 20, 20);
            Drop(task, "ABS駆動", 20, 120);
            // The second part gets a different height, so the shared height row shows blank.
            task.Document.Steps[1].Height = 60;
            // A drag from (400,5) to (5,300) spans both parts, so both are selected.
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, 400, 5, 0));
            feh.EventManager.Instance.TaskMouseMove(task, new MouseEventArgs(MouseButtons.Left, 0, 5, 300, 0));
            feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, 5, 300, 0));
            Assert.Equal(2, task.Selection.Count);

            string[] shown = null;
            string refused = null;
            // A fresh timer for the property window. The first one stopped itself after the
            // dialog.
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                fe.PropertyForm form = Application.OpenForms.OfType<fe.PropertyForm>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                DataGridView dgv = form.dataGridView1;
                shown = dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray();
                // A width of 0 is refused, and the cell reverts to the shared 140 read back as
                // refused.
                Edit(dgv, 0, "0");
                refused = Convert.ToString(dgv[1, 0].Value);
                // Row 1 is height and row 3 is part colour, as "R,G,B" text.
                Edit(dgv, 1, "80");
                Edit(dgv, 3, "255,0,0");
                form.button1.PerformClick();
            };
            timer.Start();
            EventListener.Instance.ShowPartProperty(task);

            // width, height, font size, part colour (blank where the two parts differ); the text colour is shared
            Assert.Equal(new[] { "140", "", "8", "" }, shown.Take(4));
            // Row 7, the text colour, shows "0,0,0" for both parts.
            Assert.Equal("0,0,0", shown[7]);
            Assert.Equal("140", refused);
            Tool("toolStripButton_save");
            task.Close();
            // Reopens the saved flows, and the reopened flow becomes the active child.
            m_main.OpenAllPrg();

            fe.TaskForm reopened = (fe.TaskForm)m_main.ActiveMdiChild;
            foreach (FlowStep step in reopened.Document.Steps)
            {
                Assert.Equal(140, step.Width);
                Assert.Equal(80, step.Height);
                // Only RGB is compared: masking with 0xFFFFFF ignores the alpha byte.
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb() & 0xFFFFFF, step.PartColor.ToArgb() & 0xFFFFFF);
                // The text colour was never edited and stays empty after reload, even though the
                // window showed "0,0,0".
                Assert.True(step.TextColor.IsEmpty);
            }
        }
    }
}
