using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.UI;
using NX_Fit_Lib.Data;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The flowchart editor hosted in the navigator: opened from the toolbar into DW_FlowChartEditor, its flow saved
    /// through the navigator's SaveAllPrg and compiled by the navigator, a compile error marked on its step
    /// (ErrorStep), and the navigator's exit asking the editor (ModifiedReq, EditorEndReq) before it ends.
    /// </summary>
    public class EditorHostTests : IDisposable
    {
        private const BindingFlags FIELD = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "host_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, FIELD).GetValue(o);
        }

        private static void Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>A project with output bit "lamp", user memory "cnt" and user timer "t1", started as its argument.</summary>
        private MainForm StartWithProject()
        {
            Directory.CreateDirectory(m_dir);
            ProjectManager pm = new ProjectManager();
            pm.NewProject("prj", m_dir, false, "");
            pm.AddBoard("", 1, "IO", 1);
            pm.GetHandleBoard(1, 1).SetProperty("out_bit00Name", "lamp");
            pm.GetHandleUsearMemory().AddUserMemory(new UserMemory { FitAddress = 1, Name = "cnt" });
            UserTimerList timers = pm.GetHandleUserTimer();
            UserTimer timer = new UserTimer { Name = "t1", ID = timers.GetNewID() };
            timers.AddUserTimer(timer.ID, timer);
            pm.SaveProject();

            string exe = typeof(MainForm).Assembly.Location;
            string param = Path.Combine(Path.GetDirectoryName(exe), "Param");
            Directory.CreateDirectory(param);
            File.WriteAllText(Path.Combine(param, "Option.dat"), "Download_NotAsk=False\r\nNoInquireStartup=True\r\n");
            File.Delete(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Param", "project_navigator.conf"));
            string[] hostArgs = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(2, new[] { exe, Path.Combine(m_dir, "prj.nx2k") });
            try
            {
                return new MainForm();
            }
            finally
            {
                mono_runtime_set_main_args(hostArgs.Length, hostArgs);
            }
        }

        private static void Drop(fe.TaskForm task, string part, int x, int y)
        {
            Point screen = task.PointToScreen(new Point(x, y));
            feh.EventManager.Instance.TaskDragDrop(task, new DragEventArgs(new DataObject(DataFormats.Text, part), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private static void Connect(fe.TaskForm task, Core.FlowStep from, Core.FlowStep to)
        {
            feh.EventManager.Instance.TaskMouseDown(task, new MouseEventArgs(MouseButtons.Left, 1, from.X + 10, from.Y + 10, 0));
            feh.EventManager.Instance.TaskMouseMove(task, new MouseEventArgs(MouseButtons.Left, 0, to.X + 10, to.Y + 10, 0));
            feh.EventManager.Instance.TaskMouseUp(task, new MouseEventArgs(MouseButtons.Left, 1, to.X + 10, to.Y + 10, 0));
        }

        /// <summary>A parameter as the grid sets it (kind 0 constant, 1 user memory, 2 name).</summary>
        private static void Set(Core.FlowStep step, string name, int kind, string value)
        {
            Core.FlowParam param = step.Params.Single(p => p.Name == name);
            param.Kind = kind;
            param.Value = value;
        }

        /// <summary>The navigator's Compile button; returns the compiler's result once it is back in STANDBY.</summary>
        private static CompileErrorInfo.COMPILE_ERROR Compile(MainForm f, ProjectManager pm)
        {
            ToolStripButton compile = Field<ToolStripButton>(f, "tsbCompile");
            Pump(() => compile.Enabled, 10);
            compile.PerformClick();
            Assert.Equal(Compiler.STATE.COMPILING, pm.CompilerState);
            Pump(() => pm.CompilerState == Compiler.STATE.STANDBY, 30);
            return pm.CompileErr.CompileError;
        }

        [Fact]
        public void Navigator_HostsEditor_CompilesItsFlow_MarksErrorStep_AndEndsIt()
        {
            // the editor asks its start-up question unless an earlier test stored "don't ask"
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "flowchart_editor", "setting.txt"));
            MainForm f = StartWithProject();
            f.Show();
            Pump(() => false, 1);
            ProjectManager pm = Field<ProjectManager>(f, "m_projectManager");

            // View > Flowchart editor: the editor asks at start-up; New and the task dialog are answered
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open is fe.FormInquireStartup)
                        open.Controls.OfType<Button>().First().PerformClick();
                    else if (open is fe.TaskConfigForm dialog)
                    {
                        dialog.textBox_task_name.Text = "main1";
                        dialog.buttonOK.PerformClick();
                    }
                    else if (open.Modal)
                        open.DialogResult = DialogResult.Yes;   // save the project at exit
                }
            };
            answer.Start();
            Field<ToolStripButton>(f, "tsbFlowChartEditor").PerformClick();
            fe.MainForm editor = Field<fe.MainForm>(f, "frm_FlowChartEditor");
            Pump(() => editor.ActiveMdiChild != null, 10);
            if (editor.ActiveMdiChild == null)
            {
                // the editor asked nothing (its stored setting): its own New
                ToolStrip strip = (ToolStrip)editor.Controls.Find("toolStrip1", true)[0];
                feh.EventManager.Instance.MainToolChanged(strip.Items["toolStripButton_new"], EventArgs.Empty);
                Pump(() => editor.ActiveMdiChild != null, 10);
            }
            answer.Stop();
            Assert.Equal(DockState.Document, Field<DW_FlowChartEditor>(f, "m_Editor").DockState);

            fe.TaskForm task = (fe.TaskForm)editor.ActiveMdiChild;
            string[] parts = { "開始", "ビット出力", "タイマ操作", "ユーザメモリセット", "式の演算", "エンド" };
            for (int i = 0; i < parts.Length; i++)
            {
                Drop(task, parts[i], 20, 20 + 80 * i);
            }
            Core.FlowStep[] steps = task.Document.Steps.ToArray();
            Core.EventListener.Instance.Mode = Core.EventListener.MODE_CONNECTOR;
            for (int i = 0; i + 1 < steps.Length; i++)
            {
                Connect(task, steps[i], steps[i + 1]);
            }
            Core.EventListener.Instance.Mode = Core.EventListener.MODE_SELECT;
            Set(steps[1], "bitName", 2, "lamp");
            Set(steps[1], "outPut", 0, "0");
            Set(steps[2], "timerName", 2, "t1");
            Set(steps[2], "operation", 0, "0");
            Set(steps[4], "umName", 1, "cnt");
            Set(steps[4], "value", 0, "cnt+1");

            // Compile saves the editor's flows (SaveAllPrg) and compiles the .output it wrote
            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.OK, Compile(f, pm));
            Assert.Contains("value=cnt+1", File.ReadAllText(Path.Combine(pm.PrjPath, "FlowChart", "main1.output")));
            Assert.True(File.Exists(Path.Combine(pm.PrjPath, "FlowTaskData", "main1.taskdata")));

            // a wrong expression: the compiler's ErrorStep marks the expression step in the editor
            Set(steps[4], "value", 0, "cnt+*");
            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.CALC_EXP_VAL, Compile(f, pm));
            Pump(() => task.ErrorStepID == steps[4].StepID, 10);
            Assert.Equal(steps[4].StepID, task.ErrorStepID);

            // File > Exit: the navigator asks the editor (ModifiedReq / EditorEndReq), the editor ends first
            answer.Start();
            f.Close();
            Pump(() => f.IsDisposed, 20);
            answer.Stop();
            Assert.True(f.IsDisposed, "navigator did not close");
            Assert.True(editor.IsDisposed, "editor did not close");
            Assert.Equal("EditorEnd", Core.EventListener.Instance.LastSent);
        }
    }
}
