/*
 * Wraps a native status-callback object so that managed subclasses can receive instrument status
 * events raised on the native side. The public constructor creates the native object, owns it, and
 * registers one delegate for each virtual method that the runtime type overrides; unoverridden
 * methods are registered as null. When native code raises an event through a registered delegate,
 * a private SwigDirectorMethod adapter converts the raw ints and pointers into enums and wrapper
 * objects and calls the virtual method, which reaches the subclass override. Managed calls to the
 * virtual methods go back into native code. Disposal deletes the native object once, and only if
 * this wrapper owns it.
 */
namespace Instrument {

using System;
using System.Runtime.InteropServices;

public class IStatusCallback : IDisposable {
  /// <summary>
  /// Handle to the native object. HandleRef keeps this wrapper reachable for the duration of each
  /// P/Invoke call that receives it. It is reset to a zero handle on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// deleting, so the native delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Delegates handed to native code are kept in these fields so they stay reachable as long as
  /// this object is. A collected delegate would leave the native side holding a dead function
  /// pointer. Field N pairs with delegate type N, swigMethodTypesN and argument position N of
  /// director_connect, so the numbering must stay aligned.
  /// </summary>
  private SwigDelegateIStatusCallback_0 swigDelegate0;
  private SwigDelegateIStatusCallback_1 swigDelegate1;
  private SwigDelegateIStatusCallback_2 swigDelegate2;
  private SwigDelegateIStatusCallback_3 swigDelegate3;
  private SwigDelegateIStatusCallback_4 swigDelegate4;
  private SwigDelegateIStatusCallback_5 swigDelegate5;
  private SwigDelegateIStatusCallback_6 swigDelegate6;
  private SwigDelegateIStatusCallback_7 swigDelegate7;
  private SwigDelegateIStatusCallback_8 swigDelegate8;
  private SwigDelegateIStatusCallback_9 swigDelegate9;
  private SwigDelegateIStatusCallback_10 swigDelegate10;
  private SwigDelegateIStatusCallback_11 swigDelegate11;
  private SwigDelegateIStatusCallback_12 swigDelegate12;
  private SwigDelegateIStatusCallback_13 swigDelegate13;
  private SwigDelegateIStatusCallback_14 swigDelegate14;
  private SwigDelegateIStatusCallback_15 swigDelegate15;
  private SwigDelegateIStatusCallback_16 swigDelegate16;
  private SwigDelegateIStatusCallback_17 swigDelegate17;
  private SwigDelegateIStatusCallback_18 swigDelegate18;
  private SwigDelegateIStatusCallback_19 swigDelegate19;
  private SwigDelegateIStatusCallback_20 swigDelegate20;
  private SwigDelegateIStatusCallback_21 swigDelegate21;
  private SwigDelegateIStatusCallback_22 swigDelegate22;
  private SwigDelegateIStatusCallback_23 swigDelegate23;
  private SwigDelegateIStatusCallback_24 swigDelegate24;
  private SwigDelegateIStatusCallback_25 swigDelegate25;

  /// <summary>
  /// Wraps an existing native pointer without calling SwigDirectorConnect, so native events on that
  /// object are not routed to managed overrides. cMemoryOwn decides whether Dispose deletes the
  /// pointer.
  /// </summary>
  internal IStatusCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IStatusCallback obj) {
    // A null wrapper maps to a zero handle, so native entry points receive a null pointer rather
    // than a NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: Dispose(false) still deletes an owned native object when the wrapper was never
  /// disposed explicitly.
  /// </summary>
  ~IStatusCallback() {
    Dispose(false);
  }

  public virtual void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer would have nothing left to do.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises Dispose and the finalizer on the same instance, so the check and the
    // delete below cannot interleave.
    lock(this) {
      // A zero handle (already disposed, or wrapped from a null pointer) or a non-owned object
      // skips the delete. The handle is still cleared below.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is dropped before the native delete, so a repeated Dispose call sees false and
        // never deletes twice.
        swigCMemOwn = false;
        dna2InstrumentPINVOKE.delete_IStatusCallback(swigCPtr);
      }
      // Every path ends with a zero handle, so later calls through getCPtr pass a null pointer
      // instead of a freed one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// The virtual methods all follow one shape. When the runtime type overrides the method, the call
  /// uses the SwigExplicit native entry, which runs the native base implementation without
  /// dispatching back into the managed override. Without that, an override calling base would loop
  /// back into itself. Otherwise the ordinary native entry is used.
  /// </summary>
  public virtual void PlateStatusUpdate(Slots slot, PlateStatus state) {
    // Example: in a subclass that overrides PlateStatusUpdate and calls base.PlateStatusUpdate,
    // this check is true and the explicit entry runs. On a plain IStatusCallback instance it is
    // false.
    if (SwigDerivedClassHasMethod("PlateStatusUpdate", swigMethodTypes0))
      dna2InstrumentPINVOKE.IStatusCallback_PlateStatusUpdateSwigExplicitIStatusCallback(swigCPtr, (int)slot, (int)state);
    else
      dna2InstrumentPINVOKE.IStatusCallback_PlateStatusUpdate(swigCPtr, (int)slot, (int)state);
  }

  /// <summary>
  /// Enum arguments are passed to native code as their int values. The same holds for every enum
  /// parameter below.
  /// </summary>
  public virtual void InstrumentStatusUpdate(InstrumentStatus status) {
    if (SwigDerivedClassHasMethod("InstrumentStatusUpdate", swigMethodTypes1))
      dna2InstrumentPINVOKE.IStatusCallback_InstrumentStatusUpdateSwigExplicitIStatusCallback(swigCPtr, (int)status);
    else
      dna2InstrumentPINVOKE.IStatusCallback_InstrumentStatusUpdate(swigCPtr, (int)status);
  }

  /// <summary>
  /// remainingSeconds is passed unchanged, with no range check on this side.
  /// </summary>
  public virtual void PlateTimingStatusUpdate(Slots slot, int remainingSeconds) {
    if (SwigDerivedClassHasMethod("PlateTimingStatusUpdate", swigMethodTypes2))
      dna2InstrumentPINVOKE.IStatusCallback_PlateTimingStatusUpdateSwigExplicitIStatusCallback(swigCPtr, (int)slot, remainingSeconds);
    else
      dna2InstrumentPINVOKE.IStatusCallback_PlateTimingStatusUpdate(swigCPtr, (int)slot, remainingSeconds);
  }

  public virtual void DGStatusUpdate(DGStatus status) {
    if (SwigDerivedClassHasMethod("DGStatusUpdate", swigMethodTypes3))
      dna2InstrumentPINVOKE.IStatusCallback_DGStatusUpdateSwigExplicitIStatusCallback(swigCPtr, (int)status);
    else
      dna2InstrumentPINVOKE.IStatusCallback_DGStatusUpdate(swigCPtr, (int)status);
  }

  public virtual void TCStatusUpdate(TCStatus status) {
    if (SwigDerivedClassHasMethod("TCStatusUpdate", swigMethodTypes4))
      dna2InstrumentPINVOKE.IStatusCallback_TCStatusUpdateSwigExplicitIStatusCallback(swigCPtr, (int)status);
    else
      dna2InstrumentPINVOKE.IStatusCallback_TCStatusUpdate(swigCPtr, (int)status);
  }

  public virtual void DRStatusUpdate(DRStatus status) {
    if (SwigDerivedClassHasMethod("DRStatusUpdate", swigMethodTypes5))
      dna2InstrumentPINVOKE.IStatusCallback_DRStatusUpdateSwigExplicitIStatusCallback(swigCPtr, (int)status);
    else
      dna2InstrumentPINVOKE.IStatusCallback_DRStatusUpdate(swigCPtr, (int)status);
  }

  public virtual void HandlerStatusUpdate(HandlerStatus status) {
    if (SwigDerivedClassHasMethod("HandlerStatusUpdate", swigMethodTypes6))
      dna2InstrumentPINVOKE.IStatusCallback_HandlerStatusUpdateSwigExplicitIStatusCallback(swigCPtr, (int)status);
    else
      dna2InstrumentPINVOKE.IStatusCallback_HandlerStatusUpdate(swigCPtr, (int)status);
  }

  public virtual void RFIDStatusUpdate(RFIDStatus status) {
    if (SwigDerivedClassHasMethod("RFIDStatusUpdate", swigMethodTypes7))
      dna2InstrumentPINVOKE.IStatusCallback_RFIDStatusUpdateSwigExplicitIStatusCallback(swigCPtr, (int)status);
    else
      dna2InstrumentPINVOKE.IStatusCallback_RFIDStatusUpdate(swigCPtr, (int)status);
  }

  /// <summary>
  /// wellnum crosses as a byte, so the well number range is 0 to 255 on both sides.
  /// </summary>
  public virtual void WellStatusChanged(Slots slot, byte wellnum, WellStatus wellStatus) {
    if (SwigDerivedClassHasMethod("WellStatusChanged", swigMethodTypes8))
      dna2InstrumentPINVOKE.IStatusCallback_WellStatusChangedSwigExplicitIStatusCallback(swigCPtr, (int)slot, wellnum, (int)wellStatus);
    else
      dna2InstrumentPINVOKE.IStatusCallback_WellStatusChanged(swigCPtr, (int)slot, wellnum, (int)wellStatus);
  }

  /// <summary>
  /// All eight readback values are forwarded as-is. Their order must match both the native
  /// signature and delegate type 9.
  /// </summary>
  public virtual void TcReadbackUpdate(float time, float sampletemp, float LidTemp, float load, float encoder, ushort evnum, ushort step, ushort cycle) {
    if (SwigDerivedClassHasMethod("TcReadbackUpdate", swigMethodTypes9))
      dna2InstrumentPINVOKE.IStatusCallback_TcReadbackUpdateSwigExplicitIStatusCallback(swigCPtr, time, sampletemp, LidTemp, load, encoder, evnum, step, cycle);
    else
      dna2InstrumentPINVOKE.IStatusCallback_TcReadbackUpdate(swigCPtr, time, sampletemp, LidTemp, load, encoder, evnum, step, cycle);
  }

  /// <summary>
  /// Wrapper arguments cross as their native handles via getCPtr; a null plateTag becomes a zero
  /// pointer.
  /// </summary>
  public virtual void NewPlateScanned(BulkDataPlateRfidTag plateTag, Slots assignedSlot) {
    if (SwigDerivedClassHasMethod("NewPlateScanned", swigMethodTypes10))
      dna2InstrumentPINVOKE.IStatusCallback_NewPlateScannedSwigExplicitIStatusCallback(swigCPtr, BulkDataPlateRfidTag.getCPtr(plateTag), (int)assignedSlot);
    else
      dna2InstrumentPINVOKE.IStatusCallback_NewPlateScanned(swigCPtr, BulkDataPlateRfidTag.getCPtr(plateTag), (int)assignedSlot);
    // The native side stores an exception raised during the call as pending. This line rethrows it
    // in managed code. Only the methods that take wrapper objects perform this check.
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void NewPlateInserted(Slots InsertedSlot) {
    if (SwigDerivedClassHasMethod("NewPlateInserted", swigMethodTypes11))
      dna2InstrumentPINVOKE.IStatusCallback_NewPlateInsertedSwigExplicitIStatusCallback(swigCPtr, (int)InsertedSlot);
    else
      dna2InstrumentPINVOKE.IStatusCallback_NewPlateInserted(swigCPtr, (int)InsertedSlot);
  }

  /// <summary>
  /// The native vector behind priorityList is passed by handle, so the native side works on the
  /// same vector object this wrapper refers to.
  /// </summary>
  public virtual void PriorityUpdate(VectorInt priorityList) {
    if (SwigDerivedClassHasMethod("PriorityUpdate", swigMethodTypes12))
      dna2InstrumentPINVOKE.IStatusCallback_PriorityUpdateSwigExplicitIStatusCallback(swigCPtr, VectorInt.getCPtr(priorityList));
    else
      dna2InstrumentPINVOKE.IStatusCallback_PriorityUpdate(swigCPtr, VectorInt.getCPtr(priorityList));
    // Rethrows any exception the native call left pending, as in NewPlateScanned.
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same handle-passing and pending-exception pattern as PriorityUpdate, with a BottleVolumes
  /// wrapper.
  /// </summary>
  public virtual void VolumeChanged(BottleVolumes bottleVolumes) {
    if (SwigDerivedClassHasMethod("VolumeChanged", swigMethodTypes13))
      dna2InstrumentPINVOKE.IStatusCallback_VolumeChangedSwigExplicitIStatusCallback(swigCPtr, BottleVolumes.getCPtr(bottleVolumes));
    else
      dna2InstrumentPINVOKE.IStatusCallback_VolumeChanged(swigCPtr, BottleVolumes.getCPtr(bottleVolumes));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BottlesChanged and BottlesMisplaced share the parameter type BottleTags, but they use separate
  /// native entries and separate delegate slots, 14 and 15.
  /// </summary>
  public virtual void BottlesChanged(BottleTags bottleTags) {
    if (SwigDerivedClassHasMethod("BottlesChanged", swigMethodTypes14))
      dna2InstrumentPINVOKE.IStatusCallback_BottlesChangedSwigExplicitIStatusCallback(swigCPtr, BottleTags.getCPtr(bottleTags));
    else
      dna2InstrumentPINVOKE.IStatusCallback_BottlesChanged(swigCPtr, BottleTags.getCPtr(bottleTags));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void BottlesMisplaced(BottleTags bottleTags) {
    if (SwigDerivedClassHasMethod("BottlesMisplaced", swigMethodTypes15))
      dna2InstrumentPINVOKE.IStatusCallback_BottlesMisplacedSwigExplicitIStatusCallback(swigCPtr, BottleTags.getCPtr(bottleTags));
    else
      dna2InstrumentPINVOKE.IStatusCallback_BottlesMisplaced(swigCPtr, BottleTags.getCPtr(bottleTags));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// SlotStatusChanged passes both the slot and the lifecycle status as ints, like
  /// PlateStatusUpdate.
  /// </summary>
  public virtual void SlotStatusChanged(Slots slot, SlotLifecycleStatus status) {
    if (SwigDerivedClassHasMethod("SlotStatusChanged", swigMethodTypes16))
      dna2InstrumentPINVOKE.IStatusCallback_SlotStatusChangedSwigExplicitIStatusCallback(swigCPtr, (int)slot, (int)status);
    else
      dna2InstrumentPINVOKE.IStatusCallback_SlotStatusChanged(swigCPtr, (int)slot, (int)status);
  }

  public virtual void DoorStatusUpdate(DoorStatus status) {
    if (SwigDerivedClassHasMethod("DoorStatusUpdate", swigMethodTypes17))
      dna2InstrumentPINVOKE.IStatusCallback_DoorStatusUpdateSwigExplicitIStatusCallback(swigCPtr, (int)status);
    else
      dna2InstrumentPINVOKE.IStatusCallback_DoorStatusUpdate(swigCPtr, (int)status);
  }

  /// <summary>
  /// Parameterless events use the empty type arrays 18 and 19 when looking up an override.
  /// </summary>
  public virtual void PowerButtonPushed() {
    if (SwigDerivedClassHasMethod("PowerButtonPushed", swigMethodTypes18))
      dna2InstrumentPINVOKE.IStatusCallback_PowerButtonPushedSwigExplicitIStatusCallback(swigCPtr);
    else
      dna2InstrumentPINVOKE.IStatusCallback_PowerButtonPushed(swigCPtr);
  }

  public virtual void WasteOverflowSensorCleared() {
    if (SwigDerivedClassHasMethod("WasteOverflowSensorCleared", swigMethodTypes19))
      dna2InstrumentPINVOKE.IStatusCallback_WasteOverflowSensorClearedSwigExplicitIStatusCallback(swigCPtr);
    else
      dna2InstrumentPINVOKE.IStatusCallback_WasteOverflowSensorCleared(swigCPtr);
  }

  /// <summary>
  /// The error type and code are two independent enums, each sent as its int value.
  /// </summary>
  public virtual void InstrumentHadError(InstrumentErrorType type, InstrumentErrorCodes code) {
    if (SwigDerivedClassHasMethod("InstrumentHadError", swigMethodTypes20))
      dna2InstrumentPINVOKE.IStatusCallback_InstrumentHadErrorSwigExplicitIStatusCallback(swigCPtr, (int)type, (int)code);
    else
      dna2InstrumentPINVOKE.IStatusCallback_InstrumentHadError(swigCPtr, (int)type, (int)code);
  }

  public virtual void InstrumentClearedError(InstrumentErrorCodes code) {
    if (SwigDerivedClassHasMethod("InstrumentClearedError", swigMethodTypes21))
      dna2InstrumentPINVOKE.IStatusCallback_InstrumentClearedErrorSwigExplicitIStatusCallback(swigCPtr, (int)code);
    else
      dna2InstrumentPINVOKE.IStatusCallback_InstrumentClearedError(swigCPtr, (int)code);
  }

  public virtual void NewPlateSlotAvailability(SlotAvailability availability) {
    if (SwigDerivedClassHasMethod("NewPlateSlotAvailability", swigMethodTypes22))
      dna2InstrumentPINVOKE.IStatusCallback_NewPlateSlotAvailabilitySwigExplicitIStatusCallback(swigCPtr, (int)availability);
    else
      dna2InstrumentPINVOKE.IStatusCallback_NewPlateSlotAvailability(swigCPtr, (int)availability);
  }

  /// <summary>
  /// ConsumableStatus is passed by handle and followed by the pending-exception check.
  /// </summary>
  public virtual void ReserveVolumesConsumableStatus(ConsumableStatus status) {
    if (SwigDerivedClassHasMethod("ReserveVolumesConsumableStatus", swigMethodTypes23))
      dna2InstrumentPINVOKE.IStatusCallback_ReserveVolumesConsumableStatusSwigExplicitIStatusCallback(swigCPtr, ConsumableStatus.getCPtr(status));
    else
      dna2InstrumentPINVOKE.IStatusCallback_ReserveVolumesConsumableStatus(swigCPtr, ConsumableStatus.getCPtr(status));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// buffersize is forwarded next to the vector handle, and nothing here checks it against the
  /// vector's contents.
  /// </summary>
  public virtual void CurrentCalInfo(VectorByte buffer, ushort buffersize) {
    if (SwigDerivedClassHasMethod("CurrentCalInfo", swigMethodTypes24))
      dna2InstrumentPINVOKE.IStatusCallback_CurrentCalInfoSwigExplicitIStatusCallback(swigCPtr, VectorByte.getCPtr(buffer), buffersize);
    else
      dna2InstrumentPINVOKE.IStatusCallback_CurrentCalInfo(swigCPtr, VectorByte.getCPtr(buffer), buffersize);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The summary vector is passed by handle; any exception the native call leaves pending is
  /// rethrown afterwards.
  /// </summary>
  public virtual void SlotStatusSummary(VectorSlotStatus summary) {
    if (SwigDerivedClassHasMethod("SlotStatusSummary", swigMethodTypes25))
      dna2InstrumentPINVOKE.IStatusCallback_SlotStatusSummarySwigExplicitIStatusCallback(swigCPtr, VectorSlotStatus.getCPtr(summary));
    else
      dna2InstrumentPINVOKE.IStatusCallback_SlotStatusSummary(swigCPtr, VectorSlotStatus.getCPtr(summary));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native object is created and owned first through the chained constructor, so swigCPtr is
  /// valid before the delegates are registered. This runs inside the base constructor, before any
  /// derived constructor body, yet GetType() already reports the derived runtime type.
  /// </summary>
  public IStatusCallback() : this(dna2InstrumentPINVOKE.new_IStatusCallback(), true) {
    // Only this constructor connects delegates. Objects built through the internal pointer
    // constructor never route native events to managed code.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds the delegate set once per instance, from the runtime type's overrides.
  /// </summary>
  private void SwigDirectorConnect() {
    // Example: a subclass overriding only DoorStatusUpdate gets a non-null swigDelegate17, while
    // the other 25 fields stay null and are passed as null below.
    if (SwigDerivedClassHasMethod("PlateStatusUpdate", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIStatusCallback_0(SwigDirectorMethodPlateStatusUpdate);
    if (SwigDerivedClassHasMethod("InstrumentStatusUpdate", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIStatusCallback_1(SwigDirectorMethodInstrumentStatusUpdate);
    if (SwigDerivedClassHasMethod("PlateTimingStatusUpdate", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIStatusCallback_2(SwigDirectorMethodPlateTimingStatusUpdate);
    if (SwigDerivedClassHasMethod("DGStatusUpdate", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIStatusCallback_3(SwigDirectorMethodDGStatusUpdate);
    if (SwigDerivedClassHasMethod("TCStatusUpdate", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIStatusCallback_4(SwigDirectorMethodTCStatusUpdate);
    if (SwigDerivedClassHasMethod("DRStatusUpdate", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIStatusCallback_5(SwigDirectorMethodDRStatusUpdate);
    if (SwigDerivedClassHasMethod("HandlerStatusUpdate", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIStatusCallback_6(SwigDirectorMethodHandlerStatusUpdate);
    if (SwigDerivedClassHasMethod("RFIDStatusUpdate", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIStatusCallback_7(SwigDirectorMethodRFIDStatusUpdate);
    if (SwigDerivedClassHasMethod("WellStatusChanged", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateIStatusCallback_8(SwigDirectorMethodWellStatusChanged);
    if (SwigDerivedClassHasMethod("TcReadbackUpdate", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateIStatusCallback_9(SwigDirectorMethodTcReadbackUpdate);
    if (SwigDerivedClassHasMethod("NewPlateScanned", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateIStatusCallback_10(SwigDirectorMethodNewPlateScanned);
    if (SwigDerivedClassHasMethod("NewPlateInserted", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateIStatusCallback_11(SwigDirectorMethodNewPlateInserted);
    if (SwigDerivedClassHasMethod("PriorityUpdate", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateIStatusCallback_12(SwigDirectorMethodPriorityUpdate);
    if (SwigDerivedClassHasMethod("VolumeChanged", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateIStatusCallback_13(SwigDirectorMethodVolumeChanged);
    if (SwigDerivedClassHasMethod("BottlesChanged", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateIStatusCallback_14(SwigDirectorMethodBottlesChanged);
    if (SwigDerivedClassHasMethod("BottlesMisplaced", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateIStatusCallback_15(SwigDirectorMethodBottlesMisplaced);
    if (SwigDerivedClassHasMethod("SlotStatusChanged", swigMethodTypes16))
      swigDelegate16 = new SwigDelegateIStatusCallback_16(SwigDirectorMethodSlotStatusChanged);
    if (SwigDerivedClassHasMethod("DoorStatusUpdate", swigMethodTypes17))
      swigDelegate17 = new SwigDelegateIStatusCallback_17(SwigDirectorMethodDoorStatusUpdate);
    if (SwigDerivedClassHasMethod("PowerButtonPushed", swigMethodTypes18))
      swigDelegate18 = new SwigDelegateIStatusCallback_18(SwigDirectorMethodPowerButtonPushed);
    if (SwigDerivedClassHasMethod("WasteOverflowSensorCleared", swigMethodTypes19))
      swigDelegate19 = new SwigDelegateIStatusCallback_19(SwigDirectorMethodWasteOverflowSensorCleared);
    if (SwigDerivedClassHasMethod("InstrumentHadError", swigMethodTypes20))
      swigDelegate20 = new SwigDelegateIStatusCallback_20(SwigDirectorMethodInstrumentHadError);
    if (SwigDerivedClassHasMethod("InstrumentClearedError", swigMethodTypes21))
      swigDelegate21 = new SwigDelegateIStatusCallback_21(SwigDirectorMethodInstrumentClearedError);
    if (SwigDerivedClassHasMethod("NewPlateSlotAvailability", swigMethodTypes22))
      swigDelegate22 = new SwigDelegateIStatusCallback_22(SwigDirectorMethodNewPlateSlotAvailability);
    if (SwigDerivedClassHasMethod("ReserveVolumesConsumableStatus", swigMethodTypes23))
      swigDelegate23 = new SwigDelegateIStatusCallback_23(SwigDirectorMethodReserveVolumesConsumableStatus);
    if (SwigDerivedClassHasMethod("CurrentCalInfo", swigMethodTypes24))
      swigDelegate24 = new SwigDelegateIStatusCallback_24(SwigDirectorMethodCurrentCalInfo);
    if (SwigDerivedClassHasMethod("SlotStatusSummary", swigMethodTypes25))
      swigDelegate25 = new SwigDelegateIStatusCallback_25(SwigDirectorMethodSlotStatusSummary);
    // Passes all 26 delegates positionally. The argument order is the index order 0 to 25, and it
    // must match the native connect signature. A mismatch would bind events to the wrong handlers.
    dna2InstrumentPINVOKE.IStatusCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16, swigDelegate17, swigDelegate18, swigDelegate19, swigDelegate20, swigDelegate21, swigDelegate22, swigDelegate23, swigDelegate24, swigDelegate25);
  }

  /// <summary>
  /// Decides whether methodName, with exactly the parameter types in methodTypes, is declared below
  /// IStatusCallback in the runtime type's hierarchy. Both the virtual methods and
  /// SwigDirectorConnect rely on it.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod matches the exact parameter type list, so an overload that takes int in place of
    // Slots does not count as an override. For an override, the returned MethodInfo comes from the
    // most-derived declaring class.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false when DeclaringType is IStatusCallback itself, so an unoverridden
    // method yields false. An override in any subclass, however deep, yields true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IStatusCallback));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native-to-managed adapters: each one converts raw arguments and calls the virtual method, so
  /// the subclass override receives the event. Int-to-enum casts do no range check, so a value with
  /// no named member reaches the override unchanged, for example (Slots)7.
  /// </summary>
  private void SwigDirectorMethodPlateStatusUpdate(int slot, int state) {
    PlateStatusUpdate((Slots)slot, (PlateStatus)state);
  }

  private void SwigDirectorMethodInstrumentStatusUpdate(int status) {
    InstrumentStatusUpdate((InstrumentStatus)status);
  }

  private void SwigDirectorMethodPlateTimingStatusUpdate(int slot, int remainingSeconds) {
    PlateTimingStatusUpdate((Slots)slot, remainingSeconds);
  }

  private void SwigDirectorMethodDGStatusUpdate(int status) {
    DGStatusUpdate((DGStatus)status);
  }

  private void SwigDirectorMethodTCStatusUpdate(int status) {
    TCStatusUpdate((TCStatus)status);
  }

  private void SwigDirectorMethodDRStatusUpdate(int status) {
    DRStatusUpdate((DRStatus)status);
  }

  private void SwigDirectorMethodHandlerStatusUpdate(int status) {
    HandlerStatusUpdate((HandlerStatus)status);
  }

  private void SwigDirectorMethodRFIDStatusUpdate(int status) {
    RFIDStatusUpdate((RFIDStatus)status);
  }

  private void SwigDirectorMethodWellStatusChanged(int slot, byte wellnum, int wellStatus) {
    WellStatusChanged((Slots)slot, wellnum, (WellStatus)wellStatus);
  }

  private void SwigDirectorMethodTcReadbackUpdate(float time, float sampletemp, float LidTemp, float load, float encoder, ushort evnum, ushort step, ushort cycle) {
    TcReadbackUpdate(time, sampletemp, LidTemp, load, encoder, evnum, step, cycle);
  }

  /// <summary>
  /// The wrapper is created with ownership true, so disposing or finalizing it deletes the native
  /// tag object passed in.
  /// </summary>
  private void SwigDirectorMethodNewPlateScanned(IntPtr plateTag, int assignedSlot) {
    NewPlateScanned(new BulkDataPlateRfidTag(plateTag, true), (Slots)assignedSlot);
  }

  private void SwigDirectorMethodNewPlateInserted(int InsertedSlot) {
    NewPlateInserted((Slots)InsertedSlot);
  }

  /// <summary>
  /// The VectorInt wrapper owns the pointer it receives, as with the plate tag.
  /// </summary>
  private void SwigDirectorMethodPriorityUpdate(IntPtr priorityList) {
    PriorityUpdate(new VectorInt(priorityList, true));
  }

  /// <summary>
  /// The BottleVolumes wrapper is given ownership of the incoming pointer.
  /// </summary>
  private void SwigDirectorMethodVolumeChanged(IntPtr bottleVolumes) {
    VolumeChanged(new BottleVolumes(bottleVolumes, true));
  }

  /// <summary>
  /// Each callback wraps its pointer in a new owning BottleTags instance; the same holds for
  /// BottlesMisplaced below.
  /// </summary>
  private void SwigDirectorMethodBottlesChanged(IntPtr bottleTags) {
    BottlesChanged(new BottleTags(bottleTags, true));
  }

  private void SwigDirectorMethodBottlesMisplaced(IntPtr bottleTags) {
    BottlesMisplaced(new BottleTags(bottleTags, true));
  }

  private void SwigDirectorMethodSlotStatusChanged(int slot, int status) {
    SlotStatusChanged((Slots)slot, (SlotLifecycleStatus)status);
  }

  private void SwigDirectorMethodDoorStatusUpdate(int status) {
    DoorStatusUpdate((DoorStatus)status);
  }

  private void SwigDirectorMethodPowerButtonPushed() {
    PowerButtonPushed();
  }

  private void SwigDirectorMethodWasteOverflowSensorCleared() {
    WasteOverflowSensorCleared();
  }

  private void SwigDirectorMethodInstrumentHadError(int type, int code) {
    InstrumentHadError((InstrumentErrorType)type, (InstrumentErrorCodes)code);
  }

  private void SwigDirectorMethodInstrumentClearedError(int code) {
    InstrumentClearedError((InstrumentErrorCodes)code);
  }

  private void SwigDirectorMethodNewPlateSlotAvailability(int availability) {
    NewPlateSlotAvailability((SlotAvailability)availability);
  }

  /// <summary>
  /// The ConsumableStatus wrapper takes ownership of the pointer.
  /// </summary>
  private void SwigDirectorMethodReserveVolumesConsumableStatus(IntPtr status) {
    ReserveVolumesConsumableStatus(new ConsumableStatus(status, true));
  }

  /// <summary>
  /// Unlike the other pointer adapters, this one wraps the buffer with ownership false, so
  /// disposing the VectorByte wrapper never deletes the native buffer.
  /// </summary>
  private void SwigDirectorMethodCurrentCalInfo(IntPtr buffer, ushort buffersize) {
    CurrentCalInfo(new VectorByte(buffer, false), buffersize);
  }

  /// <summary>
  /// The VectorSlotStatus wrapper owns the incoming pointer.
  /// </summary>
  private void SwigDirectorMethodSlotStatusSummary(IntPtr summary) {
    SlotStatusSummary(new VectorSlotStatus(summary, true));
  }

  /// <summary>
  /// Callback signatures as seen by native code: enums are int, wrapper objects are IntPtr, and
  /// primitive values keep their own type. Type N is used by swigDelegateN and the adapter it
  /// wraps.
  /// </summary>
  public delegate void SwigDelegateIStatusCallback_0(int slot, int state);
  public delegate void SwigDelegateIStatusCallback_1(int status);
  public delegate void SwigDelegateIStatusCallback_2(int slot, int remainingSeconds);
  public delegate void SwigDelegateIStatusCallback_3(int status);
  public delegate void SwigDelegateIStatusCallback_4(int status);
  public delegate void SwigDelegateIStatusCallback_5(int status);
  public delegate void SwigDelegateIStatusCallback_6(int status);
  public delegate void SwigDelegateIStatusCallback_7(int status);
  public delegate void SwigDelegateIStatusCallback_8(int slot, byte wellnum, int wellStatus);
  /// <summary>
  /// The eight parameters mirror TcReadbackUpdate in count, type and order.
  /// </summary>
  public delegate void SwigDelegateIStatusCallback_9(float time, float sampletemp, float LidTemp, float load, float encoder, ushort evnum, ushort step, ushort cycle);
  public delegate void SwigDelegateIStatusCallback_10(IntPtr plateTag, int assignedSlot);
  public delegate void SwigDelegateIStatusCallback_11(int InsertedSlot);
  public delegate void SwigDelegateIStatusCallback_12(IntPtr priorityList);
  public delegate void SwigDelegateIStatusCallback_13(IntPtr bottleVolumes);
  public delegate void SwigDelegateIStatusCallback_14(IntPtr bottleTags);
  public delegate void SwigDelegateIStatusCallback_15(IntPtr bottleTags);
  public delegate void SwigDelegateIStatusCallback_16(int slot, int status);
  public delegate void SwigDelegateIStatusCallback_17(int status);
  public delegate void SwigDelegateIStatusCallback_18();
  public delegate void SwigDelegateIStatusCallback_19();
  public delegate void SwigDelegateIStatusCallback_20(int type, int code);
  public delegate void SwigDelegateIStatusCallback_21(int code);
  public delegate void SwigDelegateIStatusCallback_22(int availability);
  public delegate void SwigDelegateIStatusCallback_23(IntPtr status);
  /// <summary>
  /// The buffer pointer and its size arrive as separate arguments.
  /// </summary>
  public delegate void SwigDelegateIStatusCallback_24(IntPtr buffer, ushort buffersize);
  public delegate void SwigDelegateIStatusCallback_25(IntPtr summary);

  /// <summary>
  /// Exact parameter signatures used by SwigDerivedClassHasMethod to find overrides. Array N must
  /// list the same types, in the same order, as the Nth virtual method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Slots), typeof(PlateStatus) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(InstrumentStatus) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Slots), typeof(int) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(DGStatus) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(TCStatus) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(DRStatus) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(HandlerStatus) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(RFIDStatus) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(Slots), typeof(byte), typeof(WellStatus) };
  /// <summary>
  /// Five floats followed by three ushorts, matching TcReadbackUpdate.
  /// </summary>
  private static Type[] swigMethodTypes9 = new Type[] { typeof(float), typeof(float), typeof(float), typeof(float), typeof(float), typeof(ushort), typeof(ushort), typeof(ushort) };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(BulkDataPlateRfidTag), typeof(Slots) };
  private static Type[] swigMethodTypes11 = new Type[] { typeof(Slots) };
  private static Type[] swigMethodTypes12 = new Type[] { typeof(VectorInt) };
  private static Type[] swigMethodTypes13 = new Type[] { typeof(BottleVolumes) };
  private static Type[] swigMethodTypes14 = new Type[] { typeof(BottleTags) };
  private static Type[] swigMethodTypes15 = new Type[] { typeof(BottleTags) };
  private static Type[] swigMethodTypes16 = new Type[] { typeof(Slots), typeof(SlotLifecycleStatus) };
  private static Type[] swigMethodTypes17 = new Type[] { typeof(DoorStatus) };
  /// <summary>
  /// Empty arrays match only parameterless overloads, here PowerButtonPushed and
  /// WasteOverflowSensorCleared.
  /// </summary>
  private static Type[] swigMethodTypes18 = new Type[] {  };
  private static Type[] swigMethodTypes19 = new Type[] {  };
  private static Type[] swigMethodTypes20 = new Type[] { typeof(InstrumentErrorType), typeof(InstrumentErrorCodes) };
  private static Type[] swigMethodTypes21 = new Type[] { typeof(InstrumentErrorCodes) };
  private static Type[] swigMethodTypes22 = new Type[] { typeof(SlotAvailability) };
  private static Type[] swigMethodTypes23 = new Type[] { typeof(ConsumableStatus) };
  /// <summary>
  /// VectorByte followed by ushort, matching CurrentCalInfo.
  /// </summary>
  private static Type[] swigMethodTypes24 = new Type[] { typeof(VectorByte), typeof(ushort) };
  private static Type[] swigMethodTypes25 = new Type[] { typeof(VectorSlotStatus) };
}

}
