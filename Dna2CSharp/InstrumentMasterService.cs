/*
 * Wraps a native instrument master service with the same ownership and call pattern as the other
 * IService wrappers. The constructor creates the native object from a DeviceInfo and service id,
 * each method forwards to a Dna2PINVOKE entry and wraps the result in a Response, and a pending
 * native exception is rethrown after every call. Most operations offer a form with a trailing
 * asyncId and a form without. Dispose deletes the native object once, then hands off to the base
 * class.
 */
using System;
using System.Runtime.InteropServices;

public class InstrumentMasterService : IService {
  /// <summary>
  /// Zeroed by Dispose; any later method call passes a zero handle to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Tracks deletion duty at this level only. The base class is always constructed as owner of its
  /// upcast handle.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the result of InstrumentMasterService_SWIGSmartPtrUpcast rather than cPtr
  /// itself.
  /// </summary>
  internal InstrumentMasterService(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.InstrumentMasterService_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(InstrumentMasterService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock plus the cleared flag ensure that repeated or concurrent Dispose calls delete the
  /// native object at most once.
  /// </summary>
  protected override void Dispose ( bool disposing ) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_InstrumentMasterService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Always called, even when the handle was already zero, so base cleanup is not skipped.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The object is already owned when the pending-exception check runs, because the chained
  /// constructor has completed by then.
  /// </summary>
  public InstrumentMasterService(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_InstrumentMasterService(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns bool directly; every other operation returns a Response.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.InstrumentMasterService_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments beyond the optional asyncId.
  /// </summary>
  public Response LogRebootStatus(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_LogRebootStatus__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LogRebootStatus() {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_LogRebootStatus__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same no-argument pattern as LogRebootStatus.
  /// </summary>
  public Response LogZynqImageVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_LogZynqImageVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LogZynqImageVersion() {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_LogZynqImageVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the handle and the optional asyncId. Completion or failure comes back through the
  /// Response or a pending exception.
  /// </summary>
  public Response ReinitializeZynq(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ReinitializeZynq__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ReinitializeZynq() {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ReinitializeZynq__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No values are passed; only the request itself goes to the native call.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum ids are cast to int, values travel as double, and validation is left to the native side.
  /// </summary>
  public Response ConfigSet(InstrumentMasterServiceConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(InstrumentMasterServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(InstrumentMasterServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(InstrumentMasterServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte ids use distinct native entries from the enum form and are not checked against the enum
  /// here.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id read without asyncId, the last of the four ConfigGet/ConfigSet pairs.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.InstrumentMasterService_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
