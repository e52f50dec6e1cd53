/*
 * Wraps an opaque native pointer for typed passing through getCPtr; without Dispose or a
 * finalizer, it performs no native cleanup.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ClientUavcanServiceT_dna__dr_fluidics_routines__Configuration_t {
  internal SWIGTYPE_p_ClientUavcanServiceT_dna__dr_fluidics_routines__Configuration_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// This path leaves the handle at zero for derived classes.
  /// </summary>
  protected SWIGTYPE_p_ClientUavcanServiceT_dna__dr_fluidics_routines__Configuration_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ClientUavcanServiceT_dna__dr_fluidics_routines__Configuration_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;
}
