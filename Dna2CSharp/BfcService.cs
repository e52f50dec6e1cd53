/// <summary>
/// Wraps a native service object behind a pointer handle and exposes its commands as methods. Each
/// method makes one call through Dna2PINVOKE and wraps the returned native pointer in a new
/// Response. The public constructor builds the native object from wrappers for a dispatcher, a
/// command service and a DeviceInfo, and takes ownership of it. Each command has overloads that
/// drop trailing arguments: timeoutMs first, then asyncId, and for the Volume commands Volume too.
/// Each overload calls its own native entry point. Dispose or the finalizer deletes the native
/// object at most once, and calls made afterwards pass a zero handle.
/// </summary>
public class BfcService : System.IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable, and its finalizer
  /// cannot run, while a native call that received this handle is still in progress.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; it is cleared just
  /// before deletion so the delete can happen only once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose will delete it, so pass
  /// false for objects owned elsewhere to avoid deleting them twice.
  /// </summary>
  internal BfcService(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls accept an optional wrapper: a null obj maps to a zero handle instead of
  /// throwing, and otherwise the stored handle is returned as it is.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(BfcService obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, and still releases an owned native object, passing
  /// disposing as false.
  /// </summary>
  ~BfcService() {
    Dispose(false);
  }

  /// <summary>
  /// Releases the native object now and suppresses the finalizer, which would have nothing left to
  /// do; a second call is harmless because the handle is already zero.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking the wrapper keeps two threads disposing at the same moment from both seeing a live
    // handle and deleting the same native object.
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so even if that call throws, a later
          // Dispose or the finalizer will not try to delete again.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BfcService(swigCPtr);
        }
        // Zeroing the handle turns later Dispose calls into no-ops; command methods called after
        // this still run, but hand the native side a zero pointer.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native service from the three wrapped arguments and owns it; a null argument is
  /// passed on as a zero pointer through its getCPtr.
  /// </summary>
  public BfcService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__bfc_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_BfcService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__bfc_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    // The native constructor signals failure by leaving an exception pending, which is rethrown
    // here; the wrapper already holds and owns whatever pointer came back, so the finalizer still
    // deletes it.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Full form: asyncId and timeoutMs pass straight through, and the Response is built with
  /// ownership true, so that wrapper is marked as owning the native result.
  /// </summary>
  public Response GetCurrentValvePosition(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_GetCurrentValvePosition__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// Leaving out timeoutMs calls a separate native overload, so whatever timeout then applies is
  /// decided on the native side, not in this wrapper.
  /// </summary>
  public Response GetCurrentValvePosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_GetCurrentValvePosition__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  /// <summary>
  /// With no arguments, both asyncId and timeoutMs are left entirely to the native overload.
  /// </summary>
  public Response GetCurrentValvePosition() {
    Response ret = new Response(Dna2PINVOKE.BfcService_GetCurrentValvePosition__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Volume is passed as an unsigned 32-bit value with no range check here; any value reaches the
  /// native call unchanged.
  /// </summary>
  public Response RequestProbesOil(uint Volume, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestProbesOil__SWIG_0(swigCPtr, Volume, asyncId, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// Keeps Volume and asyncId but drops timeoutMs, switching to the native overload that supplies
  /// its own timeout.
  /// </summary>
  public Response RequestProbesOil(uint Volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestProbesOil__SWIG_1(swigCPtr, Volume, asyncId), true);
    return ret;
  }

  public Response RequestProbesOil(uint Volume) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestProbesOil__SWIG_2(swigCPtr, Volume), true);
    return ret;
  }

  /// <summary>
  /// Omits Volume as well, so every argument is left to the native overload; the same four-overload
  /// pattern repeats for RequestDrOil, RequestWasteForDr, RequestWasteForDg and
  /// RequestWasteForDrCoil.
  /// </summary>
  public Response RequestProbesOil() {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestProbesOil__SWIG_3(swigCPtr), true);
    return ret;
  }

  public Response RequestDrOil(uint Volume, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestDrOil__SWIG_0(swigCPtr, Volume, asyncId, timeoutMs), true);
    return ret;
  }

  public Response RequestDrOil(uint Volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestDrOil__SWIG_1(swigCPtr, Volume, asyncId), true);
    return ret;
  }

  public Response RequestDrOil(uint Volume) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestDrOil__SWIG_2(swigCPtr, Volume), true);
    return ret;
  }

  public Response RequestDrOil() {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestDrOil__SWIG_3(swigCPtr), true);
    return ret;
  }

  public Response RequestWasteForDr(uint Volume, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDr__SWIG_0(swigCPtr, Volume, asyncId, timeoutMs), true);
    return ret;
  }

  public Response RequestWasteForDr(uint Volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDr__SWIG_1(swigCPtr, Volume, asyncId), true);
    return ret;
  }

  public Response RequestWasteForDr(uint Volume) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDr__SWIG_2(swigCPtr, Volume), true);
    return ret;
  }

  public Response RequestWasteForDr() {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDr__SWIG_3(swigCPtr), true);
    return ret;
  }

  public Response RequestWasteForDg(uint Volume, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDg__SWIG_0(swigCPtr, Volume, asyncId, timeoutMs), true);
    return ret;
  }

  public Response RequestWasteForDg(uint Volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDg__SWIG_1(swigCPtr, Volume, asyncId), true);
    return ret;
  }

  public Response RequestWasteForDg(uint Volume) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDg__SWIG_2(swigCPtr, Volume), true);
    return ret;
  }

  public Response RequestWasteForDg() {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDg__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// RequestDgVentProbes and the Release commands take no Volume, so each of them stops at three
  /// overloads.
  /// </summary>
  public Response RequestDgVentProbes(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestDgVentProbes__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response RequestDgVentProbes(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestDgVentProbes__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RequestDgVentProbes() {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestDgVentProbes__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response ReleaseProbesOil(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseProbesOil__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReleaseProbesOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseProbesOil__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReleaseProbesOil() {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseProbesOil__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response ReleaseDrOil(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseDrOil__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReleaseDrOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseDrOil__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReleaseDrOil() {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseDrOil__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response ReleaseWasteForDr(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseWasteForDr__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReleaseWasteForDr(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseWasteForDr__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReleaseWasteForDr() {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseWasteForDr__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response ReleaseWasteForDg(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseWasteForDg__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReleaseWasteForDg(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseWasteForDg__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReleaseWasteForDg() {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseWasteForDg__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response ReleaseDgVentProbes(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseDgVentProbes__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReleaseDgVentProbes(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseDgVentProbes__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReleaseDgVentProbes() {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseDgVentProbes__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The ReleaseOnTimeout commands are separate native calls from the plain Release ones; this
  /// wrapper adds no logic that links the two.
  /// </summary>
  public Response ReleaseOnTimeoutProbesOil(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseOnTimeoutProbesOil__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReleaseOnTimeoutProbesOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseOnTimeoutProbesOil__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReleaseOnTimeoutProbesOil() {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseOnTimeoutProbesOil__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response ReleaseOnTimeoutDrOil(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseOnTimeoutDrOil__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReleaseOnTimeoutDrOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseOnTimeoutDrOil__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReleaseOnTimeoutDrOil() {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseOnTimeoutDrOil__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response RequestWasteForDrCoil(uint Volume, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDrCoil__SWIG_0(swigCPtr, Volume, asyncId, timeoutMs), true);
    return ret;
  }

  public Response RequestWasteForDrCoil(uint Volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDrCoil__SWIG_1(swigCPtr, Volume, asyncId), true);
    return ret;
  }

  public Response RequestWasteForDrCoil(uint Volume) {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDrCoil__SWIG_2(swigCPtr, Volume), true);
    return ret;
  }

  public Response RequestWasteForDrCoil() {
    Response ret = new Response(Dna2PINVOKE.BfcService_RequestWasteForDrCoil__SWIG_3(swigCPtr), true);
    return ret;
  }

  public Response ReleaseWasteForDrCoil(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseWasteForDrCoil__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReleaseWasteForDrCoil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseWasteForDrCoil__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReleaseWasteForDrCoil() {
    Response ret = new Response(Dna2PINVOKE.BfcService_ReleaseWasteForDrCoil__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The enum is cast to int before crossing to native code; the cast does not check the value, so
  /// a combined or undefined FanControlCodes_e value passes through unchanged.
  /// </summary>
  public Response SetFans(FanControlCodes_e FanOnOffBits, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_SetFans__SWIG_0(swigCPtr, (int)FanOnOffBits, asyncId, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// Same cast as the full form; only timeoutMs is left to the native overload.
  /// </summary>
  public Response SetFans(FanControlCodes_e FanOnOffBits, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_SetFans__SWIG_1(swigCPtr, (int)FanOnOffBits, asyncId), true);
    return ret;
  }

  public Response SetFans(FanControlCodes_e FanOnOffBits) {
    Response ret = new Response(Dna2PINVOKE.BfcService_SetFans__SWIG_2(swigCPtr, (int)FanOnOffBits), true);
    return ret;
  }

  /// <summary>
  /// OnOff_e is passed as its int value; no overload omits State, so the caller always chooses it.
  /// </summary>
  public Response SetLiquidLevelSensorTeach(OnOff_e State, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_SetLiquidLevelSensorTeach__SWIG_0(swigCPtr, (int)State, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetLiquidLevelSensorTeach(OnOff_e State, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_SetLiquidLevelSensorTeach__SWIG_1(swigCPtr, (int)State, asyncId), true);
    return ret;
  }

  public Response SetLiquidLevelSensorTeach(OnOff_e State) {
    Response ret = new Response(Dna2PINVOKE.BfcService_SetLiquidLevelSensorTeach__SWIG_2(swigCPtr, (int)State), true);
    return ret;
  }

  /// <summary>
  /// Query commands such as this one take no input beyond asyncId and timeoutMs; any sensor data
  /// comes back only inside the returned Response.
  /// </summary>
  public Response GetLiquidLevelSensor(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_GetLiquidLevelSensor__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetLiquidLevelSensor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_GetLiquidLevelSensor__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetLiquidLevelSensor() {
    Response ret = new Response(Dna2PINVOKE.BfcService_GetLiquidLevelSensor__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// ValveId is a byte, so it ranges from 0 to 255; nothing here checks that it names an existing
  /// valve.
  /// </summary>
  public Response SetValveState(byte ValveId, OnOff_e State, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_SetValveState__SWIG_0(swigCPtr, ValveId, (int)State, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetValveState(byte ValveId, OnOff_e State, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_SetValveState__SWIG_1(swigCPtr, ValveId, (int)State, asyncId), true);
    return ret;
  }

  public Response SetValveState(byte ValveId, OnOff_e State) {
    Response ret = new Response(Dna2PINVOKE.BfcService_SetValveState__SWIG_2(swigCPtr, ValveId, (int)State), true);
    return ret;
  }

  public Response GetOverflowSensorState(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.BfcService_GetOverflowSensorState__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetOverflowSensorState(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BfcService_GetOverflowSensorState__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Every command makes exactly one native call and returns a new Response each time; no result is
  /// cached on this wrapper.
  /// </summary>
  public Response GetOverflowSensorState() {
    Response ret = new Response(Dna2PINVOKE.BfcService_GetOverflowSensorState__SWIG_2(swigCPtr), true);
    return ret;
  }
}
