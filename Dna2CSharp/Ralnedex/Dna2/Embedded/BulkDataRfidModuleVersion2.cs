/*
 * Wraps a native module version record, with the same two read-only fields as
 * BulkDataRfidModuleVersion1 but bound to its own native functions. The public constructor
 * allocates and owns a record, and Dispose or the finalizer deletes it once.
 */
namespace Ralnedex.Dna2.Embedded {

using System;
using System.Runtime.InteropServices;

public class BulkDataRfidModuleVersion2 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataRfidModuleVersion2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataRfidModuleVersion2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataRfidModuleVersion2() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Already-released instances have a zero handle and skip the whole block.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataRfidModuleVersion2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataRfidModuleVersion2() : this(Dna2PINVOKE.new_BulkDataRfidModuleVersion2(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataRfidModuleVersion2_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call yields a new VectorByte that owns its native result, so the caller should dispose
  /// it.
  /// </summary>
  public VectorByte Version() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataRfidModuleVersion2_Version(swigCPtr), true);
    return ret;
  }

}

}
