public partial class HandlerMasterService : IService {
  /// <summary>
  /// Passes a byte value and an asyncId to the native entry point with suffix _SWIG_0, through
  /// swigCPtr, which is the handle of the native object this wrapper represents, and wraps the
  /// result in a Response. Every name in this class has four overloads, matched by suffix: _SWIG_0
  /// takes the value and the asyncId, _SWIG_1 takes only the value, _SWIG_2 takes only the asyncId,
  /// and _SWIG_3 takes neither. The native side decides what each form does, so keep each suffix
  /// paired with its parameter list when editing.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_UseEjector(byte location_entry_hotel_4_useejector, ulong asyncId) {
    // In SWIG's convention, the true argument makes the new Response the owner of the native
    // object that came back, so that object is released through the Response.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_UseEjector__SWIG_0(swigCPtr, location_entry_hotel_4_useejector, asyncId), true);
    // A native failure does not arrive as a return value. It is recorded as a pending exception,
    // so this check has to run straight after the P/Invoke call. That way it is rethrown here as a
    // .NET exception instead of being passed on inside ret or surfacing later on an unrelated
    // call.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form. A byte variable binds here. An int variable converts implicitly to neither
  /// byte nor ulong, so it needs a cast to compile. With constants, UseEjector(1) binds here,
  /// because 1 fits a byte and byte is a better conversion than ulong. UseEjector(300) does not fit
  /// a byte, so it quietly binds to the asyncId form below and sends 300 as an asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_UseEjector(byte location_entry_hotel_4_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_UseEjector__SWIG_1(swigCPtr, location_entry_hotel_4_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId-only form sends no byte at all. A ulong or uint variable lands here, as does any
  /// non-negative constant above 255.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only swigCPtr. Like the other forms, it throws if the native call leaves a pending
  /// exception.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid uses the same four-overload layout as UseEjector but its own native entry points. The
  /// byte is forwarded unchanged, so this wrapper accepts every value from 0 to 255 and applies no
  /// range check of its own.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_Valid(byte location_entry_hotel_4_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Valid__SWIG_0(swigCPtr, location_entry_hotel_4_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same binding rules as the UseEjector value form. Valid(1) and Valid((byte)1) both bind here,
  /// while Valid(256) compiles but reaches the asyncId overload instead.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_Valid(byte location_entry_hotel_4_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Valid__SWIG_1(swigCPtr, location_entry_hotel_4_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the asyncId crosses to the native side here, through entry _SWIG_2.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A call with no arguments reaches _SWIG_3, the only Valid entry that gets nothing beyond the
  /// object handle.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RetainPlate for entry hotel 4 repeats the byte pattern with its own four native entry points.
  /// A call with value 0 and asyncId 12 reaches _SWIG_0 with exactly those two numbers.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_RetainPlate(byte location_entry_hotel_4_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_RetainPlate__SWIG_0(swigCPtr, location_entry_hotel_4_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A negative constant such as RetainPlate(-1) fits neither byte nor ulong, so it is rejected at
  /// compile time and never reaches any overload.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_RetainPlate(byte location_entry_hotel_4_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_RetainPlate__SWIG_1(swigCPtr, location_entry_hotel_4_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passing a ulong alone selects _SWIG_2, so no RetainPlate byte is sent on this path.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the object handle. The Response is built before the exception check, so a native
  /// error still throws rather than returning.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// X for entry hotel 5 takes an int instead of a byte, which changes how overloads bind. X(5) is
  /// an exact int match and binds here with its asyncId-free sibling. X(5UL) binds to the asyncId
  /// form. A uint variable also binds to the asyncId form, because uint converts implicitly to
  /// ulong but not to int. A long variable converts to neither and needs an explicit cast.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_X(int location_entry_hotel_5_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_X__SWIG_0(swigCPtr, location_entry_hotel_5_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only int form. X(-10) binds here and _SWIG_1 receives -10 unchanged, because the wrapper
  /// passes the full int range through without checking.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_X(int location_entry_hotel_5_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_X__SWIG_1(swigCPtr, location_entry_hotel_5_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Example of the uint trap: with uint n = 7, the call X(n) binds here and sends 7 as an asyncId,
  /// not as the int value.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reaches _SWIG_3 with only swigCPtr, and throws if the native side flags an error.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Y follows the same int-versus-ulong binding as X. Y(0, 3UL) reaches _SWIG_0 with value 0 and
  /// asyncId 3.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Y(int location_entry_hotel_5_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Y__SWIG_0(swigCPtr, location_entry_hotel_5_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Y(int.MinValue) and Y(int.MaxValue) both bind here and pass through without checking.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Y(int location_entry_hotel_5_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Y__SWIG_1(swigCPtr, location_entry_hotel_5_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passing a ulong alone selects _SWIG_2 for Y, so no int value is sent on this path.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the object handle to Y's _SWIG_3 entry.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Z keeps the int layout. Each overload calls a different native function, so swapping the
  /// suffixes would send arguments to an entry point expecting a different parameter list.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Z(int location_entry_hotel_5_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Z__SWIG_0(swigCPtr, location_entry_hotel_5_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Z(250) binds here because 250 is an int constant and int is an exact match. The same number
  /// written as 250UL would bind to the asyncId form instead.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Z(int location_entry_hotel_5_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Z__SWIG_1(swigCPtr, location_entry_hotel_5_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint or ulong argument alone binds here and sends only an asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No value and no asyncId: only the handle reaches Z's _SWIG_3 entry.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset also takes an int, so negative values such as -5 pass through unchanged. Only the
  /// native side can reject them.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_ZOffset(int location_entry_hotel_5_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_ZOffset__SWIG_0(swigCPtr, location_entry_hotel_5_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset(-5) binds here with no asyncId, because -5 cannot convert to ulong.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_ZOffset(int location_entry_hotel_5_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_ZOffset__SWIG_1(swigCPtr, location_entry_hotel_5_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selecting this form forwards only the asyncId for ZOffset.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls ZOffset's _SWIG_3 with the object handle alone.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UseExtend goes back to a byte value, so the byte-versus-ulong rules from UseEjector apply
  /// again. UseExtend(1, 9UL) reaches _SWIG_0 with 1 and 9.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_UseExtend(byte location_entry_hotel_5_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_UseExtend__SWIG_0(swigCPtr, location_entry_hotel_5_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte variable or an in-range constant binds here. UseExtend(256) would bind to the asyncId
  /// form below instead.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_UseExtend(byte location_entry_hotel_5_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_UseExtend__SWIG_1(swigCPtr, location_entry_hotel_5_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only path for UseExtend.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No-argument path for UseExtend. A pending native exception is rethrown before ret is returned.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hotel 5's UseEjector has the same shape as hotel 4's but calls entry points named with _5_, so
  /// moving a call between hotels means changing the method name as well as the argument.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_UseEjector(byte location_entry_hotel_5_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_UseEjector__SWIG_0(swigCPtr, location_entry_hotel_5_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form. Constants from 0 to 255 bind here, and larger non-negative constants fall
  /// through to the asyncId overload.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_UseEjector(byte location_entry_hotel_5_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_UseEjector__SWIG_1(swigCPtr, location_entry_hotel_5_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the asyncId is forwarded to _SWIG_2.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards just the handle. The returned Response owns its native result in the same way as
  /// every other overload here.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid for hotel 5 mirrors hotel 4's Valid, but each call targets the _5_ native functions.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Valid(byte location_entry_hotel_5_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Valid__SWIG_0(swigCPtr, location_entry_hotel_5_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid((byte)0) binds here and sends 0 without an asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Valid(byte location_entry_hotel_5_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Valid__SWIG_1(swigCPtr, location_entry_hotel_5_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form for hotel 5 Valid.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only call to hotel 5 Valid's _SWIG_3.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RetainPlate for hotel 5 sends a byte and an asyncId to its own _SWIG_0 entry point.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_RetainPlate(byte location_entry_hotel_5_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_RetainPlate__SWIG_0(swigCPtr, location_entry_hotel_5_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A value-only call such as RetainPlate(1) binds here, by the same byte-before-ulong rule as the
  /// other byte setters.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_RetainPlate(byte location_entry_hotel_5_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_RetainPlate__SWIG_1(swigCPtr, location_entry_hotel_5_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong alone selects this form, so no RetainPlate byte is sent.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only call. A native error throws here instead of producing a Response.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_5_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_5_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// X for entry hotel 6 takes an int, like hotel 5's X. X(5) binds to an int form, while a uint
  /// variable binds to the asyncId form.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_X(int location_entry_hotel_6_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_X__SWIG_0(swigCPtr, location_entry_hotel_6_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int value reaches _SWIG_1 with no range check in this wrapper.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_X(int location_entry_hotel_6_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_X__SWIG_1(swigCPtr, location_entry_hotel_6_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form for hotel 6 X.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only swigCPtr is passed on this call.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hotel 6 Y repeats the int layout. Y(0, 3UL) sends 0 and 3 to _SWIG_0.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Y(int location_entry_hotel_6_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Y__SWIG_0(swigCPtr, location_entry_hotel_6_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Y(-1) binds here, because a negative constant cannot convert to ulong.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Y(int location_entry_hotel_6_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Y__SWIG_1(swigCPtr, location_entry_hotel_6_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong alone reaches Y's _SWIG_2.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only call to hotel 6 Y.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hotel 6 Z uses the same int-versus-ulong binding as the other coordinate-named members.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Z(int location_entry_hotel_6_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Z__SWIG_0(swigCPtr, location_entry_hotel_6_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Z(100) binds here, since 100 is an exact int match.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Z(int location_entry_hotel_6_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Z__SWIG_1(swigCPtr, location_entry_hotel_6_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint or ulong argument alone binds here.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls Z's _SWIG_3 with the object handle only.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hotel 6 ZOffset forwards an int and an asyncId. Negative offsets are passed on unchanged.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_ZOffset(int location_entry_hotel_6_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_ZOffset__SWIG_0(swigCPtr, location_entry_hotel_6_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset(-5) binds here with no asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_ZOffset(int location_entry_hotel_6_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_ZOffset__SWIG_1(swigCPtr, location_entry_hotel_6_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form for hotel 6 ZOffset.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only call to ZOffset's _SWIG_3.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hotel 6 UseExtend takes a byte again. UseExtend(1, 2UL) reaches _SWIG_0 with 1 and 2.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_UseExtend(byte location_entry_hotel_6_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_UseExtend__SWIG_0(swigCPtr, location_entry_hotel_6_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Constants from 0 to 255 bind here, and UseExtend(300) binds to the asyncId form below instead.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_UseExtend(byte location_entry_hotel_6_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_UseExtend__SWIG_1(swigCPtr, location_entry_hotel_6_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the asyncId is forwarded on this path.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No-argument call for hotel 6 UseExtend.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hotel 6 UseEjector calls the _6_ native functions, with a byte value and an asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_UseEjector(byte location_entry_hotel_6_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_UseEjector__SWIG_0(swigCPtr, location_entry_hotel_6_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte variable binds here, while an int variable needs a cast to compile.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_UseEjector(byte location_entry_hotel_6_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_UseEjector__SWIG_1(swigCPtr, location_entry_hotel_6_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong alone selects _SWIG_2.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle to the _SWIG_3 entry for hotel 6's UseEjector.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hotel 6 Valid sends a byte and an asyncId. As with the other byte setters, every value from 0
  /// to 255 passes through unchecked.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Valid(byte location_entry_hotel_6_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Valid__SWIG_0(swigCPtr, location_entry_hotel_6_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid(1) binds here, because 1 fits a byte, and byte is preferred over ulong.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Valid(byte location_entry_hotel_6_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Valid__SWIG_1(swigCPtr, location_entry_hotel_6_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
