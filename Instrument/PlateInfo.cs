/*
 * Builds a native plate request for AddPlate field by field: the public constructor allocates an
 * owned record, and each property calls a native getter or setter with no managed copy. The
 * setters for DgInfo, TcInfo, DrInfo and PlateUId pass the given wrapper's handle, leaving that
 * wrapper's ownership unchanged, and send a zero pointer for null. RipFolderPath is the only
 * property that checks for a native pending exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Instrument {

/// <summary>
/// Managed view of the native plate run request. DgInfo, TcInfo and DrInfo are records held inside the plate,
/// so their getters return non-owning wrappers that are valid while this plate is.
/// </summary>
public class PlateInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for records this wrapper allocated; Dispose deletes only those.
  /// </summary>
  protected bool swigCMemOwn;

  internal PlateInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PlateInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PlateInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock plus the zeroed handle make Dispose run its delete at most once, even if the
  /// finalizer follows an explicit call.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_PlateInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get builds a new wrapper object, so two reads give different objects over the same native
  /// pointer and compare unequal by reference.
  /// </summary>
  public DgInfo DgInfo {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_DgInfo_set(swigCPtr, DgInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.PlateInfo_m_DgInfo_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DgInfo(cPtr, false);
    } 
  }

  public TcInfo TcInfo {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_TcInfo_set(swigCPtr, TcInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.PlateInfo_m_TcInfo_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new TcInfo(cPtr, false);
    } 
  }

  public DrInfo DrInfo {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_DrInfo_set(swigCPtr, DrInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.PlateInfo_m_DrInfo_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DrInfo(cPtr, false);
    } 
  }

  /// <summary>
  /// Each flag is read from and written to the native record directly on every access.
  /// </summary>
  public bool DoDg {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_DoDg_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.PlateInfo_m_DoDg_get(swigCPtr);
    } 
  }

  public bool DoTc {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_DoTc_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.PlateInfo_m_DoTc_get(swigCPtr);
    } 
  }

  public bool DoDr {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_DoDr_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.PlateInfo_m_DoDr_get(swigCPtr);
    } 
  }

  public string RipFolderPath {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_RipFolderPath_set(swigCPtr, value);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = dna2InstrumentPINVOKE.PlateInfo_m_RipFolderPath_get(swigCPtr);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Slots crosses as int; any int casts back without error, named or not.
  /// </summary>
  public Slots SlotNum {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_SlotNum_set(swigCPtr, (int)value);
    } 
    get {
      return (Slots)dna2InstrumentPINVOKE.PlateInfo_m_SlotNum_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Passed as a float with no managed range check.
  /// </summary>
  public float WaitTimeBeforeSchdulingInS {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_WaitTimeBeforeSchdulingInS_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.PlateInfo_m_WaitTimeBeforeSchdulingInS_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The getter returns a VectorByte with cMemoryOwn false; disposing it never deletes the plate's
  /// native vector.
  /// </summary>
  public VectorByte PlateUId {
    set {
      dna2InstrumentPINVOKE.PlateInfo_m_PlateUId_set(swigCPtr, VectorByte.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.PlateInfo_m_PlateUId_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new VectorByte(cPtr, false);
    } 
  }

  public PlateInfo() : this(dna2InstrumentPINVOKE.new_PlateInfo(), true) {
  }

}

}
