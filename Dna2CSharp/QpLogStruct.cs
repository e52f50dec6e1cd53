/*
 * Wraps a native log record that holds three 16-bit values. Each property reads or writes the
 * native field through Dna2PINVOKE on every access, with nothing cached. The public constructor
 * allocates a record and owns it, and Dispose or the finalizer frees it.
 */
using System;
using System.Runtime.InteropServices;

public class QpLogStruct : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal QpLogStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(QpLogStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~QpLogStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the finalizer and an explicit Dispose from both deleting the record. Clearing
  /// swigCMemOwn first and then zeroing the handle turns repeat calls into no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_QpLogStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort StatemMachineHash {
    set {
      Dna2PINVOKE.QpLogStruct_StatemMachineHash_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.QpLogStruct_StatemMachineHash_get(swigCPtr);
      return ret;
    } 
  }

  public ushort StateHash {
    set {
      Dna2PINVOKE.QpLogStruct_StateHash_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.QpLogStruct_StateHash_get(swigCPtr);
      return ret;
    } 
  }

  public ushort QpEventId {
    set {
      Dna2PINVOKE.QpLogStruct_QpEventId_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.QpLogStruct_QpEventId_get(swigCPtr);
      return ret;
    } 
  }

  public QpLogStruct() : this(Dna2PINVOKE.new_QpLogStruct(), true) {
  }

}
