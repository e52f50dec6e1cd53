/*
 * Wraps a native bottle-and-fan controller object in a managed IService subclass and routes every
 * operation through Dna2PINVOKE. The public constructor has the native side create the object,
 * hands an upcast pointer to the base class, and keeps its own pointer in swigCPtr for every later
 * call. Each command method passes that pointer and its arguments to one native entry point, wraps
 * the returned pointer in a Response marked as owning it, and then rethrows any exception the
 * native side left pending. Dispose releases the native object when this wrapper owns it and
 * zeroes swigCPtr, so it has to come after the last command call.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds two native pointers: the one passed to the IService base, and swigCPtr, which only this
/// class uses. Each is released by its own Dispose.
/// </summary>
public class BottleAndFanController : IService {
  /// <summary>
  /// Native pointer to the controller, passed to every Dna2PINVOKE call. The HandleRef keeps this
  /// wrapper reachable until each native call returns, so the object cannot be finalized mid-call.
  /// Dispose sets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native controller. Dispose clears it before deleting,
  /// so a second Dispose cannot delete twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always gets true as its ownership flag, whatever cMemoryOwn is. cMemoryOwn only
  /// decides whether this class deletes its own pointer.
  /// </summary>
  internal BottleAndFanController(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.BottleAndFanController_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a controller to native calls. A null controller becomes a HandleRef
  /// with IntPtr.Zero, so the native side receives a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(BottleAndFanController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native controller at most once, then always chains to the base so it can release
  /// the upcast pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking on the instance serializes concurrent Dispose calls, so two threads cannot both see
    // a nonzero handle and delete it twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper built with cMemoryOwn false only forgets the pointer and never deletes an
        // object it does not own.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_BottleAndFanController(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip straight to base.Dispose. After this,
        // the command methods pass a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when swigCPtr was already zero, so the base's own release logic is reached
      // on every Dispose call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Native construction runs first, and its pointer goes through the internal constructor with
  /// ownership true. A failure reported by the native side surfaces only after that, as the
  /// exception thrown on the next line.
  /// </summary>
  public BottleAndFanController(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_BottleAndFanController(DeviceInfo.getCPtr(info), serviceId), true) {
    // The pending-exception check must follow the native call. The native side records a failure
    // instead of throwing across the boundary, and Retrieve both clears it and hands it back to be
    // thrown here.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other commands, this returns a plain bool straight from native code, with no
  /// Response to own or dispose.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.BottleAndFanController_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Methods with an asyncId call the __SWIG_0 entry point, and the shorter overloads call __SWIG_1
  /// or later ones. No default value for a missing argument is filled in on the C# side.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // The Response is built with ownership true before the exception check. If a pending exception
    // is thrown, that Response is never returned to the caller.
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has the same two-overload shape as FwVersion: one with asyncId, one without.
  /// </summary>
  public Response GetCurrentValvePosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_GetCurrentValvePosition__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCurrentValvePosition() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_GetCurrentValvePosition__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The volume is passed to native code unchanged as a uint. No range check happens in C#, so 0 or
  /// uint.MaxValue reach the native side as given.
  /// </summary>
  public Response RequestProbesOil(uint volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestProbesOil__SWIG_0(swigCPtr, volume, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestProbesOil(uint volume) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestProbesOil__SWIG_1(swigCPtr, volume), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no volume and no asyncId, and calls the third entry point (__SWIG_2).
  /// </summary>
  public Response RequestProbesOil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestProbesOil__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same three-overload pattern as RequestProbesOil, each overload calling its own
  /// entry point.
  /// </summary>
  public Response RequestEvagreenOil(uint volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestEvagreenOil__SWIG_0(swigCPtr, volume, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestEvagreenOil(uint volume) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestEvagreenOil__SWIG_1(swigCPtr, volume), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestEvagreenOil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestEvagreenOil__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern again: the full call, volume only, or no arguments.
  /// </summary>
  public Response RequestDrOil(uint volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestDrOil__SWIG_0(swigCPtr, volume, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestDrOil(uint volume) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestDrOil__SWIG_1(swigCPtr, volume), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestDrOil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestDrOil__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The waste requests take a volume just like the oil requests, through three overloads.
  /// </summary>
  public Response RequestWasteForDr(uint volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestWasteForDr__SWIG_0(swigCPtr, volume, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestWasteForDr(uint volume) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestWasteForDr__SWIG_1(swigCPtr, volume), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestWasteForDr() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestWasteForDr__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors RequestWasteForDr, but calls the Dg entry points.
  /// </summary>
  public Response RequestWasteForDg(uint volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestWasteForDg__SWIG_0(swigCPtr, volume, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestWasteForDg(uint volume) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestWasteForDg__SWIG_1(swigCPtr, volume), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestWasteForDg() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestWasteForDg__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vent requests take no volume, only an optional asyncId.
  /// </summary>
  public Response RequestDgVentProbes(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestDgVentProbes__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestDgVentProbes() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestDgVentProbes__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestDgVentEvagreen(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestDgVentEvagreen__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestDgVentEvagreen() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestDgVentEvagreen__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Release commands take no volume. Each has an asyncId overload and a no-argument overload.
  /// </summary>
  public Response ReleaseProbesOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseProbesOil__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseProbesOil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseProbesOil__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseEvagreenOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseEvagreenOil__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseEvagreenOil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseEvagreenOil__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same two-overload release shape as ReleaseProbesOil.
  /// </summary>
  public Response ReleaseDrOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseDrOil__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseDrOil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseDrOil__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseWasteForDr(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseWasteForDr__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseWasteForDr() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseWasteForDr__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the Dg waste release entry points. Its counterpart for the Dr waste is
  /// ReleaseWasteForDr.
  /// </summary>
  public Response ReleaseWasteForDg(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseWasteForDg__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseWasteForDg() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseWasteForDg__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseDgVentProbes(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseDgVentProbes__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseDgVentProbes() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseDgVentProbes__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each vent release has the same two-overload shape as its matching vent request.
  /// </summary>
  public Response ReleaseDgVentEvagreen(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseDgVentEvagreen__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseDgVentEvagreen() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseDgVentEvagreen__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The on-timeout release variants call separate native entry points from the plain Release
  /// methods above.
  /// </summary>
  public Response ReleaseOnTimeoutProbesOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseOnTimeoutProbesOil__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseOnTimeoutProbesOil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseOnTimeoutProbesOil__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseOnTimeoutEvagreenOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseOnTimeoutEvagreenOil__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseOnTimeoutEvagreenOil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseOnTimeoutEvagreenOil__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as the other on-timeout releases.
  /// </summary>
  public Response ReleaseOnTimeoutDrOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseOnTimeoutDrOil__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseOnTimeoutDrOil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseOnTimeoutDrOil__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte is forwarded bit-for-bit. Its layout is defined only on the native side, and nothing
  /// is masked or checked here.
  /// </summary>
  public Response SetFans(byte fanonoffbits, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetFans__SWIG_0(swigCPtr, fanonoffbits, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetFans(byte fanonoffbits) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetFans__SWIG_1(swigCPtr, fanonoffbits), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends no fan byte at all. Whatever state results is decided by the native __SWIG_2 entry
  /// point.
  /// </summary>
  public Response SetFans() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetFans__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The state byte goes through unchanged, and any value from 0 to 255 is accepted here.
  /// </summary>
  public Response SetLiquidLevelSensorTeach(byte state, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetLiquidLevelSensorTeach__SWIG_0(swigCPtr, state, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLiquidLevelSensorTeach(byte state) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetLiquidLevelSensorTeach__SWIG_1(swigCPtr, state), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLiquidLevelSensorTeach() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetLiquidLevelSensorTeach__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A read command: the sensor value comes back inside the returned Response, not as a return
  /// value.
  /// </summary>
  public Response GetLiquidLevelSensor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_GetLiquidLevelSensor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetLiquidLevelSensor() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_GetLiquidLevelSensor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Of the four overloads, each drops one more trailing argument and calls its own entry point,
  /// __SWIG_0 through __SWIG_3.
  /// </summary>
  public Response SetValveState(byte valveid, byte state, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetValveState__SWIG_0(swigCPtr, valveid, state, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetValveState(byte valveid, byte state) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetValveState__SWIG_1(swigCPtr, valveid, state), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetValveState(byte valveid) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetValveState__SWIG_2(swigCPtr, valveid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends neither valve id nor state. This is the one overload in the class whose entry point is
  /// numbered __SWIG_3 with no arguments besides the pointer.
  /// </summary>
  public Response SetValveState() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SetValveState__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same volume and asyncId shape as the other waste requests, routed to the Coil entry points.
  /// </summary>
  public Response RequestWasteForDrCoil(uint volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestWasteForDrCoil__SWIG_0(swigCPtr, volume, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestWasteForDrCoil(uint volume) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestWasteForDrCoil__SWIG_1(swigCPtr, volume), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RequestWasteForDrCoil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_RequestWasteForDrCoil__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the release paired by name with RequestWasteForDrCoil.
  /// </summary>
  public Response ReleaseWasteForDrCoil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseWasteForDrCoil__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleaseWasteForDrCoil() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ReleaseWasteForDrCoil__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, this wraps the result in a Response rather than returning a bool.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no settings and only forwards the command; what gets saved is decided natively.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte and ulong overloads interact. IsDualSensorWasteOverflowTankInstalled(1) binds to the
  /// byte overload, because an int constant that fits in a byte prefers byte over ulong.
  /// IsDualSensorWasteOverflowTankInstalled(300) binds to the asyncId-only overload, because 300
  /// does not fit a byte. Pass 1UL to send 1 as an asyncId.
  /// </summary>
  public Response IsDualSensorWasteOverflowTankInstalled(byte isdualsensorwasteoverflowtankinstalled, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_IsDualSensorWasteOverflowTankInstalled__SWIG_0(swigCPtr, isdualsensorwasteoverflowtankinstalled, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IsDualSensorWasteOverflowTankInstalled(byte isdualsensorwasteoverflowtankinstalled) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_IsDualSensorWasteOverflowTankInstalled__SWIG_1(swigCPtr, isdualsensorwasteoverflowtankinstalled), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only an asyncId with no flag byte, through the __SWIG_2 entry point.
  /// </summary>
  public Response IsDualSensorWasteOverflowTankInstalled(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_IsDualSensorWasteOverflowTankInstalled__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IsDualSensorWasteOverflowTankInstalled() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_IsDualSensorWasteOverflowTankInstalled__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call, so an undefined enum value is still sent as its
  /// raw number.
  /// </summary>
  public Response ConfigSet(BottleAndFanControllerConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(BottleAndFanControllerConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like ConfigSet, the property is sent as an int. The value read back arrives in the Response.
  /// </summary>
  public Response ConfigGet(BottleAndFanControllerConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(BottleAndFanControllerConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw-byte overloads call separate entry points (__SWIG_2 and __SWIG_3). An int constant
  /// such as ConfigSet(3, 1.5) binds here, because a nonzero int constant never converts implicitly
  /// to the enum.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the raw-byte counterpart of the enum ConfigGet overloads, useful for ids that have no
  /// enum member.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte property and no asyncId, routed to the last ConfigGet entry point (__SWIG_3).
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanController_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
} /* BottleAndFanController */
