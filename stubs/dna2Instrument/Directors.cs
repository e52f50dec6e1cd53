// Stand-in for the native instrument library (dna2Instrument): the SWIG directors of IStatusCallback
// and LogCallback. The native object keeps the managed delegates that director_connect hands over
// and calls them when the library raises an event.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Dna2InstrumentNative
{
    public static class Directors
    {
        private sealed class Director
        {
            public Delegate[] Methods = new Delegate[0];
        }

        public static IntPtr New(string type)
        {
            return NativeHeap.AddressOf(new Director());
        }

        /// <summary>
        /// A null delegate means the managed class does not override that method.
        /// </summary>
        public static void Connect(HandleRef self, params Delegate[] methods)
        {
            NativeHeap.Get<Director>(self).Methods = methods;
        }

        public static void Call(HandleRef self, int method, params object[] args)
        {
            Call(self.Handle, method, args);
        }

        /// <summary>
        /// The virtual call of method number method: the managed override when there is one,
        /// otherwise the base implementation, which does nothing.
        /// </summary>
        public static void Call(IntPtr self, int method, params object[] args)
        {
            if (Pending.IsSet)
                return;
            var director = NativeHeap.Get<Director>(self);
            Delegate target = method < director.Methods.Length ? director.Methods[method] : null;
            if (target == null)
                return;
            try
            {
                target.DynamicInvoke(args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// The base implementation of every callback method does nothing.
        /// </summary>
        public static void CallBase(HandleRef self)
        {
            NativeHeap.Get<Director>(self);
        }
    }
}
