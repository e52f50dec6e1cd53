/*
 * Wraps a native struct with a byte TransactionId, a byte PacketNumber, a Data pointer and a
 * ushort Crc. Every access is a direct Dna2PINVOKE call, so the values live only on the native
 * side, and the public constructor owns what it creates.
 */
using System;
using System.Runtime.InteropServices;

public class CmdMessageMultiLastStruct : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CmdMessageMultiLastStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CmdMessageMultiLastStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CmdMessageMultiLastStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clears ownership before calling delete_CmdMessageMultiLastStruct, so the object cannot be
  /// released twice under repeated or concurrent Dispose calls.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_CmdMessageMultiLastStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte TransactionId {
    set {
      Dna2PINVOKE.CmdMessageMultiLastStruct_TransactionId_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.CmdMessageMultiLastStruct_TransactionId_get(swigCPtr);
      return ret;
    } 
  }

  public byte PacketNumber {
    set {
      Dna2PINVOKE.CmdMessageMultiLastStruct_PacketNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.CmdMessageMultiLastStruct_PacketNumber_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Data {
    set {
      Dna2PINVOKE.CmdMessageMultiLastStruct_Data_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.CmdMessageMultiLastStruct_Data_get(swigCPtr);
      // The returned wrapper does not own the Data pointer, and a zero pointer yields null.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// A plain ushort round trip; nothing in this class computes it or checks it against Data.
  /// </summary>
  public ushort Crc {
    set {
      Dna2PINVOKE.CmdMessageMultiLastStruct_Crc_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.CmdMessageMultiLastStruct_Crc_get(swigCPtr);
      return ret;
    } 
  }

  public CmdMessageMultiLastStruct() : this(Dna2PINVOKE.new_CmdMessageMultiLastStruct(), true) {
  }

}
