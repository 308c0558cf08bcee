/*
 * Exercises the main window's service tools against a UnitServer that answers on the loopback
 * adapter for every unit ID. The constructor builds a ProjectManager the way MainForm's start-up
 * does, points all its unit addresses at that server, and creates and saves a one-unit project in
 * a temporary folder. Tests drive it by calling a ProjectManager method, then polling with Step
 * until the server-side unit or the manager's state shows the result. Step also pumps the WinForms
 * message loop, so timers that answer or close modal dialogs can fire while a test waits.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.Const;
using NX2K_Project_Navigator.UI;
using NX2KUnitStandIn;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Network;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Service tools of the main window (Debug > System reset, Ether timeout, Set MAC) through ProjectManager
    /// as MainForm calls them, answered by two stand-in units on 127.0.0.1.
    /// </summary>
    public class ServiceToolTests : IDisposable
    {
        /// <summary>
        /// Port taken from a listener bound to port 0 and then released, so the UnitServer and all
        /// 25 unit addresses share one free port.
        /// </summary>
        private readonly int m_port;
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "svc_" + Guid.NewGuid().ToString("N"));
        private readonly ProjectManager m_pm = new ProjectManager();
        /// <summary>
        /// Two units, matching the reset test, which checks Units[0] and Units[1].
        /// </summary>
        private readonly UnitSystem m_sys = new UnitSystem(2, null, UnitSystem.DefaultFirmVer, null);
        private readonly UnitServer m_srv;

        public ServiceToolTests()
        {
            // Binding to port 0 makes the OS choose an unused port, which is read back before the
            // listener is stopped.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            m_port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            m_srv = new UnitServer(m_sys);
            m_srv.Listen(IPAddress.Loopback, m_port);

            Directory.CreateDirectory(m_dir);
            // MainForm.StartupProc with the settings on the loopback adapter
            m_pm.CorrespondFirmVer_U = 4932;
            m_pm.CorrespondFirmVer_L = 4928;
            m_pm.CorrespondFirmNo = 5;
            m_pm.Init((t, m) => { }, () => { }, () => { }, (s, e) => { }, (s, e) => { });
            // UseLoopback runs after InitNetConfig so the loopback addresses replace the network
            // settings InitNetConfig set.
            m_pm.InitNetConfig();
            UseLoopback(m_pm);
            m_pm.NewProject("prj", m_dir, false, "");
            m_pm.m_unitManager.AddUnit();
            m_pm.SaveUnitData();
        }

        private void UseLoopback(ProjectManager pm)
        {
            var ip = new NX2KIPConfig[25];
            for (int i = 0; i < ip.Length; i++)
            {
                ip[i] = new NX2KIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }, (ushort)m_port) { UnitID = i + 1 };
            }
            pm.NX2K_IP(ip);
            pm.PC_IP = new PCIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }) { NetName = "lo" };
        }

        public void Dispose()
        {
            m_pm.EndComm();
            m_srv.Stop();
            // An IOException from a still-open file is ignored so cleanup cannot fail the test.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>MainForm's StepTimer: pm.Step() every 30 ms until done.</summary>
        private bool Step(Func<bool> done, int ms)
        {
            // Returns true as soon as done() holds after a step, or false once ms have passed,
            // which fails the caller's Assert.True.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                m_pm.Step();
                // Reads one queued message whenever MessageCounter is non-negative, as the
                // window's timer would.
                if (m_pm.MessageCounter >= 0) { m_pm.GetMessage(); }
                if (done()) { return true; }
                // DoEvents lets WinForms timers, such as the tests' dialog-answering timers, run
                // between steps.
                Application.DoEvents();
                Thread.Sleep(30);
            }
            return false;
        }

        private void Connect()
        {
            Assert.True(m_pm.StartDebug());
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 30000));
        }

        [Fact]
        public void SysReset_ResetsBothUnits_AndRunSendsTheBreakpointsAgain()
        {
            // a downloaded flow of unit 1 (as ControllerTests' download), "run the user program?" answered Yes
            const double CODE = 1234567890;
            // Every unit gets the same code that is written to LastValidationCode.txt below, so
            // the two values match.
            foreach (UnitSystem.Unit u in m_sys.Units) { u.ValidationCode = CODE; }
            // A three-step flow: step 1 leads to step 2 (partsNo 114, value 100), which leads to
            // step 3 (partsNo 999). Its taskID is the one the breakpoint message below names.
            File.WriteAllText(Path.Combine(m_pm.PrjPath, "FlowChart", "main.output"),
                "taskID=00000001-0000-0000-0000-000000000001\ntaskKind=0\nstartState=1\nemgState=0\n" +
                "partsNo=0\nstepID=1\ncomment=\nnext_t=2\nnext_f=0\n" +
                "partsNo=114\nstepID=2\nkind=0\nname=\nkind=0\nvalue=100\ncomment=\nnext_t=3\nnext_f=0\n" +
                "partsNo=999\nstepID=3\ncomment=\n");
            Directory.CreateDirectory(ApplicationInfo.App.Path + "\\Param");
            File.WriteAllText(ApplicationInfo.App.Path + "\\Param\\LastValidationCode.txt", CODE.ToString() + Environment.NewLine);
            var yes = new System.Windows.Forms.Timer { Interval = 50 };
            // Every 50 ms, answers Yes on the topmost visible modal form. It keeps running through
            // Connect and the download because Step pumps events.
            yes.Tick += (o, e) => { Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal); if (f != null) { f.DialogResult = DialogResult.Yes; } };
            yes.Start();
            Connect();
            m_pm.StartDownLoad(true, 0);
            // The download has finished once the monitor is in DEBUGGER state and unit 1 reports
            // RunState 3.
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER && m_sys.Units[0].RunState == 3, 60000));
            yes.Dispose();
            // the editor sets a breakpoint on step 2
            m_pm.WndProc_WM_COPYDATA("B [00000001-0000-0000-0000-000000000001][2]");
            Assert.True(Step(() => m_sys.Units[0].BreakPoints.Count == 1, 10000));

            // Debug > System reset (MainForm.tsmiSysReset_Click)
            m_pm.ManuOpe_SysReset();

            // The reset is seen on the server first: both units return to RunState 1.
            Assert.True(Step(() => m_sys.Units[0].RunState == 1 && m_sys.Units[1].RunState == 1, 15000));
            // the unit state poll brings the reset state to the main window
            Assert.True(Step(() => m_pm.NX2kRunState[0] == NX2kConst.NX2K_RUN_STATE.DL_WAIT, 15000));
            // Debug > Run starts the flows again; the breakpoints lost by the reset are sent again
            m_pm.Debug_Run();
            Assert.True(Step(() => m_sys.Units[0].BreakPoints.Count == 1, 15000));
        }

        [Fact]
        public void EtherTimeout_SetOnTheUnit_AndReadBack()
        {
            Connect();
            // Data ID of the Ether timeout flag, used below as the key into unit 1's Words.
            double no = ParamIDAllocateMap.DataIDAllocation["MAIN:Etherタイムアウト有効"];

            // MainForm.EtherTimeoutEnableToolStripMenuItem_Click; the menu's check follows Nx2kEtherTimeoutEnable
            m_pm.SetEtherTimeoutEnable(!m_pm.Nx2kEtherTimeoutEnable);

            Assert.True(Step(() => m_pm.Nx2kEtherTimeoutEnable, 15000));
            Assert.Equal(1, m_sys.Units[0].Words[(0, no)]);
        }

        [Fact]
        public void SetMAC_WritesUnit1_RefusesASecondSetMeanwhile_AndGetReadsItBack()
        {
            // Tools > Set MAC (Frm_SetMAC: 00-0F-C4-12-34-56 packed as a 48-bit integer)
            Assert.Equal(1, m_pm.StartSetMAC(1, 0x000FC4123456L));
            // a second Set while the first one runs is refused (Frm_SetMAC shows Error)
            Assert.Equal(0, m_pm.StartSetMAC(1, 0x000FC4000000L));
            // The set has finished once StepSetVar is back in STANDBY. Only then is the get
            // started.
            Assert.True(Step(() => m_pm.StepSetVar == Loader.STEP_SET_VAR.STANDBY, 15000));
            Assert.Equal(1, m_pm.StartGetMAC(1));
            Assert.True(Step(() => m_pm.StepGetMAC == Loader.STEP_GET_VAR.STANDBY, 15000));

            // Reinterprets GetVer's eight bytes as an Int64 and compares them with the packed MAC
            // 0x000FC4123456.
            Assert.Equal(0x000FC4123456L, BitConverter.ToInt64(BitConverter.GetBytes(m_pm.GetVer), 0));
        }

        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        [Fact]
        public void WriteValidationCode_ClosingTheDialogDisconnects()
        {
            // the navigator started with the project as its argument, connected (as ControllerTests does)
            m_pm.SaveProject();
            string exe = typeof(MainForm).Assembly.Location;
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(exe), "Param"));
            // Option.dat with NoInquireStartup=True so constructing MainForm does not stop on the
            // start-up question.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(exe), "Param", "Option.dat"), "Download_NotAsk=False\r\nNoInquireStartup=True\r\n");
            string[] hostArgs = Environment.GetCommandLineArgs();
            // While the constructor runs, the runtime's argument list is replaced by the program
            // path and the saved archive, so MainForm opens the project. The finally block
            // restores the host's own arguments.
            mono_runtime_set_main_args(2, new[] { exe, m_pm.ArchivePath });
            MainForm f;
            try { f = new MainForm(); } finally { mono_runtime_set_main_args(hostArgs.Length, hostArgs); }
            f.Show();
            // The form's own private ProjectManager is read by reflection so UseLoopback can
            // redirect it. The waits below check this pm, not m_pm.
            ProjectManager pm = (ProjectManager)typeof(MainForm).GetField("m_projectManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            UseLoopback(pm);
            pm.StartDebug();
            var menu = (ToolStripMenuItem)typeof(MainForm).GetField("WriteValidationCodeToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            Assert.True(Step(() => pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR && menu.Enabled, 30000));
            RichTextBox console = ((DW_Console)typeof(MainForm).GetField("m_Console", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).richTextBoxConsole;
            // The disconnect line must be absent before the dialog, so that finding it later
            // proves the dialog caused it.
            Assert.DoesNotContain("NX2000と切断しました", console.Text);

            // Tools > Write validation code, then the dialog closed without writing
            var close = new System.Windows.Forms.Timer { Interval = 100 };
            // ToList copies the open dialogs first, because closing a form changes
            // Application.OpenForms during the loop.
            close.Tick += (o, e) => { foreach (Form d in Application.OpenForms.OfType<Frm_WriteValidationCode>().ToList()) { d.Close(); } };
            // Started before the click, so it can close the dialog that the click opens.
            close.Start();
            menu.PerformClick();
            close.Dispose();

            // DisConnectWithNX2K reports the cut on the console (the monitor's next request connects again)
            Assert.True(Step(() => console.Text.Contains("NX2000と切断しました"), 10000));
            pm.EndDebug();
            // Ends the debug session and waits for STANDBY before closing the form, then waits
            // until the form is disposed.
            Assert.True(Step(() => pm.MoniDebuggerState == MonitorDebugger.STATE.STANDBY, 30000));
            f.Close();
            Assert.True(Step(() => f.IsDisposed, 20000));
        }
    }
}
