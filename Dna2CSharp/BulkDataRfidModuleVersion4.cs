/// <summary>
/// Read-only wrapper for the version 4 RFID module record, read back by a reverse bulk transfer. Its fields stay in native
/// memory; BulkDataRfidModuleVersion4 lists only what its callers read.
/// </summary>
public class BulkDataRfidModuleVersion4 : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataRfidModuleVersion4(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(BulkDataRfidModuleVersion4 obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataRfidModuleVersion4() {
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
          Dna2PINVOKE.delete_BulkDataRfidModuleVersion4(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public BulkDataRfidModuleVersion4() : this(Dna2PINVOKE.new_BulkDataRfidModuleVersion4(), true) {
  }
}
