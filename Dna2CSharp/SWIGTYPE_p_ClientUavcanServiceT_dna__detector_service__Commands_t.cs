/*
 * Typed C# handle around a native pointer; other wrappers unwrap it with getCPtr, and it performs
 * no cleanup of its own.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ClientUavcanServiceT_dna__detector_service__Commands_t {
  internal SWIGTYPE_p_ClientUavcanServiceT_dna__detector_service__Commands_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ClientUavcanServiceT_dna__detector_service__Commands_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns a zero handle for null, so native code sees a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_ClientUavcanServiceT_dna__detector_service__Commands_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;
}
