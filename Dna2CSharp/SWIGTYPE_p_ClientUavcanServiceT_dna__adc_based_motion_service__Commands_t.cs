/*
 * Holds an opaque native pointer in a HandleRef so other wrappers can pass it on through getCPtr;
 * with no Dispose or finalizer, it never frees what it points to.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ClientUavcanServiceT_dna__adc_based_motion_service__Commands_t {
  internal SWIGTYPE_p_ClientUavcanServiceT_dna__adc_based_motion_service__Commands_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ClientUavcanServiceT_dna__adc_based_motion_service__Commands_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null maps to a zero handle, reaching native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_ClientUavcanServiceT_dna__adc_based_motion_service__Commands_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;
}
