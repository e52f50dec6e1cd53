/*
 * Wraps a native fluidics metrics object behind a handle and offers read-only calls into
 * Dna2PINVOKE. Each call passes this object's handle. The public constructor asks the native side
 * to create the object and takes ownership of it. The internal constructor wraps an existing
 * pointer with whatever ownership the caller chooses. Dispose or the finalizer releases an owned
 * object at most once, then leaves the handle at zero.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataDgFluidicsMetrics : global::System.IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable for the whole of
  /// each native call that receives the handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before issuing
  /// the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataDgFluidicsMetrics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataDgFluidicsMetrics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataDgFluidicsMetrics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is never read, so the explicit path and the finalizer path behave the same.
  /// A non-owning wrapper only drops its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataDgFluidicsMetrics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataDgFluidicsMetrics() : this(Dna2PINVOKE.new_BulkDataDgFluidicsMetrics(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataDgFluidicsMetrics_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public VectorFloat FineVacuum() {
    // Each call fetches a native vector and wraps it with the ownership flag set, so the returned
    // VectorFloat, not this object, is marked as owning it.
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataDgFluidicsMetrics_FineVacuum(swigCPtr), true);
    return ret;
  }

  public VectorFloat CoarseVacuum() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataDgFluidicsMetrics_CoarseVacuum(swigCPtr), true);
    return ret;
  }

  public VectorFloat CoarsePressure() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataDgFluidicsMetrics_CoarsePressure(swigCPtr), true);
    return ret;
  }

  public VectorFloat AirFlow() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataDgFluidicsMetrics_AirFlow(swigCPtr), true);
    return ret;
  }

  public VectorFloat Current() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataDgFluidicsMetrics_Current(swigCPtr), true);
    return ret;
  }

}
