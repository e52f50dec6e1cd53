/*
 * Wraps a native instrument record and exposes each field as a property that calls a native getter
 * or setter on every access, so values are never cached here. The public constructor allocates an
 * owned record, which can be passed to GetInstrumentInfo and read afterwards. String properties
 * check for a native pending exception after each call and rethrow it; numeric, byte and vector
 * properties do not. Nodes comes back as a wrapper that does not own the native vector.
 */
using System;
using System.Runtime.InteropServices;

namespace Instrument {

/// <summary>
/// Managed view of the native instrument identity record that GetInstrumentInfo fills; every accessor reads or
/// writes the native field.
/// </summary>
public class InstrumentInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for records this wrapper allocated; it decides whether Dispose deletes the native
  /// record.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// HandleRef keeps this wrapper reachable during each native call that uses the pointer, so the
  /// finalizer cannot delete the record mid-call.
  /// </summary>
  internal InstrumentInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, which native code receives as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(InstrumentInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InstrumentInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle make Dispose idempotent: a second call, or the finalizer after
  /// an explicit Dispose, finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_InstrumentInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This and the four Is...Present fields come back as raw bytes; the wrapper does not map them to
  /// bool, so callers compare against the native values themselves.
  /// </summary>
  public byte ConfigModified {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_ConfigModified_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.InstrumentInfo_m_ConfigModified_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Each get marshals the native string into a new managed string, so repeated reads give equal
  /// but separate strings.
  /// </summary>
  public string InstrumentFwVersion {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_InstrumentFwVersion_set(swigCPtr, value);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = dna2InstrumentPINVOKE.InstrumentInfo_m_InstrumentFwVersion_get(swigCPtr);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string SerialNumber {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_SerialNumber_set(swigCPtr, value);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = dna2InstrumentPINVOKE.InstrumentInfo_m_SerialNumber_get(swigCPtr);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string DgModuleSerialNumber {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_DgModuleSerialNumber_set(swigCPtr, value);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = dna2InstrumentPINVOKE.InstrumentInfo_m_DgModuleSerialNumber_get(swigCPtr);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string TcModuleSerialNumber {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_TcModuleSerialNumber_set(swigCPtr, value);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = dna2InstrumentPINVOKE.InstrumentInfo_m_TcModuleSerialNumber_get(swigCPtr);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string DrModuleSerialNumber {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_DrModuleSerialNumber_set(swigCPtr, value);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = dna2InstrumentPINVOKE.InstrumentInfo_m_DrModuleSerialNumber_get(swigCPtr);
      if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A plain int with no range check in the wrapper.
  /// </summary>
  public int NumOfSlotsInHotel {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_NumOfSlotsInHotel_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.InstrumentInfo_m_NumOfSlotsInHotel_get(swigCPtr);
    } 
  }

  public byte IsDrPresent {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_IsDrPresent_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.InstrumentInfo_m_IsDrPresent_get(swigCPtr);
    } 
  }

  public byte IsDgPresent {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_IsDgPresent_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.InstrumentInfo_m_IsDgPresent_get(swigCPtr);
    } 
  }

  public byte IsTcPresent {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_IsTcPresent_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.InstrumentInfo_m_IsTcPresent_get(swigCPtr);
    } 
  }

  public byte IsPhPresent {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_IsPhPresent_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.InstrumentInfo_m_IsPhPresent_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter passes the given vector's handle, or a zero pointer for null. The getter turns a
  /// zero pointer into null; otherwise it wraps the native vector with cMemoryOwn false, so
  /// disposing that wrapper never deletes the vector.
  /// </summary>
  public VectorNodeInfo Nodes {
    set {
      dna2InstrumentPINVOKE.InstrumentInfo_m_Nodes_set(swigCPtr, VectorNodeInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.InstrumentInfo_m_Nodes_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new VectorNodeInfo(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a fresh native record that this wrapper owns and deletes on Dispose.
  /// </summary>
  public InstrumentInfo() : this(dna2InstrumentPINVOKE.new_InstrumentInfo(), true) {
  }

}

}
