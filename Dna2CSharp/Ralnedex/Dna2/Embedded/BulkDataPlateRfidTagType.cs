/*
 * Exposes the same plate tag fields as BulkDataPlateRfidTag, but as read/write properties over a
 * native record. Each getter and setter is a single Dna2PINVOKE call on the handle, so no field
 * values are kept in managed memory and every read sees the current native value. Byte-array
 * fields appear as SWIGTYPE_p_unsigned_char pointer wrappers, not as VectorByte. The public
 * constructor creates and owns a record and the internal one adopts a pointer. Dispose or the
 * finalizer deletes an owned record at most once.
 */
namespace Ralnedex.Dna2.Embedded {

using System;
using System.Runtime.InteropServices;

public class BulkDataPlateRfidTagType : IDisposable {
  /// <summary>
  /// Address of the native record; every property accessor passes it straight to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose deletes the native record; it is cleared just before the delete so the delete
  /// happens only once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts cPtr without copying it; when cMemoryOwn is false this wrapper never deletes the
  /// record, so the caller must keep it valid for as long as the wrapper is used.
  /// </summary>
  internal BulkDataPlateRfidTagType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing wrapper reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(BulkDataPlateRfidTagType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataPlateRfidTagType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on this instance, so a Dispose racing the finalizer or another Dispose releases the
  /// record only once; the disposing argument is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataPlateRfidTagType(swigCPtr);
        }
        // The handle is zeroed even for a record this wrapper does not own, which detaches the
        // wrapper; later accessor calls then pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Scalar properties like this one write through on set and read back on get; the value crosses
  /// unchanged, a byte here, with no range check on the managed side.
  /// </summary>
  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataPlateRfidTagType_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public byte UuidSize {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_UuidSize_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataPlateRfidTagType_UuidSize_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Pointer-typed field: the getter returns null when the native pointer is zero, and otherwise a
  /// wrapper marked as not owning the bytes.
  /// </summary>
  public SWIGTYPE_p_unsigned_char UuidData {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_UuidData_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataPlateRfidTagType_UuidData_get(swigCPtr);
      // A fresh wrapper is made on each read, so two reads of the same field give different
      // objects even when they point to the same native address.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte TagUsageType {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_TagUsageType_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataPlateRfidTagType_TagUsageType_get(swigCPtr);
      return ret;
    } 
  }

  public byte VersionNumber {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_VersionNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataPlateRfidTagType_VersionNumber_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A plain ushort field here; nothing in this class computes it or checks it against the other
  /// fields, and the same is true of CrcRw.
  /// </summary>
  public ushort CrcRo {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_CrcRo_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataPlateRfidTagType_CrcRo_get(swigCPtr);
      return ret;
    } 
  }

  public byte Insert {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_Insert_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataPlateRfidTagType_Insert_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// GTIN, ExpirationDate, LotNumber, Barcode, DGSTatus and Wellstatus all follow the UuidData
  /// pattern: null for a zero pointer, otherwise a non-owning wrapper, with the setter passing the
  /// value's address to native code.
  /// </summary>
  public SWIGTYPE_p_unsigned_char GTIN {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_GTIN_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataPlateRfidTagType_GTIN_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ExpirationDate {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_ExpirationDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataPlateRfidTagType_ExpirationDate_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char LotNumber {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_LotNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataPlateRfidTagType_LotNumber_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Barcode {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_Barcode_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataPlateRfidTagType_Barcode_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte NumOdDG16s {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_NumOdDG16s_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataPlateRfidTagType_NumOdDG16s_get(swigCPtr);
      return ret;
    } 
  }

  public ushort HeatStakeTemp {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_HeatStakeTemp_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataPlateRfidTagType_HeatStakeTemp_get(swigCPtr);
      return ret;
    } 
  }

  public ushort HeatStakeTime {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_HeatStakeTime_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataPlateRfidTagType_HeatStakeTime_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Float properties take and return single-precision values, so a double must be cast to float
  /// before it is assigned.
  /// </summary>
  public float HeatStakePressure {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_HeatStakePressure_set(swigCPtr, value);
    } 
    get {
      float ret = Dna2PINVOKE.BulkDataPlateRfidTagType_HeatStakePressure_get(swigCPtr);
      return ret;
    } 
  }

  public ushort TCLidForce {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_TCLidForce_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataPlateRfidTagType_TCLidForce_get(swigCPtr);
      return ret;
    } 
  }

  public ushort TCLidTemperature {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_TCLidTemperature_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataPlateRfidTagType_TCLidTemperature_get(swigCPtr);
      return ret;
    } 
  }

  public float TCHeatingTimeConstant {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_TCHeatingTimeConstant_set(swigCPtr, value);
    } 
    get {
      float ret = Dna2PINVOKE.BulkDataPlateRfidTagType_TCHeatingTimeConstant_get(swigCPtr);
      return ret;
    } 
  }

  public float TCCoolingTimeConstant {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_TCCoolingTimeConstant_set(swigCPtr, value);
    } 
    get {
      float ret = Dna2PINVOKE.BulkDataPlateRfidTagType_TCCoolingTimeConstant_get(swigCPtr);
      return ret;
    } 
  }

  public float ProbesDrivePressureCoeft1 {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_ProbesDrivePressureCoeft1_set(swigCPtr, value);
    } 
    get {
      float ret = Dna2PINVOKE.BulkDataPlateRfidTagType_ProbesDrivePressureCoeft1_get(swigCPtr);
      return ret;
    } 
  }

  public float ProbesDrivePressureCoeft2 {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_ProbesDrivePressureCoeft2_set(swigCPtr, value);
    } 
    get {
      float ret = Dna2PINVOKE.BulkDataPlateRfidTagType_ProbesDrivePressureCoeft2_get(swigCPtr);
      return ret;
    } 
  }

  public float EGDrivePressureCoeft1 {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_EGDrivePressureCoeft1_set(swigCPtr, value);
    } 
    get {
      float ret = Dna2PINVOKE.BulkDataPlateRfidTagType_EGDrivePressureCoeft1_get(swigCPtr);
      return ret;
    } 
  }

  public float EGDrivePressureCoeft2 {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_EGDrivePressureCoeft2_set(swigCPtr, value);
    } 
    get {
      float ret = Dna2PINVOKE.BulkDataPlateRfidTagType_EGDrivePressureCoeft2_get(swigCPtr);
      return ret;
    } 
  }

  public ushort ProbesRuntime {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_ProbesRuntime_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataPlateRfidTagType_ProbesRuntime_get(swigCPtr);
      return ret;
    } 
  }

  public ushort EGRuntime {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_EGRuntime_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataPlateRfidTagType_EGRuntime_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Setting this only stores the number; no other field is recalculated or validated when it
  /// changes.
  /// </summary>
  public ushort CrcRw {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_CrcRw_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataPlateRfidTagType_CrcRw_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char DGSTatus {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_DGSTatus_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataPlateRfidTagType_DGSTatus_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte TCStatus {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_TCStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataPlateRfidTagType_TCStatus_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Wellstatus {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_Wellstatus_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataPlateRfidTagType_Wellstatus_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Last field; like the others its setter does no validation, and any access after Dispose passes
  /// a zero handle.
  /// </summary>
  public byte PlateStatus {
    set {
      Dna2PINVOKE.BulkDataPlateRfidTagType_PlateStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataPlateRfidTagType_PlateStatus_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record that this wrapper owns; its fields start with whatever values
  /// the native constructor gives them.
  /// </summary>
  public BulkDataPlateRfidTagType() : this(Dna2PINVOKE.new_BulkDataPlateRfidTagType(), true) {
  }

}

}
