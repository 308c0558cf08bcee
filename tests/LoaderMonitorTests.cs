using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.FileIO;
using NX2K_Project_Navigator.Network;
using NX2KUnitStandIn;
using NX_Fit_Lib.Network;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The loader's and the monitor/debugger's requests, sent the way ProjectManager drives them (Loader.Step /
    /// MonitorDebugger's step thread over FitCommunicatior), answered over TCP by the stand-in unit.
    /// </summary>
    public class LoaderMonitorTests : IDisposable
    {
        private const double CODE = 1234567890;

        private readonly int m_port = FreePort();
        private readonly FitCommunicatior[] m_comm = new FitCommunicatior[25];
        private readonly Loader m_loader = new Loader();
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "coreb_" + Guid.NewGuid().ToString("N"));
        private UnitSystem m_sys;
        private UnitServer m_srv;
        private TcpListener m_silent;

        public LoaderMonitorTests()
        {
            // As ProjectManager builds them, but pointed at the stand-in on 127.0.0.1.
            for (int i = 0; i < m_comm.Length; i++)
            {
                m_comm[i] = new FitCommunicatior(i + 1);
                m_comm[i].NX2KIP = new NX2KIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 255, 255, 0 }, (ushort)m_port);
            }
            FitCommunicatior[] comm = m_comm;
            m_loader.Init(ref comm);
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            foreach (FitCommunicatior c in m_comm) { c.EndComm(); }
            if (m_srv != null) { m_srv.Stop(); }
            if (m_silent != null) { m_silent.Stop(); }
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void StartUnits(int units, double? code)
        {
            m_sys = new UnitSystem(units, null, UnitSystem.DefaultFirmVer, code);
            m_srv = new UnitServer(m_sys);
            m_srv.Listen(IPAddress.Loopback, m_port);
        }

        /// <summary>ProjectManager.Step calls Loader.Step every 100 ms; this does the same until done.</summary>
        private bool StepLoader(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                m_loader.Step();
                if (done()) { return true; }
                Thread.Sleep(20);
            }
            return false;
        }

        private static bool WaitFor(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (done()) { return true; }
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Tools > Write validation code (ProjectManager.StartWriteValidationCode).</summary>
        private void WriteValidationCode(double code)
        {
            bool? ok = null;
            m_loader.StartSetVar(1, Loader.VAR_KIND.VALIDATION, code, (u, r) => ok = r);
            Assert.True(StepLoader(() => ok.HasValue, 15000));
            Assert.True(ok.Value);
        }

        /// <summary>A project folder holding the initial data that ProjectManager writes for a new project (one unit).</summary>
        private uint[] MakeProject(string code)
        {
            uint[] prjID = { 20261213, 150000 };
            var um = new UnitManager();
            var writer = new InitBinaryWriter();
            writer.SetInitBinData(prjID, ref um);
            writer.WriteInitData(m_dir);
            Directory.CreateDirectory(Path.Combine(m_dir, "FlowTaskData"));

            WriteLastCode(code);

            m_loader.PrjID = prjID;
            m_loader.PrjPath = m_dir;
            return prjID;
        }

        /// <summary>A new project (ProjectManager.NewProject) with one flow (start → dwell → end), compiled.</summary>
        private void CompileProject(string code, int units = 1)
        {
            var pm = new ProjectManager();
            pm.NewProject("prj", m_dir, false, "");
            for (int i = 1; i < units; i++) { pm.m_unitManager.AddUnit(); pm.SaveUnitData(); }
            File.WriteAllText(Path.Combine(m_dir, "prj", "FlowChart", "main.output"),
                "taskID=00000001-0000-0000-0000-000000000001\ntaskKind=0\nstartState=1\nemgState=0\n" +
                "partsNo=0\nstepID=1\ncomment=\nnext_t=2\nnext_f=0\n" +
                "partsNo=114\nstepID=2\nkind=0\nname=\nkind=0\nvalue=100\ncomment=\nnext_t=3\nnext_f=0\n" +
                "partsNo=999\nstepID=3\ncomment=\n");
            pm.StartCompile();
            DateTime limit = DateTime.Now.AddSeconds(30);
            do
            {
                pm.Step();
                Thread.Sleep(20);
            } while (pm.CompilerState != Compiler.STATE.STANDBY && DateTime.Now < limit);
            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.OK, pm.CompileErr.CompileError);
            WriteLastCode(code);
            m_loader.PrjID = pm.PrjID;
            m_loader.PrjPath = Path.Combine(m_dir, "prj");
        }

        /// <summary>The code the loader re-sends without asking (Loader.LoadLastValidationCode).</summary>
        private static void WriteLastCode(string code)
        {
            string param = ApplicationInfo.App.Path + "\\Param";
            Directory.CreateDirectory(param);
            File.WriteAllText(param + "\\LastValidationCode.txt", code + Environment.NewLine);
        }

        [Fact]
        public void ConnectCheck_ReadsTheUnitsKeyword()
        {
            StartUnits(1, null);
            bool? ok = null;

            // ProjectManager.StartGetTestConnectKeyword → Loader.StartGetVar(TEST_CONNECT_KEYWORD)
            m_loader.StartGetVar(1, Loader.VAR_KIND.TEST_CONNECT_KEYWORD, (u, r) => ok = r);

            Assert.True(StepLoader(() => ok.HasValue, 15000));
            Assert.True(ok.Value);
            // ProjectManager.TestConnectKeyword reads the raw bits of the value
            Assert.Equal(Const.TEST_CONNECT_KEYWORD_VALUE, BitConverter.ToUInt64(BitConverter.GetBytes(m_loader.GetVar), 0));
        }

        [Fact]
        public void Download_WithWrittenCode_SendsTheCompiledProjectAndStartsIt()
        {
            StartUnits(1, null);
            WriteValidationCode(CODE);
            CompileProject(CODE.ToString());
            byte[][] initData = null;
            InitBinaryReader.ReadFileInitBinData(m_loader.PrjPath);
            InitBinaryReader.GetFileInitBinData(ref initData);
            byte[] taskInfo = null;
            TaskBinaryReader.ReadTaskFileBinData(m_loader.PrjPath);
            TaskBinaryReader.GetFileTaskInfo(ref taskInfo);
            // the all-units download runs the flows without asking (ProjectManager sets it for Tools > all download)
            m_loader.AllDownloadFlag = true;

            m_loader.StartDownLoad(1, false, 0, false);

            Assert.True(StepLoader(() => m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.STANDBY, 60000));
            Assert.Equal(Loader.DOWNLOAD_ENDSTATUS.OK, m_loader.DownLoad_EndStatus);
            // validation, project/task IDs, init, reset, state, init data, task info, address list, flow data,
            // flash, reflection, flow start
            UnitSystem.Unit unit = m_sys.Units[0];
            Assert.Equal(initData[0], unit.Flash[0x18]);
            Assert.Equal(taskInfo, unit.Flash[0x19]);
            Assert.True(unit.Flash[0x1B].Length > 0);
            Assert.True(unit.Reflected);
            Assert.Equal(3, unit.RunState);
        }

        [Fact]
        public void Download_WithWrongCode_IsRefusedAndAsksAgain()
        {
            StartUnits(1, null);
            WriteValidationCode(CODE);
            MakeProject("1111111111");

            m_loader.StartDownLoad(1, false, 0, false);

            // The unit answers 0 for 認証: the loader goes back to ask for a code (the next step would open the dialog).
            bool checkedCode = false;
            Assert.True(StepLoader(() =>
            {
                checkedCode |= m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.WAIT_CHECK_VALIDATION;
                return checkedCode && m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.SEND_VALIDATION_CODE;
            }, 30000));
            m_loader.StopDownLoad();
            Assert.Empty(m_sys.Units[0].Flash);
        }

        [Fact]
        public void Upload_ReadsTheProjectZipHeldByTheUnit()
        {
            StartUnits(1, null);
            // A unit holding an upload area as a download with upload data leaves it: [size u32 BE][zip]
            string src = Path.Combine(m_dir, "src");
            Directory.CreateDirectory(src);
            File.WriteAllText(Path.Combine(src, "Sample.nx2kprj"), "20261213.150000");
            string zipPath = Path.Combine(m_dir, "up.zip");
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddFile(Path.Combine(src, "Sample.nx2kprj"), "");
                zip.Save(zipPath);
            }
            byte[] zipBytes = File.ReadAllBytes(zipPath);
            byte[] size = BitConverter.GetBytes(zipBytes.Length).Reverse().ToArray();
            m_sys.Units[0].Areas[0x1F] = size.Concat(zipBytes).ToArray();

            string opened = null;
            m_loader.evh_SaveOpendPrj = () => true;
            m_loader.evh_CloseOpendPrj = flag => true;
            m_loader.evh_OpenPrj = (path, save) => opened = path;

            m_loader.StartUpload(1);

            Assert.True(StepLoader(() => opened != null, 60000));
            // read size, read data, unzip, re-pack as the project file the program opens
            using (var prj = Ionic.Zip.ZipFile.Read(opened))
            {
                Assert.Contains(prj.Entries, e => e.FileName.EndsWith("Sample.nx2kprj"));
            }
        }

        [Fact]
        public void Monitor_ReadsUserMemoryWrittenByManualOperation()
        {
            StartUnits(1, null);
            var md = new MonitorDebugger((target, msg) => { }, () => { });
            FitCommunicatior[] comm = m_comm;
            md.Init(ref comm);
            md.CorrespondFirmNo = 5;
            md.PrjPath = m_dir;
            md.ProjectID = new uint[] { 1, 1 };

            // ProjectManager.StartDebug → UserProgramManager → MonitorDebugger.StartDebug: ping, unit search (keyword),
            // unit info/firmware, board info; another project on the unit gives monitor mode.
            Assert.Equal(1, md.StartDebug());
            Assert.True(WaitFor(() => md.State == MonitorDebugger.STATE.MONITOR, 30000));

            md.ManuOpe_UM_WriteVal(1, 5, 42.5);
            md.AddMoniInfo_UM(1, 5);

            Assert.True(WaitFor(() =>
            {
                MonitorDebugger.MONITOR_DATA data = md.MonitorData;
                return data.UM.Count == 1 && data.UM[0].Val.Count == 1 && data.UM[0].Val[0] == 42.5;
            }, 15000));
            md.StartFinDebug();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Download_ToAUnitThatIsNotThere_EndsWithErrorReply(bool unit1HoldsProject)
        {
            StartUnits(1, null);
            WriteValidationCode(CODE);
            // unit 1 already holds this project, so the loader goes on to ask unit 2; with another project on
            // unit 1 the download goes on and unit 2's error comes with the data sent to it
            uint[] prjID = MakeProject(CODE.ToString());
            if (unit1HoldsProject) { m_sys.Units[0].PrjID = prjID; }

            // two units in the project, one behind the address: unit 2's reply carries an error code
            m_loader.StartDownLoad(2, false, 0, false);

            Assert.True(StepLoader(() => m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.STANDBY, 60000));
            Assert.Equal(Loader.DOWNLOAD_ENDSTATUS.ERROR, m_loader.DownLoad_EndStatus);
        }

        [Fact]
        public void Download_SecondUnitWithoutTheFlows_IsSentThem()
        {
            StartUnits(2, null);
            WriteValidationCode(CODE);
            CompileProject(CODE.ToString(), 2);
            byte[] taskInfo = null;
            TaskBinaryReader.ReadTaskFileBinData(m_loader.PrjPath);
            TaskBinaryReader.GetFileTaskInfo(ref taskInfo);
            // both units hold this project, unit 1 its flows too, unit 2 none
            foreach (UnitSystem.Unit u in m_sys.Units) { u.PrjID = (uint[])m_loader.PrjID.Clone(); }
            m_sys.Units[0].Areas[0x19] = taskInfo;

            m_loader.StartDownLoad(2, false, 0, false);

            // up to the flash (the run question after it is a dialog)
            Assert.True(StepLoader(() => m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.WRITE_FLASH ||
                m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.STANDBY, 60000));
            m_loader.StopDownLoad();
            byte[] sent;
            Assert.True(m_sys.Units[1].Areas.TryGetValue(0x19, out sent));
            Assert.Equal(taskInfo, sent);
        }

        [Fact]
        public void Download_UnitNotReadyAfterReset_EndsWithTimeout()
        {
            StartUnits(1, null);
            WriteValidationCode(CODE);
            MakeProject(CODE.ToString());

            m_loader.StartDownLoad(1, false, 0, false);

            // the unit answers at once but stays running (ユニットマネージャ状態 3) after the reset: 20 s, then time-out
            Assert.True(StepLoader(() =>
            {
                m_sys.Units[0].RunState = 3;
                return m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.STANDBY;
            }, 45000));
            Assert.Equal(Loader.DOWNLOAD_ENDSTATUS.TIME_OUT, m_loader.DownLoad_EndStatus);
        }

        [Fact]
        public void Upload_OpenProjectNotClosed_EndsStopped()
        {
            m_loader.evh_SaveOpendPrj = () => true;
            m_loader.evh_CloseOpendPrj = flag => false;

            m_loader.StartUpload(1);
            m_loader.Step();

            Assert.Equal(Loader.STEP_UP_LOAD.STANDBY, m_loader.UpLoadStep);
            Assert.Equal(Loader.UPLOAD_ENDSTATUS.STOP, m_loader.UpLoad_EndStatus);
        }

        [Fact]
        public void Download_UnitNotAnswering_EndsWithTimeout()
        {
            // accepts the connection, never replies
            m_silent = new TcpListener(IPAddress.Loopback, m_port);
            m_silent.Start();
            new Thread(() =>
            {
                try
                {
                    using (TcpClient c = m_silent.AcceptTcpClient())
                    {
                        var buf = new byte[4096];
                        while (c.GetStream().Read(buf, 0, buf.Length) > 0) { }
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            MakeProject(CODE.ToString());

            m_loader.StartDownLoad(1, false, 0, false);

            Assert.True(StepLoader(() => m_loader.DownLoadStep == Loader.STEP_DOWN_LOAD.STANDBY, 30000));
            Assert.Equal(Loader.DOWNLOAD_ENDSTATUS.TIME_OUT, m_loader.DownLoad_EndStatus);
        }
    }
}
