/*
 * Offers whole-file and whole-array transfers on top of a BulkTransferService. The constructor
 * passes the service's native handle to a native wrapper object, which this class owns. Each
 * method forwards a transfer type and source data, then wraps the returned native status in a new
 * owning result. Three of the four methods throw any exception the native call recorded.
 */
using System;
using System.Runtime.InteropServices;

public class BulkTransferWrapper : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkTransferWrapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkTransferWrapper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkTransferWrapper() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkTransferWrapper(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Only the service's native handle is passed. This wrapper keeps no managed reference to the
  /// BulkTransferService itself.
  /// </summary>
  public BulkTransferWrapper(BulkTransferService _bulkTransferService) : this(Dna2PINVOKE.new_BulkTransferWrapper(BulkTransferService.getCPtr(_bulkTransferService)), true) {
  }

  public BulkDataDownloadStatus DownloadFile(BulkTransferTypes_e type, string filename) {
    // The filename string is marshalled by interop. A recorded native error, such as one raised
    // while marshalling, is thrown after the status wrapper is built.
    BulkDataDownloadStatus ret = new BulkDataDownloadStatus(Dna2PINVOKE.BulkTransferWrapper_DownloadFile(swigCPtr, (int)type, filename), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataDownloadStatus DownloadArray(BulkTransferTypes_e type, VectorByte data) {
    // The vector goes by native handle, so a null data argument arrives as a zero handle.
    BulkDataDownloadStatus ret = new BulkDataDownloadStatus(Dna2PINVOKE.BulkTransferWrapper_DownloadArray(swigCPtr, (int)type, VectorByte.getCPtr(data)), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataFileUploadStatus UploadFile(BulkTransferTypes_e type, string filename) {
    // The upload counterpart of DownloadFile returns a BulkDataFileUploadStatus, with the same
    // pending-exception check.
    BulkDataFileUploadStatus ret = new BulkDataFileUploadStatus(Dna2PINVOKE.BulkTransferWrapper_UploadFile(swigCPtr, (int)type, filename), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No buffer goes in, and the uploaded bytes come back in the returned status's data property.
  /// Unlike the other three methods, this one does not check for a pending exception.
  /// </summary>
  public BulkDataUploadStatus UploadArray(BulkTransferTypes_e type) {
    BulkDataUploadStatus ret = new BulkDataUploadStatus(Dna2PINVOKE.BulkTransferWrapper_UploadArray(swigCPtr, (int)type), true);
    return ret;
  }

}
