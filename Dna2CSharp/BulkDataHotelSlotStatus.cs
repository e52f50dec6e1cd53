/*
 * Wraps a native slot status object with read-only calls for a status byte and a byte vector. It
 * follows the same construction and once-only release pattern as the other bulk data wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataHotelSlotStatus : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataHotelSlotStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataHotelSlotStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataHotelSlotStatus() {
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
          Dna2PINVOKE.delete_BulkDataHotelSlotStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataHotelSlotStatus() : this(Dna2PINVOKE.new_BulkDataHotelSlotStatus(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataHotelSlotStatus_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public VectorByte Status() {
    // Each call returns a new VectorByte built with the ownership flag set, so that wrapper, not
    // this one, is marked as owning the native vector.
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataHotelSlotStatus_Status(swigCPtr), true);
    return ret;
  }

}
