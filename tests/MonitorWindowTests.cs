using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.UI;
using NX2KUnitStandIn;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Network;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The board debug windows as DW_MonitorDebugger opens them (tree double click → openBoardConf) on a connected
    /// project: their buttons reach the stand-in unit through the ManuOpe_* calls, their displays follow its state.
    /// </summary>
    public class MonitorWindowTests : IDisposable
    {
        /// <summary>
        /// Instance members of any visibility, used both for the private openBoardConf method and
        /// for the protected mouse handlers on Control.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Chosen once per test instance, so the unit settings built in the constructor and the
        /// server started in Connect share one port.
        /// </summary>
        private readonly int m_port = FreePort();
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "moniwin_" + Guid.NewGuid().ToString("N"));
        private readonly ProjectManager m_pm = new ProjectManager();
        private readonly Form m_host = new Form { Width = 1400, Height = 900 };
        private readonly DockPanel m_dock = new DockPanel { Dock = DockStyle.Fill, DocumentStyle = DocumentStyle.DockingWindow };
        private readonly DW_MonitorDebugger m_moni = new DW_MonitorDebugger();
        private UnitSystem m_sys;
        private UnitServer m_srv;

        public MonitorWindowTests()
        {
            Directory.CreateDirectory(m_dir);
            // MainForm.StartupProc with the settings on 127.0.0.1, a project of two units
            m_pm.CorrespondFirmVer_U = 4932;
            m_pm.CorrespondFirmVer_L = 4928;
            m_pm.CorrespondFirmNo = 5;
            m_pm.Init((t, m) => { }, () => { }, () => { }, (s, e) => { }, (s, e) => { });
            m_pm.InitNetConfig();
            var ip = new NX2KIPConfig[25];
            for (int i = 0; i < ip.Length; i++)
            {
                ip[i] = new NX2KIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }, (ushort)m_port) { UnitID = i + 1 };
            }
            m_pm.NX2K_IP(ip);
            m_pm.PC_IP = new PCIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }) { NetName = "lo" };
            m_pm.NewProject("prj", m_dir, false, "");
            m_pm.m_unitManager.AddUnit();
            m_pm.SaveUnitData();
            // MainForm's dock panel with the monitor debugger in it
            m_dock.Theme = new PlainDockTheme.PlainTheme(new DockPanelSkin());
            m_host.Controls.Add(m_dock);
            m_host.Show();
            m_moni.Show(m_dock, DockState.DockLeft);
        }

        public void Dispose()
        {
            // Communication is ended before the server stops and before the host form, which owns
            // the docked windows, is disposed.
            m_pm.EndComm();
            m_host.Dispose();
            m_srv.Stop();
            // A leftover lock on the temporary project folder only leaves the folder behind; it
            // does not fail the test.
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

        /// <summary>The stand-in units with their boards, connected (another project on them: monitor mode).</summary>
        private void Connect(string boards)
        {
            m_sys = new UnitSystem(2, boards.Split(';').ToDictionary(b => int.Parse(b.Split(':')[0]), b => b.Split(':')[1].Split(',')),
                UnitSystem.DefaultFirmVer, null);
            m_srv = new UnitServer(m_sys);
            m_srv.Listen(IPAddress.Loopback, m_port);
            Assert.True(m_pm.StartDebug());
            // Monitor mode can take a while to reach, hence the 30 s limit instead of the default
            // 15 s.
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 30000));
            // The debugger is initialised only after the monitor state is reached, so its tree is
            // built from the connected units.
            m_moni.Init(m_pm);
        }

        /// <summary>MainForm's StepTimer (pm.Step every 30 ms) with the windows' timers running, until done.</summary>
        private bool Step(Func<bool> done, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                m_pm.Step();
                // Pending messages are drained on every pass, so their queue does not fill while
                // the test waits.
                if (m_pm.MessageCounter >= 0) { m_pm.GetMessage(); }
                // The condition is checked before DoEvents, so a display that is already right
                // returns at once; a timeout returns false and the caller's Assert.True fails.
                if (done()) { return true; }
                Application.DoEvents();
                Thread.Sleep(30);
            }
            return false;
        }

        /// <summary>A double click on the board in the monitor tree: its window of the connected board's type.</summary>
        private T Open<T>(ExtensionBoard board, int unit, int slot) where T : DW_DBG_Base
        {
            board.UnitID = unit;
            board.BoardID = slot;
            // The debugger's private handler opens and docks the window; the window is then found
            // among the dock contents as the one holding this exact board object.
            typeof(DW_MonitorDebugger).GetMethod("openBoardConf", ANY).Invoke(m_moni, new object[] { board });
            return m_dock.Contents.OfType<T>().Single(w => w.GetBoard() == board);
        }

        private static T F<T>(object o, string name)
        {
            // Walks up the base types with DeclaredOnly, because GetField on a derived type does
            // not return private fields declared in a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, ANY | BindingFlags.DeclaredOnly);
                if (f != null) { return (T)f.GetValue(o); }
            }
            // Reached only when no type in the chain declares the field.
            throw new MissingFieldException(o.GetType().Name, name);
        }

        private static void Mouse(Control c, string on)
        {
            // OnMouseDown and OnMouseUp are protected, so they are invoked by reflection to act as
            // pressing and releasing a button, which PerformClick cannot do.
            typeof(Control).GetMethod(on, ANY).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        private static double No(string name) { return ParamIDAllocateMap.DataIDAllocation[name]; }

        private double Word(int unit, int board, string name)
        {
            double v;
            // Units are numbered from 1, so unit 2 is Units[1]; a word the unit never received
            // reads as 0.
            return m_sys.Units[unit - 1].Words.TryGetValue((board, No(name)), out v) ? v : 0;
        }

        [Fact]
        public void IO_DA_AD_AD2_Windows_SetOutputsAndShowTheUnitsValues()
        {
            Connect("2:IO,DA,AD,AD2");
            // the unit's analog inputs
            m_sys.Units[1].Words[(3, No("AD:1:入力値"))] = 1.5;
            m_sys.Units[1].Words[(3, No("AD:2:入力値"))] = -2.25;
            // InputCHValueList is indexed from 0, so channel 8 of the AD2 board is shown at index
            // 7 below.
            m_sys.Units[1].Words[(4, No("AD2:8:モニタ"))] = 7.75;

            var ucAD = F<UC_DBG_AD>(Open<DW_DBG_AD>(new ADBoard(), 2, 3), "uC_DBG_AD");
            var ad2 = Open<DW_DBG_AD2>(new AD2Board(), 2, 4);
            var ucAD2 = F<UC_DBG_AD2>(ad2, "uC_DBG_AD2");
            Assert.True(Step(() => ucAD.lblCh1Mntr.Text == "1.5" && ucAD.lblCh2Mntr.Text == "-2.25" && ucAD2.InputCHValueList[7].Text == "7.75"));
            // closed, the AD2 board is no longer monitored
            ad2.Close();
            // Once the window is closed, asking for the AD2 monitor data leaves the array null.
            Assert.True(Step(() => { double[] v = null; m_pm.GetMoniInfo_AD2(2, 4, ref v); return v == null; }));

            // the third row's ON button sets output bit 2
            var ucIO = F<UC_DBG_IO>(Open<DW_DBG_IO>(new IOBoard(), 2, 1), "uc_IOMonitor");
            ucIO.BtnCtrlON[2].PerformClick();
            Assert.True(Step(() => ucIO.LblOutputName[2].BackColor == System.Drawing.Color.Lime));
            // Row index 2 is output bit 2, so the port word becomes 1 << 2 = 4 when no other bit
            // is set.
            Assert.Equal(4, Word(2, 1, "IO:出力ポート"));

            // DA channel 2 only
            var ucDA = F<UC_DBG_DA>(Open<DW_DBG_DA>(new DABoard(), 2, 2), "uC_DBG_DA");
            ucDA.txtCh2Ctrl.Text = "3.5";
            ucDA.btnCh2Send.PerformClick();
            Assert.True(Step(() => ucDA.lblCh2Mntr.Text == "3.5"));
            // Channel 1 was never sent, so its display keeps the unit's default 0.
            Assert.Equal("0", ucDA.lblCh1Mntr.Text);
            Assert.Equal(3.5, Word(2, 2, "DA:2:出力値"));
        }

        [Fact]
        public void CNT_Window_WritesAndShowsTheCounters()
        {
            Connect("1:CNT");
            m_sys.Units[0].Words[(1, No("CNT:2:カウント値"))] = 1234;
            var uc = F<UC_DBG_CNT>(Open<DW_DBG_CNT>(new CounterBoard(), 1, 1), "uC_DBG_CNT1");

            Assert.True(Step(() => uc.lblCh2Mntr.Text == "1234"));
            // preset channel 3, clear channel 2
            uc.txtCh3Ctrl.Text = "500";
            uc.btnCh3Update.PerformClick();
            uc.txtCh2Ctrl.Text = "0";
            uc.btnCh2Update.PerformClick();

            // Writing 0 to channel 2 replaces the seeded count of 1234.
            Assert.True(Step(() => uc.lblCh3Mntr.Text == "500" && uc.lblCh2Mntr.Text == "0"));
            Assert.Equal(500, Word(1, 1, "CNT:3:カウント値"));
        }

        [Fact]
        public void P1_P4_Windows_MoveTheAxesAndShowThem()
        {
            Connect("1:AXIS1,AXIS4");
            UC_DBG_P a = Open<DW_DBG_P1>(new P1Board(), 1, 1).uC_DBG_P1;
            Assert.True(Step(() => a.lblState.Text == "READY" && a.lblServoOnSig.Text == "OFF"));
            a.txtInitSpeed.Text = "100";
            a.txtSpeed.Text = "1000";
            a.txtSpeedTime.Text = "50";
            a.txtINCValue.Text = "25";
            a.txtLoc.Text = "-40";

            // inch +25, servo on
            a.btnINCPluse.PerformClick();
            a.btnServoToggle.PerformClick();
            // The inch of +25 moves both the position and the feedback count from 0 to 25, and the
            // servo toggle turns the servo signal on.
            Assert.True(Step(() => a.lblPC.Text == "25" && a.lblFC.Text == "25" && a.lblServoOnSig.Text == "ON"));
            // absolute move to -40, then origin return
            a.btnZeroPoint.PerformClick();
            Assert.True(Step(() => a.lblPC.Text == "-40"));
            // The move to the entered location is checked in the unit's feedback word as well as
            // in the display.
            Assert.Equal(-40, Word(1, 1, "AXIS:1:フィードバック値"));
            a.btnReturnORGN.PerformClick();
            Assert.True(Step(() => a.lblPC.Text == "0"));

            // P4: axis 3 jogs + while its button is held
            var p4 = Open<DW_DBG_P4>(new P4Board(), 1, 2);
            // Tab index 2 shows the third axis, whose control is uC_DBG_P3.
            F<TabControl>(p4, "tcP4").SelectedIndex = 2;
            UC_DBG_P c = p4.uC_DBG_P3;
            Assert.True(Step(() => c.lblState.Text == "READY"));
            c.txtInitSpeed.Text = "10";
            c.txtSpeed.Text = "200";
            c.txtSpeedTime.Text = "20";
            Mouse(c.btnJogPluse, "OnMouseDown");
            Assert.True(Step(() => c.lblState.Text == "BUSY"));
            Mouse(c.btnJogPluse, "OnMouseUp");
            // Releasing the button ends the jog; the state returns to READY with a position above
            // 0.
            Assert.True(Step(() => c.lblState.Text == "READY" && double.Parse(c.lblPC.Text) > 0));
            // Jogging axis 3 leaves the command word of axis 1 on the same board at 0.
            Assert.Equal(0, Word(1, 2, "AXIS:1:指令値"));
        }

        [Fact]
        public void SCI_Window_SendsAndClearsTheError()
        {
            Connect("2:SCI");
            m_sys.Units[1].Words[(1, No("SCI:2:通信ステータス"))] = 0x0A;
            var sci = Open<DW_DBG_SCI>(new SCIBoard(), 2, 1);
            var ch1 = F<UC_DBG_SCI>(sci, "ucCH1");
            var ch2 = F<UC_DBG_SCI>(sci, "ucCH2");

            // The status word seeded into channel 2 must appear as error text before anything is
            // sent.
            Assert.True(Step(() => ch2.EmergencyMode == "フレーミングエラー, オーバーランエラー"));
            ch1.SendBuf = "HELLO SCI 1";
            ch1.btnSend.PerformClick();
            // The second tab is selected before channel 2's clear button is clicked.
            F<TabControl>(sci, "tabControl").SelectedIndex = 1;
            ch2.btnEmgClear.PerformClick();

            Assert.True(Step(() => ch2.EmergencyMode == "正常" && m_sys.Units[1].SciSent.Count == 1));
            // Exactly one send is recorded, carrying the text entered on channel 1.
            Assert.Equal((1, 1, "HELLO SCI 1"), m_sys.Units[1].SciSent[0]);
        }
    }
}
