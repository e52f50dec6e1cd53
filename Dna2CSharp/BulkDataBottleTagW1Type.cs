/*
 * Exposes a native W1 bulk-data bottle tag record as read-write properties. Each property maps to
 * a pair of Dna2PINVOKE get and set calls on one native record. Numeric fields pass through as
 * byte, ushort or uint. Byte-buffer fields appear as SWIGTYPE_p_unsigned_char wrappers built
 * without ownership, so they reference native storage held by the record. The fields match
 * BulkDataBottleTagP2Type with NowWasteReservoir added. The public constructor allocates an owned
 * record, and Dispose or the finalizer frees it once.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBottleTagW1Type : IDisposable {
  /// <summary>
  /// Native record pointer wrapped with this object, so the wrapper stays alive across every native
  /// call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether to delete the native record. It is false for records adopted from
  /// elsewhere, which the wrapper then only detaches from.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBottleTagW1Type(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBottleTagW1Type obj) {
    // A null wrapper gives a zero handle, so null can reach native code without a managed
    // exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagW1Type() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Only a non-zero handle is processed, so the native delete runs at most once no matter how
      // many times Dispose or the finalizer is invoked. The handle is zeroed even when nothing is
      // deleted.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagW1Type(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      // Values are written straight into the native record on each set and read back fresh on each
      // get. No copy is kept in the managed wrapper.
      Dna2PINVOKE.BulkDataBottleTagW1Type_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagW1Type_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public byte UuidSize {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_UuidSize_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagW1Type_UuidSize_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char UuidData {
    set {
      // A null value reaches the native setter as a zero pointer via getCPtr.
      Dna2PINVOKE.BulkDataBottleTagW1Type_UuidData_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagW1Type_UuidData_get(swigCPtr);
      // A zero pointer yields null. Otherwise the wrapper is created with ownership false, so
      // disposing or finalizing it leaves the native buffer allocated.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte TagUsageType {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_TagUsageType_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagW1Type_TagUsageType_get(swigCPtr);
      return ret;
    } 
  }

  public byte VersionNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_VersionNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagW1Type_VersionNumber_get(swigCPtr);
      return ret;
    } 
  }

  public ushort CrcRo {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_CrcRo_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagW1Type_CrcRo_get(swigCPtr);
      return ret;
    } 
  }

  public uint MessageVersion {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_MessageVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagW1Type_MessageVersion_get(swigCPtr);
      return ret;
    } 
  }

  public uint MaxReservoirLevel {
    // MaxReservoirLevel and ReservoirLevel are independent uint fields; no relation between them
    // is checked on the managed side.
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_MaxReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagW1Type_MaxReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char GTIN {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_GTIN_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      // Each read returns a new non-owning wrapper around whatever address the native field holds
      // at that moment.
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagW1Type_GTIN_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkExpirationDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_BulkExpirationDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagW1Type_BulkExpirationDate_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ProductId {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_ProductId_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagW1Type_ProductId_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char OilFillingSerialNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_OilFillingSerialNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagW1Type_OilFillingSerialNumber_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkOilBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_BulkOilBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagW1Type_BulkOilBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char PackagingBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_PackagingBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagW1Type_PackagingBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ExternalBarcode {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_ExternalBarcode_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagW1Type_ExternalBarcode_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public ushort CrcRw {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_CrcRw_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagW1Type_CrcRw_get(swigCPtr);
      return ret;
    } 
  }

  public uint ReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_ReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagW1Type_ReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char StartDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_StartDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagW1Type_StartDate_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte ErrorState {
    set {
      Dna2PINVOKE.BulkDataBottleTagW1Type_ErrorState_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagW1Type_ErrorState_get(swigCPtr);
      return ret;
    } 
  }

  public byte NowWasteReservoir {
    set {
      // Present only on the W1 record. Like the other byte fields, it is passed to native code
      // unchanged.
      Dna2PINVOKE.BulkDataBottleTagW1Type_NowWasteReservoir_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagW1Type_NowWasteReservoir_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The true flag makes this wrapper responsible for deleting the record that
  /// new_BulkDataBottleTagW1Type allocates.
  /// </summary>
  public BulkDataBottleTagW1Type() : this(Dna2PINVOKE.new_BulkDataBottleTagW1Type(), true) {
  }

}
