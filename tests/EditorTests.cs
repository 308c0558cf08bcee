/*
 * Drives the flowchart editor end to end by calling feh.EventManager directly instead of using
 * real input. Each test makes a fresh temporary project folder whose input.txt names two user
 * memories, count and total. It opens fe.MainForm on that folder and feeds the hub toolbar clicks,
 * palette drops, mouse drags, key presses and WM_COPYDATA strings. Modal dialogs are filled in by
 * WinForms timers that are started just before the toolbar call that opens them. Assertions check
 * the document model, window titles, the written .output files and EventListener's last reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The flowchart editor as the navigator starts it (fe.MainForm with /proc normal /project ...FlowChart); every job goes
    /// through the hub feh.EventManager the way 002's MainForm and TaskForm raise it.
    /// </summary>
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// A Guid in "N" format (32 hex digits, no hyphens) gives each test instance its own
        /// folder, so tests never share project files.
        /// </summary>
        private readonly string m_dir;
        private readonly fe.MainForm m_main;

        public EditorTests()
        {
            m_dir = Path.Combine(Path.GetTempPath(), "fe_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            // input.txt declares um00001 as count and um00002 as total, plus one unit. The rename,
            // replace and merge tests below depend on these two names.
            File.WriteAllText(Path.Combine(m_dir, "input.txt"), "[UM]\r\num00001Name=count\r\num00002Name=total\r\n[UNIT]\r\nunitNum=1\r\n");
            // The arguments come as switch/value pairs, and /project points the editor at the
            // temporary folder.
            m_main = new fe.MainForm("/proc", "normal", "/debugger", "NX-Fit", "/project", m_dir);
            m_main.Show();
        }

        public void Dispose()
        {
            foreach (Form child in m_main.MdiChildren)
            {
                // Takes the "*" modified mark out of each child's title before that child is
                // closed.
                child.Text = child.Text.Replace("*", "");
                child.Close();
            }
            m_main.Close();
            // Deletes the folder recursively, after the editor windows have been closed.
            Directory.Delete(m_dir, true);
        }

        private void Tool(string name)
        {
            // Searches all nested controls, and indexing [0] throws if no toolStrip1 exists.
            // strip.Items[name] returns null for an unknown item name.
            ToolStrip strip = (ToolStrip)m_main.Controls.Find("toolStrip1", true)[0];
            // Passes the toolbar item itself as the sender, so the hub can tell which button was
            // "clicked".
            feh.EventManager.Instance.MainToolChanged(strip.Items[name], EventArgs.Empty);
        }

        /// <summary>New through the toolbar; the task dialog is filled in while it is shown.</summary>
        private fe.TaskForm NewTask(string name)
        {
            // This is the WinForms timer, which ticks on the UI message loop. It keeps ticking
            // while the dialog opened by Tool below runs its modal loop, which is how the dialog
            // gets answered before Tool returns.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                fe.TaskConfigForm dialog = Application.OpenForms.OfType<fe.TaskConfigForm>().FirstOrDefault();
                // Ticks that come before the dialog has opened do nothing and wait for the next
                // tick.
                if (dialog == null) return;
                // The timer is stopped before touching the dialog, so a later tick cannot fill it
                // in or click it a second time.
                timer.Stop();
                dialog.textBox_task_name.Text = name;
                dialog.buttonOK.PerformClick();
            };
            timer.Start();
            Tool("toolStripButton_new");
            // Takes the active MDI child as the new task window; the cast throws if that child is
            // not a TaskForm.
            return (fe.TaskForm)m_main.ActiveMdiChild;
        }

        private static void Drop(fe.TaskForm task, string part, int x, int y)
        {
            // DragEventArgs carries screen coordinates, so the client point is converted first.
            // For example, (20,20) becomes the task window's screen origin plus 20 in each
            // direction.
            Point screen = task.PointToScreen(new Point(x, y));
            // The part is identified by its palette name as plain text, with key state 0 and Copy
            // as both the allowed and chosen effect.
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.Text, part), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            feh.EventManager.Instance.TaskDragDrop(task, e);
        }

        private static void DragMouse(fe.TaskForm task, int x0, int y0, int x1, int y1)
        {
            // A left-button press, a single move to the end point, then a release, all in client
            // coordinates. What this does depends on the current mode: in connector mode it links
            // two parts, in selection mode it selects.
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
            feh.EventManager.Instance.TaskMouseMove(task, new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
            feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
        }

        /// <summary>Start, bit output and end dropped from the palette and connected in connector mode.</summary>
        private fe.TaskForm DrawFlow()
        {
            // The three parts are dropped 100 px apart going down.
            fe.TaskForm task = NewTask("Main");
            Drop(task, "開始", 20, 20);
            Drop(task, "ビット出力", 20, 120);
            Drop(task, "エンド", 20, 220);
            Tool("toolStripButton_connector_mode");
            // Each drag starts at 20,10 from one part's drop point and ends at the same offset
            // from the next part's drop point.
            DragMouse(task, 40, 30, 40, 130);
            DragMouse(task, 40, 130, 40, 230);
            // Switches back to selection mode, so later mouse events select instead of connecting.
            Tool("toolStripButton_selection_mode");
            return task;
        }

        /// <summary>
        /// Matches the Win32 COPYDATASTRUCT layout: a pointer-sized value, a 32-bit byte count and
        /// a data pointer, in the default sequential order.
        /// </summary>
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public uint cbData;
            public IntPtr lpData;
        }

        /// <summary>A WM_COPYDATA string from the navigator, as MainForm.WndProc hands it to the hub.</summary>
        private void Receive(string text)
        {
            // Copies the text into unmanaged memory as UTF-16 with a terminating null.
            IntPtr data = Marshal.StringToHGlobalUni(text);
            // cbData counts bytes including the terminator: "Run" gives (3 + 1) × 2 = 8. dwData
            // stays zero.
            COPYDATASTRUCT cds = new COPYDATASTRUCT { cbData = (uint)((text.Length + 1) * 2), lpData = data };
            IntPtr lparam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, lparam, false);
            // 0x004A is WM_COPYDATA. wParam, where a sending window's handle would go, is left
            // zero.
            Message m = Message.Create(m_main.Handle, 0x004A, IntPtr.Zero, lparam);
            feh.EventManager.Instance.MainWndProc(ref m);
            // Both blocks are freed only after the synchronous MainWndProc call has returned.
            Marshal.FreeHGlobal(lparam);
            Marshal.FreeHGlobal(data);
        }

        [Fact]
        public void NewFlow_OpensUnsavedTaskWindow()
        {
            fe.TaskForm task = NewTask("Main");

            // The new task's title starts with its name followed by "[" and ends with the unsaved
            // mark.
            Assert.StartsWith("Main[", task.Text);
            Assert.EndsWith("*", task.Text);
            Assert.True(m_main.CheckModified());
        }

        [Fact]
        public void PaletteDropAndConnector_ChainTheSteps()
        {
            fe.TaskForm task = DrawFlow();

            List<FlowStep> steps = task.Document.Steps;
            Assert.Equal(new[] { "開始", "ビット出力", "エンド" }, steps.Select(s => s.PartsName));
            // NextT holds the StepID of the following step, so these two checks confirm the chain
            // start → bit output → end.
            Assert.Equal(steps[1].StepID, steps[0].NextT);
            Assert.Equal(steps[2].StepID, steps[1].NextT);
            // A bit output step is created with two parameters, bitName and outPut, in that order.
            Assert.Equal(new[] { "bitName", "outPut" }, steps[1].Params.Select(p => p.Name));
        }

        [Fact]
        public void SaveAndOpenAll_RoundTripUnchanged()
        {
            fe.TaskForm task = DrawFlow();
            Tool("toolStripButton_save");
            // The design text is captured after saving, and the reopened document must reproduce
            // it exactly.
            string saved = task.Document.ToDesignText();
            Assert.False(m_main.CheckModified());
            task.Close();

            // Reopens every saved flow; Main is the only one here, so it becomes the active child.
            m_main.OpenAllPrg();

            fe.TaskForm reopened = (fe.TaskForm)m_main.ActiveMdiChild;
            Assert.Equal(saved, reopened.Document.ToDesignText());
            Assert.False(reopened.Modified);
        }

        [Fact]
        public void SavedOutput_ReadByNavigatorReader()
        {
            fe.TaskForm task = DrawFlow();
            Tool("toolStripButton_save");

            // Loads the navigator's reader by its assembly-qualified name. Type.GetType returns
            // null if that assembly cannot be found, which the next line reports.
            Type readerType = Type.GetType("NX2K_Project_Navigator.FileIO.FlowchartOutputDataReader, NX2K_Project_Navigator");
            Assert.NotNull(readerType);
            List<NX_Fit_Lib.Data.FlowTaskData> tasks = new List<NX_Fit_Lib.Data.FlowTaskData>();
            using (FileStream fs = File.OpenRead(Path.Combine(m_dir, "Main.output")))
            {
                object reader = Activator.CreateInstance(readerType, fs);
                object[] args = { tasks };
                // Looks up the overload taking the list by ref. Invoke writes the ref result back
                // into args, which is why args[0] is read back on the next line.
                Assert.True((bool)readerType.GetMethod("ReadFlowchartData", new[] { typeof(List<NX_Fit_Lib.Data.FlowTaskData>).MakeByRefType() }).Invoke(reader, args));
                tasks = (List<NX_Fit_Lib.Data.FlowTaskData>)args[0];
            }

            NX_Fit_Lib.Data.FlowTaskData flow = tasks.Single();
            // Each FlowTaskID word is printed as 8 lowercase hex digits, for example 1 becomes
            // "00000001". Joined together, they must equal the task GUID without its hyphens.
            Assert.Equal(task.Document.TaskID.Replace("-", ""), string.Concat(flow.FlowTaskID.Select(w => w.ToString("x8"))));
            // Start, bit output and end are saved with part numbers 0, 1 and 999.
            Assert.Equal(new[] { 0, 1, 999 }, flow.Step.Select(s => s.PartsNo));
            Assert.Equal(flow.Step[1].StepID, flow.Step[0].Next_t);
            Assert.Equal(new[] { "bitName", "outPut" }, flow.Step[1].Param.Select(p => p.DataName));
        }

        [Fact]
        public void UndoRedo_RestoreTheFlow()
        {
            fe.TaskForm task = NewTask("Main");
            Drop(task, "開始", 20, 20);

            Tool("toolStripButton_undo");
            // Undo removes the only dropped step, and redo brings it back.
            Assert.Empty(task.Document.Steps);
            Tool("toolStripButton_redo");
            Assert.Equal("開始", task.Document.Steps.Single().PartsName);
        }

        [Fact]
        public void CutPaste_KeepsConnectionsInsideTheSelection()
        {
            fe.TaskForm task = DrawFlow();
            task.Selection.Clear();
            // Selects start and bit output but leaves out end, so the bit → end link crosses the
            // edge of the selection.
            task.Selection.AddRange(task.Document.Steps.Take(2));

            Tool("toolStripButton_cut");
            // After the cut, only end remains and it has no successor.
            Assert.Equal(-1, task.Document.Steps.Single().NextT);
            Tool("toolStripButton_paste");

            FlowStep start = task.Document.Steps.Single(s => s.PartsName == "開始");
            FlowStep bit = task.Document.Steps.Single(s => s.PartsName == "ビット出力");
            // After pasting, the link between the two pasted steps is kept, but bit output's link
            // to end is dropped (-1).
            Assert.Equal(bit.StepID, start.NextT);
            Assert.Equal(-1, bit.NextT);
            // Three distinct IDs show that the pasted steps do not reuse end's StepID.
            Assert.Equal(3, task.Document.Steps.Select(s => s.StepID).Distinct().Count());
        }

        [Fact]
        public void NavigatorMessages_AreAnswered()
        {
            fe.TaskForm task = DrawFlow();

            // Navigator messages take the form of a keyword followed by bracketed arguments, and
            // replies use the same form.
            Receive("ModifiedReq");
            Assert.Equal("ModifiedRes [True]", EventListener.Instance.LastSent);
            // ErrorStep names the task ID and a step ID; ErrorStepClear resets the error step to
            // -1.
            Receive("ErrorStep [" + task.Document.TaskID + "] [2]");
            Assert.Equal(2, task.ErrorStepID);
            Receive("ErrorStepClear");
            Assert.Equal(-1, task.ErrorStepID);
            Receive("DebugStart");
            Assert.Equal("DebugStartRes [OK]", EventListener.Instance.LastSent);
            Assert.True(EventListener.Instance.IsDebugging);
            // StopStep gives the task ID twice and then the step; Run clears the stop step to -1.
            Receive("StopStep [" + task.Document.TaskID + "] [" + task.Document.TaskID + "] [3]");
            Assert.Equal(3, task.StopStepID);
            Receive("Run");
            Assert.Equal(-1, task.StopStepID);
            Receive("DebugEnd");
            Assert.False(EventListener.Instance.IsDebugging);
        }

        [Fact]
        public void MergeInputDiff_RenamesUsedInputsInSavedFlows()
        {
            fe.TaskForm task = DrawFlow();
            // Sets bitName to count directly in the model before saving, so the saved flow uses
            // count.
            task.Document.Steps[1].Params[0].Value = "count";
            Tool("toolStripButton_save");
            task.Close();
            // The diff line says that UM entry um00001 was renamed from count to total.
            File.WriteAllText(Path.Combine(m_dir, "input_diff.txt"), "000 UM um00001Name=\"count\" → \"total\"\r\n");

            Receive("MergeInputDiffReq");

            Assert.Contains("bitName=total", File.ReadAllText(Path.Combine(m_dir, "Main.output")));
            // The diff file has been used up by the merge.
            Assert.False(File.Exists(Path.Combine(m_dir, "input_diff.txt")));
        }

        [Fact]
        public void UpdateInputDiffMode_MergesAndCloses()
        {
            fe.TaskForm task = DrawFlow();
            task.Document.Steps[1].Params[0].Value = "count";
            Tool("toolStripButton_save");
            File.WriteAllText(Path.Combine(m_dir, "input_diff.txt"), "000 UM um00001Name=\"count\" → \"total\"\r\n");

            // A second editor started in update_input_diff mode, made invisible with Opacity 0.
            fe.MainForm merge = new fe.MainForm("/proc", "update_input_diff", "/debugger", "NX-Fit", "/project", m_dir);
            merge.Opacity = 0;
            merge.Show();
            // Pumps messages up to 100 times, stopping early once the merge form has disposed
            // itself.
            for (int i = 0; i < 100 && !merge.IsDisposed; i++)
            {
                Application.DoEvents();
            }

            Assert.True(merge.IsDisposed);
            Assert.Contains("bitName=total", File.ReadAllText(Path.Combine(m_dir, "Main.output")));
        }

        [Fact]
        public void Replace_RenumbersAddressInEveryChosenFlow()
        {
            foreach (string name in new[] { "Main", "Sub" })
            {
                fe.TaskForm task = NewTask(name);
                Drop(task, "ビット出力", 20, 20);
                task.Document.Steps[0].Params[0].Value = "count";
                Tool("toolStripButton_save");
                task.Close();
            }
            // The Replace dialog is answered by a timer, in the same way NewTask answers the task
            // dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                fe.FormReplace dialog = Application.OpenForms.OfType<fe.FormReplace>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                ((ComboBox)dialog.Controls.Find("comboBox_search", true)[0]).SelectedIndex = 0;
                ((ComboBox)dialog.Controls.Find("comboBox_replace", true)[0]).SelectedIndex = 1;
                // The combo selections above choose search entry 0 and replace entry 1; the
                // assertions expect these to turn count into total in both flows.
                dialog.button_replace.PerformClick();
            };
            timer.Start();

            Tool("toolStripButton_replace");

            Assert.Contains("bitName=total", File.ReadAllText(Path.Combine(m_dir, "Main.output")));
            Assert.Contains("bitName=total", File.ReadAllText(Path.Combine(m_dir, "Sub.output")));
        }

        [Fact]
        public void Options_GroupColourAppliesToItsParts()
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Looks only at the direct child controls of each open form, not deeper.
                fe.OptionEnvPartsColorControl options = Application.OpenForms.Cast<Form>()
                    .SelectMany(f => f.Controls.OfType<fe.OptionEnvPartsColorControl>()).FirstOrDefault();
                if (options == null) return;
                // Stops the timer before changing anything, so the options are set only once.
                timer.Stop();
                ((NumericUpDown)options.Controls.Find("numericUpDown_part_color", true)[0]).Value = 40;
                ((Form)options.TopLevelControl).AcceptButton.PerformClick();
            };
            timer.Start();

            Tool("toolStripButton_option");

            // The bit-output part's alpha is 102, which matches 255 × 40 / 100. The absolute-axis
            // part keeps 255, which shows the setting reaches only its own group.
            Assert.Equal(102, EventListener.Instance.GetPartColor((int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_BIT_OUT).A);
            Assert.Equal(255, EventListener.Instance.GetPartColor((int)NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_ABS).A);
        }

        [Fact]
        public void NavigatorSaveAll_WritesShownChoiceAndClearsModified()
        {
            fe.TaskForm task = NewTask("Main");
            // The timer operation part is dropped without its choice ever being touched.
            Drop(task, "タイマ操作", 20, 20);

            m_main.SaveAllPrg();

            // The saved file records the choice shown by default, operation=0, even though it was
            // never changed.
            Assert.Contains("operation=0", File.ReadAllText(Path.Combine(m_dir, "Main.output")));
            Assert.False(task.Modified);
            Receive("ModifiedReq");
            Assert.Equal("ModifiedRes [False]", EventListener.Instance.LastSent);
        }

        [Fact]
        public void Rules_JudgeConnectsTrueThenFalse_DeleteDropsConnections()
        {
            fe.TaskForm task = NewTask("Main");
            // Two end parts sit side by side under the judge: one at x 20, one at x 220.
            Drop(task, "入力ビット判定", 20, 20);
            Drop(task, "エンド", 20, 120);
            Drop(task, "エンド", 220, 120);
            Tool("toolStripButton_connector_mode");
            DragMouse(task, 40, 30, 40, 130);
            // A second drag from the same judge goes to NextF, because NextT is already taken.
            DragMouse(task, 40, 30, 240, 130);

            FlowStep judge = task.Document.Steps[0];
            Assert.Equal(task.Document.Steps[1].StepID, judge.NextT);
            Assert.Equal(task.Document.Steps[2].StepID, judge.NextF);

            Tool("toolStripButton_selection_mode");
            // A zero-length drag selects the right-hand end. Delete then removes it, and the
            // judge's false link becomes -1.
            DragMouse(task, 240, 130, 240, 130);
            feh.EventManager.Instance.TaskKeyDown(task, new KeyEventArgs(Keys.Delete));
            Assert.Equal(-1, judge.NextF);
        }

        [Fact]
        public void Rules_TaskNameMustBeAFileName_DesignNeedsItsHeader()
        {
            fe.TaskConfigForm dialog = new fe.TaskConfigForm();
            // The "/" in "a/b" keeps OK disabled, while "ab" enables it.
            dialog.textBox_task_name.Text = "a/b";
            Assert.False(dialog.buttonOK.Enabled);
            dialog.textBox_task_name.Text = "ab";
            Assert.True(dialog.buttonOK.Enabled);

            // Text that has a taskID and a step but lacks the expected header is rejected with
            // FormatException.
            Assert.Throws<FormatException>(() => FlowDocument.FromDesignText("taskID=1\r\n[step]\r\nstepID=1\r\n"));
        }
    }
}
