/*
 * Wraps one native record with two ushort fields, two strings and a status enum, each read or
 * written by a native call on every access. Only the string accessors rethrow a native pending
 * exception. The public constructor allocates and owns the record, while PlateInfo.TcInfo returns
 * a wrapper that does not own its record.
 */
using System;
using System.Runtime.InteropServices;

namespace Instrument {

/// <summary>
/// Managed view of the native thermal-cycling settings of one plate.
/// </summary>
public class TcInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native record; false for wrappers taken from a plate.
  /// </summary>
  protected bool swigCMemOwn;

  internal TcInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TcInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TcInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing ownership before the delete and zeroing the handle after make repeat calls do
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_TcInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// ushort limits these to 0 to 65535; a caller narrowing a larger int with an unchecked cast
  /// wraps it, so 70000 arrives as 4464.
  /// </summary>
  public ushort LidForce {
    set {
      dna2InstrumentPINVOKE.TcInfo_m_LidForce_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.TcInfo_m_LidForce_get(swigCPtr);
    } 
  }

  public ushort EstimatedRunTime {
    set {
      dna2InstrumentPINVOKE.TcInfo_m_EstimatedRunTime_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.TcInfo_m_EstimatedRunTime_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Each get marshals a new managed string from the native field.
  /// </summary>
  public string ThermalProtocol {
    set {
      dna2InstrumentPINVOKE.TcInfo_m_ThermalProtocol_set(swigCPtr, value);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = dna2InstrumentPINVOKE.TcInfo_m_ThermalProtocol_get(swigCPtr);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string ThermalProtocolName {
    set {
      dna2InstrumentPINVOKE.TcInfo_m_ThermalProtocolName_set(swigCPtr, value);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = dna2InstrumentPINVOKE.TcInfo_m_ThermalProtocolName_get(swigCPtr);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Status crosses as int, and casting back never throws, even for values with no named member.
  /// </summary>
  public TcPlateStatus Status {
    set {
      dna2InstrumentPINVOKE.TcInfo_m_Status_set(swigCPtr, (int)value);
    } 
    get {
      return (TcPlateStatus)dna2InstrumentPINVOKE.TcInfo_m_Status_get(swigCPtr);
    } 
  }

  public TcInfo() : this(dna2InstrumentPINVOKE.new_TcInfo(), true) {
  }

}

}
