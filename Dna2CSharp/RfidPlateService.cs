/*
 * Wraps a native RFID plate reader. GetPlateTag reads a tag into an owned BulkDataPlateRfidTag.
 * SetPlateTag sends CrcRw, DGStatus, TCStatus, WellStatus and PlateStatus for one module index,
 * with optional asyncId and timeoutMs. The native object belongs to this wrapper from construction
 * until Dispose deletes it.
 */
using System;
using System.Runtime.InteropServices;

public class RfidPlateService : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; a wrapper made with false only
  /// borrows it.
  /// </summary>
  internal RfidPlateService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RfidPlateService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RfidPlateService() {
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
          Dna2PINVOKE.delete_RfidPlateService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public RfidPlateService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_plate_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_RfidPlateService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_plate_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads return an owned BulkDataPlateRfidTag and take no asyncId.
  /// </summary>
  public BulkDataPlateRfidTag GetPlateTag(RfidModuleIndex_e RfidModuleIndex, uint timeoutMs) {
    BulkDataPlateRfidTag ret = new BulkDataPlateRfidTag(Dna2PINVOKE.RfidPlateService_GetPlateTag__SWIG_0(swigCPtr, (int)RfidModuleIndex, timeoutMs), true);
    return ret;
  }

  public BulkDataPlateRfidTag GetPlateTag(RfidModuleIndex_e RfidModuleIndex) {
    BulkDataPlateRfidTag ret = new BulkDataPlateRfidTag(Dna2PINVOKE.RfidPlateService_GetPlateTag__SWIG_1(swigCPtr, (int)RfidModuleIndex), true);
    return ret;
  }

  /// <summary>
  /// DGStatus and WellStatus cross as native pointers through VectorByte.getCPtr, so a null vector
  /// sends a zero pointer; HandleRef keeps each VectorByte reachable until the call returns.
  /// </summary>
  public Response SetPlateTag(RfidModuleIndex_e RfidModuleIndex, ushort CrcRw, VectorByte DGStatus, byte TCStatus, VectorByte WellStatus, byte PlateStatus, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.RfidPlateService_SetPlateTag__SWIG_0(swigCPtr, (int)RfidModuleIndex, CrcRw, VectorByte.getCPtr(DGStatus), TCStatus, VectorByte.getCPtr(WellStatus), PlateStatus, asyncId, timeoutMs), true);
    // The pending-exception check runs after ret is built, so when it throws, ret is dropped and
    // never returned.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetPlateTag(RfidModuleIndex_e RfidModuleIndex, ushort CrcRw, VectorByte DGStatus, byte TCStatus, VectorByte WellStatus, byte PlateStatus, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.RfidPlateService_SetPlateTag__SWIG_1(swigCPtr, (int)RfidModuleIndex, CrcRw, VectorByte.getCPtr(DGStatus), TCStatus, VectorByte.getCPtr(WellStatus), PlateStatus, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// In the shortest form every tag field is still required; only asyncId and timeoutMs are left
  /// out.
  /// </summary>
  public Response SetPlateTag(RfidModuleIndex_e RfidModuleIndex, ushort CrcRw, VectorByte DGStatus, byte TCStatus, VectorByte WellStatus, byte PlateStatus) {
    Response ret = new Response(Dna2PINVOKE.RfidPlateService_SetPlateTag__SWIG_2(swigCPtr, (int)RfidModuleIndex, CrcRw, VectorByte.getCPtr(DGStatus), TCStatus, VectorByte.getCPtr(WellStatus), PlateStatus), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
