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
using NX2K_Project_Navigator.UI;
using NX2KUnitStandIn;
using NX_Fit_Lib.Network;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Controller jobs of the main window through ProjectManager as MainForm drives it (its settings, its 30 ms Step),
    /// answered by the stand-in units on 127.0.0.1.
    /// </summary>
    public class ControllerTests : IDisposable
    {
        private const double CODE = 1234567890;
        private readonly int m_port = FreePort();
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "ctrl_" + Guid.NewGuid().ToString("N"));
        private readonly ProjectManager m_pm = new ProjectManager();
        private UnitSystem m_sys;
        private UnitServer m_srv;
        private readonly List<string> m_messages = new List<string>();
        private readonly System.Windows.Forms.Timer m_answer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<string> m_boxes = new List<string>();
        private int m_connected;
        private int m_disconnected;

        public ControllerTests()
        {
            Directory.CreateDirectory(m_dir);
            // MainForm.StartupProc
            m_pm.CorrespondFirmVer_U = 4932;
            m_pm.CorrespondFirmVer_L = 4928;
            m_pm.CorrespondFirmNo = 5;
            m_pm.Init((t, m) => { }, () => m_connected++, () => m_disconnected++, (s, e) => { }, (s, e) => { });
            m_pm.InitNetConfig();
            UseLoopback(m_pm);
            // a project of two units
            m_pm.NewProject("prj", m_dir, false, "");
            m_pm.m_unitManager.AddUnit();
            m_pm.SaveUnitData();
            // the loader's modal questions ("run the user program?") are answered Yes
            m_answer.Tick += (o, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                if (f == null) { return; }
                m_boxes.Add(f.Text);
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null) { m_boxes.Add((string)text.GetValue(f)); }
                f.DialogResult = DialogResult.Yes;
            };
            m_answer.Start();
        }

        public void Dispose()
        {
            m_answer.Dispose();
            m_pm.EndComm();
            if (m_srv != null) { m_srv.Stop(); }
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The settings NX2K_IP_Config.xml / PC_IP_Config.xml hold: every unit and the PC on the loopback adapter
        /// (the stand-in answers units 3.. with its no-such-unit error).
        /// </summary>
        private void UseLoopback(ProjectManager pm)
        {
            var ip = new NX2KIPConfig[25];
            for (int i = 0; i < ip.Length; i++)
            {
                byte[] adr = new byte[] { 127, 0, 0, 1 };
                ip[i] = new NX2KIPConfig(adr, new byte[] { 255, 0, 0, 0 }, (ushort)m_port) { UnitID = i + 1 };
            }
            pm.NX2K_IP(ip);
            pm.PC_IP = new PCIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }) { NetName = "lo" };
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void StartUnits(int units, double? code = null)
        {
            m_sys = new UnitSystem(units, null, UnitSystem.DefaultFirmVer, code);
            m_srv = new UnitServer(m_sys);
            m_srv.Listen(IPAddress.Loopback, m_port);
        }

        /// <summary>MainForm's StepTimer: pm.Step() every 30 ms until done.</summary>
        private bool Step(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                m_pm.Step();
                if (m_pm.MessageCounter >= 0) { m_messages.AddRange(m_pm.GetMessage()); }
                if (done()) { return true; }
                Application.DoEvents();
                Thread.Sleep(30);
            }
            return false;
        }

        [Fact]
        public void Connect_UnitGone_EndsWithConnectionError()
        {
            Assert.True(m_pm.StartDebug());

            Assert.True(Step(() => m_pm.MoniDebuggerState != MonitorDebugger.STATE.STANDBY, 10000));
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.STANDBY, 200000));
            Assert.Contains(m_messages, m => m.Contains("ユニットに接続できません"));
            Assert.Equal(0, m_connected);
        }

        [Fact]
        public void Connect_ReadsBothUnitsBoards_ThenDisconnect()
        {
            StartUnits(2);
            m_sys.Units[1].BoardTypes.AddRange(new byte[] { 3, 7 });   // unit 2: IO, SCI

            Assert.True(m_pm.StartDebug());

            // another project on the units: monitor mode
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 30000));
            Assert.Equal(1, m_connected);
            Assert.Equal(2, m_pm.UnitInfo_Real.Length);
            Assert.Equal(NX_Fit_Lib.Data.BoardInfo.BOARD_Type.SCI, m_pm.UnitInfo_Real[1].BoardInfo[1].BoardType);
            Assert.Equal(NX_Fit_Lib.Data.BoardInfo.BOARD_Type.NONE, m_pm.UnitInfo_Real[0].BoardInfo[0].BoardType);

            m_pm.EndDebug();
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.STANDBY, 30000));
            Assert.Equal(1, m_disconnected);
        }

        [Fact]
        public void Connect_FirmwareNotSupported_IsRefused()
        {
            StartUnits(2);
            m_sys.Units[0].CorrespondFirmNo = 4;

            Assert.True(m_pm.StartDebug());

            Assert.True(Step(() => m_messages.Any(m => m.Contains("ファームウェアのバージョンが非対応です")), 30000));
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.STANDBY, 30000));
            Assert.Equal(0, m_connected);
        }

        [Fact]
        public void Monitor_IOWindowShowsTheOutputItSet()
        {
            StartUnits(2);
            m_sys.Units[1].BoardTypes.Add(3);   // unit 2: IO in slot 1
            Assert.True(m_pm.StartDebug());
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 30000));

            // DW_MonitorDebugger: the IO window's Load registers the board, its OUT button sends the bit
            m_pm.AddMoniInfo_IO(2, 1);
            m_pm.ManuOpe_IO_BitOut(2, 1, 3, 1);

            ushort inData = 0, outData = 0;
            Assert.True(Step(() => { m_pm.GetMoniInfo_IO(2, 1, ref inData, ref outData); return outData == 4; }, 15000));
        }

        private void Connect(MonitorDebugger.STATE state)
        {
            Assert.True(m_pm.StartDebug());
            Assert.True(Step(() => m_pm.MoniDebuggerState == state, 30000));
        }

        /// <summary>A flow of unit 1 (start, dwell, end) and the code of the last good download.</summary>
        private void WriteFlowAndLastCode()
        {
            File.WriteAllText(Path.Combine(m_pm.PrjPath, "FlowChart", "main.output"),
                "taskID=00000001-0000-0000-0000-000000000001\ntaskKind=0\nstartState=1\nemgState=0\n" +
                "partsNo=0\nstepID=1\ncomment=\nnext_t=2\nnext_f=0\n" +
                "partsNo=114\nstepID=2\nkind=0\nname=\nkind=0\nvalue=100\ncomment=\nnext_t=3\nnext_f=0\n" +
                "partsNo=999\nstepID=3\ncomment=\n");
            // Loader.LoadLastValidationCode: the code of the last good download is sent without asking
            string param = ApplicationInfo.App.Path + "\\Param";
            Directory.CreateDirectory(param);
            File.WriteAllText(param + "\\LastValidationCode.txt", CODE.ToString() + Environment.NewLine);
        }

        [Fact]
        public void Download_BothUnitsWithTheLastCode_ThenUploadBringsTheProjectBack()
        {
            StartUnits(2, CODE);
            WriteFlowAndLastCode();
            // Debug > Connect compiles the changed flow first, then connects (another project on the units: monitor)
            Connect(MonitorDebugger.STATE.MONITOR);

            // Debug > Download, "include upload data" checked, then "run the user program?" Yes
            m_pm.StartDownLoad(true, 0);

            // the flow is unit 1's: its steps go to unit 1, the init data and the task table to both
            Assert.True(Step(() => m_sys.Units.All(u => u.Reflected && u.RunState == 3) && m_sys.Units[0].Flash.ContainsKey(0x1B)
                && m_pm.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER, 60000));
            Assert.Contains("ユーザプログラム実行確認", m_boxes);
            Assert.Equal(Loader.DOWNLOAD_ENDSTATUS.OK, m_pm.DownLoad_EndStatus);
            Assert.All(m_sys.Units, u => Assert.Equal(m_pm.PrjID, u.PrjID));
            Assert.True(m_sys.Units[0].Flash[0x1F].Length > 4);

            // toolbar Upload: the project zip comes back from unit 1 and is opened
            string opened = null;
            m_pm.evh_SaveOpendPrj = () => true;
            m_pm.evh_CloseOpendPrj = f => true;
            m_pm.evh_OpenPrj = (path, save) => opened = path;
            m_pm.StartUpload();
            Assert.True(Step(() => opened != null, 60000));
            Assert.True(File.Exists(opened));
        }

        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>The navigator started with the project as its argument (as EditorHostTests does), connected.</summary>
        private MainForm StartMainForm(out ProjectManager pm)
        {
            m_pm.SaveProject();
            string exe = typeof(MainForm).Assembly.Location;
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(exe), "Param"));
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(exe), "Param", "Option.dat"), "Download_NotAsk=False\r\nNoInquireStartup=True\r\n");
            string[] hostArgs = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(2, new[] { exe, m_pm.ArchivePath });
            MainForm f;
            try { f = new MainForm(); } finally { mono_runtime_set_main_args(hostArgs.Length, hostArgs); }
            f.Show();
            pm = (ProjectManager)typeof(MainForm).GetField("m_projectManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            UseLoopback(pm);
            pm.StartDebug();
            return f;
        }

        [Fact]
        public void GetBoardData_CopiesTheUnitsBoardsIntoTheProject()
        {
            StartUnits(2);
            m_sys.Units[1].BoardTypes.Add(3);   // unit 2: IO in slot 1
            ProjectManager pm;
            MainForm f = StartMainForm(out pm);
            var getBoardData = (ToolStripButton)typeof(MainForm).GetField("tsbGetBoardData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            Assert.True(Step(() => pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR && getBoardData.Enabled, 30000));
            Assert.IsNotType<NX2K_Project_Navigator.BoardInformation.IOBoard>(pm.GetHandleBoard(2, 1));

            // Debug > Get board data, "take the connected units into the project?" Yes
            getBoardData.PerformClick();

            Assert.IsType<NX2K_Project_Navigator.BoardInformation.IOBoard>(pm.GetHandleBoard(2, 1));
            pm.EndDebug();
            Assert.True(Step(() => pm.MoniDebuggerState == MonitorDebugger.STATE.STANDBY, 30000));
            f.Close();
            Assert.True(Step(() => f.IsDisposed, 20000));
        }

        [Fact]
        public void Debug_RunStopStep_DriveTheUnits()
        {
            StartUnits(2, CODE);
            WriteFlowAndLastCode();
            Connect(MonitorDebugger.STATE.MONITOR);
            m_pm.StartDownLoad(true, 0);
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.DEBUGGER && m_sys.Units[0].RunState == 3, 60000));
            Assert.False(m_sys.SysRun);

            // Debug > Run, Stop, Step (MainForm.tsmiDebugRun_Click, tsmiDebugStop_Click, tsmiDebugStepRun_Click)
            m_pm.Debug_Run();
            Assert.True(Step(() => m_sys.SysRun, 10000));
            m_pm.Debug_Stop();
            Assert.True(Step(() => !m_sys.SysRun, 10000));
            m_pm.Debug_OneStep();
            Assert.True(Step(() => m_sys.StepCount == 1, 10000));
        }

        [Fact]
        public void FirmUpdate_BothUnitsReceiveTheFileAndWriteIt()
        {
            StartUnits(2);
            m_srv.Listen(IPAddress.Loopback, 8086);   // FirmSender reaches each unit's address on port 8086
            byte[] firm = Enumerable.Range(0, 600).Select(i => (byte)(i * 7)).ToArray();
            string file = Path.Combine(m_dir, "firm.bin");
            File.WriteAllBytes(file, firm);

            // Tools > Firmware update (MainForm.EventFirmUpdate): the file chosen, the unit count the project's, Start
            ProjectManager pm = m_pm;
            using (var form = new Frm_FirmUpdate(ref pm))
            {
                form.Show();
                form.Controls.OfType<TextBox>().Single().Text = file;
                Button start = form.Controls.OfType<Button>().Single(b => b.Text == "転送開始");
                start.PerformClick();
                Assert.True(Step(() => start.Enabled, 30000));
            }

            // the stand-in keeps whole 256-byte packets, the last one padded with 0xFF
            Assert.All(m_sys.Units, u =>
            {
                Assert.Equal(firm, u.Firmware.Take(600));
                Assert.All(u.Firmware.Skip(600), b => Assert.Equal(0xFF, b));
                Assert.True(u.FirmwareWritten);
            });
        }

        [Fact]
        public void AllDownload_OneDevice_BothUnitsGetTheProject()
        {
            StartUnits(2, CODE);
            WriteFlowAndLastCode();
            m_pm.SaveProject();

            // Tools > All download (MainForm.AllDownloadToolStripMenuItem_Click): one device with its touch panel
            // address, Start; "download to device 1, connect it" is answered OK
            ProjectManager pm = m_pm;
            string prjPath = m_pm.PrjPath;
            using (var form = new FormAllDownload(m_pm.ArchivePath, ref pm))
            {
                form.Show();
                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                grid.Rows.Add(null, "127.0.0.1");
                form.Controls.OfType<Button>().Single(b => b.Text == "開始").PerformClick();
                Label status = form.Controls.OfType<Label>().Last();
                Assert.True(Step(() => status.Text == "一括ダウンロードが完了しました", 90000), status.Text);
                Assert.Equal("OK", grid.Rows[0].Cells[2].Value);
                Assert.Equal("1", grid.Rows[0].Cells[0].Value);
                // connected again from the network selection that the disconnect brings up (all download: monitor),
                // then closed: the window disconnects before it closes
                Assert.True(m_pm.StartDebug());
                Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 30000));
                form.Close();
                Assert.True(Step(() => !form.Visible, 30000));
            }
            // downloaded from the working folder that the editor saves into, which stays the project's
            Assert.Equal(prjPath, m_pm.PrjPath);

            // each unit holds the downloaded project and runs it; the link was dropped after the download
            Assert.All(m_sys.Units, u =>
            {
                Assert.Equal(m_pm.PrjID, u.PrjID);
                Assert.True(u.Reflected && u.Flash.ContainsKey(0x18) && u.RunState == 3);
            });
            Assert.True(m_sys.Units[0].Flash.ContainsKey(0x1B));
            Assert.Equal(MonitorDebugger.STATE.STANDBY, m_pm.MoniDebuggerState);
            // closed, the project is open as usual again: the next connect finds its own project on the units and
            // starts debugging (waiting here for the editor) instead of the all download's monitor mode
            Assert.True(m_pm.StartDebug());
            Assert.False(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 15000));
            Assert.Equal(MonitorDebugger.STATE.START_READY, m_pm.MoniDebuggerState);
        }

        [Fact]
        public void Download_UnitCountMismatch_IsRefused()
        {
            StartUnits(1);
            ProjectManager pm;
            MainForm f = StartMainForm(out pm);
            var download = (ToolStripButton)typeof(MainForm).GetField("tsbDownload", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            Assert.True(Step(() => pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR && download.Enabled, 30000));

            // Debug > Download with two units in the project and one connected
            download.PerformClick();

            Assert.Contains("プロジェクトのユニット数と実際に接続しているユニット数が一致しないためダウンロードできません", m_boxes);
            Step(() => false, 2000);
            Assert.Empty(m_sys.Units[0].Areas);
            pm.EndDebug();
            Assert.True(Step(() => pm.MoniDebuggerState == MonitorDebugger.STATE.STANDBY, 30000));
            f.Close();
            Assert.True(Step(() => f.IsDisposed, 20000));
        }

        [Fact]
        public void SetDate_WritesEveryConnectedUnit()
        {
            StartUnits(2);
            Connect(MonitorDebugger.STATE.MONITOR);

            // Tools > Set date (Frm_SetDate: yyMMddHHmmss)
            Assert.Equal(1, m_pm.StartSetDate(261213161500));
            Assert.True(Step(() => m_pm.StepSetDate == Loader.STEP_SET_DATE.STANDBY, 15000));
            Assert.Equal(1, m_pm.StartGetDate());
            Assert.True(Step(() => m_pm.StepGetDate == Loader.STEP_GET_DATE.STANDBY, 15000));
            Assert.Equal(261213161500, m_pm.Date);
            Assert.All(m_sys.Units, u => Assert.Equal(261213161500, u.Words[(0, 0xFF000016)]));
        }

        [Fact]
        public void UnitGoneWhileConnected_Disconnects()
        {
            StartUnits(2);
            Connect(MonitorDebugger.STATE.MONITOR);

            m_srv.Stop();
            m_srv = null;

            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.STANDBY, 30000));
            Assert.Equal(1, m_disconnected);
        }
    }
}
