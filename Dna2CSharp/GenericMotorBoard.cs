/*
 * Wraps a native motor-board object so C# callers can query firmware and API versions, save
 * configuration, and read or write configuration properties. The constructor gets a native pointer
 * from Dna2PINVOKE, hands an upcast copy to the IService base and keeps the original in swigCPtr.
 * Each request method passes that handle to a Dna2PINVOKE entry point and wraps the returned
 * pointer in an owning Response. It then throws any exception the native layer left pending.
 * Dispose deletes the native object once, then lets the base release its own part.
 */
using System;
using System.Runtime.InteropServices;

public class GenericMotorBoard : IService {
  /// <summary>
  /// Native handle for this object. HandleRef ties the pointer to this wrapper so the wrapper
  /// cannot be collected while a native call is still using it; after Dispose it holds a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is cleared before the delete call,
  /// so a repeated Dispose cannot delete the same object twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the pointer converted by GenericMotorBoard_SWIGSmartPtrUpcast and is always told
  /// it owns that pointer. cMemoryOwn controls only whether this class deletes its own pointer.
  /// </summary>
  internal GenericMotorBoard(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.GenericMotorBoard_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the raw handle for passing to native calls. A null wrapper maps to a zero handle
  /// instead of throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(GenericMotorBoard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on this instance keeps two concurrent Dispose calls from both reaching the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_GenericMotorBoard(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own it. Later calls then see no
        // pointer, and base.Dispose still runs in every case.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native board for the given device and service id, owned by this wrapper. A
  /// failure recorded by the native constructor is thrown only after the base and handle are
  /// already set.
  /// </summary>
  public GenericMotorBoard(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_GenericMotorBoard(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool VerifyApiVersion() {
    // Returns the native result directly instead of through a Response. The pending-exception
    // check means ret reaches the caller only when the native call recorded no error.
    bool ret = Dna2PINVOKE.GenericMotorBoard_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overloads taking asyncId call a different native entry point than those without it, so leaving
  /// it out does not mean passing a default value from this side.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(GenericMotorBoardConfigurationIds property, double value, ulong asyncId) {
    // The enum overloads cast the property id to int before the call. The byte overloads below
    // send a raw number to their own native entry points.
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(GenericMotorBoardConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(GenericMotorBoardConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(GenericMotorBoardConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Accepts any byte as a property id. Nothing here checks it against
  /// GenericMotorBoardConfigurationIds.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.GenericMotorBoard_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
