/*
 * Keeps a list of cleanup nodes. On Dispose it disposes, in list order, each node that implements
 * IDisposable, and ignores any other entries.
 */
using System;
using System.Collections.Generic;

namespace msclr
{
namespace interop
{
    class marshal_context : IDisposable
    {
        internal readonly LinkedList<Object> _clean_up_list = new LinkedList<Object>();

        void CleanupListCleanup()
        {
            IDisposable idisp = null;
            foreach (Object ContextNode in _clean_up_list)
            {
                idisp = ContextNode as IDisposable;
                if (idisp != null)
                {
                    // If this node is an IDisposable object, dispose it
                    idisp.Dispose();
                }
            }
        }

        /// <summary>
        /// Work happens only when disposing is true. This class declares no finalizer.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // delete managed resources
                CleanupListCleanup();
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
