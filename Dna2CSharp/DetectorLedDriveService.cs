/*
 * Wraps a native LED drive service object behind a managed class that owns its pointer and
 * releases it at most once. The public constructor hands the native pointers of a message
 * dispatcher, two client services and a device info to the native constructor, and the wrapper
 * takes ownership of the result. Every other public method forwards this object's handle and its
 * arguments to a matching native entry point and wraps the returned pointer in a new owning
 * Response, or in a BulkDataDetectorLedDriveMetrics for the metrics read. Dispose and the
 * finalizer share one release path that clears the handle, so calls made after disposal pass a
 * zero handle to the native side.
 */
using System;
using System.Runtime.InteropServices;

public class DetectorLedDriveService : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper. The garbage collector then keeps the wrapper alive
  /// while a native call that received the handle is still running. Release sets it to a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object itself. Release clears it before
  /// deleting, so a second release cannot delete the object again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer that already exists. With cMemoryOwn false, some other party frees the native
  /// object and Dispose only forgets the pointer.
  /// </summary>
  internal DetectorLedDriveService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing a NullReferenceException, so native
  /// calls receive a null pointer for a null argument.
  /// </summary>
  internal static HandleRef getCPtr(DetectorLedDriveService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It takes the
  /// same release path on the finalizer thread.
  /// </summary>
  ~DetectorLedDriveService() {
    Dispose(false);
  }

  /// <summary>
  /// Releases the native object now. It then removes this instance from the finalization queue so
  /// the finalizer does not repeat the release.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not read, so explicit disposal and finalization do exactly the same
  /// work. The lock on this instance keeps a concurrent Dispose and the finalizer from both passing
  /// the zero-handle check. Once the handle is zero, any later call returns without doing anything.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete runs. If the delete throws, a later
          // release still will not try to delete the object a second time.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_DetectorLedDriveService(swigCPtr);
        }
        // The handle is reset even when this wrapper did not own the object. Methods called after
        // disposal then pass a null pointer rather than a pointer to memory that may already be
        // freed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each argument is turned into its native pointer through that type's getCPtr, so a null
  /// argument reaches the native constructor as a null pointer. The chained constructor runs first
  /// and wraps the result with ownership set to true. The pending-exception check then rethrows any
  /// error the native side recorded. If it throws, the pointer is already held and owned by this
  /// instance.
  /// </summary>
  public DetectorLedDriveService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__detector_led_drive_service__Commands_t _cmd_service, SWIGTYPE_p_ClientUavcanServiceT_dna__detector_led_drive_service__Configuration_t _config_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_DetectorLedDriveService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__detector_led_drive_service__Commands_t.getCPtr(_cmd_service), SWIGTYPE_p_ClientUavcanServiceT_dna__detector_led_drive_service__Configuration_t.getCPtr(_config_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three overloads call three separate native entry points. The shorter forms leave out
  /// timeoutMs, and then asyncId as well, and whatever happens in their place is decided on the
  /// native side. Each Response is created with ownership true, so the caller owns it and is
  /// responsible for releasing it.
  /// </summary>
  public Response SetRedDac(ushort RedDacValue, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_SetRedDac__SWIG_0(swigCPtr, RedDacValue, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetRedDac(ushort RedDacValue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_SetRedDac__SWIG_1(swigCPtr, RedDacValue, asyncId), true);
    return ret;
  }

  public Response SetRedDac(ushort RedDacValue) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_SetRedDac__SWIG_2(swigCPtr, RedDacValue), true);
    return ret;
  }

  /// <summary>
  /// Mirrors SetRedDac for the green channel, with the same three overloads.
  /// </summary>
  public Response SetGreenDac(ushort GreenDacValue, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_SetGreenDac__SWIG_0(swigCPtr, GreenDacValue, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetGreenDac(ushort GreenDacValue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_SetGreenDac__SWIG_1(swigCPtr, GreenDacValue, asyncId), true);
    return ret;
  }

  public Response SetGreenDac(ushort GreenDacValue) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_SetGreenDac__SWIG_2(swigCPtr, GreenDacValue), true);
    return ret;
  }

  /// <summary>
  /// Sends only the optional asyncId and timeoutMs, because the value is read rather than set. The
  /// reading comes back inside the returned Response.
  /// </summary>
  public Response GetRedDac(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetRedDac__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetRedDac(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetRedDac__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetRedDac() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetRedDac__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Green-channel counterpart of GetRedDac.
  /// </summary>
  public Response GetGreenDac(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetGreenDac__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetGreenDac(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetGreenDac__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetGreenDac() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetGreenDac__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Reads an averaged photodiode ADC figure for the red channel. It uses the same asyncId and
  /// timeout overload pattern as the other commands.
  /// </summary>
  public Response GetRedPdAdcAvg(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetRedPdAdcAvg__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetRedPdAdcAvg(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetRedPdAdcAvg__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetRedPdAdcAvg() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetRedPdAdcAvg__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Green-channel counterpart of GetRedPdAdcAvg.
  /// </summary>
  public Response GetGreenPdAdcAvg(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetGreenPdAdcAvg__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetGreenPdAdcAvg(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetGreenPdAdcAvg__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetGreenPdAdcAvg() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GetGreenPdAdcAvg__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Sends the reset command for the averages read by the two PdAdcAvg methods. It carries no
  /// value, only the optional asyncId and timeout.
  /// </summary>
  public Response ResetAvg(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ResetAvg__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ResetAvg(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ResetAvg__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ResetAvg() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ResetAvg__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// LedsOn and LedsOff each take no value and return the command's outcome in an owned Response.
  /// </summary>
  public Response LedsOn(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_LedsOn__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response LedsOn(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_LedsOn__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LedsOn() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_LedsOn__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same overload pattern as LedsOn.
  /// </summary>
  public Response LedsOff(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_LedsOff__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response LedsOff(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_LedsOff__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LedsOff() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_LedsOff__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Issues the command as-is. Its tuning values are sent separately through the Kp, Ki, Kd,
  /// PidUpdateDelay and related methods below.
  /// </summary>
  public Response RunPid(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RunPid__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response RunPid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RunPid__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RunPid() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RunPid__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Resets the metrics that ReadDetectorLedDriveMetrics returns. It takes the same three overloads
  /// as the other commands.
  /// </summary>
  public Response ResetDetectorLedDriveMetrics(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ResetDetectorLedDriveMetrics__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ResetDetectorLedDriveMetrics(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ResetDetectorLedDriveMetrics__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ResetDetectorLedDriveMetrics() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ResetDetectorLedDriveMetrics__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Follows the same three-overload command pattern.
  /// </summary>
  public Response ReinitDevice(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ReinitDevice__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReinitDevice(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ReinitDevice__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReinitDevice() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ReinitDevice__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Unlike the command methods it takes no asyncId, only an optional timeout. It returns an owned
  /// BulkDataDetectorLedDriveMetrics instead of a Response.
  /// </summary>
  public BulkDataDetectorLedDriveMetrics ReadDetectorLedDriveMetrics(uint timeoutMs) {
    BulkDataDetectorLedDriveMetrics ret = new BulkDataDetectorLedDriveMetrics(Dna2PINVOKE.DetectorLedDriveService_ReadDetectorLedDriveMetrics__SWIG_0(swigCPtr, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// The native side decides the timeout when none is given.
  /// </summary>
  public BulkDataDetectorLedDriveMetrics ReadDetectorLedDriveMetrics() {
    BulkDataDetectorLedDriveMetrics ret = new BulkDataDetectorLedDriveMetrics(Dna2PINVOKE.DetectorLedDriveService_ReadDetectorLedDriveMetrics__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The configuration methods from here on each have four overloads: value with asyncId, value
  /// alone, asyncId alone, and no arguments. Overload resolution therefore depends on the
  /// argument's type. A constant such as 500 fits ushort, and ushort converts implicitly to ulong,
  /// so the call binds to the value overload. A constant such as 70000 does not fit ushort, so it
  /// binds to the asyncId-only overload. A ulong variable always selects the asyncId form.
  /// </summary>
  public Response TargetAdcValueGreen(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_TargetAdcValueGreen__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response TargetAdcValueGreen(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_TargetAdcValueGreen__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response TargetAdcValueGreen(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_TargetAdcValueGreen__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Calls the native entry point with only the handle.
  /// </summary>
  public Response TargetAdcValueGreen() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_TargetAdcValueGreen__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Red-channel counterpart of TargetAdcValueGreen, with the same constant-binding rules.
  /// </summary>
  public Response TargetAdcValueRed(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_TargetAdcValueRed__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response TargetAdcValueRed(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_TargetAdcValueRed__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response TargetAdcValueRed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_TargetAdcValueRed__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response TargetAdcValueRed() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_TargetAdcValueRed__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same four-overload shape. The value is a ushort, so constants from 0 to 65535 bind to the
  /// value overloads.
  /// </summary>
  public Response InitialDacValueGreen(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_InitialDacValueGreen__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response InitialDacValueGreen(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_InitialDacValueGreen__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response InitialDacValueGreen(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_InitialDacValueGreen__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response InitialDacValueGreen() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_InitialDacValueGreen__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Red-channel counterpart of InitialDacValueGreen.
  /// </summary>
  public Response InitialDacValueRed(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_InitialDacValueRed__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response InitialDacValueRed(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_InitialDacValueRed__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response InitialDacValueRed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_InitialDacValueRed__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response InitialDacValueRed() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_InitialDacValueRed__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The value is a ushort, so a negative constant matches neither ushort nor ulong and does not
  /// compile.
  /// </summary>
  public Response AdcAcceptableDeviation(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_AdcAcceptableDeviation__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response AdcAcceptableDeviation(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_AdcAcceptableDeviation__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response AdcAcceptableDeviation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_AdcAcceptableDeviation__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response AdcAcceptableDeviation() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_AdcAcceptableDeviation__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same pattern for the red DAC's maximum setting.
  /// </summary>
  public Response RedDacMaxValue(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedDacMaxValue__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response RedDacMaxValue(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedDacMaxValue__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response RedDacMaxValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedDacMaxValue__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RedDacMaxValue() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedDacMaxValue__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Green counterpart of RedDacMaxValue.
  /// </summary>
  public Response GreenDacMaxValue(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenDacMaxValue__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response GreenDacMaxValue(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenDacMaxValue__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response GreenDacMaxValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenDacMaxValue__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GreenDacMaxValue() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenDacMaxValue__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same pattern for the red warning threshold.
  /// </summary>
  public Response RedDacWarningValue(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedDacWarningValue__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response RedDacWarningValue(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedDacWarningValue__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response RedDacWarningValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedDacWarningValue__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RedDacWarningValue() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedDacWarningValue__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Green counterpart of RedDacWarningValue.
  /// </summary>
  public Response GreenDacWarningValue(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenDacWarningValue__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response GreenDacWarningValue(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenDacWarningValue__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response GreenDacWarningValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenDacWarningValue__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GreenDacWarningValue() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenDacWarningValue__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Here the value is a float, and ulong converts implicitly to float but not the reverse. So
  /// RedKp(2) binds to the asyncId overload, while RedKp(2f) reaches the value overload. RedKp(0.5)
  /// does not compile, because double converts implicitly to neither float nor ulong. The same
  /// holds for the other five gain methods below.
  /// </summary>
  public Response RedKp(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKp__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response RedKp(float value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKp__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response RedKp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKp__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RedKp() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKp__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same float binding as RedKp, so pass gains with an f suffix or as a float variable.
  /// </summary>
  public Response RedKi(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKi__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response RedKi(float value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKi__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response RedKi(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKi__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RedKi() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKi__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same float binding as RedKp.
  /// </summary>
  public Response RedKd(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKd__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response RedKd(float value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKd__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response RedKd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKd__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RedKd() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_RedKd__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Green-channel counterpart of RedKp, with the same float binding.
  /// </summary>
  public Response GreenKp(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKp__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response GreenKp(float value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKp__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response GreenKp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKp__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GreenKp() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKp__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Green-channel counterpart of RedKi.
  /// </summary>
  public Response GreenKi(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKi__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response GreenKi(float value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKi__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response GreenKi(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKi__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GreenKi() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKi__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Green-channel counterpart of RedKd.
  /// </summary>
  public Response GreenKd(float value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKd__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response GreenKd(float value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKd__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response GreenKd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKd__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GreenKd() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_GreenKd__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The value is a ushort, so the usual ushort-versus-ulong binding rules apply to constants.
  /// </summary>
  public Response PidUpdateDelay(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_PidUpdateDelay__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response PidUpdateDelay(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_PidUpdateDelay__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response PidUpdateDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_PidUpdateDelay__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response PidUpdateDelay() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_PidUpdateDelay__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same four overloads and binding rules as PidUpdateDelay.
  /// </summary>
  public Response AdcSampleDelay(ushort value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_AdcSampleDelay__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response AdcSampleDelay(ushort value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_AdcSampleDelay__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response AdcSampleDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_AdcSampleDelay__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response AdcSampleDelay() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_AdcSampleDelay__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The value is a uint, so a constant up to 4294967295 binds to the value overload and a larger
  /// one binds to the asyncId overload.
  /// </summary>
  public Response MaxWatchDog(uint value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_MaxWatchDog__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response MaxWatchDog(uint value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_MaxWatchDog__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response MaxWatchDog(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_MaxWatchDog__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response MaxWatchDog() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_MaxWatchDog__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The value is a byte, so MinSettledCount(10) binds to the value overload, while
  /// MinSettledCount(300) overflows byte and binds to the asyncId overload.
  /// </summary>
  public Response MinSettledCount(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_MinSettledCount__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response MinSettledCount(byte value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_MinSettledCount__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response MinSettledCount(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_MinSettledCount__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response MinSettledCount() {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_MinSettledCount__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Generic form of the typed setters. The enum is cast to its int value and the value is always
  /// passed as a double, whatever the property's own type. Unlike the typed methods there is no
  /// form without a value, and no timeout parameter.
  /// </summary>
  public Response ConfigSet(DetectorLedDriveServiceConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    return ret;
  }

  public Response ConfigSet(DetectorLedDriveServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    return ret;
  }

  /// <summary>
  /// Reads any configuration property by its enum id. Only the asyncId can be supplied or left out.
  /// </summary>
  public Response ConfigGet(DetectorLedDriveServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    return ret;
  }

  public Response ConfigGet(DetectorLedDriveServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DetectorLedDriveService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    return ret;
  }

}
