// Stand-in for the NX2000 controller unit (hardware): the TCP side. Accepts the connections that
// NX_Fit_Lib's EthernetCommunicator opens, cuts the byte stream into frames by the length in bytes 0-1 and
// answers each frame with one reply frame computed by UnitSystem.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NX2KUnitStandIn
{
    public class UnitServer
    {
        private readonly UnitSystem m_sys;
        private readonly List<TcpListener> m_listeners = new List<TcpListener>();
        private readonly List<TcpClient> m_clients = new List<TcpClient>();
        private volatile bool m_stop;

        /// <summary>One line per request when set.</summary>
        public TextWriter Log { get; set; }

        public UnitServer(UnitSystem sys)
        {
            m_sys = sys;
        }

        /// <summary>Listens on adr:port; the last byte of a 127.0.0.u address is the unit that answers unit info (0x00).</summary>
        public void Listen(IPAddress adr, int port)
        {
            var listener = new TcpListener(adr, port);
            listener.Start();
            lock (m_listeners) { m_listeners.Add(listener); }
            int home = adr.GetAddressBytes()[3];
            new Thread(() => AcceptLoop(listener, home)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_stop = true;
            lock (m_listeners)
            {
                foreach (var l in m_listeners) { l.Stop(); }
                m_listeners.Clear();
            }
            lock (m_clients)
            {
                foreach (var c in m_clients) { c.Close(); }
                m_clients.Clear();
            }
        }

        private void AcceptLoop(TcpListener listener, int home)
        {
            while (!m_stop)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (m_clients) { m_clients.Add(client); }
                new Thread(() => Serve(client, home)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client, int home)
        {
            try
            {
                NetworkStream s = client.GetStream();
                while (!m_stop)
                {
                    byte[] head = new byte[2];
                    if (!ReadFull(s, head, 0, 2))
                    {
                        break;
                    }
                    int len = (head[0] << 8) | head[1];
                    // A frame shorter than the header cannot be answered (the client drops replies < 10 bytes).
                    if (len < 12)
                    {
                        break;
                    }
                    byte[] req = new byte[len];
                    req[0] = head[0];
                    req[1] = head[1];
                    if (!ReadFull(s, req, 2, len - 2))
                    {
                        break;
                    }
                    byte[] res = m_sys.Handle(req, home);
                    if (Log != null)
                    {
                        Log.WriteLine("cmd {0:X2} unit {1} req {2} -> error {3:X2}, {4} bytes", req[2], req[5],
                            (req[6] << 8) | req[7], (res[8] << 8) | res[9], res.Length);
                    }
                    s.Write(res, 0, res.Length);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                client.Close();
                lock (m_clients) { m_clients.Remove(client); }
            }
        }

        private static bool ReadFull(NetworkStream s, byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n = s.Read(buf, offset, count);
                if (n <= 0)
                {
                    return false;
                }
                offset += n;
                count -= n;
            }
            return true;
        }
    }
}
