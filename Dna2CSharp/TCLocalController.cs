/*
 * Wraps a native controller object reached through Dna2PINVOKE and exposes its commands as C#
 * methods. Each command passes the stored native handle to a matching entry point, checks for a
 * pending native exception, and returns the result as a Response that owns the returned native
 * object. Most commands come in pairs, one taking an asyncId and one calling a separate entry
 * point without it. The base IService wrapper and this class each hold their own pointer to the
 * same native object. Dispose releases this class's pointer once under a lock and then hands off
 * to the base.
 */
using System;
using System.Runtime.InteropServices;

public class TCLocalController : IService {
  /// <summary>
  /// Native pointer passed to every Dna2PINVOKE call. As a HandleRef it keeps this wrapper from
  /// being collected while a native call is still running. Dispose sets it to a zero handle, so
  /// calls made after Dispose pass a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose must delete the native object through this class's delete entry point. It is
  /// cleared just before the delete, so repeated Dispose calls delete at most once.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the pointer returned by the upcast call, always with ownership true, while
  /// this class keeps the raw cPtr with the caller's cMemoryOwn flag. The base and derived parts
  /// therefore track ownership separately.
  /// </summary>
  internal TCLocalController(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.TCLocalController_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle rather than throwing, so callers can pass a missing
  /// controller on to the native side as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(TCLocalController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls so that only one of them can see a non-zero
  /// handle with the owned flag still set.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this part was already released or never held a pointer. The delete and
      // reset are skipped, but base.Dispose below still runs on every call.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_TCLocalController(swigCPtr);
        }
        // The handle is reset even when this wrapper did not own the native object, so it never
        // keeps pointing at memory it may no longer reach.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native object is created, and both constructor chains run, before the pending-exception
  /// check below. A native failure reported through that channel is therefore thrown from this
  /// constructor after the wrapper already exists.
  /// </summary>
  public TCLocalController(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_TCLocalController(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool directly instead of a Response, after the same pending-exception check
  /// every other call makes.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.TCLocalController_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Response is built with ownership true, so disposing that Response is what releases the
  /// native result. This asyncId and no-asyncId pattern repeats for every command below.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate entry point instead of passing a default asyncId, so any value used in its
  /// place is chosen on the native side, not here.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartRun(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_StartRun__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartRun() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_StartRun__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopRun(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_StopRun__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopRun() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_StopRun__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TcFwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_TcFwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TcFwVersion() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_TcFwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCommunicationState(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_GetCommunicationState__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCommunicationState() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_GetCommunicationState__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ToggleCalibrationMode(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ToggleCalibrationMode__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ToggleCalibrationMode() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ToggleCalibrationMode__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LoadCellValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_LoadCellValue__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LoadCellValue() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_LoadCellValue__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadKillSwitchDac(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ReadKillSwitchDac__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadKillSwitchDac() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ReadKillSwitchDac__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// valueincounts is a ushort, so C# limits it to 0 through 65535 before it reaches the native
  /// call. No further range check happens in this wrapper.
  /// </summary>
  public Response WriteKillSwitchDacValue(ushort valueincounts, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_WriteKillSwitchDacValue__SWIG_0(swigCPtr, valueincounts, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WriteKillSwitchDacValue(ushort valueincounts) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_WriteKillSwitchDacValue__SWIG_1(swigCPtr, valueincounts), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UnlockKillSwitchDac is the one command with three overloads: key plus asyncId, key only, or
  /// neither. Each maps to its own entry point.
  /// </summary>
  public Response UnlockKillSwitchDac(uint key, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_UnlockKillSwitchDac__SWIG_0(swigCPtr, key, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response UnlockKillSwitchDac(uint key) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_UnlockKillSwitchDac__SWIG_1(swigCPtr, key), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No key is passed from C# here, so whatever key the native side uses is not controlled by this
  /// wrapper.
  /// </summary>
  public Response UnlockKillSwitchDac() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_UnlockKillSwitchDac__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LockKillSwitchDac(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_LockKillSwitchDac__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LockKillSwitchDac() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_LockKillSwitchDac__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadKillSwitchThreshold(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ReadKillSwitchThreshold__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadKillSwitchThreshold() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ReadKillSwitchThreshold__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The date and time fields are passed through as separate integers with no validation. For
  /// example, seconds = 75 or month = 13 reaches the native call unchanged, and only the native
  /// side can reject it.
  /// </summary>
  public Response SetDateTime(byte seconds, byte minutes, byte hours, byte date, byte month, ushort year, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_SetDateTime__SWIG_0(swigCPtr, seconds, minutes, hours, date, month, year, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDateTime(byte seconds, byte minutes, byte hours, byte date, byte month, ushort year) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_SetDateTime__SWIG_1(swigCPtr, seconds, minutes, hours, date, month, year), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum overload casts the id to int before the call, while the byte overloads further down
  /// pass the raw byte id to different entry points (SWIG_2 and SWIG_3). An id that exists only as
  /// a number can still be used through the byte form.
  /// </summary>
  public Response ConfigSet(TCLocalControllerConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(TCLocalControllerConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads go through the same id scheme as ConfigSet. The value read comes back inside the owned
  /// Response, not as a double.
  /// </summary>
  public Response ConfigGet(TCLocalControllerConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(TCLocalControllerConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte form uses entry points numbered 2 and 3 because the enum overloads already take 0 and
  /// 1. Mixing up these indices would call the wrong native variant.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id read matching the byte-id ConfigSet above; the id is passed through without being
  /// checked against TCLocalControllerConfigurationIds.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above without an asyncId; it ends the list of commands, and none of them
  /// check whether Dispose has already reset the handle.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.TCLocalController_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
