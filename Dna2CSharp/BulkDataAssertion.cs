/*
 * Wraps a native assertion record and exposes a status byte and the assertion message as read-only
 * methods, each querying native code on every call. Disposal deletes the native record only when
 * this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataAssertion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataAssertion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataAssertion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataAssertion() {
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
          Dna2PINVOKE.delete_BulkDataAssertion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataAssertion() : this(Dna2PINVOKE.new_BulkDataAssertion(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataAssertion_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call yields a new VectorByte created with ownership true, so the caller should dispose
  /// every one it gets.
  /// </summary>
  public VectorByte AssertMessage() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataAssertion_AssertMessage(swigCPtr), true);
    return ret;
  }
}
