/*
 * Wraps a native global service object for a device, exposing system reset, status and config-info
 * queries, a test event injector, bulk transfer calls, API version checks, and configuration get,
 * set and save. Lifetime handling matches GenericMotorBoard: the constructor splits ownership
 * between the IService base and its own swigCPtr. Dispose deletes the native object only while the
 * ownership flag is set. Each request method forwards swigCPtr and its arguments to a Dna2PINVOKE
 * entry point, wraps the returned pointer in an owning Response, and throws any exception the
 * native layer left pending.
 */
using System;
using System.Runtime.InteropServices;

public class GlobalSvc : IService {
  /// <summary>
  /// Native handle for this object. HandleRef keeps the wrapper reachable for the length of each
  /// native call; after Dispose the handle is zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor's cMemoryOwn flag. It is cleared before the native delete, so
  /// repeated Dispose calls delete at most once.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The IService base gets the pointer returned by GlobalSvc_SWIGSmartPtrUpcast and always owns
  /// it. This class's own deletion depends on cMemoryOwn.
  /// </summary>
  internal GlobalSvc(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.GlobalSvc_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so passing null into a native call does not throw on the
  /// C# side.
  /// </summary>
  internal static HandleRef getCPtr(GlobalSvc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock on this instance serializes disposal. If two threads call Dispose at once, only the
  /// first sees a nonzero handle with the ownership flag still set.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_GlobalSvc(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the object. base.Dispose then runs in every
        // case to release the base's separate handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Builds a new native service for the given device and service id, owned by this wrapper. A
  /// native constructor failure surfaces as an exception once the handle is already stored.
  /// </summary>
  public GlobalSvc(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_GlobalSvc(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool VerifyApiVersion() {
    // Unlike ApiVersion, this gives a plain bool from the native side and creates no Response.
    bool ret = Dna2PINVOKE.GlobalSvc_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The key is forwarded unchanged. The one-argument and no-argument overloads reach separate
  /// native entry points, so the no-argument form sends no key from this side.
  /// </summary>
  public Response SystemReset(uint key, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_SystemReset__SWIG_0(swigCPtr, key, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SystemReset(uint key) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_SystemReset__SWIG_1(swigCPtr, key), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SystemReset() {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_SystemReset__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetStatus(ulong asyncId) {
    // Each call creates a new owning Response. The caller gets a separate native result object per
    // request, even for repeated status queries.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_GetStatus__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetStatus() {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_GetStatus__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetConfigInfo(byte serviceid, ulong asyncId) {
    // serviceid is passed as given. It is independent of the serviceId this object was constructed
    // with, so any service number can be queried through one GlobalSvc.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_GetConfigInfo__SWIG_0(swigCPtr, serviceid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetConfigInfo(byte serviceid) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_GetConfigInfo__SWIG_1(swigCPtr, serviceid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InjectEventForTesting(byte internaleventid, byte inverseinternaleventid, ulong asyncId) {
    // Both event ids are forwarded exactly as given. Nothing here checks that they relate to each
    // other.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_InjectEventForTesting__SWIG_0(swigCPtr, internaleventid, inverseinternaleventid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InjectEventForTesting(byte internaleventid, byte inverseinternaleventid) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_InjectEventForTesting__SWIG_1(swigCPtr, internaleventid, inverseinternaleventid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response BulkBegin(uint datasize, byte transfertype, ulong asyncId) {
    // This wrapper keeps no transfer state, so BulkBegin, BulkBeginReceive and BulkEnd are
    // forwarded in whatever order they are called. datasize and transfertype are not checked here.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_BulkBegin__SWIG_0(swigCPtr, datasize, transfertype, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response BulkBegin(uint datasize, byte transfertype) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_BulkBegin__SWIG_1(swigCPtr, datasize, transfertype), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response BulkBeginReceive(byte transfertype, ulong asyncId) {
    // Takes no data size, unlike BulkBegin; only the transfer type and optional asyncId reach the
    // native side.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_BulkBeginReceive__SWIG_0(swigCPtr, transfertype, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response BulkBeginReceive(byte transfertype) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_BulkBeginReceive__SWIG_1(swigCPtr, transfertype), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response BulkEnd(ushort crc, ulong asyncId) {
    // crc is a ushort, so only a 16-bit value can be passed. The wrapper computes nothing itself
    // and forwards what the caller supplies.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_BulkEnd__SWIG_0(swigCPtr, crc, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response BulkEnd(ushort crc) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_BulkEnd__SWIG_1(swigCPtr, crc), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    // Returns the version as an owning Response, while VerifyApiVersion returns only a bool.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    // Without asyncId, a separate native entry point is called rather than a default id being
    // passed.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(GlobalSvcConfigurationIds property, double value, ulong asyncId) {
    // The enum value is cast to int for the native call. A value outside the enum's named members
    // is still forwarded.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(GlobalSvcConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(GlobalSvcConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(GlobalSvcConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value, ulong asyncId) {
    // Raw byte property ids use their own native entry points, separate from the enum overloads,
    // and are not checked against GlobalSvcConfigurationIds.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    // Like every request method, it returns the Response only after confirming no native exception
    // is pending.
    Response ret = new Response(Dna2PINVOKE.GlobalSvc_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
