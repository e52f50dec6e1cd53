/// <summary>
/// Wraps a native AdcBasedMotionService object in a managed, disposable handle and forwards each
/// motion, load-cell and kill-switch request to a matching Dna2PINVOKE function. The public
/// constructor has the native side build the object from a message dispatcher, a command service
/// and device info, and marks this wrapper as its owner. The internal constructor instead adopts an
/// existing pointer, with the caller choosing ownership. Every request passes the stored handle
/// plus its arguments and wraps the native result in a new Response. Dispose, whether called
/// directly or from the finalizer, deletes an owned native object at most once and then zeroes the
/// handle.
/// </summary>
public class AdcBasedMotionService : System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the garbage collector keeps the wrapper alive
  /// until a native call that receives the handle returns. It becomes a zero handle once disposed.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object, and false for a pointer that is only
  /// borrowed. It is cleared before the delete, so a repeated Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Pass cMemoryOwn as false when something else will delete the native object; otherwise it is
  /// freed by both owners.
  /// </summary>
  internal AdcBasedMotionService(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper becomes a zero handle, so the native side receives a null pointer instead of
  /// this line throwing a NullReferenceException.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(AdcBasedMotionService obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, so an owned native object is still released.
  /// </summary>
  ~AdcBasedMotionService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Dispose(true) has already released the native object, so finalization is skipped.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag changes nothing here, because both paths take the same steps. The lock
  /// serializes an explicit Dispose with the finalizer thread, and the zero-handle check turns
  /// every call after the first into a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_AdcBasedMotionService(swigCPtr);
        }
        // The handle is zeroed even when the object is not owned, so later disposal does nothing
        // and getCPtr returns a zero handle.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passing true makes this wrapper the owner of the new native object. Null arguments reach the
  /// native constructor as null pointers through each getCPtr.
  /// </summary>
  public AdcBasedMotionService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__adc_based_motion_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_AdcBasedMotionService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__adc_based_motion_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    // An error raised while the native constructor ran is held as a pending exception and rethrown
    // here as a managed exception.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// direction travels as its underlying int value, and all other arguments pass through unchecked.
  /// A ushort back_off_distance is limited to 0 to 65535 by its type alone.
  /// </summary>
  public Response AdcControlledPosition(Direction_e direction, float speed, float change_in_adc, ushort back_off_distance, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_AdcControlledPosition__SWIG_0(swigCPtr, (int)direction, speed, change_in_adc, back_off_distance, asyncId, timeoutMs), true);
    return ret;
  }

  /// <summary>
  /// Each shorter overload calls its own native entry point rather than this one with filled-in
  /// values. The omitted timeoutMs, and in the next overload asyncId as well, therefore take
  /// whatever the native side uses.
  /// </summary>
  public Response AdcControlledPosition(Direction_e direction, float speed, float change_in_adc, ushort back_off_distance, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_AdcControlledPosition__SWIG_1(swigCPtr, (int)direction, speed, change_in_adc, back_off_distance, asyncId), true);
    return ret;
  }

  public Response AdcControlledPosition(Direction_e direction, float speed, float change_in_adc, ushort back_off_distance) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_AdcControlledPosition__SWIG_2(swigCPtr, (int)direction, speed, change_in_adc, back_off_distance), true);
    return ret;
  }

  /// <summary>
  /// This follows the same three-overload pattern. steps is unsigned, so a negative step count
  /// cannot be expressed.
  /// </summary>
  public Response MoveAndAbortIfAdcChanges(Direction_e direction, float adc_change_tolerence, uint steps, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_MoveAndAbortIfAdcChanges__SWIG_0(swigCPtr, (int)direction, adc_change_tolerence, steps, asyncId, timeoutMs), true);
    return ret;
  }

  public Response MoveAndAbortIfAdcChanges(Direction_e direction, float adc_change_tolerence, uint steps, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_MoveAndAbortIfAdcChanges__SWIG_1(swigCPtr, (int)direction, adc_change_tolerence, steps, asyncId), true);
    return ret;
  }

  public Response MoveAndAbortIfAdcChanges(Direction_e direction, float adc_change_tolerence, uint steps) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_MoveAndAbortIfAdcChanges__SWIG_2(swigCPtr, (int)direction, adc_change_tolerence, steps), true);
    return ret;
  }

  /// <summary>
  /// No state is kept between calls; each read goes to the native side afresh with the current
  /// handle.
  /// </summary>
  public Response ReadLoadCellValue(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_ReadLoadCellValue__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReadLoadCellValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_ReadLoadCellValue__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReadLoadCellValue() {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_ReadLoadCellValue__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response ReadKillSwitchThreshold(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_ReadKillSwitchThreshold__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReadKillSwitchThreshold(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_ReadKillSwitchThreshold__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReadKillSwitchThreshold() {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_ReadKillSwitchThreshold__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Key can also be omitted, which gives four overloads. The parameterless form uses a separate
  /// native entry point and supplies no key from managed code.
  /// </summary>
  public Response UnlockKillSwitch(uint Key, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_UnlockKillSwitch__SWIG_0(swigCPtr, Key, asyncId, timeoutMs), true);
    return ret;
  }

  public Response UnlockKillSwitch(uint Key, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_UnlockKillSwitch__SWIG_1(swigCPtr, Key, asyncId), true);
    return ret;
  }

  public Response UnlockKillSwitch(uint Key) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_UnlockKillSwitch__SWIG_2(swigCPtr, Key), true);
    return ret;
  }

  public Response UnlockKillSwitch() {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_UnlockKillSwitch__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Locking and unlocking are independent requests, and this wrapper does not track which one was
  /// sent last.
  /// </summary>
  public Response LockKillSwitch(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_LockKillSwitch__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response LockKillSwitch(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_LockKillSwitch__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LockKillSwitch() {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_LockKillSwitch__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response ReadKillSwitchValue(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_ReadKillSwitchValue__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ReadKillSwitchValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_ReadKillSwitchValue__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response ReadKillSwitchValue() {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_ReadKillSwitchValue__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Value is a ushort, so a kill-switch value outside 0 to 65535 cannot be written through this
  /// wrapper. Values in range are passed straight through.
  /// </summary>
  public Response WriteKillSwitchValue(ushort Value, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_WriteKillSwitchValue__SWIG_0(swigCPtr, Value, asyncId, timeoutMs), true);
    return ret;
  }

  public Response WriteKillSwitchValue(ushort Value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_WriteKillSwitchValue__SWIG_1(swigCPtr, Value, asyncId), true);
    return ret;
  }

  public Response WriteKillSwitchValue(ushort Value) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotionService_WriteKillSwitchValue__SWIG_2(swigCPtr, Value), true);
    return ret;
  }

}
