/// <summary>
/// Wraps one native axis object behind a handle and forwards each motion, status and configuration
/// call to its own native entry in Dna2PINVOKE. Each call passes swigCPtr and the caller's
/// arguments. It then wraps the returned pointer in a new Response, except VerifyApiVersion, which
/// returns a bool. Finally it checks the pending-exception slot and throws whatever the native side
/// left there. Commands come in pairs, with and without a trailing asyncId, and settings come in
/// fours, each form bound to a separate entry. The pointer is set once by the internal constructor,
/// shared with the base IService through an upcast pointer, and released by Dispose, after which
/// swigCPtr holds a zero handle that later calls would pass on.
/// </summary>
public class Axis : IService {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the garbage
  /// collector until each platform-invoke call that receives it returns. It is set in the internal
  /// constructor and replaced by a zero handle in Dispose, which is how a second Dispose recognises
  /// that nothing is left to free here.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Whether this level must call delete_Axis. It is kept apart from the base class's own flag,
  /// because the base is always constructed with true while this field copies the caller's
  /// cMemoryOwn.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Every Axis wrapper passes through here, whether it comes from the public constructor or from a
  /// pointer the native side returns. The base receives the pointer produced by
  /// Axis_SWIGSmartPtrUpcast, together with true, while this class keeps the raw cPtr for its own
  /// calls. For example, with cMemoryOwn false, Dispose later skips delete_Axis but still zeroes
  /// the handle and runs base.Dispose.
  /// </summary>
  internal Axis(global::System.IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.Axis_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static accessor that hands an Axis to native calls as a HandleRef. A null Axis yields a
  /// HandleRef with no wrapper and IntPtr.Zero, so callers get a zero pointer instead of a
  /// NullReferenceException. A disposed Axis yields its already zeroed handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Axis obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object while holding a lock on this instance, so two threads disposing at
  /// once cannot both reach delete_Axis. Trace for an owned pointer: the first call clears the
  /// flag, deletes, zeroes the handle and disposes the base. A second call finds the handle zero,
  /// skips the block and only repeats base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Only an owning wrapper deletes the object. A wrapper built with cMemoryOwn false leaves
        // the native object alone and just forgets the pointer.
        if (swigCMemOwnDerived) {
          // The flag is cleared before the native delete, so no later pass through this block can
          // delete the same object a second time.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_Axis(swigCPtr);
        }
        // Zeroing runs whether or not this level owned the object, so no method called afterwards
        // passes on the released pointer.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // This call sits inside the lock but outside the handle check, so the base class gets its
      // own cleanup even when this level had nothing left to free.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks new_Axis to create the native object from the device's handle and serviceId. The result
  /// goes through the internal constructor with ownership true, so Dispose on this wrapper will
  /// delete it.
  /// </summary>
  public Axis(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_Axis(DeviceInfo.getCPtr(info), serviceId), true) {
    // The native constructor reports failure through the pending-exception slot rather than
    // through its return value. Checking here turns that failure into a managed exception thrown
    // from the constructor, after the wrapper has already been built around whatever pointer came
    // back.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is the only call in the class that returns a plain value: the native bool comes back
  /// directly with no Response around it.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.Axis_VerifyApiVersion(swigCPtr);
    // Every method below uses the same order: the slot is read after the native call returns and
    // before the result is handed back. A native failure therefore surfaces as an exception, and
    // the result is not returned.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Commands here share one shape: they pass swigCPtr and the arguments unchanged to a single
  /// native entry, then wrap the returned pointer with true as the second argument. Overloads with
  /// asyncId call the __SWIG_0 entry and pass the id through as given, without checking it.
  /// </summary>
  public Response Home(byte direction, float speed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_Home__SWIG_0(swigCPtr, direction, speed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The form without an asyncId calls the separate __SWIG_1 entry. It does not delegate to the
  /// overload above with a filled-in id, so this wrapper never invents an id of its own.
  /// </summary>
  public Response Home(byte direction, float speed) {
    Response ret = new Response(Dna2PINVOKE.Axis_Home__SWIG_1(swigCPtr, direction, speed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter types alone bound the input: direction is 0 to 255 and steps is 0 to 4294967295.
  /// Nothing narrower is enforced before the values reach Axis_Position.
  /// </summary>
  public Response Position(byte direction, uint steps, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_Position__SWIG_0(swigCPtr, direction, steps, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same move without an asyncId. A negative step count cannot be expressed, because uint rejects
  /// a negative int constant at compile time.
  /// </summary>
  public Response Position(byte direction, uint steps) {
    Response ret = new Response(Dna2PINVOKE.Axis_Position__SWIG_1(swigCPtr, direction, steps), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Abort is forwarded with no local state change. The wrapper keeps no record of earlier commands
  /// or their ids, so pairing ids across calls is left to the caller and the native object.
  /// </summary>
  public Response Abort(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_Abort__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Abort() {
    Response ret = new Response(Dna2PINVOKE.Axis_Abort__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ReinitDevice and ReinitDeviceWH each go to their own pair of native entries. swigCPtr and the
  /// ownership flag stay as they are after either call.
  /// </summary>
  public Response ReinitDevice(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ReinitDevice__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReinitDevice() {
    Response ret = new Response(Dna2PINVOKE.Axis_ReinitDevice__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as ReinitDevice, but bound to the ReinitDeviceWH entries; the two are not
  /// interchangeable at this level.
  /// </summary>
  public Response ReinitDeviceWH(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ReinitDeviceWH__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReinitDeviceWH() {
    Response ret = new Response(Dna2PINVOKE.Axis_ReinitDeviceWH__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The position comes back inside the Response, not as a number; this wrapper performs no
  /// conversion on it.
  /// </summary>
  public Response CurrentLogicalPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_CurrentLogicalPosition__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CurrentLogicalPosition() {
    Response ret = new Response(Dna2PINVOKE.Axis_CurrentLogicalPosition__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Here speed is a ushort, unlike Home's float. A constant speed of 70000 does not compile, and a
  /// larger int variable needs an explicit cast, which in an unchecked context wraps: (ushort)70000
  /// becomes 4464.
  /// </summary>
  public Response PositionAtConstantSpeed(byte direction, ushort speed, uint steps, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_PositionAtConstantSpeed__SWIG_0(swigCPtr, direction, speed, steps, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PositionAtConstantSpeed(byte direction, ushort speed, uint steps) {
    Response ret = new Response(Dna2PINVOKE.Axis_PositionAtConstantSpeed__SWIG_1(swigCPtr, direction, speed, steps), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the same direction, speed and steps types as PositionAtConstantSpeed, in the same order.
  /// Switching a call from one to the other needs no change to its arguments.
  /// </summary>
  public Response CalibrationMove(byte direction, ushort speed, uint steps, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_CalibrationMove__SWIG_0(swigCPtr, direction, speed, steps, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CalibrationMove(byte direction, ushort speed, uint steps) {
    Response ret = new Response(Dna2PINVOKE.Axis_CalibrationMove__SWIG_1(swigCPtr, direction, speed, steps), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes nothing but the optional asyncId, so whatever status it concerns can only be read back
  /// from the Response it returns.
  /// </summary>
  public Response UpdateCSpinStatus(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_UpdateCSpinStatus__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response UpdateCSpinStatus() {
    Response ret = new Response(Dna2PINVOKE.Axis_UpdateCSpinStatus__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like UpdateCSpinStatus, this sends no data. Whether it returns a value cached by an earlier
  /// update is decided on the native side, not in this wrapper.
  /// </summary>
  public Response GetLastStatusValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_GetLastStatusValue__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetLastStatusValue() {
    Response ret = new Response(Dna2PINVOKE.Axis_GetLastStatusValue__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same signature as PositionAtConstantSpeed; the two methods differ only in which native entry
  /// receives the arguments.
  /// </summary>
  public Response PositionAtDynamicSpeed(byte direction, ushort speed, uint steps, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_PositionAtDynamicSpeed__SWIG_0(swigCPtr, direction, speed, steps, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PositionAtDynamicSpeed(byte direction, ushort speed, uint steps) {
    Response ret = new Response(Dna2PINVOKE.Axis_PositionAtDynamicSpeed__SWIG_1(swigCPtr, direction, speed, steps), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Response rather than a bool, so the answer to the check has to be read from it.
  /// </summary>
  public Response IsHomeFlagBlockedCmd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_IsHomeFlagBlockedCmd__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IsHomeFlagBlockedCmd() {
    Response ret = new Response(Dna2PINVOKE.Axis_IsHomeFlagBlockedCmd__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, this sends a command and wraps its result, and each of its forms
  /// calls its own entry.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.Axis_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no configuration values and only forwards the request. Settings sent through the methods
  /// below are not stored by this wrapper in the meantime.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.Axis_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Settings from here on come in four forms: value with asyncId, value alone, asyncId alone, and
  /// no arguments. These map to the __SWIG_0 through __SWIG_3 entries in that order.
  /// </summary>
  public Response Acceleration(float acceleration, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_Acceleration__SWIG_0(swigCPtr, acceleration, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload choice matters with integer arguments. Acceleration(5) binds to Acceleration(ulong
  /// asyncId), because C# ranks ulong above float for an int constant. Acceleration(5f) reaches
  /// this form, and so does an int variable, since int has no implicit conversion to ulong.
  /// </summary>
  public Response Acceleration(float acceleration) {
    Response ret = new Response(Dna2PINVOKE.Axis_Acceleration__SWIG_1(swigCPtr, acceleration), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The forms without a value call entries that receive no setting at all, so they cannot be used
  /// to send zero. Pass 0f to the float form for that.
  /// </summary>
  public Response Acceleration(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_Acceleration__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Acceleration() {
    Response ret = new Response(Dna2PINVOKE.Axis_Acceleration__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-form layout and the same float-versus-ulong binding as Acceleration: Deceleration(2)
  /// reaches the asyncId form, while Deceleration(2f) sends the value 2.
  /// </summary>
  public Response Deceleration(float deceleration, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_Deceleration__SWIG_0(swigCPtr, deceleration, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Deceleration(float deceleration) {
    Response ret = new Response(Dna2PINVOKE.Axis_Deceleration__SWIG_1(swigCPtr, deceleration), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Deceleration(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_Deceleration__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Deceleration() {
    Response ret = new Response(Dna2PINVOKE.Axis_Deceleration__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The float value is forwarded without any comparison to MinSpeed or FullStepSpeed.
  /// </summary>
  public Response MaxSpeed(float maxspeed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MaxSpeed__SWIG_0(swigCPtr, maxspeed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MaxSpeed(float maxspeed) {
    Response ret = new Response(Dna2PINVOKE.Axis_MaxSpeed__SWIG_1(swigCPtr, maxspeed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MaxSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MaxSpeed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MaxSpeed() {
    Response ret = new Response(Dna2PINVOKE.Axis_MaxSpeed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same layout as MaxSpeed. The value form needs a float argument, such as FullStepSpeed(800f),
  /// to avoid binding to the asyncId overload.
  /// </summary>
  public Response FullStepSpeed(float fullstepspeed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_FullStepSpeed__SWIG_0(swigCPtr, fullstepspeed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FullStepSpeed(float fullstepspeed) {
    Response ret = new Response(Dna2PINVOKE.Axis_FullStepSpeed__SWIG_1(swigCPtr, fullstepspeed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FullStepSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_FullStepSpeed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FullStepSpeed() {
    Response ret = new Response(Dna2PINVOKE.Axis_FullStepSpeed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing here ties MinSpeed to MaxSpeed. MinSpeed(500f) after MaxSpeed(100f) is forwarded
  /// unchanged, leaving any ordering rule to the native side.
  /// </summary>
  public Response MinSpeed(float minspeed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MinSpeed__SWIG_0(swigCPtr, minspeed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MinSpeed(float minspeed) {
    Response ret = new Response(Dna2PINVOKE.Axis_MinSpeed__SWIG_1(swigCPtr, minspeed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MinSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MinSpeed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MinSpeed() {
    Response ret = new Response(Dna2PINVOKE.Axis_MinSpeed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The KVal settings for acceleration, deceleration, run, hold and therm each take a float passed
  /// straight through. No clamping happens here, so 1.5f or -1f reach the native call exactly as
  /// written.
  /// </summary>
  public Response KValAcceleration(float kvalacceleration, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValAcceleration__SWIG_0(swigCPtr, kvalacceleration, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValAcceleration(float kvalacceleration) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValAcceleration__SWIG_1(swigCPtr, kvalacceleration), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValAcceleration(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValAcceleration__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValAcceleration() {
    Response ret = new Response(Dna2PINVOKE.Axis_KValAcceleration__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors KValAcceleration entry for entry, with the value sent to the KValDeceleration natives
  /// instead.
  /// </summary>
  public Response KValDeceleration(float kvaldeceleration, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValDeceleration__SWIG_0(swigCPtr, kvaldeceleration, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValDeceleration(float kvaldeceleration) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValDeceleration__SWIG_1(swigCPtr, kvaldeceleration), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValDeceleration(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValDeceleration__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValDeceleration() {
    Response ret = new Response(Dna2PINVOKE.Axis_KValDeceleration__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same float handling as the other KVal setters. KValRun(0) with an integer literal binds to the
  /// asyncId form, not to a zero setting.
  /// </summary>
  public Response KValRun(float kvalrun, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValRun__SWIG_0(swigCPtr, kvalrun, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValRun(float kvalrun) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValRun__SWIG_1(swigCPtr, kvalrun), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValRun(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValRun__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValRun() {
    Response ret = new Response(Dna2PINVOKE.Axis_KValRun__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float value forwarded untouched. Its forms without a value call their own entries rather than
  /// reusing the setter with a default.
  /// </summary>
  public Response KValHold(float kvalhold, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValHold__SWIG_0(swigCPtr, kvalhold, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValHold(float kvalhold) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValHold__SWIG_1(swigCPtr, kvalhold), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValHold(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValHold__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValHold() {
    Response ret = new Response(Dna2PINVOKE.Axis_KValHold__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last of the KVal group, with the same four-form mapping and the same need for a float argument
  /// to reach the value forms.
  /// </summary>
  public Response KValTherm(float kvaltherm, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValTherm__SWIG_0(swigCPtr, kvaltherm, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValTherm(float kvaltherm) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValTherm__SWIG_1(swigCPtr, kvaltherm), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValTherm(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_KValTherm__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response KValTherm() {
    Response ret = new Response(Dna2PINVOKE.Axis_KValTherm__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is forwarded as a float, and the fractional part is kept: IntSpd(61.5f) sends 61.5.
  /// </summary>
  public Response IntSpd(float intspd, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_IntSpd__SWIG_0(swigCPtr, intspd, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IntSpd(float intspd) {
    Response ret = new Response(Dna2PINVOKE.Axis_IntSpd__SWIG_1(swigCPtr, intspd), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IntSpd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_IntSpd__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IntSpd() {
    Response ret = new Response(Dna2PINVOKE.Axis_IntSpd__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// StSlp, FnSlpAcc and FnSlpDec take float values in the same four-form layout, so integer
  /// constants must carry an f suffix to be sent as settings.
  /// </summary>
  public Response StSlp(float stslp, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_StSlp__SWIG_0(swigCPtr, stslp, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StSlp(float stslp) {
    Response ret = new Response(Dna2PINVOKE.Axis_StSlp__SWIG_1(swigCPtr, stslp), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StSlp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_StSlp__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StSlp() {
    Response ret = new Response(Dna2PINVOKE.Axis_StSlp__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded as given, with no relation checked against StSlp or FnSlpDec.
  /// </summary>
  public Response FnSlpAcc(float fnslpacc, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_FnSlpAcc__SWIG_0(swigCPtr, fnslpacc, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FnSlpAcc(float fnslpacc) {
    Response ret = new Response(Dna2PINVOKE.Axis_FnSlpAcc__SWIG_1(swigCPtr, fnslpacc), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FnSlpAcc(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_FnSlpAcc__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FnSlpAcc() {
    Response ret = new Response(Dna2PINVOKE.Axis_FnSlpAcc__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last float slope setting in this group; its layout matches FnSlpAcc exactly.
  /// </summary>
  public Response FnSlpDec(float fnslpdec, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_FnSlpDec__SWIG_0(swigCPtr, fnslpdec, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FnSlpDec(float fnslpdec) {
    Response ret = new Response(Dna2PINVOKE.Axis_FnSlpDec__SWIG_1(swigCPtr, fnslpdec), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FnSlpDec(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_FnSlpDec__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FnSlpDec() {
    Response ret = new Response(Dna2PINVOKE.Axis_FnSlpDec__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float value passed through without any unit conversion in this wrapper.
  /// </summary>
  public Response StallThreshold(float stallthreshold, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_StallThreshold__SWIG_0(swigCPtr, stallthreshold, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StallThreshold(float stallthreshold) {
    Response ret = new Response(Dna2PINVOKE.Axis_StallThreshold__SWIG_1(swigCPtr, stallthreshold), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StallThreshold(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_StallThreshold__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StallThreshold() {
    Response ret = new Response(Dna2PINVOKE.Axis_StallThreshold__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is a byte here, so MicroStepPerStep(16) picks this form: an int constant in range
  /// converts to both byte and ulong, and byte wins because byte converts implicitly to ulong. A
  /// value above 255, such as 256, has no byte conversion and binds to the ulong asyncId form
  /// instead.
  /// </summary>
  public Response MicroStepPerStep(byte microstepperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepPerStep__SWIG_0(swigCPtr, microstepperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MicroStepPerStep(byte microstepperstep) {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepPerStep__SWIG_1(swigCPtr, microstepperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by any ulong argument or any integer constant outside 0 to 255. No setting is sent
  /// through this form.
  /// </summary>
  public Response MicroStepPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MicroStepPerStep() {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Back to a float value, with the same integer-literal binding rule that applies to
  /// Acceleration.
  /// </summary>
  public Response OverCurrentThreshold(float overcurrentthreshold, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_OverCurrentThreshold__SWIG_0(swigCPtr, overcurrentthreshold, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OverCurrentThreshold(float overcurrentthreshold) {
    Response ret = new Response(Dna2PINVOKE.Axis_OverCurrentThreshold__SWIG_1(swigCPtr, overcurrentthreshold), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OverCurrentThreshold(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_OverCurrentThreshold__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OverCurrentThreshold() {
    Response ret = new Response(Dna2PINVOKE.Axis_OverCurrentThreshold__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With a ushort value, DeadTime(100) selects this value form, since ushort converts implicitly
  /// to ulong. DeadTime(70000) exceeds the ushort range and silently binds to DeadTime(ulong
  /// asyncId) instead.
  /// </summary>
  public Response DeadTime(ushort deadtime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_DeadTime__SWIG_0(swigCPtr, deadtime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DeadTime(ushort deadtime) {
    Response ret = new Response(Dna2PINVOKE.Axis_DeadTime__SWIG_1(swigCPtr, deadtime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DeadTime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_DeadTime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DeadTime() {
    Response ret = new Response(Dna2PINVOKE.Axis_DeadTime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An int variable converts implicitly to neither ushort nor ulong, so BlankTime(x) with an int x
  /// needs an explicit cast to compile.
  /// </summary>
  public Response BlankTime(ushort blanktime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_BlankTime__SWIG_0(swigCPtr, blanktime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response BlankTime(ushort blanktime) {
    Response ret = new Response(Dna2PINVOKE.Axis_BlankTime__SWIG_1(swigCPtr, blanktime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response BlankTime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_BlankTime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response BlankTime() {
    Response ret = new Response(Dna2PINVOKE.Axis_BlankTime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The register value is passed as a whole 16-bit ushort; no bits are masked, merged or checked
  /// here before the native call.
  /// </summary>
  public Response GateCfg1Register(ushort gatecfg1register, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_GateCfg1Register__SWIG_0(swigCPtr, gatecfg1register, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GateCfg1Register(ushort gatecfg1register) {
    Response ret = new Response(Dna2PINVOKE.Axis_GateCfg1Register__SWIG_1(swigCPtr, gatecfg1register), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GateCfg1Register(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_GateCfg1Register__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GateCfg1Register() {
    Response ret = new Response(Dna2PINVOKE.Axis_GateCfg1Register__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same whole-register handling as GateCfg1Register. Any read-modify-write of single bits has to
  /// be done by the caller.
  /// </summary>
  public Response ConfigRegister(ushort configregister, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigRegister__SWIG_0(swigCPtr, configregister, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigRegister(ushort configregister) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigRegister__SWIG_1(swigCPtr, configregister), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigRegister(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigRegister__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigRegister() {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigRegister__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The timeout is a ushort, so it is limited to 0 to 65535 by type, with no unit applied in this
  /// wrapper.
  /// </summary>
  public Response AdcBasedMotionTimeout(ushort adcbasedmotiontimeout, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_AdcBasedMotionTimeout__SWIG_0(swigCPtr, adcbasedmotiontimeout, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcBasedMotionTimeout(ushort adcbasedmotiontimeout) {
    Response ret = new Response(Dna2PINVOKE.Axis_AdcBasedMotionTimeout__SWIG_1(swigCPtr, adcbasedmotiontimeout), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcBasedMotionTimeout(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_AdcBasedMotionTimeout__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcBasedMotionTimeout() {
    Response ret = new Response(Dna2PINVOKE.Axis_AdcBasedMotionTimeout__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ushort handling and the same binding hazard as DeadTime: a constant above 65535 lands on
  /// the asyncId form.
  /// </summary>
  public Response MotionTimeout(ushort motiontimeout, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MotionTimeout__SWIG_0(swigCPtr, motiontimeout, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionTimeout(ushort motiontimeout) {
    Response ret = new Response(Dna2PINVOKE.Axis_MotionTimeout__SWIG_1(swigCPtr, motiontimeout), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionTimeout(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MotionTimeout__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionTimeout() {
    Response ret = new Response(Dna2PINVOKE.Axis_MotionTimeout__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is a byte rather than a bool, so any value from 0 to 255 is forwarded; 2 is not
  /// normalised to 1 here.
  /// </summary>
  public Response ReverseMotionDirection(byte reversemotiondirection, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ReverseMotionDirection__SWIG_0(swigCPtr, reversemotiondirection, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReverseMotionDirection(byte reversemotiondirection) {
    Response ret = new Response(Dna2PINVOKE.Axis_ReverseMotionDirection__SWIG_1(swigCPtr, reversemotiondirection), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReverseMotionDirection(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ReverseMotionDirection__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReverseMotionDirection() {
    Response ret = new Response(Dna2PINVOKE.Axis_ReverseMotionDirection__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TFast, TOnMin and TOffMin each take a byte value and map their four forms to four distinct
  /// native entries.
  /// </summary>
  public Response TFast(byte tfast, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_TFast__SWIG_0(swigCPtr, tfast, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TFast(byte tfast) {
    Response ret = new Response(Dna2PINVOKE.Axis_TFast__SWIG_1(swigCPtr, tfast), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TFast(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_TFast__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TFast() {
    Response ret = new Response(Dna2PINVOKE.Axis_TFast__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte value forwarded unchanged. A constant such as 300 does not fit a byte and would bind to
  /// the asyncId form.
  /// </summary>
  public Response TOnMin(byte tonmin, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_TOnMin__SWIG_0(swigCPtr, tonmin, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TOnMin(byte tonmin) {
    Response ret = new Response(Dna2PINVOKE.Axis_TOnMin__SWIG_1(swigCPtr, tonmin), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TOnMin(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_TOnMin__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TOnMin() {
    Response ret = new Response(Dna2PINVOKE.Axis_TOnMin__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same byte layout as TOnMin; neither is compared with the other before sending.
  /// </summary>
  public Response TOffMin(byte toffmin, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_TOffMin__SWIG_0(swigCPtr, toffmin, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TOffMin(byte toffmin) {
    Response ret = new Response(Dna2PINVOKE.Axis_TOffMin__SWIG_1(swigCPtr, toffmin), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TOffMin(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_TOffMin__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TOffMin() {
    Response ret = new Response(Dna2PINVOKE.Axis_TOffMin__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// StepsPerRevolution(200) selects the value form because 200 fits a ushort. No relation to
  /// MicroStepPerStep or EncoderCountPerRevolution is checked here.
  /// </summary>
  public Response StepsPerRevolution(ushort stepsperrevolution, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_StepsPerRevolution__SWIG_0(swigCPtr, stepsperrevolution, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StepsPerRevolution(ushort stepsperrevolution) {
    Response ret = new Response(Dna2PINVOKE.Axis_StepsPerRevolution__SWIG_1(swigCPtr, stepsperrevolution), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StepsPerRevolution(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_StepsPerRevolution__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StepsPerRevolution() {
    Response ret = new Response(Dna2PINVOKE.Axis_StepsPerRevolution__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ushort count is forwarded as is, with nothing derived from it locally.
  /// </summary>
  public Response EncoderCountPerRevolution(ushort encodercountperrevolution, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_EncoderCountPerRevolution__SWIG_0(swigCPtr, encodercountperrevolution, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EncoderCountPerRevolution(ushort encodercountperrevolution) {
    Response ret = new Response(Dna2PINVOKE.Axis_EncoderCountPerRevolution__SWIG_1(swigCPtr, encodercountperrevolution), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EncoderCountPerRevolution(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_EncoderCountPerRevolution__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EncoderCountPerRevolution() {
    Response ret = new Response(Dna2PINVOKE.Axis_EncoderCountPerRevolution__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The multiplier is sent as a ushort; zero is not rejected by this wrapper.
  /// </summary>
  public Response EncoderMultiplier(ushort encodermultiplier, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_EncoderMultiplier__SWIG_0(swigCPtr, encodermultiplier, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EncoderMultiplier(ushort encodermultiplier) {
    Response ret = new Response(Dna2PINVOKE.Axis_EncoderMultiplier__SWIG_1(swigCPtr, encodermultiplier), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EncoderMultiplier(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_EncoderMultiplier__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EncoderMultiplier() {
    Response ret = new Response(Dna2PINVOKE.Axis_EncoderMultiplier__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MicroStepErrorTolerence takes a ushort, so MicroStepErrorTolerence(300) sends 300 as a value.
  /// The home variant below takes a byte, so the same 300 would bind there to the asyncId form.
  /// </summary>
  public Response MicroStepErrorTolerence(ushort microsteperrortolerence, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepErrorTolerence__SWIG_0(swigCPtr, microsteperrortolerence, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MicroStepErrorTolerence(ushort microsteperrortolerence) {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepErrorTolerence__SWIG_1(swigCPtr, microsteperrortolerence), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MicroStepErrorTolerence(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepErrorTolerence__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MicroStepErrorTolerence() {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepErrorTolerence__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-sized tolerance: only 0 to 255 can be sent through the value forms of this method.
  /// </summary>
  public Response MicroStepHomeErrorTolerence(byte microstephomeerrortolerence, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepHomeErrorTolerence__SWIG_0(swigCPtr, microstephomeerrortolerence, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MicroStepHomeErrorTolerence(byte microstephomeerrortolerence) {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepHomeErrorTolerence__SWIG_1(swigCPtr, microstephomeerrortolerence), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MicroStepHomeErrorTolerence(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepHomeErrorTolerence__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MicroStepHomeErrorTolerence() {
    Response ret = new Response(Dna2PINVOKE.Axis_MicroStepHomeErrorTolerence__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte flag like ReverseMotionDirection; any nonzero value is passed exactly as given.
  /// </summary>
  public Response ReverseEncoderDirection(byte reverseencoderdirection, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ReverseEncoderDirection__SWIG_0(swigCPtr, reverseencoderdirection, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReverseEncoderDirection(byte reverseencoderdirection) {
    Response ret = new Response(Dna2PINVOKE.Axis_ReverseEncoderDirection__SWIG_1(swigCPtr, reverseencoderdirection), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReverseEncoderDirection(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ReverseEncoderDirection__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReverseEncoderDirection() {
    Response ret = new Response(Dna2PINVOKE.Axis_ReverseEncoderDirection__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic path to settings by id. The enum is cast to int for the native entry, so even an
  /// undeclared value such as (AxisConfigurationIds)99 is sent as 99. The value travels as a double
  /// whatever the setting's own type.
  /// </summary>
  public Response ConfigSet(AxisConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum form without an asyncId, calling __SWIG_1 with the same int cast.
  /// </summary>
  public Response ConfigSet(AxisConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read by id; the result comes back in the Response rather than as a double.
  /// </summary>
  public Response ConfigGet(AxisConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(AxisConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw-id form: the byte goes to __SWIG_2 without passing through the enum, so ids missing from
  /// AxisConfigurationIds can be sent. ConfigSet(7, 1.0) binds here, because the int constant 7
  /// converts to byte but not to the enum.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte id without an asyncId. Ids above 255 cannot be expressed in this form, unlike the int the
  /// enum form passes.
  /// </summary>
  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id read with an asyncId. ConfigGet(7, 3) binds here, because 7 converts to byte and not
  /// to the enum.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id read without an asyncId, the last of the four ConfigGet entries.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.Axis_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
