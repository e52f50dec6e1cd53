/*
 * Wraps a native power-management service object so managed code can call its operations. Each
 * public method passes swigCPtr and its arguments to a matching Dna2PINVOKE entry point. It then
 * checks the pending-exception flag and throws the stored exception before returning. Command
 * methods wrap the returned native pointer in a new Response that is given ownership. Construction
 * hands an upcast pointer to the IService base, while this class keeps its own handle and
 * ownership flag, and Dispose releases the derived handle before the base one.
 */
using System;
using System.Runtime.InteropServices;

public class PowerMgmtSvc : IService {
  /// <summary>
  /// Handle to the native PowerMgmtSvc object; Dispose replaces it with a zero handle so a repeat
  /// Dispose skips the native delete.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper must delete its native object. It is kept apart from the base class's
  /// flag because the base is always told it owns its upcast pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the pointer converted by PowerMgmtSvc_SWIGSmartPtrUpcast and is always given
  /// true for ownership. The derived flag takes cMemoryOwn, so a wrapper built with false never
  /// reaches delete_PowerMgmtSvc.
  /// </summary>
  internal PowerMgmtSvc(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.PowerMgmtSvc_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so the native call receives a null pointer instead of a
  /// NullReferenceException being raised here.
  /// </summary>
  internal static HandleRef getCPtr(PowerMgmtSvc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock on this instance stops two concurrent calls from both deleting the native object. The
  /// ownership flag is cleared before the delete and the handle is then zeroed, so a second call
  /// goes straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_PowerMgmtSvc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so the base class always gets its own
      // chance to release the upcast pointer it holds.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a native service from info's native handle and serviceId, with this wrapper owning it.
  /// A null info becomes a zero pointer through DeviceInfo.getCPtr. A native failure flagged as
  /// pending is thrown once the chained constructor has finished.
  /// </summary>
  public PowerMgmtSvc(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_PowerMgmtSvc(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result as a plain bool; unlike the command methods, it allocates no
  /// Response.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.PowerMgmtSvc_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId overload calls the __SWIG_0 entry point with asyncId unchanged. The parameterless
  /// overload calls the separate __SWIG_1 entry point, and this split repeats for every command
  /// below.
  /// </summary>
  public Response PutPowerInStandby(ulong asyncId) {
    // The native pointer is wrapped with ownership true, so the Response, not this service, is
    // responsible for it. Because the pending check follows the wrap, a throw leaves that Response
    // unreferenced.
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_PutPowerInStandby__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PutPowerInStandby() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_PutPowerInStandby__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToReady(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToReady__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToReady() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToReady__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToPost(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToPost__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToPost() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToPost__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToError(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToError__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToError() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToError__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three overloads reach three native entry points: onoff with asyncId (__SWIG_0), onoff alone
  /// (__SWIG_1) and no arguments (__SWIG_2). The byte onoff is passed unchecked, so any value from
  /// 0 to 255 reaches native code.
  /// </summary>
  public Response Set24VoltPowerCmd(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_Set24VoltPowerCmd__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Set24VoltPowerCmd(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_Set24VoltPowerCmd__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Set24VoltPowerCmd() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_Set24VoltPowerCmd__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEsPowerCmd(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetEsPowerCmd__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEsPowerCmd(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetEsPowerCmd__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEsPowerCmd() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetEsPowerCmd__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBoardErrorLedCmd(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetBoardErrorLedCmd__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBoardErrorLedCmd(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetBoardErrorLedCmd__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBoardErrorLedCmd() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetBoardErrorLedCmd__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, which returns a bool, this returns the native result wrapped in an
  /// owning Response.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum property is cast to int before the call, so a member with value 3 is sent as the int
  /// 3. The byte overloads further down reach the different __SWIG_2 and __SWIG_3 entry points.
  /// </summary>
  public Response ConfigSet(PowerMgmtSvcConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(PowerMgmtSvcConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ConfigGet mirrors the ConfigSet overloads without the value argument; the enum id is again
  /// cast to int.
  /// </summary>
  public Response ConfigGet(PowerMgmtSvcConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(PowerMgmtSvcConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw byte id is passed without conversion, so byte 3 and an enum member with value 3 travel
  /// through different native functions.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
