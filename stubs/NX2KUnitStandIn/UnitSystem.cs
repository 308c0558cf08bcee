// Stand-in for the NX2000 controller unit (hardware): the units' state and the answer to each command.
// Command numbers and body layouts are those NX_Fit_Lib builds (BaseCommunicator.cs COMMAND_NO and
// CreateSendData_*); reply layouts are those the program reads (Loader.cs, MonitorDebugger*.cs,
// NX_Fit_Comm UMCommunicator.cs). Values are big-endian; variables are 8-byte
// doubles addressed by (board, data number), board 0 = MAIN with the data numbers of ParamIDAllocateMap.
using System;
using System.Collections.Generic;
using System.Linq;

using NX_Fit_Lib.Data;

namespace NX2KUnitStandIn
{
    public class UnitSystem
    {
        public const int DefaultFirmVer = 4932;

        // Error codes in reply bytes 8-9 (NX2kConst.SYS_ERROR)
        public const int ERR_STEPINF = 0x12;
        public const int ERR_UNITID = 0x13;
        public const int ERR_BOARDID = 0x14;
        public const int ERR_VARID = 0x15;
        public const int ERR_VARIDRONLY = 0x16;
        public const int ERR_CMDID = 0x19;
        public const int ERR_TASKID = 0x1A;

        // NX2K_RUN_STATE (MAIN:ユニットマネージャ状態): a unit starts running (3), a reset (0x40) leaves it waiting
        // for a download (1), starting the flows (0x4C) runs it again.
        private const int RUN_STATE_DL_WAIT = 1;
        private const int RUN_STATE_RUN = 3;

        private static readonly string[] BoardNames = { "NONE", "AXIS1", "AXIS4", "IO", "AD", "DA", "CNT", "SCI", "AD2", "IOPNP", "UM", "UT", "TP" };

        private static double No(string name) { return ParamIDAllocateMap.DataIDAllocation[name]; }
        private static readonly double UNIT_ID = No("MAIN:ユニットID");
        private static readonly double FIRM_VER = No("MAIN:バージョン");
        private static readonly double CORRESPOND_NO = No("MAIN:対応番号");
        private static readonly double PRJ_ID_1 = No("MAIN:プロジェクトID1");
        private static readonly double PRJ_ID_2 = No("MAIN:プロジェクトID2");
        private static readonly double TEST_KEY = No("MAIN:接続テストキーワード");
        private static readonly double UNIT_MGR_STATE = No("MAIN:ユニットマネージャ状態");
        private static readonly double FLOW_TASK_STATE = No("MAIN:フロータスク状態");
        private static readonly double VALIDATION = No("MAIN:認証");
        private static readonly double VALIDATION_CODE_WRITE = No("MAIN:認証コード書き込み");
        private static readonly double ERROR_INFO = No("MAIN:エラー情報");
        private static readonly double IP_ADR = No("MAIN:IPアドレス");
        private static readonly double SUB_NET = No("MAIN:サブネットマスク");
        private static readonly double MAC_ADR = No("MAIN:MACアドレス");
        private static readonly double TIMER = No("MAIN:ユーザタイマ");
        private static readonly double TIMER_STATE = No("MAIN:ユーザタイマ状態");
        private static readonly double EMG_STATE = No("MAIN:非常停止状態");
        /// <summary>The board number the monitor and ManuOpe_USM_WriteVal give string memory; the flows give it as MAIN (0).</summary>
        private const int USM_BOARD = 240;
        private const int TIMER_NUM = 100;
        private const int ERROR_INFO_NUM = 4;
        private static readonly HashSet<double> MainNumbers = new HashSet<double>(
            ParamIDAllocateMap.DataIDAllocation.Where(p => p.Key.StartsWith("MAIN:") && p.Value != 0).Select(p => p.Value));
        private static readonly double[] ReadOnly = { UNIT_ID, FIRM_VER, CORRESPOND_NO, TEST_KEY, UNIT_MGR_STATE, FLOW_TASK_STATE };

        /// <summary>DataKind values whose data are strings (TypeBase.DATA_KIND IMM_STR..IN_MEM_GET_STR).</summary>
        public static readonly HashSet<int> StringKinds = new HashSet<int> { 16, 17, 18, 19, 20, 21, 22 };

        public class Alarm
        {
            public double Time;
            public int Code;
            public int[] Param = new int[3];
        }

        public class Unit
        {
            public int ID;
            public int FirmVer;
            public int CpldVer = 1;
            public int CorrespondFirmNo = 5;
            public uint[] PrjID = new uint[2];
            public List<byte> BoardTypes = new List<byte>();
            public Dictionary<(int, double), double> Words = new Dictionary<(int, double), double>();
            public Dictionary<(int, double), byte[]> Strings = new Dictionary<(int, double), byte[]>();
            public Dictionary<int, DateTime> TimerStart = new Dictionary<int, DateTime>();
            public double? ValidationCode;
            public double ValidationTry = double.NaN;
            public int RunState = RUN_STATE_RUN;
            public bool BoardsGiven;
            /// <summary>Current step of each task (task number → step ID); a task not listed is at its first step.</summary>
            public Dictionary<int, int> TaskStep = new Dictionary<int, int>();
            /// <summary>Downloaded images by command: 0x18 init, 0x19 task table, 0x1A step IDs, 0x1B steps, 0x1F upload.</summary>
            public Dictionary<int, byte[]> Areas = new Dictionary<int, byte[]>();
            public Dictionary<int, byte[]> Flash = new Dictionary<int, byte[]>();
            public bool Reflected;
            public HashSet<(int, int)> BreakPoints = new HashSet<(int, int)>();
            public List<Alarm> Alarms = new List<Alarm>();
            /// <summary>Firmware file received by 0x20 (in 256-byte packets) and written by 0x21.</summary>
            public byte[] Firmware = new byte[0];
            public bool FirmwareWritten;
            /// <summary>Texts sent by SCI送信 (command 8): board, channel, text.</summary>
            public List<(int Board, int Ch, string Text)> SciSent = new List<(int, int, string)>();
            /// <summary>Axes jogging (board, first data number of the axis) since when.</summary>
            public Dictionary<(int, double), DateTime> Jog = new Dictionary<(int, double), DateTime>();
        }

        public readonly Unit[] Units;
        public bool SysRun;
        public int StopFactor;
        public int StopPC;
        public int StepCount;
        public readonly HashSet<int> StartedTasks = new HashSet<int>();
        /// <summary>Tasks ended by 0x43 (a task started with the flows runs until it is ended).</summary>
        public readonly HashSet<int> EndedTasks = new HashSet<int>();

        private class UnitError : Exception
        {
            public readonly int Code;
            public UnitError(int code) { Code = code; }
        }

        public UnitSystem(int units, IDictionary<int, string[]> boards, int firmVer, double? code)
        {
            Units = new Unit[units];
            for (int i = 0; i < units; i++)
            {
                var u = new Unit { ID = i + 1, FirmVer = firmVer, ValidationCode = code };
                string[] names;
                if (boards != null && boards.TryGetValue(u.ID, out names))
                {
                    u.BoardsGiven = true;
                    foreach (string n in names)
                    {
                        int type = Array.IndexOf(BoardNames, n.Trim().ToUpperInvariant());
                        if (type < 1) { throw new ArgumentException("unknown board " + n); }
                        u.BoardTypes.Add((byte)type);
                    }
                }
                // IP address and mask are kept as the program writes them (IPConfig.GetIPDouble: a 32-bit int)
                u.Words[(0, IP_ADR)] = (127 << 24) | u.ID;
                u.Words[(0, SUB_NET)] = unchecked((int)0xFF000000);
                u.Words[(0, MAC_ADR)] = 0x00005A4E3200L + u.ID;
                Units[i] = u;
            }
        }

        /// <summary>Answers one request frame. home: the unit whose address the connection reached.</summary>
        public byte[] Handle(byte[] req, int home)
        {
            var body = new List<byte>();
            int err = 0;
            lock (this)
            {
                try
                {
                    Execute(req, home, body);
                }
                catch (UnitError e)
                {
                    err = e.Code;
                    body.Clear();
                    // a request for a unit that does not exist is in no unit's history
                    int u = (req[5] >= 1 && req[5] <= Units.Length) ? req[5] : 0;
                    if (u > 0) Units[u - 1].Alarms.Add(new Alarm { Time = Now(), Code = err, Param = new int[] { req[2], req[5], 0 } });
                }
            }
            byte[] res = new byte[12 + body.Count];
            res[0] = (byte)(res.Length >> 8);
            res[1] = (byte)res.Length;
            res[2] = req[2];
            res[4] = req[4];
            res[5] = req[5];
            res[6] = req[6];
            res[7] = req[7];
            res[8] = (byte)(err >> 8);
            res[9] = (byte)err;
            body.CopyTo(res, 12);
            return res;
        }

        private Unit GetUnit(int id)
        {
            if (id < 1 || id > Units.Length)
            {
                throw new UnitError(ERR_UNITID);
            }
            return Units[id - 1];
        }

        private void Execute(byte[] req, int home, List<byte> body)
        {
            int cmd = req[2];
            switch (cmd)
            {
                case 0x00: // ユニット情報読出し (always sent to unit 1: the unit reached answers)
                    {
                        Unit u = GetUnit(home);
                        foreach (double d in new double[] { u.ID, ((uint)u.FirmVer << 16) | (uint)u.CpldVer, u.CorrespondFirmNo, u.PrjID[0], u.PrjID[1] })
                        {
                            PutDouble(body, d);
                        }
                    }
                    break;

                case 0x01: // ボード情報読出し: [slot, type, version hi, version lo] for slots 1..8 (0xFF: no board)
                    {
                        Unit u = GetUnit(req[5]);
                        for (int i = 0; i < 8; i++)
                        {
                            body.AddRange(new byte[] { (byte)(i + 1), i < u.BoardTypes.Count ? u.BoardTypes[i] : (byte)0xFF, 0, 1 });
                        }
                    }
                    break;

                case 0x10: // 転送タスクID読出し: count, 0, then the 16-byte IDs of the downloaded task table
                    {
                        List<byte[]> tasks = TaskRecords(GetUnit(req[5]));
                        PutU16(body, tasks.Count);
                        PutU16(body, 0);
                        foreach (byte[] t in tasks)
                        {
                            body.AddRange(t.Take(16));
                        }
                    }
                    break;

                case 0x18: // 初期データ
                case 0x19: // タスクテーブル
                case 0x1A: // ステップIDリスト
                case 0x1B: // ステップデータ
                case 0x1F: // アップロードデータ設定: [address u32][bytes]
                    {
                        Unit u = GetUnit(req[5]);
                        WriteArea(u, cmd, (int)GetU32(req, 12), req.Skip(16).ToArray());
                        u.Reflected = false;
                        u.TaskStep.Clear();
                    }
                    break;

                case 0x1C: // Flash書込み
                    {
                        Unit u = GetUnit(req[5]);
                        u.Flash = u.Areas.ToDictionary(p => p.Key, p => (byte[])p.Value.Clone());
                    }
                    break;

                case 0x1D: // アラーム履歴 (a non-zero code deletes those entries, FFFF all), then the list
                    {
                        Unit u = GetUnit(req[5]);
                        int code = (req[12] << 8) | req[13];
                        if (code != 0)
                        {
                            u.Alarms.RemoveAll(a => code == 0xFFFF || a.Code == code);
                        }
                        foreach (Alarm a in u.Alarms)
                        {
                            PutDouble(body, a.Time);
                            PutU32(body, (uint)a.Code);
                            foreach (int p in a.Param) { PutU32(body, (uint)p); }
                        }
                    }
                    break;

                case 0x1E: // アップロードデータ取得: [address u32][count u32] -> bytes
                    {
                        Unit u = GetUnit(req[5]);
                        int adr = (int)GetU32(req, 12);
                        int cnt = (int)GetU32(req, 16);
                        byte[] img;
                        u.Areas.TryGetValue(0x1F, out img);
                        for (int i = 0; i < cnt; i++)
                        {
                            body.Add(img != null && adr + i < img.Length ? img[adr + i] : (byte)0);
                        }
                    }
                    break;

                case 0x40: // システムリセット
                    {
                        Unit u = GetUnit(req[5]);
                        u.RunState = RUN_STATE_DL_WAIT;
                        // the tasks go back to their first steps and the breakpoints are gone (the program sends them
                        // all again after a reset, MonitorDebugger RecvEvh / SetAllBreakPoint)
                        u.TaskStep.Clear();
                        u.BreakPoints.Clear();
                        SysRun = false;
                        StartedTasks.Clear();
                        EndedTasks.Clear();
                    }
                    break;

                case 0x41: // システム走行(0)/停止(1)
                    {
                        // Runs only when no unit waits for a download after a reset.
                        bool run = ((req[12] << 8) | req[13]) == 0;
                        if (run && Units.Any(x => x.RunState != RUN_STATE_RUN))
                        {
                            throw new UnitError(ERR_STEPINF);
                        }
                        SysRun = run;
                        StopFactor = 0;
                    }
                    break;

                case 0x42: // タスク起動
                case 0x43: // タスク終了
                    {
                        int n = (req[12] << 8) | req[13];
                        for (int i = 0; i < n; i++)
                        {
                            int id = (req[14 + i * 2] << 8) | req[15 + i * 2];
                            if (cmd == 0x42) { StartedTasks.Add(id); EndedTasks.Remove(id); } else { StartedTasks.Remove(id); EndedTasks.Add(id); }
                        }
                    }
                    break;

                case 0x44: // 初期化: 0 初期設定, 1 フロー, 2 全部
                    {
                        Unit u = GetUnit(req[5]);
                        int kind = (req[12] << 8) | req[13];
                        int[] clear = kind == 0 ? new[] { 0x18 } : kind == 1 ? new[] { 0x19, 0x1A, 0x1B } : new[] { 0x18, 0x19, 0x1A, 0x1B, 0x1F };
                        foreach (int a in clear) { u.Areas.Remove(a); }
                        u.TaskStep.Clear();
                        u.RunState = RUN_STATE_DL_WAIT;
                    }
                    break;

                case 0x45: // プロジェクトID設定 (全ユニット)
                    foreach (Unit u in Units)
                    {
                        u.PrjID[0] = GetU32(req, 12);
                        u.PrjID[1] = GetU32(req, 16);
                    }
                    break;

                case 0x46: // ブレークポイント: [thread][step], byte 17 = 1 set / 0 clear
                    {
                        Unit u = GetUnit(req[5]);
                        var bp = ((req[12] << 8) | req[13], (req[14] << 8) | req[15]);
                        if (req[17] == 1) { u.BreakPoints.Add(bp); } else { u.BreakPoints.Remove(bp); }
                    }
                    break;

                case 0x47: // プログラムカウンタ設定: 88-byte PC block (byte 15 = unit); the task (block bytes 4-5) goes on at step (6-7)
                    {
                        Unit u = GetUnit(req[15]);
                        int taskNo = (req[16] << 8) | req[17];
                        if (taskNo >= TaskRecords(u).Count)
                        {
                            throw new UnitError(ERR_TASKID);
                        }
                        u.TaskStep[taskNo] = (req[18] << 8) | req[19];
                        StartedTasks.Add(taskNo);
                        EndedTasks.Remove(taskNo);
                    }
                    break;

                case 0x48: // タスクステータス: count, task state (0 RUN, 2 BREAK_CMP), stop factor, stop PC, 8 bytes per task
                    {
                        // the task table is the system's (every unit is sent the same one): read from the first unit holding one
                        var pcs = new List<byte[]>();
                        foreach (Unit u in Units.Where(x => TaskRecords(x).Count > 0).Take(1))
                        {
                            RunToBreakPoint(u);
                            for (int i = 0; i < TaskRecords(u).Count; i++) { pcs.Add(PCBlock(u, i)); }
                        }
                        PutU16(body, pcs.Count);
                        PutU16(body, SysRun ? 0 : 2);
                        PutU16(body, StopFactor);
                        PutU16(body, StopPC);
                        foreach (byte[] pc in pcs) { body.AddRange(pc.Take(8)); }
                    }
                    break;

                case 0x49: // ユニットステータス: the 88-byte PC block of a task
                    {
                        Unit u = GetUnit(req[5]);
                        int taskNo = (req[12] << 8) | req[13];
                        if (taskNo >= TaskRecords(u).Count)
                        {
                            throw new UnitError(ERR_TASKID);
                        }
                        body.AddRange(PCBlock(u, taskNo));
                    }
                    break;

                case 0x4A: // 1ステップ走行
                    SysRun = false;
                    StopFactor = 0;
                    StepCount++;
                    break;

                case 0x4B: // DL完了反映: [u32 size][init data]: its project ID (bytes 64-71) and, unless given at start, its boards (72-79) become current
                    {
                        Unit u = GetUnit(req[5]);
                        byte[] init;
                        if (u.Areas.TryGetValue(0x18, out init) && init.Length >= 84)
                        {
                            u.PrjID[0] = GetU32(init, 4 + 64);
                            u.PrjID[1] = GetU32(init, 4 + 68);
                            if (!u.BoardsGiven)
                            {
                                u.BoardTypes = init.Skip(4 + 72).Take(8).TakeWhile(b => b != 0xFF && b != 0).ToList();
                            }
                        }
                        u.Reflected = true;
                    }
                    break;

                case 0x4C: // フロー動作要求
                    {
                        Unit u = GetUnit(req[5]);
                        if (TaskRecords(u).Count == 0)
                        {
                            throw new UnitError(ERR_STEPINF);
                        }
                        u.RunState = RUN_STATE_RUN;
                    }
                    break;

                case 0x80: // ボードデータ読出し: 12-byte blocks [kind][board][count u16][data number BE double]
                    {
                        Unit u = GetUnit(req[5]);
                        for (int b = 12; b + 12 <= req.Length; b += 12)
                        {
                            int kind = req[b];
                            int board = req[b + 1];
                            int cnt = (req[b + 2] << 8) | req[b + 3];
                            double no = GetDouble(req, b + 4);
                            if (StringKinds.Contains(kind))
                            {
                                for (int i = 0; i < cnt * 8; i++)
                                {
                                    body.Add(ReadString(u, board, no + i / 256)[i % 256]);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < cnt; i++)
                                {
                                    PutDouble(body, Read(u, board, no + i));
                                }
                            }
                        }
                    }
                    break;

                case 0x81: // ボードデータ設定: [kind][board][port][0][data number][count u32][values]
                    {
                        Unit u = GetUnit(req[5]);
                        double no = GetDouble(req, 16);
                        uint cnt = GetU32(req, 24);
                        for (int i = 0; i < cnt; i++)
                        {
                            Write(u, req[13], no + i, GetDouble(req, 28 + i * 8));
                        }
                    }
                    break;

                case 0x90: // 直接値1ステップ走行
                case 0x91:
                    DirectStep(GetUnit(req[5]), req);
                    break;

                case 0x20: // ファーム転送 (FirmSender, port 8086): [packet no u16] at 12, then 256 bytes of the file (the last 0xFF-padded)
                    {
                        Unit u = GetUnit(req[5]);
                        int no = (req[12] << 8) | req[13];
                        if (u.Firmware.Length < no * 256 + 256) { Array.Resize(ref u.Firmware, no * 256 + 256); }
                        Array.Copy(req, 14, u.Firmware, no * 256, Math.Min(256, req.Length - 14));
                        u.FirmwareWritten = false;
                    }
                    break;

                case 0x21: // ファーム書込み: the received file is written; nothing received is an error
                    {
                        Unit u = GetUnit(req[5]);
                        if (u.Firmware.Length == 0) { throw new UnitError(ERR_CMDID); }
                        u.FirmwareWritten = true;
                    }
                    break;

                default:
                    throw new UnitError(ERR_CMDID);
            }
        }

        /// <summary>
        /// Runs a direct step as an assignment: the first operand names the variable (unit, board, data number),
        /// the next ones give the values for it and the following data numbers (immediate, or read from the
        /// variable they name), or the 8-byte pieces of a string.
        /// </summary>
        private void DirectStep(Unit u, byte[] req)
        {
            int n = (req[16] << 8) | req[17];
            // 非常停止解除 (command 16, ManuOpe_ClearEmg: no operands)
            if (req[12] == 16 && n == 0)
            {
                u.Words.Remove((0, EMG_STATE));
                return;
            }
            if (n < 1 || 36 + n * 16 > req.Length)
            {
                throw new UnitError(ERR_STEPINF);
            }
            int o = 36;
            int kind = req[o];
            Unit du = req[o + 1] == 0 ? u : GetUnit(req[o + 1]);
            int board = req[o + 2];
            double no = GetDouble(req, o + 8);
            var s = new List<byte>();
            for (int i = 1; i < n; i++) { s.AddRange(req.Skip(o + i * 16 + 8).Take(8)); }
            if (kind == 0)
            {
                // SCI送信 (command 8, MonitorDebugger.ManuOpe_SCI_Send): the channel, then the text in 8-byte pieces
                if (req[12] == 8)
                {
                    CheckBoard(du, board);
                    du.SciSent.Add((board, (int)no, System.Text.Encoding.ASCII.GetString(s.TakeWhile(b => b != 0).ToArray())));
                }
                return;
            }
            if (StringKinds.Contains(kind))
            {
                byte[] str = new byte[256];
                // the text is the string pieces (kind 16); the closing constant is not part of it
                byte[] text = Enumerable.Range(1, n - 1).Where(i => StringKinds.Contains(req[o + i * 16])).SelectMany(i => req.Skip(o + i * 16 + 8).Take(8)).ToArray();
                Array.Copy(text, str, Math.Min(text.Length, 255));
                board = board == USM_BOARD ? 0 : board;
                CheckBoard(du, board);
                du.Strings[(board, no)] = str;
                return;
            }
            // IP reconfigure (Loader.SetVar_SetNX2kIP): MAIN:サブネットマスク = mask, then the addresses of units 1..;
            // the unit keeps its mask and its own address (it goes on listening where it is)
            if (board == 0 && no == SUB_NET && n > 2)
            {
                Write(du, 0, SUB_NET, GetDouble(req, o + 24));
                if (du.ID + 1 < n) { Write(du, 0, IP_ADR, GetDouble(req, o + (du.ID + 1) * 16 + 8)); }
                return;
            }
            // DA出力 (ManuOpe_DA_Output): ch1 value, ch2 value, channel mask; only the masked channels take their value
            int daMask = (Is(du, board, "DA") && no == No("DA:1:出力値") && n == 4) ? (int)GetDouble(req, o + 3 * 16 + 8) : -1;
            for (int i = 1; i < n; i++)
            {
                int p = o + i * 16;
                double v = GetDouble(req, p + 8);
                if (req[p] == 2 || req[p] == 3) // 変数取得 / メンバ変数取得
                {
                    v = Read(req[p + 1] == 0 ? u : GetUnit(req[p + 1]), req[p + 2], v);
                }
                if (i < 3 && daMask >= 0 && (daMask & (1 << (i - 1))) == 0) { continue; }
                Write(du, board, no + i - 1, v);
            }
            if (Is(du, board, "AXIS1", "AXIS4")) { Axis(du, board, no, n - 1); }
        }

        /// <summary>
        /// An axis written by the manual axis commands (ManuOpe_Axis_*): a drive start moves it (動作モード 0 inch by,
        /// 1 to, the amount in 移動方向; 2 jogs that way at 駆動速度 until 軸停止), 原点復帰スタート takes it to 0.
        /// </summary>
        private void Axis(Unit u, int board, double first, int count)
        {
            double axis = first - first % 56;
            Func<string, double> at = f => axis + No("AXIS:1:" + f);
            Func<string, bool> set = f => first <= at(f) && at(f) < first + count && Stored(u, board, at(f)) != 0;
            double pos = Stored(u, board, at("指令値"));
            DateTime since;
            if (set("軸駆動スタート"))
            {
                double mode = Stored(u, board, at("動作モード"));
                double amount = Stored(u, board, at("移動方向"));
                if (mode == 2) { u.Jog[(board, axis)] = DateTime.Now; }
                else { pos = mode == 1 ? amount : pos + amount; }
            }
            else if (set("原点復帰スタート")) { pos = 0; }
            else if (set("軸停止") && u.Jog.TryGetValue((board, axis), out since))
            {
                pos += Math.Sign(Stored(u, board, at("移動方向"))) * Stored(u, board, at("駆動速度")) * (DateTime.Now - since).TotalSeconds;
                u.Jog.Remove((board, axis));
            }
            else
            {
                return;
            }
            u.Words[(board, at("指令値"))] = pos;
            u.Words[(board, at("フィードバック値"))] = pos;
            u.Words[(board, at("軸動作ステータス"))] = u.Jog.ContainsKey((board, axis)) ? 1 : 0;
        }

        private void CheckBoard(Unit u, int board)
        {
            if (board < 0 || board > u.BoardTypes.Count)
            {
                throw new UnitError(ERR_BOARDID);
            }
        }

        private static bool IsMainVariable(double no)
        {
            return (UMInfo.VOLAUM_MIN_ADRS_NX2K <= no && no <= UMInfo.NONVOLA_UM_MAX_ADRS_NX2K)
                || (TIMER <= no && no < TIMER + TIMER_NUM)
                || (TIMER_STATE <= no && no < TIMER_STATE + TIMER_NUM)
                || (ERROR_INFO <= no && no < ERROR_INFO + ERROR_INFO_NUM)
                || MainNumbers.Contains(no);
        }

        public double Read(Unit u, int board, double no)
        {
            CheckBoard(u, board);
            if (board == 0)
            {
                if (!IsMainVariable(no)) { throw new UnitError(ERR_VARID); }
                if (no == UNIT_ID) { return u.ID; }
                if (no == FIRM_VER) { return ((uint)u.FirmVer << 16) | (uint)u.CpldVer; }
                if (no == CORRESPOND_NO) { return u.CorrespondFirmNo; }
                if (no == PRJ_ID_1) { return u.PrjID[0]; }
                if (no == PRJ_ID_2) { return u.PrjID[1]; }
                // The keyword is an integer in the 8 bytes (read back as UInt64 by the program).
                if (no == TEST_KEY) { return BitConverter.Int64BitsToDouble((long)NX_Fit_Lib.Network.Const.TEST_CONNECT_KEYWORD_VALUE); }
                if (no == UNIT_MGR_STATE) { return u.RunState; }
                if (no == FLOW_TASK_STATE) { return SysRun ? 1 : 0; }
                // 1 when the code last written to MAIN:認証 is the unit's validation code
                if (no == VALIDATION) { return (u.ValidationCode.HasValue && u.ValidationTry == u.ValidationCode.Value) ? 1 : 0; }
                // The code is read back in the form Frm_WriteValidationCode checks: code * code % 8296720739
                if (no == VALIDATION_CODE_WRITE) { return u.ValidationCode.HasValue ? unchecked((long)u.ValidationCode.Value * (long)u.ValidationCode.Value) % 8296720739 : 0; }
                if (ERROR_INFO <= no && no < ERROR_INFO + ERROR_INFO_NUM)
                {
                    Alarm a = u.Alarms.LastOrDefault();
                    return a == null ? 0 : new double[] { a.Code, a.Param[0], a.Param[1], a.Param[2] }[(int)(no - ERROR_INFO)];
                }
                // Answered as a 32-bit integer in the low 4 bytes (Loader.GetVarToAddress)
                if (no == IP_ADR || no == SUB_NET) { return BitConverter.Int64BitsToDouble((uint)(int)Stored(u, board, no)); }
                // The MAC as a 48-bit integer in the 8 bytes (Frm_SetMAC.GetWaitTimer_Tick takes the reply's bytes)
                if (no == MAC_ADR) { return BitConverter.Int64BitsToDouble((long)Stored(u, board, no)); }
                DateTime start;
                if (TIMER <= no && no < TIMER + TIMER_NUM && u.TimerStart.TryGetValue((int)(no - TIMER), out start))
                {
                    return Stored(u, board, no) + (DateTime.Now - start).TotalMilliseconds;
                }
                if (TIMER_STATE <= no && no < TIMER_STATE + TIMER_NUM)
                {
                    return u.TimerStart.ContainsKey((int)(no - TIMER_STATE)) ? 1 : 0;
                }
            }
            else if (IsIO(u, board) && 0 <= no && no < 0x20)
            {
                // IO:入力ビットNN (0..15) / IO:出力ビットNN (0x10..0x1F) are the bits of IO:入力ポート (0x50) / IO:出力ポート (0x51)
                return ((long)Stored(u, board, IO_PORT + (int)no / 16) >> ((int)no % 16)) & 1;
            }
            return Stored(u, board, no);
        }

        public void Write(Unit u, int board, double no, double v)
        {
            CheckBoard(u, board);
            if (board == 0)
            {
                if (!IsMainVariable(no)) { throw new UnitError(ERR_VARID); }
                if (ReadOnly.Contains(no)) { throw new UnitError(ERR_VARIDRONLY); }
                if (no == VALIDATION) { u.ValidationTry = v; return; }
                if (no == VALIDATION_CODE_WRITE) { u.ValidationCode = v; return; }
                if (no == PRJ_ID_1) { u.PrjID[0] = (uint)v; return; }
                if (no == PRJ_ID_2) { u.PrjID[1] = (uint)v; return; }
                if (TIMER <= no && no < TIMER + TIMER_NUM && u.TimerStart.ContainsKey((int)(no - TIMER)))
                {
                    u.TimerStart[(int)(no - TIMER)] = DateTime.Now;
                }
                if (TIMER_STATE <= no && no < TIMER_STATE + TIMER_NUM)
                {
                    int t = (int)(no - TIMER_STATE);
                    bool running = u.TimerStart.ContainsKey(t);
                    if (v != 0 && !running) { u.TimerStart[t] = DateTime.Now; }
                    if (v == 0 && running)
                    {
                        u.Words[(0, TIMER + t)] = Read(u, 0, TIMER + t);
                        u.TimerStart.Remove(t);
                    }
                    return;
                }
            }
            if (board != 0 && IsIO(u, board) && 0 <= no && no < 0x20)
            {
                double port = IO_PORT + (int)no / 16;
                long bits = (long)Stored(u, board, port) & ~(1L << ((int)no % 16));
                u.Words[(board, port)] = bits | ((v != 0 ? 1L : 0) << ((int)no % 16));
                return;
            }
            u.Words[(board, no)] = v;
        }

        private const double IO_PORT = 0x50;

        private static bool Is(Unit u, int board, params string[] types)
        {
            return 1 <= board && board <= u.BoardTypes.Count && types.Contains(BoardNames[u.BoardTypes[board - 1]]);
        }

        private static bool IsIO(Unit u, int board)
        {
            return board <= u.BoardTypes.Count && (BoardNames[u.BoardTypes[board - 1]] == "IO" || BoardNames[u.BoardTypes[board - 1]] == "IOPNP");
        }

        private static double Stored(Unit u, int board, double no)
        {
            double v;
            return u.Words.TryGetValue((board, no), out v) ? v : 0;
        }

        private byte[] ReadString(Unit u, int board, double no)
        {
            board = board == USM_BOARD ? 0 : board;
            CheckBoard(u, board);
            byte[] s;
            return u.Strings.TryGetValue((board, no), out s) ? s : new byte[256];
        }

        /// <summary>PC block of a task: [0][task state][task ID u16][task number u16][step ID u16], then 0 to 88 bytes.</summary>
        private byte[] PCBlock(Unit u, int taskNo)
        {
            byte[] rec = TaskRecords(u)[taskNo];
            int step;
            if (!u.TaskStep.TryGetValue(taskNo, out step)) { step = (rec[20] << 8) | rec[21]; }
            byte[] pc = new byte[88];
            pc[1] = (byte)(Busy(rec, taskNo) ? 1 : 0);
            pc[2] = (byte)((taskNo + 1) >> 8);
            pc[3] = (byte)(taskNo + 1);
            pc[4] = (byte)(taskNo >> 8);
            pc[5] = (byte)taskNo;
            pc[6] = (byte)(step >> 8);
            pc[7] = (byte)step;
            return pc;
        }

        /// <summary>A task runs (TASK_STATE BUSY) when the flows start it (init state 1) or 0x42 / a PC set does, until 0x43 ends it.</summary>
        private bool Busy(byte[] rec, int taskNo)
        {
            return StartedTasks.Contains(taskNo) || (rec[16] == 1 && !EndedTasks.Contains(taskNo));
        }

        /// <summary>
        /// A running system reaches the breakpoints of its running tasks: it stops (BREAK_CMP, stop factor BREAK_P,
        /// stop PC = the task) at the first one that is not the step the task stands on (it goes on past that one).
        /// </summary>
        private void RunToBreakPoint(Unit u)
        {
            List<byte[]> tasks = TaskRecords(u);
            foreach (var bp in u.BreakPoints.OrderBy(b => b.Item1).ThenBy(b => b.Item2))
            {
                if (!SysRun || bp.Item1 >= tasks.Count || !Busy(tasks[bp.Item1], bp.Item1)) { continue; }
                int step;
                if (!u.TaskStep.TryGetValue(bp.Item1, out step)) { step = (tasks[bp.Item1][20] << 8) | tasks[bp.Item1][21]; }
                if (step == bp.Item2) { continue; }
                u.TaskStep[bp.Item1] = bp.Item2;
                SysRun = false;
                StopFactor = 1;
                StopPC = bp.Item1;
            }
        }

        private static void WriteArea(Unit u, int area, int adr, byte[] data)
        {
            byte[] img;
            if (!u.Areas.TryGetValue(area, out img)) { img = new byte[0]; }
            if (img.Length < adr + data.Length)
            {
                Array.Resize(ref img, adr + data.Length);
            }
            Array.Copy(data, 0, img, adr, data.Length);
            u.Areas[area] = img;
        }

        /// <summary>
        /// The 24-byte records of the downloaded task table (FlowTaskInfoBinaryBlock: size u32, count u16, -1,
        /// count x [offset u32, size u32], records: 16-byte task ID, states, unit, 0, first step ID, 0, 0).
        /// </summary>
        private static List<byte[]> TaskRecords(Unit u)
        {
            var list = new List<byte[]>();
            byte[] img;
            if (!u.Areas.TryGetValue(0x19, out img) || img.Length < 4)
            {
                return list;
            }
            // [u32 size][24-byte records: task UUID, init state, emg state, unit, 0, first step u16, 0, 0]
            int size = Math.Min((int)GetU32(img, 0), img.Length - 4);
            for (int p = 4; p + 24 <= 4 + size; p += 24)
            {
                list.Add(img.Skip(p).Take(24).ToArray());
            }
            return list;
        }

        private static double Now()
        {
            return double.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        private static void PutDouble(List<byte> b, double d)
        {
            b.AddRange(BitConverter.GetBytes(d).Reverse());
        }

        private static void PutU16(List<byte> b, int v)
        {
            b.Add((byte)(v >> 8));
            b.Add((byte)v);
        }

        private static void PutU32(List<byte> b, uint v)
        {
            b.AddRange(new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
        }

        private static uint GetU32(byte[] b, int i)
        {
            return ((uint)b[i] << 24) | ((uint)b[i + 1] << 16) | ((uint)b[i + 2] << 8) | b[i + 3];
        }

        private static double GetDouble(byte[] b, int i)
        {
            return BitConverter.ToDouble(b.Skip(i).Take(8).Reverse().ToArray(), 0);
        }
    }
}
