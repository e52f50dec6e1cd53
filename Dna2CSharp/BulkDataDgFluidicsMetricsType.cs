/*
 * Exposes the fields of a native fluidics metrics record as read-write properties. Each getter and
 * setter forwards to a Dna2PINVOKE accessor, passing this object's handle. The status byte travels
 * by value, while the five float fields are exchanged as raw pointers wrapped without ownership.
 * The public constructor creates and owns a native record, and Dispose or the finalizer deletes an
 * owned record at most once.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataDgFluidicsMetricsType : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only by a constructor: an owned record is deleted on dispose, while a borrowed one is
  /// merely forgotten.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataDgFluidicsMetricsType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataDgFluidicsMetricsType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataDgFluidicsMetricsType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle marks a wrapper that is already disposed, so a repeated Dispose call, or the
      // finalizer after an explicit Dispose, does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataDgFluidicsMetricsType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataDgFluidicsMetricsType_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataDgFluidicsMetricsType_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_float FineVacuum {
    set {
      // A null value reaches the native setter as a zero pointer, because getCPtr maps null to
      // IntPtr.Zero.
      Dna2PINVOKE.BulkDataDgFluidicsMetricsType_FineVacuum_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataDgFluidicsMetricsType_FineVacuum_get(swigCPtr);
      // Yields null for a zero native pointer; otherwise the wrapper is built with ownership
      // false, so it is not marked as owning the floats it points to.
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float CoarseVacuum {
    set {
      Dna2PINVOKE.BulkDataDgFluidicsMetricsType_CoarseVacuum_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataDgFluidicsMetricsType_CoarseVacuum_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float CoarsePressure {
    set {
      Dna2PINVOKE.BulkDataDgFluidicsMetricsType_CoarsePressure_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataDgFluidicsMetricsType_CoarsePressure_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float AirFlow {
    set {
      Dna2PINVOKE.BulkDataDgFluidicsMetricsType_AirFlow_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataDgFluidicsMetricsType_AirFlow_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float Current {
    set {
      Dna2PINVOKE.BulkDataDgFluidicsMetricsType_Current_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataDgFluidicsMetricsType_Current_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public BulkDataDgFluidicsMetricsType() : this(Dna2PINVOKE.new_BulkDataDgFluidicsMetricsType(), true) {
  }

}
