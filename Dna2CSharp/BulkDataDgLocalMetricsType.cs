/*
 * Exposes a native local metrics record as read-write properties. Each accessor makes one
 * Dna2PINVOKE call with this object's handle. The status byte is copied by value, while the four
 * float fields are handed over as raw pointers. Getters wrap those pointers without ownership, and
 * setters unwrap them through getCPtr. The public constructor creates and owns the record, and
 * Dispose releases it.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataDgLocalMetricsType : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose zeroes the handle without calling the native delete, leaving the record to
  /// whoever owns it.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataDgLocalMetricsType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataDgLocalMetricsType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataDgLocalMetricsType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Under the lock only one caller can see a non-zero handle, so concurrent Dispose calls
      // cannot both reach the delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataDgLocalMetricsType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataDgLocalMetricsType_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataDgLocalMetricsType_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_float HeatStakerTemp {
    set {
      // Passing null sends IntPtr.Zero as the new pointer, because getCPtr turns a null wrapper
      // into a zero handle.
      Dna2PINVOKE.BulkDataDgLocalMetricsType_HeatStakerTemp_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataDgLocalMetricsType_HeatStakerTemp_get(swigCPtr);
      // Every read makes a fresh non-owning wrapper, or returns null when the native field holds a
      // zero pointer.
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float PlateTemp {
    set {
      Dna2PINVOKE.BulkDataDgLocalMetricsType_PlateTemp_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataDgLocalMetricsType_PlateTemp_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float AmbientTemp {
    set {
      Dna2PINVOKE.BulkDataDgLocalMetricsType_AmbientTemp_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataDgLocalMetricsType_AmbientTemp_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float Current {
    set {
      Dna2PINVOKE.BulkDataDgLocalMetricsType_Current_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataDgLocalMetricsType_Current_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public BulkDataDgLocalMetricsType() : this(Dna2PINVOKE.new_BulkDataDgLocalMetricsType(), true) {
  }

}
