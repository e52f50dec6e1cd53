/*
 * Exposes the fields of one native tag record of the kind that BottleTags returns for its D1, D2,
 * W1 and W2 slots. Scalar fields (status, byte flags, ushort and uint values) go through a native
 * getter or setter on each access. Each byte-array field has three calls: Get... builds a
 * VectorByte with true as its second argument, Get...Ref makes the same kind of call with false,
 * and Set... passes a raw pointer with a length. BottleTags hands out instances as non-owning
 * wrappers, while the public constructor makes an owning one.
 */
using System;
using System.Runtime.InteropServices;

namespace Instrument {

public class BulkDataBottleTagDR : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// False for wrappers returned by BottleTags.D1 through W2, so their Dispose leaves the native
  /// tag in place.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBottleTagDR(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBottleTagDR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagDR() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same release pattern as BottleTags: under the lock, a non-zero handle is deleted only when
  /// owned and is then zeroed, so repeat calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_BulkDataBottleTagDR(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Unlike wrappers from BottleTags getters, this one owns its native tag and deletes it on
  /// Dispose.
  /// </summary>
  public BulkDataBottleTagDR() : this(dna2InstrumentPINVOKE.new_BulkDataBottleTagDR(), true) {
  }

  /// <summary>
  /// Status crosses the boundary as int. A native value with no matching CommunicationStatus member
  /// still casts without error, so code that switches on it needs a default branch.
  /// </summary>
  public CommunicationStatus Status {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_Status_set(swigCPtr, (int)value);
    } 
    get {
      return (CommunicationStatus)dna2InstrumentPINVOKE.BulkDataBottleTagDR_Status_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Raw byte passed straight through; this wrapper gives no meaning to particular values.
  /// </summary>
  public byte TagValid {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_TagValid_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_TagValid_get(swigCPtr);
    } 
  }

  /// <summary>
  /// UuidSize is its own native field. Setting it here does not call SetUuidData, and SetUuidData
  /// takes its own size argument.
  /// </summary>
  public byte UuidSize {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_UuidSize_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_UuidSize_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Returns the uuid bytes in a VectorByte built with true as the second argument. GetUuidDataRef
  /// makes the same kind of call with false, the position this class's own constructor uses as the
  /// ownership flag.
  /// </summary>
  public VectorByte GetUuidData() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetUuidData(swigCPtr), true);
  }

  public VectorByte GetUuidDataRef() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetUuidDataRef(swigCPtr), false);
  }

  /// <summary>
  /// Passes the raw pointer and byte count on unchanged. No length check is made here, so the
  /// caller must make size match the bytes behind data_p.
  /// </summary>
  public void SetUuidData(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagDR_SetUuidData(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public byte TagUsageType {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_TagUsageType_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_TagUsageType_get(swigCPtr);
    } 
  }

  public byte VersionNumber {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_VersionNumber_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_VersionNumber_get(swigCPtr);
    } 
  }

  /// <summary>
  /// CrcRo and CrcRw are stored values only; nothing in this class computes or checks them when
  /// other fields change.
  /// </summary>
  public ushort CrcRo {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_CrcRo_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_CrcRo_get(swigCPtr);
    } 
  }

  public uint MessageVersion {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_MessageVersion_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_MessageVersion_get(swigCPtr);
    } 
  }

  /// <summary>
  /// MaxReservoirLevel and ReservoirLevel are independent uint fields; nothing here keeps
  /// ReservoirLevel at or below the maximum.
  /// </summary>
  public uint MaxReservoirLevel {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_MaxReservoirLevel_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_MaxReservoirLevel_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The GTIN, expiration date, product id, serial number, batch, barcode and start date fields all
  /// follow the uuid pattern: a Get with true, a Ref Get with false, and a pointer-plus-size Set.
  /// </summary>
  public VectorByte GetGTIN() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetGTIN(swigCPtr), true);
  }

  public VectorByte GetGTINRef() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetGTINRef(swigCPtr), false);
  }

  public void SetGTIN(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagDR_SetGTIN(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  /// <summary>
  /// Date bytes come back as stored; this wrapper does no date parsing or validation.
  /// </summary>
  public VectorByte GetBulkExpirationDate() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetBulkExpirationDate(swigCPtr), true);
  }

  public VectorByte GetBulkExpirationDateRef() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetBulkExpirationDateRef(swigCPtr), false);
  }

  public void SetBulkExpirationDate(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagDR_SetBulkExpirationDate(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetProductId() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetProductId(swigCPtr), true);
  }

  public VectorByte GetProductIdRef() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetProductIdRef(swigCPtr), false);
  }

  public void SetProductId(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagDR_SetProductId(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetOilFillingSerialNumber() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetOilFillingSerialNumber(swigCPtr), true);
  }

  public VectorByte GetOilFillingSerialNumberRef() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetOilFillingSerialNumberRef(swigCPtr), false);
  }

  public void SetOilFillingSerialNumber(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagDR_SetOilFillingSerialNumber(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetBulkOilBatch() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetBulkOilBatch(swigCPtr), true);
  }

  public VectorByte GetBulkOilBatchRef() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetBulkOilBatchRef(swigCPtr), false);
  }

  public void SetBulkOilBatch(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagDR_SetBulkOilBatch(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetPackagingBatch() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetPackagingBatch(swigCPtr), true);
  }

  public VectorByte GetPackagingBatchRef() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetPackagingBatchRef(swigCPtr), false);
  }

  public void SetPackagingBatch(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagDR_SetPackagingBatch(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetExternalBarcode() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetExternalBarcode(swigCPtr), true);
  }

  public VectorByte GetExternalBarcodeRef() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetExternalBarcodeRef(swigCPtr), false);
  }

  public void SetExternalBarcode(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagDR_SetExternalBarcode(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public ushort CrcRw {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_CrcRw_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_CrcRw_get(swigCPtr);
    } 
  }

  public uint ReservoirLevel {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_ReservoirLevel_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_ReservoirLevel_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Same triple as the other byte fields; SetStartDate's size argument is passed on with no check.
  /// </summary>
  public VectorByte GetStartDate() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetStartDate(swigCPtr), true);
  }

  public VectorByte GetStartDateRef() {
    return new VectorByte(dna2InstrumentPINVOKE.BulkDataBottleTagDR_GetStartDateRef(swigCPtr), false);
  }

  public void SetStartDate(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataBottleTagDR_SetStartDate(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  /// <summary>
  /// ErrorState and NowWasteReservoir are raw bytes passed straight through, with no meaning given
  /// to particular values here.
  /// </summary>
  public byte ErrorState {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_ErrorState_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_ErrorState_get(swigCPtr);
    } 
  }

  public byte NowWasteReservoir {
    set {
      dna2InstrumentPINVOKE.BulkDataBottleTagDR_NowWasteReservoir_set(swigCPtr, value);
    } 
    get {
      return dna2InstrumentPINVOKE.BulkDataBottleTagDR_NowWasteReservoir_get(swigCPtr);
    } 
  }

}

}
