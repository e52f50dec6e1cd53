/*
 * Wraps a native struct with a nested CmdServiceStruct, a byte PropertyId and a Data pointer, each
 * accessed through its own Dna2PINVOKE getter and setter on the stored pointer. Unlike
 * CmdCfgMessageRawStruct, it has no TransactionId.
 */
using System;
using System.Runtime.InteropServices;

public class CmdCfgMessageStruct : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CmdCfgMessageStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CmdCfgMessageStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CmdCfgMessageStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Releases through delete_CmdCfgMessageStruct only when owned; the zeroed handle makes later
  /// calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_CmdCfgMessageStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CmdServiceStruct CmdEvtServiceStruct {
    set {
      Dna2PINVOKE.CmdCfgMessageStruct_CmdEvtServiceStruct_set(swigCPtr, CmdServiceStruct.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.CmdCfgMessageStruct_CmdEvtServiceStruct_get(swigCPtr);
      // The nested wrapper is created without ownership on each read; zero yields null.
      CmdServiceStruct ret = (cPtr == IntPtr.Zero) ? null : new CmdServiceStruct(cPtr, false);
      return ret;
    } 
  }

  public byte PropertyId {
    set {
      Dna2PINVOKE.CmdCfgMessageStruct_PropertyId_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.CmdCfgMessageStruct_PropertyId_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Data {
    set {
      // A null value is sent as a zero pointer; the pointer type carries no length.
      Dna2PINVOKE.CmdCfgMessageStruct_Data_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.CmdCfgMessageStruct_Data_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Owning constructor for a fresh native object.
  /// </summary>
  public CmdCfgMessageStruct() : this(Dna2PINVOKE.new_CmdCfgMessageStruct(), true) {
  }

}
