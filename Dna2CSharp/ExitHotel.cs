#pragma warning disable 1591

/// <summary>
/// IService is used here as a base class: the constructor chains to its constructor, and Dispose
/// overrides its Dispose and then calls it.
/// </summary>
public class ExitHotel : IService {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot finalize
  /// the wrapper while a native call that uses the handle is still running. It holds zero once
  /// Dispose has run.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether this wrapper must delete the native object for this type. It follows
  /// cMemoryOwn and is cleared before the delete.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base class gets the upcast pointer and an ownership flag of true whatever cMemoryOwn is.
  /// Only swigCMemOwnDerived follows cMemoryOwn, so with false this class never calls
  /// delete_ExitHotel.
  /// </summary>
  internal ExitHotel(global::System.IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.ExitHotel_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native call gets a null pointer instead of the
  /// managed side throwing NullReferenceException.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ExitHotel obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two threads from disposing at once. A zero handle makes the derived part a
  /// no-op on a second call, but base.Dispose still runs every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          // The flag is cleared before the delete, so the native object is deleted at most once
          // however often Dispose is called.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_ExitHotel(swigCPtr);
        }
        // Later calls on this wrapper then pass a zero handle instead of a pointer to freed
        // memory.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// DeviceInfo.getCPtr turns a null info into a zero pointer. The true flag makes the new wrapper
  /// the owner of the native object it asked for.
  /// </summary>
  public
 ExitHotel(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_ExitHotel(DeviceInfo.getCPtr(info), serviceId), true) {
    // The native side records an exception instead of throwing across the boundary, so the managed
    // side has to check Pending after every call and rethrow the exception that Retrieve returns.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other operations, this one returns a plain bool and not a Response. The pending
  /// check still runs first, so a caller never sees the bool from a failed call.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.ExitHotel_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId is passed through unchanged. Each overload maps to its own numbered native entry
  /// point: _SWIG_0 takes the id and _SWIG_1 does not.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // Passing true lets the Response own the native result it wraps and free it.
    Response ret = new Response(Dna2PINVOKE.ExitHotel_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload does not forward to the one above with a default. It calls a separate native
  /// function, so any value used for the missing id is chosen natively.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three overloads drop trailing arguments one at a time: (slotid, asyncId), (slotid) and ().
  /// Each calls its own native function. slotid is a byte, so only 0 to 255 can be sent, and
  /// nothing here checks the range further.
  /// </summary>
  public Response SetSlotReserved(byte slotid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetSlotReserved__SWIG_0(swigCPtr, slotid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetSlotReserved(byte slotid) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetSlotReserved__SWIG_1(swigCPtr, slotid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the handle is sent. Which slot is affected is decided by the native function.
  /// </summary>
  public Response SetSlotReserved() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetSlotReserved__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same three-overload pattern as SetSlotReserved, with a separate native entry point
  /// for each.
  /// </summary>
  public Response ClearSlotReserved(byte slotid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ClearSlotReserved__SWIG_0(swigCPtr, slotid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ClearSlotReserved(byte slotid) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ClearSlotReserved__SWIG_1(swigCPtr, slotid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ClearSlotReserved() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ClearSlotReserved__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The volume comes back inside the Response and not as a number, so callers read it from that
  /// object.
  /// </summary>
  public Response GetBottleVolume(byte bottleid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_GetBottleVolume__SWIG_0(swigCPtr, bottleid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetBottleVolume(byte bottleid) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_GetBottleVolume__SWIG_1(swigCPtr, bottleid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetBottleVolume() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_GetBottleVolume__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four overloads drop trailing arguments one at a time: (bottleid, volume, asyncId),
  /// (bottleid, volume), (bottleid) and (). volume is a uint and crosses unchanged.
  /// </summary>
  public Response SetBottleVolume(byte bottleid, uint volume, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetBottleVolume__SWIG_0(swigCPtr, bottleid, volume, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBottleVolume(byte bottleid, uint volume) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetBottleVolume__SWIG_1(swigCPtr, bottleid, volume), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBottleVolume(byte bottleid) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetBottleVolume__SWIG_2(swigCPtr, bottleid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the handle reaches _SWIG_3. No bottle id or volume is sent from here.
  /// </summary>
  public Response SetBottleVolume() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetBottleVolume__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same bottleid and asyncId pattern as GetBottleVolume, with three native entry points.
  /// </summary>
  public Response SetBottleAsWaste(byte bottleid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetBottleAsWaste__SWIG_0(swigCPtr, bottleid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBottleAsWaste(byte bottleid) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetBottleAsWaste__SWIG_1(swigCPtr, bottleid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetBottleAsWaste() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SetBottleAsWaste__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The limit is returned inside a Response, like the current volume from GetBottleVolume.
  /// </summary>
  public Response GetMaxBottleVolume(byte bottleid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_GetMaxBottleVolume__SWIG_0(swigCPtr, bottleid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetMaxBottleVolume(byte bottleid) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_GetMaxBottleVolume__SWIG_1(swigCPtr, bottleid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetMaxBottleVolume() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_GetMaxBottleVolume__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The answer is wrapped in a Response and not returned as a bool, unlike VerifyApiVersion.
  /// </summary>
  public Response GetIsWasteBottle(byte bottleid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_GetIsWasteBottle__SWIG_0(swigCPtr, bottleid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetIsWasteBottle(byte bottleid) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_GetIsWasteBottle__SWIG_1(swigCPtr, bottleid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetIsWasteBottle() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_GetIsWasteBottle__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Response, while VerifyApiVersion returns a bool from a separate native function.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only an optional asyncId. No settings are passed here, so what gets saved is decided
  /// natively.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Among the four overloads, one takes only a byte and one takes only a ulong. Overload
  /// resolution picks between them: LeftSensorPower(5) binds to the byte overload, because the
  /// constant fits a byte and byte converts to ulong but not back. LeftSensorPower(300) binds to
  /// the ulong overload and is sent as an asyncId.
  /// </summary>
  public Response LeftSensorPower(byte leftsensorpower, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_LeftSensorPower__SWIG_0(swigCPtr, leftsensorpower, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LeftSensorPower(byte leftsensorpower) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_LeftSensorPower__SWIG_1(swigCPtr, leftsensorpower), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload sends only an asyncId. A non-constant int argument matches neither this overload
  /// nor the byte one and does not compile.
  /// </summary>
  public Response LeftSensorPower(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_LeftSensorPower__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LeftSensorPower() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_LeftSensorPower__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Its overloads and their resolution match LeftSensorPower. RightSensorPower(5) sends a power
  /// value, while RightSensorPower(300) sends an asyncId.
  /// </summary>
  public Response RightSensorPower(byte rightsensorpower, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_RightSensorPower__SWIG_0(swigCPtr, rightsensorpower, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RightSensorPower(byte rightsensorpower) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_RightSensorPower__SWIG_1(swigCPtr, rightsensorpower), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RightSensorPower(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_RightSensorPower__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response RightSensorPower() {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_RightSensorPower__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int before crossing, so the native side gets the member's numeric value.
  /// value is a double and is passed unchanged.
  /// </summary>
  public Response ConfigSet(ExitHotelConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(ExitHotelConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads through the same enum-to-int path as ConfigSet. The value comes back inside the
  /// Response.
  /// </summary>
  public Response ConfigGet(ExitHotelConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(ExitHotelConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This raw-id form uses separate entry points (_SWIG_2 and _SWIG_3) and sends the byte
  /// unchanged. ConfigSet(5, 1.0) binds here, because only the literal 0 converts implicitly to an
  /// enum.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lets a property be read by a numeric id that the enum may not name. The byte crosses
  /// unchanged.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.ExitHotel_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
