/*
 * Wraps a native bulk-data bottle tag record whose fields can be both read and written. Each
 * property maps to a pair of Dna2PINVOKE get and set calls on the same native record, and nothing
 * is held on the managed side. Numeric fields pass through as byte, ushort or uint. Byte-buffer
 * fields are exposed as SWIGTYPE_p_unsigned_char wrappers that borrow native memory rather than
 * owning it. The public constructor allocates an owned record, and Dispose or the finalizer
 * releases owned memory once.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBottleTagP2Type : IDisposable {
  /// <summary>
  /// Native record pointer. The HandleRef keeps this wrapper alive for the length of each native
  /// call it is passed to.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native record. Wrappers built over borrowed pointers leave
  /// it false, so the record's real owner frees it.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBottleTagP2Type(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBottleTagP2Type obj) {
    // Null maps to a zero handle, so callers can hand a missing record to native code without a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagP2Type() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // After the handle is zeroed, later Dispose calls and the finalizer skip this block, so the
      // native delete runs at most once per wrapper. Ownership is dropped before the delete call.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagP2Type(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      // Each set and each get is a separate native call with no caching, so a get returns whatever
      // the native record currently holds, including changes made through another wrapper of the
      // same pointer.
      Dna2PINVOKE.BulkDataBottleTagP2Type_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagP2Type_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public byte UuidSize {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_UuidSize_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagP2Type_UuidSize_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char UuidData {
    set {
      // getCPtr turns a null value into a zero pointer, so assigning null sends a zero pointer to
      // the native setter instead of throwing.
      Dna2PINVOKE.BulkDataBottleTagP2Type_UuidData_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagP2Type_UuidData_get(swigCPtr);
      // A zero native pointer becomes null. Any other pointer is wrapped with ownership false, so
      // disposing or finalizing the returned object never frees the field's storage.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte TagUsageType {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_TagUsageType_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagP2Type_TagUsageType_get(swigCPtr);
      return ret;
    } 
  }

  public byte VersionNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_VersionNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagP2Type_VersionNumber_get(swigCPtr);
      return ret;
    } 
  }

  public ushort CrcRo {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_CrcRo_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagP2Type_CrcRo_get(swigCPtr);
      return ret;
    } 
  }

  public uint MessageVersion {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_MessageVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagP2Type_MessageVersion_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char GTIN {
    set {
      // Same pointer handling as UuidData: a null value becomes a zero pointer, and the native
      // side decides what the assignment does with the buffer.
      Dna2PINVOKE.BulkDataBottleTagP2Type_GTIN_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagP2Type_GTIN_get(swigCPtr);
      // Each get builds a new non-owning wrapper, so two reads return distinct objects over the
      // same native address.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkExpirationDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_BulkExpirationDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagP2Type_BulkExpirationDate_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ProductId {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_ProductId_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagP2Type_ProductId_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char OilFillingSerialNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_OilFillingSerialNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagP2Type_OilFillingSerialNumber_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkOilBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_BulkOilBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagP2Type_BulkOilBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char PackagingBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_PackagingBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagP2Type_PackagingBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ExternalBarcode {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_ExternalBarcode_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagP2Type_ExternalBarcode_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public uint MaxReservoirLevel {
    set {
      // The uint passes through unchanged, and no range check is made on the managed side before
      // the native setter runs.
      Dna2PINVOKE.BulkDataBottleTagP2Type_MaxReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagP2Type_MaxReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public ushort CrcRw {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_CrcRw_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagP2Type_CrcRw_get(swigCPtr);
      return ret;
    } 
  }

  public uint ReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_ReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagP2Type_ReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char StartDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_StartDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagP2Type_StartDate_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte ErrorState {
    set {
      Dna2PINVOKE.BulkDataBottleTagP2Type_ErrorState_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagP2Type_ErrorState_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The true flag makes this wrapper responsible for deleting the record that
  /// new_BulkDataBottleTagP2Type allocates.
  /// </summary>
  public BulkDataBottleTagP2Type() : this(Dna2PINVOKE.new_BulkDataBottleTagP2Type(), true) {
  }

}
