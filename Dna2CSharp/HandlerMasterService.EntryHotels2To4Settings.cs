public partial class HandlerMasterService : IService {
  /// <summary>
  /// Only the asyncId form and the bare form exist for this setting in this group. They forward to
  /// native variants 2 and 3, the two variants that never receive a setting value. Every later
  /// group follows the same pattern: variant 0 takes value and asyncId, variant 1 takes the value
  /// alone, variant 2 takes asyncId alone, and variant 3 takes nothing beyond the handle.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_ZOffset(ulong asyncId) {
    // The native result is wrapped at once in a managed Response, with true as the second
    // constructor argument. In the usual SWIG proxy pattern, that flag marks the new Response as
    // owner of the native object it wraps. The first argument, swigCPtr, is this object's native
    // handle, so each call acts on the native service behind this instance.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    // A native error does not unwind into managed code directly: the native side records it, and
    // it is re-thrown here. The check has to follow the native call and come before the return.
    // Without it, a failed call would hand back a Response as if nothing went wrong, and the
    // recorded exception would stay pending until some later wrapper call threw it instead.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    // Control reaches this return only when no exception was pending, so callers receive a
    // Response only for calls that raised no error.
    return ret;
  }

  /// <summary>
  /// Calls native variant 3 with nothing but the handle. No value and no asyncId are sent, so
  /// whatever the native side does here depends only on the object's own state.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// The fullest form passes the byte value and asyncId together to variant 0. The value crosses as
  /// a plain byte, so managed code enforces no range beyond 0 to 255 and leaves any narrower rule
  /// to the native side.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_UseExtend(byte location_entry_hotel_2_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_UseExtend__SWIG_0(swigCPtr, location_entry_hotel_2_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For a call such as LOCATION_ENTRY_HOTEL_2_UseExtend(1), C# picks this overload and not the
  /// ulong one. The constant 1 fits in a byte, and byte is the better conversion because it
  /// converts implicitly to ulong. The call therefore reaches variant 1 with the value 1.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_UseExtend(byte location_entry_hotel_2_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_UseExtend__SWIG_1(swigCPtr, location_entry_hotel_2_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because asyncId is a ulong, some arguments meant as a setting value land here instead. The
  /// constant 300 does not fit in a byte, so LOCATION_ENTRY_HOTEL_2_UseExtend(300) binds to this
  /// overload and calls variant 2 with asyncId 300. Cast explicitly when the byte overload is
  /// intended.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bare form reaches variant 3, the same shape as the bare ZOffset call above, and sends no
  /// value.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// The UseEjector overloads mirror UseExtend, with the same byte value and the same variant
  /// numbering. An int variable, unlike an int constant, has no implicit conversion to byte or to
  /// ulong, so passing one fails to compile until it is cast.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_UseEjector(byte location_entry_hotel_2_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_UseEjector__SWIG_0(swigCPtr, location_entry_hotel_2_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the byte value through variant 1. No asyncId is passed on this path, so the native
  /// call receives nothing to match its result against later.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_UseEjector(byte location_entry_hotel_2_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_UseEjector__SWIG_1(swigCPtr, location_entry_hotel_2_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ushort or uint variable converts implicitly to ulong but not to byte, so it binds here as an
  /// asyncId even when it holds an ejector value. For example, a uint holding 1 calls variant 2
  /// with asyncId 1.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Variant 3 again: the ejector setting is neither given a value nor tagged with an asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// The Valid group keeps the byte-plus-asyncId shape, so the conversion rules described for
  /// UseExtend apply unchanged. The value is forwarded as-is to variant 0.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_Valid(byte location_entry_hotel_2_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Valid__SWIG_0(swigCPtr, location_entry_hotel_2_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form for Valid. Constants from 0 to 255 resolve here; larger constants silently
  /// move to the ulong overload.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_Valid(byte location_entry_hotel_2_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Valid__SWIG_1(swigCPtr, location_entry_hotel_2_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong argument always selects this overload, and it reaches variant 2 with no setting value.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_2_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// RetainPlate repeats the byte pattern for hotel 2, and each of its four overloads maps to the
  /// native variant with the same number as in the other groups.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_RetainPlate(byte location_entry_hotel_2_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_RetainPlate__SWIG_0(swigCPtr, location_entry_hotel_2_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_2_RetainPlate(byte location_entry_hotel_2_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_RetainPlate__SWIG_1(swigCPtr, location_entry_hotel_2_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As in the other byte groups, 300 or a uint variable ends up here as asyncId instead of as a
  /// RetainPlate value.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_2_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_2_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_2_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// From hotel 3 on, the coordinate settings X, Y, Z and ZOffset take an int. For
  /// LOCATION_ENTRY_HOTEL_3_X(5), the int overload is an identity match and wins over ulong.
  /// LOCATION_ENTRY_HOTEL_3_X(5UL) goes to the asyncId overload.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_X(int location_entry_hotel_3_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_X__SWIG_0(swigCPtr, location_entry_hotel_3_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Negative coordinates are passed through unchanged, since nothing here checks the sign or range
  /// of the int.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_X(int location_entry_hotel_3_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_X__SWIG_1(swigCPtr, location_entry_hotel_3_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint variable converts implicitly to ulong but not to int. Passing a uint coordinate of 7
  /// therefore calls variant 2 with asyncId 7 rather than setting X, so cast it to int first.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the handle crosses to native variant 3.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Y shares X's int signature, so the same overload rules hold: int constants and int variables
  /// bind to the value forms.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_Y(int location_entry_hotel_3_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Y__SWIG_0(swigCPtr, location_entry_hotel_3_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_Y(int location_entry_hotel_3_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Y__SWIG_1(swigCPtr, location_entry_hotel_3_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A long variable converts implicitly to neither int nor ulong, so it compiles with no Y
  /// overload until it is cast. A ulong binds here.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Z follows the same four-overload layout, with the int value forwarded unchanged to variant 0
  /// alongside asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_Z(int location_entry_hotel_3_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Z__SWIG_0(swigCPtr, location_entry_hotel_3_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_Z(int location_entry_hotel_3_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Z__SWIG_1(swigCPtr, location_entry_hotel_3_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only this overload and the bare one send no Z value.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// ZOffset for hotel 3 has all four forms, including the value forms that take an int.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_ZOffset(int location_entry_hotel_3_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_ZOffset__SWIG_0(swigCPtr, location_entry_hotel_3_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_ZOffset(int location_entry_hotel_3_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_ZOffset__SWIG_1(swigCPtr, location_entry_hotel_3_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong argument or a uint variable reaches variant 2 as asyncId, never as an offset.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// UseExtend for hotel 3 takes a byte, so the 1 versus 300 constant example traced for hotel 2
  /// applies here too.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_UseExtend(byte location_entry_hotel_3_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_UseExtend__SWIG_0(swigCPtr, location_entry_hotel_3_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_UseExtend(byte location_entry_hotel_3_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_UseExtend__SWIG_1(swigCPtr, location_entry_hotel_3_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selected for any ulong, or for a uint or ushort variable, and forwarded as asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// UseEjector for hotel 3, with the byte value and asyncId sent to variant 0.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_UseEjector(byte location_entry_hotel_3_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_UseEjector__SWIG_0(swigCPtr, location_entry_hotel_3_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_UseEjector(byte location_entry_hotel_3_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_UseEjector__SWIG_1(swigCPtr, location_entry_hotel_3_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId-only path; the native call receives no ejector value.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Valid for hotel 3 forwards its byte unchanged. A value of 0 is sent like any other, with no
  /// managed-side meaning attached.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_Valid(byte location_entry_hotel_3_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Valid__SWIG_0(swigCPtr, location_entry_hotel_3_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_Valid(byte location_entry_hotel_3_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Valid__SWIG_1(swigCPtr, location_entry_hotel_3_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached with a ulong, or by constants above 255 that cannot bind to the byte overload.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// RetainPlate for hotel 3 keeps the same byte signature and the same variant numbering.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_RetainPlate(byte location_entry_hotel_3_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_RetainPlate__SWIG_0(swigCPtr, location_entry_hotel_3_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_RetainPlate(byte location_entry_hotel_3_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_RetainPlate__SWIG_1(swigCPtr, location_entry_hotel_3_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_3_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bare form sends only the handle.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_3_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_3_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Hotel 4 coordinates repeat the int layout. LOCATION_ENTRY_HOTEL_4_X(-10) binds here with no
  /// asyncId overload involved, because a negative constant cannot convert to ulong.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_X(int location_entry_hotel_4_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_X__SWIG_0(swigCPtr, location_entry_hotel_4_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_X(int location_entry_hotel_4_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_X__SWIG_1(swigCPtr, location_entry_hotel_4_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes any ulong, and the uint-variable case described for hotel 3 lands here as well.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Y for hotel 4 sends its int value with asyncId through variant 0.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_Y(int location_entry_hotel_4_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Y__SWIG_0(swigCPtr, location_entry_hotel_4_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_Y(int location_entry_hotel_4_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Y__SWIG_1(swigCPtr, location_entry_hotel_4_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Z for hotel 4; int.MinValue and int.MaxValue both pass through without clamping.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_Z(int location_entry_hotel_4_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Z__SWIG_0(swigCPtr, location_entry_hotel_4_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_Z(int location_entry_hotel_4_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Z__SWIG_1(swigCPtr, location_entry_hotel_4_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// ZOffset for hotel 4 takes an int, as ZOffset does for hotel 3.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_ZOffset(int location_entry_hotel_4_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_ZOffset__SWIG_0(swigCPtr, location_entry_hotel_4_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_ZOffset(int location_entry_hotel_4_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_ZOffset__SWIG_1(swigCPtr, location_entry_hotel_4_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// UseExtend for hotel 4 ends the hotel 4 settings. Its byte signature means the value can only
  /// be 0 to 255, and larger constants bind to the ulong overload.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_UseExtend(byte location_entry_hotel_4_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_UseExtend__SWIG_0(swigCPtr, location_entry_hotel_4_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_ENTRY_HOTEL_4_UseExtend(byte location_entry_hotel_4_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_UseExtend__SWIG_1(swigCPtr, location_entry_hotel_4_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong, or a uint or ushort variable, reaches variant 2 as asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The last wrapper reaches variant 3. Like every method here, it returns a Response only after
  /// the pending-exception check has passed.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_4_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_4_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


}
