using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to a native ClientUavcanService of dna::rfid_plate_service::Commands pointer; it never frees that memory.
/// </summary>
public class SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_plate_service__Commands_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_plate_service__Commands_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_plate_service__Commands_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_plate_service__Commands_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
