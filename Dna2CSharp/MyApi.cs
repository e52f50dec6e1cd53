/// <summary>
/// Wraps two native record objects whose scalar fields are read and written with one native call
/// per property access, keeping no managed copy. Each class holds a handle to its native object.
/// Its public constructor creates and owns one, and Dispose or the finalizer deletes it once under
/// a lock. Byte-array fields are reached in three ways: a Get method returning an owning
/// VectorByte, a Ref method returning a non-owning VectorByte, and a Set method that hands a raw
/// pointer and byte count to the native side.
/// </summary>
public class BulkDataApiVersion : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataApiVersion(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(BulkDataApiVersion obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataApiVersion() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataApiVersion(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a fresh native record that this wrapper owns and deletes when disposed.
  /// </summary>
  public BulkDataApiVersion() : this(Dna2PINVOKE.new_BulkDataApiVersion(), true) {
  }

  public CommunicationStatus Status {
    set {
      // Writes the enum's int value into the native field at once; there is no local copy, so
      // reading Status back always asks the native object.
      Dna2PINVOKE.BulkDataApiVersion_Status_set(swigCPtr, (int)value);
    } 
    get {
      // Casting the native int to CommunicationStatus does not validate it, so a number with no
      // named member comes back as a plain numeric enum value rather than an error.
      CommunicationStatus ret = (CommunicationStatus)Dna2PINVOKE.BulkDataApiVersion_Status_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Ownership true: the returned VectorByte is marked as owning the native vector that the call
  /// returned.
  /// </summary>
  public VectorByte GetVersion() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataApiVersion_GetVersion(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Ownership false: the returned VectorByte never frees its native vector, so that vector's
  /// lifetime rests with whichever native object holds it, not with the VectorByte.
  /// </summary>
  public VectorByte GetVersionRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataApiVersion_GetVersionRef(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// size is passed unchecked, so the caller must make sure data_p points to at least size readable
  /// bytes; a null data_p goes over as a zero pointer.
  /// </summary>
  public void SetVersion(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataApiVersion_SetVersion(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }
}


/// <summary>
/// Exposes one native record's fields as properties and byte-array accessors; every access is a
/// separate native call on the same handle.
/// </summary>
public class BulkDataBottleTagDR : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataBottleTagDR(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(BulkDataBottleTagDR obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataBottleTagDR() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Only a live handle is processed, and ownership is cleared before the delete, so repeated
      // Dispose calls or a later finalizer never delete twice.
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagDR(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  public BulkDataBottleTagDR() : this(Dna2PINVOKE.new_BulkDataBottleTagDR(), true) {
  }

  public CommunicationStatus Status {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_Status_set(swigCPtr, (int)value);
    } 
    get {
      CommunicationStatus ret = (CommunicationStatus)Dna2PINVOKE.BulkDataBottleTagDR_Status_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored as a raw byte with no boolean conversion or check, so any value from 0 to 255 can be
  /// written and read back.
  /// </summary>
  public byte TagValid {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_TagValid_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagDR_TagValid_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// UuidSize is set separately from SetUuidData; nothing in this wrapper keeps it equal to the
  /// size passed there, so a caller that needs both must set both.
  /// </summary>
  public byte UuidSize {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_UuidSize_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagDR_UuidSize_get(swigCPtr);
      return ret;
    } 
  }

  public VectorByte GetUuidData() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetUuidData(swigCPtr), true);
    return ret;
  }

  public VectorByte GetUuidDataRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetUuidDataRef(swigCPtr), false);
    return ret;
  }

  public void SetUuidData(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataBottleTagDR_SetUuidData(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public byte TagUsageType {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_TagUsageType_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagDR_TagUsageType_get(swigCPtr);
      return ret;
    } 
  }

  public byte VersionNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_VersionNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagDR_VersionNumber_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// No checksum is computed or verified here; CrcRo is whatever was last written or held natively.
  /// </summary>
  public ushort CrcRo {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_CrcRo_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagDR_CrcRo_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Unsigned 32-bit fields such as this one and MaxReservoirLevel pass straight through with no
  /// range check.
  /// </summary>
  public uint MessageVersion {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_MessageVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagDR_MessageVersion_get(swigCPtr);
      return ret;
    } 
  }

  public uint MaxReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_MaxReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagDR_MaxReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public VectorByte GetGTIN() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetGTIN(swigCPtr), true);
    return ret;
  }

  public VectorByte GetGTINRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetGTINRef(swigCPtr), false);
    return ret;
  }

  public void SetGTIN(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataBottleTagDR_SetGTIN(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  /// <summary>
  /// Date fields are handled as plain byte arrays; no parsing or format check happens on this side.
  /// </summary>
  public VectorByte GetBulkExpirationDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetBulkExpirationDate(swigCPtr), true);
    return ret;
  }

  public VectorByte GetBulkExpirationDateRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetBulkExpirationDateRef(swigCPtr), false);
    return ret;
  }

  public void SetBulkExpirationDate(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataBottleTagDR_SetBulkExpirationDate(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetProductId() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetProductId(swigCPtr), true);
    return ret;
  }

  public VectorByte GetProductIdRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetProductIdRef(swigCPtr), false);
    return ret;
  }

  public void SetProductId(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataBottleTagDR_SetProductId(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetOilFillingSerialNumber() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetOilFillingSerialNumber(swigCPtr), true);
    return ret;
  }

  public VectorByte GetOilFillingSerialNumberRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetOilFillingSerialNumberRef(swigCPtr), false);
    return ret;
  }

  public void SetOilFillingSerialNumber(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataBottleTagDR_SetOilFillingSerialNumber(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetBulkOilBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetBulkOilBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte GetBulkOilBatchRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetBulkOilBatchRef(swigCPtr), false);
    return ret;
  }

  public void SetBulkOilBatch(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataBottleTagDR_SetBulkOilBatch(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetPackagingBatch() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetPackagingBatch(swigCPtr), true);
    return ret;
  }

  public VectorByte GetPackagingBatchRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetPackagingBatchRef(swigCPtr), false);
    return ret;
  }

  public void SetPackagingBatch(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataBottleTagDR_SetPackagingBatch(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  public VectorByte GetExternalBarcode() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetExternalBarcode(swigCPtr), true);
    return ret;
  }

  public VectorByte GetExternalBarcodeRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetExternalBarcodeRef(swigCPtr), false);
    return ret;
  }

  public void SetExternalBarcode(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataBottleTagDR_SetExternalBarcode(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  /// <summary>
  /// CrcRw, like CrcRo, is only stored; setting other fields through this wrapper does not update
  /// it.
  /// </summary>
  public ushort CrcRw {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_CrcRw_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagDR_CrcRw_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// ReservoirLevel is not checked against MaxReservoirLevel here; either one can be set to any
  /// uint value.
  /// </summary>
  public uint ReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_ReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagDR_ReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public VectorByte GetStartDate() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetStartDate(swigCPtr), true);
    return ret;
  }

  public VectorByte GetStartDateRef() {
    VectorByte ret = new VectorByte(Dna2PINVOKE.BulkDataBottleTagDR_GetStartDateRef(swigCPtr), false);
    return ret;
  }

  public void SetStartDate(SWIGTYPE_p_void data_p, uint size) {
    Dna2PINVOKE.BulkDataBottleTagDR_SetStartDate(swigCPtr, SWIGTYPE_p_void.getCPtr(data_p), size);
  }

  /// <summary>
  /// ErrorState is a raw byte that the wrapper neither interprets nor validates.
  /// </summary>
  public byte ErrorState {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_ErrorState_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagDR_ErrorState_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Each get and set is its own native call, so reading several fields in a row is not atomic if
  /// another thread writes to the same record.
  /// </summary>
  public byte NowWasteReservoir {
    set {
      Dna2PINVOKE.BulkDataBottleTagDR_NowWasteReservoir_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagDR_NowWasteReservoir_get(swigCPtr);
      return ret;
    } 
  }
}
