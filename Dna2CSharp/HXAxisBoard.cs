/*
 * Wraps a native axis-board service object behind a managed class that owns a native pointer,
 * releases it on Dispose and forwards each operation to a Dna2PINVOKE entry point. Every public
 * method follows one path: pass swigCPtr and its arguments to the native call, wrap the returned
 * pointer in a Response, then check Dna2PINVOKE.SWIGPendingException and throw if a native error
 * is pending. Most operations come in a pair, one taking a trailing asyncId and one without it,
 * and each form calls its own numbered native entry. The wrapper must not be used after Dispose,
 * since swigCPtr is then zero.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Extends IService, which holds its own upcast handle. This class keeps a second handle to the
/// same native object for the board-specific calls.
/// </summary>
public class HXAxisBoard : IService {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call that receives it,
  /// so the garbage collector cannot finalize it mid-call. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object itself. It is independent of the
  /// base class's ownership flag.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base class gets the pointer returned by HXAxisBoard_SWIGSmartPtrUpcast and is always
  /// passed true. This class's own deletion duty follows cMemoryOwn, so a non-owning wrapper still
  /// lets the base manage its upcast handle.
  /// </summary>
  internal HXAxisBoard(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.HXAxisBoard_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so the native side sees a null pointer rather than
  /// the managed code throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(HXAxisBoard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on the instance serializes concurrent Dispose calls, such as an explicit call racing a
  /// finalizer. This way the native delete runs at most once.
  /// </summary>
  protected override void Dispose ( bool disposing ) {
    lock(this) {
      // A zero handle means the object was already disposed, so the delete is skipped. The base
      // class is still given its chance to clean up.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          // Clearing the flag before the native delete means a re-entrant or repeated Dispose
          // cannot delete the same pointer twice.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_HXAxisBoard(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this level owned anything, so the base releases its upcast handle in
      // every case.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The chained constructor runs first with ownership set to true, so the wrapper already owns the
  /// new native object before the pending-exception check can throw.
  /// </summary>
  public HXAxisBoard(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_HXAxisBoard(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a plain bool from the native call instead of a Response. The pending-exception check
  /// still runs before the value is returned.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.HXAxisBoard_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Response is built before the error check. If a native exception is pending, that Response
  /// is dropped unreturned and the exception propagates instead.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same request as the asyncId overload, but it goes through a separate native entry that takes
  /// only the handle.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Here dutycycle is a byte, limited to 0–255. The retract, grab and release operations take a
  /// ushort, 0–65535, so the same numeric value may not be accepted by every gripper call.
  /// </summary>
  public Response ExtendGripper(byte dutycycle, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ExtendGripper__SWIG_0(swigCPtr, dutycycle, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A caller passing an int variable needs an explicit (byte) cast. Only constant literals in
  /// 0–255 convert implicitly.
  /// </summary>
  public Response ExtendGripper(byte dutycycle) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ExtendGripper__SWIG_1(swigCPtr, dutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ushort and ulong parameters differ in type, so RetractGripper(300, 5) binds 300 to
  /// dutycycle and 5 to asyncId without ambiguity.
  /// </summary>
  public Response RetractGripper(ushort dutycycle, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_RetractGripper__SWIG_0(swigCPtr, dutycycle, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RetractGripper(ushort dutycycle) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_RetractGripper__SWIG_1(swigCPtr, dutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ushort dutycycle convention as RetractGripper and ReleasePlate.
  /// </summary>
  public Response GrabPlate(ushort dutycycle, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GrabPlate__SWIG_0(swigCPtr, dutycycle, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GrabPlate(ushort dutycycle) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GrabPlate__SWIG_1(swigCPtr, dutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with GrabPlate and takes the same ushort range.
  /// </summary>
  public Response ReleasePlate(ushort dutycycle, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ReleasePlate__SWIG_0(swigCPtr, dutycycle, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReleasePlate(ushort dutycycle) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ReleasePlate__SWIG_1(swigCPtr, dutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no input beyond the optional asyncId. The answer, if any, arrives inside the returned
  /// Response.
  /// </summary>
  public Response IsPlatePresent(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_IsPlatePresent__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IsPlatePresent() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_IsPlatePresent__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Query with no arguments of its own, like IsPlatePresent.
  /// </summary>
  public Response GetGripperState(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GetGripperState__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetGripperState() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GetGripperState__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has three overloads: enable with asyncId, enable alone, and none at all. There is no
  /// asyncId-only form, so SetEnablePlatePresenceSensor(1) always treats 1 as enable.
  /// </summary>
  public Response SetEnablePlatePresenceSensor(byte enable, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_SetEnablePlatePresenceSensor__SWIG_0(swigCPtr, enable, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEnablePlatePresenceSensor(byte enable) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_SetEnablePlatePresenceSensor__SWIG_1(swigCPtr, enable), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the handle, through its own native entry, with no enable value supplied.
  /// </summary>
  public Response SetEnablePlatePresenceSensor() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_SetEnablePlatePresenceSensor__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, which returns a bool directly, this returns the version as a
  /// Response.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the handle and the optional asyncId. Any values to persist are not passed here.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has four overloads: value with asyncId, value alone, asyncId alone, and none. A lone integer
  /// literal picks by fit: MotionTimeout(500) fits ushort and binds as the timeout value, while
  /// MotionTimeout(70000) exceeds 65535 and binds to the ulong asyncId overload instead.
  /// </summary>
  public Response MotionTimeout(ushort motiontimeout, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_MotionTimeout__SWIG_0(swigCPtr, motiontimeout, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionTimeout(ushort motiontimeout) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_MotionTimeout__SWIG_1(swigCPtr, motiontimeout), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Carries only an asyncId and no timeout value, so it reaches a native entry that receives no
  /// new setting.
  /// </summary>
  public Response MotionTimeout(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_MotionTimeout__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes nothing but the handle.
  /// </summary>
  public Response MotionTimeout() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_MotionTimeout__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same four-overload shape as MotionTimeout, so the same literal-range rule applies:
  /// values above 65535 silently select the asyncId-only overload.
  /// </summary>
  public Response GripperKeepRetractingTimeout(ushort gripperkeepretractingtimeout, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepRetractingTimeout__SWIG_0(swigCPtr, gripperkeepretractingtimeout, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepRetractingTimeout(ushort gripperkeepretractingtimeout) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepRetractingTimeout__SWIG_1(swigCPtr, gripperkeepretractingtimeout), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends no timeout value, only the asyncId.
  /// </summary>
  public Response GripperKeepRetractingTimeout(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepRetractingTimeout__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepRetractingTimeout() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepRetractingTimeout__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload shape and literal-binding rule as GripperKeepRetractingTimeout.
  /// </summary>
  public Response GripperKeepExtendingTimeout(ushort gripperkeepextendingtimeout, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepExtendingTimeout__SWIG_0(swigCPtr, gripperkeepextendingtimeout, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepExtendingTimeout(ushort gripperkeepextendingtimeout) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepExtendingTimeout__SWIG_1(swigCPtr, gripperkeepextendingtimeout), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepExtendingTimeout(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepExtendingTimeout__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepExtendingTimeout() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepExtendingTimeout__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-way overload set. An untyped constant within 0–65535 binds as the timeout.
  /// </summary>
  public Response GripperKeepGrippingTimeout(ushort gripperkeepgrippingtimeout, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepGrippingTimeout__SWIG_0(swigCPtr, gripperkeepgrippingtimeout, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepGrippingTimeout(ushort gripperkeepgrippingtimeout) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepGrippingTimeout__SWIG_1(swigCPtr, gripperkeepgrippingtimeout), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepGrippingTimeout(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepGrippingTimeout__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepGrippingTimeout() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepGrippingTimeout__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last of the four timeout groups, with identical overload rules.
  /// </summary>
  public Response GripperKeepReleasingTimeout(ushort gripperkeepreleasingtimeout, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepReleasingTimeout__SWIG_0(swigCPtr, gripperkeepreleasingtimeout, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepReleasingTimeout(ushort gripperkeepreleasingtimeout) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepReleasingTimeout__SWIG_1(swigCPtr, gripperkeepreleasingtimeout), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepReleasingTimeout(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepReleasingTimeout__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GripperKeepReleasingTimeout() {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_GripperKeepReleasingTimeout__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int before crossing to native code, and a double carries the value.
  /// Whether an id accepts a given value is decided by the native side, reported through the
  /// Response or a pending exception.
  /// </summary>
  public Response ConfigSet(HXAxisBoardConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(HXAxisBoardConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a setting by enum id, which is cast to int the same way as in ConfigSet.
  /// </summary>
  public Response ConfigGet(HXAxisBoardConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(HXAxisBoardConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte id reaches separate native entries from the enum overloads. This allows setting ids
  /// outside the enum, but nothing here checks that the id exists.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw byte-id counterpart of the enum-based ConfigGet.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the handle and the byte id.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.HXAxisBoard_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
