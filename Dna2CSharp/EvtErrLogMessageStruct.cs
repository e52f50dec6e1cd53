/// <summary>
/// Wraps a native message structure holding a CmdServiceStruct and a Data pointer, with getters and
/// setters that forward to Dna2PINVOKE. The parameterless constructor creates and owns the native
/// struct, which Dispose or the finalizer frees. Field getters return non-owning wrappers, or null
/// when the native pointer is zero, so disposing them leaves the struct intact.
/// </summary>
public class EvtErrLogMessageStruct : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EvtErrLogMessageStruct(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(EvtErrLogMessageStruct obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~EvtErrLogMessageStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_EvtErrLogMessageStruct(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter's wrapper shares native memory with this struct and must not be expected to outlive
  /// it; the setter passes the given wrapper's handle.
  /// </summary>
  public CmdServiceStruct CmdEvtServiceStruct {
    set {
      Dna2PINVOKE.EvtErrLogMessageStruct_CmdEvtServiceStruct_set(swigCPtr, CmdServiceStruct.getCPtr(value));
    } 
    get {
      nint cPtr = Dna2PINVOKE.EvtErrLogMessageStruct_CmdEvtServiceStruct_get(swigCPtr);
      CmdServiceStruct ret = (cPtr == System.IntPtr.Zero) ? null : new CmdServiceStruct(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Exposed only as an opaque SWIGTYPE_p_unsigned_char wrapper; no length travels with it on this
  /// side.
  /// </summary>
  public SWIGTYPE_p_unsigned_char Data {
    set {
      Dna2PINVOKE.EvtErrLogMessageStruct_Data_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      nint cPtr = Dna2PINVOKE.EvtErrLogMessageStruct_Data_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native struct that this wrapper owns and deletes in Dispose.
  /// </summary>
  public EvtErrLogMessageStruct() : this(Dna2PINVOKE.new_EvtErrLogMessageStruct(), true) {
  }

}
