/*
 * Declares field-less pointer-only structs whose static CopyFrom and Destroy helpers pass the raw
 * target and source addresses to Module1 routines, so all copying and teardown of the underlying
 * objects happens there. UnmanagedUnicodeString copies a managed string into unmanaged memory and
 * writes a char pointer to that copy into the caller's slot. It frees the memory at most once, on
 * Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace boost
{
    /// <summary>
    /// Size fixes the struct at 8 bytes even though it declares no fields, so pointers to it step
    /// and embed by that size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct NativeHandle
    {
        public static void CopyFrom(NativeHandle* target, NativeHandle* source)
        {
            Module1.AssignSharedPointerYx(target, source);
        }

        public static void Destroy(NativeHandle* target)
        {
            Module1.ReleaseSharedCountYx(target);
        }
    }
}

namespace std
{
    internal unsafe struct NativeCell
    {
        public static void CopyFrom(NativeCell* target, NativeCell* source)
        {
            Module1.GetAllocatorBase(target, source);
        }
    }

    internal unsafe struct NativeSlot
    {
        public static void CopyFrom(NativeSlot* target, NativeSlot* source)
        {
            Module1.AssignNativeSlot(target, source);
        }
    }

    internal unsafe struct NativeNode
    {
        public static void CopyFrom(NativeNode* target, NativeNode* source)
        {
            Module1.AssignNativeNode(target, source);
        }
    }

    internal unsafe struct NativeRange
    {
        public static void CopyFrom(NativeRange* target, NativeRange* source)
        {
            Module1.AssignStorageAllocator(target, source);
        }
    }
}

namespace boost.property_tree
{
    /// <summary>
    /// Likewise fixed at 32 bytes. Destroy hands the node to Module1 for teardown.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal unsafe struct NativeTreeNode
    {
        public static void CopyFrom(NativeTreeNode* target, NativeTreeNode* source)
        {
            Module1.AssignNativeTreeNode(target, source);
        }

        public static void Destroy(NativeTreeNode* target)
        {
            Module1.DestroyNativeTreeNode(target);
        }
    }
}

namespace std
{
    internal unsafe struct NativeKey
    {
        public static void CopyFrom(NativeKey* target, NativeKey* source)
        {
            Module1.AssignNativeKey(target, source);
        }
    }

    internal unsafe struct NativeValue
    {
        public static void CopyFrom(NativeValue* target, NativeValue* source)
        {
            Module1.AssignNativeValue(target, source);
        }
    }
}

namespace msclr
{
    namespace interop
    {
        internal class UnmanagedUnicodeString : context_node_base, IDisposable
        {
            private IntPtr _ip;

            public unsafe UnmanagedUnicodeString(char** _to_object, string _from_object)
            {
                IntPtr _marshaled_from_object;
                // The string is copied as null-terminated UTF-16 into global heap memory. A null
                // string yields IntPtr.Zero, which leaves the caller's pointer null and makes
                // _destruct do nothing.
                _marshaled_from_object = Marshal.StringToHGlobalUni(_from_object);
                _ip = _marshaled_from_object;
                *_to_object = (char*)_ip.ToPointer();
            }

            ~UnmanagedUnicodeString()
            {
                Dispose(false);
            }

            private void _finalize()
            {
                _destruct();
            }

            private void _destruct()
            {
                // Zeroing _ip after the free means a repeated Dispose, or a finalizer run after
                // Dispose, does not free twice. The caller's char pointer is invalid once this
                // runs.
                if (_ip != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(_ip);
                    _ip = IntPtr.Zero;
                }
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                    _finalize();
                else
                    _destruct();
            }

            public void Dispose()
            {
                Dispose(true);
                // The memory is already released, so the finalizer is suppressed.
                GC.SuppressFinalize(this);
            }
        }
    }
}
