/*
 * Wraps a native message struct whose fields are read and written one at a time through
 * Dna2PINVOKE calls on the stored pointer. The fields are a byte TransactionId, a nested
 * CmdServiceStruct, a byte PropertyId and a Data pointer. The public constructor owns the new
 * native object, and Dispose or the finalizer releases it once.
 */
using System;
using System.Runtime.InteropServices;

public class CmdCfgMessageRawStruct : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CmdCfgMessageRawStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CmdCfgMessageRawStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CmdCfgMessageRawStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock plus the zeroed handle make repeat Dispose calls, and a finalizer run after Dispose,
  /// do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_CmdCfgMessageRawStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte TransactionId {
    set {
      Dna2PINVOKE.CmdCfgMessageRawStruct_TransactionId_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.CmdCfgMessageRawStruct_TransactionId_get(swigCPtr);
      return ret;
    } 
  }

  public CmdServiceStruct CmdEvtServiceStruct {
    set {
      Dna2PINVOKE.CmdCfgMessageRawStruct_CmdEvtServiceStruct_set(swigCPtr, CmdServiceStruct.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.CmdCfgMessageRawStruct_CmdEvtServiceStruct_get(swigCPtr);
      // Each read wraps the nested struct's pointer without ownership, so disposing the result
      // never calls a delete function; zero gives null.
      CmdServiceStruct ret = (cPtr == IntPtr.Zero) ? null : new CmdServiceStruct(cPtr, false);
      return ret;
    } 
  }

  public byte PropertyId {
    set {
      Dna2PINVOKE.CmdCfgMessageRawStruct_PropertyId_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.CmdCfgMessageRawStruct_PropertyId_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Data {
    set {
      // Data is an opaque pointer wrapper with no length attached. The setter passes that
      // wrapper's pointer, or zero for null.
      Dna2PINVOKE.CmdCfgMessageRawStruct_Data_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.CmdCfgMessageRawStruct_Data_get(swigCPtr);
      // The returned pointer wrapper is built with ownership false, like the nested struct above.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public CmdCfgMessageRawStruct() : this(Dna2PINVOKE.new_CmdCfgMessageRawStruct(), true) {
  }

}
