/*
 * Wraps a native service object in a managed class. Each method forwards to a native function
 * through Dna2PINVOKE and returns the native result inside a new Response that owns it. The
 * wrapper keeps its own pointer in swigCPtr, and the base IService gets an upcast pointer to the
 * same object, so both layers hold a handle. After every native call a pending exception is
 * checked and rethrown, so native errors surface as managed exceptions before any result is
 * returned. Most operations come in pairs: one takes an asyncId and one does not, and each calls
 * its own native entry point.
 */
using System;
using System.Runtime.InteropServices;

public class DRMasterSvc : IService {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the garbage collector until a native call using the
  /// pointer returns, so the native object cannot be finalized mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. It is cleared
  /// before delete_DRMasterSvc runs, so a repeated Dispose cannot delete the object twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives the upcast pointer with ownership true, whatever cMemoryOwn says.
  /// Only the derived flag follows the caller's argument.
  /// </summary>
  internal DRMasterSvc(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.DRMasterSvc_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle instead of throwing, so callers can pass null straight
  /// through to a native function.
  /// </summary>
  internal static HandleRef getCPtr(DRMasterSvc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking serializes disposal, so two threads cannot both see a nonzero handle and delete the
    // native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_DRMasterSvc(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object. Later calls on a
        // disposed wrapper then pass a zero pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs only after the derived pointer is cleared, and still inside the same
      // lock.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Builds a new native object from the device info's pointer and the service id, and marks it
  /// owned. A null info passes a zero pointer via getCPtr. The exception check runs after the
  /// chained constructor, so the wrapper already exists when the exception is thrown.
  /// </summary>
  public DRMasterSvc(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_DRMasterSvc(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool VerifyApiVersion() {
    // Unlike the other operations, this returns the native bool directly instead of wrapping it in
    // a Response.
    bool ret = Dna2PINVOKE.DRMasterSvc_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EnterDiagnosticState(ulong asyncId) {
    // Passing true hands ownership of the native result to the Response, so disposing that
    // Response frees it. Every Response-returning method below follows the same pattern.
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_EnterDiagnosticState__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EnterDiagnosticState() {
    // The overload without an id calls the separate _1 entry point, not the _0 one with a default
    // id.
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_EnterDiagnosticState__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EnterNormalState(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_EnterNormalState__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EnterNormalState() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_EnterNormalState__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calibration is started here and checked separately by VerifyStageCalibration. Nothing in this
  /// wrapper enforces the order between the two.
  /// </summary>
  public Response DoStageCalibration(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_DoStageCalibration__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DoStageCalibration() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_DoStageCalibration__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitializeDr(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_InitializeDr__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitializeDr() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_InitializeDr__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response VerifyStageCalibration(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_VerifyStageCalibration__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response VerifyStageCalibration() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_VerifyStageCalibration__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// wellindex and chemistrytype are not range-checked here. Any byte value from 0 to 255 reaches
  /// the native call unchanged.
  /// </summary>
  public Response AquireWell(byte wellindex, byte chemistrytype, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_AquireWell__SWIG_0(swigCPtr, wellindex, chemistrytype, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AquireWell(byte wellindex, byte chemistrytype) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_AquireWell__SWIG_1(swigCPtr, wellindex, chemistrytype), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetReadyForPlateExchange and PlateExchangeDone are separate calls. This class keeps no state
  /// that ties one to the other.
  /// </summary>
  public Response GetReadyForPlateExchange(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_GetReadyForPlateExchange__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetReadyForPlateExchange() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_GetReadyForPlateExchange__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateExchangeDone(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_PlateExchangeDone__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateExchangeDone() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_PlateExchangeDone__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PrepareToAquirePlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_PrepareToAquirePlate__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PrepareToAquirePlate() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_PrepareToAquirePlate__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetFirmwareVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_GetFirmwareVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetFirmwareVersion() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_GetFirmwareVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the version inside a Response, whereas VerifyApiVersion reports a plain bool.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every other operation, SaveConfig goes through the same swigCPtr, so it uses whichever
  /// native object this wrapper holds.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int before the call. A value not defined in DRMasterSvcConfigurationIds
  /// still reaches the native side as its integer.
  /// </summary>
  public Response ConfigSet(DRMasterSvcConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(DRMasterSvcConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the property id, and optionally the asyncId, is sent. Whatever the native side returns
  /// comes back wrapped in the Response.
  /// </summary>
  public Response ConfigGet(DRMasterSvcConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(DRMasterSvcConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw-byte overloads call the _2 and _3 entry points without an int cast, so properties can
  /// be addressed by numeric id rather than by enum member.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id counterpart of the enum ConfigGet. It uses distinct native functions, so the two paths
  /// are not interchangeable at the native boundary.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an asyncId this goes to the _3 entry point. Its Response is owned and must be disposed
  /// like every other Response returned here.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.DRMasterSvc_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
