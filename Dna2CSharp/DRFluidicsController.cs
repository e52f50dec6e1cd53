/*
 * Exposes a native fluidics controller object to C# by holding a pointer to it and forwarding each
 * call through Dna2PINVOKE. Each device command is a thin wrapper. It passes swigCPtr and its
 * arguments to a native entry point, wraps the returned pointer in a Response that takes
 * ownership, then rethrows any exception the native side left pending. Most commands come as a
 * pair, one taking an asyncId and one without, and each member of the pair calls its own native
 * entry point. Cleanup is shared between this class, which may delete its own pointer, and the
 * IService base, which gets an upcast pointer at construction and is disposed last.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// IService is used as a base class here: its constructor is chained to and its Dispose is
/// overridden, so it holds its own handle built from the pointer that
/// DRFluidicsController_SWIGSmartPtrUpcast returns.
/// </summary>
public class DRFluidicsController : IService {
  /// <summary>
  /// Native pointer passed as the first argument of every Dna2PINVOKE call. It is wrapped in a
  /// HandleRef so this object stays reachable by the garbage collector until each native call
  /// returns. Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before deleting, so the delete runs at most once.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the upcast pointer with ownership always true, while this class records
  /// cMemoryOwn separately, so the derived and base handles each decide their own cleanup.
  /// </summary>
  internal DRFluidicsController(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.DRFluidicsController_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null wrapper maps to a zero pointer
  /// instead of throwing, so the native side receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(DRFluidicsController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The whole body runs under lock(this), so two concurrent Dispose calls cannot both see a
  /// nonzero handle and both delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this part was already disposed, so repeated calls skip straight to
      // base.Dispose.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete call. If delete_DRFluidicsController throws,
          // swigCPtr is still nonzero, but a later Dispose finds the flag false and does not
          // delete again.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_DRFluidicsController(swigCPtr);
        }
        // The reset happens whether or not this wrapper owned the memory, so a non-owning wrapper
        // also stops using the pointer once disposed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed last, after the derived pointer is cleared, and still inside the
      // lock.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native controller for the device described by info and serviceId, then chains to
  /// the internal constructor with ownership true, so Dispose will delete it. A null info reaches
  /// native code as a zero pointer through DeviceInfo.getCPtr.
  /// </summary>
  public DRFluidicsController(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_DRFluidicsController(DeviceInfo.getCPtr(info), serviceId), true) {
    // This check runs after the chained constructor has finished. If native construction reported
    // an error, the wrapper already exists when the exception is thrown.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result directly as a bool instead of a Response. It is the only command in
  /// this class that does so.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.DRFluidicsController_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId is passed through unchanged. What the native side does with it is not decided here,
  /// and every asyncId overload below has this same shape.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // The Response is given ownership true, so the native result is released by disposing that
    // Response, not this controller.
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    // Native errors do not come back as return values. The native layer records a pending
    // exception, and this check turns it into a thrown C# exception after the Response has been
    // built. Every command below repeats the check at this point.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the separate _SWIG_1 entry point instead of passing a default asyncId from C#, so any
  /// default is chosen on the native side.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This pair, like the waste, ambient oil and waste select valve pairs that follow, takes no
  /// argument besides the optional asyncId. On and off are distinct native calls, not one call with
  /// a state flag.
  /// </summary>
  public Response Pump1ValveOn(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_Pump1ValveOn__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Pump1ValveOn() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_Pump1ValveOn__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Pump1ValveOff(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_Pump1ValveOff__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Pump1ValveOff() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_Pump1ValveOff__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteValveOn(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WasteValveOn__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteValveOn() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WasteValveOn__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteValveOff(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WasteValveOff__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteValveOff() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WasteValveOff__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AmbientOilValveOn(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_AmbientOilValveOn__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AmbientOilValveOn() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_AmbientOilValveOn__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AmbientOilValveOff(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_AmbientOilValveOff__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AmbientOilValveOff() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_AmbientOilValveOff__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteSelectValveOn(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WasteSelectValveOn__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteSelectValveOn() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WasteSelectValveOn__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteSelectValveOff(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WasteSelectValveOff__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteSelectValveOff() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WasteSelectValveOff__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other Get commands, this returns its reading inside the Response rather than as a
  /// typed value, so callers have to unpack the Response themselves.
  /// </summary>
  public Response GetContinuity(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetContinuity__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetContinuity() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetContinuity__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// direction and targetposition are forwarded as a raw byte and ushort with no range checks here,
  /// so any limits are left to the native side. For example, a targetposition of 500 is sent as
  /// 500.
  /// </summary>
  public Response RotateSelectorValve(byte direction, ushort targetposition, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_RotateSelectorValve__SWIG_0(swigCPtr, direction, targetposition, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same arguments without asyncId, routed to the _SWIG_1 entry point.
  /// </summary>
  public Response RotateSelectorValve(byte direction, ushort targetposition) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_RotateSelectorValve__SWIG_1(swigCPtr, direction, targetposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the position inside a Response. It is a separate call from RotateSelectorValve, which
  /// returns its own Response and is not followed by a position read here.
  /// </summary>
  public Response GetCurrentValvePosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetCurrentValvePosition__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCurrentValvePosition() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetCurrentValvePosition__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// OilPumpStart has three overloads: direction with asyncId, direction alone, and no arguments.
  /// Each maps to its own native entry point.
  /// </summary>
  public Response OilPumpStart(byte direction, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_OilPumpStart__SWIG_0(swigCPtr, direction, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilPumpStart(byte direction) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_OilPumpStart__SWIG_1(swigCPtr, direction), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No direction is passed, so the direction used by this form is decided natively by the _SWIG_2
  /// entry point.
  /// </summary>
  public Response OilPumpStart() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_OilPumpStart__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stop takes no direction, only the optional asyncId.
  /// </summary>
  public Response OilPumpStop(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_OilPumpStop__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilPumpStop() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_OilPumpStop__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same three-overload pattern as OilPumpStart, with _SWIG_0, _SWIG_1 and _SWIG_2
  /// entry points.
  /// </summary>
  public Response WastePumpStart(byte direction, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WastePumpStart__SWIG_0(swigCPtr, direction, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WastePumpStart(byte direction) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WastePumpStart__SWIG_1(swigCPtr, direction), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WastePumpStart() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WastePumpStart__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like OilPumpStop, this needs no direction.
  /// </summary>
  public Response WastePumpStop(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WastePumpStop__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WastePumpStop() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_WastePumpStop__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetLiquidLevelSensor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetLiquidLevelSensor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetLiquidLevelSensor() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetLiquidLevelSensor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// state is a raw byte forwarded unchanged. As with the pump starts, there is also a no-argument
  /// overload that leaves the state to native code.
  /// </summary>
  public Response SetLiquidLevelSensorTeach(byte state, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_SetLiquidLevelSensorTeach__SWIG_0(swigCPtr, state, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLiquidLevelSensorTeach(byte state) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_SetLiquidLevelSensorTeach__SWIG_1(swigCPtr, state), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the _SWIG_2 entry point with no state argument.
  /// </summary>
  public Response SetLiquidLevelSensorTeach() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_SetLiquidLevelSensorTeach__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Local and remote temperature are separate native calls, each returning its value inside a
  /// Response.
  /// </summary>
  public Response GetLocalTemperature(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetLocalTemperature__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetLocalTemperature() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetLocalTemperature__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetRemoteTemperature(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetRemoteTemperature__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetRemoteTemperature() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_GetRemoteTemperature__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, which returns a bool, this returns the version inside a Response.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no property or value. None of the ConfigSet overloads here call it from C#.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call, so its underlying numeric value is what reaches
  /// native code. Changing an enum member's value changes which property is set.
  /// </summary>
  public Response ConfigSet(DRFluidicsControllerConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum overload without asyncId, routed to _SWIG_1.
  /// </summary>
  public Response ConfigSet(DRFluidicsControllerConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads one property by the same int cast as ConfigSet, so a property is read and written under
  /// the same numeric id.
  /// </summary>
  public Response ConfigGet(DRFluidicsControllerConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(DRFluidicsControllerConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte overloads pass the property id without going through
  /// DRFluidicsControllerConfigurationIds, so ids with no enum member can still be sent. They use
  /// the _SWIG_2 and _SWIG_3 entry points, not the enum overloads' ones.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte id without asyncId, routed to _SWIG_3.
  /// </summary>
  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id read with asyncId, using _SWIG_2 to match the byte ConfigSet numbering.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id read without asyncId, routed to _SWIG_3, the fourth ConfigGet entry point.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsController_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
