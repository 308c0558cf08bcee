/*
 * Starts a UnitServer for a UnitSystem on a free loopback port, points every unit address of a
 * ProjectManager at it, and advances the manager by calling Step in a loop. The monitor connects
 * first, then a download is started that asks for a validation code. The m_answer timer handles
 * each modal box: it types a wrong code once, keeps other boxes open longer than the monitor's
 * reply timeout, then cancels. The test then checks the download outcome, the refusal message, the
 * absence of any disconnect and the monitor state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NX2K_Project_Navigator;
using NX2KUnitStandIn;
using NX_Fit_Lib.Network;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The monitor keeps its link to the stand-in units through a refused download
    /// (ProjectManager driven as MainForm drives it, as in ControllerTests).
    /// </summary>
    public class TimeoutTests : IDisposable
    {
        /// <summary>
        /// The code the UnitSystem is built with. The test types a different one.
        /// </summary>
        private const double CODE = 1234567890;
        private readonly int m_port = FreePort();
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "tmo_" + Guid.NewGuid().ToString("N"));
        private readonly ProjectManager m_pm = new ProjectManager();
        private UnitSystem m_sys;
        private UnitServer m_srv;
        private readonly List<string> m_messages = new List<string>();
        private readonly System.Windows.Forms.Timer m_answer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Counts validation-code boxes: the first gets the wrong code, and any later one is
        /// cancelled.
        /// </summary>
        private int m_codeBoxes;
        /// <summary>
        /// Incremented by the disconnect callback given to Init. The test expects it to stay 0.
        /// </summary>
        private int m_disconnected;
        /// <summary>
        /// The modal box currently handled and when it was first seen, so each box's waiting time
        /// is measured from its own appearance.
        /// </summary>
        private Form m_seen;
        private DateTime m_seenAt;

        public TimeoutTests()
        {
            Directory.CreateDirectory(m_dir);
            m_pm.CorrespondFirmVer_U = 4932;
            m_pm.CorrespondFirmVer_L = 4928;
            m_pm.CorrespondFirmNo = 5;
            // The only callback that does anything is the third, which counts disconnects.
            m_pm.Init((t, m) => { }, () => { }, () => m_disconnected++, (s, e) => { }, (s, e) => { });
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
            m_sys = new UnitSystem(2, null, UnitSystem.DefaultFirmVer, CODE);
            m_srv = new UnitServer(m_sys);
            m_srv.Listen(IPAddress.Loopback, m_port);
            // the modal boxes: a wrong code is typed once, the refusal is read for longer than the monitor's
            // 10 s reply timeout and closed, the second code box is cancelled
            m_answer.Tick += (o, e) =>
            {
                // The last visible modal form is the box on top.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                if (f == null) { return; }
                if (f != m_seen) { m_seen = f; m_seenAt = DateTime.Now; }
                // Boxes other than the code box stay open 11 s, past the 10 s reply timeout.
                if (f is Frm_ValidationCode == false && (DateTime.Now - m_seenAt).TotalSeconds < 11) { return; }
                if (f is Frm_ValidationCode && ++m_codeBoxes == 1)
                {
                    f.Controls.OfType<TextBox>().First().Text = "1111111111";
                    ((Button)f.AcceptButton).PerformClick();
                }
                else
                {
                    // Setting DialogResult closes the modal box as Cancel.
                    f.DialogResult = DialogResult.Cancel;
                }
            };
            m_answer.Start();
        }

        public void Dispose()
        {
            // The timer goes first so it acts on no box during teardown. Deletion errors are
            // ignored.
            m_answer.Dispose();
            m_pm.EndComm();
            m_srv.Stop();
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        private static int FreePort()
        {
            // Port 0 makes the system pick a free port, which is released again for the server.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>MainForm's StepTimer: pm.Step() every 30 ms until done.</summary>
        private bool Step(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                m_pm.Step();
                // Messages are collected on every step so the refusal text can be searched
                // afterwards.
                if (m_pm.MessageCounter >= 0) { m_messages.AddRange(m_pm.GetMessage()); }
                if (done()) { return true; }
                // Lets the answering timer tick between steps.
                Application.DoEvents();
                Thread.Sleep(30);
            }
            return false;
        }

        [Fact]
        public void Download_WrongCode_MonitorStaysConnected()
        {
            // With no remembered code on file, the download asks for one.
            File.Delete(ApplicationInfo.App.Path + "\\Param\\LastValidationCode.txt");
            Assert.True(m_pm.StartDebug());
            // The monitor must reach MONITOR before the download starts, within 30 s.
            Assert.True(Step(() => m_pm.MoniDebuggerState == MonitorDebugger.STATE.MONITOR, 30000));

            m_pm.StartDownLoad(false, 0);
            Assert.True(Step(() => !m_pm.DownLoadState, 30000));
            Assert.Equal(Loader.DOWNLOAD_ENDSTATUS.STOP, m_pm.DownLoad_EndStatus);
            Assert.Contains(m_messages, m => m.Contains("認証コードが正しくありません"));

            // Two more seconds of stepping give a late disconnect time to show. The return value
            // is ignored, and the assertions decide.
            Step(() => m_disconnected > 0, 2000);
            Assert.Equal(0, m_disconnected);
            Assert.Equal(MonitorDebugger.STATE.MONITOR, m_pm.MoniDebuggerState);
        }
    }
}
