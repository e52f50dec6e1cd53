/*
 * Exposes a native EntryHotel object to managed code, using the same handle, ownership and
 * disposal scheme as the other IService wrappers. The constructor binds a native instance to a
 * DeviceInfo and a service id. Every public method sends swigCPtr plus its arguments to a
 * dedicated Dna2PINVOKE entry point and rethrows any pending native exception. Slot, bottle and
 * sensor-power commands take optional trailing arguments, and each shorter overload calls its own
 * native entry point instead of filling in a default here. Results come back as Response objects
 * that own their native memory, except VerifyApiVersion, which returns a bool.
 */
using System;
using System.Runtime.InteropServices;

public class EntryHotel : IService {
  /// <summary>
  /// Native pointer to the EntryHotel object. The HandleRef ties it to this wrapper, so the wrapper
  /// stays alive for the duration of each native call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose calls delete_EntryHotel. Wrappers built through the public constructor
  /// set it to true, while the internal constructor takes it from the caller.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Two ownership flags are in play: the upcast pointer given to IService is always marked as
  /// owned, while cMemoryOwn governs only the EntryHotel pointer kept here.
  /// </summary>
  internal EntryHotel(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.EntryHotel_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so passing a missing EntryHotel to native code gives
  /// it a null pointer instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(EntryHotel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The owned flag is reset before delete_EntryHotel runs, and the handle is zeroed afterwards, so
  /// a second Dispose skips both steps. The lock keeps concurrent Dispose calls from interleaving
  /// between the check and the delete. base.Dispose runs every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
   lock(this) {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwnDerived) {
        swigCMemOwnDerived = false;
        Dna2PINVOKE.delete_EntryHotel(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    base.Dispose(disposing);
   }
  }

  /// <summary>
  /// The returned pointer is always taken as owned. If native construction raised an error, it is
  /// rethrown before the constructor returns, so no instance reaches the caller.
  /// </summary>
  public EntryHotel(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_EntryHotel(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only member answering with a bool instead of a Response. A native error still throws here
  /// rather than being reported as false.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.EntryHotel_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId overload uses entry point _SWIG_0 and the bare overload uses _SWIG_1. The Response
  /// takes ownership of the returned pointer.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No overload accepts an asyncId without a slot id, so tagging the call requires passing slotid
  /// as well. SetSlotReserved(3) sends slot 3 through _SWIG_1.
  /// </summary>
  public Response SetSlotReserved(byte slotid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_SetSlotReserved__SWIG_0(swigCPtr, slotid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetSlotReserved(byte slotid) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_SetSlotReserved__SWIG_1(swigCPtr, slotid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends no slot id at all; the native _SWIG_2 entry point decides what that means.
  /// </summary>
  public Response SetSlotReserved() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_SetSlotReserved__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors SetSlotReserved: the same three shapes with matching _SWIG_0 to _SWIG_2 entry points,
  /// and slotid limited to 0 to 255 by its byte type.
  /// </summary>
  public Response ClearSlotReserved(byte slotid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ClearSlotReserved__SWIG_0(swigCPtr, slotid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ClearSlotReserved(byte slotid) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ClearSlotReserved__SWIG_1(swigCPtr, slotid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ClearSlotReserved() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ClearSlotReserved__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bottleid is a byte, so ids above 255 cannot be expressed. The volume is read from the returned
  /// Response, not returned directly.
  /// </summary>
  public Response GetBottleVolume(byte bottleid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_GetBottleVolume__SWIG_0(swigCPtr, bottleid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetBottleVolume(byte bottleid) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_GetBottleVolume__SWIG_1(swigCPtr, bottleid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate entry point with no bottle id, leaving the choice of bottle to the native
  /// side.
  /// </summary>
  public Response GetBottleVolume() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_GetBottleVolume__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four shapes exist, each with its own entry point from _SWIG_0 to _SWIG_3. SetBottleVolume(2,
  /// 500) binds to the bottleid-and-volume form and sends 2 and 500. volume is a uint, so negative
  /// values need an explicit cast and cannot be passed as constants.
  /// </summary>
  public Response SetBottleVolume(byte bottleid, uint volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_SetBottleVolume__SWIG_0(swigCPtr, bottleid, volume, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBottleVolume(byte bottleid, uint volume) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_SetBottleVolume__SWIG_1(swigCPtr, bottleid, volume), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends a bottle id with no volume; what volume is applied is decided by _SWIG_2 natively.
  /// </summary>
  public Response SetBottleVolume(byte bottleid) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_SetBottleVolume__SWIG_2(swigCPtr, bottleid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends neither a bottle id nor a volume.
  /// </summary>
  public Response SetBottleVolume() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_SetBottleVolume__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same three-way overload pattern as GetBottleVolume, with separate native entry points for the
  /// id-and-asyncId, id-only and argument-less forms.
  /// </summary>
  public Response GetMaxBottleVolume(byte bottleid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_GetMaxBottleVolume__SWIG_0(swigCPtr, bottleid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetMaxBottleVolume(byte bottleid) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_GetMaxBottleVolume__SWIG_1(swigCPtr, bottleid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetMaxBottleVolume() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_GetMaxBottleVolume__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The waste-bottle flag is not returned as a bool; it comes back inside the owned Response like
  /// the other bottle queries.
  /// </summary>
  public Response GetIsWasteBottle(byte bottleid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_GetIsWasteBottle__SWIG_0(swigCPtr, bottleid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetIsWasteBottle(byte bottleid) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_GetIsWasteBottle__SWIG_1(swigCPtr, bottleid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetIsWasteBottle() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_GetIsWasteBottle__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike VerifyApiVersion, this returns the version inside a Response instead of a bool.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the handle and the optional asyncId; what gets persisted is determined natively.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte overload and a ulong overload sit side by side. LeftSensorPower(5) binds to the byte
  /// form and sends 5 as the power value, because an int constant that fits converts to byte, and
  /// byte is preferred over ulong. Pass 5UL or a ulong variable to reach the asyncId-only overload.
  /// A plain int variable matches neither without a cast.
  /// </summary>
  public Response LeftSensorPower(byte leftsensorpower, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_LeftSensorPower__SWIG_0(swigCPtr, leftsensorpower, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LeftSensorPower(byte leftsensorpower) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_LeftSensorPower__SWIG_1(swigCPtr, leftsensorpower), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends no power value, only the asyncId, through its own entry point.
  /// </summary>
  public Response LeftSensorPower(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_LeftSensorPower__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LeftSensorPower() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_LeftSensorPower__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same overload layout as LeftSensorPower, with the same pitfall: a small integer constant is
  /// taken as rightsensorpower, not as asyncId.
  /// </summary>
  public Response RightSensorPower(byte rightsensorpower, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_RightSensorPower__SWIG_0(swigCPtr, rightsensorpower, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RightSensorPower(byte rightsensorpower) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_RightSensorPower__SWIG_1(swigCPtr, rightsensorpower), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached only with a ulong argument; the call carries no power value.
  /// </summary>
  public Response RightSensorPower(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_RightSensorPower__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RightSensorPower() {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_RightSensorPower__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum property is cast to int before crossing, so a member with value 7 is sent as 7. value
  /// is always sent as a double.
  /// </summary>
  public Response ConfigSet(EntryHotelConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(EntryHotelConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(EntryHotelConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(EntryHotelConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Accepts any byte as the property id, including ones with no EntryHotelConfigurationIds member,
  /// and sends it without conversion through the _SWIG_2 and _SWIG_3 entry points.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-id counterpart of ConfigGet; the value read comes back in the owned Response.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.EntryHotel_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
