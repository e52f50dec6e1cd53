/*
 * Wraps a native plate-tag record with the same mechanics as the bottle-tag wrapper: the record is
 * reached only through dna2InstrumentPINVOKE, it uses the same ownership flag and lock-guarded
 * dispose path, and byte-array fields use the same owning, non-owning and raw-pointer forms.
 * Unlike that wrapper, the pointer-taking constructor is public. Every property except Status, and
 * every Get method, is virtual, so a subclass can intercept reads, while Status and each Set
 * method are non-virtual. Numeric fields mix byte, ushort and float values, and each is forwarded
 * without conversion or range checking.
 */
namespace Instrument {

using System;
using System.Runtime.InteropServices;

public class BulkDataPlateRfidTag : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// This constructor is public, so code outside the assembly can wrap any native pointer. Passing
  /// true makes this wrapper delete the record on Dispose, so two owning wrappers for one pointer
  /// would each try to delete it.
  /// </summary>
  public BulkDataPlateRfidTag(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null tag maps to a zero handle. A disposed tag also yields a zero handle, because Dispose
  /// resets the field.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(BulkDataPlateRfidTag obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataPlateRfidTag() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, the ownership flag is cleared before the delete and the handle is zeroed
  /// afterwards. A second Dispose or the finalizer then finds a zero handle and returns. A subclass
  /// that overrides this must call it, or the owned native record is not released.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_BulkDataPlateRfidTag(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a new native record and owns it.
  /// </summary>
  public BulkDataPlateRfidTag() : this(dna2InstrumentPINVOKE.new_BulkDataPlateRfidTag(), true) {
  }

  public CommunicationStatus Status { 
    // The int is cast to CommunicationStatus unchecked, so an unknown code appears as an unnamed
    // enum value.
    get { return (CommunicationStatus)dna2InstrumentPINVOKE.BulkDataPlateRfidTag_Status_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_Status_set(swigCPtr, (int)value); } 
  }

  /// <summary>
  /// Being virtual, an override changes only what managed callers read. The native record and other
  /// native code reading it still see the stored byte.
  /// </summary>
  public virtual byte TagValid { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TagValid_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TagValid_set(swigCPtr, value); } 
  }

  public virtual byte UuidSize { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_UuidSize_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_UuidSize_set(swigCPtr, value); } 
  }

  public virtual VectorByte GetUuidData() {
    // Returns a VectorByte built with true, the owning convention. The matching Ref getter passes
    // false.
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetUuidData(swigCPtr), true);
    return ret;
  }

  public virtual VectorByte GetUuidDataRef() {
    // Returns a VectorByte built with false, the non-owning convention, so the result does not
    // claim the native memory it wraps.
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetUuidDataRef(swigCPtr), false);
    return ret;
  }

  public void SetUuidData(SWIGTYPE_p_void data_p, uint size) {
    // Takes a raw pointer and a byte count. No check here relates size to UuidSize or to the real
    // buffer. Unlike the getters this method is not virtual, so an override of GetUuidData does
    // not intercept writes made here.
    dna2InstrumentPINVOKE.BulkDataPlateRfidTag_SetUuidData(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public virtual byte TagUsageType { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TagUsageType_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TagUsageType_set(swigCPtr, value); } 
  }

  public virtual byte VersionNumber { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_VersionNumber_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_VersionNumber_set(swigCPtr, value); } 
  }

  public virtual ushort CrcRo { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_CrcRo_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_CrcRo_set(swigCPtr, value); } 
  }

  public virtual byte Insert { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_Insert_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_Insert_set(swigCPtr, value); } 
  }

  public virtual VectorByte GetGTIN() {
    // The owning/non-owning pairing shown for the UUID accessors repeats for GTIN and for every
    // later byte-array getter in this class.
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetGTIN(swigCPtr), true);
    return ret;
  }

  public virtual VectorByte GetGTINRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetGTINRef(swigCPtr), false);
    return ret;
  }

  public void SetGTIN(SWIGTYPE_p_void data_p, uint size) {
    // Same raw-pointer contract as SetUuidData. The size alone decides how much native code is
    // told to read.
    dna2InstrumentPINVOKE.BulkDataPlateRfidTag_SetGTIN(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public virtual VectorByte GetExpirationDate() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetExpirationDate(swigCPtr), true);
    return ret;
  }

  public virtual VectorByte GetExpirationDateRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetExpirationDateRef(swigCPtr), false);
    return ret;
  }

  public void SetExpirationDate(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataPlateRfidTag_SetExpirationDate(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public virtual VectorByte GetLotNumber() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetLotNumber(swigCPtr), true);
    return ret;
  }

  public virtual VectorByte GetLotNumberRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetLotNumberRef(swigCPtr), false);
    return ret;
  }

  public void SetLotNumber(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataPlateRfidTag_SetLotNumber(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public virtual VectorByte GetBarcode() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetBarcode(swigCPtr), true);
    return ret;
  }

  public virtual VectorByte GetBarcodeRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetBarcodeRef(swigCPtr), false);
    return ret;
  }

  public void SetBarcode(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataPlateRfidTag_SetBarcode(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public virtual byte NumOfDG16s { 
    // Plain byte, 0 to 255. Nothing in this class ties it to the length of the array returned by
    // GetDGStatus.
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_NumOfDG16s_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_NumOfDG16s_set(swigCPtr, value); } 
  }

  public virtual ushort HeatStakeTemp { 
    // HeatStakeTemp through TCCoolingTimeConstant are forwarded as raw ushort or float with no
    // unit conversion or range check, so the units are whatever the native record uses.
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_HeatStakeTemp_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_HeatStakeTemp_set(swigCPtr, value); } 
  }

  public virtual ushort HeatStakeTime { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_HeatStakeTime_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_HeatStakeTime_set(swigCPtr, value); } 
  }

  public virtual float HeatStakePressure { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_HeatStakePressure_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_HeatStakePressure_set(swigCPtr, value); } 
  }

  public virtual ushort TCLidForce { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCLidForce_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCLidForce_set(swigCPtr, value); } 
  }

  public virtual ushort TCLidTemperature { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCLidTemperature_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCLidTemperature_set(swigCPtr, value); } 
  }

  public virtual float TCHeatingTimeConstant { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCHeatingTimeConstant_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCHeatingTimeConstant_set(swigCPtr, value); } 
  }

  public virtual float TCCoolingTimeConstant { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCCoolingTimeConstant_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCCoolingTimeConstant_set(swigCPtr, value); } 
  }

  public virtual float ProbesDrivePressureCoeft1 { 
    // These coefficient floats pass through unchanged, including NaN or infinity. Nothing here
    // validates them before native code stores them.
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_ProbesDrivePressureCoeft1_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_ProbesDrivePressureCoeft1_set(swigCPtr, value); } 
  }

  public virtual float ProbesDrivePressureCoeft2 { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_ProbesDrivePressureCoeft2_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_ProbesDrivePressureCoeft2_set(swigCPtr, value); } 
  }

  public virtual float EGDrivePressureCoeft1 { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_EGDrivePressureCoeft1_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_EGDrivePressureCoeft1_set(swigCPtr, value); } 
  }

  public virtual float EGDrivePressureCoeft2 { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_EGDrivePressureCoeft2_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_EGDrivePressureCoeft2_set(swigCPtr, value); } 
  }

  public virtual ushort ProbesRuntime { 
    // Stored as a ushort, so the range is 0 to 65535. A larger count cannot be represented through
    // this property.
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_ProbesRuntime_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_ProbesRuntime_set(swigCPtr, value); } 
  }

  public virtual ushort EGRuntime { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_EGRuntime_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_EGRuntime_set(swigCPtr, value); } 
  }

  public virtual ushort CrcRw { 
    // Stored separately from CrcRo. No managed code here recomputes either checksum after a field
    // changes.
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_CrcRw_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_CrcRw_set(swigCPtr, value); } 
  }

  public virtual VectorByte GetDGStatus() {
    // Owning copy-style getter. GetDGStatusRef is its non-owning counterpart, and SetDGStatus
    // takes a pointer and a size.
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetDGStatus(swigCPtr), true);
    return ret;
  }

  public virtual VectorByte GetDGStatusRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetDGStatusRef(swigCPtr), false);
    return ret;
  }

  public void SetDGStatus(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataPlateRfidTag_SetDGStatus(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public virtual byte TCStatus { 
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCStatus_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_TCStatus_set(swigCPtr, value); } 
  }

  public virtual VectorByte GetWellStatus() {
    // Same three-form pattern as DG status. Nothing here relates the array length to NumOfDG16s.
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetWellStatus(swigCPtr), true);
    return ret;
  }

  public virtual VectorByte GetWellStatusRef() {
    VectorByte ret = new VectorByte(dna2InstrumentPINVOKE.BulkDataPlateRfidTag_GetWellStatusRef(swigCPtr), false);
    return ret;
  }

  public void SetWellStatus(SWIGTYPE_p_void data_p, uint size) {
    dna2InstrumentPINVOKE.BulkDataPlateRfidTag_SetWellStatus(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public virtual byte PlateStatus { 
    // Plain byte pass-through with no validation.
    get { return dna2InstrumentPINVOKE.BulkDataPlateRfidTag_PlateStatus_get(swigCPtr); } 
    set { dna2InstrumentPINVOKE.BulkDataPlateRfidTag_PlateStatus_set(swigCPtr, value); } 
  }

}

}
