using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.UI;
using NX2KUnitStandIn;
using NX_Fit_Lib.Network;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The monitor/debug windows of DW_MonitorDebugger and the unit state / alarm windows of the main window, through
    /// ProjectManager as MainForm drives it, answered by two stand-in units on 127.0.0.1.
    /// </summary>
    public class DebugWindowTests : IDisposable
    {
        private const double CODE = 1234567890;
        /// <summary>
        /// The task ID used in the flow file and in the editor messages for breakpoints, stop
        /// positions and jumps.
        /// </summary>
        private const string TASK = "00000001-0000-0000-0000-000000000001";
        /// <summary>
        /// Chosen once per test instance; every unit entry in UseLoopback points at this port.
        /// </summary>
        private readonly int m_port = FreePort();
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "dwin_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Not readonly: the alarm test replaces it with the main window's manager, and Step and
        /// Dispose then use that one.
        /// </summary>
        private ProjectManager m_pm = new ProjectManager();
        private UnitSystem m_sys;
        private UnitServer m_srv;
        /// <summary>
        /// Every message ProjectManager hands to the editor callback; it is read and written only
        /// under a lock on itself.
        /// </summary>
        private readonly List<string> m_editor = new List<string>();
        /// <summary>
        /// Ticks arrive only through a running message loop, either the one Step pumps with
        /// Application.DoEvents or the one a modal dialog runs.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_answer = new System.Windows.Forms.Timer { Interval = 50 };

        public DebugWindowTests()
        {
            Directory.CreateDirectory(m_dir);
            // MainForm.StartupProc; the editor's messages are kept
            m_pm.CorrespondFirmVer_U = 4932;
            m_pm.CorrespondFirmVer_L = 4928;
            m_pm.CorrespondFirmNo = 5;
            // Only the editor callback records anything; the other four callbacks do nothing.
            m_pm.Init((t, m) => { lock (m_editor) { m_editor.Add(m); } }, () => { }, () => { }, (s, e) => { }, (s, e) => { });
            m_pm.InitNetConfig();
            UseLoopback(m_pm);
            m_pm.NewProject("prj", m_dir, false, "");
            m_pm.m_unitManager.AddUnit();
            m_pm.SaveUnitData();
            // the loader's "run the user program?" is answered Yes
            m_answer.Tick += (o, e) =>
            {
                // Takes the most recently opened visible modal form; when none is open, the tick
                // does nothing.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                if (f != null) { f.DialogResult = DialogResult.Yes; }
            };
            m_answer.Start();
            // The server listens before any test runs, so StartDebug can connect straight away.
            m_sys = new UnitSystem(2, null, UnitSystem.DefaultFirmVer, CODE);
            m_srv = new UnitServer(m_sys);
            m_srv.Listen(IPAddress.Loopback, m_port);
        }

        public void Dispose()
        {
            m_answer.Dispose();
            m_pm.EndComm();
            // m_srv is always set by the constructor and never cleared in this class.
            m_srv.Stop();
            // An IOException, for example from a file still open, is ignored so cleanup cannot
            // fail the test.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        private void UseLoopback(ProjectManager pm)
        {
            // Every unit ID from 1 to 25 gets the same loopback address and port, so the single
            // server answers for all of them.
            var ip = new NX2KIPConfig[25];
            for (int i = 0; i < ip.Length; i++)
            {
                ip[i] = new NX2KIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }, (ushort)m_port) { UnitID = i + 1 };
            }
            pm.NX2K_IP(ip);
            // The PC side is placed on the loopback adapter as well, so traffic stays on
            // 127.0.0.1.
            pm.PC_IP = new PCIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }) { NetName = "lo" };
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once so the
            // server can bind that port later.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>MainForm's StepTimer: pm.Step() every 30 ms until done.</summary>
        private bool Step(Func<bool> done, int ms)
        {
            // The condition is checked after each pm.Step(), so a change made by that step counts.
            // The method returns false only when the deadline passes first.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                m_pm.Step();
                // Pending messages are read and discarded so they do not pile up.
                if (m_pm.MessageCounter >= 0) { m_pm.GetMessage(); }
                if (done()) { return true; }
                Application.DoEvents();
                Thread.Sleep(30);
            }
            return false;
        }

        /// <summary>A flow of unit 1 (start, dwell, end) downloaded and started: the debugger mode.</summary>
        private void DownloadFlow()
        {
            // A start step, then two dwell steps with value 100, then an end step, linked by
            // next_t as 1→2→3→4.
            File.WriteAllText(Path.Combine(m_pm.PrjPath, "FlowChart", "main.output"),
                "taskID=" + TASK + "\ntaskKind=0\nstartState=1\nemgState=0\n" +
                "partsNo=0\nstepID=1\ncomment=\nnext_t=2\nnext_f=0\n" +
                "partsNo=114\nstepID=2\nkind=0\nname=\nkind=0\nvalue=100\ncomment=\nnext_t=3\nnext_f=0\n" +
                "partsNo=114\nstepID=3\nkind=0\nname=\nkind=0\nvalue=100\ncomment=\nnext_t=4\nnext_f=0\n" +
                "partsNo=999\nstepID=4\ncomment=\n");
            // Written under the application path, where the loader reads the last validation code,
            // so the download needs no code prompt.
            Directory.CreateDirectory(ApplicationInfo.App.Path + "\\Param");
            File.WriteAllText(ApplicationInfo.App.Path + "\\Param\\LastValidationCode.txt", CODE.ToString() + Environment.NewLine);
            Assert.True(m_pm.StartDebug());
            // The units hold another project, so connecting first ends in monitor mode. The
            // download that follows switches to debugger mode.
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 30000));
            m_pm.StartDownLoad(true, 0);
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER && m_sys.Units[0].RunState == 3, 60000));
        }

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// test then fails with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void StringMemoryTimerAndTaskInfoWindows_FollowTheUnit()
        {
            DownloadFlow();
            // the compile's timer table: timer "T1" is unit 1's timer 3
            File.WriteAllText(Path.Combine(m_pm.PrjPath, "UT_INFO.xml"), "<?xml version=\"1.0\"?><ArrayOfUT_INFO>" +
                "<UT_INFO><UTNo>3</UTNo><UTName>T1</UTName><PartsInfo /></UT_INFO></ArrayOfUT_INFO>");
            // ID timer003 matches UTNo 3 in the UT_INFO.xml written above, so the window maps T1
            // to the unit's timer 3.
            m_pm.Unit.GetHandleUserTimer().AddUserTimer("timer003", new UserTimer { Name = "T1" });
            // the windows DW_MonitorDebugger's buttons open (the timer window with the entry kept from its last opening)
            m_pm.MoniList.UT.Add("T1");
            // The window constructors take the manager by ref, so a local copy is passed.
            ProjectManager pm = m_pm;
            var usm = new DW_DBG_UserStringMemory(m_pm.Unit.GetHandleUserStringMemory(), ref pm);
            var ut = new DW_DBG_UserTimer(m_pm.Unit.GetHandleUserTimer(), ref pm);
            var task = new DW_DBG_TaskInfo(ref pm);
            foreach (Form f in new Form[] { usm, ut, task }) { f.Show(); }
            DataGridView usmGrid = Field<DataGridView>(usm, "dgvUSM");
            DataGridView utGrid = Field<DataGridView>(ut, "dgvUT");
            DataGridView taskGrid = Field<DataGridView>(task, "dgvTask");

            // the string memory window's value cell written (its TextBox Leave); the unit's timer runs
            // the string memory entered in the name cell (CellEndEdit registers it), its value cell written (TextBox Leave);
            // the unit's timer runs
            usmGrid.Rows[0].Cells[0].Value = "[0000105]";
            // Setting a cell's Value from code does not raise CellEndEdit, so the registration
            // that the edit would do is called here directly.
            m_pm.AddMoniInfo_USM("[0000105]");
            m_pm.ManuOpe_USM_WriteVal("[0000105]", "hello from unit2");
            // Unit 1's word at the timer base plus 3 is timer 3. The window should show 1500 as
            // the double 1500.0.
            m_sys.Units[0].Words[(0, NX_Fit_Lib.Data.ParamIDAllocateMap.DataIDAllocation["MAIN:ユーザタイマ"] + 3)] = 1500;

            Assert.True(Step(() => "hello from unit2".Equals(usmGrid.Rows[0].Cells[1].Value), 15000));
            // The assertion shows that "[0000105]" lands in the second unit's string slot 5,
            // stored as ASCII with a terminating zero byte.
            Assert.StartsWith("hello from unit2\0", System.Text.Encoding.ASCII.GetString(m_sys.Units[1].Strings[(0, 5)]));
            Assert.True(Step(() => 1500.0.Equals(utGrid.Rows[0].Cells[1].Value), 15000));
            // the task runs (started with the flows); ended on the unit it shows READY
            Assert.True(Step(() => taskGrid.Rows.Count == 1 && "BUSY".Equals(taskGrid.Rows[0].Cells[3].Value), 15000));
            m_sys.EndedTasks.Add(0);
            Assert.True(Step(() => "READY".Equals(taskGrid.Rows[0].Cells[3].Value), 15000));
            foreach (Form f in new Form[] { usm, ut, task }) { f.Close(); }
        }

        [Fact]
        public void MemoryWindows_OpenedAgain_ShowTheEnteredNamesAndTheirValues()
        {
            // No download is needed here, because memory values can be read and written in monitor
            // mode.
            Assert.True(m_pm.StartDebug());
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 30000));
            // Written before any window opens, so the values shown later can only come from
            // reading the units.
            m_pm.ManuOpe_USM_WriteVal("[0000105]", "kept");
            m_pm.ManuOpe_UM_WriteVal("[0000005]", 42.5);
            ProjectManager pm = m_pm;
            // DW_MonitorDebugger's buttons open the windows; the user types an address in the name cell and leaves it
            var usm = new DW_DBG_UserStringMemory(m_pm.Unit.GetHandleUserStringMemory(), ref pm);
            var um = new DW_DBG_UserMemory(m_pm.Unit.GetHandleUserMemory(), ref pm);
            // Only the short numbers are typed; the assertions below show they are stored as
            // "[0000105]" and "[0000005]".
            foreach (var w in new[] { (f: (Form)usm, grid: "dgvUSM", name: "105"), (f: (Form)um, grid: "dgvUM", name: "5") })
            {
                w.f.Show();
                DataGridView g = Field<DataGridView>(w.f, w.grid);
                // Going through CurrentCell, BeginEdit and EndEdit uses the grid's real editing
                // path, so the window's CellEndEdit handler runs.
                g.CurrentCell = g[0, 0];
                g.BeginEdit(false);
                g.EditingControl.Text = w.name;
                g.EndEdit();
                w.f.Close();
            }
            // opened again: the names come back and their values are read from the units
            usm = new DW_DBG_UserStringMemory(m_pm.Unit.GetHandleUserStringMemory(), ref pm);
            um = new DW_DBG_UserMemory(m_pm.Unit.GetHandleUserMemory(), ref pm);
            usm.Show();
            um.Show();
            DataGridView usmGrid = Field<DataGridView>(usm, "dgvUSM"), umGrid = Field<DataGridView>(um, "dgvUM");
            Assert.Equal("[0000105]", usmGrid.Rows[0].Cells[0].Value);
            Assert.Equal("[0000005]", umGrid.Rows[0].Cells[0].Value);
            // The memory window shows its value as the string "42.5", while the timer grid holds a
            // double.
            Assert.True(Step(() => "kept".Equals(usmGrid.Rows[0].Cells[1].Value) && "42.5".Equals(umGrid.Rows[0].Cells[1].Value), 15000));
            usm.Close();
            um.Close();
        }

        // The string memory, memory and timer windows' Export then Import: a comment with a comma comes back whole.
        [Fact]
        public void SettingWindows_ExportThenImport_KeepACommaInTheComment()
        {
            string file = Path.Combine(m_dir, "export.txt");
            // The private export and import methods are invoked with a file path. The same file is
            // overwritten by each window's export.
            Action<object> export = w => w.GetType().GetMethod("SaveExportFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, new object[] { file });
            Action<object> import = w => w.GetType().GetMethod("LoadImportFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, new object[] { file });

            // The lists are built in memory, so this test needs no connection.
            var usmList = new UserStringMemoryList();
            usmList.AddUserStringMemory(new UserStringMemory { UnitID = 1, Address = 5, Name = "MSG", Comment = "a, b" });
            var usm = new DW_UserStringMemory();
            usm.Init(usmList, m_pm.PrjPath);
            export(usm);
            import(usm);
            Assert.Equal("a, b", Field<UserStringMemoryList>(usm, "m_EditUSMList")[5].Comment);

            var umList = new UserMemoryList();
            umList.AddUserMemory(new UserMemory { UnitID = 1, FitAddress = 3, Name = "cnt", Comment = "a, b" });
            var um = new DW_UserMemory();
            um.Init(umList, 1, m_pm.PrjPath);
            export(um);
            import(um);
            Assert.Equal("a, b", Field<UserMemoryList>(um, "m_EditUserMemoryList")[3].Comment);

            var utList = new UserTimerList();
            utList.AddUserTimer("timer003", new UserTimer { ID = "timer003", Name = "T1", Comment = "a, b" });
            var ut = new DW_UserTimer();
            ut.Init(utList, m_pm.PrjPath);
            export(ut);
            import(ut);
            // A single entry after the import shows that the imported timer replaced the exported
            // one rather than being added next to it.
            Assert.Equal("a, b", ((UserTimer)Assert.Single(Field<BindingSource>(ut, "uTBindingSource"))).Comment);
        }

        /// <summary>
        /// The Mono runtime call that sets the process's command-line arguments; it is used to hand
        /// the project archive to MainForm's constructor.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        [Fact]
        public void UnitStateAndAlarmHistory_ShowTheUnitsAlarm_AndResetClearsIt()
        {
            // Saved first so that the archive passed as the argument exists.
            m_pm.SaveProject();
            // the navigator started with the project (as ControllerTests.GetBoardData_CopiesTheUnitsBoardsIntoTheProject)
            string exe = typeof(MainForm).Assembly.Location;
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(exe), "Param"));
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(exe), "Param", "Option.dat"), "Download_NotAsk=False\r\nNoInquireStartup=True\r\n");
            string[] hostArgs = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(2, new[] { exe, m_pm.ArchivePath });
            MainForm f;
            // The host's arguments are restored in finally even when the constructor throws.
            try { f = new MainForm(); } finally { mono_runtime_set_main_args(hostArgs.Length, hostArgs); }
            f.Show();
            // The test's own manager is shut down before Step is switched over to the form's
            // manager.
            m_pm.EndComm();
            m_pm = Field<ProjectManager>(f, "m_projectManager");
            // The form's manager loads its own network settings, so loopback is applied again
            // before it connects.
            UseLoopback(m_pm);
            // unit 1 stopped by a division by zero, its emergency stop input on; unit 2 had a timeout earlier
            UnitSystem.Unit u1 = m_sys.Units[0];
            // The label check below shows that run state 4 is displayed as the ERROR run state.
            u1.RunState = 4;
            // The row check shows its three parameters as "(0x00000001, 0x00000002, 0x00000003)"
            // in column 2, and column 3 holds unit 1.
            u1.Alarms.Add(new UnitSystem.Alarm { Time = 261213150000, Code = 0x10, Param = new[] { 1, 2, 3 } });
            u1.Words[(0, NX_Fit_Lib.Data.ParamIDAllocateMap.DataIDAllocation["MAIN:非常停止状態"])] = 1;
            // Unit 2's alarm carries an earlier time than unit 1's and is expected in the second
            // row, with unit 2 in column 3.
            m_sys.Units[1].Alarms.Add(new UnitSystem.Alarm { Time = 261213140000, Code = 0x40 });
            m_pm.StartDebug();
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 30000));

            // Debug > Unit state; its Alarm history button shows the history of both units
            var state = Field<DW_UnitStateMonitor>(f, "m_DW_UnitStateMonitor");
            var history = Field<DW_AlarmHistory>(f, "m_DW_AlarmHistory");
            state.Show();
            Label stateLabel = Field<Label>(state, "UnitStateLabel"), alarmLabel = Field<Label>(state, "AlarmLabel");
            Assert.True(Step(() => stateLabel.Text == m_pm.GetRunStateString(NX2K_Project_Navigator.Const.NX2kConst.NX2K_RUN_STATE.ERROR)
                && alarmLabel.Text == "非常停止状態", 15000));
            Field<Button>(state, "btn_AlarmHistory").PerformClick();
            DataGridView rows = Field<DataGridView>(history, "AlarmDataGridView");
            Assert.True(Step(() => rows.Rows.Count == 2, 15000));
            Assert.Equal(1, rows.Rows[0].Cells[3].Value);
            Assert.Contains("(0x00000001, 0x00000002, 0x00000003)", (string)rows.Rows[0].Cells[2].Value);
            Assert.Equal(2, rows.Rows[1].Cells[3].Value);
            // a unit without alarms answers the bare header: the other unit's alarm is still listed
            m_sys.Units[1].Alarms.Clear();
            Field<Button>(history, "UpdateButton").PerformClick();
            Assert.True(Step(() => rows.Rows.Count == 1, 15000));

            // Reset: the emergency stop is cleared and the unit in error is reset
            Field<Button>(state, "btn_AlmReset").PerformClick();
            Assert.True(Step(() => u1.RunState == 1 && alarmLabel.Text == "正常", 15000));
            // The reset removes the emergency stop word entirely; it is not merely set to zero.
            Assert.False(u1.Words.ContainsKey((0, NX_Fit_Lib.Data.ParamIDAllocateMap.DataIDAllocation["MAIN:非常停止状態"])));
            m_pm.EndDebug();
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.STANDBY, 30000));
            f.Close();
            // Closing is finished through the message loop, so the wait goes through Step, which
            // pumps it.
            Assert.True(Step(() => f.IsDisposed, 20000));
        }

        [Fact]
        public void BreakPoint_StopsTheTaskThere_AndTheJumpMovesIt()
        {
            DownloadFlow();
            // the editor sets a breakpoint on step 3, then Debug > Run
            m_pm.WndProc_WM_COPYDATA("B [" + TASK + "][3]");
            Assert.True(Step(() => m_sys.Units[0].BreakPoints.Count == 1, 10000));
            // Cleared so that only messages sent after Run are checked.
            lock (m_editor) { m_editor.Clear(); }
            m_pm.Debug_Run();

            // the unit stops the task at step 3; the editor is told where and why (the "B" of the stop factor)
            Assert.True(Step(() => { lock (m_editor) { return m_editor.Contains("B [" + TASK + "]"); } }, 15000));
            // The stop position message carries the task ID twice, followed by the step number.
            Assert.Contains("StopStep [" + TASK + "] [" + TASK + "] [3]", m_editor);
            Assert.False(m_sys.SysRun);
            Assert.Equal(3, m_sys.Units[0].TaskStep[0]);

            // the editor's "set next statement": from step 3 back to step 2
            lock (m_editor) { m_editor.Clear(); }
            // Format: the task ID twice, then the step the task stops at and the step it should
            // move to.
            m_pm.WndProc_WM_COPYDATA("Jump [" + TASK + "] [" + TASK + "] [3] [2]");
            Assert.True(Step(() => { lock (m_editor) { return m_editor.Contains("StopStep [" + TASK + "] [" + TASK + "] [2]"); } }, 15000));
            Assert.Equal(2, m_sys.Units[0].TaskStep[0]);
        }
    }
}
