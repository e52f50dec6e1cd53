/*
 * Exposes a native detector LED drive object to C#. A HandleRef to the native instance is held in
 * swigCPtr, and every operation passes that handle and its arguments to a matching Dna2PINVOKE
 * entry point. Apart from VerifyApiVersion, which yields a bool, each call wraps the returned
 * native pointer in a new Response built with true, then checks Dna2PINVOKE.SWIGPendingException
 * and throws the retrieved exception instead of returning. Most operations come as a pair, with
 * and without a trailing asyncId; configuration values come in fours: value plus asyncId, value
 * only, asyncId only, and neither. The handle and ownership flag are shared by all methods and are
 * cleared only by Dispose, which deletes the native object at most once and then calls the
 * IService base.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The IService base is not given the raw pointer but the one returned by
/// DetectorLedDrive_SWIGSmartPtrUpcast, always with ownership true. The base and this class
/// therefore each hold a separate handle to the same native object, and Dispose releases this
/// class's handle before calling the base.
/// </summary>
public class DetectorLedDrive : IService {
  /// <summary>
  /// Handle to the native DetectorLedDrive that every method passes as its first native argument.
  /// Wrapping it in a HandleRef keeps this wrapper reachable until each native call returns. After
  /// Dispose it holds IntPtr.Zero, and methods called then still pass that zero handle on to the
  /// native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object itself. It starts as the cMemoryOwn
  /// argument and is set to false just before the delete, so a second Dispose cannot delete the
  /// same object again.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The upcast and base construction run before this body, so the base already holds its handle
  /// when the ownership flag and swigCPtr are set. Passing cMemoryOwn false makes Dispose only
  /// clear the handle without deleting the native object, for pointers whose lifetime is managed
  /// elsewhere.
  /// </summary>
  internal DetectorLedDrive(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.DetectorLedDrive_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper into the handle form the native calls expect. A null wrapper becomes a
  /// HandleRef with a null wrapper and IntPtr.Zero, so a native function can take a null argument
  /// instead of this method throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(DetectorLedDrive obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The whole body runs under lock(this), so two threads disposing the same instance cannot both
  /// see a nonzero handle and both reach the delete. base.Dispose(disposing) runs inside the same
  /// lock on every call, including repeat calls where the handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means an earlier Dispose already ran, or the wrapper was built around a null
      // pointer; in both cases nothing here is deleted.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          // The flag is cleared before the native delete runs, so even if that call throws, a
          // later Dispose will not try the delete again.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_DetectorLedDrive(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops referring to the native instance after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called last so the native object is deleted through this class's own handle before the
      // base releases the handle it received from the upcast.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Builds the native object first: info goes through DeviceInfo.getCPtr, so a null info reaches
  /// new_DetectorLedDrive as IntPtr.Zero, and serviceId is passed unchanged as a byte in the range
  /// 0 to 255. The resulting pointer is then handed to the internal constructor with ownership
  /// true, so Dispose on this instance deletes it.
  /// </summary>
  public DetectorLedDrive(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_DetectorLedDrive(DeviceInfo.getCPtr(info), serviceId), true) {
    // A native failure is not returned as a value; it is recorded in SWIGPendingException and
    // rethrown here, once the native call has returned and both constructors have run. Every
    // method below repeats this check after its native call.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The only operation here that gets a bool straight from the native call instead of a Response
  /// pointer. If an exception is pending, the bool is discarded and the exception is thrown.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.DetectorLedDrive_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId is passed through unchanged as a ulong; no value is checked or generated on the C#
  /// side. The returned pointer becomes a new Response on every call, so two calls give two
  /// separate Response objects.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without asyncId calls its own entry point, FwVersion__SWIG_1, rather than
  /// forwarding to the asyncId overload with a default, so any default is applied on the native
  /// side.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// reddacvalue is a ushort, so only 0 to 65535 can be passed. A literal such as 70000 does not
  /// compile against this overload, because no single-argument overload takes a ulong; the value
  /// comes first and asyncId second.
  /// </summary>
  public Response SetRedDac(ushort reddacvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_SetRedDac__SWIG_0(swigCPtr, reddacvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same native operation as the overload above but through entry point __SWIG_1, which takes no
  /// asyncId.
  /// </summary>
  public Response SetRedDac(ushort reddacvalue) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_SetRedDac__SWIG_1(swigCPtr, reddacvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors SetRedDac with the green entry points: the ushort value comes first and asyncId
  /// second, and it has the same 0 to 65535 range.
  /// </summary>
  public Response SetGreenDac(ushort greendacvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_SetGreenDac__SWIG_0(swigCPtr, greendacvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetGreenDac(ushort greendacvalue) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_SetGreenDac__SWIG_1(swigCPtr, greendacvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no value, so the only difference between the two overloads is whether asyncId is passed;
  /// the reading comes back inside the Response rather than as a return value.
  /// </summary>
  public Response GetRedDac(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetRedDac__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetRedDac() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetRedDac__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetRedDac, through the green entry points.
  /// </summary>
  public Response GetGreenDac(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetGreenDac__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetGreenDac() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetGreenDac__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paired with the asyncId-free overload below; both create a fresh Response from the returned
  /// pointer, and neither caches a previous reading.
  /// </summary>
  public Response GetRedPdAdc(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetRedPdAdc__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetRedPdAdc() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetRedPdAdc__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as GetRedPdAdc, using the green entry points.
  /// </summary>
  public Response GetGreenPdAdc(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetGreenPdAdc__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetGreenPdAdc() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetGreenPdAdc__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other getters, it sends nothing but the handle and, optionally, asyncId.
  /// </summary>
  public Response GetRedPdAdcAvg(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetRedPdAdcAvg__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetRedPdAdcAvg() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetRedPdAdcAvg__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetGreenPdAdcAvg(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetGreenPdAdcAvg__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetGreenPdAdcAvg() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetGreenPdAdcAvg__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends no value of its own; whatever the native side resets is decided there, and the result
  /// still comes back as a Response to check.
  /// </summary>
  public Response ResetAvg(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ResetAvg__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ResetAvg() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ResetAvg__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// LedsOn and LedsOff below each send only the handle and an optional asyncId, with no argument
  /// choosing which LEDs are affected.
  /// </summary>
  public Response LedsOn(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_LedsOn__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LedsOn() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_LedsOn__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LedsOff(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_LedsOff__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LedsOff() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_LedsOff__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the handle and an optional asyncId; no gains or target values are passed here, as
  /// those have their own setters further down.
  /// </summary>
  public Response RunPid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RunPid__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RunPid() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RunPid__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns its data inside a Response like every other operation.
  /// </summary>
  public Response GetCanStats(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetCanStats__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCanStats() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetCanStats__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same two-overload shape as the getters above, with __SWIG_0 taking asyncId and __SWIG_1 not.
  /// </summary>
  public Response GetRedIAdc(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetRedIAdc__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetRedIAdc() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetRedIAdc__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetGreenIAdc(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetGreenIAdc__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetGreenIAdc() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GetGreenIAdc__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends no arguments beyond the handle and an optional asyncId.
  /// </summary>
  public Response ResetDetectorLedDriveMetrics(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ResetDetectorLedDriveMetrics__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ResetDetectorLedDriveMetrics() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ResetDetectorLedDriveMetrics__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion above, which returns a bool directly, this returns a Response and goes
  /// through the usual pending-exception check.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no values, so it acts only on whatever configuration the native object already holds
  /// when it is called.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// First of four overloads per configuration value: __SWIG_0 takes value and asyncId, __SWIG_1
  /// value only, __SWIG_2 asyncId only, and __SWIG_3 neither. Single-argument calls are resolved by
  /// C# type rules. TargetAdcValueGreen(1000) binds to the ushort overload, because an int constant
  /// in range converts to ushort, and ushort is the better target than ulong.
  /// TargetAdcValueGreen(70000) does not fit ushort, so it binds to the asyncId overload below
  /// instead.
  /// </summary>
  public Response TargetAdcValueGreen(ushort targetadcvaluegreen, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_TargetAdcValueGreen__SWIG_0(swigCPtr, targetadcvaluegreen, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TargetAdcValueGreen(ushort targetadcvaluegreen) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_TargetAdcValueGreen__SWIG_1(swigCPtr, targetadcvaluegreen), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong variable, or any int constant outside 0 to 65535, lands here and reaches __SWIG_2,
  /// which receives no value at all.
  /// </summary>
  public Response TargetAdcValueGreen(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_TargetAdcValueGreen__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reaches __SWIG_3 with only the handle.
  /// </summary>
  public Response TargetAdcValueGreen() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_TargetAdcValueGreen__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-way overload set as TargetAdcValueGreen: a call with a constant from 0 to 65535 and
  /// no asyncId binds to the ushort overload, and a larger constant binds to the asyncId-only one.
  /// </summary>
  public Response TargetAdcValueRed(ushort targetadcvaluered, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_TargetAdcValueRed__SWIG_0(swigCPtr, targetadcvaluered, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TargetAdcValueRed(ushort targetadcvaluered) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_TargetAdcValueRed__SWIG_1(swigCPtr, targetadcvaluered), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reaches __SWIG_2: asyncId is the only argument passed, with no red target value.
  /// </summary>
  public Response TargetAdcValueRed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_TargetAdcValueRed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TargetAdcValueRed() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_TargetAdcValueRed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ushort value is sent to the native side unchanged; no range or relation to other settings
  /// is checked in C#.
  /// </summary>
  public Response InitialDacValueGreen(ushort initialdacvaluegreen, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_InitialDacValueGreen__SWIG_0(swigCPtr, initialdacvaluegreen, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValueGreen(ushort initialdacvaluegreen) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_InitialDacValueGreen__SWIG_1(swigCPtr, initialdacvaluegreen), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other asyncId-only variants, it calls a separate entry point and not the two-argument
  /// one with a placeholder value.
  /// </summary>
  public Response InitialDacValueGreen(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_InitialDacValueGreen__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValueGreen() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_InitialDacValueGreen__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same overload set as InitialDacValueGreen, through the red entry points.
  /// </summary>
  public Response InitialDacValueRed(ushort initialdacvaluered, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_InitialDacValueRed__SWIG_0(swigCPtr, initialdacvaluered, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValueRed(ushort initialdacvaluered) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_InitialDacValueRed__SWIG_1(swigCPtr, initialdacvaluered), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValueRed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_InitialDacValueRed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValueRed() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_InitialDacValueRed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The deviation is a ushort like the ADC targets; it is passed unchanged, with nothing in C#
  /// relating it to TargetAdcValueRed or TargetAdcValueGreen.
  /// </summary>
  public Response AdcAcceptableDeviation(ushort adcacceptabledeviation, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_AdcAcceptableDeviation__SWIG_0(swigCPtr, adcacceptabledeviation, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcAcceptableDeviation(ushort adcacceptabledeviation) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_AdcAcceptableDeviation__SWIG_1(swigCPtr, adcacceptabledeviation), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An int constant of 65536 or more binds here and not to the ushort overload.
  /// </summary>
  public Response AdcAcceptableDeviation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_AdcAcceptableDeviation__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcAcceptableDeviation() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_AdcAcceptableDeviation__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The maximum is sent as given; SetRedDac does not consult it on the C# side, so any limit is
  /// enforced, if at all, natively.
  /// </summary>
  public Response RedDacMaxValue(ushort reddacmaxvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedDacMaxValue__SWIG_0(swigCPtr, reddacmaxvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedDacMaxValue(ushort reddacmaxvalue) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedDacMaxValue__SWIG_1(swigCPtr, reddacmaxvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedDacMaxValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedDacMaxValue__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedDacMaxValue() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedDacMaxValue__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same overload set as RedDacMaxValue, through the green entry points.
  /// </summary>
  public Response GreenDacMaxValue(ushort greendacmaxvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenDacMaxValue__SWIG_0(swigCPtr, greendacmaxvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenDacMaxValue(ushort greendacmaxvalue) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenDacMaxValue__SWIG_1(swigCPtr, greendacmaxvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenDacMaxValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenDacMaxValue__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenDacMaxValue() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenDacMaxValue__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passed unchanged like the maximum above; nothing in C# compares the warning value with
  /// RedDacMaxValue.
  /// </summary>
  public Response RedDacWarningValue(ushort reddacwarningvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedDacWarningValue__SWIG_0(swigCPtr, reddacwarningvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedDacWarningValue(ushort reddacwarningvalue) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedDacWarningValue__SWIG_1(swigCPtr, reddacwarningvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedDacWarningValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedDacWarningValue__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedDacWarningValue() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedDacWarningValue__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same overload set as RedDacWarningValue, through the green entry points.
  /// </summary>
  public Response GreenDacWarningValue(ushort greendacwarningvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenDacWarningValue__SWIG_0(swigCPtr, greendacwarningvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenDacWarningValue(ushort greendacwarningvalue) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenDacWarningValue__SWIG_1(swigCPtr, greendacwarningvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenDacWarningValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenDacWarningValue__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenDacWarningValue() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenDacWarningValue__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The gain is a float, which changes overload binding. RedKp(5) binds to the ulong asyncId
  /// overload, not to this one, because an implicit conversion from ulong to float exists but not
  /// the reverse, so ulong is the better target for an int constant. Write RedKp(5f) or RedKp(0.5f)
  /// to reach the value overload; a double literal such as 0.5 matches no overload and does not
  /// compile.
  /// </summary>
  public Response RedKp(float redkp, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKp__SWIG_0(swigCPtr, redkp, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedKp(float redkp) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKp__SWIG_1(swigCPtr, redkp), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bare integer constants and ulong variables both reach this asyncId-only variant, __SWIG_2.
  /// </summary>
  public Response RedKp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKp__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedKp() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKp__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same float binding rule as RedKp: RedKi(2) reaches the asyncId overload, and RedKi(2f) reaches
  /// this one.
  /// </summary>
  public Response RedKi(float redki, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKi__SWIG_0(swigCPtr, redki, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedKi(float redki) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKi__SWIG_1(swigCPtr, redki), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedKi(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKi__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedKi() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKi__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same float binding rule as RedKp: pass a float such as 0.1f to send the gain.
  /// </summary>
  public Response RedKd(float redkd, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKd__SWIG_0(swigCPtr, redkd, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedKd(float redkd) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKd__SWIG_1(swigCPtr, redkd), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedKd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKd__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RedKd() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_RedKd__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The green gains follow the red ones: a float value selects __SWIG_0 or __SWIG_1, and an
  /// integer constant selects the asyncId-only __SWIG_2.
  /// </summary>
  public Response GreenKp(float greenkp, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKp__SWIG_0(swigCPtr, greenkp, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenKp(float greenkp) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKp__SWIG_1(swigCPtr, greenkp), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenKp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKp__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenKp() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKp__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same float rule: GreenKi(1) is treated as an asyncId, and GreenKi(1f) sends the gain.
  /// </summary>
  public Response GreenKi(float greenki, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKi__SWIG_0(swigCPtr, greenki, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenKi(float greenki) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKi__SWIG_1(swigCPtr, greenki), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenKi(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKi__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenKi() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKi__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same float rule as the other gain setters.
  /// </summary>
  public Response GreenKd(float greenkd, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKd__SWIG_0(swigCPtr, greenkd, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenKd(float greenkd) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKd__SWIG_1(swigCPtr, greenkd), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenKd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKd__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GreenKd() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_GreenKd__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort, so PidUpdateDelay(100) binds to the value overload, while PidUpdateDelay(100000)
  /// binds to the asyncId-only overload below.
  /// </summary>
  public Response PidUpdateDelay(ushort pidupdatedelay, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_PidUpdateDelay__SWIG_0(swigCPtr, pidupdatedelay, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidUpdateDelay(ushort pidupdatedelay) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_PidUpdateDelay__SWIG_1(swigCPtr, pidupdatedelay), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidUpdateDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_PidUpdateDelay__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidUpdateDelay() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_PidUpdateDelay__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ushort binding rules as PidUpdateDelay.
  /// </summary>
  public Response AdcSampleDelay(ushort adcsampledelay, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_AdcSampleDelay__SWIG_0(swigCPtr, adcsampledelay, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcSampleDelay(ushort adcsampledelay) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_AdcSampleDelay__SWIG_1(swigCPtr, adcsampledelay), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcSampleDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_AdcSampleDelay__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcSampleDelay() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_AdcSampleDelay__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint value, which widens the constants treated as values: MaxWatchDog(4000000000) fits uint
  /// and binds here, while MaxWatchDog(5000000000) is long-sized, fits only ulong, and binds to the
  /// asyncId overload.
  /// </summary>
  public Response MaxWatchDog(uint maxwatchdog, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_MaxWatchDog__SWIG_0(swigCPtr, maxwatchdog, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MaxWatchDog(uint maxwatchdog) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_MaxWatchDog__SWIG_1(swigCPtr, maxwatchdog), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MaxWatchDog(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_MaxWatchDog__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MaxWatchDog() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_MaxWatchDog__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte value: MinSettledCount(255) binds to this overload, and MinSettledCount(256) binds to
  /// the asyncId-only overload.
  /// </summary>
  public Response MinSettledCount(byte minsettledcount, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_MinSettledCount__SWIG_0(swigCPtr, minsettledcount, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MinSettledCount(byte minsettledcount) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_MinSettledCount__SWIG_1(swigCPtr, minsettledcount), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reaches __SWIG_2 for any ulong argument, including int constants of 256 or more.
  /// </summary>
  public Response MinSettledCount(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_MinSettledCount__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MinSettledCount() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_MinSettledCount__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic setter: the enum is cast to int for the native call, and the value is always a double,
  /// whereas the typed setters above use ushort, float, uint or byte. Any conversion to the
  /// property's own type happens on the native side.
  /// </summary>
  public Response ConfigSet(DetectorLedDriveConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same enum-to-int cast as above, through __SWIG_1, which takes no asyncId.
  /// </summary>
  public Response ConfigSet(DetectorLedDriveConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic read counterpart of ConfigSet, taking only the property and an optional asyncId; the
  /// value comes back in the Response.
  /// </summary>
  public Response ConfigGet(DetectorLedDriveConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reaches __SWIG_1 with the enum cast to int and no asyncId.
  /// </summary>
  public Response ConfigGet(DetectorLedDriveConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the property as a raw byte, passed unchanged to its own entry point __SWIG_2, with no
  /// check that the number matches a DetectorLedDriveConfigurationIds member.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw-byte form without asyncId, through __SWIG_3.
  /// </summary>
  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw-byte read with asyncId; like the setter, it sends the byte unchanged and does not map it
  /// to the enum.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw-byte read without asyncId, the last of the four ConfigGet overloads.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDrive_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
