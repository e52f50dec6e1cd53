/*
 * Exposes a native slot status record as read-write properties. The status byte is passed by
 * value, while the Status field is handled as a raw byte pointer. Reading it wraps the pointer
 * without ownership, and writing it passes the pointer through getCPtr. Lifetime follows the
 * shared pattern: an owned record is deleted once on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataHotelSlotStatusType : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataHotelSlotStatusType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataHotelSlotStatusType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataHotelSlotStatusType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataHotelSlotStatusType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataHotelSlotStatusType_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataHotelSlotStatusType_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Status {
    set {
      // A null value is sent as a zero pointer, because getCPtr maps null to IntPtr.Zero.
      Dna2PINVOKE.BulkDataHotelSlotStatusType_Status_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataHotelSlotStatusType_Status_get(swigCPtr);
      // Returns null for a zero pointer; otherwise it wraps the pointer with ownership false, so
      // the wrapper is not marked as owning the bytes.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public BulkDataHotelSlotStatusType() : this(Dna2PINVOKE.new_BulkDataHotelSlotStatusType(), true) {
  }

}
