using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NX2K_Project_Navigator;
using NX2KUnitStandIn;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Network;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tools > Network > unit IP reconfigure through ProjectManager as MainForm.ip_ChengeNX2KIPConfig drives it,
    /// answered by the stand-in units on 127.0.0.1.
    /// </summary>
    public class NetworkTests : IDisposable
    {
        private readonly int m_port = FreePort();
        private readonly ProjectManager m_pm = new ProjectManager();
        private UnitSystem m_sys;
        private UnitServer m_srv;

        public NetworkTests()
        {
            // MainForm.StartupProc, with the settings of NX2K_IP_Config.xml / PC_IP_Config.xml (all on the loopback adapter)
            m_pm.Init((t, m) => { }, () => { }, () => { }, (s, e) => { }, (s, e) => { });
            m_pm.InitNetConfig();
            m_pm.NX2K_IP(Units(1, 0));
            m_pm.PC_IP = new PCIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }) { NetName = "lo" };
        }

        public void Dispose()
        {
            m_pm.EndComm();
            // The server exists only once a test has started it.
            if (m_srv != null) { m_srv.Stop(); }
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>25 unit settings 127.0.0.(first + step * unit number), mask 255.255.0.0.</summary>
        private NX2KIPConfig[] Units(int first, int step)
        {
            var ip = new NX2KIPConfig[25];
            for (int i = 0; i < ip.Length; i++)
            {
                ip[i] = new NX2KIPConfig(new byte[] { 127, 0, 0, (byte)(first + step * (i + 1)) }, new byte[] { 255, 255, 0, 0 }, (ushort)m_port) { UnitID = i + 1 };
            }
            return ip;
        }

        /// <summary>MainForm's StepTimer: pm.Step() every 30 ms until done.</summary>
        private void Step(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // The condition is checked before each pass, and a timeout simply returns; the
            // caller's assertion on the result then fails.
            while (!done() && DateTime.Now < end)
            {
                m_pm.Step();
                Application.DoEvents();
                Thread.Sleep(30);
            }
        }

        [Fact]
        public void ReconfigureIP_UnitsKeepTheirNewAddressAndMask()
        {
            m_sys = new UnitSystem(2, null, UnitSystem.DefaultFirmVer, null);
            m_srv = new UnitServer(m_sys);
            m_srv.Listen(IPAddress.Loopback, m_port);

            // MainForm.ip_ChengeNX2KIPConfig: the PC already holds its address, then the units are given 127.0.0.2, .3, ...
            bool? result = null;
            Assert.True(PCNetController.ChengeIPConfigForConnectNX2K(m_pm.PC_IP));
            m_pm.NX2K_IP(Units(1, 0));
            m_pm.StartSetNX2KIP(Units(1, 1), (unit, ok) => result = ok);
            Step(() => result != null, 60000);

            Assert.True(result);
            double ip = ParamIDAllocateMap.DataIDAllocation["MAIN:IPアドレス"];
            double mask = ParamIDAllocateMap.DataIDAllocation["MAIN:サブネットマスク"];
            Assert.Equal(0x7F000002, m_sys.Units[0].Words[(0, ip)]);
            Assert.Equal(0x7F000003, m_sys.Units[1].Words[(0, ip)]);
            Assert.Equal(unchecked((int)0xFFFF0000), m_sys.Units[1].Words[(0, mask)]);
            // read back by the program
            result = null;
            m_pm.StartGetIP(2, (unit, ok) => result = ok);
            Step(() => result != null, 20000);
            // Only the first four bytes of IPAdr are compared, which should be unit 2's new
            // address 127.0.0.3.
            Assert.Equal(new byte[] { 127, 0, 0, 3 }, m_pm.IPAdr.Take(4));
        }
    }
}
