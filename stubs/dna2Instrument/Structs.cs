// Stand-in for the native instrument library (dna2Instrument): the struct entry points (new, field
// get/set, struct members, the byte-array Get/GetRef/Set of the BulkData tags).
using System;
using System.Runtime.InteropServices;

namespace Dna2InstrumentNative
{
    public static class Structs
    {
        public static IntPtr New(string type)
        {
            return NativeHeap.AddressOf(new NativeStruct(type));
        }

        public static T Get<T>(HandleRef self, string field)
        {
            return NativeHeap.Get<NativeStruct>(self).Get<T>(field);
        }

        public static void Set(HandleRef self, string field, object value)
        {
            NativeHeap.Get<NativeStruct>(self).Set(field, value);
        }

        /// <summary>
        /// String fields are std::string: never null, empty until written.
        /// </summary>
        public static string GetString(HandleRef self, string field)
        {
            return Get<string>(self, field) ?? string.Empty;
        }

        public static void SetString(HandleRef self, string field, string value)
        {
            if (value == null)
            {
                Pending.Set(new ArgumentNullException("null string"));
                return;
            }
            Set(self, field, value);
        }

        /// <summary>
        /// Pointer to a struct or vector member inside self; the proxy does not own it.
        /// </summary>
        public static IntPtr GetMember(HandleRef self, string field, string type)
        {
            return NativeHeap.AddressOf(NativeHeap.Get<NativeStruct>(self).Member(field, type));
        }

        /// <summary>
        /// Copies value into the member, which keeps its address. Like the native setter, a null value
        /// is dereferenced (NullReferenceException here).
        /// </summary>
        public static void SetMember(HandleRef self, string field, HandleRef value)
        {
            var s = NativeHeap.Get<NativeStruct>(self);
            object source = NativeHeap.Get<object>(value);
            var vector = source as NativeVector;
            if (vector != null)
                ((NativeVector)s.Member(field, "Vector")).Assign(vector);
            else
                ((NativeStruct)s.Member(field, ((NativeStruct)source).Type)).Assign((NativeStruct)source);
        }

        /// <summary>
        /// A new vector holding a copy of the byte field; the proxy owns it.
        /// </summary>
        public static IntPtr GetBytes(HandleRef self, string field)
        {
            return NativeHeap.AddressOf(Bytes(self, field).Clone());
        }

        /// <summary>
        /// A vector over the byte field itself: later Set calls show through it.
        /// </summary>
        public static IntPtr GetBytesRef(HandleRef self, string field)
        {
            return NativeHeap.AddressOf(Bytes(self, field));
        }

        /// <summary>
        /// Copies size bytes from the address data into the field.
        /// </summary>
        public static void SetBytes(HandleRef self, string field, HandleRef data, uint size)
        {
            var bytes = Bytes(self, field);
            var copy = new byte[size];
            if (size > 0)
            {
                if (data.Handle == IntPtr.Zero)
                {
                    Pending.Set(new ArgumentNullException("data_p"));
                    return;
                }
                Marshal.Copy(data.Handle, copy, 0, (int)size);
            }
            bytes.Replace(copy);
        }

        private static NativeVector Bytes(HandleRef self, string field)
        {
            return (NativeVector)NativeHeap.Get<NativeStruct>(self).Member(field, "VectorByte");
        }
    }
}
