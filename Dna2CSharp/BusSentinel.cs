/*
 * Exposes a native service object through methods that each make one Dna2PINVOKE call on the
 * stored pointer and wrap the returned pointer in a Response built with ownership true. Each
 * method then checks for a pending exception and throws it before returning. Most operations come
 * as overload sets: one form takes a ulong asyncId and shorter forms omit it, and each form is
 * bound to its own native entry point. The class derives from IService, and the constructor hands
 * the base a separately upcast pointer, so two handles, one per level, are tracked and released in
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class BusSentinel : IService {
  /// <summary>
  /// Pointer to the native object as this class's type; the base class receives a different pointer
  /// produced by BusSentinel_SWIGSmartPtrUpcast.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership of the derived-level pointer, kept apart from the base's flag so that each level
  /// releases only its own pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base is always told it owns the upcast pointer (true). The cMemoryOwn argument governs
  /// only the derived pointer.
  /// </summary>
  internal BusSentinel(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.BusSentinel_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(BusSentinel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the derived pointer first, if it is owned, then always calls base.Dispose inside the
  /// same lock. This happens even on repeat calls, where this level's handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_BusSentinel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Builds the native object from the DeviceInfo pointer and the service id. If the native side
  /// recorded an exception, it is thrown here, so the caller gets the exception instead of an
  /// instance.
  /// </summary>
  public BusSentinel(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_BusSentinel(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool directly rather than a Response; a pending native exception takes the
  /// place of the result.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.BusSentinel_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Form with an explicit asyncId. The parameterless form below calls a separate entry point and
  /// passes no id at all.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // The Response is built from the native pointer, with ownership true, before the
    // pending-exception check runs.
    Response ret = new Response(Dna2PINVOKE.BusSentinel_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCanStats(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_GetCanStats__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCanStats() {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_GetCanStats__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartCanDiscoveryTest(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_StartCanDiscoveryTest__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartCanDiscoveryTest() {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_StartCanDiscoveryTest__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartCanBulkTest(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_StartCanBulkTest__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartCanBulkTest() {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_StartCanBulkTest__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ResetCanTest(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ResetCanTest__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ResetCanTest() {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ResetCanTest__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four overloads drop trailing arguments one at a time: (nodeid, errorid, asyncId), (nodeid,
  /// errorid), (nodeid), (). Each maps to a distinct native entry, __SWIG_0 to __SWIG_3, so the
  /// native side decides what the omitted values become.
  /// </summary>
  public Response GetNodeErrorCount(ushort nodeid, ushort errorid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_GetNodeErrorCount__SWIG_0(swigCPtr, nodeid, errorid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetNodeErrorCount(ushort nodeid, ushort errorid) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_GetNodeErrorCount__SWIG_1(swigCPtr, nodeid, errorid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetNodeErrorCount(ushort nodeid) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_GetNodeErrorCount__SWIG_2(swigCPtr, nodeid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetNodeErrorCount() {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_GetNodeErrorCount__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three overloads: stormsize with asyncId, stormsize alone, and no arguments, bound to __SWIG_0,
  /// __SWIG_1 and __SWIG_2.
  /// </summary>
  public Response StartMessageStormTest(uint stormsize, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_StartMessageStormTest__SWIG_0(swigCPtr, stormsize, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartMessageStormTest(uint stormsize) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_StartMessageStormTest__SWIG_1(swigCPtr, stormsize), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartMessageStormTest() {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_StartMessageStormTest__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, this returns the native Response object rather than a bool.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call. The byte overloads below instead pass the
  /// property id as a byte through other entry points (__SWIG_2 and __SWIG_3). An int variable
  /// matches neither overload and must be cast to one of the two types.
  /// </summary>
  public Response ConfigSet(BusSentinelConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(BusSentinelConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum form of ConfigGet also passes the property as an int.
  /// </summary>
  public Response ConfigGet(BusSentinelConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(BusSentinelConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw byte form of ConfigSet; the id is passed without conversion.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw byte form of ConfigGet, bound to __SWIG_2 with asyncId and to __SWIG_3 without it.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.BusSentinel_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
