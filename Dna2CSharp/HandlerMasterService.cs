/*
 * Wraps a native handler-master service object so that C# callers can drive it through the
 * Dna2PINVOKE entry points. Each public method passes this object's native handle and its own
 * arguments to one matching native function. It wraps any returned native pointer in a Response
 * and then rethrows any exception the native side queued during the call. Lifetime state is held
 * in two fields: the handle to this type's native object and a flag saying whether this wrapper
 * must delete it, while the base IService receives its own upcast pointer. Dispose sets the handle
 * to zero, so any method called after disposal passes a zero handle to native code.
 */
using System;
using System.Runtime.InteropServices;

public partial class HandlerMasterService : IService {
  /// <summary>
  /// Handle to the native object as this derived type. Its wrapper reference is this instance, so
  /// the wrapper stays reachable while native code uses the pointer. Every forwarding method passes
  /// it unchanged.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object in Dispose. It is kept apart from
  /// the base, which is always constructed with true for its upcast pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Receives a raw pointer from native code. The base gets the pointer converted by
  /// HandlerMasterService_SWIGSmartPtrUpcast together with a fixed true, while this class records
  /// cMemoryOwn for its own pointer, so base and derived ownership can differ.
  /// </summary>
  internal HandlerMasterService(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.HandlerMasterService_SWIGSmartPtrUpcast(cPtr), true) {
    // The body runs after the base constructor, so the base is already set up with the upcast
    // pointer before these two fields are assigned.
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static accessor used when this object must be handed to native code. A null reference yields a
  /// handle around IntPtr.Zero instead of throwing. The new modifier hides the base getCPtr, so
  /// code holding the derived type gets the derived pointer rather than the upcast one.
  /// </summary>
  internal new static HandleRef getCPtr(HandlerMasterService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object at most once. The whole body holds a lock on this instance, so two
  /// threads calling Dispose at the same time cannot both reach the delete call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed, so the delete and reset steps are
      // skipped on repeated calls.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Deletion happens only when this wrapper owns the pointer. A wrapper built with
        // cMemoryOwn false just drops the handle and leaves the native object alive.
        if (swigCMemOwnDerived) {
          // The flag is cleared before delete_HandlerMasterService is called, so the owned native
          // object cannot be deleted a second time through this wrapper.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_HandlerMasterService(swigCPtr);
        }
        // The handle is set to zero whether or not this wrapper owned the object, so a later
        // Dispose skips this whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every Dispose, including repeated calls where the handle was already zero. It is
      // still inside the lock, so the base's own cleanup is serialized with this class's cleanup.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native service from the handle of info and the given id, then chains to the
  /// internal constructor with true, so this wrapper owns the result and deletes it on Dispose.
  /// serviceId is a byte, so only values from 0 to 255 can be passed.
  /// </summary>
  public HandlerMasterService(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_HandlerMasterService(DeviceInfo.getCPtr(info), serviceId), true) {
    // Any exception queued by native code during construction is rethrown here. By then the
    // wrapper has already stored whatever pointer came back.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool directly instead of a Response. The value is read before the
  /// pending-exception check, so a queued error is thrown in place of the result.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.HandlerMasterService_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every Response-returning method follows the same three steps: call native code with the
  /// handle, wrap the returned pointer with the flag true (the value this class's own constructor
  /// treats as ownership), then throw if an error was queued. The Response is built before that
  /// check. The asyncId overloads pass the caller's 64-bit id through unchanged.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overloads without asyncId call a separate native entry point (the _1 variant here) instead of
  /// passing a C# default. The id used in that case is therefore decided by native code, not here.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both positions are bytes, from 0 to 255. Nothing on this side checks them or compares them
  /// with each other, so any check is left to native code.
  /// </summary>
  public Response MovePlate(byte fromposition, byte toposition, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MovePlate__SWIG_0(swigCPtr, fromposition, toposition, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaving out the id selects the second native variant. The two positions are still sent exactly
  /// as given.
  /// </summary>
  public Response MovePlate(byte fromposition, byte toposition) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MovePlate__SWIG_1(swigCPtr, fromposition, toposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passing only the source position selects the third native variant. The destination and the id
  /// are then supplied by native code.
  /// </summary>
  public Response MovePlate(byte fromposition) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MovePlate__SWIG_2(swigCPtr, fromposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With no arguments, native code supplies both positions and the id.
  /// </summary>
  public Response MovePlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MovePlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends a single byte position. The overloads drop trailing arguments in the same way as
  /// MovePlate, each one going to its own native variant.
  /// </summary>
  public Response GoTo(byte position, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_GoTo__SWIG_0(swigCPtr, position, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GoTo(byte position) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_GoTo__SWIG_1(swigCPtr, position), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GoTo() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_GoTo__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Initialize sends no data of its own, only the optional id.
  /// </summary>
  public Response Initialize(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Initialize__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Initialize() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Initialize__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Distances are floats and are passed through unchanged. Neither sign nor size is checked here,
  /// so MoveUp(2.5f) and MoveUp(-2.5f) both reach native code exactly as written.
  /// </summary>
  public Response MoveUp(float distance, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveUp__SWIG_0(swigCPtr, distance, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An integer argument such as MoveUp(10) binds here, because the move methods have no
  /// single-ulong overload, and the literal converts to 10f.
  /// </summary>
  public Response MoveUp(float distance) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveUp__SWIG_1(swigCPtr, distance), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The zero-argument move forms send no distance at all. The amount moved is decided by the
  /// native variant.
  /// </summary>
  public Response MoveUp() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveUp__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveDown(float distance, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveDown__SWIG_0(swigCPtr, distance, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveDown(float distance) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveDown__SWIG_1(swigCPtr, distance), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveDown() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveDown__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveLeft(float distance, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveLeft__SWIG_0(swigCPtr, distance, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveLeft(float distance) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveLeft__SWIG_1(swigCPtr, distance), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveLeft() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveLeft__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveRight(float distance, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveRight__SWIG_0(swigCPtr, distance, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveRight(float distance) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveRight__SWIG_1(swigCPtr, distance), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveRight() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveRight__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forward and backward follow the same pattern: a float distance, an optional id, and a
  /// zero-argument form.
  /// </summary>
  public Response MoveForward(float distance, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveForward__SWIG_0(swigCPtr, distance, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveForward(float distance) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveForward__SWIG_1(swigCPtr, distance), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveForward() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveForward__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveBackward(float distance, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveBackward__SWIG_0(swigCPtr, distance, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveBackward(float distance) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveBackward__SWIG_1(swigCPtr, distance), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveBackward() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveBackward__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ejector moves mirror the axis moves, with a float distance, an optional id and a zero-argument
  /// form, but they call their own native functions.
  /// </summary>
  public Response MoveEjectorUp(float distance, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveEjectorUp__SWIG_0(swigCPtr, distance, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveEjectorUp(float distance) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveEjectorUp__SWIG_1(swigCPtr, distance), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveEjectorUp() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveEjectorUp__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveEjectorDown(float distance, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveEjectorDown__SWIG_0(swigCPtr, distance, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveEjectorDown(float distance) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveEjectorDown__SWIG_1(swigCPtr, distance), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveEjectorDown() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_MoveEjectorDown__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Extend, Retract, Load and Unload send no data apart from the optional id.
  /// </summary>
  public Response Extend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Extend__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Extend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Extend__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Retract(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Retract__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Retract() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Retract__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Load(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Load__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Load() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Load__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Unload(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Unload__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Unload() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_Unload__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The position number is a byte and is sent as given. What gets stored under it is decided by
  /// native code.
  /// </summary>
  public Response SavePositionAs(byte position, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_SavePositionAs__SWIG_0(swigCPtr, position, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SavePositionAs(byte position) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_SavePositionAs__SWIG_1(swigCPtr, position), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With no position, the third native variant chooses the slot.
  /// </summary>
  public Response SavePositionAs() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_SavePositionAs__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SaveEjectorPosition takes no position number, only the optional id.
  /// </summary>
  public Response SaveEjectorPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_SaveEjectorPosition__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveEjectorPosition() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_SaveEjectorPosition__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, this returns a Response and accepts an id, and it calls a different
  /// native entry point.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SaveConfig sends only the optional id. Setting methods below send values one at a time, and
  /// this call is separate from them.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setting methods come in four overloads: value and id, value only, id only, and none. The forms
  /// without a value call entry points that receive no value at all.
  /// </summary>
  public Response DC_TimeoutDCMotionSeconds(byte dc_timeoutdcmotionseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_TimeoutDCMotionSeconds__SWIG_0(swigCPtr, dc_timeoutdcmotionseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Literal arguments bind by C# overload rules. DC_TimeoutDCMotionSeconds(5) binds to this byte
  /// form, because 5 fits in a byte and byte converts implicitly to ulong.
  /// DC_TimeoutDCMotionSeconds(300) does not fit in a byte, so it binds to the asyncId form
  /// instead.
  /// </summary>
  public Response DC_TimeoutDCMotionSeconds(byte dc_timeoutdcmotionseconds) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_TimeoutDCMotionSeconds__SWIG_1(swigCPtr, dc_timeoutdcmotionseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong variable selects this form. An int variable matches neither one-argument form without
  /// a cast.
  /// </summary>
  public Response DC_TimeoutDCMotionSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_TimeoutDCMotionSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No value and no id are sent. Native code alone decides what this call does.
  /// </summary>
  public Response DC_TimeoutDCMotionSeconds() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_TimeoutDCMotionSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The float-valued settings take the same four overload shapes as the byte-valued ones, but with
  /// a float value.
  /// </summary>
  public Response AXIS_X_MilliMetersPerStep(float axis_x_millimetersperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MilliMetersPerStep__SWIG_0(swigCPtr, axis_x_millimetersperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Write the argument as a float literal, for example AXIS_X_MilliMetersPerStep(0.0125f), to
  /// reach this overload.
  /// </summary>
  public Response AXIS_X_MilliMetersPerStep(float axis_x_millimetersperstep) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MilliMetersPerStep__SWIG_1(swigCPtr, axis_x_millimetersperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For float settings an integer literal binds here, not to the float form.
  /// AXIS_X_MilliMetersPerStep(10) picks this overload because ulong converts implicitly to float
  /// and not the other way round, so 10 is sent as an id. Write 10f to send the value 10.
  /// </summary>
  public Response AXIS_X_MilliMetersPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MilliMetersPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MilliMetersPerStep() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MilliMetersPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each limit is sent on its own. This class does not compare the maximum with the minimum
  /// setting.
  /// </summary>
  public Response AXIS_X_MaxPositionMilliMeters(float axis_x_maxpositionmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MaxPositionMilliMeters__SWIG_0(swigCPtr, axis_x_maxpositionmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MaxPositionMilliMeters(float axis_x_maxpositionmillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MaxPositionMilliMeters__SWIG_1(swigCPtr, axis_x_maxpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MaxPositionMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MaxPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MaxPositionMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MaxPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The minimum is sent independently of the maximum, with the same literal rule as the other
  /// float settings: pass 0f, not 0, to set it to zero.
  /// </summary>
  public Response AXIS_X_MinPositionMilliMeters(float axis_x_minpositionmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MinPositionMilliMeters__SWIG_0(swigCPtr, axis_x_minpositionmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MinPositionMilliMeters(float axis_x_minpositionmillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MinPositionMilliMeters__SWIG_1(swigCPtr, axis_x_minpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MinPositionMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MinPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MinPositionMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MinPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The speed is a float passed unchanged. An integer literal here also binds to the asyncId form
  /// rather than to this one.
  /// </summary>
  public Response AXIS_X_HomeSpeedMillimetersPerSecond(float axis_x_homespeedmillimeterspersecond, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_HomeSpeedMillimetersPerSecond__SWIG_0(swigCPtr, axis_x_homespeedmillimeterspersecond, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_HomeSpeedMillimetersPerSecond(float axis_x_homespeedmillimeterspersecond) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_HomeSpeedMillimetersPerSecond__SWIG_1(swigCPtr, axis_x_homespeedmillimeterspersecond), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_HomeSpeedMillimetersPerSecond(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_HomeSpeedMillimetersPerSecond__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_HomeSpeedMillimetersPerSecond() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_HomeSpeedMillimetersPerSecond__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Micro steps are a byte, so 0 to 255. AXIS_X_MicroStepsPerStep(16) binds to this form because
  /// the literal fits in a byte.
  /// </summary>
  public Response AXIS_X_MicroStepsPerStep(byte axis_x_microstepsperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MicroStepsPerStep__SWIG_0(swigCPtr, axis_x_microstepsperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MicroStepsPerStep(byte axis_x_microstepsperstep) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MicroStepsPerStep__SWIG_1(swigCPtr, axis_x_microstepsperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MicroStepsPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MicroStepsPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_MicroStepsPerStep() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MicroStepsPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag is a byte rather than a bool, so any value from 0 to 255 is sent as is, not only 0 or
  /// 1.
  /// </summary>
  public Response AXIS_X_DirectionOutOfFlag(byte axis_x_directionoutofflag, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_DirectionOutOfFlag__SWIG_0(swigCPtr, axis_x_directionoutofflag, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_DirectionOutOfFlag(byte axis_x_directionoutofflag) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_DirectionOutOfFlag__SWIG_1(swigCPtr, axis_x_directionoutofflag), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_DirectionOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_DirectionOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AXIS_X_DirectionOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_DirectionOutOfFlag__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The timeout is a byte, so the largest value that can be sent is 255.
  /// </summary>
  public Response AXIS_X_MotionTimeoutSeconds(byte axis_x_motiontimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MotionTimeoutSeconds__SWIG_0(swigCPtr, axis_x_motiontimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
