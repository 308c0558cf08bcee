/*
 * Exposes one shared object, SyncObj, for callers to lock on.
 */
using System;

namespace NX_Fit_Lib
{
    public class SyncObject
    {
        public SyncObject()
        {

        }

        public static Object SyncObj = new Object();
    }
}
