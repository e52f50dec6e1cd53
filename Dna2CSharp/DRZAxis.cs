/*
 * Exposes a native DRZAxis object to managed code. The constructor asks Dna2PINVOKE for a native
 * instance bound to a DeviceInfo and a service id, and each public method then forwards swigCPtr
 * to a matching native entry point. After every native call, SWIGPendingException is checked, so a
 * native error surfaces as a managed exception on the calling thread. Commands return a Response
 * that owns its native result, and VerifyApiVersion alone returns a plain bool. Dispose should be
 * the last call, because afterwards the wrapper passes a zero handle to any further call.
 */
using System;
using System.Runtime.InteropServices;

public class DRZAxis : IService {
  /// <summary>
  /// Native pointer to the DRZAxis object itself, as opposed to the upcast pointer the IService
  /// base holds. Wrapping it in a HandleRef with this as the owner keeps the wrapper from being
  /// collected while a native call that received the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object in Dispose. It is cleared before the
  /// delete, so a repeated Dispose cannot free the same object twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the pointer converted by DRZAxis_SWIGSmartPtrUpcast and is always told it
  /// owns that pointer, while ownership of cPtr itself follows cMemoryOwn. The derived delete
  /// happens in this class's Dispose, and whatever the base holds is left to base.Dispose.
  /// </summary>
  internal DRZAxis(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.DRZAxis_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand this object to native calls. A null wrapper becomes a zero handle
  /// rather than throwing, so the native side receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(DRZAxis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads disposing at once cannot both reach
  /// delete_DRZAxis. The derived pointer is zeroed whether or not it was owned. base.Dispose is
  /// called on every pass, including repeat calls after the handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
   lock(this) {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwnDerived) {
        swigCMemOwnDerived = false;
        Dna2PINVOKE.delete_DRZAxis(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    base.Dispose(disposing);
   }
  }

  /// <summary>
  /// Creates and owns a new native object; a null info is passed as a zero handle. A native
  /// construction failure is recorded in the pending-exception slot and rethrown here, so the
  /// caller gets the exception instead of a constructed instance.
  /// </summary>
  public DRZAxis(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_DRZAxis(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a bool computed natively, unlike the other queries, which hand back a Response. The
  /// pending-exception check still runs, so a native error throws rather than showing up as false.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.DRZAxis_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Commands come in pairs. The overload taking asyncId passes it to the _SWIG_0 entry point, and
  /// the shorter one calls the _SWIG_1 entry point with no id, leaving that case to the native
  /// side. The Response is built with ownership true, so the returned object owns the native
  /// result.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read-only query following the FwVersion pattern; only the optional asyncId is sent, with no
  /// other arguments.
  /// </summary>
  public Response Input1FlagState(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_Input1FlagState__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Input1FlagState() {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_Input1FlagState__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like ReadWiperValue and ReadKillSwitchThreshold below, this sends nothing but the handle and
  /// the optional asyncId, and any value comes back inside the Response.
  /// </summary>
  public Response AdcKillSwitchValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_AdcKillSwitchValue__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcKillSwitchValue() {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_AdcKillSwitchValue__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadWiperValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ReadWiperValue__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadWiperValue() {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ReadWiperValue__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadKillSwitchThreshold(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ReadKillSwitchThreshold__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadKillSwitchThreshold() {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ReadKillSwitchThreshold__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// wipervalue is a ushort, so constants above 65535 fail to compile and wider variables need an
  /// explicit cast before the call. The value reaches the native side unchanged.
  /// </summary>
  public Response WriteWiperValue(ushort wipervalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_WriteWiperValue__SWIG_0(swigCPtr, wipervalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WriteWiperValue(ushort wipervalue) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_WriteWiperValue__SWIG_1(swigCPtr, wipervalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// signature travels as a 32-bit unsigned value with no checking on this side. The matching
  /// LockDigitalPot takes nothing beyond the optional asyncId.
  /// </summary>
  public Response UnlockDigitalPot(uint signature, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_UnlockDigitalPot__SWIG_0(swigCPtr, signature, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response UnlockDigitalPot(uint signature) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_UnlockDigitalPot__SWIG_1(swigCPtr, signature), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LockDigitalPot(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_LockDigitalPot__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LockDigitalPot() {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_LockDigitalPot__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the handle and optional asyncId; which settings are stored is decided natively.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Typed overload: the enum member is cast to int, so a member whose value is 4 reaches the
  /// native side as 4. value is always passed as a double, whatever the property's own type.
  /// </summary>
  public Response ConfigSet(DRZAxisConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(DRZAxisConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(DRZAxisConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(DRZAxisConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw overload: property goes across as a byte with no enum cast, so ids that have no
  /// DRZAxisConfigurationIds member can still be sent. It uses separate entry points (_SWIG_2 and
  /// _SWIG_3) from the enum form.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads back the same byte ids the raw ConfigSet writes. The value arrives inside the owned
  /// Response rather than as a double.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.DRZAxis_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
