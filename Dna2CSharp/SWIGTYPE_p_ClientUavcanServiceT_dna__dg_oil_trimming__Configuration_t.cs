/*
 * Carries a native pointer with a distinct C# type for passing into native calls; it has no
 * Dispose or finalizer, so it never releases the pointee.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ClientUavcanServiceT_dna__dg_oil_trimming__Configuration_t {
  internal SWIGTYPE_p_ClientUavcanServiceT_dna__dg_oil_trimming__Configuration_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives subclasses a zero handle to start from.
  /// </summary>
  protected SWIGTYPE_p_ClientUavcanServiceT_dna__dg_oil_trimming__Configuration_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ClientUavcanServiceT_dna__dg_oil_trimming__Configuration_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;
}
