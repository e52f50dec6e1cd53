/// <summary>
/// Read-only wrapper for the detector LED drive metrics, read back by a reverse bulk transfer. Its fields stay in native
/// memory; BulkDataDetectorLedDriveMetrics lists only what its callers read.
/// </summary>
public class BulkDataDetectorLedDriveMetrics : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataDetectorLedDriveMetrics(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(BulkDataDetectorLedDriveMetrics obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataDetectorLedDriveMetrics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataDetectorLedDriveMetrics(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public BulkDataDetectorLedDriveMetrics() : this(Dna2PINVOKE.new_BulkDataDetectorLedDriveMetrics(), true) {
  }
}
