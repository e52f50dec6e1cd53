/// <summary>
/// Wraps one native bulk-bottle tag record and reads its fields. The public constructor asks
/// Dna2PINVOKE to create the record and takes ownership of it. Each read method passes the held
/// handle to a matching Dna2PINVOKE call. Numbers come back as byte, ushort or uint, and
/// byte-sequence fields come back as new VectorByte objects. Dispose, called directly or by the
/// finalizer, deletes an owned record once and then zeroes the handle.
/// </summary>
public class BulkDataBottleTagD2 : System.IDisposable {
  /// <summary>
  /// The HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable while
  /// a native call that receives it is running.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object; Dispose clears it
  /// before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBottleTagD2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null object maps to a zero pointer
  /// instead of throwing.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(BulkDataBottleTagD2 obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagD2() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Dispose(true) has already run, so the finalizer would find nothing further to release.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before deleting, together with zeroing the handle below, makes a
          // second Dispose do nothing: the first call deletes once, and the second finds a zero
          // handle.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagD2(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so later calls pass a
        // zero pointer instead of the old address.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public BulkDataBottleTagD2() : this(Dna2PINVOKE.new_BulkDataBottleTagD2(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD2_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public byte UuidSize() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD2_UuidSize(swigCPtr);
    return ret;
  }

  public VectorByte UuidData() {
    // The second argument, true, makes the new wrapper own the native vector it receives. Each
    // call builds a new VectorByte, and the caller should dispose it when done.
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD2_UuidData(swigCPtr), true);
    return ret;
  }

  public byte TagUsageType() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD2_TagUsageType(swigCPtr);
    return ret;
  }

  public byte VersionNumber() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD2_VersionNumber(swigCPtr);
    return ret;
  }

  public ushort CrcRo() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagD2_CrcRo(swigCPtr);
    return ret;
  }

  public uint MessageVersion() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagD2_MessageVersion(swigCPtr);
    return ret;
  }

  public uint MaxReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagD2_MaxReservoirLevel(swigCPtr);
    return ret;
  }

  public VectorByte GTIN() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD2_GTIN(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkExpirationDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD2_BulkExpirationDate(swigCPtr), true);
    return ret;
  }

  public VectorByte ProductId() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD2_ProductId(swigCPtr), true);
    return ret;
  }

  public VectorByte OilFillingSerialNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD2_OilFillingSerialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkOilBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD2_BulkOilBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte PackagingBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD2_PackagingBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte ExternalBarcode() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD2_ExternalBarcode(swigCPtr), true);
    return ret;
  }

  public ushort CrcRw() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagD2_CrcRw(swigCPtr);
    return ret;
  }

  public uint ReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagD2_ReservoirLevel(swigCPtr);
    return ret;
  }

  public VectorByte StartDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagD2_StartDate(swigCPtr), true);
    return ret;
  }

  public byte ErrorState() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD2_ErrorState(swigCPtr);
    return ret;
  }

  public byte NowWasteReservoir() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagD2_NowWasteReservoir(swigCPtr);
    return ret;
  }

}
