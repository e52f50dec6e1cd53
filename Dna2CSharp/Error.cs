/// <summary>
/// Wraps a native error record identified by a node id, a service type and an error id, with an
/// attached Response. Each constructor creates a native object through Dna2PINVOKE and wraps it
/// with ownership, so Dispose or the finalizer deletes it. Properties, ToStringS and the
/// comparisons read and write the native record through the stored handle. Most of these calls are
/// followed by a pending-exception check that rethrows on the managed side.
/// </summary>
public class Error : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; cleared at the first Dispose that finds
  /// a live handle.
  /// </summary>
  private bool swigCMemOwnBase;

  internal Error(nint cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(Error obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false; the cleanup is the same either way, since only native memory is
  /// released.
  /// </summary>
  ~Error() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          // The flag is cleared before the delete, so a repeated Dispose cannot delete the same
          // pointer twice.
          Dna2PINVOKE.delete_Error(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  public Error() : this(Dna2PINVOKE.new_Error__SWIG_0(), true) {
  }

  /// <summary>
  /// A null parser is passed as a zero handle through PacketParser.getCPtr.
  /// </summary>
  public Error(PacketParser parser) : this(Dna2PINVOKE.new_Error__SWIG_1(PacketParser.getCPtr(parser)), true) {
  }

  /// <summary>
  /// The enums are cast to int for the native call; errorId is a byte, so 0 to 255.
  /// </summary>
  public Error(NodeIds nodeId, ServiceTypes serviceType, byte errorId) : this(Dna2PINVOKE.new_Error__SWIG_2((int)nodeId, (int)serviceType, errorId), true) {
  }

  /// <summary>
  /// Creates a native object from other and owns it; an exception pending from that call makes the
  /// constructor throw.
  /// </summary>
  public Error(Error other) : this(Dna2PINVOKE.new_Error__SWIG_3(Error.getCPtr(other)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning wrapper around the pointer the native Assign returns, not this instance.
  /// </summary>
  public Error Assign(Error other) {
    Error ret = new Error(Dna2PINVOKE.Error_Assign(swigCPtr, Error.getCPtr(other)), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public NodeIds NodeId {
    set {
      Dna2PINVOKE.Error_NodeId_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      NodeIds ret = (NodeIds)Dna2PINVOKE.Error_NodeId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ServiceTypes ServiceType {
    set {
      Dna2PINVOKE.Error_ServiceType_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ServiceTypes ret = (ServiceTypes)Dna2PINVOKE.Error_ServiceType_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte ErrorId {
    set {
      Dna2PINVOKE.Error_ErrorId_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = Dna2PINVOKE.Error_ErrorId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string ToStringS() {
    string ret = Dna2PINVOKE.Error_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The getter wraps the returned pointer with ownership, so each read yields a separate Response
  /// wrapper for the caller to dispose. The setter passes the value's handle, which is zero if the
  /// value is null.
  /// </summary>
  public Response Response {
    set {
      Dna2PINVOKE.Error_Response_set(swigCPtr, Response.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      Response ret = new Response(Dna2PINVOKE.Error_Response_get(swigCPtr), true);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The comparison is done natively; a null other is passed as a zero handle.
  /// </summary>
  public bool IsEqual(Error other) {
    bool ret = Dna2PINVOKE.Error_IsEqual(swigCPtr, Error.getCPtr(other));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(Error other) {
    bool ret = Dna2PINVOKE.Error_IsNotEqual(swigCPtr, Error.getCPtr(other));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
