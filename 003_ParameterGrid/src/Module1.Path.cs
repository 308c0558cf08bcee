using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Splits a path at its last separator into the folder (with the separator) and the file name.
    /// </summary>
    internal static void SplitPathName(string path_name, ref string dir, ref string file)
    {
        int pos = path_name.LastIndexOfAny(new char[] { '\\', '/' });
        dir = path_name.Substring(0, pos + 1);
        file = path_name.Substring(pos + 1);
    }

    /// <summary>
    /// Releases a native buffer allocated from the process heap.
    /// </summary>
    internal static void FreeMemory(void* ptr)
    {
        Marshal.FreeHGlobal((IntPtr)ptr);
    }
}
