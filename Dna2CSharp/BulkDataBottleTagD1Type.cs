/*
 * Wraps a native bottle tag record with read-write properties for its scalar and array-like
 * fields. Each property forwards to a matching Dna2PINVOKE getter or setter on the stored handle.
 * Scalars cross as byte, ushort or uint values, while array-like fields cross as raw unsigned-char
 * pointers wrapped without ownership. The public constructor creates an owned record and disposal
 * frees it once. The internal constructor adopts an existing pointer with the ownership the caller
 * chooses.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBottleTagD1Type : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only zeroes the handle and leaves the native record to its owner.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBottleTagD1Type(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBottleTagD1Type obj) {
    // Null maps to a zero handle rather than throwing, so callers can pass an absent record
    // straight into native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagD1Type() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Without this, the finalizer would later call Dispose(false). That call would find a zero
    // handle and return, and suppression skips that extra pass.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Checking and clearing under the lock means two racing Dispose calls delete an owned record
    // once: the first deletes and zeroes, and the second sees zero.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagD1Type(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD1Type_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Setting UuidSize does not touch UuidData; the two are separate native fields written by
  /// separate calls.
  /// </summary>
  public byte UuidSize {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_UuidSize_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD1Type_UuidSize_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char UuidData {
    set {
      // Only the pointer value is passed to the native setter; what it copies from that pointer is
      // decided on the native side.
      Dna2PINVOKE.BulkDataBottleTagD1Type_UuidData_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD1Type_UuidData_get(swigCPtr);
      // Wrapping with false means disposing the returned object never frees memory; a zero pointer
      // yields null, so check before use.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte TagUsageType {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_TagUsageType_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD1Type_TagUsageType_get(swigCPtr);
      return ret;
    } 
  }

  public byte VersionNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_VersionNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD1Type_VersionNumber_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A ushort holds 0 to 65535; assigning 70000 needs a cast that in an unchecked context stores
  /// 4464 (70000 - 65536).
  /// </summary>
  public ushort CrcRo {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_CrcRo_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagD1Type_CrcRo_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Getter and setter each make one native call with no caching, so a read after a write reflects
  /// whatever the native side stored.
  /// </summary>
  public uint MessageVersion {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_MessageVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagD1Type_MessageVersion_get(swigCPtr);
      return ret;
    } 
  }

  public uint MaxReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_MaxReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagD1Type_MaxReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char GTIN {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_GTIN_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD1Type_GTIN_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkExpirationDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_BulkExpirationDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD1Type_BulkExpirationDate_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ProductId {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_ProductId_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD1Type_ProductId_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char OilFillingSerialNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_OilFillingSerialNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD1Type_OilFillingSerialNumber_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkOilBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_BulkOilBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD1Type_BulkOilBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char PackagingBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_PackagingBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD1Type_PackagingBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ExternalBarcode {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_ExternalBarcode_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD1Type_ExternalBarcode_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Written independently of the other fields; no call here recomputes it when they change.
  /// </summary>
  public ushort CrcRw {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_CrcRw_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagD1Type_CrcRw_get(swigCPtr);
      return ret;
    } 
  }

  public uint ReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_ReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagD1Type_ReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Same non-owning pointer pattern as the other array-like fields.
  /// </summary>
  public SWIGTYPE_p_unsigned_char StartDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_StartDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD1Type_StartDate_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte ErrorState {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_ErrorState_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD1Type_ErrorState_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Byte values 0 to 255 pass through unchanged in both directions.
  /// </summary>
  public byte NowWasteReservoir {
    set {
      Dna2PINVOKE.BulkDataBottleTagD1Type_NowWasteReservoir_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD1Type_NowWasteReservoir_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper responsible for deleting the record it just created.
  /// </summary>
  public BulkDataBottleTagD1Type() : this(Dna2PINVOKE.new_BulkDataBottleTagD1Type(), true) {
  }

}
