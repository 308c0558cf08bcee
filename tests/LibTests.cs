/*
 * Tests the communication layer against a loopback TcpListener that stands in for the unit. Probe
 * connects a BaseCommunicator to that listener and queues each reply it receives, and ReadFrame
 * pulls whole length-prefixed frames off the accepted socket so their bytes can be asserted.
 * UMProbe calls UMCommunicator's reply handler directly, with no socket, to test how the wait
 * counts replies. The last test checks that the user-scale parameter keys exist in the ID map.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using NX_Fit_Comm.Network;
using NX_Fit_Lib.Data;
using NX_Fit_Lib.Network;
using Xunit;

namespace Tests
{
    public class LibTests
    {
        // The log would go beside the test host (the SDK folder).
        public LibTests() { NX_Fit_Lib.Log.Logger._LOGFileFlag = false; }

        // A BaseCommunicator on a loopback port: what the unit answers comes back as REQ_RECV.
        class Probe : BaseCommunicator
        {
            public readonly BlockingCollection<REQ_RECV> Replies = new BlockingCollection<REQ_RECV>();

            public Probe(int port) : base(Const.PC_UNIT_ID_FROM_LIB)
            {
                NX2KIP = new NX2KIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }, (ushort)port);
            }

            public bool Start() { return StartComm(); }
            public void Stop() { EndComm(); }

            /// <summary>
            /// Returns the request id so a test can find it in bytes 6 and 7 of the frame that goes
            /// out.
            /// </summary>
            public ushort Send(DATA_SEL sel, double[] param)
            {
                REQ_RECV r = new REQ_RECV();
                REQ_DATA d;
                DataComm(sel, DIR_SEL.LTOSrv, param, ref r, false, 0, out d, 3000);
                return d.ReqID;
            }

            /// <summary>
            /// Differs from Send only in passing 1 and 500 where Send passes 0 and 3000; the retry
            /// test relies on this to see a second frame after the unit stays silent.
            /// </summary>
            public void SendWithOneRetry(DATA_SEL sel, double[] param)
            {
                REQ_RECV r = new REQ_RECV();
                REQ_DATA d;
                DataComm(sel, DIR_SEL.LTOSrv, param, ref r, false, 1, out d, 500);
            }

            protected override void StepEnd() { }
            /// <summary>
            /// Queues each reply so the test thread can wait on it with TryTake and a timeout.
            /// </summary>
            protected override void RecvEventHandler(REQ_RECV reqRecv, REQ_DATA reqData) { Replies.Add(reqRecv); }
            protected override void CallErrEvh(DATA_SEL dataSel, ushort reqID, STAT err) { }
        }

        /// <summary>
        /// The first two bytes are the whole frame's length, big-endian and counting themselves: a
        /// 24-byte frame reads 2 bytes, grows the buffer to 24 and fills bytes 2 to 23.
        /// </summary>
        static byte[] ReadFrame(NetworkStream s)
        {
            // Without this timeout a missing frame would hang the test instead of failing it.
            s.ReadTimeout = 3000;
            byte[] frame = new byte[2];
            Fill(s, frame, 0);
            Array.Resize(ref frame, (frame[0] << 8) | frame[1]);
            Fill(s, frame, 2);
            return frame;
        }

        static void Fill(NetworkStream s, byte[] b, int n)
        {
            // A Read that returns 0 means the peer closed the socket, so the partial frame ends in
            // an exception rather than an endless loop.
            for (int r; n < b.Length; n += r)
                if ((r = s.Read(b, n, b.Length - n)) == 0) throw new System.IO.EndOfStreamException();
        }

        /// <summary>
        /// BitConverter uses host byte order; reversing it yields the big-endian double the frames
        /// carry on a little-endian host.
        /// </summary>
        static byte[] BE(double v) { return BitConverter.GetBytes(v).Reverse().ToArray(); }

        [Fact]
        public void UserMemoryReadFrameGoesOutAndItsReplyComesBack()
        {
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint once the
            // listener has started.
            TcpListener unit = new TcpListener(IPAddress.Loopback, 0);
            unit.Start();
            Probe probe = new Probe(((IPEndPoint)unit.LocalEndpoint).Port);
            try
            {
                // Accept is started before the probe connects; accept.Result then blocks until the
                // connection is in.
                Task<TcpClient> accept = unit.AcceptTcpClientAsync();
                Assert.True(probe.Start());
                NetworkStream s = accept.Result.GetStream();

                ushort reqID = probe.Send(BaseCommunicator.DATA_SEL.NX2K_UserMemGet, new double[] { 1, 3, 0, 2, 1234 });
                byte[] req = ReadFrame(s);
                Assert.Equal(new byte[] { 0, 24, 0x80, 0, 0x46, 1, (byte)(reqID >> 8), (byte)reqID, 0, 0, 0, 0, 3, 0, 0, 2 }, req.Take(16));
                // The 8 bytes after the 16-byte head are the last parameter as a big-endian
                // double, so the frame totals 24 bytes, matching its length prefix.
                Assert.Equal(BE(1234), req.Skip(16));

                // The reply reuses the request's first 12 bytes, so it keeps the same command and
                // request id, then appends two doubles to make 28 bytes; the length fits in byte 1
                // alone.
                byte[] reply = req.Take(12).Concat(BE(1.5)).Concat(BE(-2)).ToArray();
                reply[1] = (byte)reply.Length;
                s.Write(reply, 0, reply.Length);

                BaseCommunicator.REQ_RECV back;
                Assert.True(probe.Replies.TryTake(out back, 3000));
                Assert.Equal(reqID, back.ReqID);
                Assert.Equal(0x80, back.CommNo);
                Assert.Equal(0, back.ErrCode);
                // RecvData is expected to hold the whole frame, length prefix included.
                Assert.Equal(reply, back.RecvData);
            }
            finally
            {
                // Stops both ends even after a failed assert, so no socket or receive thread
                // outlives the test.
                probe.Stop();
                unit.Stop();
            }
        }

        // A request left unanswered past its time is sent once more, under the same request id.
        [Fact]
        public void UnansweredRequestIsSentAgain()
        {
            TcpListener unit = new TcpListener(IPAddress.Loopback, 0);
            unit.Start();
            Probe probe = new Probe(((IPEndPoint)unit.LocalEndpoint).Port);
            try
            {
                Task<TcpClient> accept = unit.AcceptTcpClientAsync();
                Assert.True(probe.Start());
                NetworkStream s = accept.Result.GetStream();
                probe.SendWithOneRetry(BaseCommunicator.DATA_SEL.NX2K_UnitInfoGet, new double[] { 1, 3, 0, 2, 5 });
                byte[] first = ReadFrame(s), again = ReadFrame(s);
                // Bytes 6 and 7 hold the request id, so the resend must reuse the id rather than
                // take a new one.
                Assert.Equal(first.Skip(6).Take(2), again.Skip(6).Take(2));
            }
            finally
            {
                probe.Stop();
                unit.Stop();
            }
        }

        // UnitInfoGet is the bare header to unit 1; UserMemSet carries the direct-step layout
        // (24-byte head, 16 bytes per operand).
        [Theory]
        [InlineData(BaseCommunicator.DATA_SEL.NX2K_UnitInfoGet, new double[] { 1, 3, 0, 2, 5 }, 0x00, 12, 1)]
        [InlineData(BaseCommunicator.DATA_SEL.NX2K_UserMemSet, new double[] { 2, 9, 0, 2, 1, 2, 0, 0, 0, 100, 0, 0, 0, 0, 0, 7.5 }, 0x90, 68, 2)]
        public void OtherCommSelectorsGoOutAsTheirCommands(BaseCommunicator.DATA_SEL sel, double[] param, int command, int length, int unitID)
        {
            TcpListener unit = new TcpListener(IPAddress.Loopback, 0);
            unit.Start();
            Probe probe = new Probe(((IPEndPoint)unit.LocalEndpoint).Port);
            try
            {
                Task<TcpClient> accept = unit.AcceptTcpClientAsync();
                Assert.True(probe.Start());
                probe.Send(sel, param);
                byte[] req = ReadFrame(accept.Result.GetStream());
                // The length ReadFrame took from the prefix must equal the expected frame size.
                Assert.Equal(length, req.Length);
                Assert.Equal(command, req[2]);
                Assert.Equal(unitID, req[5]);
            }
            finally
            {
                probe.Stop();
                unit.Stop();
            }
        }

        // Exposes the wait of UMCommunicator and feeds replies as the receive thread does.
        class UMProbe : UMCommunicator
        {
            /// <summary>
            /// Clears m_recvData before waiting, then waits on the given request ids.
            /// </summary>
            public STAT Wait(params int[] ids) { m_recvData = new List<double>(); return isReceived(ids.ToList()); }

            public void Reply(ushort id, int err, double value)
            {
                REQ_RECV r = new REQ_RECV();
                r.ReqID = id;
                r.CommNo = 0x80;
                r.ErrCode = err;
                // Twelve zero header bytes come before the value, at the offset where the unit's
                // reply carries its data.
                r.RecvData = new byte[12].Concat(BE(value)).ToArray();
                RecvEventHandler(r, new REQ_DATA());
            }
        }

        [Theory]
        [InlineData(0, 0, BaseCommunicator.STAT.NORMAL)]
        [InlineData(1, 0, BaseCommunicator.STAT.ERR_REQ_STOP)]
        [InlineData(0, 1, BaseCommunicator.STAT.ERR_REQ_STOP)]
        public void TwoRepliesInQuickSuccessionBothCount(int err1, int err2, BaseCommunicator.STAT expected)
        {
            UMProbe um = new UMProbe();
            // Keeps the wait short so a reply that is not counted fails the test within 300 ms
            // instead of hanging it.
            um.TimeOut = 300;
            Task<BaseCommunicator.STAT> wait = Task.Run(() => um.Wait(1, 2));
            // Gives the wait time to start before both replies arrive back to back.
            System.Threading.Thread.Sleep(50);
            um.Reply(1, err1, 1.5);
            um.Reply(2, err2, 2.5);
            // A non-zero error code in either reply gives ERR_REQ_STOP; only two clean replies
            // give NORMAL.
            Assert.Equal(expected, wait.Result);
        }

        // Board scale settings are looked up by "<board>:<ch>:ユーザスケール設定_最小値/_最大値".
        [Theory]
        [InlineData("AD")]
        [InlineData("DA")]
        public void UserScaleKeysExistForBothChannels(string board)
        {
            // Builds four keys per board, for channels 1 and 2 and for the minimum and maximum.
            foreach (string key in new[] { ":1:", ":2:" }.SelectMany(ch => new[] { "最小値", "最大値" }.Select(m => board + ch + "ユーザスケール設定_" + m)))
            {
                // Passes the key as the message so a failure names the missing entry.
                Assert.True(ParamIDAllocateMap.DataIDAllocation.ContainsKey(key), key);
            }
        }
    }
}
