/*
 * Wraps a native master service object in a managed class that owns or borrows its pointer and
 * forwards each command to a matching entry point on Dna2PINVOKE. The public constructor builds
 * the native object from a message dispatcher, a command service and device info, and takes
 * ownership of it; the internal constructor adopts an existing pointer with a caller-chosen
 * ownership flag. Each command has three overloads (asyncId with timeoutMs, asyncId alone, or
 * neither), and each overload calls its own native function and wraps the returned pointer in a
 * new Response. Dispose or the finalizer releases an owned native object once and leaves a zero
 * handle.
 */
using System;
using System.Runtime.InteropServices;

public class DRMasterService : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable for as long as a
  /// native call that receives it is running; it is reset to a zero handle on disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false, the pointer is borrowed and is only
  /// forgotten.
  /// </summary>
  protected bool swigCMemOwn;

  internal DRMasterService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers the handle to pass into native calls; a null wrapper becomes a zero
  /// handle, so null can stand for a native null pointer.
  /// </summary>
  internal static HandleRef getCPtr(DRMasterService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it takes the
  /// same release path with disposing set to false.
  /// </summary>
  ~DRMasterService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock runs an explicit Dispose and the finalizer, or two Dispose calls, one at a time, so
    // the zero-handle check and the delete happen together and the native object is deleted at
    // most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deleting, so no later pass through this block can delete
          // the same object.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_DRMasterService(swigCPtr);
        }
        // A borrowed pointer also reaches this reset, so after Dispose the handle is zero whether
        // or not anything was deleted.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the internal constructor with ownership set to true, so this wrapper deletes the
  /// native object built from the three argument handles; a null argument becomes a zero handle
  /// through its getCPtr.
  /// </summary>
  public DRMasterService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__dr_master_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_DRMasterService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__dr_master_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    // A failure during native construction is recorded rather than thrown, and it is rethrown
    // here, after the wrapper already holds and owns the returned pointer.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The widest overload passes asyncId and timeoutMs through unchanged. The shorter overloads call
  /// separate native functions instead of filling in values, so the values used for omitted
  /// arguments are chosen outside this class.
  /// </summary>
  public Response EnterDiagnosticState(ulong asyncId, uint timeoutMs) {
    // The returned pointer is wrapped in a new Response with true as its second argument, the same
    // position that carries the ownership flag in this class's internal constructor.
    Response ret = new Response(Dna2PINVOKE.DRMasterService_EnterDiagnosticState__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response EnterDiagnosticState(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_EnterDiagnosticState__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response EnterDiagnosticState() {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_EnterDiagnosticState__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response EnterNormalState(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_EnterNormalState__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response EnterNormalState(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_EnterNormalState__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response EnterNormalState() {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_EnterNormalState__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response DoStageCalibration(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_DoStageCalibration__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response DoStageCalibration(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_DoStageCalibration__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response DoStageCalibration() {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_DoStageCalibration__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response InitializeDr(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_InitializeDr__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response InitializeDr(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_InitializeDr__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response InitializeDr() {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_InitializeDr__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response VerifyStageCalibration(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_VerifyStageCalibration__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response VerifyStageCalibration(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_VerifyStageCalibration__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response VerifyStageCalibration() {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_VerifyStageCalibration__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The chemistry enum is sent as its int value, so renumbering SampleSkinType_e changes what the
  /// native side receives; because index is a byte, it ranges from 0 to 255.
  /// </summary>
  public Response AcquireWell(byte index, SampleSkinType_e chemistry, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_AcquireWell__SWIG_0(swigCPtr, index, (int)chemistry, asyncId, timeoutMs), true);
    return ret;
  }

  public Response AcquireWell(byte index, SampleSkinType_e chemistry, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_AcquireWell__SWIG_1(swigCPtr, index, (int)chemistry, asyncId), true);
    return ret;
  }

  public Response AcquireWell(byte index, SampleSkinType_e chemistry) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_AcquireWell__SWIG_2(swigCPtr, index, (int)chemistry), true);
    return ret;
  }

  public Response GetReadyForPlateExchange(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_GetReadyForPlateExchange__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetReadyForPlateExchange(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_GetReadyForPlateExchange__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetReadyForPlateExchange() {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_GetReadyForPlateExchange__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response PlateExchangeDone(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_PlateExchangeDone__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response PlateExchangeDone(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_PlateExchangeDone__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response PlateExchangeDone() {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_PlateExchangeDone__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response PrepareToAcquirePlate(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_PrepareToAcquirePlate__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response PrepareToAcquirePlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_PrepareToAcquirePlate__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response PrepareToAcquirePlate() {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_PrepareToAcquirePlate__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response SelfTest(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_SelfTest__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SelfTest(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_SelfTest__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Each command builds a fresh Response on every call, and nothing is kept on this wrapper
  /// between calls.
  /// </summary>
  public Response SelfTest() {
    Response ret = new Response(Dna2PINVOKE.DRMasterService_SelfTest__SWIG_2(swigCPtr), true);
    return ret;
  }
}
