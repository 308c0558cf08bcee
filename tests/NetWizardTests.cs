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
using NX2K_Project_Navigator.UI;
using NX2KUnitStandIn;
using NX_Fit_Lib.Network;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tools > Network > Wizard: its test connect goes to the unit through the saved PC settings (no PC address change),
    /// and the success question hands on to the connection.
    /// </summary>
    public class NetWizardTests
    {
        private const BindingFlags FIELD = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Entry point of the Mono runtime, called through the "__Internal" library name.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, FIELD).GetValue(o);
        }

        [Fact]
        public void Wizard_TestConnect_UsesTheSavedPCAddress_AndAsksToConnect()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var srv = new UnitServer(new UnitSystem(1, null, UnitSystem.DefaultFirmVer, null));
            srv.Listen(IPAddress.Loopback, port);

            string exe = typeof(MainForm).Assembly.Location;
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(exe), "Param"));
            // The option file is written to the Param folder beside the executable before MainForm
            // is constructed.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(exe), "Param", "Option.dat"), "Download_NotAsk=False\r\nNoInquireStartup=True\r\n");
            string[] hostArgs = Environment.GetCommandLineArgs();
            // During construction the runtime's main arguments are only the executable path, not
            // the test host's arguments; the finally block puts the host's arguments back even if
            // the constructor throws.
            mono_runtime_set_main_args(1, new[] { exe });
            MainForm f;
            try { f = new MainForm(); }
            finally { mono_runtime_set_main_args(hostArgs.Length, hostArgs); }
            f.Show();
            ProjectManager pm = Field<ProjectManager>(f, "m_projectManager");
            pm.NX2K_IP(new[] { new NX2KIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }, (ushort)port) { UnitID = 1 } });
            pm.PC_IP = new PCIPConfig(new byte[] { 127, 0, 0, 1 }, new byte[] { 255, 0, 0, 0 }) { NetName = "lo" };

            string question = null;
            string pcAddress = null;
            var drive = new System.Windows.Forms.Timer { Interval = 100 };
            drive.Tick += (s, e) =>
            {
                // The most recently opened visible modal form is the dialog currently waiting for
                // input.
                Form open = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                // The pcAddress check makes this step run only once, even though the wizard stays
                // open across later ticks.
                if (open is Frm_NetworkConfWizard wizard && pcAddress == null)
                {
                    // 接続テストへ, then the page's test button
                    wizard.GetType().GetMethod("NetworkConfig", FIELD).Invoke(wizard, null);
                    pcAddress = wizard.PCConf.IPAdrs.ToString();
                    // The address is read before the test button is clicked, so the assertion
                    // shows what the wizard held before testing.
                    Field<Button>(Field<UC_Network>(wizard, "network"), "btnTryConnect").PerformClick();
                }
                else if (open != null && !(open is Frm_NetworkConfWizard))
                {
                    question = open.Text;
                    open.DialogResult = DialogResult.No;       // "connect now?" No: the wizard's last page
                }
                else if (open is Frm_NetworkConfWizard done && question != null)
                {
                    done.Close();
                }
            };
            drive.Start();
            try
            {
                // This call returns only when the wizard closes; while it runs, the timer's ticks
                // are processed by its modal message loop.
                f.GetType().GetMethod("showNetConfWizard", FIELD).Invoke(f, null);
            }
            finally
            {
                drive.Stop();
                f.Dispose();
                srv.Stop();
            }

            Assert.Equal("127.0.0.1", pcAddress);
            Assert.Equal("接続テスト成功", question);
            Assert.True(pm.SuccessConnectToNX2K);
        }
    }
}
