/*
 * Forwards each managed call on the instrument interface to one native entry point, passing the
 * held handle first and enum arguments as their int values. Calls that marshal a string or an
 * object handle, and GetInstrumentVersion, then check for an exception the native side left
 * pending and rethrow it; the other calls do not check. The wrapper owns the native instrument
 * only when built with cMemoryOwn true, and then Dispose deletes it once under a lock.
 */
namespace Instrument {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native instrument that InstrumentFactory creates. Each call goes straight to the
/// native object; results of the asynchronous operations arrive through the status callback.
/// </summary>
public class InstrumentAPI : IInstrumentAPI {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper and its finalizer stay alive until
  /// a native call using the handle has returned.
  /// </summary>
  internal InstrumentAPI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, which reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(InstrumentAPI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InstrumentAPI() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards make a second
  /// Dispose, or a finalizer after an explicit Dispose, fall through without deleting again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_InstrumentAPI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each Connect overload maps to its own native entry point, and its native success flag is
  /// returned as is.
  /// </summary>
  public bool Connect() {
    bool ret = dna2InstrumentPINVOKE.InstrumentAPI_Connect__SWIG_0(swigCPtr);
    return ret;
  }

  public bool Connect(string comport) {
    bool ret = dna2InstrumentPINVOKE.InstrumentAPI_Connect__SWIG_1(swigCPtr, comport);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Connect(string comport, ushort portnum) {
    bool ret = dna2InstrumentPINVOKE.InstrumentAPI_Connect__SWIG_2(swigCPtr, comport, portnum);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Connect(string comport, ushort portnum, bool checkdataConnection) {
    bool ret = dna2InstrumentPINVOKE.InstrumentAPI_Connect__SWIG_3(swigCPtr, comport, portnum, checkdataConnection);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ConnectDefault() {
    bool ret = dna2InstrumentPINVOKE.InstrumentAPI_ConnectDefault(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The caller's InstrumentInfo is filled in place; passing null sends a zero pointer.
  /// </summary>
  public void GetInstrumentInfo(InstrumentInfo info) {
    dna2InstrumentPINVOKE.InstrumentAPI_GetInstrumentInfo(swigCPtr, InstrumentInfo.getCPtr(info));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetInstrumentVersion() {
    string ret = dna2InstrumentPINVOKE.InstrumentAPI_GetInstrumentVersion(swigCPtr);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the vector's handle is passed, and its ownership flag is left unchanged, so disposing the
  /// VectorByte remains the caller's job.
  /// </summary>
  public void SetCalInfo(VectorByte calinfo) {
    dna2InstrumentPINVOKE.InstrumentAPI_SetCalInfo(swigCPtr, VectorByte.getCPtr(calinfo));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetCalInfo() {
    dna2InstrumentPINVOKE.InstrumentAPI_GetCalInfo(swigCPtr);
  }

  /// <summary>
  /// Only the handle is passed; if the LogCallback becomes unreachable its finalizer deletes its
  /// native object, so the caller holds a reference while logging should reach it.
  /// </summary>
  public void SetCallbackLog(LogCallback cb) {
    dna2InstrumentPINVOKE.InstrumentAPI_SetCallbackLog(swigCPtr, LogCallback.getCPtr(cb));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCallBackStatus(IStatusCallback cb) {
    dna2InstrumentPINVOKE.InstrumentAPI_SetCallBackStatus(swigCPtr, IStatusCallback.getCPtr(cb));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddPlate(PlateInfo plate) {
    dna2InstrumentPINVOKE.InstrumentAPI_AddPlate(swigCPtr, PlateInfo.getCPtr(plate));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AbortPlate(Slots slot) {
    dna2InstrumentPINVOKE.InstrumentAPI_AbortPlate(swigCPtr, (int)slot);
  }

  /// <summary>
  /// This is only a native call: swigCPtr and swigCMemOwn are left unchanged, so Dispose still
  /// deletes the native object afterwards.
  /// </summary>
  public void DisposeInstrument() {
    dna2InstrumentPINVOKE.InstrumentAPI_DisposeInstrument(swigCPtr);
  }

  public void NewPlate() {
    dna2InstrumentPINVOKE.InstrumentAPI_NewPlate(swigCPtr);
  }

  public void CancelNewPlate(Slots slot) {
    dna2InstrumentPINVOKE.InstrumentAPI_CancelNewPlate(swigCPtr, (int)slot);
  }

  /// <summary>
  /// The four counts go to native code with no managed range check, and the slot goes as its int
  /// value.
  /// </summary>
  public void ReserveVolumes(int EGChips, int ProbeChips, int EGWells, int ProbeWells, Slots slot) {
    dna2InstrumentPINVOKE.InstrumentAPI_ReserveVolumes(swigCPtr, EGChips, ProbeChips, EGWells, ProbeWells, (int)slot);
  }

  public void UnreserveVolumes() {
    dna2InstrumentPINVOKE.InstrumentAPI_UnreserveVolumes(swigCPtr);
  }

  public void EntryDoorControl(DoorControl state) {
    dna2InstrumentPINVOKE.InstrumentAPI_EntryDoorControl(swigCPtr, (int)state);
  }

  public void ExitDoorControl(DoorControl state) {
    dna2InstrumentPINVOKE.InstrumentAPI_ExitDoorControl(swigCPtr, (int)state);
  }

  public void SetPriority(VectorInt priorityList) {
    dna2InstrumentPINVOKE.InstrumentAPI_SetPriority(swigCPtr, VectorInt.getCPtr(priorityList));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetSlotStatus() {
    dna2InstrumentPINVOKE.InstrumentAPI_GetSlotStatus(swigCPtr);
  }

  public void GoToStandby() {
    dna2InstrumentPINVOKE.InstrumentAPI_GoToStandby(swigCPtr);
  }

}

}
