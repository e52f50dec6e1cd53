/*
 * Wraps one native stage-service object, held as an IntPtr inside a HandleRef, and forwards each
 * public call to a matching static function on Dna2PINVOKE. The public constructor creates the
 * native object from a message dispatcher, two client service handles and a DeviceInfo, and takes
 * ownership of it; the internal constructor adopts an existing pointer with a caller-chosen
 * ownership flag. Command methods come in overloads that drop the trailing asyncId and timeoutMs
 * arguments, named configuration members come in four overloads combining an optional value with
 * an optional asyncId, and ConfigSet and ConfigGet address a setting through a
 * DRStageServiceConfigurationIds value; each overload reaches its own numbered native entry point.
 * Each of these calls returns a new Response built from the pointer the native side hands back.
 * Dispose, or the finalizer if Dispose was never called, deletes the native object at most once
 * and only when this wrapper owns it, then zeroes the handle.
 */
using System;

/// <summary>
/// Implements IDisposable so callers can release the native object at a known point; without a
/// Dispose call the release happens only when the garbage collector runs the finalizer.
/// </summary>
public class DRStageService : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper. Because a HandleRef keeps its wrapper reachable
  /// until the platform invoke call that receives it returns, the finalizer cannot delete the
  /// native object while one of the calls below is still running. Replaced by a zero handle after
  /// disposal.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before calling
  /// delete_DRStageService, so the pointer is handed to the delete function at most once even if
  /// Dispose runs again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts a pointer that already exists instead of creating one; cMemoryOwn alone decides whether
  /// Dispose deletes it. Pass false when something else manages the native object's lifetime, and
  /// true only for a pointer no other owner will delete.
  /// </summary>
  internal DRStageService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object into native calls. A null argument yields a HandleRef
  /// around IntPtr.Zero, which the native side receives as a null pointer; otherwise the stored
  /// handle is returned as is, which after Dispose is the zero handle.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(DRStageService obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It passes
  /// false, but the Dispose body below does the same release work whichever flag it receives.
  /// </summary>
  ~DRStageService() {
    Dispose(false);
  }

  /// <summary>
  /// Calling this a second time does nothing, because the first call leaves a zero handle that the
  /// inner body skips. SuppressFinalize comes after the release, so the finalizer is cancelled only
  /// once the native object has been dealt with.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Virtual so a subclass can release its own resources and then call this version. The lock on
  /// the instance serializes concurrent Dispose calls, so two threads cannot both pass the
  /// ownership check and delete the same pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or was adopted from a null pointer, so
      // nothing is released and the ownership flag is left as it is.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete rather than after, so that if delete_DRStageService throws,
          // a later Dispose sees false, skips the delete and only zeroes the handle.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_DRStageService(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the object, so a non-owning wrapper also stops
        // pointing at memory it never controlled; the null wrapper argument means the new
        // HandleRef no longer keeps this instance reachable.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Converts each argument with its own getCPtr, so a null argument reaches new_DRStageService as
  /// a null pointer, then chains to the internal constructor with ownership true, which makes
  /// Dispose responsible for deleting the new native object.
  /// </summary>
  public DRStageService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__dr_stage_service__Commands_t _cmd_service, SWIGTYPE_p_ClientUavcanServiceT_dna__dr_stage_service__Configuration_t _config_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_DRStageService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__dr_stage_service__Commands_t.getCPtr(_cmd_service), SWIGTYPE_p_ClientUavcanServiceT_dna__dr_stage_service__Configuration_t.getCPtr(_config_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    // A failure during native construction is recorded in Dna2PINVOKE.SWIGPendingException rather
    // than thrown across the native boundary; Retrieve returns it and it is thrown here, so the
    // caller gets the exception instead of the new object. The check has to follow the native
    // call, which is why it sits in the body after the chained constructor.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Full form: asyncId and timeoutMs pass through unchanged to the _SWIG_0 entry point. The two
  /// shorter overloads call _SWIG_1 and _SWIG_2, which take fewer arguments, so the values used for
  /// anything omitted are chosen on the native side, not in this class.
  /// </summary>
  public Response HomeStage(ulong asyncId, uint timeoutMs) {
    // The pointer returned by the native call is wrapped in a new Response with true as its second
    // argument, the same flag the public constructor passes for a handle this class owns; the
    // command and configuration methods below repeat this pattern.
    Response ret = new Response(Dna2PINVOKE.DRStageService_HomeStage__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// Only asyncId crosses to native code; no timeout is sent from here.
  /// </summary>
  public Response HomeStage(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_HomeStage__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Sends nothing but the handle; both asyncId and timeoutMs are left to the native side.
  /// </summary>
  public Response HomeStage() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_HomeStage__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// index is a byte, so only values 0 through 255 can be expressed and nothing here checks them
  /// further. For example GoToWell(3) binds to the one-argument overload and calls _SWIG_2 with the
  /// handle and 3.
  /// </summary>
  public Response GoToWell(byte index, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToWell__SWIG_0(swigCPtr, index, asyncId, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// Drops timeoutMs but keeps index first and asyncId second, as in the native _SWIG_1 call.
  /// </summary>
  public Response GoToWell(byte index, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToWell__SWIG_1(swigCPtr, index, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Passes only the handle and index.
  /// </summary>
  public Response GoToWell(byte index) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToWell__SWIG_2(swigCPtr, index), true);
    return ret;
  }

  /// <summary>
  /// Same three-overload layout as HomeStage: _SWIG_0 takes asyncId and timeoutMs, _SWIG_1 takes
  /// asyncId only, _SWIG_2 takes neither.
  /// </summary>
  public Response GoToWasteWell(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToWasteWell__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GoToWasteWell(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToWasteWell__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  /// <summary>
  /// No argument at all beyond the handle; unlike GoToWell there is no index to pass.
  /// </summary>
  public Response GoToWasteWell() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToWasteWell__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// A separate native command from GoToWasteWell with the same argument shape; the two are not
  /// combined or ordered by this class, so any required sequence between them is up to the caller
  /// or the native side.
  /// </summary>
  public Response RaiseStageToWasteWellPosition(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_RaiseStageToWasteWellPosition__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response RaiseStageToWasteWellPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_RaiseStageToWasteWellPosition__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RaiseStageToWasteWellPosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_RaiseStageToWasteWellPosition__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Takes no index; the command carries only the optional asyncId and timeoutMs.
  /// </summary>
  public Response VentTheWell(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_VentTheWell__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response VentTheWell(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_VentTheWell__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response VentTheWell() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_VentTheWell__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same asyncId and timeoutMs pairing as the other commands; the rinse call is independent of
  /// VentTheWell here, and calling one does not trigger the other.
  /// </summary>
  public Response RinseInTheWell(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_RinseInTheWell__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response RinseInTheWell(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_RinseInTheWell__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RinseInTheWell() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_RinseInTheWell__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Forwards directly to the native retract command; this class keeps no record of the stage's
  /// position between calls.
  /// </summary>
  public Response GoToRetractPosition(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToRetractPosition__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GoToRetractPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToRetractPosition__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GoToRetractPosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToRetractPosition__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Each overload is a single native call, so no state in this wrapper changes whichever overload
  /// is used.
  /// </summary>
  public Response GoToSalvationPosition(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToSalvationPosition__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GoToSalvationPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToSalvationPosition__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GoToSalvationPosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToSalvationPosition__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Paired by name with BottomFindAndRetract below, but this class does not enforce calling this
  /// one first; each method is forwarded on its own.
  /// </summary>
  public Response PositionToStartFindingBottom(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_PositionToStartFindingBottom__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response PositionToStartFindingBottom(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_PositionToStartFindingBottom__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response PositionToStartFindingBottom() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_PositionToStartFindingBottom__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same forwarding as the other commands; any sequencing with PositionToStartFindingBottom has to
  /// be done by the caller.
  /// </summary>
  public Response BottomFindAndRetract(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BottomFindAndRetract__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response BottomFindAndRetract(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BottomFindAndRetract__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response BottomFindAndRetract() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BottomFindAndRetract__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Forwards to the native command; it does not call DoZCalibrationMotion, which is a separate
  /// method.
  /// </summary>
  public Response PositionZForCalibration(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_PositionZForCalibration__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response PositionZForCalibration(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_PositionZForCalibration__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response PositionZForCalibration() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_PositionZForCalibration__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// direction is a byte and limit a float, both passed unchanged ahead of asyncId and timeoutMs;
  /// nothing here checks their range, so how out-of-range values are handled is decided natively.
  /// </summary>
  public Response DoZCalibrationMotion(byte direction, float limit, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_DoZCalibrationMotion__SWIG_0(swigCPtr, direction, limit, asyncId, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// Keeps direction and limit, drops timeoutMs; maps to _SWIG_1.
  /// </summary>
  public Response DoZCalibrationMotion(byte direction, float limit, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_DoZCalibrationMotion__SWIG_1(swigCPtr, direction, limit, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Only direction and limit follow the handle; maps to _SWIG_2.
  /// </summary>
  public Response DoZCalibrationMotion(byte direction, float limit) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_DoZCalibrationMotion__SWIG_2(swigCPtr, direction, limit), true);
    return ret;
  }

  /// <summary>
  /// Same argument order as the Z form: direction, limit, then the optional asyncId and timeoutMs.
  /// </summary>
  public Response DoXCalibrationMotion(byte direction, float limit, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_DoXCalibrationMotion__SWIG_0(swigCPtr, direction, limit, asyncId, timeoutMs), true);
    return ret;
  }

  public Response DoXCalibrationMotion(byte direction, float limit, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_DoXCalibrationMotion__SWIG_1(swigCPtr, direction, limit, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Shortest X form; two arguments after the handle, as for Z and Y.
  /// </summary>
  public Response DoXCalibrationMotion(byte direction, float limit) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_DoXCalibrationMotion__SWIG_2(swigCPtr, direction, limit), true);
    return ret;
  }

  /// <summary>
  /// Y counterpart of the two calibration-motion families above, with identical overload layout and
  /// entry-point numbering.
  /// </summary>
  public Response DoYCalibrationMotion(byte direction, float limit, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_DoYCalibrationMotion__SWIG_0(swigCPtr, direction, limit, asyncId, timeoutMs), true);
    return ret;
  }

  public Response DoYCalibrationMotion(byte direction, float limit, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_DoYCalibrationMotion__SWIG_1(swigCPtr, direction, limit, asyncId), true);
    return ret;
  }

  public Response DoYCalibrationMotion(byte direction, float limit) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_DoYCalibrationMotion__SWIG_2(swigCPtr, direction, limit), true);
    return ret;
  }

  /// <summary>
  /// Plain command with the usual three overloads; no extra parameters.
  /// </summary>
  public Response GoToSurfaceFindPosition(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToSurfaceFindPosition__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GoToSurfaceFindPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToSurfaceFindPosition__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GoToSurfaceFindPosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToSurfaceFindPosition__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call, so each CalibrationEdge_e member crosses the
  /// boundary as its numeric value, and an int cast to the enum that names no member is passed
  /// through just the same.
  /// </summary>
  public Response GoToEdgeFindPosition(CalibrationEdge_e calibration_edge, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToEdgeFindPosition__SWIG_0(swigCPtr, (int)calibration_edge, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GoToEdgeFindPosition(CalibrationEdge_e calibration_edge, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToEdgeFindPosition__SWIG_1(swigCPtr, (int)calibration_edge, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Only the edge, as an int, follows the handle.
  /// </summary>
  public Response GoToEdgeFindPosition(CalibrationEdge_e calibration_edge) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToEdgeFindPosition__SWIG_2(swigCPtr, (int)calibration_edge), true);
    return ret;
  }

  /// <summary>
  /// Same int cast as GoToEdgeFindPosition, applied to CalibrationHole_e.
  /// </summary>
  public Response GoToCalibrationHolePosition(CalibrationHole_e calibration_hole, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToCalibrationHolePosition__SWIG_0(swigCPtr, (int)calibration_hole, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GoToCalibrationHolePosition(CalibrationHole_e calibration_hole, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToCalibrationHolePosition__SWIG_1(swigCPtr, (int)calibration_hole, asyncId), true);
    return ret;
  }

  public Response GoToCalibrationHolePosition(CalibrationHole_e calibration_hole) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_GoToCalibrationHolePosition__SWIG_2(swigCPtr, (int)calibration_hole), true);
    return ret;
  }

  /// <summary>
  /// Named configuration members use four overloads: _SWIG_0 takes value and asyncId, _SWIG_1 value
  /// only, _SWIG_2 asyncId only, and _SWIG_3 the handle only. The last two send no value to native
  /// code.
  /// </summary>
  public Response XAxisHomeSpeed(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XAxisHomeSpeed__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response XAxisHomeSpeed(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XAxisHomeSpeed__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  /// <summary>
  /// A bare integer literal binds here rather than to the float overload: XAxisHomeSpeed(5) calls
  /// _SWIG_2 with asyncId 5, because the constant converts to ulong and ulong is the better target
  /// (ulong converts implicitly to float, not the reverse). Write 5f to send a value.
  /// </summary>
  public Response XAxisHomeSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XAxisHomeSpeed__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Handle only; maps to _SWIG_3.
  /// </summary>
  public Response XAxisHomeSpeed() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XAxisHomeSpeed__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same four-overload layout and the same literal rule: XAxisSlope(2) picks the asyncId form,
  /// XAxisSlope(2f) the value form.
  /// </summary>
  public Response XAxisSlope(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XAxisSlope__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response XAxisSlope(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XAxisSlope__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response XAxisSlope(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XAxisSlope__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response XAxisSlope() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XAxisSlope__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// value is single precision, so a double argument needs an explicit cast before it binds to the
  /// value overloads.
  /// </summary>
  public Response XPitch(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XPitch__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response XPitch(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XPitch__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response XPitch(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XPitch__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response XPitch() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XPitch__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same layout; a value such as 0.01f loses precision converting to float before it is ever sent.
  /// </summary>
  public Response XmmPerMicroStep(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XmmPerMicroStep__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response XmmPerMicroStep(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XmmPerMicroStep__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response XmmPerMicroStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XmmPerMicroStep__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response XmmPerMicroStep() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XmmPerMicroStep__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// For byte values the literal rule flips: XMicroStepPerStep(8) binds to this byte overload,
  /// since byte converts implicitly to ulong and not back. A constant too large for a byte, such as
  /// 300, cannot bind here and selects the ulong overload instead.
  /// </summary>
  public Response XMicroStepPerStep(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XMicroStepPerStep__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response XMicroStepPerStep(byte value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XMicroStepPerStep__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  /// <summary>
  /// Reached by any ulong argument, and by an integer constant outside 0 to 255 as described above.
  /// </summary>
  public Response XMicroStepPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XMicroStepPerStep__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response XMicroStepPerStep() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XMicroStepPerStep__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Byte-valued like XMicroStepPerStep, so XDirOutOfFlag(1) sends value 1 through _SWIG_1 rather
  /// than asyncId 1.
  /// </summary>
  public Response XDirOutOfFlag(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XDirOutOfFlag__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response XDirOutOfFlag(byte value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XDirOutOfFlag__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response XDirOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XDirOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response XDirOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_XDirOutOfFlag__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Y members mirror the X set one for one, with the same types and the same _SWIG_0 to _SWIG_3
  /// numbering.
  /// </summary>
  public Response YAxisHomeSpeed(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YAxisHomeSpeed__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response YAxisHomeSpeed(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YAxisHomeSpeed__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response YAxisHomeSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YAxisHomeSpeed__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response YAxisHomeSpeed() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YAxisHomeSpeed__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value; the literal rule noted for XAxisHomeSpeed applies here too.
  /// </summary>
  public Response YAxisSlope(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YAxisSlope__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response YAxisSlope(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YAxisSlope__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response YAxisSlope(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YAxisSlope__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response YAxisSlope() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YAxisSlope__SWIG_3(swigCPtr), true);
    return ret;
  }

  public Response YPitch(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YPitch__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response YPitch(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YPitch__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response YPitch(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YPitch__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response YPitch() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YPitch__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same float handling as XmmPerMicroStep.
  /// </summary>
  public Response YmmPerMicroStep(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YmmPerMicroStep__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response YmmPerMicroStep(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YmmPerMicroStep__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response YmmPerMicroStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YmmPerMicroStep__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response YmmPerMicroStep() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YmmPerMicroStep__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Byte value; YMicroStepPerStep(8) binds to this overload for the reason given at
  /// XMicroStepPerStep.
  /// </summary>
  public Response YMicroStepPerStep(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YMicroStepPerStep__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response YMicroStepPerStep(byte value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YMicroStepPerStep__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response YMicroStepPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YMicroStepPerStep__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response YMicroStepPerStep() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YMicroStepPerStep__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Byte value; a constant in 0 to 255 selects this form over the asyncId form.
  /// </summary>
  public Response YDirOutOfFlag(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YDirOutOfFlag__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response YDirOutOfFlag(byte value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YDirOutOfFlag__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response YDirOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YDirOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response YDirOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_YDirOutOfFlag__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Z has home speed, mm-per-microstep, microstep-per-step and direction members but no slope or
  /// pitch members; the overload layout is unchanged.
  /// </summary>
  public Response ZAxisHomeSpeed(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisHomeSpeed__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisHomeSpeed(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisHomeSpeed__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisHomeSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisHomeSpeed__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisHomeSpeed() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisHomeSpeed__SWIG_3(swigCPtr), true);
    return ret;
  }

  public Response ZmmPerMicroStep(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZmmPerMicroStep__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZmmPerMicroStep(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZmmPerMicroStep__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZmmPerMicroStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZmmPerMicroStep__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZmmPerMicroStep() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZmmPerMicroStep__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Byte value, same binding as the X and Y counterparts.
  /// </summary>
  public Response ZMicroStepPerStep(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZMicroStepPerStep__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZMicroStepPerStep(byte value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZMicroStepPerStep__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZMicroStepPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZMicroStepPerStep__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZMicroStepPerStep() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZMicroStepPerStep__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Byte value; ZDirOutOfFlag(0) sends value 0 through _SWIG_1.
  /// </summary>
  public Response ZDirOutOfFlag(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZDirOutOfFlag__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZDirOutOfFlag(byte value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZDirOutOfFlag__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZDirOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZDirOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZDirOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZDirOutOfFlag__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value in the usual four overloads; nothing here checks that it is positive.
  /// </summary>
  public Response BackoffDistanceinMm(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BackoffDistanceinMm__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response BackoffDistanceinMm(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BackoffDistanceinMm__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response BackoffDistanceinMm(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BackoffDistanceinMm__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response BackoffDistanceinMm() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BackoffDistanceinMm__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value, forwarded without conversion other than any implicit widening of the argument to
  /// float.
  /// </summary>
  public Response BottomFindSpeed(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BottomFindSpeed__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response BottomFindSpeed(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BottomFindSpeed__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response BottomFindSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BottomFindSpeed__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response BottomFindSpeed() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_BottomFindSpeed__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Load-cell members are float-valued like the axis settings; LoadcellFullRange(10) would bind to
  /// the asyncId overload, so pass 10f to send a value.
  /// </summary>
  public Response LoadcellFullRange(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellFullRange__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response LoadcellFullRange(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellFullRange__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response LoadcellFullRange(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellFullRange__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LoadcellFullRange() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellFullRange__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same float layout; this class does not compare the threshold against any reading, it only
  /// forwards it.
  /// </summary>
  public Response LoadcellKillSwitchThreshold(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellKillSwitchThreshold__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response LoadcellKillSwitchThreshold(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellKillSwitchThreshold__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response LoadcellKillSwitchThreshold(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellKillSwitchThreshold__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LoadcellKillSwitchThreshold() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellKillSwitchThreshold__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value, forwarded unchanged.
  /// </summary>
  public Response LoadcellVoltsPerPound(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellVoltsPerPound__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response LoadcellVoltsPerPound(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellVoltsPerPound__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response LoadcellVoltsPerPound(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellVoltsPerPound__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LoadcellVoltsPerPound() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellVoltsPerPound__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value; the zero and span members are separate calls with no combined update here.
  /// </summary>
  public Response LoadcellZeroAt5VCal(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellZeroAt5VCal__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response LoadcellZeroAt5VCal(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellZeroAt5VCal__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response LoadcellZeroAt5VCal(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellZeroAt5VCal__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LoadcellZeroAt5VCal() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellZeroAt5VCal__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same as the zero member above, under its own native entry points.
  /// </summary>
  public Response LoadcellSpanAt5VCal(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellSpanAt5VCal__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response LoadcellSpanAt5VCal(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellSpanAt5VCal__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response LoadcellSpanAt5VCal(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellSpanAt5VCal__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LoadcellSpanAt5VCal() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellSpanAt5VCal__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value in the usual four overloads.
  /// </summary>
  public Response LoadcellDelta(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellDelta__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response LoadcellDelta(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellDelta__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response LoadcellDelta(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellDelta__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LoadcellDelta() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_LoadcellDelta__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Z position members are float-valued; each is forwarded on its own and none is checked against
  /// the others.
  /// </summary>
  public Response ZAxisWastePosition(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisWastePosition__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisWastePosition(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisWastePosition__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisWastePosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisWastePosition__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisWastePosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisWastePosition__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value with the same overload rules.
  /// </summary>
  public Response ZAxisVentPosition(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisVentPosition__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisVentPosition(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisVentPosition__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisVentPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisVentPosition__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisVentPosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisVentPosition__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value; separate from the RinseInTheWell command, which takes no position argument.
  /// </summary>
  public Response ZAxisRinsePosition(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisRinsePosition__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisRinsePosition(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisRinsePosition__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisRinsePosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisRinsePosition__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisRinsePosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisRinsePosition__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value, forwarded unchanged.
  /// </summary>
  public Response ZAxisRetractPosition(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisRetractPosition__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisRetractPosition(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisRetractPosition__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisRetractPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisRetractPosition__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisRetractPosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisRetractPosition__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value in the usual four overloads.
  /// </summary>
  public Response ZAxisSalvationPosition(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisSalvationPosition__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisSalvationPosition(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisSalvationPosition__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisSalvationPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisSalvationPosition__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisSalvationPosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisSalvationPosition__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value; stored or read natively, independent of PositionToStartFindingBottom in this
  /// class.
  /// </summary>
  public Response ZAxisBottomFindStartPosition(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisBottomFindStartPosition__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisBottomFindStartPosition(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisBottomFindStartPosition__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisBottomFindStartPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisBottomFindStartPosition__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisBottomFindStartPosition() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisBottomFindStartPosition__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The nominal and calibrated Z members below are separate calls; this class does not derive one
  /// from the other.
  /// </summary>
  public Response ZAxisNominalBottom(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalBottom__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisNominalBottom(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalBottom__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisNominalBottom(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalBottom__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisNominalBottom() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalBottom__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value, same layout.
  /// </summary>
  public Response ZAxisNominalTravel(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalTravel__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisNominalTravel(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalTravel__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisNominalTravel(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalTravel__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisNominalTravel() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalTravel__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value, same layout.
  /// </summary>
  public Response ZAxisNominalPlateSurface(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalPlateSurface__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisNominalPlateSurface(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalPlateSurface__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisNominalPlateSurface(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalPlateSurface__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisNominalPlateSurface() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisNominalPlateSurface__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value; a calibrated value and its nominal counterpart are each sent only when their own
  /// method is called.
  /// </summary>
  public Response ZAxisCalibratedBottom(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedBottom__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisCalibratedBottom(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedBottom__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisCalibratedBottom(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedBottom__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisCalibratedBottom() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedBottom__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value, same layout.
  /// </summary>
  public Response ZAxisCalibratedTravel(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedTravel__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisCalibratedTravel(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedTravel__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisCalibratedTravel(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedTravel__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisCalibratedTravel() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedTravel__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Float value, same layout.
  /// </summary>
  public Response ZAxisCalibratedPlateSurface(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedPlateSurface__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response ZAxisCalibratedPlateSurface(float value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedPlateSurface__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response ZAxisCalibratedPlateSurface(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedPlateSurface__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ZAxisCalibratedPlateSurface() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ZAxisCalibratedPlateSurface__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Here value is an int: NeedleX(5) matches this overload exactly, so only a ulong argument
  /// selects the asyncId form. Negative values pass through unchanged.
  /// </summary>
  public Response NeedleX(int value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_NeedleX__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response NeedleX(int value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_NeedleX__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  /// <summary>
  /// Reached only by an argument already of type ulong, or by a constant that does not fit in int.
  /// </summary>
  public Response NeedleX(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_NeedleX__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response NeedleX() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_NeedleX__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Int-valued like NeedleX, with the same binding rules.
  /// </summary>
  public Response NeedleY(int value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_NeedleY__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response NeedleY(int value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_NeedleY__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response NeedleY(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_NeedleY__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response NeedleY() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_NeedleY__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Byte value; StageCalibrated(1) sends value 1 rather than asyncId 1.
  /// </summary>
  public Response StageCalibrated(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_StageCalibrated__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response StageCalibrated(byte value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_StageCalibrated__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response StageCalibrated(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_StageCalibrated__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response StageCalibrated() {
    Response ret = new Response(Dna2PINVOKE.DRStageService_StageCalibrated__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Addresses a setting by DRStageServiceConfigurationIds instead of a named member. The id is
  /// cast to int and value is a double, so float, int and byte arguments widen to it implicitly.
  /// Only two overloads exist, with asyncId last when given.
  /// </summary>
  public Response ConfigSet(DRStageServiceConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Without asyncId this calls _SWIG_1 with the id and value.
  /// </summary>
  public Response ConfigSet(DRStageServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    return ret;
  }

  /// <summary>
  /// Sends no value; only the property id, as an int, and asyncId follow the handle.
  /// </summary>
  public Response ConfigGet(DRStageServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Handle and property id only; maps to _SWIG_1.
  /// </summary>
  public Response ConfigGet(DRStageServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DRStageService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    return ret;
  }

}
