/*
 * Wraps a native struct with a byte TransactionId, a byte PacketNumber and a Data pointer, the
 * same fields as CmdMessageMultiLastStruct minus Crc. Each access goes through its own Dna2PINVOKE
 * call on the stored pointer.
 */
using System;
using System.Runtime.InteropServices;

public class CmdMessageMultiStruct : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CmdMessageMultiStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CmdMessageMultiStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CmdMessageMultiStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Only an owning wrapper calls delete_CmdMessageMultiStruct; the zeroed handle makes later calls
  /// do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_CmdMessageMultiStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte TransactionId {
    set {
      Dna2PINVOKE.CmdMessageMultiStruct_TransactionId_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.CmdMessageMultiStruct_TransactionId_get(swigCPtr);
      return ret;
    } 
  }

  public byte PacketNumber {
    set {
      Dna2PINVOKE.CmdMessageMultiStruct_PacketNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.CmdMessageMultiStruct_PacketNumber_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Data {
    set {
      Dna2PINVOKE.CmdMessageMultiStruct_Data_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.CmdMessageMultiStruct_Data_get(swigCPtr);
      // A non-owning pointer wrapper is built on each read; zero gives null.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates the native object and owns it.
  /// </summary>
  public CmdMessageMultiStruct() : this(Dna2PINVOKE.new_CmdMessageMultiStruct(), true) {
  }

}
