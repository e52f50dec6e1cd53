/*
 * Wraps a native statistics object and reads its fields through one Dna2PINVOKE call per method,
 * each passing this object's handle. Four methods return 16-bit unsigned values and the rest
 * return single bytes. No value is cached, so every call reads the native side again. Construction
 * and release follow the same owning and non-owning pattern as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataI2cStats : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataI2cStats(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataI2cStats obj) {
    // A null wrapper yields a handle holding IntPtr.Zero, so callers can pass a missing object to
    // native code without checking for null themselves.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataI2cStats() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls on one wrapper, so only one of them can see a
    // non-zero handle and delete the native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataI2cStats(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataI2cStats() : this(Dna2PINVOKE.new_BulkDataI2cStats(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataI2cStats_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The ushort return type bounds the value to 0 through 65535, and this side applies no
  /// conversion.
  /// </summary>
  public ushort SR1() {
    ushort ret = Dna2PINVOKE.BulkDataI2cStats_SR1(swigCPtr);
    return ret;
  }

  public ushort SR2() {
    ushort ret = Dna2PINVOKE.BulkDataI2cStats_SR2(swigCPtr);
    return ret;
  }

  public ushort CR1() {
    ushort ret = Dna2PINVOKE.BulkDataI2cStats_CR1(swigCPtr);
    return ret;
  }

  public ushort CR2() {
    ushort ret = Dna2PINVOKE.BulkDataI2cStats_CR2(swigCPtr);
    return ret;
  }

  public byte ErrorCode() {
    byte ret = Dna2PINVOKE.BulkDataI2cStats_ErrorCode(swigCPtr);
    return ret;
  }

  public byte Mode() {
    byte ret = Dna2PINVOKE.BulkDataI2cStats_Mode(swigCPtr);
    return ret;
  }

  public byte State() {
    byte ret = Dna2PINVOKE.BulkDataI2cStats_State(swigCPtr);
    return ret;
  }

  public byte Trise() {
    byte ret = Dna2PINVOKE.BulkDataI2cStats_Trise(swigCPtr);
    return ret;
  }

  public byte TargetAddress() {
    byte ret = Dna2PINVOKE.BulkDataI2cStats_TargetAddress(swigCPtr);
    return ret;
  }

  public byte HalRetrunCode() {
    byte ret = Dna2PINVOKE.BulkDataI2cStats_HalRetrunCode(swigCPtr);
    return ret;
  }

}
