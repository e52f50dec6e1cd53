/*
 * Wraps one native message structure in a managed class. The public constructor allocates the
 * structure natively, and this wrapper owns it. Each property reads or writes one field through a
 * P/Invoke call on the held handle. Dispose or the finalizer releases the structure at most once.
 */
using System;
using System.Runtime.InteropServices;

public class CmdMessageRawStruct : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CmdMessageRawStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CmdMessageRawStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CmdMessageRawStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock so that Dispose and the finalizer never both delete the native object. The
  /// ownership flag is cleared before the delete, and the handle is zeroed after it, so any later
  /// call does nothing. A wrapper that does not own its pointer only drops the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_CmdMessageRawStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte TransactionId {
    set {
      Dna2PINVOKE.CmdMessageRawStruct_TransactionId_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.CmdMessageRawStruct_TransactionId_get(swigCPtr);
      return ret;
    } 
  }

  public CmdServiceStruct CmdEvtServiceStruct {
    set {
      Dna2PINVOKE.CmdMessageRawStruct_CmdEvtServiceStruct_set(swigCPtr, CmdServiceStruct.getCPtr(value));
    } 
    get {
      // A zero pointer becomes null. Any other pointer gets a wrapper created with ownership
      // false, so disposing that wrapper never deletes the native field.
      IntPtr cPtr = Dna2PINVOKE.CmdMessageRawStruct_CmdEvtServiceStruct_get(swigCPtr);
      CmdServiceStruct ret = (cPtr == IntPtr.Zero) ? null : new CmdServiceStruct(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Data {
    set {
      Dna2PINVOKE.CmdMessageRawStruct_Data_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.CmdMessageRawStruct_Data_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public CmdMessageRawStruct() : this(Dna2PINVOKE.new_CmdMessageRawStruct(), true) {
  }

}
