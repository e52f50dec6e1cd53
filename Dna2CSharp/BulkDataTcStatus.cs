/// <summary>
/// Read-only wrapper for the thermocycler status record, read back by a reverse bulk transfer. Its fields stay in native
/// memory; BulkDataTcStatus lists only what its callers read.
/// </summary>
public class BulkDataTcStatus : System.IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable while each native
  /// call runs; Dispose replaces it with a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must free the native record, as the public constructor passes; a
  /// wrapper built on a borrowed pointer passes false and never frees it.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataTcStatus(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(BulkDataTcStatus obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataTcStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Checking the handle, and clearing the flag before the delete call, make a second Dispose,
      // or the finalizer after Dispose, do nothing.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataTcStatus(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public BulkDataTcStatus() : this(Dna2PINVOKE.new_BulkDataTcStatus(), true) {
  }

  /// <summary>
  /// Each getter reads the field from native memory on every call; no value is cached on the
  /// managed side.
  /// </summary>
  public float SampleTemp {
    get {
      float ret = Dna2PINVOKE.BulkDataTcStatus_SampleTemp_get(swigCPtr);
      return ret;
    }
  }

  public float LidTemp {
    get {
      float ret = Dna2PINVOKE.BulkDataTcStatus_LidTemp_get(swigCPtr);
      return ret;
    }
  }

  public byte TCMainEventCode {
    get {
      byte ret = Dna2PINVOKE.BulkDataTcStatus_TCMainEventCode_get(swigCPtr);
      return ret;
    }
  }
}
