/*
 * Wraps a native bottle-tag record in a .NET object. Each property and Get/Set method passes the
 * held native pointer to a matching dna2InstrumentPINVOKE entry point, so no field values are
 * stored on the managed side. The pointer and an ownership flag are set once in the constructor.
 * Dispose or the finalizer deletes the native record only when that flag is set, then zeroes the
 * pointer. Byte-array fields come in three forms: a getter that returns a VectorByte built with
 * true, a Ref getter that returns one built with false, and a setter that takes a raw pointer plus
 * a byte count.
 */
namespace Instrument {

using System;
using System.Runtime.InteropServices;

public class BulkDataBottleTagP : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable until
  /// each native call returns and cannot be finalized partway through it. After disposal the field
  /// holds a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native record. Dispose clears it before the delete, so
  /// a repeated Dispose cannot delete the same record twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. Pass cMemoryOwn as false when something else deletes the
  /// record; with true, Dispose deletes it as well.
  /// </summary>
  internal BulkDataBottleTagP(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this tag into native calls. A null tag gives a zero handle instead of
  /// throwing, and a disposed tag also gives a zero handle because Dispose resets the field.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(BulkDataBottleTagP obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. Dispose(bool)
  /// does the same work whether disposing is true or false.
  /// </summary>
  ~BulkDataBottleTagP() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps Dispose, the finalizer and other threads from releasing the record at the same
  /// time. The zero-handle check makes every call after the first a no-op. A non-owning wrapper
  /// skips the delete but still zeroes its handle, so later property calls on it pass a null
  /// pointer to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_BulkDataBottleTagP(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a fresh native record and takes ownership of it, so disposing this wrapper deletes
  /// that record.
  /// </summary>
  public BulkDataBottleTagP() : this(dna2InstrumentPINVOKE.new_BulkDataBottleTagP(), true) {
  }

  public CommunicationStatus Status { 
    // The int from native code is cast without a range check. A value with no CommunicationStatus
    // member comes back as an unnamed enum value rather than an error, and the setter sends any
    // enum value through as its int.
    get { return (CommunicationStatus)dna2InstrumentPINVOKE.BulkDataBottleTagP_Status_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_Status_set(swigCPtr, (int)value); } 
  }

  public byte TagValid { 
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_TagValid_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_TagValid_set(swigCPtr, value); } 
  }

  public byte UuidSize { 
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_UuidSize_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_UuidSize_set(swigCPtr, value); } 
  }

  public VectorByte GetUuidData() {
    // Builds the VectorByte with true as its second argument, the same owning convention this
    // class's own constructor uses for cMemoryOwn.
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetUuidData(swigCPtr), true);
    return ret;
  }

  public VectorByte GetUuidDataRef() {
    // Differs from GetUuidData only in passing false, the non-owning convention, so the result
    // wraps memory that this wrapper is not meant to release.
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetUuidDataRef(swigCPtr), false);
    return ret;
  }

  public void SetUuidData(SWIGTYPE_p_void data_p, uint size) {
    // Hands native code a raw pointer and a byte count. Nothing in this method ties size to the
    // buffer behind data_p or to UuidSize, so the caller must keep the three consistent.
    dna2InstrumentPINVOKE.BulkDataBottleTagP_SetUuidData(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public byte TagUsageType { 
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_TagUsageType_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_TagUsageType_set(swigCPtr, value); } 
  }

  public byte VersionNumber { 
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_VersionNumber_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_VersionNumber_set(swigCPtr, value); } 
  }

  public ushort CrcRo { 
    // Like CrcRw, this is a plain stored ushort. No managed code here recomputes either value when
    // another field is set.
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_CrcRo_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_CrcRo_set(swigCPtr, value); } 
  }

  public uint MessageVersion { 
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_MessageVersion_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_MessageVersion_set(swigCPtr, value); } 
  }

  public VectorByte GetGTIN() {
    // The same true/false pairing as the UUID accessors holds for GTIN and for every later
    // byte-array getter in this class.
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetGTIN(swigCPtr), true);
    return ret;
  }

  public VectorByte GetGTINRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetGTINRef(swigCPtr), false);
    return ret;
  }

  public void SetGTIN(SWIGTYPE_p_void data_p, uint size) {
    // Same raw-pointer-and-count contract as SetUuidData. No length is checked on the managed
    // side.
    dna2InstrumentPINVOKE.BulkDataBottleTagP_SetGTIN(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetBulkExpirationDate() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetBulkExpirationDate(swigCPtr), true);
    return ret;
  }

  public VectorByte GetBulkExpirationDateRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetBulkExpirationDateRef(swigCPtr), false);
    return ret;
  }

  public void SetBulkExpirationDate(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagP_SetBulkExpirationDate(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetProductId() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetProductId(swigCPtr), true);
    return ret;
  }

  public VectorByte GetProductIdRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetProductIdRef(swigCPtr), false);
    return ret;
  }

  public void SetProductId(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagP_SetProductId(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetOilFillingSerialNumber() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetOilFillingSerialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte GetOilFillingSerialNumberRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetOilFillingSerialNumberRef(swigCPtr), false);
    return ret;
  }

  public void SetOilFillingSerialNumber(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagP_SetOilFillingSerialNumber(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetBulkOilBatch() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetBulkOilBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte GetBulkOilBatchRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetBulkOilBatchRef(swigCPtr), false);
    return ret;
  }

  public void SetBulkOilBatch(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagP_SetBulkOilBatch(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetPackagingBatch() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetPackagingBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte GetPackagingBatchRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetPackagingBatchRef(swigCPtr), false);
    return ret;
  }

  public void SetPackagingBatch(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagP_SetPackagingBatch(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetExternalBarcode() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetExternalBarcode(swigCPtr), true);
    return ret;
  }

  public VectorByte GetExternalBarcodeRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetExternalBarcodeRef(swigCPtr), false);
    return ret;
  }

  public void SetExternalBarcode(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagP_SetExternalBarcode(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public uint MaxReservoirLevel { 
    // MaxReservoirLevel and ReservoirLevel are independent uints. Nothing here keeps
    // ReservoirLevel at or below the maximum.
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_MaxReservoirLevel_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_MaxReservoirLevel_set(swigCPtr, value); } 
  }

  public ushort CrcRw { 
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_CrcRw_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_CrcRw_set(swigCPtr, value); } 
  }

  public uint ReservoirLevel { 
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_ReservoirLevel_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_ReservoirLevel_set(swigCPtr, value); } 
  }

  public VectorByte GetStartDate() {
    // Returns an owning VectorByte. GetStartDateRef is the non-owning variant.
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetStartDate(swigCPtr), true);
    return ret;
  }

  public VectorByte GetStartDateRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagP_GetStartDateRef(swigCPtr), false);
    return ret;
  }

  public void SetStartDate(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagP_SetStartDate(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public byte ErrorState { 
    // Plain byte pass-through. Any value from 0 to 255 is accepted without a check.
    get { return dna2InstrumentPINVOKE.BulkDataBottleTagP_ErrorState_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataBottleTagP_ErrorState_set(swigCPtr, value); } 
  }

}

}
