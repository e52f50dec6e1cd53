// Stand-in for the native instrument library (dna2Instrument): the pending-exception slot through
// which the native side reports argument errors to the managed proxies (SWIGPendingException).
using System;

namespace Dna2InstrumentNative
{
    /// <summary>
    /// One pending exception per thread. A native entry point that rejects its arguments stores the
    /// exception here and returns a default value; the proxy rethrows it after the call.
    /// </summary>
    public static class Pending
    {
        [ThreadStatic]
        private static Exception s_Pending;

        public static bool IsSet
        {
            get { return s_Pending != null; }
        }

        /// <summary>
        /// The first exception wins until it is retrieved, as with SWIG's pending exceptions.
        /// </summary>
        public static void Set(Exception e)
        {
            if (s_Pending == null)
                s_Pending = e;
        }

        public static Exception Retrieve()
        {
            Exception e = s_Pending;
            s_Pending = null;
            return e;
        }
    }
}
