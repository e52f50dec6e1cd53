/// <summary>
/// Exposes the fields of a native bulk-bottle tag structure as read-write properties. Each getter
/// and setter forwards the held handle to its own Dna2PINVOKE accessor. Scalar fields move as byte,
/// ushort or uint values. Array fields appear only as SWIGTYPE_p_unsigned_char pointer wrappers
/// that never own the memory they point at. The parameterless constructor creates a native
/// structure this wrapper owns, while the internal constructor can wrap one owned elsewhere.
/// Dispose frees an owned structure once and zeroes the handle, so any property used afterwards
/// reaches native code with a zero pointer.
/// </summary>
public class BulkDataBottleTagD2Type : System.IDisposable {
  /// <summary>
  /// Handle to the native structure. Because the HandleRef also holds this wrapper, the wrapper
  /// cannot be finalized during a native call that uses the handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only forgets the pointer and leaves freeing the structure to whoever owns
  /// it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, the wrapper reads and writes a structure whose lifetime it does not
  /// control. It must not be used after that owner frees the structure.
  /// </summary>
  internal BulkDataBottleTagD2Type(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero pointer, so native calls that receive an absent wrapper get zero instead
  /// of a NullReferenceException here.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(BulkDataBottleTagD2Type obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~BulkDataBottleTagD2Type() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the structure was already released or never held. The whole body is
      // then skipped, so repeated calls do nothing.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete so that no later path can issue a second delete for
          // the same pointer.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataBottleTagD2Type(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      // The setter takes a byte, so on this side of the call the stored value is limited to 0
      // through 255.
      Dna2PINVOKE.BulkDataBottleTagD2Type_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD2Type_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public byte UuidSize {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_UuidSize_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD2Type_UuidSize_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char UuidData {
    set {
      // Passes the pointer held by value, or a zero pointer when value is null.
      Dna2PINVOKE.BulkDataBottleTagD2Type_UuidData_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD2Type_UuidData_get(swigCPtr);
      // A zero pointer yields null. Otherwise the wrapper is built with ownership false, so
      // disposing it never frees the field's storage, which stays tied to this structure.
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte TagUsageType {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_TagUsageType_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD2Type_TagUsageType_get(swigCPtr);
      return ret;
    } 
  }

  public byte VersionNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_VersionNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD2Type_VersionNumber_get(swigCPtr);
      return ret;
    } 
  }

  public ushort CrcRo {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_CrcRo_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagD2Type_CrcRo_get(swigCPtr);
      return ret;
    } 
  }

  public uint MessageVersion {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_MessageVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagD2Type_MessageVersion_get(swigCPtr);
      return ret;
    } 
  }

  public uint MaxReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_MaxReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagD2Type_MaxReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char GTIN {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_GTIN_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD2Type_GTIN_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkExpirationDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_BulkExpirationDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD2Type_BulkExpirationDate_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ProductId {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_ProductId_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD2Type_ProductId_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char OilFillingSerialNumber {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_OilFillingSerialNumber_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD2Type_OilFillingSerialNumber_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char BulkOilBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_BulkOilBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD2Type_BulkOilBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char PackagingBatch {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_PackagingBatch_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD2Type_PackagingBatch_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char ExternalBarcode {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_ExternalBarcode_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD2Type_ExternalBarcode_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public ushort CrcRw {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_CrcRw_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataBottleTagD2Type_CrcRw_get(swigCPtr);
      return ret;
    } 
  }

  public uint ReservoirLevel {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_ReservoirLevel_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.BulkDataBottleTagD2Type_ReservoirLevel_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char StartDate {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_StartDate_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = Dna2PINVOKE.BulkDataBottleTagD2Type_StartDate_get(swigCPtr);
      // As with the other array fields, each read creates a new non-owning wrapper, so two reads
      // give distinct objects even when they point at the same storage.
      SWIGTYPE_p_unsigned_char ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public byte ErrorState {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_ErrorState_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD2Type_ErrorState_get(swigCPtr);
      return ret;
    } 
  }

  public byte NowWasteReservoir {
    set {
      Dna2PINVOKE.BulkDataBottleTagD2Type_NowWasteReservoir_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataBottleTagD2Type_NowWasteReservoir_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native structure and takes ownership of it, so this instance must be disposed,
  /// or finalized, to free it.
  /// </summary>
  public BulkDataBottleTagD2Type() : this(Dna2PINVOKE.new_BulkDataBottleTagD2Type(), true) {
  }

}
