/*
 * Wraps a native board metrics record with read-write properties: a status byte and four
 * float-pointer fields, each forwarded to a Dna2PINVOKE getter or setter with the stored handle.
 * The public constructor creates and owns the record; the internal one adopts a pointer with
 * caller-chosen ownership. Disposal deletes an owned record once and resets the handle to zero.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBoardMetricsType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the record; wrappers adopted with false only forget the
  /// pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBoardMetricsType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBoardMetricsType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBoardMetricsType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Clearing the flag and the handle inside the lock makes a repeated or concurrent Dispose a
    // no-op after the first.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBoardMetricsType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataBoardMetricsType_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBoardMetricsType_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_float Field1 {
    set {
      // Only the pointer is passed to the native setter; a null value becomes a zero handle.
      Dna2PINVOKE.BulkDataBoardMetricsType_Field1_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardMetricsType_Field1_get(swigCPtr);
      // The getter wraps the returned pointer without ownership, so disposing the result leaves
      // the native floats in place; a zero pointer maps to null.
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float Field2 {
    set {
      Dna2PINVOKE.BulkDataBoardMetricsType_Field2_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardMetricsType_Field2_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float Field3 {
    set {
      Dna2PINVOKE.BulkDataBoardMetricsType_Field3_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardMetricsType_Field3_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_float Field4 {
    set {
      Dna2PINVOKE.BulkDataBoardMetricsType_Field4_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardMetricsType_Field4_get(swigCPtr);
      SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
      return ret;
    } 
  }

  public BulkDataBoardMetricsType() : this(Dna2PINVOKE.new_BulkDataBoardMetricsType(), true) {
  }

}
