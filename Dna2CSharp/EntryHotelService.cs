/*
 * Wraps a native entry-hotel object behind an IDisposable handle. The public constructor creates
 * the object natively and takes ownership of it. Each Set/ClearSlotReserved call passes the stored
 * handle and the slot id as an int, and gets the native result back wrapped in a Response that
 * owns it. Dispose, whether called directly or from the finalizer, frees the native object at most
 * once and zeroes the handle, so any later call passes that zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class EntryHotelService : IDisposable {
  /// <summary>
  /// The handle's wrapper is this object, so the object stays reachable for the length of each
  /// native call that receives the handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before deleting,
  /// so a second pass cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal EntryHotelService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EntryHotelService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EntryHotelService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_EntryHotelService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passes true for ownership, so the new wrapper deletes the native object on Dispose; getCPtr
  /// turns any null argument into a zero pointer for native code.
  /// </summary>
  public EntryHotelService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__entry_hotel_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_EntryHotelService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__entry_hotel_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public Response SetSlotReserved(HotelSlotId_e SlotId, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelService_SetSlotReserved__SWIG_0(swigCPtr, (int)SlotId, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetSlotReserved(HotelSlotId_e SlotId, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelService_SetSlotReserved__SWIG_1(swigCPtr, (int)SlotId, asyncId), true);
    return ret;
  }

  public Response SetSlotReserved(HotelSlotId_e SlotId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelService_SetSlotReserved__SWIG_2(swigCPtr, (int)SlotId), true);
    return ret;
  }

  public Response ClearSlotReserved(HotelSlotId_e SlotId, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelService_ClearSlotReserved__SWIG_0(swigCPtr, (int)SlotId, asyncId, timeoutMs), true);
    return ret;
  }

  public Response ClearSlotReserved(HotelSlotId_e SlotId, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelService_ClearSlotReserved__SWIG_1(swigCPtr, (int)SlotId, asyncId), true);
    return ret;
  }

  public Response ClearSlotReserved(HotelSlotId_e SlotId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelService_ClearSlotReserved__SWIG_2(swigCPtr, (int)SlotId), true);
    return ret;
  }

}
