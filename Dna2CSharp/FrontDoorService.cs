/// <summary>
/// Wraps a native front-door service object in a managed class derived from IService, and forwards
/// each call through Dna2PINVOKE together with the stored native handle. Most operations come as
/// overload sets that differ only in which trailing arguments are passed, and each overload maps to
/// its own numbered native entry point. Commands and setting accessors return a Response that
/// wraps, and takes ownership of, the pointer the native call returned; VerifyApiVersion returns a
/// bool instead. After every native call the pending-exception slot is checked, and any stored
/// exception is thrown before a result is returned. Disposal is serialized on the instance, deletes
/// the native object at most once and then hands over to the base class.
/// </summary>
public class FrontDoorService : IService {
  /// <summary>
  /// Native pointer to the object as this class sees it. Wrapping it in a HandleRef paired with
  /// this instance keeps the wrapper from being collected while a P/Invoke call that received the
  /// handle is still running. Dispose replaces it with a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this level of the wrapper must delete the native object. It is kept apart from the
  /// base class, which receives its own ownership flag in the constructor below. Dispose clears it
  /// before deleting, so delete_FrontDoorService runs at most once per instance.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Adopts an existing native pointer. The base class gets the pointer after
  /// FrontDoorService_SWIGSmartPtrUpcast has converted it to the base view, and it is always told
  /// it owns that value. cMemoryOwn only decides whether this level deletes the FrontDoorService
  /// object. The base constructor runs before this body, so the upcast and base setup happen first.
  /// </summary>
  internal FrontDoorService(global::System.IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.FrontDoorService_SWIGSmartPtrUpcast(cPtr), true) {
    // Stored only after the base is set up. A wrapper built with cMemoryOwn false never reaches
    // delete_FrontDoorService, although it still drops its handle on Dispose.
    swigCMemOwnDerived = cMemoryOwn;
    // Keeps the original pointer rather than the upcast one, so every method in this class hands
    // native code the pointer it was given for this type.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper back into the handle that native entry points expect, for code that passes a
  /// FrontDoorService into a native call.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(FrontDoorService obj) {
    // A null wrapper yields a HandleRef around IntPtr.Zero instead of throwing, so the native side
    // receives a zero pointer for a missing object.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases this level's native object first, then forwards to base.Dispose with the same flag
  /// whether or not anything was deleted here. A repeated call finds the handle already zero and
  /// only reaches the base call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking on the instance stops two threads from both seeing a non-zero handle and deleting
    // the same native object twice.
    lock(this) {
      // A zero handle means this level was already released or never held a pointer. In that case
      // only the base call below runs.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // A wrapper that does not own the object skips the delete, but still zeroes its handle
        // below.
        if (swigCMemOwnDerived) {
          // The flag is cleared before the native delete, so this branch can run at most once for
          // the object.
          swigCMemOwnDerived = false;
          // Frees the native FrontDoorService through the stored handle, while the lock is still
          // held.
          Dna2PINVOKE.delete_FrontDoorService(swigCPtr);
        }
        // Zeroing the handle marks this level as released. Any method called on the wrapper after
        // this passes a zero pointer to its native entry point.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs inside the lock on every call, including repeated ones, so the base class decides for
      // itself whether it still has anything to release.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates the native object with new_FrontDoorService from the device's native handle, taken
  /// through DeviceInfo.getCPtr, and the service id byte. It then chains to the internal
  /// constructor with ownership true, so Dispose on this wrapper deletes what was created here.
  /// </summary>
  public FrontDoorService(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_FrontDoorService(DeviceInfo.getCPtr(info), serviceId), true) {
    // This check runs only after the chained constructor has already wrapped the native result. An
    // error stored during native construction therefore comes out of this constructor as a thrown
    // exception.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native answer as a plain bool. Every other operation in the class returns a
  /// Response.
  /// </summary>
  public bool VerifyApiVersion() {
    // The result is held in a local so that the pending-exception check can run before anything is
    // returned.
    bool ret = Dna2PINVOKE.FrontDoorService_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Firmware version request. The asyncId overload forwards the caller's id unchanged to the
  /// _SWIG_0 entry point, and the returned native pointer is wrapped in a Response.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // Passing true makes the new Response responsible for the native result, so the caller owns
    // its lifetime from here on.
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    // Every method in the class uses this order: native call, pending-exception check, then
    // return. An error that native code stored during the call is thrown here, not reported inside
    // the Response.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same request without an asyncId goes to the _SWIG_1 entry point. What the omitted argument
  /// becomes is decided on the native side.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Entry-door state query. Like every two-overload command below, the asyncId form calls _SWIG_0
  /// and the parameterless form calls _SWIG_1, and each returns an owning Response.
  /// </summary>
  public Response GetEntryDoorState(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_GetEntryDoorState__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless form, for callers that have no id to attach.
  /// </summary>
  public Response GetEntryDoorState() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_GetEntryDoorState__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exit-door counterpart of GetEntryDoorState. It uses the exit-door native entry points and
  /// otherwise follows the same flow.
  /// </summary>
  public Response GetExitDoorState(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_GetExitDoorState__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetExitDoorState() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_GetExitDoorState__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the open command for the entry door. No door state is kept on the managed side, so
  /// repeated or interleaved calls all go straight to native code.
  /// </summary>
  public Response OpenEntryDoor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_OpenEntryDoor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OpenEntryDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_OpenEntryDoor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Close command for the entry door. Nothing in this class orders it against OpenEntryDoor; any
  /// sequencing is left to the caller and the native side.
  /// </summary>
  public Response CloseEntryDoor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_CloseEntryDoor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CloseEntryDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_CloseEntryDoor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Open command for the exit door, mirroring OpenEntryDoor with the exit-door entry points.
  /// </summary>
  public Response OpenExitDoor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_OpenExitDoor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OpenExitDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_OpenExitDoor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Close command for the exit door, mirroring CloseEntryDoor.
  /// </summary>
  public Response CloseExitDoor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_CloseExitDoor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CloseExitDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_CloseExitDoor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four RunEntryPidBasic overloads drop trailing arguments one at a time. (targetposition,
  /// speed, asyncId) goes to _SWIG_0, (targetposition, speed) to _SWIG_1, (targetposition) to
  /// _SWIG_2 and () to _SWIG_3. The floats pass through without any range check here.
  /// </summary>
  public Response RunEntryPidBasic(float targetposition, float speed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_RunEntryPidBasic__SWIG_0(swigCPtr, targetposition, speed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaves out asyncId only. A call such as RunEntryPidBasic(120, 50) converts both integer
  /// literals to float and lands here.
  /// </summary>
  public Response RunEntryPidBasic(float targetposition, float speed) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_RunEntryPidBasic__SWIG_1(swigCPtr, targetposition, speed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the target is given, and the speed argument is left to the native entry point.
  /// </summary>
  public Response RunEntryPidBasic(float targetposition) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_RunEntryPidBasic__SWIG_2(swigCPtr, targetposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes nothing but the handle.
  /// </summary>
  public Response RunEntryPidBasic() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_RunEntryPidBasic__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exit-door version of RunEntryPidBasic, with the same four-step overload ladder and the same
  /// argument order.
  /// </summary>
  public Response RunExitPidBasic(float targetposition, float speed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_RunExitPidBasic__SWIG_0(swigCPtr, targetposition, speed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RunExitPidBasic(float targetposition, float speed) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_RunExitPidBasic__SWIG_1(swigCPtr, targetposition, speed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RunExitPidBasic(float targetposition) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_RunExitPidBasic__SWIG_2(swigCPtr, targetposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RunExitPidBasic() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_RunExitPidBasic__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stop command for the entry door. The asyncId overload forwards the caller's id.
  /// </summary>
  public Response StopEntryDoor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_StopEntryDoor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopEntryDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_StopEntryDoor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stop command for the exit door, paired with the parameterless form below.
  /// </summary>
  public Response StopExitDoor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_StopExitDoor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopExitDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_StopExitDoor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The state byte is passed through without validation. SetDoorLock(1, 7) binds state 1 and
  /// asyncId 7, while SetDoorLock(1) uses _SWIG_1.
  /// </summary>
  public Response SetDoorLock(byte state, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetDoorLock__SWIG_0(swigCPtr, state, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDoorLock(byte state) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetDoorLock__SWIG_1(swigCPtr, state), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No state at all: _SWIG_2 receives only the handle.
  /// </summary>
  public Response SetDoorLock() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetDoorLock__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The display mode byte goes to native code unchanged. The three overloads first drop asyncId
  /// and then the mode itself.
  /// </summary>
  public Response FrontLedSetDisp(byte displaymode, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontLedSetDisp__SWIG_0(swigCPtr, displaymode, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontLedSetDisp(byte displaymode) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontLedSetDisp__SWIG_1(swigCPtr, displaymode), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontLedSetDisp() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontLedSetDisp__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Entry-door encoder query. Any reading arrives inside the returned Response, not as a separate
  /// return value of this method.
  /// </summary>
  public Response GetEntryDoorEncoder(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_GetEntryDoorEncoder__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetEntryDoorEncoder() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_GetEntryDoorEncoder__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exit-door encoder query, with the same two overloads as the entry door.
  /// </summary>
  public Response GetExitDoorEncoder(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_GetExitDoorEncoder__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetExitDoorEncoder() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_GetExitDoorEncoder__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Encoder reset for the entry door. No managed copy of an encoder value exists, so nothing here
  /// needs clearing.
  /// </summary>
  public Response ResetEntryDoorEncoder(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ResetEntryDoorEncoder__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ResetEntryDoorEncoder() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ResetEntryDoorEncoder__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Encoder reset for the exit door.
  /// </summary>
  public Response ResetExitDoorEncoder(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ResetExitDoorEncoder__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ResetExitDoorEncoder() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ResetExitDoorEncoder__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a target and a time as floats, with the same drop-from-the-end overloads as
  /// RunEntryPidBasic. The second float is named time here and speed there, and it goes to a
  /// different native entry point, so the two methods are not interchangeable.
  /// </summary>
  public Response MoveEntryDoor(float targetposition, float time, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_MoveEntryDoor__SWIG_0(swigCPtr, targetposition, time, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveEntryDoor(float targetposition, float time) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_MoveEntryDoor__SWIG_1(swigCPtr, targetposition, time), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveEntryDoor(float targetposition) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_MoveEntryDoor__SWIG_2(swigCPtr, targetposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveEntryDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_MoveEntryDoor__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exit-door version of MoveEntryDoor, with the same argument order and overload ladder.
  /// </summary>
  public Response MoveExitDoor(float targetposition, float time, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_MoveExitDoor__SWIG_0(swigCPtr, targetposition, time, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveExitDoor(float targetposition, float time) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_MoveExitDoor__SWIG_1(swigCPtr, targetposition, time), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveExitDoor(float targetposition) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_MoveExitDoor__SWIG_2(swigCPtr, targetposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveExitDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_MoveExitDoor__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts an RFID scan. No managed flag records that a scan is running, so StartRfidScan and
  /// StopRfidScan can be called in any order from this side.
  /// </summary>
  public Response StartRfidScan(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_StartRfidScan__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartRfidScan() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_StartRfidScan__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stops the RFID scan through the native side.
  /// </summary>
  public Response StopRfidScan(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_StopRfidScan__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopRfidScan() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_StopRfidScan__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Duty cycle and direction are both bytes. With literals, SetEntryDoorDutyCycle(40, 1) gives
  /// dutycycle 40 and isdirectionclose 1, and a third argument becomes asyncId. No range check is
  /// made here, so any value from 0 to 255 reaches native code.
  /// </summary>
  public Response SetEntryDoorDutyCycle(byte dutycycle, byte isdirectionclose, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetEntryDoorDutyCycle__SWIG_0(swigCPtr, dutycycle, isdirectionclose, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEntryDoorDutyCycle(byte dutycycle, byte isdirectionclose) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetEntryDoorDutyCycle__SWIG_1(swigCPtr, dutycycle, isdirectionclose), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEntryDoorDutyCycle(byte dutycycle) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetEntryDoorDutyCycle__SWIG_2(swigCPtr, dutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEntryDoorDutyCycle() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetEntryDoorDutyCycle__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exit-door duty-cycle command, with the same argument order and four overloads.
  /// </summary>
  public Response SetExitDoorDutyCycle(byte dutycycle, byte isdirectionclose, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetExitDoorDutyCycle__SWIG_0(swigCPtr, dutycycle, isdirectionclose, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetExitDoorDutyCycle(byte dutycycle, byte isdirectionclose) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetExitDoorDutyCycle__SWIG_1(swigCPtr, dutycycle, isdirectionclose), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetExitDoorDutyCycle(byte dutycycle) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetExitDoorDutyCycle__SWIG_2(swigCPtr, dutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetExitDoorDutyCycle() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SetExitDoorDutyCycle__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Homing command for the entry door.
  /// </summary>
  public Response HomeEntryDoor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_HomeEntryDoor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HomeEntryDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_HomeEntryDoor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Homing command for the exit door.
  /// </summary>
  public Response HomeExitDoor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_HomeExitDoor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HomeExitDoor() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_HomeExitDoor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the API version wrapped in a Response, whereas VerifyApiVersion reduces the check to a
  /// bool.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Save command. It carries no setting values itself, only the handle and an optional asyncId.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each setting from here on has four overloads: (value, asyncId) to _SWIG_0, (value) to _SWIG_1,
  /// (asyncId) to _SWIG_2 and () to _SWIG_3. C# picks the overload by its usual rules:
  /// EntryDoorPidKp(5) binds to the ulong asyncId form, because a non-negative int constant
  /// converts to ulong and ulong is preferred over float. Pass 5f to send the value 5.
  /// </summary>
  public Response EntryDoorPidKp(float entrydoorpidkp, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKp__SWIG_0(swigCPtr, entrydoorpidkp, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form. An int variable argument picks this one, since a non-constant int converts
  /// implicitly to float but not to ulong.
  /// </summary>
  public Response EntryDoorPidKp(float entrydoorpidkp) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKp__SWIG_1(swigCPtr, entrydoorpidkp), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes asyncId and no value. It is reached by ulong arguments and by non-negative integer
  /// constants.
  /// </summary>
  public Response EntryDoorPidKp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKp__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle only.
  /// </summary>
  public Response EntryDoorPidKp() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKp__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four overloads and the same literal-binding rule as EntryDoorPidKp, applied to the
  /// EntryDoorPidKi setting.
  /// </summary>
  public Response EntryDoorPidKi(float entrydoorpidki, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKi__SWIG_0(swigCPtr, entrydoorpidki, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorPidKi(float entrydoorpidki) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKi__SWIG_1(swigCPtr, entrydoorpidki), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorPidKi(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKi__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorPidKi() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKi__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same overload set for EntryDoorPidKd. As above, pass a float literal such as 0.5f or 2f,
  /// because a bare integer constant selects the asyncId form.
  /// </summary>
  public Response EntryDoorPidKd(float entrydoorpidkd, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKd__SWIG_0(swigCPtr, entrydoorpidkd, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorPidKd(float entrydoorpidkd) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKd__SWIG_1(swigCPtr, entrydoorpidkd), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorPidKd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKd__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorPidKd() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorPidKd__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-valued setting. EntryDoorIsMotorReversed(1) binds to the byte overload because byte
  /// converts implicitly to ulong. EntryDoorIsMotorReversed(256) is outside the byte range and
  /// binds to the asyncId overload instead.
  /// </summary>
  public Response EntryDoorIsMotorReversed(byte entrydoorismotorreversed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorIsMotorReversed__SWIG_0(swigCPtr, entrydoorismotorreversed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorIsMotorReversed(byte entrydoorismotorreversed) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorIsMotorReversed__SWIG_1(swigCPtr, entrydoorismotorreversed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by ulong values and by integer constants outside 0 to 255.
  /// </summary>
  public Response EntryDoorIsMotorReversed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorIsMotorReversed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorIsMotorReversed() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorIsMotorReversed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte setting with the same binding rules as EntryDoorIsMotorReversed; the byte passes through
  /// unchanged.
  /// </summary>
  public Response EntryDoorIsEncoderReversed(byte entrydoorisencoderreversed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorIsEncoderReversed__SWIG_0(swigCPtr, entrydoorisencoderreversed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorIsEncoderReversed(byte entrydoorisencoderreversed) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorIsEncoderReversed__SWIG_1(swigCPtr, entrydoorisencoderreversed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorIsEncoderReversed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorIsEncoderReversed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorIsEncoderReversed() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorIsEncoderReversed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting for the entry door's open position, with the four-overload pattern and the
  /// integer-literal rule described at EntryDoorPidKp.
  /// </summary>
  public Response EntryDoorOpenPosition(float entrydooropenposition, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorOpenPosition__SWIG_0(swigCPtr, entrydooropenposition, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorOpenPosition(float entrydooropenposition) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorOpenPosition__SWIG_1(swigCPtr, entrydooropenposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorOpenPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorOpenPosition__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorOpenPosition() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorOpenPosition__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting for the entry door's closed position. No ordering against the open position is
  /// checked here.
  /// </summary>
  public Response EntryDoorClosedPosition(float entrydoorclosedposition, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorClosedPosition__SWIG_0(swigCPtr, entrydoorclosedposition, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorClosedPosition(float entrydoorclosedposition) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorClosedPosition__SWIG_1(swigCPtr, entrydoorclosedposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorClosedPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorClosedPosition__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EntryDoorClosedPosition() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_EntryDoorClosedPosition__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exit-door counterpart of EntryDoorPidKp. ExitDoorPidKp(5) binds to the asyncId form, and
  /// ExitDoorPidKp(5f) sends the value.
  /// </summary>
  public Response ExitDoorPidKp(float exitdoorpidkp, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKp__SWIG_0(swigCPtr, exitdoorpidkp, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorPidKp(float exitdoorpidkp) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKp__SWIG_1(swigCPtr, exitdoorpidkp), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorPidKp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKp__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorPidKp() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKp__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exit-door counterpart of EntryDoorPidKi, with the same overloads.
  /// </summary>
  public Response ExitDoorPidKi(float exitdoorpidki, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKi__SWIG_0(swigCPtr, exitdoorpidki, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorPidKi(float exitdoorpidki) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKi__SWIG_1(swigCPtr, exitdoorpidki), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorPidKi(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKi__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorPidKi() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKi__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exit-door counterpart of EntryDoorPidKd, with the same overloads.
  /// </summary>
  public Response ExitDoorPidKd(float exitdoorpidkd, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKd__SWIG_0(swigCPtr, exitdoorpidkd, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorPidKd(float exitdoorpidkd) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKd__SWIG_1(swigCPtr, exitdoorpidkd), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorPidKd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKd__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorPidKd() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorPidKd__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte setting. Constants 0 to 255 bind to the value forms, and larger constants bind to the
  /// asyncId form.
  /// </summary>
  public Response ExitDoorIsMotorReversed(byte exitdoorismotorreversed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorIsMotorReversed__SWIG_0(swigCPtr, exitdoorismotorreversed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorIsMotorReversed(byte exitdoorismotorreversed) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorIsMotorReversed__SWIG_1(swigCPtr, exitdoorismotorreversed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorIsMotorReversed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorIsMotorReversed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorIsMotorReversed() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorIsMotorReversed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exit-door counterpart of EntryDoorIsEncoderReversed, with the same byte binding.
  /// </summary>
  public Response ExitDoorIsEncoderReversed(byte exitdoorisencoderreversed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorIsEncoderReversed__SWIG_0(swigCPtr, exitdoorisencoderreversed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorIsEncoderReversed(byte exitdoorisencoderreversed) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorIsEncoderReversed__SWIG_1(swigCPtr, exitdoorisencoderreversed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorIsEncoderReversed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorIsEncoderReversed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorIsEncoderReversed() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorIsEncoderReversed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting for the exit door's open position.
  /// </summary>
  public Response ExitDoorOpenPosition(float exitdooropenposition, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorOpenPosition__SWIG_0(swigCPtr, exitdooropenposition, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorOpenPosition(float exitdooropenposition) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorOpenPosition__SWIG_1(swigCPtr, exitdooropenposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorOpenPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorOpenPosition__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorOpenPosition() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorOpenPosition__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting for the exit door's closed position.
  /// </summary>
  public Response ExitDoorClosedPosition(float exitdoorclosedposition, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorClosedPosition__SWIG_0(swigCPtr, exitdoorclosedposition, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorClosedPosition(float exitdoorclosedposition) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorClosedPosition__SWIG_1(swigCPtr, exitdoorclosedposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorClosedPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorClosedPosition__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExitDoorClosedPosition() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ExitDoorClosedPosition__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting shared by the front-door motor, not split by door. The value passes through
  /// without conversion or range check.
  /// </summary>
  public Response FrontDoorMotorCountsPerRev(float frontdoormotorcountsperrev, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorCountsPerRev__SWIG_0(swigCPtr, frontdoormotorcountsperrev, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorCountsPerRev(float frontdoormotorcountsperrev) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorCountsPerRev__SWIG_1(swigCPtr, frontdoormotorcountsperrev), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorCountsPerRev(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorCountsPerRev__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorCountsPerRev() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorCountsPerRev__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting; a bare integer constant argument selects the asyncId overload instead of this
  /// one.
  /// </summary>
  public Response FrontDoorMotorGearRatio(float frontdoormotorgearratio, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorGearRatio__SWIG_0(swigCPtr, frontdoormotorgearratio, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorGearRatio(float frontdoormotorgearratio) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorGearRatio__SWIG_1(swigCPtr, frontdoormotorgearratio), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorGearRatio(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorGearRatio__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorGearRatio() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorGearRatio__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting, passed through unchanged.
  /// </summary>
  public Response FrontDoorMotorPulleyPitch(float frontdoormotorpulleypitch, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPulleyPitch__SWIG_0(swigCPtr, frontdoormotorpulleypitch, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorPulleyPitch(float frontdoormotorpulleypitch) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPulleyPitch__SWIG_1(swigCPtr, frontdoormotorpulleypitch), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorPulleyPitch(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPulleyPitch__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorPulleyPitch() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPulleyPitch__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared as float, so a fractional value such as 20.5f reaches native code as it is; nothing
  /// here rounds it.
  /// </summary>
  public Response FrontDoorMotorPulleyTeeth(float frontdoormotorpulleyteeth, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPulleyTeeth__SWIG_0(swigCPtr, frontdoormotorpulleyteeth, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorPulleyTeeth(float frontdoormotorpulleyteeth) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPulleyTeeth__SWIG_1(swigCPtr, frontdoormotorpulleyteeth), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorPulleyTeeth(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPulleyTeeth__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorPulleyTeeth() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPulleyTeeth__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ushort setting. FrontDoorMotorTrajectoryDelayMilliSeconds(500) binds here, because ushort
  /// converts implicitly to ulong. A constant of 70000 is outside 0 to 65535 and binds to the
  /// asyncId overload instead.
  /// </summary>
  public Response FrontDoorMotorTrajectoryDelayMilliSeconds(ushort frontdoormotortrajectorydelaymilliseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTrajectoryDelayMilliSeconds__SWIG_0(swigCPtr, frontdoormotortrajectorydelaymilliseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorTrajectoryDelayMilliSeconds(ushort frontdoormotortrajectorydelaymilliseconds) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTrajectoryDelayMilliSeconds__SWIG_1(swigCPtr, frontdoormotortrajectorydelaymilliseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by ulong arguments and by integer constants above 65535.
  /// </summary>
  public Response FrontDoorMotorTrajectoryDelayMilliSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTrajectoryDelayMilliSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorTrajectoryDelayMilliSeconds() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTrajectoryDelayMilliSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte setting. A constant of 300 is outside the byte range and selects the asyncId overload
  /// rather than this one.
  /// </summary>
  public Response FrontDoorMotorPidDelayMilliseconds(byte frontdoormotorpiddelaymilliseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPidDelayMilliseconds__SWIG_0(swigCPtr, frontdoormotorpiddelaymilliseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorPidDelayMilliseconds(byte frontdoormotorpiddelaymilliseconds) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPidDelayMilliseconds__SWIG_1(swigCPtr, frontdoormotorpiddelaymilliseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorPidDelayMilliseconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPidDelayMilliseconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorPidDelayMilliseconds() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorPidDelayMilliseconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte setting with the same binding rules, so any value from 0 to 255 passes through unchecked.
  /// </summary>
  public Response FrontDoorMotorMinimumDutyCycle(byte frontdoormotorminimumdutycycle, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorMinimumDutyCycle__SWIG_0(swigCPtr, frontdoormotorminimumdutycycle, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorMinimumDutyCycle(byte frontdoormotorminimumdutycycle) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorMinimumDutyCycle__SWIG_1(swigCPtr, frontdoormotorminimumdutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorMinimumDutyCycle(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorMinimumDutyCycle__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorMinimumDutyCycle() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorMinimumDutyCycle__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting, with the four-overload pattern and the integer-literal rule.
  /// </summary>
  public Response FrontDoorMotorHomingIntoFlagTargetMilliMeters(float frontdoormotorhomingintoflagtargetmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingIntoFlagTargetMilliMeters__SWIG_0(swigCPtr, frontdoormotorhomingintoflagtargetmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingIntoFlagTargetMilliMeters(float frontdoormotorhomingintoflagtargetmillimeters) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingIntoFlagTargetMilliMeters__SWIG_1(swigCPtr, frontdoormotorhomingintoflagtargetmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingIntoFlagTargetMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingIntoFlagTargetMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingIntoFlagTargetMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingIntoFlagTargetMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting, separate from the out-of-flag speed below.
  /// </summary>
  public Response FrontDoorMotorHomingIntoFlagSpeedMilliMetersPerSecond(float frontdoormotorhomingintoflagspeedmillimeterspersecond, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingIntoFlagSpeedMilliMetersPerSecond__SWIG_0(swigCPtr, frontdoormotorhomingintoflagspeedmillimeterspersecond, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingIntoFlagSpeedMilliMetersPerSecond(float frontdoormotorhomingintoflagspeedmillimeterspersecond) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingIntoFlagSpeedMilliMetersPerSecond__SWIG_1(swigCPtr, frontdoormotorhomingintoflagspeedmillimeterspersecond), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingIntoFlagSpeedMilliMetersPerSecond(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingIntoFlagSpeedMilliMetersPerSecond__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingIntoFlagSpeedMilliMetersPerSecond() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingIntoFlagSpeedMilliMetersPerSecond__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ushort setting. Constants up to 65535 bind to the value forms, and larger ones bind to the
  /// asyncId form.
  /// </summary>
  public Response FrontDoorMotorHomingTimeoutSeconds(ushort frontdoormotorhomingtimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingTimeoutSeconds__SWIG_0(swigCPtr, frontdoormotorhomingtimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingTimeoutSeconds(ushort frontdoormotorhomingtimeoutseconds) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingTimeoutSeconds__SWIG_1(swigCPtr, frontdoormotorhomingtimeoutseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting, separate from the into-flag target above.
  /// </summary>
  public Response FrontDoorMotorHomingOutOfFlagTargetMilliMeters(float frontdoormotorhomingoutofflagtargetmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingOutOfFlagTargetMilliMeters__SWIG_0(swigCPtr, frontdoormotorhomingoutofflagtargetmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingOutOfFlagTargetMilliMeters(float frontdoormotorhomingoutofflagtargetmillimeters) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingOutOfFlagTargetMilliMeters__SWIG_1(swigCPtr, frontdoormotorhomingoutofflagtargetmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingOutOfFlagTargetMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingOutOfFlagTargetMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingOutOfFlagTargetMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingOutOfFlagTargetMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting, separate from the into-flag speed above.
  /// </summary>
  public Response FrontDoorMotorHomingOutOfFlagSpeedMilliMetersPerSecond(float frontdoormotorhomingoutofflagspeedmillimeterspersecond, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingOutOfFlagSpeedMilliMetersPerSecond__SWIG_0(swigCPtr, frontdoormotorhomingoutofflagspeedmillimeterspersecond, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingOutOfFlagSpeedMilliMetersPerSecond(float frontdoormotorhomingoutofflagspeedmillimeterspersecond) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingOutOfFlagSpeedMilliMetersPerSecond__SWIG_1(swigCPtr, frontdoormotorhomingoutofflagspeedmillimeterspersecond), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingOutOfFlagSpeedMilliMetersPerSecond(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingOutOfFlagSpeedMilliMetersPerSecond__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorHomingOutOfFlagSpeedMilliMetersPerSecond() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorHomingOutOfFlagSpeedMilliMetersPerSecond__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting, passed through without any check.
  /// </summary>
  public Response FrontDoorMotorStepLossToleranceMilliMeters(float frontdoormotorsteplosstolerancemillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorStepLossToleranceMilliMeters__SWIG_0(swigCPtr, frontdoormotorsteplosstolerancemillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorStepLossToleranceMilliMeters(float frontdoormotorsteplosstolerancemillimeters) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorStepLossToleranceMilliMeters__SWIG_1(swigCPtr, frontdoormotorsteplosstolerancemillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorStepLossToleranceMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorStepLossToleranceMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorStepLossToleranceMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorStepLossToleranceMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float setting. It is separate from the speed arguments of RunEntryPidBasic and
  /// RunExitPidBasic, which are passed per call.
  /// </summary>
  public Response FrontDoorMotorMotionSpeedMilliMetersPerSecond(float frontdoormotormotionspeedmillimeterspersecond, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorMotionSpeedMilliMetersPerSecond__SWIG_0(swigCPtr, frontdoormotormotionspeedmillimeterspersecond, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorMotionSpeedMilliMetersPerSecond(float frontdoormotormotionspeedmillimeterspersecond) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorMotionSpeedMilliMetersPerSecond__SWIG_1(swigCPtr, frontdoormotormotionspeedmillimeterspersecond), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorMotionSpeedMilliMetersPerSecond(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorMotionSpeedMilliMetersPerSecond__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorMotionSpeedMilliMetersPerSecond() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorMotionSpeedMilliMetersPerSecond__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte setting. Values above 100 are not rejected here, so the full 0 to 255 byte range reaches
  /// native code.
  /// </summary>
  public Response FrontDoorMotorTransitionPercentAccel(byte frontdoormotortransitionpercentaccel, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTransitionPercentAccel__SWIG_0(swigCPtr, frontdoormotortransitionpercentaccel, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorTransitionPercentAccel(byte frontdoormotortransitionpercentaccel) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTransitionPercentAccel__SWIG_1(swigCPtr, frontdoormotortransitionpercentaccel), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorTransitionPercentAccel(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTransitionPercentAccel__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorTransitionPercentAccel() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTransitionPercentAccel__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte setting, paired with FrontDoorMotorTransitionPercentAccel and just as unchecked.
  /// </summary>
  public Response FrontDoorMotorTransitionPercentDecel(byte frontdoormotortransitionpercentdecel, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTransitionPercentDecel__SWIG_0(swigCPtr, frontdoormotortransitionpercentdecel, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorTransitionPercentDecel(byte frontdoormotortransitionpercentdecel) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTransitionPercentDecel__SWIG_1(swigCPtr, frontdoormotortransitionpercentdecel), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorTransitionPercentDecel(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTransitionPercentDecel__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FrontDoorMotorTransitionPercentDecel() {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_FrontDoorMotorTransitionPercentDecel__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic setter that takes the setting as an enum. The value is a double, so any of the typed
  /// settings above can be written through one call.
  /// </summary>
  public Response ConfigSet(FrontDoorServiceConfigurationIds property, double value, ulong asyncId) {
    // The enum is cast to int before crossing, so any int stored in the enum, named or not, is
    // passed through unchanged.
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same setter without asyncId goes to _SWIG_1.
  /// </summary>
  public Response ConfigSet(FrontDoorServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic getter taking the enum setting id. It passes no value, and the result arrives in the
  /// Response.
  /// </summary>
  public Response ConfigGet(FrontDoorServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Getter without asyncId.
  /// </summary>
  public Response ConfigGet(FrontDoorServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-keyed setter. The enum overloads send an int to _SWIG_0 and _SWIG_1, while these send a
  /// byte to _SWIG_2 and _SWIG_3. ConfigSet(3, 1.5) binds here, because only the literal 0 converts
  /// implicitly to an enum.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    // The byte id is passed as it is, with no check that it names a known setting.
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-keyed setter without asyncId.
  /// </summary>
  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-keyed getter; the id goes to native code unchanged.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-keyed getter without asyncId. Its result still arrives in an owning Response, like every
  /// other call in the class.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.FrontDoorService_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
