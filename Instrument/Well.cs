/*
 * Wraps one native well record behind a HandleRef, and each property reads or writes one field
 * through dna2InstrumentPINVOKE. Enum values cross the boundary as int. A Well made with new owns
 * its record and deletes it on Dispose, while one returned by VectorWell's indexer only borrows an
 * element.
 */
namespace Instrument {

using System;
using System.Runtime.InteropServices;

public class Well : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// A false cMemoryOwn gives a borrowing view whose Dispose leaves the record alone.
  /// </summary>
  internal Well(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle, so VectorWell.Add and setitem can pass a null Well.
  /// </summary>
  internal static HandleRef getCPtr(Well obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Well() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed inside the lock, so repeat
  /// calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_Well(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte WellIndex {
    set {
      dna2InstrumentPINVOKE.Well_m_WellIndex_set(swigCPtr, value);
    } 
    get {
      byte ret = dna2InstrumentPINVOKE.Well_m_WellIndex_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored as an int; the getter casts back without a check, so a value outside ChemistryType
  /// comes back as an unnamed enum value.
  /// </summary>
  public ChemistryType ChemistryType {
    set {
      dna2InstrumentPINVOKE.Well_m_ChemistryType_set(swigCPtr, (int)value);
    } 
    get {
      ChemistryType ret = (ChemistryType)dna2InstrumentPINVOKE.Well_m_ChemistryType_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The only property here that checks for a pending native exception, on both set and get.
  /// </summary>
  public string WellName {
    set {
      dna2InstrumentPINVOKE.Well_m_WellName_set(swigCPtr, value);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = dna2InstrumentPINVOKE.Well_m_WellName_get(swigCPtr);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DrWellStatus Status {
    set {
      dna2InstrumentPINVOKE.Well_m_Status_set(swigCPtr, (int)value);
    } 
    get {
      DrWellStatus ret = (DrWellStatus)dna2InstrumentPINVOKE.Well_m_Status_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record that this wrapper owns.
  /// </summary>
  public Well() : this(dna2InstrumentPINVOKE.new_Well(), true) {
  }

}

}
