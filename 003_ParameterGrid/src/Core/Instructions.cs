/*
 * Defines the unmanaged records that the parameter grids read and write through pointers: parts
 * with parallel arrays of values and choice codes, per-axis motion records, flow operation lists
 * and fixed-size text buffers. Each text buffer is a fixed array whose property copies a string
 * in, truncates it so a terminating zero still fits, and reads it back up to that zero. The axis
 * records fix byte offsets and record sizes, so indexing a Single pointer moves exactly one axis
 * record. In the axis records, each IUMValue sits right before its kind integer.
 */
using System;
using System.Runtime.InteropServices;

// 命令（パーツ）のデータモデル。グリッド（ParamXxx）はこのレコードをポインタで読み書きする。
// 軸レコードのバイト位置は ParamABSDriveCommon.cs / ParamORGDrive.cs の読み出し位置がそのまま配置。

namespace Instructions
{
    /// <summary>入力の機能種別</summary>
    public static class InputType
    {
        /// <summary>
        /// Members take the default values 0 to 4 in order. The grids pass SW for name combos,
        /// STRING for memory table names, UM for variable-name checks and SCAL for kind rows.
        /// </summary>
        public enum Value
        {
            SW,
            STRING,
            UM,
            Axis,
            SCAL,
        }
    }

    /// <summary>値（実値非依存=0／UM=1／UM間接=2 の種別と、数値またはUM名の文字列）116バイト</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Size = 116)]
    public unsafe struct IUMValue
    {
        /// <summary>
        /// 0 means a plain number, 1 a user memory name and 2 an indirect user memory name. The
        /// grids treat 0 as numeric and any other value as a name.
        /// </summary>
        public int kind;
        /// <summary>
        /// 56 UTF-16 characters take 112 bytes, which with the 4-byte kind gives the declared
        /// 116-byte size.
        /// </summary>
        public fixed char text[56];

        public string Text
        {
            // Reads characters up to the first zero, which the setter always writes.
            get { fixed (char* p = text) { return new string(p); } }
            set
            {
                string s = value ?? "";
                // At most 55 characters are kept so that index n always has room for the
                // terminator; a 60-character string is cut to its first 55, and null is stored as
                // an empty string.
                int n = Math.Min(s.Length, 55);
                fixed (char* p = text)
                {
                    for (int i = 0; i < n; i++) p[i] = s[i];
                    p[n] = '\0';
                }
            }
        }
    }

    /// <summary>メモリマップテーブル値（IUMValue と同じ形）</summary>
    [StructLayout(LayoutKind.Sequential, Size = 116)]
    public struct IMMValue
    {
        public IUMValue value;
    }

    /// <summary>設定値（IUMValue と同じ形）</summary>
    [StructLayout(LayoutKind.Sequential, Size = 116)]
    public struct IniValue
    {
        public IUMValue value;
    }

    /// <summary>種別と値の組</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct KindValue
    {
        public int kind;
        public IUMValue value;
    }

    /// <summary>種別だけ（移動量などの種別）</summary>
    public struct KindOnly
    {
        public int kind;
    }

    /// <summary>
    /// パーツ（パーツ種別番号とパラメータ情報）。パラメータはステップの並び（PartsLibrary）で m_count 個：
    /// 値 m_values[i]（種別 0 数値／1 UM／2 UM間接 と文字列）、選択肢のパラメータは m_codes[i] に選択肢の番号
    /// </summary>
    public unsafe struct Part
    {
        /// <summary>
        /// Key used with FlowDocument to look up this part's parameter names and labels.
        /// </summary>
        public int m_part_type;
        public PartInfo* m_info;
        public int m_count;
        /// <summary>
        /// m_values and m_codes share the parameter index i, from 0 to m_count - 1; a grid row
        /// binds to the entry in one of the two, depending on whether the parameter has choices.
        /// </summary>
        public IniValue* m_values;
        public int* m_codes;
    }

    /// <summary>パーツのパラメータ情報（演算式の文字列）</summary>
    public unsafe struct PartInfo
    {
        public const int EXP_LENGTH = 1024;
        public fixed char m_exp[EXP_LENGTH];

        public string Exp
        {
            get { fixed (char* p = m_exp) { return new string(p); } }
            set
            {
                string s = value ?? "";
                // At most 1023 characters are stored, so the terminator stays inside the
                // 1024-character buffer.
                int n = Math.Min(s.Length, EXP_LENGTH - 1);
                fixed (char* p = m_exp)
                {
                    for (int i = 0; i < n; i++) p[i] = s[i];
                    p[n] = '\0';
                }
            }
        }
    }

    /// <summary>タスク設定</summary>
    public struct TaskInfo
    {
        public int m_task_type;
        public int m_startup;
        public int m_emergency;
    }

    /// <summary>フロー1枚のビュー（作業中のタスク設定）</summary>
    public struct WinView
    {
        public TaskInfo m_task_info;
    }

    /// <summary>パーツ種別</summary>
    public static class PartType
    {
        public enum Value
        {
            NONE = -1,
        }
    }
}

namespace Instructions.axis
{
    /// <summary>絶対位置移動（軸一覧の軸ごとに1件：m_singles[i]、軸名 m_names[i]）</summary>
    public unsafe struct ABSDriveInfo
    {
        /// <summary>
        /// m_singles and m_names each have m_count entries, one per axis, paired by index.
        /// </summary>
        public int m_count;
        public Single* m_singles;
        public IniValue* m_names;

        /// <summary>
        /// Explicit offsets put each IUMValue directly before its kind int: 92+116=208,
        /// 212+116=328, 332+116=448 and 452+116=568, and 568+4 ends the record at 572. Bytes
        /// between the execute flag and offset 88 have no field here.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 572)]
        public struct Single
        {
            [FieldOffset(0)] public bool m_execute;
            [FieldOffset(88)] public bool m_accel_mode;
            [FieldOffset(89)] public bool m_accel_set_mode;
            [FieldOffset(92)] public IUMValue m_accel_value;
            [FieldOffset(208)] public int m_accel_kind;
            [FieldOffset(212)] public IUMValue m_value;
            [FieldOffset(328)] public int m_value_kind;
            [FieldOffset(332)] public IUMValue m_speed_value;
            [FieldOffset(448)] public int m_speed_kind;
            [FieldOffset(452)] public IUMValue m_initspeed_value;
            [FieldOffset(568)] public int m_initspeed_kind;
        }
    }

    /// <summary>原点復帰（ABSDriveInfo と同じ配置）</summary>
    public unsafe struct ORGDriveInfo
    {
        public int m_count;
        public Single* m_singles;
        public IniValue* m_names;

        /// <summary>
        /// Same offsets and size as ABSDriveInfo.Single, so both types read the same bytes from a
        /// record.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 572)]
        public struct Single
        {
            [FieldOffset(0)] public bool m_execute;
            [FieldOffset(88)] public bool m_accel_mode;
            [FieldOffset(89)] public bool m_accel_set_mode;
            [FieldOffset(92)] public IUMValue m_accel_value;
            [FieldOffset(208)] public int m_accel_kind;
            [FieldOffset(212)] public IUMValue m_value;
            [FieldOffset(328)] public int m_value_kind;
            [FieldOffset(332)] public IUMValue m_speed_value;
            [FieldOffset(448)] public int m_speed_kind;
            [FieldOffset(452)] public IUMValue m_initspeed_value;
            [FieldOffset(568)] public int m_initspeed_kind;
        }
    }

    /// <summary>JOG 移動（1軸分 572 バイト）。軸一覧の軸ごとに1件：m_singles[i]、軸名 m_names[i]</summary>
    public unsafe struct JogDriveInfo
    {
        public int m_count;
        public Single* m_singles;
        public IniValue* m_names;

        /// <summary>
        /// The sequential fields take fewer bytes than the declared size. Size pads each record to
        /// 572 bytes, so m_singles[i] steps one axis per index, as it does for the absolute and
        /// home records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 572)]
        public struct Single
        {
            public bool m_execute;
            public bool m_accel_mode;
            public bool m_accel_set_mode;
            public KindOnly m_value;
            public IUMValue m_distance;
            public KindValue m_speed;
            public KindValue m_initspeed;
            public KindValue m_accel;
        }
    }

    /// <summary>インチング移動（1軸分 572 バイト）。軸一覧の軸ごとに1件：m_singles[i]、軸名 m_names[i]</summary>
    public unsafe struct InchDriveInfo
    {
        public int m_count;
        public Single* m_singles;
        public IniValue* m_names;

        /// <summary>
        /// Padded to 572 bytes in the same way as JogDriveInfo.Single.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 572)]
        public struct Single
        {
            public bool m_execute;
            public bool m_accel_mode;
            public bool m_accel_set_mode;
            public KindOnly m_value;
            public IUMValue m_distance;
            public KindValue m_speed;
            public KindValue m_initspeed;
            public KindValue m_accel;
        }
    }

    /// <summary>軸停止（軸一覧の軸ごとに1件：m_singles[i]、軸名 m_names[i]）</summary>
    public unsafe struct AbortInfo
    {
        public int m_count;
        public Single* m_singles;
        public IniValue* m_names;

        public struct Single
        {
            public bool execute;
            public bool down_stop;
        }
    }
}

namespace Instructions.other
{
    /// <summary>フロー操作（フロー一覧のフローごとに1件：実行するか、開始／停止）</summary>
    public struct FlowOperationInfo
    {
        /// <summary>
        /// The flows are reached through m_list.first, an array of m_list.count Single records.
        /// </summary>
        public std.FlowListHolder m_list;

        public struct Single
        {
            /// <summary>
            /// Flow name, stored in the one-byte-per-character buffer.
            /// </summary>
            public std.ArgBase task;
            public bool execute;
            public bool start;
        }
    }

    public struct SubroutineInfo { }
    public struct StartInfo { }
    public struct EndInfo { }
    public struct TimerInfo { }
    public struct TimerOperationInfo { }
    public struct TimerDwellInfo { }
    public struct GetTimerValueInfo { }
    public struct UMCopyInfo { }
    public struct TPDataWriteInfo { }
    public struct TPDataGetInfo { }
    public struct TPDataCWriteInfo { }
    public struct TPDataCGetInfo { }
    public struct TPDataStateInfo { }
    public struct EmergencyStopStateInfo { }
    public struct EmergencyStopStateGetInfo { }
    public struct ClearEmergencyInfo { }
    public struct ClearEmergencyEnableInfo { }
    public struct FlowStateInfo { }
    public struct WriteCPUMemoryInfo { }
    public struct ReadCPUMemoryInfo { }
}

namespace Instructions.operation
{
    public struct LshiftInfo { }
    public struct Type0Info { }
    public struct Type1Info { }
    public struct Type2Info { }
    public struct UMInfo { }
    public struct CalcExpInfo { }
}

namespace Instructions.io
{
    public struct BitOutputInfo { }
    public struct PortOutputInfo { }
    public struct BrinkOutputInfo { }
    public struct InputportGetInfo { }
    public struct OutputportGetInfo { }
    public struct InputBitInfo { }
}

namespace std
{
    /// <summary>文字列（フロー名など）</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe struct ArgBase
    {
        /// <summary>
        /// 64 bytes. Unlike IUMValue text, each character takes one byte.
        /// </summary>
        public fixed sbyte text[64];

        /// <summary>文字列（ASCII、63文字まで）</summary>
        public string Text
        {
            get { fixed (sbyte* p = text) { return new string(p); } }
            set
            {
                string s = value ?? "";
                int n = Math.Min(s.Length, 63);
                fixed (sbyte* p = text)
                {
                    // Each char is narrowed to sbyte, so only its low byte is kept. At most 63 are
                    // stored, so p[n] is still inside the buffer.
                    for (int i = 0; i < n; i++) p[i] = (sbyte)s[i];
                    p[n] = 0;
                }
            }
        }
    }

    /// <summary>フロー操作の一覧</summary>
    public unsafe struct FlowListHolder
    {
        public Instructions.other.FlowOperationInfo.Single* first;
        public uint count;
    }

    /// <summary>選択中パーツの一覧</summary>
    public unsafe struct ObjectAllocator
    {
        /// <summary>
        /// An array of count pointers to Part, so each selected part takes a second dereference.
        /// </summary>
        public Instructions.Part** first;
        public uint count;
    }
}

namespace Core
{
    /// <summary>複製したパラメータ（任意のレコード）</summary>
    public unsafe struct Any
    {
        /// <summary>
        /// Untyped pointer; the reader must cast it to the record type of the copied parameter.
        /// </summary>
        public void* m_data;
    }
}

namespace Core.detail
{
}

public static class SketchPlane
{
    /// <summary>用紙設定（+4 用紙、+8 向き、+16 スケール）</summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct FrameSetting
    {
        /// <summary>
        /// Bytes 0 to 3 and 12 to 15 carry no field, and m_scale at offset 16 sits on an 8-byte
        /// boundary inside the 24-byte record.
        /// </summary>
        [FieldOffset(4)] public int m_paper;
        [FieldOffset(8)] public int m_orientation;
        [FieldOffset(16)] public double m_scale;
    }
}
