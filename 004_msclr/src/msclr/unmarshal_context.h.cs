/*
 * Cleanup node owning a native byte buffer, which is released through Module1.FreeMemory on
 * Dispose. Both Dispose paths reach InternalCleanup, which skips a null pointer.
 */
using System;

namespace msclr
{
namespace interop
{
    class char_to_utf : context_node_base, IDisposable
    {
        unsafe sbyte* _ptr;

        void char_to_utfCleanup()
        {
            InternalCleanup();
        }

        unsafe void InternalCleanup()
        {
            if (_ptr != null)
            {
                Module1.FreeMemory((void*)_ptr);
            }
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // delete managed resources
                char_to_utfCleanup();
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
