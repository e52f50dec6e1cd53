/*
 * Wraps one native record through a pointer held in a HandleRef, and every property getter and
 * setter forwards to a matching dna2InstrumentPINVOKE accessor with that pointer. The public
 * constructor allocates a native instance that this wrapper owns. The internal constructor wraps
 * an existing pointer, with ownership chosen by the caller. Dispose or the finalizer deletes the
 * native record only when it is owned, then zeroes the pointer.
 */
namespace Instrument {

using System;
using System.Runtime.InteropServices;

public class DgInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DgInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so callers such as the Chips setter can pass null
  /// through to native code.
  /// </summary>
  internal static HandleRef getCPtr(DgInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DgInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Explicit disposal has already released the native record, so the finalizer is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete and the pointer is zeroed afterward, so a
          // second Dispose call, explicit or from the finalizer, skips both steps.
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_DgInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort HeatStakeTemp {
    set {
      dna2InstrumentPINVOKE.DgInfo_m_HeatStakeTemp_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.DgInfo_m_HeatStakeTemp_get(swigCPtr);
    } 
  }

  public ushort HeatStakeTime {
    set {
      dna2InstrumentPINVOKE.DgInfo_m_HeatStakeTime_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.DgInfo_m_HeatStakeTime_get(swigCPtr);
    } 
  }

  public ushort RunTimeRequired {
    set {
      dna2InstrumentPINVOKE.DgInfo_m_RunTimeRequired_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.DgInfo_m_RunTimeRequired_get(swigCPtr);
    } 
  }

  public float HeatStakePressure {
    set {
      dna2InstrumentPINVOKE.DgInfo_m_HeatStakePressure_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.DgInfo_m_HeatStakePressure_get(swigCPtr);
    } 
  }

  public float DrivePressureM {
    set {
      dna2InstrumentPINVOKE.DgInfo_DrivePressureM_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.DgInfo_DrivePressureM_get(swigCPtr);
    } 
  }

  public float DrivePressureB {
    set {
      dna2InstrumentPINVOKE.DgInfo_DrivePressureB_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.DgInfo_DrivePressureB_get(swigCPtr);
    } 
  }

  public byte NumChips {
    set {
      dna2InstrumentPINVOKE.DgInfo_m_NumChips_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.DgInfo_m_NumChips_get(swigCPtr);
    } 
  }

  public VectorChipInfo Chips {
    set {
      dna2InstrumentPINVOKE.DgInfo_m_Chips_set(swigCPtr, VectorChipInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.DgInfo_m_Chips_get(swigCPtr);
      // The returned wrapper does not own the vector, so disposing it never deletes memory reached
      // through this record, and a zero pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new VectorChipInfo(cPtr, false);
    } 
  }

  public DgInfo() : this(dna2InstrumentPINVOKE.new_DgInfo(), true) {
  }

}

}
