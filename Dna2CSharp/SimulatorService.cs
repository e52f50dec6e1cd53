/*
 * Exposes a native service to managed code. Each public method passes the stored native pointer
 * and its own arguments to a matching Dna2PINVOKE entry point, then rethrows any exception the
 * native side left pending. Every method except VerifyApiVersion wraps the returned native pointer
 * in a new Response. Construction goes through the internal constructor, which gives the base
 * class an upcast pointer while this class keeps the original pointer and its own ownership flag.
 * Dispose, under a lock on the instance, releases this class's native object and then calls
 * base.Dispose. Overloads with fewer arguments call separate entry points and fill in no defaults
 * on the managed side.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Two native pointers exist side by side: the base class receives the upcast one from the
/// constructor, and this class keeps the original in swigCPtr, which Dispose releases before
/// calling base.Dispose.
/// </summary>
public class SimulatorService : IService {
  /// <summary>
  /// Native object every call is forwarded to; HandleRef keeps this instance from being collected
  /// while a native call uses the pointer. Dispose sets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. The public constructor passes true, and
  /// the internal one copies cMemoryOwn. Dispose clears it before deleting, so a second Dispose
  /// cannot delete again.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives the pointer from SimulatorService_SWIGSmartPtrUpcast with ownership
  /// true, whatever cMemoryOwn is; only the derived flag follows the caller. The upcast and base
  /// constructor run before this body, so the base is set up before swigCPtr is assigned.
  /// </summary>
  internal SimulatorService(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.SimulatorService_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a SimulatorService to native calls; a null argument becomes a zero
  /// handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(SimulatorService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Can run more than once: after the first pass the handle is zero and the flag false, so later
  /// passes go straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // The lock keeps two threads from both seeing a live handle and deleting the same native
    // object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          // Cleared before the delete call, so a repeated or re-entrant Dispose finds the flag
          // false and does not delete again.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_SimulatorService(swigCPtr);
        }
        // Zeroed even when this wrapper did not own the object. Methods called afterwards pass
        // IntPtr.Zero to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs after this class has released its pointer, and also runs when the handle was already
      // zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native pointer goes to the internal constructor with ownership true, so Dispose will
  /// delete the object this creates.
  /// </summary>
  public SimulatorService(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_SimulatorService(DeviceInfo.getCPtr(info), serviceId), true) {
    // Checked only after the returned pointer has already been wrapped by this instance and its
    // base.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool directly; unlike the other calls, it creates no Response.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.SimulatorService_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix rule for this family: the number counts the trailing parameters left off. This full
  /// form calls __SWIG_0, and PlateAdded(3) with slot 3 alone calls __SWIG_4.
  /// </summary>
  public Response PlateAdded(byte slotid, byte dodg, byte dotc, byte dodr, ulong asyncId) {
    // The Response gets true as its ownership argument, handing it the returned native pointer.
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAdded__SWIG_0(swigCPtr, slotid, dodg, dotc, dodr, asyncId), true);
    // Checked after the Response is built: if native code left an exception pending, it is thrown
    // here and ret is never returned.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaves off only asyncId, so it calls __SWIG_1; no async id value is sent.
  /// </summary>
  public Response PlateAdded(byte slotid, byte dodg, byte dotc, byte dodr) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAdded__SWIG_1(swigCPtr, slotid, dodg, dotc, dodr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateAdded(byte slotid, byte dodg, byte dotc) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAdded__SWIG_2(swigCPtr, slotid, dodg, dotc), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateAdded(byte slotid, byte dodg) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAdded__SWIG_3(swigCPtr, slotid, dodg), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the slot is sent; dodg, dotc, dodr and asyncId are all omitted (suffix 4).
  /// </summary>
  public Response PlateAdded(byte slotid) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAdded__SWIG_4(swigCPtr, slotid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No slot or other value is passed; only the service pointer reaches __SWIG_5.
  /// </summary>
  public Response PlateAdded() {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAdded__SWIG_5(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same suffix rule: with slot and asyncId it calls __SWIG_0, and PlateRemoved() calls __SWIG_2.
  /// </summary>
  public Response PlateRemoved(byte slotid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateRemoved__SWIG_0(swigCPtr, slotid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits asyncId only and calls __SWIG_1.
  /// </summary>
  public Response PlateRemoved(byte slotid) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateRemoved__SWIG_1(swigCPtr, slotid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateRemoved() {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateRemoved__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each byte argument covers 0 to 255, so a station or state above 255 cannot be sent through
  /// these overloads; a caller holding an int must cast it.
  /// </summary>
  public Response Processing(byte slotid, byte station, byte state, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_Processing__SWIG_0(swigCPtr, slotid, station, state, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Processing(byte slotid, byte station, byte state) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_Processing__SWIG_1(swigCPtr, slotid, station, state), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Processing(byte slotid, byte station) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_Processing__SWIG_2(swigCPtr, slotid, station), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Slot only: station, state and asyncId are left off (suffix 3).
  /// </summary>
  public Response Processing(byte slotid) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_Processing__SWIG_3(swigCPtr, slotid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Processing() {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_Processing__SWIG_4(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// from and to go after slotid in that order; swapping them at a call site still compiles, since
  /// all three are bytes.
  /// </summary>
  public Response PlateMoved(byte slotid, byte from, byte to, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateMoved__SWIG_0(swigCPtr, slotid, from, to, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateMoved(byte slotid, byte from, byte to) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateMoved__SWIG_1(swigCPtr, slotid, from, to), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateMoved(byte slotid, byte from) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateMoved__SWIG_2(swigCPtr, slotid, from), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateMoved(byte slotid) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateMoved__SWIG_3(swigCPtr, slotid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Empty form: only the service pointer is passed, to __SWIG_4.
  /// </summary>
  public Response PlateMoved() {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateMoved__SWIG_4(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a station but no slot. Abort(station) calls __SWIG_1 and Abort() calls __SWIG_2.
  /// </summary>
  public Response Abort(byte station, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_Abort__SWIG_0(swigCPtr, station, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Abort(byte station) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_Abort__SWIG_1(swigCPtr, station), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response Abort() {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_Abort__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four byte values plus asyncId. Dropping one argument at a time from the end steps the suffix
  /// from __SWIG_0 here up to __SWIG_5 for the empty form.
  /// </summary>
  public Response PlateLayoutDefined(byte egchips, byte probechips, byte egwells, byte probewells, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateLayoutDefined__SWIG_0(swigCPtr, egchips, probechips, egwells, probewells, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateLayoutDefined(byte egchips, byte probechips, byte egwells, byte probewells) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateLayoutDefined__SWIG_1(swigCPtr, egchips, probechips, egwells, probewells), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateLayoutDefined(byte egchips, byte probechips, byte egwells) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateLayoutDefined__SWIG_2(swigCPtr, egchips, probechips, egwells), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateLayoutDefined(byte egchips, byte probechips) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateLayoutDefined__SWIG_3(swigCPtr, egchips, probechips), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateLayoutDefined(byte egchips) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateLayoutDefined__SWIG_4(swigCPtr, egchips), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No layout values are passed; only the service pointer reaches __SWIG_5.
  /// </summary>
  public Response PlateLayoutDefined() {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateLayoutDefined__SWIG_5(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the PlateAdded and PlateLayoutDefined arguments in one call: the four plate values, then
  /// the four layout values, then asyncId. With nine parameters, the suffix runs from __SWIG_0 here
  /// to __SWIG_9 for the empty form.
  /// </summary>
  public Response PlateAddedLayoutDefined(byte slotid, byte dodg, byte dotc, byte dodr, byte egchips, byte probechips, byte egwells, byte probewells, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_0(swigCPtr, slotid, dodg, dotc, dodr, egchips, probechips, egwells, probewells, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateAddedLayoutDefined(byte slotid, byte dodg, byte dotc, byte dodr, byte egchips, byte probechips, byte egwells, byte probewells) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_1(swigCPtr, slotid, dodg, dotc, dodr, egchips, probechips, egwells, probewells), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateAddedLayoutDefined(byte slotid, byte dodg, byte dotc, byte dodr, byte egchips, byte probechips, byte egwells) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_2(swigCPtr, slotid, dodg, dotc, dodr, egchips, probechips, egwells), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateAddedLayoutDefined(byte slotid, byte dodg, byte dotc, byte dodr, byte egchips, byte probechips) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_3(swigCPtr, slotid, dodg, dotc, dodr, egchips, probechips), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Of the layout values only egchips is passed; the other three and asyncId are left off (suffix
  /// 4).
  /// </summary>
  public Response PlateAddedLayoutDefined(byte slotid, byte dodg, byte dotc, byte dodr, byte egchips) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_4(swigCPtr, slotid, dodg, dotc, dodr, egchips), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the four plate values are sent; all four layout values and asyncId are omitted (suffix
  /// 5).
  /// </summary>
  public Response PlateAddedLayoutDefined(byte slotid, byte dodg, byte dotc, byte dodr) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_5(swigCPtr, slotid, dodg, dotc, dodr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateAddedLayoutDefined(byte slotid, byte dodg, byte dotc) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_6(swigCPtr, slotid, dodg, dotc), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateAddedLayoutDefined(byte slotid, byte dodg) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_7(swigCPtr, slotid, dodg), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PlateAddedLayoutDefined(byte slotid) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_8(swigCPtr, slotid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Empty form (__SWIG_9): only the service pointer is passed.
  /// </summary>
  public Response PlateAddedLayoutDefined() {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_PlateAddedLayoutDefined__SWIG_9(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, this wraps the native result in a Response instead of returning a
  /// bool.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the service pointer and the optional asyncId are sent; no file name or content is passed
  /// from managed code.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum overloads use __SWIG_0 and __SWIG_1, and the byte overloads further down use __SWIG_2
  /// and __SWIG_3, so the suffix-counting rule does not hold across the two ConfigSet groups.
  /// </summary>
  public Response ConfigSet(SimulatorServiceConfigurationIds property, double value, ulong asyncId) {
    // (int)property sends the enum's numeric value; a value cast into
    // SimulatorServiceConfigurationIds with no named member is passed through unchecked.
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without asyncId; the value is passed as a double in both forms.
  /// </summary>
  public Response ConfigSet(SimulatorServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gives back a Response rather than a double, so the caller reads the result from that Response.
  /// </summary>
  public Response ConfigGet(SimulatorServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(SimulatorServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw byte id instead of the enum, so ids with no enum member can be sent; the id goes
  /// to native code as a byte, without the int cast.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id read, paired with ConfigSet(byte, ...); this form calls __SWIG_2 and the one without
  /// asyncId calls __SWIG_3.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A call such as ConfigGet(2) picks this byte form rather than the enum one, because the int
  /// constant 2 converts implicitly to byte but not to the enum.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.SimulatorService_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
