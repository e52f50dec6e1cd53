/*
 * Wraps a native bulk-transfer service built from a message dispatcher, a command service and a
 * DeviceInfo. Its methods form start, chunk and finish calls for upload and for download. Each
 * method passes the native handle and its arguments to Dna2PINVOKE and wraps the returned pointer
 * in a new result object with the owning flag set. The caller should therefore dispose every
 * result. Each operation has two overloads: one passes timeoutMs, and the other calls a separate
 * native entry with no timeout argument.
 */
using System;
using System.Runtime.InteropServices;

public class BulkTransferService : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkTransferService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkTransferService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkTransferService() {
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
          Dna2PINVOKE.delete_BulkTransferService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The chained constructor runs first and takes ownership of the new native object. If native
  /// construction recorded a pending exception, it is then thrown from here. The half-built wrapper
  /// becomes unreachable, and only its finalizer will release the native object.
  /// </summary>
  public BulkTransferService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__bulk_transfer_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_BulkTransferService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__bulk_transfer_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public BulkDataStartUploadTransfer StartUploadTransfer(BulkTransferTypes_e TransferType, uint timeoutMs) {
    // The enum is cast to int for the native call, and timeoutMs is passed unchanged as a uint.
    BulkDataStartUploadTransfer ret = new BulkDataStartUploadTransfer(Dna2PINVOKE.BulkTransferService_StartUploadTransfer__SWIG_0(swigCPtr, (int)TransferType, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// No timeout is passed, so whatever wait the native side applies is used. Nothing is chosen on
  /// this side.
  /// </summary>
  public BulkDataStartUploadTransfer StartUploadTransfer(BulkTransferTypes_e TransferType) {
    BulkDataStartUploadTransfer ret = new BulkDataStartUploadTransfer(Dna2PINVOKE.BulkTransferService_StartUploadTransfer__SWIG_1(swigCPtr, (int)TransferType), true);
    return ret;
  }

  /// <summary>
  /// The address is forwarded as a uint with no range or alignment check here.
  /// </summary>
  public BulkDataUploadDataChunk UploadDataChunk(uint address, uint timeoutMs) {
    BulkDataUploadDataChunk ret = new BulkDataUploadDataChunk(Dna2PINVOKE.BulkTransferService_UploadDataChunk__SWIG_0(swigCPtr, address, timeoutMs), true);
    return ret;
  }

  public BulkDataUploadDataChunk UploadDataChunk(uint address) {
    BulkDataUploadDataChunk ret = new BulkDataUploadDataChunk(Dna2PINVOKE.BulkTransferService_UploadDataChunk__SWIG_1(swigCPtr, address), true);
    return ret;
  }

  /// <summary>
  /// The result wrapper is created with ownership, like every other result in this class.
  /// </summary>
  public BulkDataFinishUploadTransfer FinishUploadTransfer(uint timeoutMs) {
    BulkDataFinishUploadTransfer ret = new BulkDataFinishUploadTransfer(Dna2PINVOKE.BulkTransferService_FinishUploadTransfer__SWIG_0(swigCPtr, timeoutMs), true);
    return ret;
  }

  public BulkDataFinishUploadTransfer FinishUploadTransfer() {
    BulkDataFinishUploadTransfer ret = new BulkDataFinishUploadTransfer(Dna2PINVOKE.BulkTransferService_FinishUploadTransfer__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// FileSize is a uint, so the largest size expressible is 4294967295 bytes.
  /// </summary>
  public BulkDataStartDownloadTransfer StartDownloadTransfer(BulkTransferTypes_e TransferType, uint FileSize, uint timeoutMs) {
    BulkDataStartDownloadTransfer ret = new BulkDataStartDownloadTransfer(Dna2PINVOKE.BulkTransferService_StartDownloadTransfer__SWIG_0(swigCPtr, (int)TransferType, FileSize, timeoutMs), true);
    return ret;
  }

  public BulkDataStartDownloadTransfer StartDownloadTransfer(BulkTransferTypes_e TransferType, uint FileSize) {
    BulkDataStartDownloadTransfer ret = new BulkDataStartDownloadTransfer(Dna2PINVOKE.BulkTransferService_StartDownloadTransfer__SWIG_1(swigCPtr, (int)TransferType, FileSize), true);
    return ret;
  }

  public BulkDataDownloadDataChunk DownloadDataChunk(uint address, VectorByte TransferChunk, uint timeoutMs) {
    BulkDataDownloadDataChunk ret = new BulkDataDownloadDataChunk(Dna2PINVOKE.BulkTransferService_DownloadDataChunk__SWIG_0(swigCPtr, address, VectorByte.getCPtr(TransferChunk), timeoutMs), true);
    // The native call can record an exception, for example while marshalling TransferChunk. The
    // result wrapper already exists at that point, and throwing here drops it before return.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload has the same behaviour without a timeout. A null TransferChunk reaches native
  /// code as a zero handle.
  /// </summary>
  public BulkDataDownloadDataChunk DownloadDataChunk(uint address, VectorByte TransferChunk) {
    BulkDataDownloadDataChunk ret = new BulkDataDownloadDataChunk(Dna2PINVOKE.BulkTransferService_DownloadDataChunk__SWIG_1(swigCPtr, address, VectorByte.getCPtr(TransferChunk)), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FileCRC is passed through as given and is not computed here.
  /// </summary>
  public BulkDataFinishDownloadTransfer FinishDownloadTransfer(uint FileCRC, uint timeoutMs) {
    BulkDataFinishDownloadTransfer ret = new BulkDataFinishDownloadTransfer(Dna2PINVOKE.BulkTransferService_FinishDownloadTransfer__SWIG_0(swigCPtr, FileCRC, timeoutMs), true);
    return ret;
  }

  public BulkDataFinishDownloadTransfer FinishDownloadTransfer(uint FileCRC) {
    BulkDataFinishDownloadTransfer ret = new BulkDataFinishDownloadTransfer(Dna2PINVOKE.BulkTransferService_FinishDownloadTransfer__SWIG_1(swigCPtr, FileCRC), true);
    return ret;
  }

}
