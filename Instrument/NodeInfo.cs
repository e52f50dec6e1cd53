/*
 * Wraps one native node record; each property calls the matching native getter or setter on every
 * access. NodeId crosses the boundary as an int cast to and from NodeIds. The three byte fields
 * are read as VectorByte wrappers with cMemoryOwn false and written by passing a vector's handle.
 * The public constructor allocates an owned record.
 */
using System;
using System.Runtime.InteropServices;

namespace Instrument {

/// <summary>
/// Managed view of a native node record. The byte fields come back as non-owning vectors over the native
/// storage, so adding to one changes the node itself.
/// </summary>
public class NodeInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper allocated the record; only then does Dispose delete it.
  /// </summary>
  protected bool swigCMemOwn;

  internal NodeInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NodeInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NodeInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing ownership first and zeroing the handle after makes repeat calls and a later finalizer
  /// do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_NodeInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Casting an int to NodeIds never throws, so a number with no named member yields an unnamed
  /// enum value.
  /// </summary>
  public NodeIds NodeId {
    set {
      dna2InstrumentPINVOKE.NodeInfo_m_NodeId_set(swigCPtr, (int)value);
    } 
    get {
      return (NodeIds)dna2InstrumentPINVOKE.NodeInfo_m_NodeId_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter leaves the given vector's ownership unchanged and sends a zero pointer for null;
  /// each get builds a new wrapper object over the native vector.
  /// </summary>
  public VectorByte SerialNumber {
    set {
      dna2InstrumentPINVOKE.NodeInfo_m_SerialNumber_set(swigCPtr, VectorByte.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.NodeInfo_m_SerialNumber_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new VectorByte(cPtr, false);
    } 
  }

  public VectorByte MaterialNumber {
    set {
      dna2InstrumentPINVOKE.NodeInfo_m_MaterialNumber_set(swigCPtr, VectorByte.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.NodeInfo_m_MaterialNumber_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new VectorByte(cPtr, false);
    } 
  }

  public VectorByte ModuleNumber {
    set {
      dna2InstrumentPINVOKE.NodeInfo_m_ModuleNumber_set(swigCPtr, VectorByte.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.NodeInfo_m_ModuleNumber_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new VectorByte(cPtr, false);
    } 
  }

  /// <summary>
  /// The three version fields are raw uint values, passed through unchanged.
  /// </summary>
  public uint FwVersion {
    set {
      dna2InstrumentPINVOKE.NodeInfo_m_FwVersion_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.NodeInfo_m_FwVersion_get(swigCPtr);
    } 
  }

  public uint BootLoaderVersion {
    set {
      dna2InstrumentPINVOKE.NodeInfo_m_BootLoaderVersion_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.NodeInfo_m_BootLoaderVersion_get(swigCPtr);
    } 
  }

  public uint NvConfigVersion {
    set {
      dna2InstrumentPINVOKE.NodeInfo_m_NvConfigVersion_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.NodeInfo_m_NvConfigVersion_get(swigCPtr);
    } 
  }

  public NodeInfo() : this(dna2InstrumentPINVOKE.new_NodeInfo(), true) {
  }

}

}
