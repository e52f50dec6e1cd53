/*
 * Wraps one native droplet-reading record behind a handle. The public constructor allocates the
 * record and owns it, while PlateInfo.DrInfo hands out wrappers that do not own theirs. Each
 * property calls a native getter or setter on every access, so no value is kept on the managed
 * side.
 */
using System;
using System.Runtime.InteropServices;

namespace Instrument {

/// <summary>
/// Managed view of the native droplet-reading settings of one plate.
/// </summary>
public class DrInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native record; it is cleared before the delete
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal DrInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DrInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DrInfo() {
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
          dna2InstrumentPINVOKE.delete_DrInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte NumOfWells {
    set {
      dna2InstrumentPINVOKE.DrInfo_m_NumOfWells_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.DrInfo_m_NumOfWells_get(swigCPtr);
    } 
  }

  public VectorWell Wells {
    set {
      dna2InstrumentPINVOKE.DrInfo_m_Wells_set(swigCPtr, VectorWell.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.DrInfo_m_Wells_get(swigCPtr);
      // A zero pointer from native code becomes null rather than a wrapper over address zero.
      return (cPtr == IntPtr.Zero) ? null : new VectorWell(cPtr, false);
    } 
  }

  public DrInfo() : this(dna2InstrumentPINVOKE.new_DrInfo(), true) {
  }

}

}
