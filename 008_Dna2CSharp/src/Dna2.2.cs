using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed view of one native ParameterValue. All typed properties read and write the same native
/// object, and the native type decides how they share storage. Each access goes through swigCPtr,
/// so it needs a live handle and must not be used after Dispose.
/// </summary>
public class ParameterValue : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose frees the native object. Pass false for memory owned
  /// elsewhere, such as a field reached through another object, or it will be freed twice.
  /// </summary>
  internal ParameterValue(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(ParameterValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only runs when Dispose was never called. It frees native memory on the finalizer
  /// thread, so deterministic Dispose is preferred.
  /// </summary>
  ~ParameterValue() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps a finalizer and an explicit Dispose from deleting the same native pointer
    // twice. Ownership is cleared before the delete, so a second call always finds swigCMemOwn
    // false.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_ParameterValue(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own it, so any later property access
        // passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte enum8 {
    set {
      Dna2PINVOKE.ParameterValue_enum8_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.ParameterValue_enum8_get(swigCPtr);
      return ret;
    } 
  }

  public byte uint8 {
    set {
      Dna2PINVOKE.ParameterValue_uint8_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.ParameterValue_uint8_get(swigCPtr);
      return ret;
    } 
  }

  public ushort enum16 {
    set {
      Dna2PINVOKE.ParameterValue_enum16_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.ParameterValue_enum16_get(swigCPtr);
      return ret;
    } 
  }

  public ushort uint16 {
    set {
      Dna2PINVOKE.ParameterValue_uint16_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.ParameterValue_uint16_get(swigCPtr);
      return ret;
    } 
  }

  public uint enum32 {
    set {
      Dna2PINVOKE.ParameterValue_enum32_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.ParameterValue_enum32_get(swigCPtr);
      return ret;
    } 
  }

  public uint uint32 {
    set {
      Dna2PINVOKE.ParameterValue_uint32_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.ParameterValue_uint32_get(swigCPtr);
      return ret;
    } 
  }

  public sbyte int8 {
    set {
      Dna2PINVOKE.ParameterValue_int8_set(swigCPtr, value);
    } 
    get {
      sbyte ret = Dna2PINVOKE.ParameterValue_int8_get(swigCPtr);
      return ret;
    } 
  }

  public short int16 {
    set {
      Dna2PINVOKE.ParameterValue_int16_set(swigCPtr, value);
    } 
    get {
      short ret = Dna2PINVOKE.ParameterValue_int16_get(swigCPtr);
      return ret;
    } 
  }

  public int int32 {
    set {
      Dna2PINVOKE.ParameterValue_int32_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.ParameterValue_int32_get(swigCPtr);
      return ret;
    } 
  }

  public float float4 {
    set {
      Dna2PINVOKE.ParameterValue_float4_set(swigCPtr, value);
    } 
    get {
      float ret = Dna2PINVOKE.ParameterValue_float4_get(swigCPtr);
      return ret;
    } 
  }

  public double double8 {
    set {
      Dna2PINVOKE.ParameterValue_double8_set(swigCPtr, value);
    } 
    get {
      double ret = Dna2PINVOKE.ParameterValue_double8_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter wraps the native pointer without ownership (false). The returned object never frees
  /// it and is valid only while this ParameterValue's native memory lives. A zero pointer yields
  /// null.
  /// </summary>
  public SWIGTYPE_p_unsigned_char byteArr {
    set {
      Dna2PINVOKE.ParameterValue_byteArr_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.ParameterValue_byteArr_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object that this wrapper owns and deletes on Dispose.
  /// </summary>
  public ParameterValue() : this(Dna2PINVOKE.new_ParameterValue(), true) {
  }

}

/// <summary>
/// Wrapper over the native power-management service. It holds two handles: its own pointer in
/// swigCPtr, and the upcast IService pointer given to the base class.
/// </summary>
public class PowerMgmtSvc : IService {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives true for ownership of the upcast pointer, whatever cMemoryOwn says.
  /// The derived delete is controlled separately by swigCMemOwnDerived.
  /// </summary>
  internal PowerMgmtSvc(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.PowerMgmtSvc_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PowerMgmtSvc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The derived pointer is released first, then base.Dispose releases the IService pointer. Both
  /// happen under the same lock, so overlapping calls cannot interleave.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_PowerMgmtSvc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native constructor can raise an error that is recorded rather than thrown. It is rethrown
  /// here after the wrapper already holds the pointer, so an exception leaves an object that still
  /// gets finalized.
  /// </summary>
  public PowerMgmtSvc(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_PowerMgmtSvc(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every native call below is followed by a pending-exception check. Removing it would let a
  /// native error go unnoticed until some unrelated later call throws it.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.PowerMgmtSvc_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overloads with asyncId pass a caller-chosen id to the native call. The overloads without
  /// it use a separate native entry point, with whatever default the native side applies. Every
  /// Response comes back owned, so callers should dispose it.
  /// </summary>
  public Response PutPowerInStandby(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_PutPowerInStandby__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PutPowerInStandby() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_PutPowerInStandby__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToReady(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToReady__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToReady() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToReady__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToPost(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToPost__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToPost() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToPost__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToError(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToError__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetLedStatusToError() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetLedStatusToError__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// onoff is passed through unchanged as a byte. No range check is done here, so any value from 0
  /// to 255 reaches the device.
  /// </summary>
  public Response Set24VoltPowerCmd(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_Set24VoltPowerCmd__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Set24VoltPowerCmd(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_Set24VoltPowerCmd__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The no-argument form calls its own native overload, so the state it sets depends on the native
  /// default, not on a managed value.
  /// </summary>
  public Response Set24VoltPowerCmd() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_Set24VoltPowerCmd__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEsPowerCmd(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetEsPowerCmd__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEsPowerCmd(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetEsPowerCmd__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetEsPowerCmd() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetEsPowerCmd__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBoardErrorLedCmd(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetBoardErrorLedCmd__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBoardErrorLedCmd(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetBoardErrorLedCmd__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBoardErrorLedCmd() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SetBoardErrorLedCmd__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call, so an undefined enum value is forwarded without
  /// being checked.
  /// </summary>
  public Response ConfigSet(PowerMgmtSvcConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(PowerMgmtSvcConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(PowerMgmtSvcConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(PowerMgmtSvcConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw byte overloads take ids not listed in PowerMgmtSvcConfigurationIds. They call separate
  /// native entry points (_SWIG_2 and _SWIG_3) from the enum overloads.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.PowerMgmtSvc_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Same two-handle layout and disposal order as PowerMgmtSvc, built over the pulse-generator native
/// service.
/// </summary>
public class PulseGeneratorService : IService {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal PulseGeneratorService(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.PulseGeneratorService_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PulseGeneratorService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_PulseGeneratorService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public PulseGeneratorService(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_PulseGeneratorService(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.PulseGeneratorService_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pulse_width, period and pulse_count are each 16 bits (0 to 65535). Nothing here checks that
  /// pulse_width does not exceed period, or handles a zero count. Those cases are left to the
  /// native side.
  /// </summary>
  public Response GeneratePulseTrain(ushort pulse_width, ushort period, ushort pulse_count, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_GeneratePulseTrain__SWIG_0(swigCPtr, pulse_width, period, pulse_count, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GeneratePulseTrain(ushort pulse_width, ushort period, ushort pulse_count) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_GeneratePulseTrain__SWIG_1(swigCPtr, pulse_width, period, pulse_count), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(PulseGeneratorServiceConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(PulseGeneratorServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(PulseGeneratorServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(PulseGeneratorServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id overloads forward any id from 0 to 255, including ids absent from
  /// PulseGeneratorServiceConfigurationIds.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.PulseGeneratorService_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
