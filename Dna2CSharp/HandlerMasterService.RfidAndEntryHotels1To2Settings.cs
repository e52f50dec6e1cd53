public partial class HandlerMasterService : IService {
  /// <summary>
  /// Sends the value and the asyncId together in one native call to the entry point suffixed
  /// __SWIG_0. Each of the four LOCATION_RFID_Y overloads maps to its own suffix, 0 through 3,
  /// according to which arguments it carries. Adding or removing an overload here therefore needs a
  /// matching entry in Dna2PINVOKE.
  /// </summary>
  public Response LOCATION_RFID_Y(int location_rfid_y, ulong asyncId) {
    // The true flag gives the new Response ownership of the native object that the call returns.
    // The memory behind it is then released through that wrapper, not by the caller or by
    // Dna2PINVOKE.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Y__SWIG_0(swigCPtr, location_rfid_y, asyncId), true);
    // Native code cannot throw across the P/Invoke boundary, so any exception it raised is
    // recorded in SWIGPendingException. Retrieve hands that exception back and clears the record,
    // and it is thrown here before ret reaches the caller. If this check were dropped, the record
    // would stay set, and the next wrapper that checks it would throw the error for an unrelated
    // call.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload choice follows the static type of the argument. LOCATION_RFID_Y(5) lands here because
  /// the literal 5 is an int, and goes to __SWIG_1. The call LOCATION_RFID_Y(5UL), or one with a
  /// ulong variable, goes to the asyncId-only overload instead.
  /// </summary>
  public Response LOCATION_RFID_Y(int location_rfid_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Y__SWIG_1(swigCPtr, location_rfid_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint variable such as uint n = 7 binds here, not to the int overload, because uint converts
  /// implicitly to ulong but not to int. A long variable fits neither overload and fails to
  /// compile.
  /// </summary>
  public Response LOCATION_RFID_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only swigCPtr to __SWIG_3, with no value and no asyncId. The Response is the only thing
  /// the caller gets back.
  /// </summary>
  public Response LOCATION_RFID_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value crosses as a plain int with no range check on this side. Any value from -2147483648
  /// to 2147483647 reaches native code unchanged, and so does the asyncId.
  /// </summary>
  public Response LOCATION_RFID_Z(int location_rfid_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Z__SWIG_0(swigCPtr, location_rfid_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte or short variable also resolves here rather than to the ulong overload. When a
  /// conversion to both types exists, C# prefers the signed int target, so byte b = 3;
  /// LOCATION_RFID_Z(b) reaches __SWIG_1.
  /// </summary>
  public Response LOCATION_RFID_Z(int location_rfid_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Z__SWIG_1(swigCPtr, location_rfid_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// To send an asyncId alone, the argument must be typed ulong or uint. A negative constant such
  /// as -1 cannot convert to ulong, so LOCATION_RFID_Z(-1) is taken as a value and goes to the int
  /// overload.
  /// </summary>
  public Response LOCATION_RFID_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_RFID_Z() {
    // If the pending check below throws, the Response built on this line is never returned. A
    // caller never receives a Response from a call whose native side raised an exception.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same int-plus-asyncId pattern as the coordinate groups. For example,
  /// LOCATION_RFID_ZOffset(-15, 42UL) hands -15 and 42 unchanged to __SWIG_0.
  /// </summary>
  public Response LOCATION_RFID_ZOffset(int location_rfid_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_ZOffset__SWIG_0(swigCPtr, location_rfid_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the int to __SWIG_1. The arguments carry no asyncId to the native side on this
  /// path.
  /// </summary>
  public Response LOCATION_RFID_ZOffset(int location_rfid_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_ZOffset__SWIG_1(swigCPtr, location_rfid_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId crosses as a full 64-bit unsigned number, so any value up to 18446744073709551615
  /// is passed through as given.
  /// </summary>
  public Response LOCATION_RFID_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps whatever pointer __SWIG_3 returns in an owning Response. The C# side adds no checks of
  /// its own before the pending-exception test.
  /// </summary>
  public Response LOCATION_RFID_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte-valued groups resolve differently from the int groups. Here the first argument must
  /// convert to byte, and the second must convert to ulong.
  /// </summary>
  public Response LOCATION_RFID_UseExtend(byte location_rfid_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_UseExtend__SWIG_0(swigCPtr, location_rfid_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant from 0 to 255, such as 1, binds here through the implicit constant conversion to
  /// byte. A constant like 300 does not fit a byte but does fit a ulong, so
  /// LOCATION_RFID_UseExtend(300) calls the asyncId-only overload at __SWIG_2.
  /// </summary>
  public Response LOCATION_RFID_UseExtend(byte location_rfid_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_UseExtend__SWIG_1(swigCPtr, location_rfid_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A non-constant int variable converts implicitly to neither byte nor ulong, so the call needs a
  /// cast. Writing (byte)flag reaches the overload above, and (ulong)id reaches this one.
  /// </summary>
  public Response LOCATION_RFID_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A call with no arguments goes to __SWIG_3 with only swigCPtr. It gets the same ownership and
  /// exception handling as the other three overloads.
  /// </summary>
  public Response LOCATION_RFID_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte value and the asyncId cross unchanged to __SWIG_0. All 256 byte values are accepted
  /// on this side, and anything outside that range fails at compile time or at the caller's cast.
  /// </summary>
  public Response LOCATION_RFID_UseEjector(byte location_rfid_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_UseEjector__SWIG_0(swigCPtr, location_rfid_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For a constant argument, byte wins over ulong because byte converts implicitly to ulong but
  /// not the other way round. So LOCATION_RFID_UseEjector(0) reaches __SWIG_1.
  /// </summary>
  public Response LOCATION_RFID_UseEjector(byte location_rfid_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_UseEjector__SWIG_1(swigCPtr, location_rfid_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong variable, or a constant above 255 such as 1000, binds here. The argument is then
  /// treated as an asyncId, not as a byte value.
  /// </summary>
  public Response LOCATION_RFID_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every call in this class is synchronous from the C# side. The P/Invoke returns only when the
  /// native function does, and only then does the pending check run.
  /// </summary>
  public Response LOCATION_RFID_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the byte and the asyncId in a single native call. The order matters:
  /// LOCATION_RFID_Valid(1, 9UL) compiles, while swapping the arguments does not, because 9UL
  /// cannot convert to byte.
  /// </summary>
  public Response LOCATION_RFID_Valid(byte location_rfid_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Valid__SWIG_0(swigCPtr, location_rfid_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte carries no meaning on the C# side. Whether 0, 1 or 255 is accepted is decided only by
  /// the native method behind __SWIG_1.
  /// </summary>
  public Response LOCATION_RFID_Valid(byte location_rfid_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Valid__SWIG_1(swigCPtr, location_rfid_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached with a ulong or uint argument, or with a constant from 256 upward. The result is a
  /// Response owned by the returned wrapper.
  /// </summary>
  public Response LOCATION_RFID_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls __SWIG_3 with only the native pointer. After a failure, the exception thrown here is the
  /// one the native side recorded, not one created in C#.
  /// </summary>
  public Response LOCATION_RFID_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both arguments go to __SWIG_0 in one native call. The wrapper does not split them into
  /// separate calls or reorder them.
  /// </summary>
  public Response LOCATION_RFID_RetainPlate(byte location_rfid_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_RetainPlate__SWIG_0(swigCPtr, location_rfid_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The constant-conversion rule makes LOCATION_RFID_RetainPlate(1) reach here. A byte variable
  /// reaches here as well, through the identity conversion.
  /// </summary>
  public Response LOCATION_RFID_RetainPlate(byte location_rfid_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_RetainPlate__SWIG_1(swigCPtr, location_rfid_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint such as 3u, or any ulong, binds here rather than to the byte overload. No implicit
  /// conversion from uint to byte exists.
  /// </summary>
  public Response LOCATION_RFID_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// After __SWIG_3 returns, the flag is checked before ret escapes, so the caller never receives a
  /// Response alongside a pending native error.
  /// </summary>
  public Response LOCATION_RFID_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts the LOCATION_ENTRY_HOTEL_1 groups, which repeat the RFID layout. Each groups ints for
  /// X, Y, Z and ZOffset and bytes for UseExtend, UseEjector, Valid and RetainPlate, with four
  /// overloads each. LOCATION_ENTRY_HOTEL_1_X(120, 5UL) sends 120 and 5 to __SWIG_0.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_X(int location_entry_hotel_1_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_X__SWIG_0(swigCPtr, location_entry_hotel_1_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An int literal or int variable binds here and is forwarded to __SWIG_1 without range checks.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_X(int location_entry_hotel_1_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_X__SWIG_1(swigCPtr, location_entry_hotel_1_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the asyncId reaches __SWIG_2. A short variable would not land here, because the int
  /// overload is preferred for signed sources.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls __SWIG_3 with only swigCPtr and returns the wrapped result.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value and asyncId for the Y member go to __SWIG_0. Both arguments are required by this
  /// signature, so neither can be left out here.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_Y(int location_entry_hotel_1_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Y__SWIG_0(swigCPtr, location_entry_hotel_1_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_Y(int location_entry_hotel_1_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Y__SWIG_1(swigCPtr, location_entry_hotel_1_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A call such as LOCATION_ENTRY_HOTEL_1_Y(0UL) binds here because of the UL suffix. Plain 0
  /// would bind to the int overload instead.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Z keeps the int shape, so a negative value such as -250 reaches native code unchanged as a
  /// 32-bit signed number.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_Z(int location_entry_hotel_1_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Z__SWIG_0(swigCPtr, location_entry_hotel_1_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_Z(int location_entry_hotel_1_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Z__SWIG_1(swigCPtr, location_entry_hotel_1_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong argument is passed untouched as the asyncId. No cast to int happens on this path.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset for this group pairs an int with the asyncId. For example, -3 and 77UL reach __SWIG_0
  /// as given.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_ZOffset(int location_entry_hotel_1_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_ZOffset__SWIG_0(swigCPtr, location_entry_hotel_1_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_ZOffset(int location_entry_hotel_1_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_ZOffset__SWIG_1(swigCPtr, location_entry_hotel_1_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint variable resolves here, not to the int overload, for the same reason as with the RFID
  /// groups.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte plus asyncId form for UseExtend. A constant such as 1 must fit in 0..255, or overload
  /// resolution chooses differently.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_UseExtend(byte location_entry_hotel_1_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_UseExtend__SWIG_0(swigCPtr, location_entry_hotel_1_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant above 255 cannot bind here. It falls through to the ulong overload, so
  /// LOCATION_ENTRY_HOTEL_1_UseExtend(256) calls __SWIG_2.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_UseExtend(byte location_entry_hotel_1_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_UseExtend__SWIG_1(swigCPtr, location_entry_hotel_1_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the byte and the asyncId together. A non-constant int first argument needs an explicit
  /// (byte) cast, or the call does not compile.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_UseEjector(byte location_entry_hotel_1_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_UseEjector__SWIG_0(swigCPtr, location_entry_hotel_1_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_UseEjector(byte location_entry_hotel_1_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_UseEjector__SWIG_1(swigCPtr, location_entry_hotel_1_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only an asyncId. A byte variable never reaches this overload, because the byte overload
  /// is an exact match.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both arguments go to __SWIG_0. The C# side keeps no copy of either after the call.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_Valid(byte location_entry_hotel_1_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Valid__SWIG_0(swigCPtr, location_entry_hotel_1_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_Valid(byte location_entry_hotel_1_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Valid__SWIG_1(swigCPtr, location_entry_hotel_1_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Binds for ulong, uint and large constants. It is called only when the caller's argument cannot
  /// be read as a byte.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte plus asyncId for RetainPlate. Like every wrapper here, it returns the owning Response
  /// only after the pending check.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_RetainPlate(byte location_entry_hotel_1_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_RetainPlate__SWIG_0(swigCPtr, location_entry_hotel_1_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_RetainPlate(byte location_entry_hotel_1_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_RetainPlate__SWIG_1(swigCPtr, location_entry_hotel_1_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the asyncId to __SWIG_2. The Response it returns owns its native object, as in
  /// every other overload.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_1_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_1_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_1_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts the LOCATION_ENTRY_HOTEL_2 groups, which mirror the hotel 1 groups member for member
  /// and suffix for suffix. LOCATION_ENTRY_HOTEL_2_X(40, 1UL) sends 40 and 1 to __SWIG_0.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_X(int location_entry_hotel_2_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_X__SWIG_0(swigCPtr, location_entry_hotel_2_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_2_X(int location_entry_hotel_2_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_X__SWIG_1(swigCPtr, location_entry_hotel_2_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint or ulong argument binds here and is sent as the asyncId alone.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_2_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int value and the asyncId for Y travel together in one native call.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_Y(int location_entry_hotel_2_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Y__SWIG_0(swigCPtr, location_entry_hotel_2_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_2_Y(int location_entry_hotel_2_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Y__SWIG_1(swigCPtr, location_entry_hotel_2_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Use a typed ulong, such as 12UL, to reach this overload. An int literal would be taken as the
  /// Y value.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_2_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Z accepts the full int range, negative values included, and forwards it without conversion.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_Z(int location_entry_hotel_2_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Z__SWIG_0(swigCPtr, location_entry_hotel_2_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_2_Z(int location_entry_hotel_2_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Z__SWIG_1(swigCPtr, location_entry_hotel_2_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId-only path to __SWIG_2. Its exception handling matches every other wrapper in the
  /// class.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_2_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int and asyncId for ZOffset go to __SWIG_0. An exception the native side raised is
  /// rethrown on the following lines.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_ZOffset(int location_entry_hotel_2_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_ZOffset__SWIG_0(swigCPtr, location_entry_hotel_2_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the int. A byte or short argument also lands here, because the signed int target
  /// is preferred over ulong.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_ZOffset(int location_entry_hotel_2_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_ZOffset__SWIG_1(swigCPtr, location_entry_hotel_2_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
