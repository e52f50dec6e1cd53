// Stand-in for the native Dna2 library: the SWIG support part of the module class Dna2PINVOKE
// (pending exceptions) and the one member with a by-reference parameter, which the generator skips.
using System;
using System.Runtime.InteropServices;
using static Dna2Stub.Dna2Sim;

public static partial class Dna2PINVOKE {
  public static int IPhysicalConnection_Receive(HandleRef a0, ref ushort a1, HandleRef a2) {
    var result = Receive(a0, a2);
    a1 = result.Item1;
    return result.Item2;
  }

  /// <summary>
  /// Errors of the library are not thrown across the native boundary: they are kept here, per
  /// thread, and the proxies rethrow them after the call.
  /// </summary>
  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException;

    public static bool Pending => pendingException != null;

    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
    }

    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }
}
