/*
 * Read-only view of a native board metrics object. The public constructor creates and owns it, and
 * each accessor calls a Dna2PINVOKE function with the stored handle. Dispose or the finalizer
 * deletes it once under a lock.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBoardMetrics : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataBoardMetrics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBoardMetrics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBoardMetrics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBoardMetrics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataBoardMetrics() : this(Dna2PINVOKE.new_BulkDataBoardMetrics(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataBoardMetrics_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public VectorFloat Field1() {
    // The returned VectorFloat owns its native pointer (true). Every call yields a separate
    // wrapper that frees its own memory on Dispose or finalization.
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataBoardMetrics_Field1(swigCPtr), true);
    return ret;
  }

  public VectorFloat Field2() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataBoardMetrics_Field2(swigCPtr), true);
    return ret;
  }

  public VectorFloat Field3() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataBoardMetrics_Field3(swigCPtr), true);
    return ret;
  }

  public VectorFloat Field4() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataBoardMetrics_Field4(swigCPtr), true);
    return ret;
  }

}
