/*
 * Lets C# drive a native pulse-generator service object. Every public method forwards the stored
 * native pointer to a Dna2PINVOKE entry point, then rethrows any exception the native call left
 * pending. Construction builds the native object from a DeviceInfo and a service id. It hands the
 * upcast pointer to the IService base and keeps the derived pointer and its ownership flag here.
 * Each operation has an overload with an extra asyncId and one without, and the configuration
 * calls exist keyed by the enum or by a raw byte. Dispose deletes the derived object first and
 * then lets the base release its own handle.
 */
using System;
using System.Runtime.InteropServices;

public class PulseGeneratorService : IService {
  /// <summary>
  /// Pointer to the derived native object, kept apart from the upcast pointer the base class holds;
  /// Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the derived native object; it is cleared before deletion,
  /// so a repeated Dispose skips the delete.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the pointer converted by the upcast call, always marked with true, while
  /// this class records the caller's own flag for the derived pointer.
  /// </summary>
  internal PulseGeneratorService(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.PulseGeneratorService_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so the native side receives a null pointer rather than
  /// this method throwing.
  /// </summary>
  internal static HandleRef getCPtr(PulseGeneratorService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on the instance keeps two Dispose calls from both reaching the delete; base.Dispose
  /// still runs when the handle was already zero.
  /// </summary>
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

  /// <summary>
  /// The native object is created first and the pending check follows, so a native failure surfaces
  /// as the exception rethrown from this constructor.
  /// </summary>
  public PulseGeneratorService(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_PulseGeneratorService(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.PulseGeneratorService_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload with asyncId reaches the __SWIG_0 entry point and the one without reaches
  /// __SWIG_1. Either way the returned pointer is wrapped in a new Response with true, the flag
  /// this class's own constructor uses for pointers it owns.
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
    // The enum is cast to its int value for the native call; the byte overloads below use separate
    // entry points (__SWIG_2 and __SWIG_3) and pass the id unconverted.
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
  /// Takes the property id as a plain byte, so any value from 0 to 255 is passed through without an
  /// enum.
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
