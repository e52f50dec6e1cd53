/*
 * Wraps one native plate RFID tag record and reads its fields through Dna2PINVOKE calls. The
 * native address is held in a HandleRef, alongside a flag saying whether this wrapper must delete
 * the record. The public constructor creates and owns a new record, while the internal one adopts
 * an existing pointer. Scalar fields come back as byte, ushort or float values, and byte-array
 * fields come back as new VectorByte objects. Dispose or the finalizer releases an owned record
 * once, after which the handle is zero.
 */
namespace Ralnedex.Dna2.Embedded {

using System;
using System.Runtime.InteropServices;

public class BulkDataPlateRfidTag : IDisposable {
  /// <summary>
  /// Native address of the record; HandleRef keeps this wrapper reachable for the length of each
  /// native call, so the finalizer cannot run in the middle of one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native record.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts cPtr as is; pass true for cMemoryOwn only when this wrapper should delete the record on
  /// disposal.
  /// </summary>
  internal BulkDataPlateRfidTag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the handle for obj, or a zero handle when obj is null, so a missing
  /// argument reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(BulkDataPlateRfidTag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataPlateRfidTag() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The same release runs from Dispose and from the finalizer, since disposing is not consulted;
  /// the lock stops two threads from releasing together.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete, and zeroing the handle below, make any later
          // Dispose do nothing.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataPlateRfidTag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a fresh native record and takes ownership of it.
  /// </summary>
  public BulkDataPlateRfidTag() : this(Dna2PINVOKE.new_BulkDataPlateRfidTag(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataPlateRfidTag_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public byte UuidSize() {
    byte ret = Dna2PINVOKE.BulkDataPlateRfidTag_UuidSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call returns a new VectorByte built with ownership set to true, so the caller should
  /// dispose it; GTIN, ExpirationDate, LotNumber, Barcode, DGSTatus and Wellstatus work the same
  /// way.
  /// </summary>
  public VectorByte UuidData() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataPlateRfidTag_UuidData(swigCPtr), true);
    return ret;
  }

  public byte TagUsageType() {
    byte ret = Dna2PINVOKE.BulkDataPlateRfidTag_TagUsageType(swigCPtr);
    return ret;
  }

  public byte VersionNumber() {
    byte ret = Dna2PINVOKE.BulkDataPlateRfidTag_VersionNumber(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Scalar getters read the native value on every call; nothing is cached on the managed side.
  /// </summary>
  public ushort CrcRo() {
    ushort ret = Dna2PINVOKE.BulkDataPlateRfidTag_CrcRo(swigCPtr);
    return ret;
  }

  public byte Insert() {
    byte ret = Dna2PINVOKE.BulkDataPlateRfidTag_Insert(swigCPtr);
    return ret;
  }

  public VectorByte GTIN() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataPlateRfidTag_GTIN(swigCPtr), true);
    return ret;
  }

  public VectorByte ExpirationDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataPlateRfidTag_ExpirationDate(swigCPtr), true);
    return ret;
  }

  public VectorByte LotNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataPlateRfidTag_LotNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte Barcode() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataPlateRfidTag_Barcode(swigCPtr), true);
    return ret;
  }

  public byte NumOdDG16s() {
    byte ret = Dna2PINVOKE.BulkDataPlateRfidTag_NumOdDG16s(swigCPtr);
    return ret;
  }

  public ushort HeatStakeTemp() {
    ushort ret = Dna2PINVOKE.BulkDataPlateRfidTag_HeatStakeTemp(swigCPtr);
    return ret;
  }

  public ushort HeatStakeTime() {
    ushort ret = Dna2PINVOKE.BulkDataPlateRfidTag_HeatStakeTime(swigCPtr);
    return ret;
  }

  public float HeatStakePressure() {
    float ret = Dna2PINVOKE.BulkDataPlateRfidTag_HeatStakePressure(swigCPtr);
    return ret;
  }

  public ushort TCLidForce() {
    ushort ret = Dna2PINVOKE.BulkDataPlateRfidTag_TCLidForce(swigCPtr);
    return ret;
  }

  public ushort TCLidTemperature() {
    ushort ret = Dna2PINVOKE.BulkDataPlateRfidTag_TCLidTemperature(swigCPtr);
    return ret;
  }

  public float TCHeatingTimeConstant() {
    float ret = Dna2PINVOKE.BulkDataPlateRfidTag_TCHeatingTimeConstant(swigCPtr);
    return ret;
  }

  public float TCCoolingTimeConstant() {
    float ret = Dna2PINVOKE.BulkDataPlateRfidTag_TCCoolingTimeConstant(swigCPtr);
    return ret;
  }

  public float ProbesDrivePressureCoeft1() {
    float ret = Dna2PINVOKE.BulkDataPlateRfidTag_ProbesDrivePressureCoeft1(swigCPtr);
    return ret;
  }

  public float ProbesDrivePressureCoeft2() {
    float ret = Dna2PINVOKE.BulkDataPlateRfidTag_ProbesDrivePressureCoeft2(swigCPtr);
    return ret;
  }

  public float EGDrivePressureCoeft1() {
    float ret = Dna2PINVOKE.BulkDataPlateRfidTag_EGDrivePressureCoeft1(swigCPtr);
    return ret;
  }

  public float EGDrivePressureCoeft2() {
    float ret = Dna2PINVOKE.BulkDataPlateRfidTag_EGDrivePressureCoeft2(swigCPtr);
    return ret;
  }

  public ushort ProbesRuntime() {
    ushort ret = Dna2PINVOKE.BulkDataPlateRfidTag_ProbesRuntime(swigCPtr);
    return ret;
  }

  public ushort EGRuntime() {
    ushort ret = Dna2PINVOKE.BulkDataPlateRfidTag_EGRuntime(swigCPtr);
    return ret;
  }

  public ushort CrcRw() {
    ushort ret = Dna2PINVOKE.BulkDataPlateRfidTag_CrcRw(swigCPtr);
    return ret;
  }

  public VectorByte DGSTatus() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataPlateRfidTag_DGSTatus(swigCPtr), true);
    return ret;
  }

  public byte TCStatus() {
    byte ret = Dna2PINVOKE.BulkDataPlateRfidTag_TCStatus(swigCPtr);
    return ret;
  }

  public VectorByte Wellstatus() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataPlateRfidTag_Wellstatus(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Like every getter here, this passes swigCPtr as is, so after disposal it hands native code a
  /// zero handle.
  /// </summary>
  public byte PlateStatus() {
    byte ret = Dna2PINVOKE.BulkDataPlateRfidTag_PlateStatus(swigCPtr);
    return ret;
  }

}

}
