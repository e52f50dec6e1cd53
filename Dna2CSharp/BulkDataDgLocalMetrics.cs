/*
 * Wraps a native local metrics object, giving read-only access to a status byte and four float
 * series. Each value comes through a Dna2PINVOKE call on this object's handle. Construction with
 * or without ownership, and the single release in Dispose, follow the same pattern as the fluidics
 * metrics wrapper.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataDgLocalMetrics : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataDgLocalMetrics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataDgLocalMetrics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataDgLocalMetrics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // The handle is checked first and zeroed afterwards. A second Dispose, or the finalizer
      // after an explicit Dispose, therefore finds a zero handle and does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataDgLocalMetrics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataDgLocalMetrics() : this(Dna2PINVOKE.new_BulkDataDgLocalMetrics(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataDgLocalMetrics_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public VectorFloat HeatStakerTemp() {
    // A new owning VectorFloat is built on every call, so two calls yield two separate wrappers.
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataDgLocalMetrics_HeatStakerTemp(swigCPtr), true);
    return ret;
  }

  public VectorFloat PlateTemp() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataDgLocalMetrics_PlateTemp(swigCPtr), true);
    return ret;
  }

  public VectorFloat AmbientTemp() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataDgLocalMetrics_AmbientTemp(swigCPtr), true);
    return ret;
  }

  public VectorFloat Current() {
    VectorFloat ret = new VectorFloat(Dna2PINVOKE.BulkDataDgLocalMetrics_Current(swigCPtr), true);
    return ret;
  }

}
