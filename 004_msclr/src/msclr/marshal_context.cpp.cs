/*
 * Copies a managed string into HGlobal memory as UTF-16 and hands the caller a raw pointer to it.
 * The instance owns that block and frees it on Dispose. Both Dispose paths lead to
 * InternalCleanup.
 */
using System;
using System.Runtime.InteropServices;

namespace msclr
{
namespace interop
{
    class string_to_hglobal_uni : context_node_base, IDisposable
    {
        System.IntPtr _ip;

        /// <summary>
        /// The pointer written to _to_object stays valid only until this object is disposed. A null
        /// string yields IntPtr.Zero.
        /// </summary>
        public unsafe string_to_hglobal_uni(char** _to_object, String _from_object)
        {
            // Marshal the specified string to unmanaged memory.
            // Allocates a nativeString using System::Runtime::InteropServices::Marshal::StringToHGlobalUni
            System.IntPtr nativeString = Marshal.StringToHGlobalUni(_from_object);
            _ip = nativeString;

            *_to_object = (char*)_ip.ToPointer();
        }

        void string_to_hglobal_uniCleanup()
        {
            InternalCleanup();
        }

        void InternalCleanup()
        {
            // A zero handle is skipped, so a null source string frees nothing.
            if (_ip != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // delete managed resources
                string_to_hglobal_uniCleanup();
            }
            else
            {
                // delete unmanaged resources
                InternalCleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Prevent GC from calling Finalizer
            GC.SuppressFinalize(this);
        }
    }
}
}
