/*
 * Opaque holder for a native pointer: the internal constructor stores it in a HandleRef, and
 * getCPtr hands it back, or a zero handle for null.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_NodeIds_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_NodeIds_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_NodeIds_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_NodeIds_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
