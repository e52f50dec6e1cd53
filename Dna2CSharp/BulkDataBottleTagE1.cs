/// <summary>
/// Reads each field of a native bulk-bottle tag record through a wrapper that holds one native
/// pointer. The public constructor creates the record and claims ownership of it. Each accessor
/// hands the stored handle to its Dna2PINVOKE function and returns the result. Byte-sequence fields
/// arrive as VectorByte objects that the caller owns. Dispose, direct or from the finalizer,
/// deletes an owned record once and then zeroes the handle.
/// </summary>
public class BulkDataBottleTagE1 : System.IDisposable {
  /// <summary>
  /// Wrapping the pointer in a HandleRef together with this instance keeps the instance alive for
  /// the length of each native call.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal entry point for wrapping an existing pointer; cMemoryOwn decides whether Dispose
  /// later deletes it.
  /// </summary>
  internal BulkDataBottleTagE1(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(BulkDataBottleTagE1 obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagE1() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Dispose(true) has already released what this wrapper owned, so the finalizer is not needed.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Non-owning wrappers skip the delete and only drop the pointer below.
        if (swigCMemOwn) {
          // Reset before deleting. With the handle zeroed afterwards, a second Dispose finds
          // nothing and returns, so the record is deleted exactly once.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagE1(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public BulkDataBottleTagE1() : this(Dna2PINVOKE.new_BulkDataBottleTagE1(), true) {
  }

  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagE1_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public byte UuidSize() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagE1_UuidSize(swigCPtr);
    return ret;
  }

  public VectorByte UuidData() {
    // Ownership true hands the returned vector to the caller, who should dispose it. Every call
    // constructs a new VectorByte.
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagE1_UuidData(swigCPtr), true);
    return ret;
  }

  public byte TagUsageType() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagE1_TagUsageType(swigCPtr);
    return ret;
  }

  public byte VersionNumber() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagE1_VersionNumber(swigCPtr);
    return ret;
  }

  public ushort CrcRo() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagE1_CrcRo(swigCPtr);
    return ret;
  }

  public uint MessageVersion() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagE1_MessageVersion(swigCPtr);
    return ret;
  }

  public VectorByte GTIN() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagE1_GTIN(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkExpirationDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagE1_BulkExpirationDate(swigCPtr), true);
    return ret;
  }

  public VectorByte ProductId() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagE1_ProductId(swigCPtr), true);
    return ret;
  }

  public VectorByte OilFillingSerialNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagE1_OilFillingSerialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte BulkOilBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagE1_BulkOilBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte PackagingBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagE1_PackagingBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte ExternalBarcode() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagE1_ExternalBarcode(swigCPtr), true);
    return ret;
  }

  public uint MaxReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagE1_MaxReservoirLevel(swigCPtr);
    return ret;
  }

  public ushort CrcRw() {
    ushort ret = Dna2PINVOKE.BulkDataBottleTagE1_CrcRw(swigCPtr);
    return ret;
  }

  public uint ReservoirLevel() {
    uint ret = Dna2PINVOKE.BulkDataBottleTagE1_ReservoirLevel(swigCPtr);
    return ret;
  }

  public VectorByte StartDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagE1_StartDate(swigCPtr), true);
    return ret;
  }

  public byte ErrorState() {
    byte ret = Dna2PINVOKE.BulkDataBottleTagE1_ErrorState(swigCPtr);
    return ret;
  }

}
