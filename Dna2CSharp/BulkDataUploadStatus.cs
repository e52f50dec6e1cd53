/*
 * Holds the native status of an upload: a communication status, a BulkTransferStatus and a byte
 * vector. Accessors forward the native handle to Dna2PINVOKE, and disposal deletes the native
 * object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataUploadStatus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataUploadStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataUploadStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataUploadStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper was already disposed. This branch is then skipped, so
      // calling Dispose repeatedly does nothing further.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataUploadStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a fresh native object and owns it (true), so disposing this wrapper deletes it.
  /// </summary>
  public BulkDataUploadStatus() : this(Dna2PINVOKE.new_BulkDataUploadStatus(), true) {
  }

  public CommunicationStatus Status {
    set {
      Dna2PINVOKE.BulkDataUploadStatus_Status_set(swigCPtr, (int)value);
    } 
    get {
      CommunicationStatus ret = (CommunicationStatus)Dna2PINVOKE.BulkDataUploadStatus_Status_get(swigCPtr);
      return ret;
    } 
  }

  public BulkTransferStatus TransferStatus {
    set {
      Dna2PINVOKE.BulkDataUploadStatus_TransferStatus_set(swigCPtr, (int)value);
    } 
    get {
      BulkTransferStatus ret = (BulkTransferStatus)Dna2PINVOKE.BulkDataUploadStatus_TransferStatus_get(swigCPtr);
      return ret;
    } 
  }

  public VectorByte data {
    set {
      // The value's native handle is passed. A null value reaches native code as a zero handle
      // through getCPtr.
      Dna2PINVOKE.BulkDataUploadStatus_data_set(swigCPtr, VectorByte.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataUploadStatus_data_get(swigCPtr);
      // A null native pointer yields null. Otherwise the vector is wrapped with false in the
      // ownership position, so it refers to data held by this status object and should not be used
      // after this object is disposed.
      VectorByte ret = (cPtr == IntPtr.Zero) ? null : new VectorByte(cPtr, false);
      return ret;
    } 
  }

}
