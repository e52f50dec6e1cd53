/*
 * Wraps a native exit-hotel object that the public constructor creates and owns. SetBottleAsWaste
 * sends the RFID module index as its int value, with optional asyncId and timeoutMs, and returns
 * each result in a Response that owns the native result. Dispose deletes the native object at most
 * once and leaves a zero handle behind.
 */
using System;
using System.Runtime.InteropServices;

public class ExitHotelService : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ExitHotelService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ExitHotelService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ExitHotelService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops two threads calling Dispose at once from both seeing a live handle and deleting
  /// it twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_ExitHotelService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ExitHotelService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__exit_hotel_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_ExitHotelService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__exit_hotel_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overloads differ only in their trailing arguments, and each calls its own native entry
  /// point with just the values given. A value outside RfidModuleIndex_e is passed on as its int,
  /// unchecked.
  /// </summary>
  public Response SetBottleAsWaste(RfidModuleIndex_e RfidModuleIndex, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelService_SetBottleAsWaste__SWIG_0(swigCPtr, (int)RfidModuleIndex, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetBottleAsWaste(RfidModuleIndex_e RfidModuleIndex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelService_SetBottleAsWaste__SWIG_1(swigCPtr, (int)RfidModuleIndex, asyncId), true);
    return ret;
  }

  public Response SetBottleAsWaste(RfidModuleIndex_e RfidModuleIndex) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelService_SetBottleAsWaste__SWIG_2(swigCPtr, (int)RfidModuleIndex), true);
    return ret;
  }

}
