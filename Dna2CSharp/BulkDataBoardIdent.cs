/*
 * Wraps a native board-identification record and exposes its fields as read-only methods. Numeric
 * fields come back as uint values straight from native code, while the rest come back as
 * VectorByte objects. Nothing is cached, so each call queries the native object again. Disposal
 * deletes the native record only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBoardIdent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataBoardIdent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBoardIdent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBoardIdent() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock, plus clearing the flag before the delete, stops a finalizer run after an explicit
  /// Dispose from deleting twice. Dispose also suppresses that finalizer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBoardIdent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataBoardIdent() : this(Dna2PINVOKE.new_BulkDataBoardIdent(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataBoardIdent_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public uint ConfigurationVersion() {
    uint ret = Dna2PINVOKE.BulkDataBoardIdent_ConfigurationVersion(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returned as a full uint; no narrowing is done here.
  /// </summary>
  public uint CanID() {
    uint ret = Dna2PINVOKE.BulkDataBoardIdent_CanID(swigCPtr);
    return ret;
  }

  public uint FwVersion() {
    uint ret = Dna2PINVOKE.BulkDataBoardIdent_FwVersion(swigCPtr);
    return ret;
  }

  public uint BootVersion() {
    uint ret = Dna2PINVOKE.BulkDataBoardIdent_BootVersion(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each VectorByte accessor returns a new wrapper created with ownership true. Repeated calls
  /// therefore give separate objects, each owned by the caller and each to be disposed.
  /// </summary>
  public VectorByte DIRNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBoardIdent_DIRNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte MaterialNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBoardIdent_MaterialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte SerialNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBoardIdent_SerialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte ModuleSerialNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBoardIdent_ModuleSerialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte FwVersionDetail() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBoardIdent_FwVersionDetail(swigCPtr), true);
    return ret;
  }

  public VectorByte Spare() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBoardIdent_Spare(swigCPtr), true);
    return ret;
  }
}
