/*
 * Wraps a native bulk-data bottle tag object in a managed IDisposable and reads its fields through
 * Dna2PINVOKE, one native call per accessor with nothing cached. The public constructor allocates
 * a native object that this wrapper owns; the internal one adopts an existing pointer with an
 * ownership flag chosen by the caller. Byte-sequence fields come back as new VectorByte wrappers,
 * and scalars come back as plain values. Dispose, or the finalizer if Dispose is never called,
 * deletes an owned native object once and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBottleTagP2 : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable while a native call
  /// that received the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it stays false for pointers adopted
  /// without ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBottleTagP2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBottleTagP2 obj) {
    // A null wrapper maps to a zero handle instead of throwing, so null can be passed on to native
    // code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagP2() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zeroed handle marks the wrapper as disposed, so a second Dispose or a later finalizer
      // skips the delete. Ownership is cleared before the native delete runs.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagP2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The true flag makes this wrapper responsible for deleting the object that
  /// new_BulkDataBottleTagP2 allocates.
  /// </summary>
  public BulkDataBottleTagP2() : this(Dna2PINVOKE.new_BulkDataBottleTagP2(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagP2_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public byte UuidSize() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagP2_UuidSize(swigCPtr);
    return ret;
  }

  public VectorByte UuidData() {
    // The true flag gives the returned VectorByte ownership of the native vector, so each call
    // yields a separate object that the caller should dispose.
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagP2_UuidData(swigCPtr), true);
    return ret;
  }

  public byte TagUsageType() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagP2_TagUsageType(swigCPtr);
    return ret;
  }

  public byte VersionNumber() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagP2_VersionNumber(swigCPtr);
    return ret;
  }

  public ushort CrcRo() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagP2_CrcRo(swigCPtr);
    return ret;
  }

  public uint MessageVersion() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagP2_MessageVersion(swigCPtr);
    return ret;
  }

  public VectorByte GTIN() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagP2_GTIN(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkExpirationDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagP2_BulkExpirationDate(swigCPtr), true);
    return ret;
  }

  public VectorByte ProductId() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagP2_ProductId(swigCPtr), true);
    return ret;
  }

  public VectorByte OilFillingSerialNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagP2_OilFillingSerialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkOilBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagP2_BulkOilBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte PackagingBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagP2_PackagingBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte ExternalBarcode() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagP2_ExternalBarcode(swigCPtr), true);
    return ret;
  }

  public uint MaxReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagP2_MaxReservoirLevel(swigCPtr);
    return ret;
  }

  public ushort CrcRw() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagP2_CrcRw(swigCPtr);
    return ret;
  }

  public uint ReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagP2_ReservoirLevel(swigCPtr);
    return ret;
  }

  public VectorByte StartDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagP2_StartDate(swigCPtr), true);
    return ret;
  }

  public byte ErrorState() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagP2_ErrorState(swigCPtr);
    return ret;
  }

}
