/*
 * Wraps a native record of five availability flags, each read and written separately through
 * dna2InstrumentPINVOKE. The managed object keeps only the pointer and the ownership flag. Nothing
 * is cached, so each read returns whatever the native record holds at that moment.
 */
namespace Instrument {

using System;
using System.Runtime.InteropServices;

public class ConsumableStatus : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer. With cMemoryOwn true, Dispose deletes the native record.
  /// </summary>
  internal ConsumableStatus(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ConsumableStatus obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConsumableStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, the ownership flag is cleared before the delete and the handle is then zeroed.
  /// Repeat calls and the finalizer therefore do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_ConsumableStatus(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public bool DgEgAvailable { 
    // Each setter writes straight through to native memory. There is no managed copy to keep in
    // sync.
    set { dna2InstrumentPINVOKE.ConsumableStatus_DgEgAvailable_set(swigCPtr, value); } 
    get { return dna2InstrumentPINVOKE.ConsumableStatus_DgEgAvailable_get(swigCPtr); } 
  }

  public bool DgProbesAvailable { 
    set { dna2InstrumentPINVOKE.ConsumableStatus_DgProbesAvailable_set(swigCPtr, value); } 
    get { return dna2InstrumentPINVOKE.ConsumableStatus_DgProbesAvailable_get(swigCPtr); } 
  }

  public bool DrAvailable { 
    set { dna2InstrumentPINVOKE.ConsumableStatus_DrAvailable_set(swigCPtr, value); } 
    get { return dna2InstrumentPINVOKE.ConsumableStatus_DrAvailable_get(swigCPtr); } 
  }

  public bool WasteAvailable { 
    set { dna2InstrumentPINVOKE.ConsumableStatus_WasteAvailable_set(swigCPtr, value); } 
    get { return dna2InstrumentPINVOKE.ConsumableStatus_WasteAvailable_get(swigCPtr); } 
  }

  public bool AllReservedVolumesAvailable { 
    // Stored as its own flag. Nothing in this class derives it from the other four.
    set { dna2InstrumentPINVOKE.ConsumableStatus_AllReservedVolumesAvailable_set(swigCPtr, value); } 
    get { return dna2InstrumentPINVOKE.ConsumableStatus_AllReservedVolumesAvailable_get(swigCPtr); } 
  }

  /// <summary>
  /// Allocates a new native record and takes ownership of it.
  /// </summary>
  public ConsumableStatus() : this(dna2InstrumentPINVOKE.new_ConsumableStatus(), true) {
  }

}

}
