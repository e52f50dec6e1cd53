// Stand-in for the native instrument library (dna2Instrument): a std::vector. Elements are plain
// values (byte, int) or structs; a struct element is a copy of what was added.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Dna2InstrumentNative
{
    public sealed class NativeVector
    {
        internal readonly List<object> Items = new List<object>();

        public List<object> Snapshot()
        {
            lock (Items)
            {
                return Items.ToList();
            }
        }

        public NativeVector Clone()
        {
            var copy = new NativeVector();
            lock (Items)
            {
                copy.Items.AddRange(Items.Select(NativeHeap.Clone));
            }
            return copy;
        }

        /// <summary>
        /// Vector assignment: the elements of other are copied into this vector.
        /// </summary>
        public void Assign(NativeVector other)
        {
            Replace(other.Clone().Items);
        }

        public void Replace(IEnumerable items)
        {
            var list = items.Cast<object>().ToList();
            List<object> dropped;
            lock (Items)
            {
                dropped = Items.ToList();
                Items.Clear();
                Items.AddRange(list);
            }
            NativeHeap.Release(dropped);
        }
    }
}
