/*
 * Wraps a native bottle-and-fan controller manufacturing-test service object and forwards each
 * call to it through Dna2PINVOKE. The derived object holds its own native pointer and ownership
 * flag, while the base IService gets an upcast pointer with ownership true. Teardown therefore
 * runs in two stages: Dispose frees the derived native object and then hands over to base.Dispose.
 * Each command calls a native entry point with swigCPtr and wraps the returned pointer in an owned
 * Response. It then rethrows any exception the native layer queued in SWIGPendingException before
 * returning. Commands come in overload families that differ only in which trailing arguments are
 * passed.
 */
using System;
using System.Runtime.InteropServices;

public class BottleAndFanControllerMfgTest : IService {
  /// <summary>
  /// Native pointer to the derived object. HandleRef keeps this wrapper reachable for the length of
  /// each P/Invoke call, so it cannot be collected mid-call. It is reset to a zero handle once
  /// disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the derived native object. It is kept apart from the
  /// ownership the base constructor receives, which is always true here.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the pointer converted by the upcast entry point, with ownership true regardless
  /// of cMemoryOwn; cMemoryOwn only governs the derived deletion in Dispose. The base constructor
  /// runs before these two assignments.
  /// </summary>
  internal BottleAndFanControllerMfgTest(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.BottleAndFanControllerMfgTest_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a null argument reaches native code as a null pointer
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(BottleAndFanControllerMfgTest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this object so two calls cannot delete the native object twice. The flag
  /// is cleared before the delete and the handle is zeroed afterwards, so any later call skips
  /// straight to base.Dispose. base.Dispose runs on every call, whether or not a handle remained.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_BottleAndFanControllerMfgTest(swigCPtr);
        }
        // Zeroed even when not owned, so the wrapper stops using a pointer it never had to free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new owned native object from info and serviceId. The pending-exception check runs
  /// only after the pointer is wrapped, so if native construction queued an exception, this wrapper
  /// already holds whatever pointer came back when the throw happens.
  /// </summary>
  public BottleAndFanControllerMfgTest(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_BottleAndFanControllerMfgTest(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool directly. Like every command below, it throws the queued native
  /// exception, if there is one, instead of returning.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.BottleAndFanControllerMfgTest_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload with an explicit asyncId. The shorter overloads call separate native entry points
  /// that receive no asyncId, and the parameterless one receives no onoff either, so the native
  /// side decides those values. The Response is created with ownership true before the exception
  /// check, and the caller owns each one returned.
  /// </summary>
  public Response SetWaste1Valve(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetWaste1Valve__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetWaste1Valve(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetWaste1Valve__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless form: neither onoff nor asyncId crosses the boundary.
  /// </summary>
  public Response SetWaste1Valve() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetWaste1Valve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same three-overload pattern as above, against the second waste valve's native entry points.
  /// </summary>
  public Response SetWaste2Valve(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetWaste2Valve__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetWaste2Valve(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetWaste2Valve__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetWaste2Valve() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetWaste2Valve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDrOilBottle1Valve(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetDrOilBottle1Valve__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDrOilBottle1Valve(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetDrOilBottle1Valve__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDrOilBottle1Valve() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetDrOilBottle1Valve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDrOilBottle2Valve(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetDrOilBottle2Valve__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDrOilBottle2Valve(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetDrOilBottle2Valve__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDrOilBottle2Valve() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetDrOilBottle2Valve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetModuleWasteValve(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetModuleWasteValve__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetModuleWasteValve(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetModuleWasteValve__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetModuleWasteValve() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetModuleWasteValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rotatorvalvepositions passes through as a raw byte with no range check here; only the native
  /// side interprets it.
  /// </summary>
  public Response SetDgRotatorValve(byte rotatorvalvepositions, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetDgRotatorValve__SWIG_0(swigCPtr, rotatorvalvepositions, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDgRotatorValve(byte rotatorvalvepositions) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetDgRotatorValve__SWIG_1(swigCPtr, rotatorvalvepositions), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDgRotatorValve() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SetDgRotatorValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only an optional asyncId; there is no per-valve argument.
  /// </summary>
  public Response CloseAllValves(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_CloseAllValves__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CloseAllValves() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_CloseAllValves__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The start and stop pairs below follow the same with-or-without-asyncId pattern.
  /// </summary>
  public Response StartWastePump(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_StartWastePump__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartWastePump() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_StartWastePump__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopWastePump(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_StopWastePump__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopWastePump() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_StopWastePump__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, the result arrives wrapped in an owned Response rather than as a
  /// bool.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends no property or value, only the optional asyncId.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum-typed overload: the property is cast to int for the native call, so a value outside the
  /// enum's defined members is still passed through unchecked.
  /// </summary>
  public Response ConfigSet(BottleAndFanControllerMfgTestConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(BottleAndFanControllerMfgTestConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ConfigGet mirrors ConfigSet's cast to int and its split between asyncId and no-asyncId entry
  /// points.
  /// </summary>
  public Response ConfigGet(BottleAndFanControllerMfgTestConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(BottleAndFanControllerMfgTestConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte-typed overloads reach different native entry points (SWIG_2 and SWIG_3) and pass the
  /// raw id without conversion, so an id with no enum member can still be addressed. For example,
  /// ConfigSet((byte)5, 1.0) passes 5 and 1.0 unchanged.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors the byte ConfigSet overloads: the id goes through unchanged and the result is returned
  /// inside the owned Response.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.BottleAndFanControllerMfgTest_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
