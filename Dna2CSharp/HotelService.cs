/*
 * Wraps a native hotel object built from a message dispatcher, a command service, a configuration
 * service and device info, and owned by this wrapper until Dispose deletes it. Its bottle-volume,
 * waste-bottle, slot-status, sensor-power and configuration calls each pass the stored handle plus
 * any enum arguments cast to int. Each wraps the native result in a Response or
 * BulkDataHotelSlotStatus that owns it. Most calls come as overloads that drop trailing asyncId or
 * timeoutMs arguments, and each overload has its own native entry point.
 */
using System;
using System.Runtime.InteropServices;

public class HotelService : IDisposable {
  /// <summary>
  /// After Dispose this becomes a zero handle, and the methods keep passing it without checking.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HotelService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HotelService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HotelService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// disposing is never consulted: both the finalizer path and the explicit path delete the native
  /// object if it is owned, then zero the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_HotelService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Throws any exception the native constructor left pending; by then the chained this(...) has
  /// already run, so the wrapper already holds the handle.
  /// </summary>
  public HotelService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__hotel_service__Commands_t _cmd_service, SWIGTYPE_p_ClientUavcanServiceT_dna__hotel_service__Configuration_t _config_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_HotelService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__hotel_service__Commands_t.getCPtr(_cmd_service), SWIGTYPE_p_ClientUavcanServiceT_dna__hotel_service__Configuration_t.getCPtr(_config_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a Response that owns the native result. This overload passes both asyncId and
  /// timeoutMs, and the shorter overloads below omit them from the right.
  /// </summary>
  public Response GetBottleVolume(RfidModuleIndex_e RfidModuleIndex, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.HotelService_GetBottleVolume__SWIG_0(swigCPtr, (int)RfidModuleIndex, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetBottleVolume(RfidModuleIndex_e RfidModuleIndex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_GetBottleVolume__SWIG_1(swigCPtr, (int)RfidModuleIndex, asyncId), true);
    return ret;
  }

  public Response GetBottleVolume(RfidModuleIndex_e RfidModuleIndex) {
    Response ret = new Response(Dna2PINVOKE.HotelService_GetBottleVolume__SWIG_2(swigCPtr, (int)RfidModuleIndex), true);
    return ret;
  }

  /// <summary>
  /// Volume is a uint and is sent unchanged; the overloads without asyncId and timeoutMs still send
  /// it.
  /// </summary>
  public Response SetBottleVolume(RfidModuleIndex_e RfidModuleIndex, uint Volume, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.HotelService_SetBottleVolume__SWIG_0(swigCPtr, (int)RfidModuleIndex, Volume, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetBottleVolume(RfidModuleIndex_e RfidModuleIndex, uint Volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_SetBottleVolume__SWIG_1(swigCPtr, (int)RfidModuleIndex, Volume, asyncId), true);
    return ret;
  }

  public Response SetBottleVolume(RfidModuleIndex_e RfidModuleIndex, uint Volume) {
    Response ret = new Response(Dna2PINVOKE.HotelService_SetBottleVolume__SWIG_2(swigCPtr, (int)RfidModuleIndex, Volume), true);
    return ret;
  }

  /// <summary>
  /// Sends only the module index; which volume is used, if any, is not decided here.
  /// </summary>
  public Response SetBottleVolume(RfidModuleIndex_e RfidModuleIndex) {
    Response ret = new Response(Dna2PINVOKE.HotelService_SetBottleVolume__SWIG_3(swigCPtr, (int)RfidModuleIndex), true);
    return ret;
  }

  public Response GetMaxBottleVolume(RfidModuleIndex_e RfidModuleIndex, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.HotelService_GetMaxBottleVolume__SWIG_0(swigCPtr, (int)RfidModuleIndex, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetMaxBottleVolume(RfidModuleIndex_e RfidModuleIndex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_GetMaxBottleVolume__SWIG_1(swigCPtr, (int)RfidModuleIndex, asyncId), true);
    return ret;
  }

  public Response GetMaxBottleVolume(RfidModuleIndex_e RfidModuleIndex) {
    Response ret = new Response(Dna2PINVOKE.HotelService_GetMaxBottleVolume__SWIG_2(swigCPtr, (int)RfidModuleIndex), true);
    return ret;
  }

  public Response GetIsWasteBottle(RfidModuleIndex_e RfidModuleIndex, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.HotelService_GetIsWasteBottle__SWIG_0(swigCPtr, (int)RfidModuleIndex, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetIsWasteBottle(RfidModuleIndex_e RfidModuleIndex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_GetIsWasteBottle__SWIG_1(swigCPtr, (int)RfidModuleIndex, asyncId), true);
    return ret;
  }

  public Response GetIsWasteBottle(RfidModuleIndex_e RfidModuleIndex) {
    Response ret = new Response(Dna2PINVOKE.HotelService_GetIsWasteBottle__SWIG_2(swigCPtr, (int)RfidModuleIndex), true);
    return ret;
  }

  /// <summary>
  /// The result is wrapped in an owned BulkDataHotelSlotStatus rather than a Response. Only
  /// timeoutMs is optional here, and there is no asyncId.
  /// </summary>
  public BulkDataHotelSlotStatus GetHotelSlotStatus(uint timeoutMs) {
    BulkDataHotelSlotStatus ret = new BulkDataHotelSlotStatus(Dna2PINVOKE.HotelService_GetHotelSlotStatus__SWIG_0(swigCPtr, timeoutMs), true);
    return ret;
  }

  public BulkDataHotelSlotStatus GetHotelSlotStatus() {
    BulkDataHotelSlotStatus ret = new BulkDataHotelSlotStatus(Dna2PINVOKE.HotelService_GetHotelSlotStatus__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The byte and ulong overloads overlap. LeftSensorPower(5) binds here, because the constant 5
  /// fits in a byte and byte converts to ulong. LeftSensorPower(300) does not fit in a byte, so it
  /// binds to the ulong overload and sends 300 as asyncId. A non-constant int variable matches
  /// neither overload and fails to compile.
  /// </summary>
  public Response LeftSensorPower(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_LeftSensorPower__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response LeftSensorPower(byte value) {
    Response ret = new Response(Dna2PINVOKE.HotelService_LeftSensorPower__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response LeftSensorPower(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_LeftSensorPower__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response LeftSensorPower() {
    Response ret = new Response(Dna2PINVOKE.HotelService_LeftSensorPower__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Follows the same binding rule as LeftSensorPower: a constant from 0 to 255 is taken as value,
  /// and a larger one becomes asyncId.
  /// </summary>
  public Response RightSensorPower(byte value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_RightSensorPower__SWIG_0(swigCPtr, value, asyncId), true);
    return ret;
  }

  public Response RightSensorPower(byte value) {
    Response ret = new Response(Dna2PINVOKE.HotelService_RightSensorPower__SWIG_1(swigCPtr, value), true);
    return ret;
  }

  public Response RightSensorPower(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_RightSensorPower__SWIG_2(swigCPtr, asyncId), true);
    return ret;
  }

  public Response RightSensorPower() {
    Response ret = new Response(Dna2PINVOKE.HotelService_RightSensorPower__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// property is cast to int and value is sent as a double. Neither ConfigSet nor ConfigGet has a
  /// timeoutMs overload.
  /// </summary>
  public Response ConfigSet(HotelServiceConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    return ret;
  }

  public Response ConfigSet(HotelServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.HotelService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    return ret;
  }

  /// <summary>
  /// Returns only a Response; this wrapper exposes no typed value for the setting.
  /// </summary>
  public Response ConfigGet(HotelServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    return ret;
  }

  public Response ConfigGet(HotelServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.HotelService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    return ret;
  }

}
