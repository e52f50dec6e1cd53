/*
 * Wraps a native chip-settings record holding a chip index, a user oil type and two float
 * drive-pressure offsets. Each value is read and written directly through dna2InstrumentPINVOKE,
 * and lifetime is handled by the same ownership flag and lock-guarded dispose as the other
 * wrappers.
 */
namespace Instrument {

using System;
using System.Runtime.InteropServices;

public class ChipInfo : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ChipInfo(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ChipInfo obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ChipInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native record only when this wrapper owns it. Zeroing the handle afterwards makes
  /// repeat calls no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_ChipInfo(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public byte ChipIndex { 
    set { dna2InstrumentPINVOKE.ChipInfo_m_ChipIndex_set(swigCPtr, value); } 
    get { return dna2InstrumentPINVOKE.ChipInfo_m_ChipIndex_get(swigCPtr); } 
  }

  public UserOilType_e OilType { 
    // The enum crosses the native boundary as an int. The getter's cast accepts values outside
    // UserOilType_e without complaint.
    set { dna2InstrumentPINVOKE.ChipInfo_m_OilType_set(swigCPtr, (int)value); } 
    get { return (UserOilType_e)dna2InstrumentPINVOKE.ChipInfo_m_OilType_get(swigCPtr); } 
  }

  public float DrivePressureMOffset { 
    // Both offsets are raw floats. Nothing here combines them or checks their range.
    set { dna2InstrumentPINVOKE.ChipInfo_m_DrivePressureMOffset_set(swigCPtr, value); } 
    get { return dna2InstrumentPINVOKE.ChipInfo_m_DrivePressureMOffset_get(swigCPtr); } 
  }

  public float DrivePressureBOffset { 
    set { dna2InstrumentPINVOKE.ChipInfo_m_DrivePressureBOffset_set(swigCPtr, value); } 
    get { return dna2InstrumentPINVOKE.ChipInfo_m_DrivePressureBOffset_get(swigCPtr); } 
  }

  /// <summary>
  /// The parameterless constructor allocates a new native record and owns it.
  /// </summary>
  public ChipInfo() : this(dna2InstrumentPINVOKE.new_ChipInfo(), true) {
  }

}

}
