/*
 * Exposes a native motion service object to managed code. Each public method passes its arguments
 * and the stored native handle to a matching Dna2PINVOKE entry point. It wraps any returned
 * pointer in a Response that owns it, then rethrows any exception the native layer left pending.
 * Methods come in pairs, with and without an asyncId, and each overload binds to its own native
 * entry point. The IService base holds a second, upcast handle to the same native object, and
 * Dispose releases the derived handle first and then the base's.
 */
using System;
using System.Runtime.InteropServices;

public class AdcBasedMotion : IService {
  /// <summary>
  /// Handle to the native object as this derived type; the base keeps its own upcast handle, so the
  /// two are released separately in Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on dispose; cleared before the delete so
  /// the delete runs at most once.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives the upcast pointer with ownership true, whatever cMemoryOwn says;
  /// only the derived ownership flag follows the caller's choice.
  /// </summary>
  internal AdcBasedMotion(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.AdcBasedMotion_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object yields a zero handle, so native calls receive a null pointer instead of the
  /// managed code throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(AdcBasedMotion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under the lock, deletes the native object only if owned, then zeroes the handle so a second
  /// call, or the finalizer after an explicit dispose, does nothing here; base.Dispose always runs
  /// last to release the upcast handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_AdcBasedMotion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null info is passed to the native constructor as a zero pointer; the resulting object is
  /// wrapped with ownership before the pending-exception check runs.
  /// </summary>
  public AdcBasedMotion(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_AdcBasedMotion(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool VerifyApiVersion() {
    // Unlike the Response-returning methods, this returns the native boolean directly, so there is
    // no wrapper to dispose.
    bool ret = Dna2PINVOKE.AdcBasedMotion_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcControlledPosition(byte direction, float speed, float change_in_adc, ushort back_off_distance, ulong asyncId) {
    // Ownership true means disposing the Response deletes its native object. This overload carries
    // asyncId; the one below omits it and binds to a separate native entry point.
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_AdcControlledPosition__SWIG_0(swigCPtr, direction, speed, change_in_adc, back_off_distance, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AdcControlledPosition(byte direction, float speed, float change_in_adc, ushort back_off_distance) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_AdcControlledPosition__SWIG_1(swigCPtr, direction, speed, change_in_adc, back_off_distance), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same pattern: the tolerance and step count go to the native side unchanged, and
  /// the returned Response owns its native result.
  /// </summary>
  public Response MoveAndAbortIfAdcChanges(byte direction, float adc_change_tolerence, uint steps, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_MoveAndAbortIfAdcChanges__SWIG_0(swigCPtr, direction, adc_change_tolerence, steps, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MoveAndAbortIfAdcChanges(byte direction, float adc_change_tolerence, uint steps) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_MoveAndAbortIfAdcChanges__SWIG_1(swigCPtr, direction, adc_change_tolerence, steps), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call, so any int value, named member or not, reaches
  /// the native side without a check here.
  /// </summary>
  public Response ConfigSet(AdcBasedMotionConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(AdcBasedMotionConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(AdcBasedMotionConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(AdcBasedMotionConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These byte overloads skip the enum and send the raw property id, through native entry points
  /// separate from the enum overloads above.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.AdcBasedMotion_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
