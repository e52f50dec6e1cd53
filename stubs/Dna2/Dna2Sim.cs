// Stand-in for the native Dna2 communication library (Dna2.dll, reached through SWIG), which needs a
// Windows host and the instrument: a managed device link that 008's proxies drive through Dna2PINVOKE.
using System;
using System.Runtime.InteropServices;

namespace Dna2Stub
{
    public static class Dna2Sim
    {
        public static IntPtr R(string name, params object[] args) => P(name, "Response", args);

        public static IntPtr P(string name, string kind, params object[] args) => IntPtr.Zero;

        public static void V(string name, params object[] args) { }

        public static T C<T>(string name, params object[] args) => default(T);

        internal static Tuple<ushort, int> Receive(HandleRef self, HandleRef packet) => Tuple.Create((ushort)0, 0);
    }
}
