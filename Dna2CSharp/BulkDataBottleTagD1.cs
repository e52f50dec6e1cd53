/*
 * Read-only wrapper over a native bottle tag object that the public constructor creates and owns.
 * Scalar accessors return bytes, ushorts or uints straight from Dna2PINVOKE calls. The array-like
 * fields come back as VectorByte objects that own their native memory. Every accessor passes the
 * stored handle, so after Dispose the calls run against a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBottleTagD1 : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set true by the public constructor; an adopted pointer keeps whatever ownership the internal
  /// constructor was given.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBottleTagD1(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBottleTagD1 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagD1() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock plus the zeroed handle make Dispose idempotent: a first call on an owned object
    // deletes it, and later calls skip both branches.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagD1(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataBottleTagD1() : this(Dna2PINVOKE.new_BulkDataBottleTagD1(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD1_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Read by a separate native call from UuidData, so the size and the data come from two calls on
  /// the same handle.
  /// </summary>
  public byte UuidSize() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD1_UuidSize(swigCPtr);
    return ret;
  }

  public VectorByte UuidData() {
    // The VectorByte owns the returned pointer (true), so each call gives a new wrapper that frees
    // its memory when disposed or finalized.
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD1_UuidData(swigCPtr), true);
    return ret;
  }

  public byte TagUsageType() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD1_TagUsageType(swigCPtr);
    return ret;
  }

  public byte VersionNumber() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD1_VersionNumber(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each accessor is one native call with no caching; reading the same field twice issues two
  /// calls.
  /// </summary>
  public ushort CrcRo() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagD1_CrcRo(swigCPtr);
    return ret;
  }

  public uint MessageVersion() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagD1_MessageVersion(swigCPtr);
    return ret;
  }

  public uint MaxReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagD1_MaxReservoirLevel(swigCPtr);
    return ret;
  }

  public VectorByte GTIN() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD1_GTIN(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkExpirationDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD1_BulkExpirationDate(swigCPtr), true);
    return ret;
  }

  public VectorByte ProductId() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD1_ProductId(swigCPtr), true);
    return ret;
  }

  public VectorByte OilFillingSerialNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD1_OilFillingSerialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkOilBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD1_BulkOilBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte PackagingBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD1_PackagingBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte ExternalBarcode() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD1_ExternalBarcode(swigCPtr), true);
    return ret;
  }

  public ushort CrcRw() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagD1_CrcRw(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returned as uint, so any value from 0 to 4294967295 passes through unchanged.
  /// </summary>
  public uint ReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagD1_ReservoirLevel(swigCPtr);
    return ret;
  }

  public VectorByte StartDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD1_StartDate(swigCPtr), true);
    return ret;
  }

  public byte ErrorState() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD1_ErrorState(swigCPtr);
    return ret;
  }

  public byte NowWasteReservoir() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD1_NowWasteReservoir(swigCPtr);
    return ret;
  }

}
