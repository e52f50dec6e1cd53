// Stand-in for the native instrument library (dna2Instrument): a native struct, kept as its field
// values by name. Members that are structs or vectors themselves are created with the struct.
using System.Collections.Generic;
using System.Linq;

namespace Dna2InstrumentNative
{
    public sealed class NativeStruct
    {
        private readonly Dictionary<string, object> m_Fields = new Dictionary<string, object>();

        public NativeStruct(string type)
        {
            Type = type;
        }

        public string Type { get; }

        /// <summary>
        /// A field never written reads as zero, as in a value-initialised native struct.
        /// </summary>
        public T Get<T>(string field)
        {
            lock (m_Fields)
            {
                object value;
                return m_Fields.TryGetValue(field, out value) ? (T)value : default(T);
            }
        }

        public void Set(string field, object value)
        {
            lock (m_Fields)
            {
                m_Fields[field] = value;
            }
        }

        /// <summary>
        /// The struct or vector member with this name; type names the proxy class of the member.
        /// </summary>
        public object Member(string field, string type)
        {
            lock (m_Fields)
            {
                object value;
                if (!m_Fields.TryGetValue(field, out value))
                {
                    value = type.StartsWith("Vector") ? (object)new NativeVector() : new NativeStruct(type);
                    m_Fields[field] = value;
                }
                return value;
            }
        }

        /// <summary>
        /// Struct assignment: every field of other is copied into this struct, members deeply.
        /// </summary>
        public void Assign(NativeStruct other)
        {
            var copy = other.Clone();
            var dropped = Members();
            lock (m_Fields)
            {
                m_Fields.Clear();
                foreach (var field in copy.m_Fields)
                    m_Fields[field.Key] = field.Value;
            }
            NativeHeap.Release(dropped);
        }

        public NativeStruct Clone()
        {
            var copy = new NativeStruct(Type);
            lock (m_Fields)
            {
                foreach (var field in m_Fields)
                    copy.m_Fields[field.Key] = NativeHeap.Clone(field.Value);
            }
            return copy;
        }

        internal List<object> Members()
        {
            lock (m_Fields)
            {
                return m_Fields.Values.Where(v => v is NativeStruct || v is NativeVector).ToList();
            }
        }
    }
}
