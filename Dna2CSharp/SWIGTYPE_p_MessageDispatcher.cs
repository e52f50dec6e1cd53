using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to a native MessageDispatcher pointer; it never frees that memory.
/// </summary>
public class SWIGTYPE_p_MessageDispatcher {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_MessageDispatcher(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MessageDispatcher() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_MessageDispatcher obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
