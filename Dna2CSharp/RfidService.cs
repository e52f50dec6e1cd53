/// <summary>
/// Wraps a native RFID service object reached through a pointer, forwarding each call through
/// Dna2PINVOKE and handing each returned pointer to a new Response or BulkDataRfidModuleVersion
/// that takes ownership of it. The public constructor builds the native object from the dispatcher,
/// command-service and device-info handles and owns the result. The internal constructor lets other
/// wrappers attach to an existing pointer, with or without ownership. Dispose or the finalizer
/// deletes an owned native object once and zeros the handle, so any later call passes a zero
/// handle. Shorter overloads call separate native entry points and supply no asyncId or timeoutMs
/// from C#.
/// </summary>
public class RfidService : global::System.IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of a native call, so the finalizer
  /// cannot run mid-call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Cleared before deletion, so a repeated Dispose cannot delete the same native object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal RfidService(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code receives a null pointer instead of C#
  /// throwing.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(RfidService obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The same cleanup runs here as in Dispose, because the disposing flag is never read.
  /// </summary>
  ~RfidService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking makes the check-and-delete atomic when Dispose and the finalizer race.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_RfidService(swigCPtr);
        }
        // The handle is zeroed even when it was not owned, so later Dispose calls do nothing.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public RfidService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_RfidService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    // Errors raised by native construction are stored as pending and rethrown here as C#
    // exceptions.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public Response StartRfidScan(ulong asyncId, uint timeoutMs) {
    // Passing true hands ownership of the returned native Response to its C# wrapper.
    Response ret = new Response(Dna2PINVOKE.RfidService_StartRfidScan__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response StartRfidScan(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RfidService_StartRfidScan__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response StartRfidScan() {
    Response ret = new Response(Dna2PINVOKE.RfidService_StartRfidScan__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response StopRfidScan(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.RfidService_StopRfidScan__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response StopRfidScan(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RfidService_StopRfidScan__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response StopRfidScan() {
    Response ret = new Response(Dna2PINVOKE.RfidService_StopRfidScan__SWIG_2(swigCPtr), true);
    return ret;
  }

  public BulkDataRfidModuleVersion GetRfidModuleVersion(RfidModuleIndex_e RfidModuleIndex, uint timeoutMs) {
    // The enum crosses the boundary as its int value.
    BulkDataRfidModuleVersion ret = new BulkDataRfidModuleVersion(Dna2PINVOKE.RfidService_GetRfidModuleVersion__SWIG_0(swigCPtr, (int)RfidModuleIndex, timeoutMs), true);
    return ret;
  }

  public BulkDataRfidModuleVersion GetRfidModuleVersion(RfidModuleIndex_e RfidModuleIndex) {
    BulkDataRfidModuleVersion ret = new BulkDataRfidModuleVersion(Dna2PINVOKE.RfidService_GetRfidModuleVersion__SWIG_1(swigCPtr, (int)RfidModuleIndex), true);
    return ret;
  }
}
