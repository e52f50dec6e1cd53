/*
 * Wraps a native assertion structure with read-write fields and forwards each property access to
 * the native field. The message is exposed as a raw unsigned-char pointer wrapper rather than a
 * byte vector. Disposal deletes the native structure only when owned.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataAssertionType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataAssertionType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataAssertionType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataAssertionType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataAssertionType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataAssertionType_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataAssertionType_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The setter sends the native pointer taken from value through getCPtr. The getter wraps the
  /// returned pointer with ownership false and returns null when the native pointer is zero.
  /// </summary>
  public SWIGTYPE_p_unsigned_char AssertMessage {
    set {
      Dna2PINVOKE.BulkDataAssertionType_AssertMessage_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataAssertionType_AssertMessage_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public BulkDataAssertionType() : this(Dna2PINVOKE.new_BulkDataAssertionType(), true) {
  }

}
