/*
 * Holds the native result of an OTP read: a communication status, a raw read-status byte and the
 * OTP bytes. Members forward the native handle to Dna2PINVOKE, and disposal deletes the native
 * object only while owned.
 */
using System;
using System.Runtime.InteropServices;

public class BulkOTPData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkOTPData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkOTPData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkOTPData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards makes a second
  /// Dispose, or the finalizer after Dispose, a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkOTPData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkOTPData() : this(Dna2PINVOKE.new_BulkOTPData(), true) {
  }

  public CommunicationStatus Status {
    set {
      Dna2PINVOKE.BulkOTPData_Status_set(swigCPtr, (int)value);
    } 
    get {
      CommunicationStatus ret = (CommunicationStatus)Dna2PINVOKE.BulkOTPData_Status_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The value is a raw byte with no enum mapping, so any value 0 to 255 passes through unchanged.
  /// </summary>
  public byte OtpReadStatus {
    set {
      Dna2PINVOKE.BulkOTPData_OtpReadStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkOTPData_OtpReadStatus_get(swigCPtr);
      return ret;
    } 
  }

  public VectorByte GetOtpData() {
    // Wrapped with true in the ownership position, unlike GetOtpDataRef, which passes false for
    // the same data.
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkOTPData_GetOtpData(swigCPtr), true);
    return ret;
  }

  public VectorByte GetOtpDataRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkOTPData_GetOtpDataRef(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The byte count is not checked against data_p, so the caller must keep the two consistent.
  /// </summary>
  public void SetOtpData(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkOTPData_SetOtpData(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

}
