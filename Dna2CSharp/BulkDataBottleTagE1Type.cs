/// <summary>
/// Maps a native bulk-bottle tag structure onto read-write properties. Every get or set sends the
/// held handle, and for a setter the new value, to a dedicated Dna2PINVOKE accessor. Numeric fields
/// cross as byte, ushort or uint. Array fields cross as SWIGTYPE_p_unsigned_char wrappers that
/// point into the structure without owning it. The public constructor allocates an owned native
/// structure, and the internal one wraps a given pointer with whatever ownership its caller states.
/// Dispose releases an owned structure at most once and then zeroes the handle.
/// </summary>
public class BulkDataBottleTagE1Type : System.IDisposable {
  /// <summary>
  /// The HandleRef's reference to this wrapper stops the garbage collector from finalizing this
  /// instance while a native accessor is still using the pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native structure; it is cleared before that delete
  /// happens.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataBottleTagE1Type(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero-pointer HandleRef for a null argument, so callers can pass an absent wrapper
  /// without a null check.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(BulkDataBottleTagE1Type obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when the instance was not disposed, because Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~BulkDataBottleTagE1Type() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serializes concurrent Dispose calls on this instance, so the check and the delete below
    // happen together.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the native delete means a later call can never delete the
          // same pointer again.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagE1Type(swigCPtr);
        }
        // After this, the handle is zero and every further Dispose returns without doing anything.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      // The value is a byte, so only 0 to 255 can be stored through this property.
      Dna2PINVOKE.BulkDataBottleTagE1Type_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagE1Type_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public byte UuidSize {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_UuidSize_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagE1Type_UuidSize_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char UuidData {
    set {
      // A null value is passed as a zero pointer via getCPtr; otherwise the pointer that value
      // wraps is handed over.
      Dna2PINVOKE.BulkDataBottleTagE1Type_UuidData_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagE1Type_UuidData_get(swigCPtr);
      // Ownership is false, so the returned wrapper never frees the field's storage, which lives
      // as long as this structure. A zero pointer becomes null.
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte TagUsageType {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_TagUsageType_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagE1Type_TagUsageType_get(swigCPtr);
      return ret;
    } 
  }

  public byte VersionNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_VersionNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagE1Type_VersionNumber_get(swigCPtr);
      return ret;
    } 
  }

  public ushort CrcRo {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_CrcRo_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagE1Type_CrcRo_get(swigCPtr);
      return ret;
    } 
  }

  public uint MessageVersion {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_MessageVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagE1Type_MessageVersion_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char GTIN {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_GTIN_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagE1Type_GTIN_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkExpirationDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_BulkExpirationDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagE1Type_BulkExpirationDate_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ProductId {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_ProductId_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagE1Type_ProductId_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char OilFillingSerialNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_OilFillingSerialNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagE1Type_OilFillingSerialNumber_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkOilBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_BulkOilBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagE1Type_BulkOilBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char PackagingBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_PackagingBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagE1Type_PackagingBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ExternalBarcode {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_ExternalBarcode_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagE1Type_ExternalBarcode_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public uint MaxReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_MaxReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagE1Type_MaxReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// ushort limits the stored value to 0 through 65535.
  /// </summary>
  public ushort CrcRw {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_CrcRw_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagE1Type_CrcRw_get(swigCPtr);
      return ret;
    } 
  }

  public uint ReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_ReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagE1Type_ReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char StartDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_StartDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagE1Type_StartDate_get(swigCPtr);
      // Each read builds a new non-owning wrapper. Comparing two reads by reference therefore says
      // nothing about whether they point at the same storage.
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte ErrorState {
    set {
      Dna2PINVOKE.BulkDataBottleTagE1Type_ErrorState_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagE1Type_ErrorState_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a native structure owned by this instance; dispose it, or leave it to the finalizer,
  /// to free that memory.
  /// </summary>
  public BulkDataBottleTagE1Type() : this(Dna2PINVOKE.new_BulkDataBottleTagE1Type(), true) {
  }

}
