/*
 * Carries a native pointer as an opaque handle, with no member that reads or changes what it
 * points to. Internal code builds it from an IntPtr and hands it back to native calls through
 * getCPtr, which sends IntPtr.Zero for a null wrapper.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__mapT_unsigned_short_std__vectorT_std__shared_ptrT_VectorChar_t_t_std__lessT_unsigned_short_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_unsigned_short_std__vectorT_std__shared_ptrT_VectorChar_t_t_std__lessT_unsigned_short_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_unsigned_short_std__vectorT_std__shared_ptrT_VectorChar_t_t_std__lessT_unsigned_short_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_unsigned_short_std__vectorT_std__shared_ptrT_VectorChar_t_t_std__lessT_unsigned_short_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
