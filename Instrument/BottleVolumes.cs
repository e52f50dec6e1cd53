/*
 * Holds eight unsigned per-slot values, P1, P2, E1, E2, D1, D2, W1 and W2, in a native object
 * reached through a pointer; each property forwards straight to a native getter or setter.
 * Lifetime follows the same pattern as BottleTags: the public constructor creates and owns the
 * native object, and Dispose or the finalizer deletes it once under a lock.
 */
using System;
using System.Runtime.InteropServices;

namespace Instrument {

public class BottleVolumes : IDisposable {
  /// <summary>
  /// Zeroed after disposal; from then on property calls pass a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BottleVolumes(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BottleVolumes obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BottleVolumes() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A repeat Dispose finds a zero handle and does nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_BottleVolumes(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The values are uint, so a negative number cannot be stored: the compiler rejects negative
  /// constants, and a checked cast from a negative int throws OverflowException. This class checks
  /// no range or unit.
  /// </summary>
  public uint P1 {
    set {
      dna2InstrumentPINVOKE.BottleVolumes_P1_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleVolumes_P1_get(swigCPtr);
    } 
  }

  public uint P2 {
    set {
      dna2InstrumentPINVOKE.BottleVolumes_P2_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleVolumes_P2_get(swigCPtr);
    } 
  }

  public uint E1 {
    set {
      dna2InstrumentPINVOKE.BottleVolumes_E1_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleVolumes_E1_get(swigCPtr);
    } 
  }

  public uint E2 {
    set {
      dna2InstrumentPINVOKE.BottleVolumes_E2_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleVolumes_E2_get(swigCPtr);
    } 
  }

  public uint D1 {
    set {
      dna2InstrumentPINVOKE.BottleVolumes_D1_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleVolumes_D1_get(swigCPtr);
    } 
  }

  public uint D2 {
    set {
      dna2InstrumentPINVOKE.BottleVolumes_D2_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleVolumes_D2_get(swigCPtr);
    } 
  }

  public uint W1 {
    set {
      dna2InstrumentPINVOKE.BottleVolumes_W1_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleVolumes_W1_get(swigCPtr);
    } 
  }

  public uint W2 {
    set {
      dna2InstrumentPINVOKE.BottleVolumes_W2_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleVolumes_W2_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates and owns a new native object, which is freed when this wrapper is disposed or
  /// finalized.
  /// </summary>
  public BottleVolumes() : this(dna2InstrumentPINVOKE.new_BottleVolumes(), true) {
  }

}

}
