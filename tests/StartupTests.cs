using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NX2K_Project_Navigator.UI;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using FormInquireStartup = fe.FormInquireStartup;

namespace Tests
{
    /// <summary>
    /// The navigator's start-up as Program.Main runs it: MainForm with its dock windows, the start-up question
    /// (FormInquireStartup) and the dock layout written at exit and restored at the next start.
    /// </summary>
    public class StartupTests
    {
        private const BindingFlags FIELD = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static string ParamDir
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Param"); }
        }

        /// <summary>The dock layout file: ProjectManager.ExePath is the folder of the entry assembly.</summary>
        private static string LayoutFile
        {
            get { return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Param", "project_navigator.conf"); }
        }

        /// <summary>Option.dat as the program reads it; no saved dock layout.</summary>
        private static void PrepareStart(bool askAtStartup)
        {
            Directory.CreateDirectory(ParamDir);
            File.WriteAllText(Path.Combine(ParamDir, "Option.dat"), "Download_NotAsk=False\r\nNoInquireStartup=" + !askAtStartup + "\r\n");
            File.Delete(LayoutFile);
        }

        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// MainForm reads Environment.GetCommandLineArgs() (args[1] = project to open); the test host's own
        /// arguments are replaced for the duration by the bare program name, as when it is started without one.
        /// </summary>
        private static MainForm StartWithoutArguments()
        {
            string[] hostArgs = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(1, new[] { typeof(MainForm).Assembly.Location });
            try
            {
                return new MainForm();
            }
            finally
            {
                mono_runtime_set_main_args(hostArgs.Length, hostArgs);
            }
        }

        private static T Field<T>(MainForm f, string name)
        {
            return (T)typeof(MainForm).GetField(name, FIELD).GetValue(f);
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

        /// <summary>File > Exit: the close runs through ClosingProc and the finish timer until the form is gone.</summary>
        private static void CloseAndWait(MainForm f)
        {
            f.Close();
            Pump(() => f.IsDisposed, 20);
            Assert.True(f.IsDisposed, "MainForm did not close");
        }

        [Fact]
        public void MainForm_OpensWithItsDockWindows()
        {
            PrepareStart(false);
            MainForm f = StartWithoutArguments();
            f.Show();
            Pump(() => false, 1);

            DockPanel dock = Field<DockPanel>(f, "dockPanel");
            Dictionary<Type, DockState> states = dock.Contents.ToDictionary(c => c.GetType(), c => c.DockHandler.DockState);
            Assert.Equal(DockState.DockLeft, states[typeof(DW_InitSetting)]);
            Assert.Equal(DockState.DockLeft, states[typeof(DW_MonitorDebugger)]);
            Assert.Equal(DockState.DockRight, states[typeof(DW_Navigating)]);
            Assert.Equal(DockState.DockBottom, states[typeof(DW_Console)]);
            Assert.Contains(typeof(DW_UnitStateMonitor), states.Keys);
            Assert.Contains(typeof(DW_AlarmHistory), states.Keys);
            Assert.True(Field<DW_Navigating>(f, "m_Navigating").Visible);
            CloseAndWait(f);
        }

        /// <summary>
        /// The start-up question is answered by pressing its buttons (or closing it); New opens the new-project
        /// dialog, Open the file dialog, "no project" leaves the empty main window, closing it ends the program.
        /// The "do not ask again" box is written to Option.dat at exit.
        /// </summary>
        [Theory]
        [InlineData(FormInquireStartup.BUTTON_STATE.NEW, "Frm_WizedNewProject")]
        [InlineData(FormInquireStartup.BUTTON_STATE.OPEN, "CommonDialog")]
        [InlineData(FormInquireStartup.BUTTON_STATE.NOOPEN, null)]
        [InlineData(FormInquireStartup.BUTTON_STATE.NONE, null)]
        public void StartupQuestion_ChoiceLeadsToItsDialog(FormInquireStartup.BUTTON_STATE choice, string dialogType)
        {
            PrepareStart(true);
            bool asked = false;
            List<string> dialogs = new List<string>();
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
            answer.Interval = 100;
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open is FormInquireStartup)
                    {
                        asked = true;
                        open.Controls.OfType<CheckBox>().Single().Checked = true;
                        if (choice == FormInquireStartup.BUTTON_STATE.NONE)
                            open.Close();
                        else
                            open.Controls.OfType<Button>().ElementAt((int)choice - 1).PerformClick();
                    }
                    else if (open.Modal)
                    {
                        // The dialog the choice opened: noted, then cancelled.
                        dialogs.Add(open.GetType().FullName);
                        open.Close();
                    }
                }
            };
            answer.Start();
            MainForm f = StartWithoutArguments();
            answer.Stop();
            Assert.True(asked);
            if (dialogType == null)
                Assert.Empty(dialogs);
            else
                Assert.Contains(dialogs, d => d.Contains(dialogType));

            if (choice == FormInquireStartup.BUTTON_STATE.NONE)
            {
                // As Program.Main runs it: the message loop ends as soon as the window has loaded.
                Application.Run(f);
                Assert.True(f.IsDisposed, "closing the question must end the program");
                return;
            }
            f.Show();
            CloseAndWait(f);
            Assert.Contains("NoInquireStartup=True", File.ReadAllText(Path.Combine(ParamDir, "Option.dat")));
        }

        [Fact]
        public void DockLayout_WrittenAtExit_RestoredAtNextStart()
        {
            PrepareStart(false);
            MainForm first = StartWithoutArguments();
            first.Show();
            Pump(() => false, 1);
            DW_Navigating nav = Field<DW_Navigating>(first, "m_Navigating");
            nav.DockState = DockState.DockBottom;
            CloseAndWait(first);
            Assert.True(File.Exists(LayoutFile));

            MainForm second = StartWithoutArguments();
            second.Show();
            Pump(() => false, 1);
            Assert.Equal(DockState.DockBottom, Field<DW_Navigating>(second, "m_Navigating").DockState);
            Assert.Equal(DockState.DockLeft, Field<DW_InitSetting>(second, "m_InitSetting").DockState);
            CloseAndWait(second);
        }
    }
}
