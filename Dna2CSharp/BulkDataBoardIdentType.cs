/*
 * Wraps a native board identification record so managed code can read and write its fields. Each
 * property reads or writes through a Dna2PINVOKE entry point using the stored handle, and the
 * public constructor gets its record from one. The wrapper holds one native pointer plus a flag
 * saying whether it must free it. The public constructor creates and owns a new record, while the
 * internal constructor adopts an existing pointer with whatever ownership the caller passes.
 * Dispose or the finalizer frees an owned record once and then zeroes the handle, so property
 * calls after that pass a zero handle to the native side.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBoardIdentType : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper so the wrapper is not collected while a
  /// native call using it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native record; it is cleared before the delete so
  /// a second Dispose cannot free the record again.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBoardIdentType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBoardIdentType obj) {
    // A null wrapper maps to a zero handle, so passing null into a native call sends a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBoardIdentType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after the explicit release keeps the finalizer from running Dispose
    // a second time.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking serializes an explicit Dispose against the finalizer or another thread. Example: two
    // Dispose calls on an owned wrapper delete the record once; the second call sees a zero handle
    // and returns.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBoardIdentType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Values pass straight through as bytes; a value such as 300 needs an explicit byte cast, which
  /// in an unchecked context stores 44 (300 mod 256).
  /// </summary>
  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBoardIdentType_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public uint ConfigurationVersion {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_ConfigurationVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBoardIdentType_ConfigurationVersion_get(swigCPtr);
      return ret;
    } 
  }

  public uint CanID {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_CanID_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBoardIdentType_CanID_get(swigCPtr);
      return ret;
    } 
  }

  public uint FwVersion {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_FwVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBoardIdentType_FwVersion_get(swigCPtr);
      return ret;
    } 
  }

  public uint BootVersion {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_BootVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBoardIdentType_BootVersion_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char DIRNumber {
    set {
      // A null value is sent as a zero handle via getCPtr; the native setter decides what to do
      // with it.
      Dna2PINVOKE.BulkDataBoardIdentType_DIRNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardIdentType_DIRNumber_get(swigCPtr);
      // Array-like fields come back as non-owning wrappers over the returned pointer, so disposing
      // them never frees that memory; a zero pointer yields null.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char MaterialNumber {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_MaterialNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardIdentType_MaterialNumber_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char SerialNumber {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_SerialNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardIdentType_SerialNumber_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ModuleSerialNumber {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_ModuleSerialNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardIdentType_ModuleSerialNumber_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char FwVersionDetail {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_FwVersionDetail_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardIdentType_FwVersionDetail_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Spare {
    set {
      Dna2PINVOKE.BulkDataBoardIdentType_Spare_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBoardIdentType_Spare_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The new record is owned (true), so Dispose or finalization deletes it.
  /// </summary>
  public BulkDataBoardIdentType() : this(Dna2PINVOKE.new_BulkDataBoardIdentType(), true) {
  }

}
