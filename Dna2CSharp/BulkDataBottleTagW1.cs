/*
 * Gives read-only managed access to a native W1 bulk-data bottle tag, with one Dna2PINVOKE call
 * per accessor and no managed caching. It carries the same fields as BulkDataBottleTagP2 and adds
 * NowWasteReservoir. Scalars return as byte, ushort or uint. Byte sequences return as fresh
 * VectorByte objects that own the native vectors they wrap. The public constructor allocates and
 * owns its native object, and Dispose or the finalizer deletes it once.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataBottleTagW1 : IDisposable {
  /// <summary>
  /// Native pointer held together with this wrapper, so the garbage collector cannot finalize the
  /// wrapper while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only zeroes the handle and leaves the native object for its real owner to
  /// free.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBottleTagW1(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataBottleTagW1 obj) {
    // Null becomes a zero handle rather than a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagW1() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Repeated Dispose calls are harmless: the first clears the handle, and every later call
      // finds zero and does nothing. The lock keeps an explicit Dispose and the finalizer from
      // both reaching the delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagW1(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Owns the object that new_BulkDataBottleTagW1 creates, so disposing this wrapper deletes it.
  /// </summary>
  public BulkDataBottleTagW1() : this(Dna2PINVOKE.new_BulkDataBottleTagW1(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagW1_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public byte UuidSize() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagW1_UuidSize(swigCPtr);
    return ret;
  }

  public VectorByte UuidData() {
    // Passing true hands ownership of the native vector to the VectorByte. The caller should
    // dispose each returned object, because every call allocates a new one.
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagW1_UuidData(swigCPtr), true);
    return ret;
  }

  public byte TagUsageType() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagW1_TagUsageType(swigCPtr);
    return ret;
  }

  public byte VersionNumber() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagW1_VersionNumber(swigCPtr);
    return ret;
  }

  public ushort CrcRo() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagW1_CrcRo(swigCPtr);
    return ret;
  }

  public uint MessageVersion() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagW1_MessageVersion(swigCPtr);
    return ret;
  }

  public uint MaxReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagW1_MaxReservoirLevel(swigCPtr);
    return ret;
  }

  public VectorByte GTIN() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagW1_GTIN(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkExpirationDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagW1_BulkExpirationDate(swigCPtr), true);
    return ret;
  }

  public VectorByte ProductId() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagW1_ProductId(swigCPtr), true);
    return ret;
  }

  public VectorByte OilFillingSerialNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagW1_OilFillingSerialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkOilBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagW1_BulkOilBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte PackagingBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagW1_PackagingBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte ExternalBarcode() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagW1_ExternalBarcode(swigCPtr), true);
    return ret;
  }

  public ushort CrcRw() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagW1_CrcRw(swigCPtr);
    return ret;
  }

  public uint ReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagW1_ReservoirLevel(swigCPtr);
    return ret;
  }

  public VectorByte StartDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagW1_StartDate(swigCPtr), true);
    return ret;
  }

  public byte ErrorState() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagW1_ErrorState(swigCPtr);
    return ret;
  }

  public byte NowWasteReservoir() {
    // Present only on the W1 wrapper. Like the other scalar accessors, it reads the current native
    // value on every call.
    byte ret = Dna2PINVOKE.BulkDataBottleTagW1_NowWasteReservoir(swigCPtr);
    return ret;
  }

}
