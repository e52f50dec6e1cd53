/*
 * Wraps a native DGMaster object in a managed class derived from IService, and forwards each
 * public call through Dna2PINVOKE using the stored handle. The constructors set up two handles.
 * The base class receives an upcast pointer that it always owns, while this class keeps its own
 * pointer in swigCPtr, plus a flag that tells Dispose whether to delete it. Every forwarding
 * method follows one order: the native call, then a check of the SWIG pending-exception slot
 * (rethrown as a managed exception), then the return. Every result except VerifyApiVersion's is
 * wrapped in a Response. Most operations come as overload sets that differ only in whether a value
 * and an asyncId are passed.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each method reads swigCPtr without checking it first. After Dispose the handle is IntPtr.Zero,
/// and that zero is what any later call hands to native code.
/// </summary>
public class DGMaster : IService {
  /// <summary>
  /// Wraps an existing native pointer. The base receives the result of DGMaster_SWIGSmartPtrUpcast
  /// with ownership fixed to true, so the base is responsible for its upcast handle whatever
  /// cMemoryOwn says. cMemoryOwn decides only whether this class's Dispose deletes cPtr itself.
  /// Passing false wraps a pointer whose lifetime is managed elsewhere.
  /// </summary>
  internal DGMaster(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.DGMaster_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    // HandleRef ties the raw pointer to this wrapper, so the garbage collector keeps the wrapper
    // alive for the length of any native call that receives the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a DGMaster to native code. A null argument yields a HandleRef around
  /// IntPtr.Zero, so the native side receives a null pointer instead of the call failing with a
  /// managed null dereference.
  /// </summary>
  internal static HandleRef getCPtr(DGMaster obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object at most once. The lock serialises concurrent Dispose calls on one
  /// instance: the first to enter sees a non-zero handle, and any later call finds IntPtr.Zero and
  /// goes straight on to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. A wrapper built with cMemoryOwn false skips the delete
        // and just forgets the pointer.
        if(swigCMemOwnDerived) {
          // The flag is cleared before delete_DGMaster runs, so even if the delete throws, a
          // repeated Dispose cannot delete the same pointer a second time.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_DGMaster(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so after Dispose no
        // wrapper keeps pointing at the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, including when the handle was already zero, so the base always gets
      // its turn to release the upcast handle. It runs inside the lock, after the derived pointer
      // is gone.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native DGMaster from the native form of info and the serviceId byte (0 to 255),
  /// then chains to the internal constructor with ownership true. This wrapper is therefore
  /// responsible for deleting the object. An int variable passed as serviceId needs an explicit
  /// cast to byte.
  /// </summary>
  public DGMaster(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_DGMaster(DeviceInfo.getCPtr(info), serviceId), true) {
    // The chained constructor has already stored both handles by the time this check runs. So when
    // native construction reports an error, the handles are in place before the exception is
    // rethrown from here.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The only call in this class that returns a plain bool instead of a Response, and the only
  /// operation with no asyncId overload. The native result is returned as is after the usual
  /// pending-exception check.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.DGMaster_VerifyApiVersion(swigCPtr);
    // Retrieve takes the held exception out of the pending slot, and it is thrown here so that the
    // caller of this method sees the native error rather than the bool.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId overload forwards that ulong unchanged alongside the handle. The bare overload
  /// calls a separate native entry point rather than supplying a default, so no asyncId value is
  /// ever chosen on the managed side.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // The returned pointer is wrapped with true as the second argument, the same flag this class's
    // own constructor uses for memory it must delete. Each call therefore produces a fresh
    // Response over whatever pointer the native call returned.
    Response ret = new Response(Dna2PINVOKE.DGMaster_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    // The Response is built before this check, so on a native error the exception propagates and
    // the already-built Response is not returned to the caller.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the handle. It goes to __SWIG_1 rather than __SWIG_0, and that numbered suffix is
  /// the only thing that distinguishes the two native entries used by this pair.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as FwVersion: an asyncId form and a bare form, each mapped to its own numbered
  /// native entry. Editing one overload never changes what the other sends.
  /// </summary>
  public Response Initialize(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_Initialize__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Carries nothing but the handle. Whatever the native side does for an Initialize without an
  /// asyncId is decided there, not in this class.
  /// </summary>
  public Response Initialize() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_Initialize__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Another pair that takes no value at all, only the optional asyncId, so the call cannot carry
  /// any plate-specific data from managed code.
  /// </summary>
  public Response ExpectPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ExpectPlate__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ExpectPlate() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ExpectPlate__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three forms: chipid with asyncId, chipid alone, and neither. There is no asyncId-only form, so
  /// RunDgChip(7) sends 7 as chipid. chipid is a byte, so a constant such as 300 matches no
  /// overload and fails to compile.
  /// </summary>
  public Response RunDgChip(byte chipid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_RunDgChip__SWIG_0(swigCPtr, chipid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes chipid but no asyncId and maps to __SWIG_1. Only the middle entry of the three numbered
  /// native calls carries the chip without an id.
  /// </summary>
  public Response RunDgChip(byte chipid) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_RunDgChip__SWIG_1(swigCPtr, chipid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless form calls a third native entry, __SWIG_2. Which chip, if any, is used when
  /// none is given is decided on the native side.
  /// </summary>
  public Response RunDgChip() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_RunDgChip__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same three-form structure as RunDgChip, through its own set of native entries. RunHsChip(3)
  /// likewise binds to the chipid overload because no single-ulong form exists.
  /// </summary>
  public Response RunHsChip(byte chipid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_RunHsChip__SWIG_0(swigCPtr, chipid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RunHsChip(byte chipid) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_RunHsChip__SWIG_1(swigCPtr, chipid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like RunDgChip(), the chip choice for a call without chipid lies wholly with the native
  /// __SWIG_2 entry.
  /// </summary>
  public Response RunHsChip() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_RunHsChip__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A value-less operation: the only optional argument is asyncId, passed unchanged.
  /// </summary>
  public Response PrimeOil(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PrimeOil__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PrimeOil() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PrimeOil__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Diagnostic and Master run modes are set through separate methods instead of one method with a
  /// mode argument. Neither takes a value beyond the optional asyncId.
  /// </summary>
  public Response SetRunModeDiagnostic(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SetRunModeDiagnostic__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetRunModeDiagnostic() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SetRunModeDiagnostic__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The counterpart of SetRunModeDiagnostic. Each mode has its own pair of native entry points, so
  /// a new mode would need a new method pair rather than a new argument value.
  /// </summary>
  public Response SetRunModeMaster(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SetRunModeMaster__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetRunModeMaster() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SetRunModeMaster__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// key is a uint, the only 32-bit unsigned value parameter in this class. There is no
  /// asyncId-only form, so SetCalibrated(5) passes 5 as key. A negative constant such as -1 has no
  /// implicit conversion to uint and fails to compile.
  /// </summary>
  public Response SetCalibrated(uint key, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SetCalibrated__SWIG_0(swigCPtr, key, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes key without an asyncId. The uint goes straight to the native call with no range check
  /// on the managed side.
  /// </summary>
  public Response SetCalibrated(uint key) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SetCalibrated__SWIG_1(swigCPtr, key), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The keyless form sends only the handle. Any key the native side requires in this case is not
  /// supplied from here.
  /// </summary>
  public Response SetCalibrated() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SetCalibrated__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A value-less operation on the oil tank, optionally tagged with asyncId.
  /// </summary>
  public Response EmptyOilTank(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyOilTank__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyOilTank() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyOilTank__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// oiltype is a byte, and there is no asyncId-only overload, so FillOilTank(2) sends 2 as
  /// oiltype. A constant outside 0 to 255 matches no overload and fails to compile.
  /// </summary>
  public Response FillOilTank(byte oiltype, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillOilTank__SWIG_0(swigCPtr, oiltype, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FillOilTank(byte oiltype) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillOilTank__SWIG_1(swigCPtr, oiltype), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls __SWIG_2 with only the handle, so the oil type used in this case comes from the native
  /// side.
  /// </summary>
  public Response FillOilTank() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillOilTank__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like EmptyOilTank, this takes no value and only the optional asyncId.
  /// </summary>
  public Response EmptyWasteTank(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyWasteTank__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyWasteTank() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyWasteTank__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same three-form shape as FillOilTank: oiltype with asyncId, oiltype alone, and neither. A
  /// single integer argument always means oiltype.
  /// </summary>
  public Response SwitchOilTypeTo(byte oiltype, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SwitchOilTypeTo__SWIG_0(swigCPtr, oiltype, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SwitchOilTypeTo(byte oiltype) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SwitchOilTypeTo__SWIG_1(swigCPtr, oiltype), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With no oiltype given, the choice of type is left to the native __SWIG_2 entry.
  /// </summary>
  public Response SwitchOilTypeTo() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SwitchOilTypeTo__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the version inside a Response, unlike VerifyApiVersion, which returns a bool. The two
  /// call different native entries, and neither calls the other on the managed side.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no setting value, only the optional asyncId, so the call carries nothing but the handle
  /// and possibly that id.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// First of the float-valued settings with four overloads. With both float and ulong
  /// single-argument forms, an integer constant resolves to the ulong one.
  /// OilTrimmingGenerationPressure(2) sends 2 as asyncId, because ulong converts implicitly to
  /// float but not back, which makes ulong the better target. Writing 2f sends a pressure. A
  /// non-constant int variable has no implicit conversion to ulong, so it selects the float form.
  /// </summary>
  public Response OilTrimmingGenerationPressure(float oiltrimminggenerationpressure, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilTrimmingGenerationPressure__SWIG_0(swigCPtr, oiltrimminggenerationpressure, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value without an asyncId. The float is forwarded as a float with no range check here.
  /// </summary>
  public Response OilTrimmingGenerationPressure(float oiltrimminggenerationpressure) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilTrimmingGenerationPressure__SWIG_1(swigCPtr, oiltrimminggenerationpressure), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId-only form carries no pressure value at all. It differs from the bare form below
  /// only in passing asyncId to __SWIG_2.
  /// </summary>
  public Response OilTrimmingGenerationPressure(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilTrimmingGenerationPressure__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bare form passes only the handle, to the fourth numbered entry, __SWIG_3.
  /// </summary>
  public Response OilTrimmingGenerationPressure() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilTrimmingGenerationPressure__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four overloads and the same resolution rule as the previous pressure.
  /// OilWettingPressure(1.5f) selects the float form, while OilWettingPressure(1.5) fails to
  /// compile because a double constant converts implicitly to neither float nor ulong.
  /// </summary>
  public Response OilWettingPressure(float oilwettingpressure, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilWettingPressure__SWIG_0(swigCPtr, oilwettingpressure, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilWettingPressure(float oilwettingpressure) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilWettingPressure__SWIG_1(swigCPtr, oilwettingpressure), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A call such as OilWettingPressure(10) lands here, not in the float form, so the 10 is sent as
  /// asyncId.
  /// </summary>
  public Response OilWettingPressure(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilWettingPressure__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilWettingPressure() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilWettingPressure__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Another float setting with the four-overload pattern. To send a whole-number pressure, the
  /// argument needs an f suffix or a float-typed variable, or it becomes an asyncId.
  /// </summary>
  public Response OilDripPressure(float oildrippressure, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilDripPressure__SWIG_0(swigCPtr, oildrippressure, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilDripPressure(float oildrippressure) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilDripPressure__SWIG_1(swigCPtr, oildrippressure), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by any non-negative integer constant, as described for the other float settings.
  /// </summary>
  public Response OilDripPressure(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilDripPressure__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilDripPressure() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilDripPressure__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For ushort settings the integer case resolves the other way. DripTime(500) binds to the ushort
  /// form, because a constant within 0 to 65535 converts to ushort, and ushort converts implicitly
  /// to ulong, which makes ushort the better target. DripTime(70000) does not fit ushort and binds
  /// to the asyncId-only form instead.
  /// </summary>
  public Response DripTime(ushort driptime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DripTime__SWIG_0(swigCPtr, driptime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value travels as a ushort, so the widest value this form can send is 65535.
  /// </summary>
  public Response DripTime(ushort driptime) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DripTime__SWIG_1(swigCPtr, driptime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selected by a ulong-typed argument or by an integer constant above 65535. Either way nothing
  /// is sent as drip time.
  /// </summary>
  public Response DripTime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DripTime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DripTime() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DripTime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Identical shape to DripTime. A non-constant int variable converts implicitly to neither ushort
  /// nor ulong, so it needs a cast to select either single-argument form.
  /// </summary>
  public Response VetningTime(ushort vetningtime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_VetningTime__SWIG_0(swigCPtr, vetningtime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response VetningTime(ushort vetningtime) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_VetningTime__SWIG_1(swigCPtr, vetningtime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only asyncId. A long-typed or ulong-typed variable ends up here even when it was meant
  /// as the time.
  /// </summary>
  public Response VetningTime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_VetningTime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response VetningTime() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_VetningTime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort setting like DripTime. A constant within 0 to 65535 goes to the value form, a larger
  /// one to the asyncId form.
  /// </summary>
  public Response WettingTime(ushort wettingtime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_WettingTime__SWIG_0(swigCPtr, wettingtime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WettingTime(ushort wettingtime) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_WettingTime__SWIG_1(swigCPtr, wettingtime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WettingTime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_WettingTime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WettingTime() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_WettingTime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload ushort pattern. The value and the optional asyncId are each forwarded
  /// unchanged to one of four numbered native entries.
  /// </summary>
  public Response GenerationTime(ushort generationtime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_GenerationTime__SWIG_0(swigCPtr, generationtime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GenerationTime(ushort generationtime) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_GenerationTime__SWIG_1(swigCPtr, generationtime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No generation time is sent here, only the id.
  /// </summary>
  public Response GenerationTime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_GenerationTime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GenerationTime() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_GenerationTime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ushort-valued with four overloads. PidSettleTime(0) sends 0 as the settle time, because zero
  /// also fits ushort and ushort is the better target than ulong.
  /// </summary>
  public Response PidSettleTime(ushort pidsettletime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PidSettleTime__SWIG_0(swigCPtr, pidsettletime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidSettleTime(ushort pidsettletime) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PidSettleTime__SWIG_1(swigCPtr, pidsettletime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidSettleTime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PidSettleTime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidSettleTime() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PidSettleTime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Another ushort setting, following the DripTime resolution rules for integer constants.
  /// </summary>
  public Response HeatStakerTime(ushort heatstakertime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeatStakerTime__SWIG_0(swigCPtr, heatstakertime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeatStakerTime(ushort heatstakertime) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeatStakerTime__SWIG_1(swigCPtr, heatstakertime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeatStakerTime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeatStakerTime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeatStakerTime() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeatStakerTime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ushort range limits steps per revolution to 65535 through this method. ConfigSet with a double
  /// is the other route shown in this class, though its own limits lie in native code.
  /// </summary>
  public Response EncoderStepsPerRevolution(ushort encoderstepsperrevolution, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EncoderStepsPerRevolution__SWIG_0(swigCPtr, encoderstepsperrevolution, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// EncoderStepsPerRevolution(4096) resolves here: the constant fits ushort, and ushort beats
  /// ulong as a conversion target.
  /// </summary>
  public Response EncoderStepsPerRevolution(ushort encoderstepsperrevolution) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EncoderStepsPerRevolution__SWIG_1(swigCPtr, encoderstepsperrevolution), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EncoderStepsPerRevolution(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EncoderStepsPerRevolution__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EncoderStepsPerRevolution() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EncoderStepsPerRevolution__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float setting, so the integer-constant rule applies: MotionMillimeterPerStep(1) is an
  /// asyncId call, while MotionMillimeterPerStep(0.01f) sends the value.
  /// </summary>
  public Response MotionMillimeterPerStep(float motionmillimeterperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMillimeterPerStep__SWIG_0(swigCPtr, motionmillimeterperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionMillimeterPerStep(float motionmillimeterperstep) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMillimeterPerStep__SWIG_1(swigCPtr, motionmillimeterperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Any integer constant argument reaches this form, so nothing is sent as millimetres per step.
  /// </summary>
  public Response MotionMillimeterPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMillimeterPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionMillimeterPerStep() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMillimeterPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte setting. MotionMicroStepsPerStep(16) picks the byte form because 16 fits byte and byte
  /// converts implicitly to ulong. MotionMicroStepsPerStep(256) does not fit byte and binds to the
  /// asyncId-only form, so it compiles but sends no value.
  /// </summary>
  public Response MotionMicroStepsPerStep(byte motionmicrostepsperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMicroStepsPerStep__SWIG_0(swigCPtr, motionmicrostepsperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is a byte, so 255 is the largest micro-step count this form can carry.
  /// </summary>
  public Response MotionMicroStepsPerStep(byte motionmicrostepsperstep) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMicroStepsPerStep__SWIG_1(swigCPtr, motionmicrostepsperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionMicroStepsPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMicroStepsPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionMicroStepsPerStep() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMicroStepsPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float setting with the same integer-constant rule as the pressures:
  /// MotionMaxTravelMilliMeters(100) sends 100 as asyncId, and 100f sends the travel.
  /// </summary>
  public Response MotionMaxTravelMilliMeters(float motionmaxtravelmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMaxTravelMilliMeters__SWIG_0(swigCPtr, motionmaxtravelmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionMaxTravelMilliMeters(float motionmaxtravelmillimeters) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMaxTravelMilliMeters__SWIG_1(swigCPtr, motionmaxtravelmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by integer constants and ulong values alike. It passes asyncId to __SWIG_2 and no
  /// distance.
  /// </summary>
  public Response MotionMaxTravelMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMaxTravelMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionMaxTravelMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionMaxTravelMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte setting. MotionDirectionOutOfFlag(1) selects the byte form, and a constant such as 1000
  /// falls through to the asyncId form.
  /// </summary>
  public Response MotionDirectionOutOfFlag(byte motiondirectionoutofflag, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionDirectionOutOfFlag__SWIG_0(swigCPtr, motiondirectionoutofflag, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionDirectionOutOfFlag(byte motiondirectionoutofflag) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionDirectionOutOfFlag__SWIG_1(swigCPtr, motiondirectionoutofflag), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only asyncId crosses to native code here, with no flag value.
  /// </summary>
  public Response MotionDirectionOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionDirectionOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionDirectionOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionDirectionOutOfFlag__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort setting. Any timeout between 0 and 65535 given as a constant selects the value form.
  /// Above that, the ulong asyncId form is chosen.
  /// </summary>
  public Response PressureVacuumTimeoutSeconds(ushort pressurevacuumtimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PressureVacuumTimeoutSeconds__SWIG_0(swigCPtr, pressurevacuumtimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PressureVacuumTimeoutSeconds(ushort pressurevacuumtimeoutseconds) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PressureVacuumTimeoutSeconds__SWIG_1(swigCPtr, pressurevacuumtimeoutseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PressureVacuumTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PressureVacuumTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PressureVacuumTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_PressureVacuumTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ushort timeout with the usual four forms. HeaterTimeoutSeconds(120) sends 120 as the timeout.
  /// </summary>
  public Response HeaterTimeoutSeconds(ushort heatertimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeaterTimeoutSeconds__SWIG_0(swigCPtr, heatertimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterTimeoutSeconds(ushort heatertimeoutseconds) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeaterTimeoutSeconds__SWIG_1(swigCPtr, heatertimeoutseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calling with a ulong variable lands here even if the variable holds a small number.
  /// </summary>
  public Response HeaterTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeaterTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeaterTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeaterTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ushort pattern as the other timeouts, through its own four native entry points.
  /// </summary>
  public Response MotionTimeoutSeconds(ushort motiontimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionTimeoutSeconds__SWIG_0(swigCPtr, motiontimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionTimeoutSeconds(ushort motiontimeoutseconds) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionTimeoutSeconds__SWIG_1(swigCPtr, motiontimeoutseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte-valued speed. MotionHomingSpeed(50) sends 50 as speed, while MotionHomingSpeed(300)
  /// overflows byte and becomes an asyncId-only call.
  /// </summary>
  public Response MotionHomingSpeed(byte motionhomingspeed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionHomingSpeed__SWIG_0(swigCPtr, motionhomingspeed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionHomingSpeed(byte motionhomingspeed) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionHomingSpeed__SWIG_1(swigCPtr, motionhomingspeed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionHomingSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionHomingSpeed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionHomingSpeed() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionHomingSpeed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same byte rules as MotionHomingSpeed, through a separate set of native entries.
  /// </summary>
  public Response MotionStandardSpeed(byte motionstandardspeed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionStandardSpeed__SWIG_0(swigCPtr, motionstandardspeed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionStandardSpeed(byte motionstandardspeed) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionStandardSpeed__SWIG_1(swigCPtr, motionstandardspeed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other asyncId-only forms, this sends no speed.
  /// </summary>
  public Response MotionStandardSpeed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionStandardSpeed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionStandardSpeed() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionStandardSpeed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float position. DGHeadPositionMilliMeters(10) is taken as asyncId 10, and 10f or 10.0f sends
  /// a position.
  /// </summary>
  public Response DGHeadPositionMilliMeters(float dgheadpositionmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DGHeadPositionMilliMeters__SWIG_0(swigCPtr, dgheadpositionmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DGHeadPositionMilliMeters(float dgheadpositionmillimeters) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DGHeadPositionMilliMeters__SWIG_1(swigCPtr, dgheadpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Integer constants and ulong values both resolve to this id-only call.
  /// </summary>
  public Response DGHeadPositionMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DGHeadPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DGHeadPositionMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DGHeadPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Another float position with the same overload rules. Only a float-typed argument reaches the
  /// value form without a suffix.
  /// </summary>
  public Response HeatStakerPositionMilliMeters(float heatstakerpositionmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeatStakerPositionMilliMeters__SWIG_0(swigCPtr, heatstakerpositionmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeatStakerPositionMilliMeters(float heatstakerpositionmillimeters) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeatStakerPositionMilliMeters__SWIG_1(swigCPtr, heatstakerpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeatStakerPositionMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeatStakerPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeatStakerPositionMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_HeatStakerPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float width. ChipWidth(3) goes to the asyncId form, so the width must be written as 3f or
  /// passed from a float variable.
  /// </summary>
  public Response ChipWidth(float chipwidth, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ChipWidth__SWIG_0(swigCPtr, chipwidth, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ChipWidth(float chipwidth) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ChipWidth__SWIG_1(swigCPtr, chipwidth), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ChipWidth(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ChipWidth__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ChipWidth() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ChipWidth__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float coefficient with four overloads. A negative constant such as -1 cannot convert to
  /// ulong, so DgVacuumCurveM(-1) does select the float form, unlike DgVacuumCurveM(1).
  /// </summary>
  public Response DgVacuumCurveM(float dgvacuumcurvem, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DgVacuumCurveM__SWIG_0(swigCPtr, dgvacuumcurvem, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DgVacuumCurveM(float dgvacuumcurvem) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DgVacuumCurveM__SWIG_1(swigCPtr, dgvacuumcurvem), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DgVacuumCurveM(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DgVacuumCurveM__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DgVacuumCurveM() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DgVacuumCurveM__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same rules as DgVacuumCurveM: a positive integer constant becomes an asyncId, a negative one
  /// becomes the float value.
  /// </summary>
  public Response DgVacuumCurveB(float dgvacuumcurveb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DgVacuumCurveB__SWIG_0(swigCPtr, dgvacuumcurveb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DgVacuumCurveB(float dgvacuumcurveb) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DgVacuumCurveB__SWIG_1(swigCPtr, dgvacuumcurveb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DgVacuumCurveB(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DgVacuumCurveB__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DgVacuumCurveB() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_DgVacuumCurveB__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float offset. MotionOilPassthroughPositionOffsetMilliMeters(-2) sends an offset of -2,
  /// because negative constants have no ulong conversion. The same call with 2 sends asyncId 2 and
  /// no offset.
  /// </summary>
  public Response MotionOilPassthroughPositionOffsetMilliMeters(float motionoilpassthroughpositionoffsetmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionOilPassthroughPositionOffsetMilliMeters__SWIG_0(swigCPtr, motionoilpassthroughpositionoffsetmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionOilPassthroughPositionOffsetMilliMeters(float motionoilpassthroughpositionoffsetmillimeters) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionOilPassthroughPositionOffsetMilliMeters__SWIG_1(swigCPtr, motionoilpassthroughpositionoffsetmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionOilPassthroughPositionOffsetMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionOilPassthroughPositionOffsetMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MotionOilPassthroughPositionOffsetMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MotionOilPassthroughPositionOffsetMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort duration. EmptyTankTimeSeconds(30) sends 30, and a constant above 65535 resolves to
  /// the asyncId form instead.
  /// </summary>
  public Response EmptyTankTimeSeconds(ushort emptytanktimeseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyTankTimeSeconds__SWIG_0(swigCPtr, emptytanktimeseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyTankTimeSeconds(ushort emptytanktimeseconds) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyTankTimeSeconds__SWIG_1(swigCPtr, emptytanktimeseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyTankTimeSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyTankTimeSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyTankTimeSeconds() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyTankTimeSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float pressure under the same integer-constant rule as the other pressures.
  /// </summary>
  public Response EmptyTankPressure(float emptytankpressure, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyTankPressure__SWIG_0(swigCPtr, emptytankpressure, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyTankPressure(float emptytankpressure) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyTankPressure__SWIG_1(swigCPtr, emptytankpressure), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyTankPressure(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyTankPressure__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyTankPressure() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyTankPressure__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float pressure for filling. FillTankPressure(5) sends 5 as asyncId, and 5f sends the pressure.
  /// </summary>
  public Response FillTankPressure(float filltankpressure, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillTankPressure__SWIG_0(swigCPtr, filltankpressure, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FillTankPressure(float filltankpressure) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillTankPressure__SWIG_1(swigCPtr, filltankpressure), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FillTankPressure(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillTankPressure__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FillTankPressure() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillTankPressure__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort maximum time, so at most 65535 through this method. Integer constants in range select
  /// the value form.
  /// </summary>
  public Response FillTankMaxTimeSeconds(ushort filltankmaxtimeseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillTankMaxTimeSeconds__SWIG_0(swigCPtr, filltankmaxtimeseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FillTankMaxTimeSeconds(ushort filltankmaxtimeseconds) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillTankMaxTimeSeconds__SWIG_1(swigCPtr, filltankmaxtimeseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FillTankMaxTimeSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillTankMaxTimeSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FillTankMaxTimeSeconds() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_FillTankMaxTimeSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float pressure following the same overload resolution as the other float settings.
  /// </summary>
  public Response OilSwitchPressure(float oilswitchpressure, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchPressure__SWIG_0(swigCPtr, oilswitchpressure, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchPressure(float oilswitchpressure) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchPressure__SWIG_1(swigCPtr, oilswitchpressure), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchPressure(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchPressure__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchPressure() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchPressure__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort time with the DripTime resolution rules.
  /// </summary>
  public Response OilSwitchVentTime(ushort oilswitchventtime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchVentTime__SWIG_0(swigCPtr, oilswitchventtime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchVentTime(ushort oilswitchventtime) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchVentTime__SWIG_1(swigCPtr, oilswitchventtime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchVentTime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchVentTime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchVentTime() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchVentTime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte argument with four overloads. IsCalibrationValid(1) selects the byte form because 1
  /// fits byte. Only a ulong variable or a constant above 255 reaches the asyncId-only form.
  /// </summary>
  public Response IsCalibrationValid(byte iscalibrationvalid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_IsCalibrationValid__SWIG_0(swigCPtr, iscalibrationvalid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IsCalibrationValid(byte iscalibrationvalid) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_IsCalibrationValid__SWIG_1(swigCPtr, iscalibrationvalid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response IsCalibrationValid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_IsCalibrationValid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the handle, so no byte value reaches the native __SWIG_3 entry.
  /// </summary>
  public Response IsCalibrationValid() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_IsCalibrationValid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort volume, so 65535 is the largest value this method can carry.
  /// OilTankVolumeMicroLiters(500) sends 500.
  /// </summary>
  public Response OilTankVolumeMicroLiters(ushort oiltankvolumemicroliters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilTankVolumeMicroLiters__SWIG_0(swigCPtr, oiltankvolumemicroliters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilTankVolumeMicroLiters(ushort oiltankvolumemicroliters) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilTankVolumeMicroLiters__SWIG_1(swigCPtr, oiltankvolumemicroliters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilTankVolumeMicroLiters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilTankVolumeMicroLiters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilTankVolumeMicroLiters() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilTankVolumeMicroLiters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ushort limit and resolution as OilTankVolumeMicroLiters, through separate native entries.
  /// </summary>
  public Response WasteTankVolumeMicroLiters(ushort wastetankvolumemicroliters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_WasteTankVolumeMicroLiters__SWIG_0(swigCPtr, wastetankvolumemicroliters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteTankVolumeMicroLiters(ushort wastetankvolumemicroliters) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_WasteTankVolumeMicroLiters__SWIG_1(swigCPtr, wastetankvolumemicroliters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteTankVolumeMicroLiters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_WasteTankVolumeMicroLiters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WasteTankVolumeMicroLiters() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_WasteTankVolumeMicroLiters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A float rate. An integer constant goes to the asyncId form, so a rate of 2 must be written 2f.
  /// </summary>
  public Response EmptyWasteRateSecPerMicroLiter(float emptywasteratesecpermicroliter, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyWasteRateSecPerMicroLiter__SWIG_0(swigCPtr, emptywasteratesecpermicroliter, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyWasteRateSecPerMicroLiter(float emptywasteratesecpermicroliter) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyWasteRateSecPerMicroLiter__SWIG_1(swigCPtr, emptywasteratesecpermicroliter), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyWasteRateSecPerMicroLiter(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyWasteRateSecPerMicroLiter__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EmptyWasteRateSecPerMicroLiter() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_EmptyWasteRateSecPerMicroLiter__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort time. MinWastePumpTimeSeconds(5) sends 5 as the value, not as asyncId.
  /// </summary>
  public Response MinWastePumpTimeSeconds(ushort minwastepumptimeseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MinWastePumpTimeSeconds__SWIG_0(swigCPtr, minwastepumptimeseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MinWastePumpTimeSeconds(ushort minwastepumptimeseconds) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MinWastePumpTimeSeconds__SWIG_1(swigCPtr, minwastepumptimeseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MinWastePumpTimeSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MinWastePumpTimeSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response MinWastePumpTimeSeconds() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_MinWastePumpTimeSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort setting, limited to 65535 through this method. Constants in range pick the value
  /// form.
  /// </summary>
  public Response OilSwitchWaitTimeMs(ushort oilswitchwaittimems, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchWaitTimeMs__SWIG_0(swigCPtr, oilswitchwaittimems, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchWaitTimeMs(ushort oilswitchwaittimems) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchWaitTimeMs__SWIG_1(swigCPtr, oilswitchwaittimems), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchWaitTimeMs(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchWaitTimeMs__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchWaitTimeMs() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchWaitTimeMs__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort count, so a repeat count of up to 65535 can be sent. OilSwitchFlushRepeatCnt(3) sends
  /// 3.
  /// </summary>
  public Response OilSwitchFlushRepeatCnt(ushort oilswitchflushrepeatcnt, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchFlushRepeatCnt__SWIG_0(swigCPtr, oilswitchflushrepeatcnt, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchFlushRepeatCnt(ushort oilswitchflushrepeatcnt) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchFlushRepeatCnt__SWIG_1(swigCPtr, oilswitchflushrepeatcnt), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchFlushRepeatCnt(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchFlushRepeatCnt__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilSwitchFlushRepeatCnt() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilSwitchFlushRepeatCnt__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort timeout with the same four-overload rules.
  /// </summary>
  public Response OilRetryTimeoutSec(ushort oilretrytimeoutsec, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilRetryTimeoutSec__SWIG_0(swigCPtr, oilretrytimeoutsec, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilRetryTimeoutSec(ushort oilretrytimeoutsec) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilRetryTimeoutSec__SWIG_1(swigCPtr, oilretrytimeoutsec), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilRetryTimeoutSec(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilRetryTimeoutSec__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response OilRetryTimeoutSec() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_OilRetryTimeoutSec__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort timeout paired with StopVacuumPidTimeoutSec. Each has its own four native entries, so
  /// setting one never sends the other.
  /// </summary>
  public Response StartVacuumPidTimeoutSec(ushort startvacuumpidtimeoutsec, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_StartVacuumPidTimeoutSec__SWIG_0(swigCPtr, startvacuumpidtimeoutsec, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartVacuumPidTimeoutSec(ushort startvacuumpidtimeoutsec) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_StartVacuumPidTimeoutSec__SWIG_1(swigCPtr, startvacuumpidtimeoutsec), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartVacuumPidTimeoutSec(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_StartVacuumPidTimeoutSec__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartVacuumPidTimeoutSec() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_StartVacuumPidTimeoutSec__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The counterpart of StartVacuumPidTimeoutSec, with identical overload resolution.
  /// </summary>
  public Response StopVacuumPidTimeoutSec(ushort stopvacuumpidtimeoutsec, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_StopVacuumPidTimeoutSec__SWIG_0(swigCPtr, stopvacuumpidtimeoutsec, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopVacuumPidTimeoutSec(ushort stopvacuumpidtimeoutsec) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_StopVacuumPidTimeoutSec__SWIG_1(swigCPtr, stopvacuumpidtimeoutsec), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopVacuumPidTimeoutSec(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_StopVacuumPidTimeoutSec__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopVacuumPidTimeoutSec() {
    Response ret = new Response(Dna2PINVOKE.DGMaster_StopVacuumPidTimeoutSec__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A generic route alongside the per-setting methods. The enum is cast to int, and value is a
  /// double whatever width the matching named method uses, so any narrowing to the setting's own
  /// type happens on the native side. Unlike the named methods, there is no value-less or
  /// asyncId-only form.
  /// </summary>
  public Response ConfigSet(DGMasterConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the form above without asyncId. A float argument widens to double implicitly, so float
  /// settings can be passed directly.
  /// </summary>
  public Response ConfigSet(DGMasterConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads through the same enum id space as ConfigSet, with no value argument and an optional
  /// asyncId.
  /// </summary>
  public Response ConfigGet(DGMasterConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(DGMasterConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same operation addressed by a raw byte id instead of the enum, sent as a byte rather than
  /// the int used by the enum forms. Only a constant zero converts implicitly to the enum, so
  /// ConfigSet(3, 1.0) binds here. Ids above 255 cannot be expressed through these byte forms.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte id without asyncId. No check on the managed side ties the byte to a member of
  /// DGMasterConfigurationIds.
  /// </summary>
  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte-id read form, matching ConfigSet's byte forms. ConfigGet(4, 9UL) passes 4 as the
  /// property and 9 as asyncId.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ConfigGet(4) resolves here, because a non-zero constant has no implicit conversion to the
  /// enum.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.DGMaster_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle to this class's own native pointer, separate from the upcast handle kept by the base.
  /// Dispose resets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether to delete the native object. Dispose clears it before deleting, so the
  /// delete happens at most once per wrapper.
  /// </summary>
  private bool swigCMemOwnDerived;
}
