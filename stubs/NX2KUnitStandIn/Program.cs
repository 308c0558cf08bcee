// Stand-in for the NX2000 controller unit (hardware) that NX_Fit_Lib's EthernetCommunicator talks to
// (007_NXFitLib/src/Network/BaseCommunicator.cs, EthernetCommunicator.cs). No unit exists here: this small
// program listens on 127.0.0.1 like a unit, speaks the 12-byte-header protocol and keeps the state of the
// units (see UnitSystem.cs) so that NX2K_Project_Navigator (port 8086) and NX_Fit_Comm (port 8089) can run.
//
//   mono NX2KUnitStandIn.exe --units 2 --port 8086 [--port 8089] [--boards 1:IO,AD] [--boards 2:DA]
//                            [--code 1234] [--firm 4932]
//
// --units N     units 1..N behind the listener (replies to other unit IDs carry error 0x13)
// --port P      TCP port, repeatable (8086 = NX2K_Port_TO_FIT, 8089 = NX2K_Port_TO_LIB); default 8086
// --boards U:T  extension boards of unit U in slot order (AXIS1 AXIS4 IO AD DA CNT SCI AD2 IOPNP UM UT TP)
// --code C      validation code the units start with (otherwise none until one is written)
// --firm V      firmware version the units report (shown in the unit info; the program does not check it: it
//               refuses a unit whose compatibility number 対応番号, always 5 here, differs from its own), default 4932
// Unit u also listens on 127.0.0.u, so a per-unit address list (NX2K_IP_Config.xml) can reach each unit.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace NX2KUnitStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int units = 1;
            int firm = UnitSystem.DefaultFirmVer;
            double? code = null;
            var ports = new List<int>();
            var boards = new Dictionary<int, string[]>();

            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--units": units = int.Parse(v); break;
                    case "--port": ports.Add(int.Parse(v)); break;
                    case "--firm": firm = int.Parse(v); break;
                    case "--code": code = double.Parse(v); break;
                    case "--boards":
                        string[] p = v.Split(':');
                        boards[int.Parse(p[0])] = p[1].Split(',');
                        break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        return 1;
                }
            }
            if (ports.Count == 0)
            {
                ports.Add(8086);
            }

            var sys = new UnitSystem(units, boards, firm, code);
            var server = new UnitServer(sys) { Log = Console.Out };
            foreach (int port in ports)
            {
                for (int u = 1; u <= units; u++)
                {
                    server.Listen(new IPAddress(new byte[] { 127, 0, 0, (byte)u }), port);
                }
            }
            Console.WriteLine("NX2K unit stand-in: units 1.." + units + " on 127.0.0.1 (127.0.0.u) port " + string.Join(",", ports));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
