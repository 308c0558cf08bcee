/*
 * Adds or sets an IPv4 address on a named Windows network adapter and later undoes the change.
 * ChengeIPConfigForConnectNX2K reads the live adapters through GetPCIPSettings and builds a netsh
 * command with one of the Get...Cmd builders. It records the inverse command through
 * WriteRestoreBatFile in a file beside the entry assembly, runs the command in a child process and
 * polls CheckIPConfig until the address answers a ping. RestoreIPConfig replays the recorded lines
 * through netsh and deletes the file once a static counter, raised by each successful change,
 * falls back to zero. The file and the counter are the state shared between these calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;

namespace NX_Fit_Lib.Network
{
    public static class PCNetController
    {
        /// <summary>
        /// A bare file name; every access joins it to m_ExePath, so the restore list lives beside
        /// the entry assembly rather than in the working directory.
        /// </summary>
        private static string RestoreBatFile = "PCNetwork.bat";
        /// <summary>
        /// Serialises the read-modify-write in WriteRestoreBatFile against the replay-and-delete in
        /// RestoreIPConfig.
        /// </summary>
        private static object RestoreBatFileLock = new object();
        /// <summary>
        /// Cuts the path at the last directory separator; if GetEntryAssembly returns null, as
        /// under some hosts, the type initializer throws.
        /// </summary>
        private static string m_ExePath = Assembly.GetEntryAssembly().Location.Substring(0, Assembly.GetEntryAssembly().Location.LastIndexOf(Path.DirectorySeparatorChar)) + "\\";
        /// <summary>
        /// Raised by each call of ChengeIPConfigForConnectNX2K that returns true and lowered by
        /// each RestoreIPConfig that finds the restore file. The restore commands run only when it
        /// drops to zero or below, so the address stays until the last user has restored.
        /// </summary>
        private static int m_changeIPConfCnt = 0;

        #region 公開関数
        /// <summary>
        /// Same as the overload below without a template, so each entry starts from a default
        /// PCIPConfig.
        /// </summary>
        public static List<PCIPConfig> GetPCIPSettings()
        {
            return GetPCIPSettings(null);
        }

        // IPConfigに保存してあるパラメータも取得する
        public static List<PCIPConfig> GetPCIPSettings(PCIPConfig ipconf)
        {
            // One entry per adapter that supports IPv4, has IPv4 properties and is not Down, so
            // statuses such as Up, Dormant or Unknown all pass. An adapter with no usable IPv4
            // address is still added, with an empty IPAddressList.
            List<PCIPConfig> adaptors = new List<PCIPConfig>();

            // Get a list of all network interfaces (usually one per network card, dialup, and VPN connection)
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            IPGlobalProperties computerProperties = IPGlobalProperties.GetIPGlobalProperties();
            // Console output only; nothing else in this method uses the host or domain name.
            Console.WriteLine("IPv4 interface information for {0}.{1}",
                computerProperties.HostName, computerProperties.DomainName);

            foreach (NetworkInterface n in networkInterfaces)
            {
                if (n.Supports(NetworkInterfaceComponent.IPv4))
                {
                    IPInterfaceProperties ipProps = n.GetIPProperties();
                    IPv4InterfaceProperties ipv4Props = ipProps.GetIPv4Properties();
                    if (ipv4Props != null)
                    {
                        if (n.OperationalStatus != OperationalStatus.Down)
                        {
                            PCIPConfig adaptor;
                            if (ipconf == null)
                            {
                                adaptor = new PCIPConfig();
                            }
                            else
                            {
                                // With a template, each adapter entry is built from it, and only
                                // NetName, IsUseDHCP and the address list are then filled from the
                                // live adapter.
                                adaptor = new PCIPConfig((IPConfig)ipconf);
                            }

                            adaptor.NetName = n.Name;
                            adaptor.IsUseDHCP = ipv4Props.IsDhcpEnabled;

                            foreach (UnicastIPAddressInformation uinfo in ipProps.UnicastAddresses)
                            {
                                // An IPv6 address is recognised by the colon in its text form;
                                // only dotted IPv4 entries go on.
                                if (uinfo.Address.ToString().Contains(":")) // IPv6
                                {
                                    continue;
                                }

                                // This array is either replaced by the real mask or the address is
                                // skipped, so an address without an IPv4 mask never enters the
                                // list.
                                byte[] mask = new byte[4];
                                if (uinfo.IPv4Mask != null)
                                {
                                    mask = uinfo.IPv4Mask.GetAddressBytes();
                                }
                                else
                                {
                                    continue;
                                }
                                adaptor.IPAddressList.Add(new IPConfig(uinfo.Address.GetAddressBytes(), mask));

                                if (ipconf != null)
                                {
                                    // Reapplies the template's own address after each live one is
                                    // added, so IPAdrsAsByteArray keeps the caller's value; it
                                    // runs once per IPv4 address found and not at all when there
                                    // is none.
                                    adaptor.IPAdrsAsByteArray = (byte[])ipconf.IPAdrsAsByteArray.Clone();
                                }
                            }

                            adaptors.Add(adaptor);
                        }
                    }
                }
            }
            return adaptors;
        }

        /// <summary>
        /// NX2KのIP設定と通信確認を行います。通信確認に失敗した場合はIPの再取得を行い、再度通信確認を行います。
        /// </summary>
        public static bool ChengeIPConfigForConnectNX2K(PCIPConfig config)
        {
            string netName = config.NetName;
            string ipaddr = config.GetIPStr();
            string netmask = config.GetMaskStr();
            string command = string.Empty;

            // A snapshot of the live adapters that decides both the DHCP mode and whether the
            // address is already present.
            List<PCIPConfig> ipconfigs = GetPCIPSettings();

            PCIPConfig ipconf = ipconfigs.Find(delegate(PCIPConfig s) { return s.NetName == netName; });
            if (ipconf != null)
            {
                // The live adapter's DHCP flag overrides the caller's; if no adapter has this
                // name, the caller's flag is kept.
                config.IsUseDHCP = ipconf.IsUseDHCP;
            }

            if (config.IsUseDHCP)
            {
                // A DHCP adapter is switched to a static address, and the restore file gets the
                // command that turns DHCP back on.
                command = GetOverwriteIPCmd(netName, ipaddr, netmask);
                WriteRestoreBatFile(GetEnableDHCPCmd(netName));
            }
            else
            {
                // A static adapter gets the address added beside its existing ones unless some
                // adapter already holds an equal address. On another adapter the call then fails;
                // on this one it counts as a success without running netsh or writing the restore
                // file.
                for (int i = 0; i < ipconfigs.Count; i++)
                {
                    for (int j = 0; j < ipconfigs[i].IPAddressList.Count; j++)
                    {
                        if(ipconfigs[i].IPAddressList[j].IPAdrs.Equals(config.IPAdrs))
                        {
                            if (ipconfigs[i].NetName != config.NetName)
                            {
                                return false;
                            }
                            m_changeIPConfCnt++;
                            return true;
                        }
                    }
                }

                command = GetAddIPCmd(netName, ipaddr, netmask);
                // Records the inverse step, which deletes only the added address and leaves the
                // adapter's own static addresses as they were.
                WriteRestoreBatFile(GetDeleteIPCmd(netName, ipaddr));
            }

            string retMes;
            // The netsh exit code and output are not used; success is judged only by the checks
            // below.
            ExcecuteNetshCommand(command, out retMes);


            // Up to five checks one second apart, each followed by ipconfig /renew. Each check can
            // add a one-second ping and each renew up to five seconds of waiting, so a failing
            // call takes between about five and thirty-five seconds.
            for (int TimeoutSecond = 0; TimeoutSecond < 5; TimeoutSecond++)
            {
                if (CheckIPConfig(config))
                {
                    // Counted only on success, so each true return is meant to be paired with one
                    // RestoreIPConfig call.
                    m_changeIPConfCnt++;
                    return true;
                }
                Thread.Sleep(1000);
                ExcecuteCommand("ipconfig", "/renew", out retMes);
            }

            return false;
        }

        /// <summary>
        /// PCのIP設定をもとに戻します。
        /// </summary>
        public static bool RestoreIPConfig()
        {
            // With no restore file there is nothing to undo, and the counter is left unchanged.
            if (!File.Exists(m_ExePath + RestoreBatFile))
            {
                return true;
            }

            // While other successful changes are still outstanding, only the count drops and the
            // address stays.
            m_changeIPConfCnt--;
            if (0 < m_changeIPConfCnt)
            {
                return true;
            }

            try
            {
                string retMes;
                lock (RestoreBatFileLock)
                {
                    // Read with the same code page that WriteRestoreBatFile writes with.
                    System.IO.StreamReader sr = new System.IO.StreamReader(m_ExePath + RestoreBatFile, System.Text.Encoding.GetEncoding(932));
                    while (!sr.EndOfStream)
                    {
                        string command = sr.ReadLine().Trim();
                        // Each non-blank line is one netsh command; lines run in file order and
                        // their results are ignored.
                        if (command != string.Empty)
                        {
                            ExcecuteNetshCommand(command, out retMes);
                        }
                    }
                    sr.Close();
                    // Deleted only after every line has run; an exception before this point leaves
                    // the file in place.
                    File.Delete(m_ExePath + RestoreBatFile);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as false after the counter has already been
                // lowered.
                Log.Logger.LogFileWrite("RestoreIPConfig Exception : " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// RestoreBatFile にコマンドを保存する。
        /// </summary>
        /// <param name="cmd"></param>
        private static void WriteRestoreBatFile(string cmd)
        {
            string fulltext = string.Empty;
            lock (RestoreBatFileLock)
            {
                if (File.Exists(m_ExePath + RestoreBatFile))
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(m_ExePath + RestoreBatFile, System.Text.Encoding.GetEncoding(932));
                    fulltext = sr.ReadToEnd();
                    sr.Close();
                }

                // Removes any earlier copy of the same line before appending, so each command
                // appears once and sits last. For example, a file holding A then B, given A,
                // becomes B then A, and RestoreIPConfig runs A last.
                fulltext = fulltext.Replace(cmd + Environment.NewLine, "");
                fulltext = fulltext + cmd + Environment.NewLine;
                // Rewrites the whole file rather than appending, using the code page
                // RestoreIPConfig reads with.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(m_ExePath + RestoreBatFile, false, System.Text.Encoding.GetEncoding(932));
                sw.Write(fulltext);
                sw.Close();
            }
        }

        #region プライベート関数

        /// <summary>
        /// Pingを送信する
        /// </summary>
        /// <param name="ip">送信先アドレス</param>
        internal static void SendPing(byte[] ip)
        {
            SendPing(ip[0].ToString() + "." + ip[1].ToString() + "." + ip[2].ToString() + "." + ip[3].ToString());
        }

        /// <summary>
        /// Pingを送信する
        /// Timeout値は1秒
        /// </summary>
        /// <param name="distnationIP">送信先アドレス</param>
        internal static bool SendPing(string distnationIP)
        {
            bool ret = false;

            Ping p = new Ping();
            // Waits at most 1000 ms; any status other than Success, such as TimedOut, gives false.
            PingReply reply = p.Send(distnationIP, 1000);
            if (reply.Status == IPStatus.Success)
            {
                ret = true;
            }
            p.Dispose();

            return ret;
        }

        private static string SanitizeNetName(string networkName)
        {
            if (networkName == null)
            {
                return string.Empty;
            }
            // Strips double quotes, CR and LF so the name cannot close the quoted name= argument
            // or split a line of the restore file, where each line runs as its own command.
            return networkName.Replace("\"", "").Replace("\r", "").Replace("\n", "");
        }

        public static string GetOverwriteIPCmd(string networkName, string ipAddress, string subnetMask)
        {
            string command = string.Empty;
            command = command + "netsh interface ip set address ";
            command = command + "name=\"" + SanitizeNetName(networkName) + "\" ";
            command = command + "static ";
            command = command + "addr=" + ipAddress + " ";
            command = command + "mask=" + subnetMask + " ";
            return command;
        }

        /// <summary>
        /// The inverse of the static overwrite, stored in the restore file for adapters that used
        /// DHCP.
        /// </summary>
        private static string GetEnableDHCPCmd(string networkName)
        {
            string command = "netsh interface ip set address ";
            command = command + "name=\"" + SanitizeNetName(networkName) + "\" ";
            command = command + "dhcp ";
            return command;
        }

        /// <summary>
        /// Adds a further address without removing existing ones; GetDeleteIPCmd with the same name
        /// and address undoes it.
        /// </summary>
        private static string GetAddIPCmd(string networkName, string ip, string subnetMask)
        {
            string command = "netsh interface ip add address ";
            command = command + "name=\"" + SanitizeNetName(networkName) + "\" ";
            command = command + "addr=" + ip + " ";
            command = command + "mask=" + subnetMask + " ";
            return command;
        }

        public static string GetDeleteIPCmd(string networkName, string ipAddress)
        {
            string command = "netsh interface ip del address ";
            command = command + "name=\"" + SanitizeNetName(networkName) + "\" ";
            command = command + "addr=" + ipAddress + " ";
            return command;
        }

        private static int ExcecuteNetshCommand(string command, out string retMessage)
        {
            command = command.Trim();
            // TrimStart removes any leading run of the letters n, e, t, s and h, not the word
            // itself. The arguments stay intact only because every built command has a space right
            // after netsh.
            command = command.TrimStart("netsh".ToCharArray());
            return ExcecuteCommand("netsh", command, out retMessage);
        }

        private static int ExcecuteCommand(string command, string arg, out string retMessage)
        {
            // An empty command name starts no process and reports exit code 0 with empty output.
            if (command == string.Empty)
            {
                retMessage = string.Empty;
                return 0;
            }

            ProcessStartInfo sInfo = new ProcessStartInfo(command);
            sInfo.Arguments = arg;
            sInfo.CreateNoWindow = true;
            sInfo.RedirectStandardOutput = true;
            sInfo.RedirectStandardError = true;
            sInfo.UseShellExecute = true;
            // The second assignment wins; shell execution has to be off for the output redirection
            // above to work.
            sInfo.UseShellExecute = false;
            Process process1 = Process.Start(sInfo);
            // Waits at most five seconds; a process still running after that is left running and
            // the call returns 1, the same value as a real exit code of 1.
            process1.WaitForExit(5000);
            if (process1.HasExited)
            {
                // Only standard output is returned; standard error is redirected but not read.
                retMessage = process1.StandardOutput.ReadToEnd();
                return process1.ExitCode;
            }
            else
            {
                retMessage = string.Empty;
                return 1;
            }
        }

        /// <summary>
        /// True only if the adapter named in config is Up, carries exactly the configured IPv4
        /// address and mask, and that address answers a ping within one second.
        /// </summary>
        private static bool CheckIPConfig(PCIPConfig config)
        {
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface n in networkInterfaces)
            {
                if (n.Name != config.NetName)
                {
                    continue;
                }
                // The first adapter with a matching name decides: if it is not Up, the check fails
                // without looking further.
                if (n.OperationalStatus != OperationalStatus.Up)
                {
                    return false;
                }

                IPInterfaceProperties ipProps = n.GetIPProperties();
                foreach (UnicastIPAddressInformation uinfo in ipProps.UnicastAddresses)
                {
                    // Only 4-byte addresses are IPv4; all others are skipped.
                    if (uinfo.Address.GetAddressBytes().Length != 4)
                    {
                        continue;
                    }
                    if (uinfo.IPv4Mask == null)
                    {
                        continue;
                    }
                    // Compared as dotted strings, so GetIPStr and GetMaskStr have to produce the
                    // same form as IPAddress.ToString, such as 255.255.255.0.
                    if (uinfo.Address.ToString() != config.GetIPStr() || uinfo.IPv4Mask.ToString() != config.GetMaskStr())
                    {
                        continue;
                    }
                    try
                    {
                        // Pings the adapter's own address, so success means the address is bound
                        // and answering. A failed ping moves on to the next entry, and an
                        // exception ends the check with false.
                        Ping p = new Ping();
                        PingReply reply = p.Send(config.GetIPStr(), 1000);
                        if (reply.Status == IPStatus.Success)
                        {
                            return true;
                        }
                    }
                    catch { return false; }
                }
            }
            // Reached when no adapter has the name, or none of its addresses both matched and
            // answered.
            return false;
        }
        #endregion
        #endregion
    }
}
