using System;
using System.Runtime.InteropServices;

// 命令（パーツ）のデータモデル。グリッド（ParamXxx）はこのレコードをポインタで読み書きする。
// 軸レコードのバイト位置は ParamABSDriveCommon.cs / ParamORGDrive.cs の読み出し位置がそのまま配置。

namespace Instructions
{
    /// <summary>入力の機能種別</summary>
    public static class InputType
    {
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
        public int kind;
        public fixed char text[56];

        public string Text
        {
            get { fixed (char* p = text) { return new string(p); } }
            set
            {
                string s = value ?? "";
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

    /// <summary>パーツ（パーツ種別番号とパラメータ情報）</summary>
    public unsafe struct Part
    {
        public int m_part_type;
        public PartInfo* m_info;
    }

    /// <summary>パーツのパラメータ情報（演算式の文字列）</summary>
    public struct PartInfo
    {
        public IUMValue m_exp;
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
    /// <summary>絶対位置移動（1軸分 572 バイト）</summary>
    public struct ABSDriveInfo
    {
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
    public struct ORGDriveInfo
    {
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

    /// <summary>JOG 移動（1軸分 572 バイト）</summary>
    public struct JogDriveInfo
    {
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

    /// <summary>インチング移動（1軸分 572 バイト）</summary>
    public struct InchDriveInfo
    {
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

    /// <summary>軸停止</summary>
    public struct AbortInfo
    {
        public struct Single
        {
            public bool execute;
            public bool down_stop;
        }
    }
}

namespace Instructions.other
{
    /// <summary>フロー操作（開始／停止するフロー）</summary>
    public struct FlowOperationInfo
    {
        public struct Single
        {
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
        public fixed sbyte text[64];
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
        public Instructions.Part** first;
        public uint count;
    }
}

namespace Core
{
    /// <summary>複製したパラメータ（任意のレコード）</summary>
    public unsafe struct Any
    {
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
        [FieldOffset(4)] public int m_paper;
        [FieldOffset(8)] public int m_orientation;
        [FieldOffset(16)] public double m_scale;
    }
}
