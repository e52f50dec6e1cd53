/*
 * Wraps a native pair of a NodeIds value and a byte, with first and second forwarding reads and
 * writes to the native fields through Dna2PINVOKE. The public constructors create and own a native
 * pair and free it on Dispose or finalization. The internal constructor can wrap a pair it does
 * not own.
 */
using System;
using System.Runtime.InteropServices;

namespace DnaDataAccess.SwigInterface
{
    public class PairNodeIdsToEventsS : global::System.IDisposable
    {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal PairNodeIdsToEventsS(global::System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PairNodeIdsToEventsS obj)
        {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~PairNodeIdsToEventsS()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Locked so an explicit Dispose and the finalizer cannot both delete. The ownership flag
        /// is cleared before the delete, and the handle is zeroed afterwards, so later calls do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        Dna2PINVOKE.delete_PairNodeIdsToEventsS(swigCPtr);
                    }
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
            }
        }

        public PairNodeIdsToEventsS() : this(Dna2PINVOKE.new_PairNodeIdsToEventsS__SWIG_0(), true)
        {
        }

        /// <summary>
        /// first is passed to native code as its int value.
        /// </summary>
        public PairNodeIdsToEventsS(NodeIds first, byte second) : this(Dna2PINVOKE.new_PairNodeIdsToEventsS__SWIG_1((int)first, second), true)
        {
        }

        /// <summary>
        /// Creates a new native pair from other's handle; a null other is sent as a zero handle.
        /// This constructor checks for a pending native exception after the call, which the other
        /// members here do not.
        /// </summary>
        public PairNodeIdsToEventsS(PairNodeIdsToEventsS other) : this(Dna2PINVOKE.new_PairNodeIdsToEventsS__SWIG_2(PairNodeIdsToEventsS.getCPtr(other)), true)
        {
            if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The unchecked cast lets an int with no named NodeIds member round-trip unchanged.
        /// </summary>
        public NodeIds first
        {
            set
            {
                Dna2PINVOKE.PairNodeIdsToEventsS_first_set(swigCPtr, (int)value);
            }
            get
            {
                NodeIds ret = (NodeIds)Dna2PINVOKE.PairNodeIdsToEventsS_first_get(swigCPtr);
                return ret;
            }
        }

        public byte second
        {
            set
            {
                Dna2PINVOKE.PairNodeIdsToEventsS_second_set(swigCPtr, value);
            }
            get
            {
                byte ret = Dna2PINVOKE.PairNodeIdsToEventsS_second_get(swigCPtr);
                return ret;
            }
        }
    }
}
