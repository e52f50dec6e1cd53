// In the global namespace: namespace Dna2 would clash with the SWIG module class Dna2.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Service wrapper over a native object. Each command comes as a pair of overloads, one with an
/// asyncId and one without, and each returns a new owning Response wrapper. Two handles are kept:
/// this class's own pointer and an upcast pointer handed to the IService base.
/// </summary>
public class MasterPlaceholder : IService {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership of this class's own pointer. It is kept apart from the base class's flag because
  /// each layer releases its own handle.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base constructor receives the pointer converted by MasterPlaceholder_SWIGSmartPtrUpcast,
  /// with ownership always true. This layer's ownership follows cMemoryOwn.
  /// </summary>
  internal MasterPlaceholder(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.MasterPlaceholder_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MasterPlaceholder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases this layer's pointer first, then calls base.Dispose while still holding the lock.
  /// Monitor locks are re-entrant, so the base can take the same lock on this instance again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_MasterPlaceholder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Builds the native object from the device info and the service id. If the native constructor
  /// records an exception, it is thrown here after the wrapper already holds the returned pointer.
  /// </summary>
  public MasterPlaceholder(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_MasterPlaceholder(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result as is; nothing on the managed side caches it.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.MasterPlaceholder_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion(ulong asyncId) {
    // The asyncId passes through unchanged. The result pointer is wrapped with ownership, so the
    // caller should dispose the Response.
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    // The same command without an asyncId. It calls a separate native entry rather than supplying
    // a default value here.
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCanStats(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_GetCanStats__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCanStats() {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_GetCanStats__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum id is converted to int for the native call. The enum overloads and the byte overloads
  /// reach different native entries.
  /// </summary>
  public Response ConfigSet(MasterPlaceholderConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(MasterPlaceholderConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(MasterPlaceholderConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(MasterPlaceholderConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte overloads take a raw id, so any value from 0 to 255 is forwarded, including values
  /// with no MasterPlaceholderConfigurationIds name.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result comes back inside a new owning Response, not as a raw double.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.MasterPlaceholder_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
