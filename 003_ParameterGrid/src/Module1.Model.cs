/*
 * Small operations on native-layout records held in unmanaged memory from Marshal.AllocHGlobal:
 * reading text fields, indexing a list of flow operation entries, freeing vector and Any buffers,
 * and struct-to-struct copies. The free routines use FreeHGlobal, so any pointer passed to them
 * must come from AllocHGlobal. The copies duplicate struct bytes without touching what their
 * pointers reach.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// グリッドが呼ぶネイティブ側の関数を、Instructions のデータモデル（Core/Instructions.cs）の上に書いたもの。
/// レコードはプロセスヒープ（Marshal.AllocHGlobal）に置く。
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>文字列の先頭（ANSI）</summary>
    internal static sbyte* pcp(std.ArgBase* s)
    {
        return s->text;
    }

    /// <summary>文字列が等しいか</summary>
    internal static bool find(std.ArgBase* a, std.ArgBase* b)
    {
        // Builds managed strings from both null-terminated texts and compares them ordinally with
        // ==.
        return new string(pcp(a)) == new string(pcp(b));
    }

    internal static uint FlowOperationSize(std.FlowListHolder* singles)
    {
        return singles->count;
    }

    /// <summary>
    /// Plain pointer arithmetic with no bounds check; pos must stay below FlowOperationSize, so
    /// with count 3 only 0 to 2 are valid.
    /// </summary>
    internal static Instructions.other.FlowOperationInfo.Single* GetFlowOperationInfoAt(std.FlowListHolder* singles, uint pos)
    {
        return singles->first + pos;
    }

    /// <summary>選択パーツの一覧を解放する（flags の bit0：一覧そのものも解放）</summary>
    internal static void* DestroyVector(std.ObjectAllocator* vector, uint flags)
    {
        // Nulling first and zeroing count make a repeat call a harmless no-op on the buffer. With
        // bit0 set, the returned address is already freed and must not be read.
        if (vector->first != null)
        {
            Marshal.FreeHGlobal((IntPtr)vector->first);
            vector->first = null;
        }
        vector->count = 0;
        if ((flags & 1) != 0)
        {
            Marshal.FreeHGlobal((IntPtr)vector);
        }
        return vector;
    }

    /// <summary>複製したパラメータを解放する（flags の bit0：Any そのものも解放）</summary>
    internal static void* DeleteAny(Core.Any* any, uint flags)
    {
        // Same pattern as DestroyVector, applied to the Any's data buffer.
        if (any->m_data != null)
        {
            Marshal.FreeHGlobal((IntPtr)any->m_data);
            any->m_data = null;
        }
        if ((flags & 1) != 0)
        {
            Marshal.FreeHGlobal((IntPtr)any);
        }
        return any;
    }

    internal static void @delete(void* p)
    {
        if (p != null)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    /// <summary>
    /// Copies the struct bytes; any pointers it holds end up shared by target and source, so only
    /// one side may free them.
    /// </summary>
    internal static std.NativeValueOne* AssignAllocator(std.NativeValueOne* target, std.NativeValueOne* source)
    {
        *target = *source;
        return target;
    }

    internal static std.NativeValueTwo* CopyAllocator(std.NativeValueTwo* target, std.NativeValueTwo* source)
    {
        *target = *source;
        return target;
    }

    internal static void CopyNativeValueThree(std.NativeValueThree* target, std.NativeValueThree* source) { *target = *source; }
    internal static void CopyNativeValueFour(std.NativeValueFour* target, std.NativeValueFour* source) { *target = *source; }
    internal static void CopyNativeValueFive(std.NativeValueFive* target, std.NativeValueFive* source) { *target = *source; }
    internal static void CopyNativeValueSix(std.NativeValueSix* target, std.NativeValueSix* source) { *target = *source; }
    internal static void CopyNativeValueSeven(std.NativeValueSeven* target, std.NativeValueSeven* source) { *target = *source; }
    internal static void CopyNativeValueEight(std.NativeValueEight* target, std.NativeValueEight* source) { *target = *source; }
}
