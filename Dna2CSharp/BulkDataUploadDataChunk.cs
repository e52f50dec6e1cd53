/*
 * Holds the result of a native upload-chunk call. Each property and method passes the held native
 * handle to a matching Dna2PINVOKE entry. Dispose and the finalizer both funnel into
 * Dispose(bool), which deletes the native object only while this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataUploadDataChunk : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared before the delete, so a later
  /// Dispose cannot free the same memory a second time.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataUploadDataChunk(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataUploadDataChunk obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer rather than the
    // .NET null reference that reading obj.swigCPtr would cause.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataUploadDataChunk() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance serialises Dispose calls that reach the same wrapper from different
    // threads.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataUploadDataChunk(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataUploadDataChunk() : this(Dna2PINVOKE.new_BulkDataUploadDataChunk(), true) {
  }

  public CommunicationStatus Status {
    set {
      Dna2PINVOKE.BulkDataUploadDataChunk_Status_set(swigCPtr, (int)value);
    } 
    get {
      // The native int is cast to CommunicationStatus without a range check, so an unknown code
      // comes back as an unnamed enum value.
      CommunicationStatus ret = (CommunicationStatus)Dna2PINVOKE.BulkDataUploadDataChunk_Status_get(swigCPtr);
      return ret;
    } 
  }

  public byte TransferStatus {
    set {
      Dna2PINVOKE.BulkDataUploadDataChunk_TransferStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataUploadDataChunk_TransferStatus_get(swigCPtr);
      return ret;
    } 
  }

  public VectorByte GetTransferChunk() {
    // The result is wrapped with true in the ownership position, while GetTransferChunkRef passes
    // false for the same native data.
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataUploadDataChunk_GetTransferChunk(swigCPtr), true);
    return ret;
  }

  public VectorByte GetTransferChunkRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataUploadDataChunk_GetTransferChunkRef(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// size travels beside the opaque pointer unchecked, so it must describe the buffer behind
  /// data_p.
  /// </summary>
  public void SetTransferChunk(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataUploadDataChunk_SetTransferChunk(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

}
