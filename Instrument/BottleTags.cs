/*
 * Wraps one native bottle-tag record. The public constructor creates a native object, or the
 * internal constructor adopts an existing pointer, and each property reads or writes one native
 * field through dna2InstrumentPINVOKE on every access. Dispose, or the finalizer, releases the
 * native object. Flags for presence, misplacement, tag data errors and in-error state sit beside
 * eight tag slots: P1, P2, E1 and E2 typed BulkDataBottleTagP, and D1, D2, W1 and W2 typed
 * BulkDataBottleTagDR. The handle and the ownership flag are the only managed state, and after
 * disposal every property call passes a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Instrument {

public class BottleTags : IDisposable {
  /// <summary>
  /// Native address wrapped with this object. HandleRef keeps the wrapper reachable for the length
  /// of each platform-invoke call that receives it, so the finalizer cannot run mid-call. Dispose
  /// resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native object, or was handed it with ownership, and must
  /// delete it. Dispose clears it before deleting, so one wrapper issues the delete at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer as given. cMemoryOwn decides whether Dispose later deletes
  /// it, and the public constructor passes true.
  /// </summary>
  internal BottleTags(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls accept a null wrapper: null becomes a HandleRef with a zero handle instead
  /// of throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(BottleTags obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers that were never disposed; it reaches the same release logic with
  /// disposing false.
  /// </summary>
  ~BottleTags() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Dispose(true) has already released the native object, so finalization is suppressed and the
    // finalizer does not run for this object.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises Dispose with a second Dispose call on the same object, so the ownership
    // check and the delete happen as one step.
    lock(this) {
      // A zero handle means the object is already disposed or wrapped a null pointer, so repeat
      // calls do nothing. Example: the first Dispose deletes and zeroes the handle, and a second
      // Dispose skips this block.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call. If the delete throws, a later Dispose
          // therefore skips the delete and only zeroes the handle.
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_BottleTags(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so a non-owning
        // wrapper also becomes inert after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each flag is a direct pass-through. get calls the native getter every time and set writes the
  /// native field at once, with no caching here, so a read returns the native record's current
  /// value.
  /// </summary>
  public bool IsP1Present {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsP1Present_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsP1Present_get(swigCPtr);
    } 
  }

  public bool IsP2Present {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsP2Present_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsP2Present_get(swigCPtr);
    } 
  }

  public bool IsE1Present {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsE1Present_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsE1Present_get(swigCPtr);
    } 
  }

  public bool IsE2Present {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsE2Present_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsE2Present_get(swigCPtr);
    } 
  }

  public bool IsD1Present {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsD1Present_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsD1Present_get(swigCPtr);
    } 
  }

  public bool IsD2Present {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsD2Present_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsD2Present_get(swigCPtr);
    } 
  }

  public bool IsW1Present {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsW1Present_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsW1Present_get(swigCPtr);
    } 
  }

  public bool IsW2Present {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsW2Present_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsW2Present_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The misplacement flags cover the same eight slots as the presence flags, one native field per
  /// slot, and this class sets them independently.
  /// </summary>
  public bool IsP1Misplaced {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsP1Misplaced_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsP1Misplaced_get(swigCPtr);
    } 
  }

  public bool IsP2Misplaced {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsP2Misplaced_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsP2Misplaced_get(swigCPtr);
    } 
  }

  public bool IsE1Misplaced {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsE1Misplaced_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsE1Misplaced_get(swigCPtr);
    } 
  }

  public bool IsE2Misplaced {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsE2Misplaced_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsE2Misplaced_get(swigCPtr);
    } 
  }

  public bool IsD1Misplaced {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsD1Misplaced_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsD1Misplaced_get(swigCPtr);
    } 
  }

  public bool IsD2Misplaced {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsD2Misplaced_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsD2Misplaced_get(swigCPtr);
    } 
  }

  public bool IsW1Misplaced {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsW1Misplaced_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsW1Misplaced_get(swigCPtr);
    } 
  }

  public bool IsW2Misplaced {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsW2Misplaced_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsW2Misplaced_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The tag data error flags again cover all eight slots. This class keeps no link between them
  /// and the presence or misplacement flags.
  /// </summary>
  public bool IsP1TagDataError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsP1TagDataError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsP1TagDataError_get(swigCPtr);
    } 
  }

  public bool IsP2TagDataError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsP2TagDataError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsP2TagDataError_get(swigCPtr);
    } 
  }

  public bool IsE1TagDataError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsE1TagDataError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsE1TagDataError_get(swigCPtr);
    } 
  }

  public bool IsE2TagDataError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsE2TagDataError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsE2TagDataError_get(swigCPtr);
    } 
  }

  public bool IsD1TagDataError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsD1TagDataError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsD1TagDataError_get(swigCPtr);
    } 
  }

  public bool IsD2TagDataError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsD2TagDataError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsD2TagDataError_get(swigCPtr);
    } 
  }

  public bool IsW1TagDataError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsW1TagDataError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsW1TagDataError_get(swigCPtr);
    } 
  }

  public bool IsW2TagDataError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsW2TagDataError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsW2TagDataError_get(swigCPtr);
    } 
  }

  /// <summary>
  /// In-error flags exist only for P1, P2, D1 and D2; this class has no E or W counterpart.
  /// </summary>
  public bool IsP1InError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsP1InError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsP1InError_get(swigCPtr);
    } 
  }

  public bool IsP2InError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsP2InError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsP2InError_get(swigCPtr);
    } 
  }

  public bool IsD1InError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsD1InError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsD1InError_get(swigCPtr);
    } 
  }

  public bool IsD2InError {
    set {
      dna2InstrumentPINVOKE.BottleTags_IsD2InError_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BottleTags_IsD2InError_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter passes value's wrapped pointer through getCPtr, or a zero handle when value is
  /// null. The getter returns null for a zero native pointer; otherwise it builds a new wrapper
  /// with false as the second argument, the position BulkDataBottleTagDR's constructor uses as the
  /// ownership flag.
  /// </summary>
  public BulkDataBottleTagP P1 {
    set {
      dna2InstrumentPINVOKE.BottleTags_P1_set(swigCPtr, BulkDataBottleTagP.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.BottleTags_P1_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BulkDataBottleTagP(cPtr, false);
    } 
  }

  public BulkDataBottleTagP P2 {
    set {
      dna2InstrumentPINVOKE.BottleTags_P2_set(swigCPtr, BulkDataBottleTagP.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.BottleTags_P2_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BulkDataBottleTagP(cPtr, false);
    } 
  }

  public BulkDataBottleTagP E1 {
    set {
      dna2InstrumentPINVOKE.BottleTags_E1_set(swigCPtr, BulkDataBottleTagP.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.BottleTags_E1_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BulkDataBottleTagP(cPtr, false);
    } 
  }

  public BulkDataBottleTagP E2 {
    set {
      dna2InstrumentPINVOKE.BottleTags_E2_set(swigCPtr, BulkDataBottleTagP.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.BottleTags_E2_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BulkDataBottleTagP(cPtr, false);
    } 
  }

  /// <summary>
  /// D1, D2, W1 and W2 use BulkDataBottleTagDR. The getter wraps the pointer with ownership false,
  /// so that wrapper's Dispose only zeroes its own handle and never deletes the native tag.
  /// </summary>
  public BulkDataBottleTagDR D1 {
    set {
      dna2InstrumentPINVOKE.BottleTags_D1_set(swigCPtr, BulkDataBottleTagDR.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.BottleTags_D1_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BulkDataBottleTagDR(cPtr, false);
    } 
  }

  public BulkDataBottleTagDR D2 {
    set {
      dna2InstrumentPINVOKE.BottleTags_D2_set(swigCPtr, BulkDataBottleTagDR.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.BottleTags_D2_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BulkDataBottleTagDR(cPtr, false);
    } 
  }

  public BulkDataBottleTagDR W1 {
    set {
      dna2InstrumentPINVOKE.BottleTags_W1_set(swigCPtr, BulkDataBottleTagDR.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.BottleTags_W1_get(swigCPtr);
      // Each read allocates a new wrapper, so two non-null reads of W1 are different C# objects
      // and compare unequal by reference. Compare their field values instead.
      return (cPtr == IntPtr.Zero) ? null : new BulkDataBottleTagDR(cPtr, false);
    } 
  }

  public BulkDataBottleTagDR W2 {
    set {
      dna2InstrumentPINVOKE.BottleTags_W2_set(swigCPtr, BulkDataBottleTagDR.getCPtr(value));
    } 
    get {
      IntPtr cPtr = dna2InstrumentPINVOKE.BottleTags_W2_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BulkDataBottleTagDR(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates a new native record and takes ownership of it (flag true), so this wrapper deletes it
  /// when disposed or finalized.
  /// </summary>
  public BottleTags() : this(dna2InstrumentPINVOKE.new_BottleTags(), true) {
  }

}

}
