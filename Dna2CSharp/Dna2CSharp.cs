/*
 * Wraps native objects in managed classes that call into Dna2PINVOKE: Response carries command
 * ids, a status and a parameter list; RFIDWriteService and SentinelSvc send commands and return
 * each reply as a new Response; ServiceMapperBase and ServiceMapper look up service ids and types
 * per node. Each wrapper keeps a HandleRef to its native object and a flag saying whether it must
 * delete that object. Dispose, or the finalizer if Dispose was never called, deletes the object at
 * most once and then zeroes the handle. Most native calls are followed by a check that rethrows
 * any pending native error as a managed exception before the result is returned. Derived wrappers
 * release their own pointer first and then chain to the base class's Dispose.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every public constructor and every method returning a Response or ParameterValue creates a
/// wrapper that owns its native object, so each one needs its own Dispose.
/// </summary>
public class Response : IDisposable {
  /// <summary>
  /// Handle to the native object; it is zeroed on dispose, so a later getCPtr hands the native side
  /// a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is cleared before the delete call,
  /// so a second Dispose, or the finalizer after an explicit Dispose, deletes nothing.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Wraps an existing native pointer; with cMemoryOwn false, Dispose only forgets the pointer and
  /// never deletes it.
  /// </summary>
  internal Response(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a Response into a native argument for other wrappers; a null Response becomes a zero
  /// pointer rather than a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Response obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~Response() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the finalizer and an explicit Dispose, or two threads, from both deleting.
  /// Trace: the first call on an owned handle deletes and zeroes it; the second call sees a zero
  /// handle and does nothing. The disposing argument is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_Response(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Response() : this(Dna2PINVOKE.new_Response__SWIG_0(), true) {
  }

  public Response(byte commandId) : this(Dna2PINVOKE.new_Response__SWIG_1(commandId), true) {
  }

  /// <summary>
  /// The native side builds a new object from other, and this wrapper owns it; a null other is
  /// passed as a zero pointer.
  /// </summary>
  public Response(Response other) : this(Dna2PINVOKE.new_Response__SWIG_2(Response.getCPtr(other)), true) {
    // An error raised during the native call is held as pending and rethrown here as a managed
    // exception; every wrapper method below repeats this check after its native call.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public Response Assign(Response other) {
    // The returned pointer is wrapped as a new owning Response, which is a separate managed object
    // from this one and needs its own Dispose.
    Response ret = new Response(Dna2PINVOKE.Response_Assign(swigCPtr, Response.getCPtr(other)), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsResponseExpected() {
    bool ret = Dna2PINVOKE.Response_IsResponseExpected(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both accessors forward straight to the native field; nothing is cached on the managed side, so
  /// each read reflects the current native value.
  /// </summary>
  public byte ServiceCommandId { 
    get {
      byte ret = Dna2PINVOKE.Response_ServiceCommandId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      Dna2PINVOKE.Response_ServiceCommandId_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public byte CommandId { 
    get {
      byte ret = Dna2PINVOKE.Response_CommandId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      Dna2PINVOKE.Response_CommandId_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Status crosses the boundary as an int. The getter casts it to CommunicationStatus without a
  /// range check, so a native value with no matching member comes back as that bare number.
  /// </summary>
  public CommunicationStatus Status { 
    get {
      CommunicationStatus ret = (CommunicationStatus)Dna2PINVOKE.Response_Status_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      Dna2PINVOKE.Response_Status_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// The parameter is passed by pointer, with null becoming zero. The native result is wrapped as a
  /// new owning Response rather than returned as this instance.
  /// </summary>
  public Response AddParameter(CommandParameter parameter) {
    Response ret = new Response(Dna2PINVOKE.Response_AddParameter(swigCPtr, CommandParameter.getCPtr(parameter)), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectorCommandParameterPtrS Parameters { 
    get {
      IntPtr cPtr = Dna2PINVOKE.Response_Parameters_get(swigCPtr);
      // A zero pointer yields null. Otherwise the vector wrapper is created with ownership false,
      // so disposing it never deletes the native vector.
      VectorCommandParameterPtrS ret = (cPtr == IntPtr.Zero) ? null : new VectorCommandParameterPtrS(cPtr, false);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      // A null value is passed to the native setter as a zero pointer.
      Dna2PINVOKE.Response_Parameters_set(swigCPtr, VectorCommandParameterPtrS.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public string ParametersList() {
    string ret = Dna2PINVOKE.Response_ParametersList(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name is marshalled as a string, and the float the native side returns is passed back
  /// unchanged.
  /// </summary>
  public float ParameterByNameAsDecimal(string name) {
    float ret = Dna2PINVOKE.Response_ParameterByNameAsDecimal(swigCPtr, name);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ParameterValue ParameterByNameAsValue(string name) {
    // The ParameterValue wrapper owns its native object, so the caller must dispose it.
    ParameterValue ret = new ParameterValue(Dna2PINVOKE.Response_ParameterByNameAsValue(swigCPtr, name), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native float unchanged; the empty-list case is left to the native side.
  /// </summary>
  public float GetFirstAsDecimal() {
    float ret = Dna2PINVOKE.Response_GetFirstAsDecimal(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ParameterValue GetFirstAsValue() {
    ParameterValue ret = new ParameterValue(Dna2PINVOKE.Response_GetFirstAsValue(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
/// <summary>
/// The constructor gives IService the upcast pointer with ownership always true, while this class's
/// own flag follows cMemoryOwn. As a result, the base part and the derived part track their native
/// lifetimes separately.
/// </summary>
public class RFIDWriteService : IService {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership of the derived pointer only; it is separate from whatever flag IService keeps for
  /// the upcast pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  internal RFIDWriteService(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.RFIDWriteService_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RFIDWriteService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under one lock, the derived pointer is deleted first if owned, and base.Dispose is then always
  /// called. The base call runs even when this handle was already zero, so the IService part is
  /// released on every path.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_RFIDWriteService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// info is passed by pointer, with null becoming zero. The new native service is owned by this
  /// wrapper.
  /// </summary>
  public RFIDWriteService(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_RFIDWriteService(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.RFIDWriteService_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Commands come in pairs. One overload forwards an asyncId, and the other omits it and calls a
  /// separate native entry point. Each returns a new owning Response the caller should dispose.
  /// </summary>
  public Response ReadTag(ushort scantime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ReadTag__SWIG_0(swigCPtr, scantime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReadTag(ushort scantime) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ReadTag__SWIG_1(swigCPtr, scantime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopRead(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_StopRead__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopRead() {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_StopRead__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum property is cast to int for the native call; values outside the enum are passed
  /// through as numbers.
  /// </summary>
  public Response ConfigSet(RFIDWriteServiceConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(RFIDWriteServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(RFIDWriteServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(RFIDWriteServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte overloads take a raw property number instead of the enum and call their own native
  /// entry points, so no enum cast happens here.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.RFIDWriteService_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
/// <summary>
/// Has the same structure as RFIDWriteService: an upcast pointer owned by IService, a separately
/// owned derived pointer, and paired overloads with and without asyncId.
/// </summary>
public class SentinelSvc : IService {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal SentinelSvc(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.SentinelSvc_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SentinelSvc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Uses the same order as the other service: the derived delete happens first under the lock, and
  /// the base Dispose always follows.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_SentinelSvc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Builds a native service from info and serviceId; a null info is sent as a zero pointer.
  /// </summary>
  public SentinelSvc(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_SentinelSvc(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.SentinelSvc_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum property is cast to int, and value is forwarded as a double unchanged.
  /// </summary>
  public Response ConfigSet(SentinelSvcConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(SentinelSvcConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(SentinelSvcConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(SentinelSvcConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the raw byte property variants, which call separate native entry points from the enum
  /// overloads.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.SentinelSvc_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
/// <summary>
/// Root of the mapper hierarchy. Its ownership flag is shared with ServiceMapper through the
/// protected field.
/// </summary>
public class ServiceMapperBase : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that ServiceMapper reads and clears the same flag; one flag covers both levels of
  /// the hierarchy.
  /// </summary>
  protected bool swigCMemOwn;

  internal ServiceMapperBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ServiceMapperBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ServiceMapperBase() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes through the base pointer only if swigCMemOwn is still true when this runs.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_ServiceMapperBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ServiceMapperBase() : this(Dna2PINVOKE.new_ServiceMapperBase(), true) {
  }

  /// <summary>
  /// Unlike the other wrappers, these lookups skip the pending-error check and return the native
  /// value directly. The result is a signed sbyte.
  /// </summary>
  public sbyte GetServiceIdForServiceType(NodeIds nodeId, ServiceTypes service) {
    sbyte ret = Dna2PINVOKE.ServiceMapperBase_GetServiceIdForServiceType(swigCPtr, (int)nodeId, (int)service);
    return ret;
  }

  /// <summary>
  /// The int from the native side is cast to ServiceTypes without validation.
  /// </summary>
  public ServiceTypes GetServiceTypeForServiceId(NodeIds nodeId, byte serviceId) {
    ServiceTypes ret = (ServiceTypes)Dna2PINVOKE.ServiceMapperBase_GetServiceTypeForServiceId(swigCPtr, (int)nodeId, serviceId);
    return ret;
  }

  public bool NodeContainsService(NodeIds nodeId, ServiceTypes service) {
    bool ret = Dna2PINVOKE.ServiceMapperBase_NodeContainsService(swigCPtr, (int)nodeId, (int)service);
    return ret;
  }
}
public class ServiceMapper : ServiceMapperBase {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer with the same cMemoryOwn, and both levels then use the
  /// single inherited flag.
  /// </summary>
  internal ServiceMapper(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.ServiceMapper_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ServiceMapper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Because the flag is shared, clearing it here before base.Dispose makes the base see false and
  /// only zero its own handle. Trace: an owned mapper calls delete_ServiceMapper once, and
  /// delete_ServiceMapperBase is skipped.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_ServiceMapper(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates and owns a new native mapper; the base wrapper gets the upcast pointer with the same
  /// ownership.
  /// </summary>
  public ServiceMapper() : this(Dna2PINVOKE.new_ServiceMapper(), true) {
  }
}
