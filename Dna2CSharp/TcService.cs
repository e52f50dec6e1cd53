/// <summary>
/// Wraps a native object held through a handle and exposes its operations as managed methods, each
/// of which forwards swigCPtr and its arguments to one entry point on Dna2PINVOKE. After every
/// native call the method asks Dna2PINVOKE.SWIGPendingException whether the native side recorded an
/// error and, if so, throws it instead of returning. Most operations return a new Response built
/// around the returned pointer with an ownership flag of true. Each comes as a pair of overloads,
/// with and without a trailing ulong asyncId, and the two reach different native entry points. The
/// per-setting methods add a numeric value and so come in four overloads, while ConfigSet and
/// ConfigGet name the setting by enum or by byte, and Dispose releases the native object under a
/// lock before handing on to the base class.
/// </summary>
public class TcService : IService {
  /// <summary>
  /// Handle to the native object typed as this class, distinct from the upcast pointer given to the
  /// base; a HandleRef keeps this wrapper from being collected until a platform invoke that takes
  /// it returns. Dispose resets it to IntPtr.Zero, after which every method passes a null pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object; Dispose clears it before
  /// calling delete_TcService, so a repeated Dispose never deletes twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Wraps an existing native pointer: the base class receives the pointer converted by
  /// TcService_SWIGSmartPtrUpcast and is always told it owns that, while whether this class deletes
  /// its own pointer follows cMemoryOwn. The public constructor below routes through here with
  /// cMemoryOwn true.
  /// </summary>
  internal TcService(global::System.IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.TcService_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    // The handle keeps the original, unconverted pointer, and that is the one every method on this
    // class passes to the native layer.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);

  }

  /// <summary>
  /// Returns the handle to pass into native calls; a null wrapper yields a handle holding
  /// IntPtr.Zero instead of throwing, so a missing TcService reaches native code as a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TcService obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the derived native object and then the base one while holding the lock on this
  /// instance, so two threads disposing together cannot both see a non-zero handle and both delete
  /// it.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A handle already zeroed by an earlier Dispose skips the release and goes straight to the
      // base call.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // Cleared before the delete, so the flag is already false even if delete_TcService
          // throws.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_TcService(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a borrowed pointer
        // is dropped without being deleted.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Base disposal runs on every call, repeats included, and stays inside the same lock.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native object from the DeviceInfo handle and serviceId and takes ownership of
  /// it; a null info reaches new_TcService as a zero pointer through DeviceInfo.getCPtr.
  /// </summary>
  public TcService(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_TcService(DeviceInfo.getCPtr(info), serviceId), true) {
    // This check runs only after the chained constructor has wrapped the returned pointer, so a
    // failure in new_TcService surfaces here as a thrown exception and the caller never receives
    // the instance.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike ApiVersion, this returns the native bool directly rather than wrapping the result in a
  /// Response.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.TcService_VerifyApiVersion(swigCPtr);
    // Checked before returning, so a native failure comes out as an exception from this call
    // rather than through ret.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId is forwarded unchanged. This overload and the parameterless one reach separate
  /// native entry points, __SWIG_0 and __SWIG_1, rather than one supplying a default to the other.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // The Response is created with ownership true before the pending check, so it is built even on
    // the path that throws; only the exception reaches the caller.
    Response ret = new Response(Dna2PINVOKE.TcService_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No asyncId is sent at all; nothing on the managed side substitutes a value.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.TcService_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as FwVersion: with asyncId the call goes to StartRun__SWIG_0, without it to
  /// StartRun__SWIG_1.
  /// </summary>
  public Response StartRun(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_StartRun__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartRun() {
    Response ret = new Response(Dna2PINVOKE.TcService_StartRun__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// StopRun and StartRun are independent native calls, and this class keeps no record of whether a
  /// run was started.
  /// </summary>
  public Response StopRun(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_StopRun__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopRun() {
    Response ret = new Response(Dna2PINVOKE.TcService_StopRun__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No lid state is kept here, so nothing in this class stops OpenLid being sent twice in a row or
  /// while CloseLid is outstanding.
  /// </summary>
  public Response OpenLid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_OpenLid__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OpenLid() {
    Response ret = new Response(Dna2PINVOKE.TcService_OpenLid__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// targetload is passed as a float ahead of asyncId. Unlike the per-setting methods, CloseLid has
  /// no overload that omits this value.
  /// </summary>
  public Response CloseLid(float targetload, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_CloseLid__SWIG_0(swigCPtr, targetload, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CloseLid(5) with an int constant binds to this float overload, since no CloseLid overload
  /// takes a single ulong.
  /// </summary>
  public Response CloseLid(float targetload) {
    Response ret = new Response(Dna2PINVOKE.TcService_CloseLid__SWIG_1(swigCPtr, targetload), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MoveToDiagnostics and MoveToNormal are separate native calls, and this class records neither
  /// mode.
  /// </summary>
  public Response MoveToDiagnostics(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_MoveToDiagnostics__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveToDiagnostics() {
    Response ret = new Response(Dna2PINVOKE.TcService_MoveToDiagnostics__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveToNormal(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_MoveToNormal__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveToNormal() {
    Response ret = new Response(Dna2PINVOKE.TcService_MoveToNormal__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every command here, InitTc can be called after Dispose; the zeroed handle is then what
  /// reaches the native call.
  /// </summary>
  public Response InitTc(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_InitTc__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitTc() {
    Response ret = new Response(Dna2PINVOKE.TcService_InitTc__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sent as its own native call, with no link in this class to any Response returned by OpenLid or
  /// CloseLid.
  /// </summary>
  public Response AbortLidMotion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_AbortLidMotion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AbortLidMotion() {
    Response ret = new Response(Dna2PINVOKE.TcService_AbortLidMotion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Response, where VerifyApiVersion returns only a bool.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.TcService_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no setting values. It is separate from the per-setting methods and the ConfigSet calls
  /// below, none of which call it.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.TcService_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each per-setting method from here down has four overloads: value and asyncId (__SWIG_0), value
  /// only (__SWIG_1), asyncId only (__SWIG_2) and neither (__SWIG_3). Whenever a value is present,
  /// it is passed before asyncId.
  /// </summary>
  public Response HomingSpeed(float homingspeed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_HomingSpeed__SWIG_0(swigCPtr, homingspeed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float argument such as 2.5f lands here, but an int constant does not, as the next overload
  /// shows.
  /// </summary>
  public Response HomingSpeed(float homingspeed) {
    Response ret = new Response(Dna2PINVOKE.TcService_HomingSpeed__SWIG_1(swigCPtr, homingspeed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload choice matters here. HomingSpeed(5) with an int constant binds to this ulong
  /// overload, because ulong converts implicitly to float but not the reverse, which makes ulong
  /// the better target; write 5f to reach the float overload. A non-constant int variable has no
  /// implicit conversion to ulong and picks float, and so does a constant such as -5, which cannot
  /// become ulong.
  /// </summary>
  public Response HomingSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_HomingSpeed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HomingSpeed() {
    Response ret = new Response(Dna2PINVOKE.TcService_HomingSpeed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-way set as HomingSpeed, so MmPerStep(1) with an int constant sends asyncId 1 rather
  /// than a value of 1; write 1f for the value.
  /// </summary>
  public Response MmPerStep(float mmperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_MmPerStep__SWIG_0(swigCPtr, mmperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MmPerStep(float mmperstep) {
    Response ret = new Response(Dna2PINVOKE.TcService_MmPerStep__SWIG_1(swigCPtr, mmperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MmPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_MmPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MmPerStep() {
    Response ret = new Response(Dna2PINVOKE.TcService_MmPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value travels as a float, so a double must be cast down first and may round. ConfigSet
  /// below takes a double instead.
  /// </summary>
  public Response VoltsPerLb(float voltsperlb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_VoltsPerLb__SWIG_0(swigCPtr, voltsperlb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response VoltsPerLb(float voltsperlb) {
    Response ret = new Response(Dna2PINVOKE.TcService_VoltsPerLb__SWIG_1(swigCPtr, voltsperlb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response VoltsPerLb(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_VoltsPerLb__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response VoltsPerLb() {
    Response ret = new Response(Dna2PINVOKE.TcService_VoltsPerLb__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The float-only and asyncId-only overloads each take one argument but reach different native
  /// entry points, __SWIG_1 and __SWIG_2.
  /// </summary>
  public Response LbPerChip(float lbperchip, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_LbPerChip__SWIG_0(swigCPtr, lbperchip, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LbPerChip(float lbperchip) {
    Response ret = new Response(Dna2PINVOKE.TcService_LbPerChip__SWIG_1(swigCPtr, lbperchip), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LbPerChip(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_LbPerChip__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LbPerChip() {
    Response ret = new Response(Dna2PINVOKE.TcService_LbPerChip__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ApproachPosition(10) binds to asyncId 10, not position 10; use 10f. A double such as 10.0
  /// matches no overload until it is cast to float.
  /// </summary>
  public Response ApproachPosition(float approachposition, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ApproachPosition__SWIG_0(swigCPtr, approachposition, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApproachPosition(float approachposition) {
    Response ret = new Response(Dna2PINVOKE.TcService_ApproachPosition__SWIG_1(swigCPtr, approachposition), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApproachPosition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ApproachPosition__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApproachPosition() {
    Response ret = new Response(Dna2PINVOKE.TcService_ApproachPosition__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same float-versus-ulong binding rule as ApproachPosition applies to each of these four
  /// overloads.
  /// </summary>
  public Response ApproachSpeed(float approachspeed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ApproachSpeed__SWIG_0(swigCPtr, approachspeed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApproachSpeed(float approachspeed) {
    Response ret = new Response(Dna2PINVOKE.TcService_ApproachSpeed__SWIG_1(swigCPtr, approachspeed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApproachSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ApproachSpeed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApproachSpeed() {
    Response ret = new Response(Dna2PINVOKE.TcService_ApproachSpeed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The threshold, when given, is forwarded as a float with no range check on the managed side.
  /// </summary>
  public Response LoadThreshold(float loadthreshold, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_LoadThreshold__SWIG_0(swigCPtr, loadthreshold, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LoadThreshold(float loadthreshold) {
    Response ret = new Response(Dna2PINVOKE.TcService_LoadThreshold__SWIG_1(swigCPtr, loadthreshold), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LoadThreshold(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_LoadThreshold__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LoadThreshold() {
    Response ret = new Response(Dna2PINVOKE.TcService_LoadThreshold__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is a byte here, which changes overload choice. DirectionToMoveOutOfFlag(1) binds to
  /// the byte overload because byte converts implicitly to ulong. DirectionToMoveOutOfFlag(300)
  /// cannot fit a byte, so it binds to the ulong asyncId overload instead.
  /// </summary>
  public Response DirectionToMoveOutOfFlag(byte directiontomoveoutofflag, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_DirectionToMoveOutOfFlag__SWIG_0(swigCPtr, directiontomoveoutofflag, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DirectionToMoveOutOfFlag(byte directiontomoveoutofflag) {
    Response ret = new Response(Dna2PINVOKE.TcService_DirectionToMoveOutOfFlag__SWIG_1(swigCPtr, directiontomoveoutofflag), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DirectionToMoveOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_DirectionToMoveOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DirectionToMoveOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.TcService_DirectionToMoveOutOfFlag__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same byte rule as DirectionToMoveOutOfFlag: ActiveLid(1) sends a value of 1, while
  /// ActiveLid(256) is treated as asyncId 256.
  /// </summary>
  public Response ActiveLid(byte activelid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ActiveLid__SWIG_0(swigCPtr, activelid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ActiveLid(byte activelid) {
    Response ret = new Response(Dna2PINVOKE.TcService_ActiveLid__SWIG_1(swigCPtr, activelid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ActiveLid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ActiveLid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ActiveLid() {
    Response ret = new Response(Dna2PINVOKE.TcService_ActiveLid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float-valued again, so the int-constant binding described at HomingSpeed applies:
  /// LbsPerPlate(2) sends asyncId 2.
  /// </summary>
  public Response LbsPerPlate(float lbsperplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_LbsPerPlate__SWIG_0(swigCPtr, lbsperplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LbsPerPlate(float lbsperplate) {
    Response ret = new Response(Dna2PINVOKE.TcService_LbsPerPlate__SWIG_1(swigCPtr, lbsperplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LbsPerPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_LbsPerPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LbsPerPlate() {
    Response ret = new Response(Dna2PINVOKE.TcService_LbsPerPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four overloads in the usual order, each reaching its own DistanceToPlate entry point from
  /// __SWIG_0 to __SWIG_3.
  /// </summary>
  public Response DistanceToPlate(float distancetoplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_DistanceToPlate__SWIG_0(swigCPtr, distancetoplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DistanceToPlate(float distancetoplate) {
    Response ret = new Response(Dna2PINVOKE.TcService_DistanceToPlate__SWIG_1(swigCPtr, distancetoplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DistanceToPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_DistanceToPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DistanceToPlate() {
    Response ret = new Response(Dna2PINVOKE.TcService_DistanceToPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last of the per-setting methods; the value, when present, is forwarded as a float with no
  /// managed-side check.
  /// </summary>
  public Response StrainVoltsNoLoad(float strainvoltsnoload, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_StrainVoltsNoLoad__SWIG_0(swigCPtr, strainvoltsnoload, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StrainVoltsNoLoad(float strainvoltsnoload) {
    Response ret = new Response(Dna2PINVOKE.TcService_StrainVoltsNoLoad__SWIG_1(swigCPtr, strainvoltsnoload), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StrainVoltsNoLoad(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_StrainVoltsNoLoad__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StrainVoltsNoLoad() {
    Response ret = new Response(Dna2PINVOKE.TcService_StrainVoltsNoLoad__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Names the setting through TcServiceConfigurationIds, cast to int for the native call. The
  /// value is a double, wider than the float used by the per-setting methods.
  /// </summary>
  public Response ConfigSet(TcServiceConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without asyncId this reaches ConfigSet__SWIG_1, with the enum cast to int in the same way.
  /// </summary>
  public Response ConfigSet(TcServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.TcService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends no value, only the setting id and, in this overload, the asyncId.
  /// </summary>
  public Response ConfigGet(TcServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(TcServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.TcService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A raw byte id is passed as is, with no cast, to entry points separate from the enum form:
  /// __SWIG_2 here and __SWIG_3 without asyncId.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.TcService_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte counterpart of ConfigGet, reaching ConfigGet__SWIG_2, or __SWIG_3 when no asyncId is
  /// given.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.TcService_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ConfigGet(3) with an int constant binds here, since a nonzero constant converts implicitly to
  /// byte but not to an enum.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.TcService_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
