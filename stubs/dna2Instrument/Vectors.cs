// Stand-in for the native instrument library (dna2Instrument): the std::vector entry points of the
// Vector* proxies. Out-of-range indexes and null arguments become pending exceptions.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Dna2InstrumentNative
{
    public static class Vectors
    {
        public static IntPtr New()
        {
            return NativeHeap.AddressOf(new NativeVector());
        }

        public static IntPtr New(int capacity)
        {
            if (capacity < 0)
            {
                Pending.Set(new ArgumentOutOfRangeException("capacity", "capacity"));
                return IntPtr.Zero;
            }
            var v = new NativeVector();
            v.Items.Capacity = capacity;
            return NativeHeap.AddressOf(v);
        }

        public static IntPtr NewCopy(HandleRef other)
        {
            if (other.Handle == IntPtr.Zero)
            {
                Pending.Set(new ArgumentNullException("other"));
                return IntPtr.Zero;
            }
            return NativeHeap.AddressOf(Of(other).Clone());
        }

        public static uint Size(HandleRef self)
        {
            var v = Of(self);
            lock (v.Items) return (uint)v.Items.Count;
        }

        public static uint Capacity(HandleRef self)
        {
            var v = Of(self);
            lock (v.Items) return (uint)v.Items.Capacity;
        }

        public static void Reserve(HandleRef self, uint n)
        {
            var v = Of(self);
            lock (v.Items)
                if (n > v.Items.Capacity)
                    v.Items.Capacity = (int)n;
        }

        public static T GetItem<T>(HandleRef self, int index)
        {
            object item = Item(self, index);
            return item == null ? default(T) : (T)item;
        }

        /// <summary>
        /// Pointer to the element inside the vector; the proxy does not own it.
        /// </summary>
        public static IntPtr GetItemRef(HandleRef self, int index)
        {
            object item = Item(self, index);
            return item == null ? IntPtr.Zero : NativeHeap.AddressOf(item);
        }

        public static IntPtr GetItemCopy(HandleRef self, int index)
        {
            object item = Item(self, index);
            return item == null ? IntPtr.Zero : NativeHeap.AddressOf(NativeHeap.Clone(item));
        }

        public static void SetItem(HandleRef self, int index, object value)
        {
            object old = null;
            Apply(self, value, (v, e) =>
            {
                int i = Index(index, v.Items.Count);
                old = v.Items[i];
                v.Items[i] = e;
            });
            // A struct element replaced here is forgotten by NativeHeap, so a pointer to it taken
            // earlier through GetItemRef throws NullReferenceException when used; with a real
            // std::vector that pointer would dangle, and using it would be undefined behaviour.
            NativeHeap.Release(new[] { old });
        }

        public static void Add(HandleRef self, object value)
        {
            // A pointer taken through GetItemRef keeps pointing at the same element object after
            // Add or Insert in this stub, whereas std::vector may reallocate on insertion and
            // invalidate pointers into it.
            Apply(self, value, (v, e) => v.Items.Add(e));
        }

        public static void Insert(HandleRef self, int index, object value)
        {
            Apply(self, value, (v, e) => v.Items.Insert(Index(index, v.Items.Count + 1), e));
        }

        public static void AddRange(HandleRef self, HandleRef values)
        {
            Apply(self, values, (v, e) => v.Items.AddRange(((NativeVector)e).Items));
        }

        public static void InsertRange(HandleRef self, int index, HandleRef values)
        {
            Apply(self, values, (v, e) => v.Items.InsertRange(Index(index, v.Items.Count + 1), ((NativeVector)e).Items));
        }

        public static void SetRange(HandleRef self, int index, HandleRef values)
        {
            var dropped = new List<object>();
            Apply(self, values, (v, e) =>
            {
                var items = ((NativeVector)e).Items;
                if (index < 0 || index + items.Count > v.Items.Count)
                    throw new ArgumentOutOfRangeException("index");
                dropped.AddRange(v.Items.GetRange(index, items.Count));
                for (int i = 0; i < items.Count; i++)
                    v.Items[index + i] = items[i];
            });
            NativeHeap.Release(dropped);
        }

        public static IntPtr GetRange(HandleRef self, int index, int count)
        {
            var v = Of(self);
            var range = new NativeVector();
            if (!Try(() => { lock (v.Items) range.Items.AddRange(v.Items.GetRange(index, count)); }))
                return IntPtr.Zero;
            return NativeHeap.AddressOf(range.Clone());
        }

        public static void RemoveAt(HandleRef self, int index)
        {
            var v = Of(self);
            object old = null;
            Try(() =>
            {
                lock (v.Items)
                {
                    int i = Index(index, v.Items.Count);
                    old = v.Items[i];
                    v.Items.RemoveAt(i);
                }
            });
            NativeHeap.Release(new[] { old });
        }

        public static void RemoveRange(HandleRef self, int index, int count)
        {
            var v = Of(self);
            var removed = new List<object>();
            Try(() =>
            {
                lock (v.Items)
                {
                    removed.AddRange(v.Items.GetRange(index, count));
                    v.Items.RemoveRange(index, count);
                }
            });
            NativeHeap.Release(removed);
        }

        public static IntPtr Repeat(object value, int count)
        {
            var v = new NativeVector();
            if (count < 0)
            {
                Pending.Set(new ArgumentOutOfRangeException("count"));
                return IntPtr.Zero;
            }
            object element = Element(value);
            if (element == null)
                return IntPtr.Zero;
            for (int i = 0; i < count; i++)
                v.Items.Add(NativeHeap.Clone(element));
            return NativeHeap.AddressOf(v);
        }

        public static void Reverse(HandleRef self)
        {
            var v = Of(self);
            lock (v.Items) v.Items.Reverse();
        }

        public static void Reverse(HandleRef self, int index, int count)
        {
            var v = Of(self);
            Try(() => { lock (v.Items) v.Items.Reverse(index, count); });
        }

        public static void Clear(HandleRef self)
        {
            Of(self).Replace(new object[0]);
        }

        private static NativeVector Of(HandleRef self)
        {
            return NativeHeap.Get<NativeVector>(self);
        }

        private static object Item(HandleRef self, int index)
        {
            var v = Of(self);
            object item = null;
            Try(() => { lock (v.Items) item = v.Items[Index(index, v.Items.Count)]; });
            return item;
        }

        private static int Index(int index, int limit)
        {
            if (index < 0 || index >= limit)
                throw new ArgumentOutOfRangeException("index", "index");
            return index;
        }

        /// <summary>
        /// A struct or vector argument is copied; a plain value is stored as it is.
        /// </summary>
        private static object Element(object value)
        {
            if (!(value is HandleRef))
                return value;
            var h = (HandleRef)value;
            if (h.Handle == IntPtr.Zero)
            {
                Pending.Set(new ArgumentNullException("Attempt to dereference null object"));
                return null;
            }
            return NativeHeap.Clone(NativeHeap.Get<object>(h));
        }

        private static void Apply(HandleRef self, object value, Action<NativeVector, object> change)
        {
            var v = Of(self);
            object element = Element(value);
            if (element == null)
                return;
            Try(() => { lock (v.Items) change(v, element); });
        }

        private static bool Try(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (ArgumentException e)
            {
                Pending.Set(e);
                return false;
            }
        }
    }
}
