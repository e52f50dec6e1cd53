// Stand-in for the native instrument library (dna2Instrument): its heap. Native objects are managed
// objects here, and the pointers the proxies hold are addresses handed out by this table.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Dna2InstrumentNative
{
    public static class NativeHeap
    {
        private static readonly object s_Sync = new object();
        private static readonly Dictionary<IntPtr, object> s_Objects = new Dictionary<IntPtr, object>();
        private static readonly Dictionary<object, IntPtr> s_Addresses = new Dictionary<object, IntPtr>(new SameObject());
        private static long s_Next = 0x10000;

        /// <summary>
        /// Address of an object: a new one for a new object, the same one each time for an object
        /// held inside another (a struct member or a vector element).
        /// </summary>
        public static IntPtr AddressOf(object o)
        {
            lock (s_Sync)
            {
                IntPtr address;
                if (!s_Addresses.TryGetValue(o, out address))
                {
                    s_Next += 16;
                    address = new IntPtr(s_Next);
                    s_Addresses[o] = address;
                    s_Objects[address] = o;
                }
                return address;
            }
        }

        /// <summary>
        /// Dereferences a pointer. A null or freed pointer throws NullReferenceException, the
        /// managed counterpart of the access violation the native library would cause.
        /// </summary>
        public static T Get<T>(HandleRef h) where T : class
        {
            return Get<T>(h.Handle);
        }

        public static T Get<T>(IntPtr address) where T : class
        {
            object o;
            lock (s_Sync)
            {
                s_Objects.TryGetValue(address, out o);
            }
            T t = o as T;
            if (t == null)
                throw new NullReferenceException(string.Format("Native pointer 0x{0:X} does not point to a {1}.", address.ToInt64(), typeof(T).Name));
            return t;
        }

        /// <summary>
        /// Deletes an object together with the addresses of the objects it holds.
        /// </summary>
        public static void Free(HandleRef h)
        {
            lock (s_Sync)
            {
                object o;
                if (s_Objects.TryGetValue(h.Handle, out o))
                    Forget(o);
            }
        }

        /// <summary>
        /// Drops the addresses of objects a struct or vector no longer holds (replaced or removed
        /// members and elements).
        /// </summary>
        internal static void Release(IEnumerable<object> dropped)
        {
            lock (s_Sync)
            {
                foreach (object o in dropped)
                    if (o is NativeStruct || o is NativeVector)
                        Forget(o);
            }
        }

        private static void Forget(object o)
        {
            IntPtr address;
            if (s_Addresses.TryGetValue(o, out address))
            {
                s_Addresses.Remove(o);
                s_Objects.Remove(address);
            }
            var s = o as NativeStruct;
            if (s != null)
                foreach (object child in s.Members())
                    Forget(child);
            var v = o as NativeVector;
            if (v != null)
                foreach (object child in v.Snapshot())
                    if (child is NativeStruct)
                        Forget(child);
        }

        /// <summary>
        /// A new copy of a struct or vector, as passed by value to a director callback; the
        /// receiving proxy owns it.
        /// </summary>
        public static IntPtr Copy(HandleRef h)
        {
            if (h.Handle == IntPtr.Zero)
            {
                Pending.Set(new ArgumentNullException("Attempt to dereference null object"));
                return IntPtr.Zero;
            }
            return AddressOf(Clone(Get<object>(h)));
        }

        internal static object Clone(object o)
        {
            var s = o as NativeStruct;
            if (s != null)
                return s.Clone();
            var v = o as NativeVector;
            if (v != null)
                return v.Clone();
            return o;
        }

        private sealed class SameObject : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object o)
            {
                return RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
