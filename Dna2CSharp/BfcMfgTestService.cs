/// <summary>
/// Wraps a native BfcMfgTestService object in a managed, disposable handle and forwards valve,
/// rotator-valve and waste-pump commands to matching Dna2PINVOKE functions. The public constructor
/// has the native side build the object from a message dispatcher, a command service and device
/// info, and marks this wrapper as owner. The internal constructor adopts an existing pointer with
/// caller-chosen ownership. Each command passes the stored handle plus its arguments and wraps the
/// native result in a new Response. Dispose, explicit or from the finalizer, deletes an owned
/// native object at most once and zeroes the handle.
/// </summary>
public class BfcMfgTestService : System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable until a native call
  /// using the handle returns. It becomes a zero handle after disposal.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. It is cleared before the delete, so disposing
  /// twice cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Pass cMemoryOwn as false when another owner deletes the native object; otherwise it is freed
  /// twice.
  /// </summary>
  internal BfcMfgTestService(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(BfcMfgTestService obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, so an owned native object is still released.
  /// </summary>
  ~BfcMfgTestService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so finalization is skipped.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Both values of disposing take the same path. The lock serializes explicit disposal with the
  /// finalizer thread, and the zero-handle check makes repeat calls no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BfcMfgTestService(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so any later Dispose does
        // nothing.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passing true makes this wrapper own the native object it builds. Null arguments become null
  /// pointers through getCPtr.
  /// </summary>
  public BfcMfgTestService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__bfc_mfg_test_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_BfcMfgTestService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__bfc_mfg_test_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    // An error from the native constructor is held as pending and rethrown here as a managed
    // exception.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// OnOff travels as its underlying int value. No valve state is cached here, so every call is
  /// forwarded even when it repeats the last setting.
  /// </summary>
  public Response SetWaste1Valve(OnOff_e OnOff, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetWaste1Valve__SWIG_0(swigCPtr, (int)OnOff, asyncId, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// Shorter overloads reach separate native entry points, so an omitted timeoutMs, or asyncId as
  /// well, takes whatever the native side uses.
  /// </summary>
  public Response SetWaste1Valve(OnOff_e OnOff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetWaste1Valve__SWIG_1(swigCPtr, (int)OnOff, asyncId), true);
    return ret;
  }

  public Response SetWaste1Valve(OnOff_e OnOff) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetWaste1Valve__SWIG_2(swigCPtr, (int)OnOff), true);
    return ret;
  }

  public Response SetWaste2Valve(OnOff_e OnOff, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetWaste2Valve__SWIG_0(swigCPtr, (int)OnOff, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetWaste2Valve(OnOff_e OnOff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetWaste2Valve__SWIG_1(swigCPtr, (int)OnOff, asyncId), true);
    return ret;
  }

  public Response SetWaste2Valve(OnOff_e OnOff) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetWaste2Valve__SWIG_2(swigCPtr, (int)OnOff), true);
    return ret;
  }

  /// <summary>
  /// Each valve setter follows the same three-overload pattern, differing only in the native
  /// function it calls.
  /// </summary>
  public Response SetDrOilBottle1Valve(OnOff_e OnOff, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetDrOilBottle1Valve__SWIG_0(swigCPtr, (int)OnOff, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetDrOilBottle1Valve(OnOff_e OnOff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetDrOilBottle1Valve__SWIG_1(swigCPtr, (int)OnOff, asyncId), true);
    return ret;
  }

  public Response SetDrOilBottle1Valve(OnOff_e OnOff) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetDrOilBottle1Valve__SWIG_2(swigCPtr, (int)OnOff), true);
    return ret;
  }

  public Response SetDrOilBottle2Valve(OnOff_e OnOff, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetDrOilBottle2Valve__SWIG_0(swigCPtr, (int)OnOff, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetDrOilBottle2Valve(OnOff_e OnOff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetDrOilBottle2Valve__SWIG_1(swigCPtr, (int)OnOff, asyncId), true);
    return ret;
  }

  public Response SetDrOilBottle2Valve(OnOff_e OnOff) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetDrOilBottle2Valve__SWIG_2(swigCPtr, (int)OnOff), true);
    return ret;
  }

  public Response SetModuleWasteValve(OnOff_e OnOff, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetModuleWasteValve__SWIG_0(swigCPtr, (int)OnOff, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetModuleWasteValve(OnOff_e OnOff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetModuleWasteValve__SWIG_1(swigCPtr, (int)OnOff, asyncId), true);
    return ret;
  }

  public Response SetModuleWasteValve(OnOff_e OnOff) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetModuleWasteValve__SWIG_2(swigCPtr, (int)OnOff), true);
    return ret;
  }

  /// <summary>
  /// The position travels as its underlying int value. Any int cast to DGSelectorValvePositions_e
  /// is forwarded unchecked, even one that matches no declared member.
  /// </summary>
  public Response SetDgRotatorValve(DGSelectorValvePositions_e DGSelectorValvePositions, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetDgRotatorValve__SWIG_0(swigCPtr, (int)DGSelectorValvePositions, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetDgRotatorValve(DGSelectorValvePositions_e DGSelectorValvePositions, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetDgRotatorValve__SWIG_1(swigCPtr, (int)DGSelectorValvePositions, asyncId), true);
    return ret;
  }

  public Response SetDgRotatorValve(DGSelectorValvePositions_e DGSelectorValvePositions) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_SetDgRotatorValve__SWIG_2(swigCPtr, (int)DGSelectorValvePositions), true);
    return ret;
  }

  /// <summary>
  /// Closes All Valves to default positions
  /// </summary>
  public Response CloseAllValves(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_CloseAllValves__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// Like the other commands, omitting timeoutMs, then asyncId as well, selects a separate native
  /// entry point.
  /// </summary>
  public Response CloseAllValves(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_CloseAllValves__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response CloseAllValves() {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_CloseAllValves__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Starting is a separate request from stopping, and this wrapper keeps no record of whether the
  /// pump runs.
  /// </summary>
  public Response StartWastePump(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_StartWastePump__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response StartWastePump(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_StartWastePump__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response StartWastePump() {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_StartWastePump__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Repeated stop calls, or a stop without a prior start, are all forwarded to the native side,
  /// because nothing here checks the pump's state.
  /// </summary>
  public Response StopWastePump(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_StopWastePump__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response StopWastePump(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_StopWastePump__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response StopWastePump() {
    Response ret = new Response(Dna2PINVOKE.BfcMfgTestService_StopWastePump__SWIG_2(swigCPtr), true);
    return ret;
  }

}
