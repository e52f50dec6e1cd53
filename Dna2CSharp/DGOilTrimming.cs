/*
 * Wraps a native oil-trimming service object behind managed methods. Each method calls one
 * Dna2PINVOKE entry point with the stored native pointer and returns the result wrapped in a
 * Response; VerifyApiVersion returns a bool instead. An instance either allocates a new native
 * object from a DeviceInfo and a service id, or adopts an existing pointer, and that ownership
 * decides whether Dispose deletes it. Every public method checks Dna2PINVOKE.SWIGPendingException
 * after the native call returns and rethrows any recorded error, so native failures reach callers
 * as managed exceptions. Most operations come as overload families that add an optional value and
 * an optional asyncId, and each overload maps to its own numbered native function.
 */
using System;
using System.Runtime.InteropServices;

public class DGOilTrimming : IService {
  /// <summary>
  /// Native pointer for this derived type. It is held in a HandleRef so the wrapper stays reachable
  /// for the length of each native call, and it is reset to zero after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. It is cleared before the delete,
  /// so a repeated Dispose cannot delete twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base class receives the pointer after DGOilTrimming_SWIGSmartPtrUpcast, always with true,
  /// while the caller's cMemoryOwn is kept separately in swigCMemOwnDerived. The base and derived
  /// parts therefore track their native handles independently.
  /// </summary>
  internal DGOilTrimming(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.DGOilTrimming_SWIGSmartPtrUpcast(cPtr), true)
  {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing object reaches native code as a null pointer
  /// instead of causing a NullReferenceException. For a disposed object it returns the
  /// already-zeroed handle.
  /// </summary>
  internal static HandleRef getCPtr(DGOilTrimming obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the instance so that concurrent Dispose calls run the check, delete and clear
    // sequence one at a time.
    lock(this) {
      // A zero handle means this wrapper was already disposed, so second and later calls skip
      // straight to the base Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_DGOilTrimming(swigCPtr);
        }
        // The handle is cleared even when the object was not owned, so the wrapper stops referring
        // to native memory it does not control.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, owned or not, and only after the derived native object has been
      // deleted, so the base class's cleanup always follows the derived cleanup.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Allocates a new native service for the given device and service id and owns it (true), so
  /// Dispose will delete it.
  /// </summary>
  public DGOilTrimming(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_DGOilTrimming(DeviceInfo.getCPtr(info), serviceId), true) {
    // Turns any error recorded by the native constructor into a managed exception before the
    // caller receives the instance.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other calls, this one returns the native bool directly rather than a Response, but
  /// it still checks for a pending native error before returning.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.DGOilTrimming_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overloads that take an asyncId forward it unchanged to their own native entry point (suffix _0
  /// here), separate from the plain variant.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // The returned pointer is wrapped in a new Response with true as the ownership argument,
    // mirroring how the public constructor adopts memory it allocated.
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    // If this check throws, the Response built on the line above is not returned; the exception
    // replaces the result.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same request without an asyncId. It reaches a distinct native function (_1) rather than a
  /// default asyncId value, so both overloads must stay in step with Dna2PINVOKE.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters take up to two optional parts, value and asyncId. With both present, the byte value
  /// and the id go to the _0 function.
  /// </summary>
  public Response SetOilBottlePressureValve(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetOilBottlePressureValve__SWIG_0(swigCPtr, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value only, routed to _1.
  /// </summary>
  public Response SetOilBottlePressureValve(byte value) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetOilBottlePressureValve__SWIG_1(swigCPtr, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No value and no id, routed to _2. No managed default stands in for the value, so what happens
  /// is decided entirely by that native function.
  /// </summary>
  public Response SetOilBottlePressureValve() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetOilBottlePressureValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same three-overload pattern as SetOilBottlePressureValve. Byte values pass through
  /// without checks, so the full 0 to 255 range reaches native code.
  /// </summary>
  public Response SetSpareValve(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetSpareValve__SWIG_0(swigCPtr, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetSpareValve(byte value) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetSpareValve__SWIG_1(swigCPtr, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetSpareValve() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetSpareValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads have only an asyncId variant (_0) and a plain variant (_1). The measured value comes
  /// back inside the Response, not as a typed return value.
  /// </summary>
  public Response GetFineVacuum(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetFineVacuum__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetFineVacuum() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetFineVacuum__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same read pair as GetFineVacuum, using the GetDacValue entry points.
  /// </summary>
  public Response GetDacValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetDacValue__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetDacValue() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetDacValue__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Another asyncId/plain read pair; any result is carried in the Response.
  /// </summary>
  public Response GetFineVacuumPercentGood(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetFineVacuumPercentGood__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetFineVacuumPercentGood() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetFineVacuumPercentGood__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// StartPid and StopPid take nothing besides the optional asyncId. This class enforces no order
  /// between them; a stop without a prior start is sent like any other call.
  /// </summary>
  public Response StartPid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_StartPid__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartPid() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_StartPid__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors StartPid with the StopPid entry points.
  /// </summary>
  public Response StopPid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_StopPid__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopPid() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_StopPid__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rawdacvalue is a ushort, so values from 0 to 65535 pass through without scaling or range
  /// checks on this side.
  /// </summary>
  public Response SetDac(ushort rawdacvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetDac__SWIG_0(swigCPtr, rawdacvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDac(ushort rawdacvalue) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetDac__SWIG_1(swigCPtr, rawdacvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless SetDac calls its own native function (_2); no managed default stands in for
  /// rawdacvalue.
  /// </summary>
  public Response SetDac() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetDac__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a byte like the valve setters and follows their three overloads. This class has no
  /// mapping from the byte to a selector position.
  /// </summary>
  public Response SetOilTrimmingPressureVacuumSelector(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetOilTrimmingPressureVacuumSelector__SWIG_0(swigCPtr, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetOilTrimmingPressureVacuumSelector(byte value) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetOilTrimmingPressureVacuumSelector__SWIG_1(swigCPtr, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetOilTrimmingPressureVacuumSelector() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SetOilTrimmingPressureVacuumSelector__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ambient readings follow the same asyncId/plain read pattern, and the value comes back in the
  /// Response.
  /// </summary>
  public Response GetAmbientTemperature(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetAmbientTemperature__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAmbientTemperature() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetAmbientTemperature__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetAmbientTemperature with the pressure entry points.
  /// </summary>
  public Response GetAmbientPressure(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetAmbientPressure__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAmbientPressure() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_GetAmbientPressure__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Response, whereas VerifyApiVersion above returns only a bool; the two go through
  /// different native functions.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes nothing but the handle and the optional asyncId.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Property-style calls have four overloads: value with asyncId (_0), value only (_1), asyncId
  /// only (_2) and neither (_3). The forms without a value hit separate native functions and are
  /// the only way to call without supplying a new float.
  /// </summary>
  public Response TargetVacuumValue(float targetvacuumvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_TargetVacuumValue__SWIG_0(swigCPtr, targetvacuumvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TargetVacuumValue(float targetvacuumvalue) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_TargetVacuumValue__SWIG_1(swigCPtr, targetvacuumvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId-only form is chosen by argument type: TargetVacuumValue(5UL) lands here, and so
  /// does a bare TargetVacuumValue(5), because ulong converts implicitly to float and not the other
  /// way round. Write 5f to reach the value-only overload.
  /// </summary>
  public Response TargetVacuumValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_TargetVacuumValue__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TargetVacuumValue() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_TargetVacuumValue__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Here the value is a ushort, so PidUpdateDelay(100) selects the value-only overload, since
  /// ushort converts implicitly to ulong and is the better match. Pass 100UL to get the
  /// asyncId-only form.
  /// </summary>
  public Response PidUpdateDelay(ushort pidupdatedelay, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidUpdateDelay__SWIG_0(swigCPtr, pidupdatedelay, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidUpdateDelay(ushort pidupdatedelay) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidUpdateDelay__SWIG_1(swigCPtr, pidupdatedelay), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidUpdateDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidUpdateDelay__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidUpdateDelay() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidUpdateDelay__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PidKp, PidKi and PidKd share the float four-overload layout of TargetVacuumValue, including
  /// its literal rule: PidKp(2) sends 2 as an asyncId, while PidKp(2f) sets the value.
  /// </summary>
  public Response PidKp(float pidkp, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKp__SWIG_0(swigCPtr, pidkp, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKp(float pidkp) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKp__SWIG_1(swigCPtr, pidkp), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKp__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKp() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKp__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The float gain is passed as is; NaN and infinity are not filtered on this side.
  /// </summary>
  public Response PidKi(float pidki, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKi__SWIG_0(swigCPtr, pidki, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKi(float pidki) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKi__SWIG_1(swigCPtr, pidki), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKi(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKi__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKi() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKi__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same layout as PidKp, using the PidKd entry points.
  /// </summary>
  public Response PidKd(float pidkd, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKd__SWIG_0(swigCPtr, pidkd, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKd(float pidkd) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKd__SWIG_1(swigCPtr, pidkd), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKd__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKd() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_PidKd__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort caps the timeout at 65535 in whatever unit the native side uses. Integer literals
  /// resolve to the value overload, as with PidUpdateDelay.
  /// </summary>
  public Response WatchdogVacuumTimeOut(ushort watchdogvacuumtimeout, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_WatchdogVacuumTimeOut__SWIG_0(swigCPtr, watchdogvacuumtimeout, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WatchdogVacuumTimeOut(ushort watchdogvacuumtimeout) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_WatchdogVacuumTimeOut__SWIG_1(swigCPtr, watchdogvacuumtimeout), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WatchdogVacuumTimeOut(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_WatchdogVacuumTimeOut__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WatchdogVacuumTimeOut() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_WatchdogVacuumTimeOut__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ushort four-overload layout as WatchdogVacuumTimeOut.
  /// </summary>
  public Response InitialDacValue(ushort initialdacvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_InitialDacValue__SWIG_0(swigCPtr, initialdacvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValue(ushort initialdacvalue) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_InitialDacValue__SWIG_1(swigCPtr, initialdacvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_InitialDacValue__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValue() {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_InitialDacValue__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic configuration access by id. The enum overloads cast the id to int before the call,
  /// while the byte overloads further down pass a raw byte to different native functions (_2 and
  /// _3). Every ConfigSet takes the value as a double, whatever the property's own type.
  /// </summary>
  public Response ConfigSet(DGOilTrimmingConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum id with no asyncId, routed to _1.
  /// </summary>
  public Response ConfigSet(DGOilTrimmingConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ConfigGet sends only the id (cast to int) and the optional asyncId; the value comes back in
  /// the Response.
  /// </summary>
  public Response ConfigGet(DGOilTrimmingConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(DGOilTrimmingConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id form that bypasses the enum: ConfigSet((byte)3, 1.5, id) reaches ConfigSet__SWIG_2
  /// with 3, 1.5 and id, with no cast.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id read, routed to ConfigGet__SWIG_2 together with the asyncId.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id read without an asyncId, routed to ConfigGet__SWIG_3.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.DGOilTrimming_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
