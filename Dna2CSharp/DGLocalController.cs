/*
 * Exposes a native controller object to managed code by holding a handle to it and forwarding each
 * public method to a matching entry point in Dna2PINVOKE. Every call passes swigCPtr, then checks
 * SWIGPendingException and rethrows any error raised on the native side. Most methods wrap the
 * returned native pointer in a Response that owns it. Most commands come in overloads with or
 * without a trailing asyncId, and setters also have argument-less forms; each overload reaches its
 * own native entry. Construction gives ownership of the native object to this wrapper, and Dispose
 * releases it once.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from IService, whose constructor is handed the upcast pointer. Disposal runs through
/// both levels: this class releases its own handle, then defers to the base.
/// </summary>
public class DGLocalController : IService {
  /// <summary>
  /// Handle to the native controller that every forwarded call passes. It is reset to IntPtr.Zero
  /// once disposed, so any later call hands the native side a null handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. It is cleared before
  /// the delete call so that a second Dispose cannot delete the object twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Gives the base class the pointer returned by the upcast call and tells it that it owns that
  /// pointer. This class keeps the raw cPtr and the caller's ownership flag separately, so the two
  /// levels release their own handles independently.
  /// </summary>
  internal DGLocalController(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.DGLocalController_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

 /// <summary>
 /// Returns a zero handle for a null wrapper, so native calls that accept an optional controller
 /// can receive null without a NullReferenceException.
 /// </summary>
 internal static HandleRef getCPtr(DGLocalController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

 /// <summary>
 /// Releases the native object only if this wrapper still owns it. It then always forwards to the
 /// base Dispose, which releases the upcast handle.
 /// </summary>
 protected override void Dispose(bool disposing) {
    // Locking the instance makes two concurrent Dispose calls run one after the other. The second
    // call then sees the zero handle and skips the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper built with cMemoryOwn false only drops its handle here and never deletes the
        // native object.
        if (swigCMemOwnDerived) {
          // The flag is cleared before delete_DGLocalController runs, so even a re-entrant Dispose
          // cannot reach the delete a second time.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_DGLocalController(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when the handle was already zero, so repeated Dispose calls still reach the
      // base on each pass.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates the native controller from the DeviceInfo handle and the service id and takes
  /// ownership of it. A null info is passed on as a zero handle by DeviceInfo.getCPtr.
  /// </summary>
  public DGLocalController(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_DGLocalController(DeviceInfo.getCPtr(info), serviceId), true) {
    // If the native constructor reported an error, it is thrown here after the wrapper has already
    // been built around the returned pointer.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The only command that returns a plain bool instead of a Response, so the result is usable
  /// without unwrapping.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.DGLocalController_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pattern for every Response method below: call the native entry with the handle and the
  /// arguments, wrap the returned pointer, then throw any pending native error. This overload adds
  /// the caller's asyncId to the native call.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // Passing true makes the Response responsible for releasing the native result it wraps.
    Response ret = new Response(Dna2PINVOKE.DGLocalController_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    // The check runs after the Response is built, so a native failure surfaces as a managed
    // exception instead of a returned value.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-less form. It calls a separate native entry (SWIG_1), so any default asyncId is
  /// decided on the native side, not here.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same two-overload shape as FwVersion: one native entry with asyncId and one without.
  /// </summary>
  public Response ReadPlateTemperature(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ReadPlateTemperature__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadPlateTemperature() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ReadPlateTemperature__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Response rather than a bool. The caller reads the answer from the Response, not from
  /// the return type.
  /// </summary>
  public Response IsPlatePresent(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_IsPlatePresent__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IsPlatePresent() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_IsPlatePresent__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same two-entry pattern as IsPlatePresent.
  /// </summary>
  public Response IsCatchEngaged(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_IsCatchEngaged__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IsCatchEngaged() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_IsCatchEngaged__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three overloads: state with asyncId, state alone, and no arguments. Each reaches a different
  /// native entry. The byte state is passed through unchanged, and its allowed values are checked
  /// only on the native side, if at all.
  /// </summary>
  public Response SetHeadVacuumValve(byte state, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetHeadVacuumValve__SWIG_0(swigCPtr, state, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An integer literal such as 1 binds to this overload because the only one-argument form takes a
  /// byte.
  /// </summary>
  public Response SetHeadVacuumValve(byte state) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetHeadVacuumValve__SWIG_1(swigCPtr, state), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Supplies neither state nor asyncId. Whatever state the native SWIG_2 entry applies is not
  /// chosen in managed code.
  /// </summary>
  public Response SetHeadVacuumValve() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetHeadVacuumValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same three-overload shape as SetHeadVacuumValve, routed to the chip vent entries.
  /// </summary>
  public Response SetChipVentValve(byte state, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetChipVentValve__SWIG_0(swigCPtr, state, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetChipVentValve(byte state) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetChipVentValve__SWIG_1(swigCPtr, state), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-less form, forwarded to SWIG_2 with only the handle.
  /// </summary>
  public Response SetChipVentValve() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetChipVentValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same three-overload shape as the other valve setters, routed to the head oil entries.
  /// </summary>
  public Response SetHeadOilValve(byte state, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetHeadOilValve__SWIG_0(swigCPtr, state, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetHeadOilValve(byte state) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetHeadOilValve__SWIG_1(swigCPtr, state), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-less form, forwarded to SWIG_2 with only the handle.
  /// </summary>
  public Response SetHeadOilValve() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetHeadOilValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position query with the usual asyncId and argument-less pair.
  /// </summary>
  public Response GetDGHeadPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetDGHeadPosition__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetDGHeadPosition() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetDGHeadPosition__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pair as GetDGHeadPosition, routed to the heat staker entries.
  /// </summary>
  public Response GetDGHeatStakerPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetDGHeatStakerPosition__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetDGHeatStakerPosition() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetDGHeatStakerPosition__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// HeaterOn and HeaterOff take no command argument. Only the optional asyncId distinguishes their
  /// overloads.
  /// </summary>
  public Response HeaterOn(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterOn__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterOn() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterOn__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Separate native entries from HeaterOn, so turning the heater off is never expressed through
  /// HeaterOn.
  /// </summary>
  public Response HeaterOff(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterOff__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterOff() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterOff__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Query with the usual asyncId and argument-less pair.
  /// </summary>
  public Response GetHeaterTemp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetHeaterTemp__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetHeaterTemp() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetHeaterTemp__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same query pair as GetHeaterTemp.
  /// </summary>
  public Response GetAmps(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetAmps__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAmps() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetAmps__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same query pair as GetHeaterTemp.
  /// </summary>
  public Response AdcKillSwitchValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_AdcKillSwitchValue__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcKillSwitchValue() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_AdcKillSwitchValue__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same query pair as GetHeaterTemp.
  /// </summary>
  public Response GetHeaterPercent(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetHeaterPercent__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetHeaterPercent() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetHeaterPercent__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same query pair as GetHeaterTemp.
  /// </summary>
  public Response ReadWiperValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ReadWiperValue__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadWiperValue() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ReadWiperValue__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read counterpart to SetKillSwitchThreshold. It takes no value, only the optional asyncId.
  /// </summary>
  public Response ReadKillSwitchThreshold(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ReadKillSwitchThreshold__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadKillSwitchThreshold() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ReadKillSwitchThreshold__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The uint signature is forwarded unchanged. Whether it is accepted is decided on the native
  /// side and reported through the Response or a pending exception.
  /// </summary>
  public Response UnlockDigitalPot(uint signature, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_UnlockDigitalPot__SWIG_0(swigCPtr, signature, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same call without asyncId, through the SWIG_1 entry.
  /// </summary>
  public Response UnlockDigitalPot(uint signature) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_UnlockDigitalPot__SWIG_1(swigCPtr, signature), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no signature, unlike UnlockDigitalPot.
  /// </summary>
  public Response LockDigitalPot(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_LockDigitalPot__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LockDigitalPot() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_LockDigitalPot__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Command pair with no arguments other than the optional asyncId.
  /// </summary>
  public Response ClearRunMetrics(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ClearRunMetrics__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ClearRunMetrics() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ClearRunMetrics__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three overloads like the valve setters, but the value is a float. An integer literal such as
  /// 60 converts implicitly to float, so SetKillSwitchThreshold(60) reaches the SWIG_1 entry.
  /// </summary>
  public Response SetKillSwitchThreshold(float temperature, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetKillSwitchThreshold__SWIG_0(swigCPtr, temperature, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetKillSwitchThreshold(float temperature) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetKillSwitchThreshold__SWIG_1(swigCPtr, temperature), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-less form. No temperature is sent from managed code.
  /// </summary>
  public Response SetKillSwitchThreshold() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetKillSwitchThreshold__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Query pair like the other reads.
  /// </summary>
  public Response GetLiquidLevelSensor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetLiquidLevelSensor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetLiquidLevelSensor() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_GetLiquidLevelSensor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three overloads: state with asyncId, state alone, and none, each on its own native entry.
  /// </summary>
  public Response SetLiquidLevelSensorTeach(byte state, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetLiquidLevelSensorTeach__SWIG_0(swigCPtr, state, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLiquidLevelSensorTeach(byte state) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetLiquidLevelSensorTeach__SWIG_1(swigCPtr, state), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-less form, forwarded to SWIG_2 with only the handle.
  /// </summary>
  public Response SetLiquidLevelSensorTeach() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SetLiquidLevelSensorTeach__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, which returns a bool, this returns a Response.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Command pair with only the optional asyncId. Any values it persists are whatever the native
  /// controller holds at the time of the call.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four overloads: value with asyncId, value alone, asyncId alone, and none, each on its own
  /// native entry. The same shape repeats for every Heater* parameter below.
  /// </summary>
  public Response HeaterSetpoint(float heatersetpoint, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterSetpoint__SWIG_0(swigCPtr, heatersetpoint, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form. A non-constant int argument binds here, because int converts implicitly to
  /// float but not to ulong.
  /// </summary>
  public Response HeaterSetpoint(float heatersetpoint) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterSetpoint__SWIG_1(swigCPtr, heatersetpoint), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only asyncId and sends no setpoint. A non-negative integer literal binds here rather
  /// than to the float overload, because ulong converts implicitly to float and so counts as the
  /// better target. For example, HeaterSetpoint(5) reaches SWIG_2, while HeaterSetpoint(5f) reaches
  /// SWIG_1.
  /// </summary>
  public Response HeaterSetpoint(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterSetpoint__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends neither value nor asyncId, through the SWIG_3 entry.
  /// </summary>
  public Response HeaterSetpoint() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterSetpoint__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload shape as HeaterSetpoint. HeaterKp(2) binds to the ulong asyncId overload,
  /// so pass 2f to send a gain.
  /// </summary>
  public Response HeaterKp(float heaterkp, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKp__SWIG_0(swigCPtr, heaterkp, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterKp(float heaterkp) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKp__SWIG_1(swigCPtr, heaterkp), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form. It sends no gain.
  /// </summary>
  public Response HeaterKp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKp__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterKp() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKp__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload shape, routed to the Ki entries. The same literal caution applies: use an f
  /// suffix to send a value.
  /// </summary>
  public Response HeaterKi(float heaterki, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKi__SWIG_0(swigCPtr, heaterki, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterKi(float heaterki) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKi__SWIG_1(swigCPtr, heaterki), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form, through SWIG_2.
  /// </summary>
  public Response HeaterKi(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKi__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterKi() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKi__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload shape, routed to the Kd entries.
  /// </summary>
  public Response HeaterKd(float heaterkd, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKd__SWIG_0(swigCPtr, heaterkd, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterKd(float heaterkd) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKd__SWIG_1(swigCPtr, heaterkd), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form, through SWIG_2.
  /// </summary>
  public Response HeaterKd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKd__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterKd() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterKd__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload float shape as HeaterSetpoint, with the same integer-literal binding toward
  /// the asyncId overload.
  /// </summary>
  public Response HeaterAcceptableDeviation(float heateracceptabledeviation, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterAcceptableDeviation__SWIG_0(swigCPtr, heateracceptabledeviation, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterAcceptableDeviation(float heateracceptabledeviation) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterAcceptableDeviation__SWIG_1(swigCPtr, heateracceptabledeviation), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form. It sends no deviation value.
  /// </summary>
  public Response HeaterAcceptableDeviation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterAcceptableDeviation__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterAcceptableDeviation() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterAcceptableDeviation__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload shape, but the value is a ushort. A literal such as 10 binds to the value
  /// overload, because ushort converts implicitly to ulong and so counts as the better target.
  /// </summary>
  public Response HeaterSettleCounter(ushort heatersettlecounter, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterSettleCounter__SWIG_0(swigCPtr, heatersettlecounter, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterSettleCounter(ushort heatersettlecounter) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterSettleCounter__SWIG_1(swigCPtr, heatersettlecounter), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by a ulong argument or by a literal above 65535, which cannot convert to ushort.
  /// </summary>
  public Response HeaterSettleCounter(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterSettleCounter__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterSettleCounter() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterSettleCounter__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ushort shape as HeaterSettleCounter. A literal such as 120 sends the value through the
  /// SWIG_1 entry.
  /// </summary>
  public Response HeaterAllowedHeatUpTimeSeconds(ushort heaterallowedheatuptimeseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterAllowedHeatUpTimeSeconds__SWIG_0(swigCPtr, heaterallowedheatuptimeseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterAllowedHeatUpTimeSeconds(ushort heaterallowedheatuptimeseconds) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterAllowedHeatUpTimeSeconds__SWIG_1(swigCPtr, heaterallowedheatuptimeseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form. It is picked for ulong arguments and for literals out of ushort range.
  /// </summary>
  public Response HeaterAllowedHeatUpTimeSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterAllowedHeatUpTimeSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterAllowedHeatUpTimeSeconds() {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_HeaterAllowedHeatUpTimeSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum id is sent as its int value, and every setting travels as a double. A property whose
  /// stored type is narrower relies on the native side to convert the value.
  /// </summary>
  public Response ConfigSet(DGLocalControllerConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without asyncId, through the SWIG_1 entry.
  /// </summary>
  public Response ConfigSet(DGLocalControllerConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads one setting by enum id, sent as int. The value comes back inside the Response.
  /// </summary>
  public Response ConfigGet(DGLocalControllerConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without asyncId, through the SWIG_1 entry.
  /// </summary>
  public Response ConfigGet(DGLocalControllerConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw byte id variant. It reaches separate native entries (SWIG_2 and SWIG_3) from the enum
  /// overloads, and no managed check limits the byte to declared ids.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw byte id read. It is the counterpart of ConfigGet with the enum id.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte id read without asyncId, through the SWIG_3 entry.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.DGLocalController_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
