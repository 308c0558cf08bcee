/*
 * Exercises UMCommunicator user-memory reads and writes over real loopback TCP, against a
 * UnitServer standing in for a two-unit system. Each test takes a free port and points the static
 * Const.NX2K_Port_TO_LIB at it inside OpenAt before opening on 127.0.0.1. Dispose puts that port
 * back to 8089 after each test. Servers and listeners are stopped in finally blocks, so a failed
 * assert still frees the port. The other tests check error statuses for a missing unit, no
 * listener and a listener that never answers.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NX_Fit_Comm.Network;
using NX_Fit_Lib.Network;
using NX2KUnitStandIn;
using Xunit;

namespace Tests
{
    /// <summary>NX_Fit_Comm user memory through the real TCP path against the stand-in unit (stubs/NX2KUnitStandIn).</summary>
    public class UnitStandInTests : IDisposable
    {
        private static readonly byte[] Local = { 127, 0, 0, 1 };

        // The log would go beside the test host.
        public UnitStandInTests() { NX_Fit_Lib.Log.Logger._LOGFileFlag = false; }

        /// <summary>
        /// Binding port 0 lets the OS pick an unused port, and the listener is stopped at once so
        /// the caller can bind that port itself.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static UMCommunicator OpenAt(int port, out BaseCommunicator.STAT stat)
        {
            // The port reaches the communicator only through this static field, so it must be set
            // before Open.
            Const.NX2K_Port_TO_LIB = (ushort)port;
            var um = new UMCommunicator { TimeOut = 1000 };
            stat = um.Open(Local);
            return um;
        }

        public void Dispose()
        {
            // Restores the shared static port so later code reading Const is not left on a test
            // port.
            Const.NX2K_Port_TO_LIB = 8089;
        }

        [Fact]
        public void WriteThenRead_TwoRequestReads_OneUnitAndAcrossUnits()
        {
            int port = FreePort();
            // Two units: going by the addresses used below, unit 1 holds 1..40000 and unit 2
            // starts at 40001.
            var server = new UnitServer(new UnitSystem(2, null, UnitSystem.DefaultFirmVer, null));
            server.Listen(IPAddress.Loopback, port);
            try
            {
                BaseCommunicator.STAT stat;
                UMCommunicator um = OpenAt(port, out stat);
                Assert.Equal(BaseCommunicator.STAT.NORMAL_OPEN, stat);

                // 31 addresses: two groups (30 + 1), each written and read by its own request
                double[] values = Enumerable.Range(1, 31).Select(i => i * 1.5).ToArray();
                Assert.Equal(BaseCommunicator.STAT.NORMAL, um.WriteUserMemory(1, values));
                double[] read;
                // All 31 values must come back exactly, e.g. address 31 holds 31 * 1.5 = 46.5.
                Assert.Equal(BaseCommunicator.STAT.NORMAL, um.ReadUserMemory(1, 31, out read));
                Assert.Equal(values, read);

                // 39999..40001: the last two of unit 1 and the first of unit 2
                Assert.Equal(BaseCommunicator.STAT.NORMAL, um.WriteUserMemory(39999, 7, 8, 9));
                Assert.Equal(BaseCommunicator.STAT.NORMAL, um.ReadUserMemory(39999, 3, out read));
                Assert.Equal(new double[] { 7, 8, 9 }, read);
                um.Close();
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void Read_UnitTheStandInLacks_ErrorCodeInReply()
        {
            int port = FreePort();
            var server = new UnitServer(new UnitSystem(2, null, UnitSystem.DefaultFirmVer, null));
            server.Listen(IPAddress.Loopback, port);
            try
            {
                BaseCommunicator.STAT stat;
                UMCommunicator um = OpenAt(port, out stat);
                double[] read;
                // user memory 80001 lies on unit 3
                Assert.Equal(BaseCommunicator.STAT.ERR_REQ_STOP, um.ReadUserMemory(80001, 1, out read));
                // On an error reply the out array is null, not partly filled.
                Assert.Null(read);
                um.Close();
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void Open_NoUnitListening_ErrConnect()
        {
            BaseCommunicator.STAT stat;
            // FreePort has already stopped its listener, so nothing accepts on that port and the
            // connect fails.
            UMCommunicator um = OpenAt(FreePort(), out stat);
            Assert.Equal(BaseCommunicator.STAT.ERR_CONNECT, stat);
            Assert.False(um.IsConnect);
        }

        [Fact]
        public void Open_UnitNeverAnswers_ErrTimeout()
        {
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // Accepts one connection and never sends anything; the SocketException that Stop can
            // cause while it waits is swallowed.
            var accept = new Thread(() => { try { silent.AcceptTcpClient(); } catch (SocketException) { } }) { IsBackground = true };
            accept.Start();
            try
            {
                BaseCommunicator.STAT stat;
                UMCommunicator um = OpenAt(((IPEndPoint)silent.LocalEndpoint).Port, out stat);
                // The connection succeeds but no reply comes, so Open gives up after the TimeOut
                // of 1000 set in OpenAt.
                Assert.Equal(BaseCommunicator.STAT.ERR_TIMEOUT, stat);
            }
            finally
            {
                // Stopping the listener also releases the accept thread if it is still waiting.
                silent.Stop();
            }
        }
    }
}
