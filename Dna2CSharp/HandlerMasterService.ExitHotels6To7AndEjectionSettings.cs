public partial class HandlerMasterService : IService {
  /// <summary>
  /// Each setting below has four overloads that differ only in which of the value and asyncId they
  /// forward: both, the value alone, asyncId alone, or neither. Every overload calls its own
  /// numbered native entry point on Dna2PINVOKE, so the native side decides what a left-out
  /// argument means. This form passes both arguments straight through, with no checks or
  /// conversion.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_UseExtend(byte location_exit_hotel_6_useextend, ulong asyncId) {
    // swigCPtr is the handle of the native object behind this service, and it goes first in every
    // call. The native result is wrapped at once in a Response. Under the SWIG convention, the
    // true flag gives the managed wrapper ownership of the returned native object, so the Response
    // is the one that frees it.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_UseExtend__SWIG_0(swigCPtr, location_exit_hotel_6_useextend, asyncId), true);
    // Native code cannot throw across the interop boundary. A failure is recorded as a pending
    // exception during the call and must be rethrown here, right after the call returns. Without
    // this check the error would be lost, and the caller would get a Response as if the call had
    // succeeded.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    // A Response is returned only when no exception was pending after the native call.
    return ret;
  }

  /// <summary>
  /// Value-only form, with its own native entry point. A literal argument picks this byte version
  /// over the ulong one. UseExtend(1) turns the constant 1 into a byte here, because byte converts
  /// implicitly to ulong but not back, which makes byte the better target.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_UseExtend(byte location_exit_hotel_6_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_UseExtend__SWIG_1(swigCPtr, location_exit_hotel_6_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form. An int variable converts implicitly to neither byte nor ulong, so it will
  /// not compile here. Pass a ulong variable, a literal with a UL suffix such as 7UL, or a
  /// non-negative constant too large for a byte.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-free form: it calls its own entry point with only the handle, so nothing from the
  /// caller reaches native code.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload shape as UseExtend. The byte parameter limits the value to 0 through 255 on
  /// the managed side. A cast such as (byte)256, in the default unchecked context, wraps to 0
  /// before the call and raises no error.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_UseEjector(byte location_exit_hotel_6_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_UseEjector__SWIG_0(swigCPtr, location_exit_hotel_6_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only UseEjector. As with the other byte forms, an in-range literal selects this overload
  /// over the ulong one.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_UseEjector(byte location_exit_hotel_6_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_UseEjector__SWIG_1(swigCPtr, location_exit_hotel_6_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_6_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_6_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid for hotel 6 follows the same pattern. The byte goes through unchanged, so any value from
  /// 0 to 255 reaches native code, not only 0 and 1.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_Valid(byte location_exit_hotel_6_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Valid__SWIG_0(swigCPtr, location_exit_hotel_6_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_6_Valid(byte location_exit_hotel_6_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Valid__SWIG_1(swigCPtr, location_exit_hotel_6_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid with only asyncId. It needs a ulong-typed argument, as described for the UseExtend forms
  /// above.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_6_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RetainPlate for hotel 6. As in every group here, an exception left pending by the native call
  /// is rethrown before the Response leaves this method.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_RetainPlate(byte location_exit_hotel_6_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_RetainPlate__SWIG_0(swigCPtr, location_exit_hotel_6_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_6_RetainPlate(byte location_exit_hotel_6_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_RetainPlate__SWIG_1(swigCPtr, location_exit_hotel_6_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_6_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_6_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hotel 7 coordinates take an int instead of a byte. X(5) matches the int overload exactly, and
  /// X(5UL) selects the asyncId-only form. X(-5) passes the negative value through unchanged, since
  /// nothing here checks the sign.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_7_X(int location_exit_hotel_7_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_X__SWIG_0(swigCPtr, location_exit_hotel_7_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_X(int location_exit_hotel_7_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_X__SWIG_1(swigCPtr, location_exit_hotel_7_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Y mirrors X: an int coordinate forwarded as is, with the same overload choice between the int
  /// and ulong arguments.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_7_Y(int location_exit_hotel_7_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Y__SWIG_0(swigCPtr, location_exit_hotel_7_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_Y(int location_exit_hotel_7_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Y__SWIG_1(swigCPtr, location_exit_hotel_7_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Z uses the same int shape. A literal too large for int, such as 3000000000, has type uint and
  /// so binds to the ulong asyncId overload instead of failing to compile.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_7_Z(int location_exit_hotel_7_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Z__SWIG_0(swigCPtr, location_exit_hotel_7_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_Z(int location_exit_hotel_7_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Z__SWIG_1(swigCPtr, location_exit_hotel_7_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-free Z forwards only the service handle.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_7_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset is also an int, so negative offsets pass through. Each of its four overloads has its
  /// own native entry point, separate from those of Z.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_7_ZOffset(int location_exit_hotel_7_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_ZOffset__SWIG_0(swigCPtr, location_exit_hotel_7_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_ZOffset(int location_exit_hotel_7_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_ZOffset__SWIG_1(swigCPtr, location_exit_hotel_7_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hotel 7 byte settings repeat the hotel 6 ones but call different entry points, so editing
  /// one group leaves the other untouched. A change to any signature here must be matched in the
  /// corresponding Dna2PINVOKE declaration.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_7_UseExtend(byte location_exit_hotel_7_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_UseExtend__SWIG_0(swigCPtr, location_exit_hotel_7_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_UseExtend(byte location_exit_hotel_7_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_UseExtend__SWIG_1(swigCPtr, location_exit_hotel_7_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UseEjector for hotel 7 has the same byte range and overload choice as the hotel 6 version.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_7_UseEjector(byte location_exit_hotel_7_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_UseEjector__SWIG_0(swigCPtr, location_exit_hotel_7_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_UseEjector(byte location_exit_hotel_7_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_UseEjector__SWIG_1(swigCPtr, location_exit_hotel_7_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid for hotel 7 forwards its byte without reading or changing it.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_7_Valid(byte location_exit_hotel_7_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Valid__SWIG_0(swigCPtr, location_exit_hotel_7_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_Valid(byte location_exit_hotel_7_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Valid__SWIG_1(swigCPtr, location_exit_hotel_7_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RetainPlate for hotel 7 ends the hotel groups. The ejection settings below use the same
  /// pattern with float and int parameters.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_7_RetainPlate(byte location_exit_hotel_7_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_RetainPlate__SWIG_0(swigCPtr, location_exit_hotel_7_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_RetainPlate(byte location_exit_hotel_7_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_RetainPlate__SWIG_1(swigCPtr, location_exit_hotel_7_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_7_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_7_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float distance with asyncId. The overload chosen matters with integer arguments.
  /// PushDistanceMilliMeters(3) binds to the ulong asyncId-only form: the constant 3 converts to
  /// both float and ulong, and ulong is the better target because ulong converts implicitly to
  /// float but not back. Write 3f to send a distance. A negative literal such as -3 cannot become
  /// ulong, so it lands on the float form.
  /// </summary>
  public Response EJECTION_PushDistanceMilliMeters(float ejection_pushdistancemillimeters, ulong asyncId) {
    // The distance crosses as a 32-bit single; no widening to double happens in this wrapper.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_PushDistanceMilliMeters__SWIG_0(swigCPtr, ejection_pushdistancemillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float-only form. An int variable converts implicitly to float and arrives here, but float
  /// holds integers exactly only up to 2^24, so 16777217 becomes 16777216. Fractions such as 0.1
  /// are also not exact in a 32-bit float.
  /// </summary>
  public Response EJECTION_PushDistanceMilliMeters(float ejection_pushdistancemillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_PushDistanceMilliMeters__SWIG_1(swigCPtr, ejection_pushdistancemillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form. Besides ulong variables, it also receives bare non-negative integer
  /// constants, as traced for the float overloads above.
  /// </summary>
  public Response EJECTION_PushDistanceMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_PushDistanceMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-free distance form: only the handle crosses to native code.
  /// </summary>
  public Response EJECTION_PushDistanceMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_PushDistanceMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PushQty takes a byte. An in-range literal such as 4 binds to this byte form. A literal outside
  /// byte range, such as 300, cannot convert to byte and binds to the ulong asyncId-only overload
  /// instead, sending 300 as asyncId.
  /// </summary>
  public Response EJECTION_PushQty(byte ejection_pushqty, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_PushQty__SWIG_0(swigCPtr, ejection_pushqty, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EJECTION_PushQty(byte ejection_pushqty) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_PushQty__SWIG_1(swigCPtr, ejection_pushqty), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EJECTION_PushQty(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_PushQty__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EJECTION_PushQty() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_PushQty__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ContactPositionMicroSteps is an int, so it accepts negative positions and values up to
  /// int.MaxValue, 2147483647. This wrapper applies no scaling or range check.
  /// </summary>
  public Response EJECTION_ContactPositionMicroSteps(int ejection_contactpositionmicrosteps, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_ContactPositionMicroSteps__SWIG_0(swigCPtr, ejection_contactpositionmicrosteps, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EJECTION_ContactPositionMicroSteps(int ejection_contactpositionmicrosteps) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_ContactPositionMicroSteps__SWIG_1(swigCPtr, ejection_contactpositionmicrosteps), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EJECTION_ContactPositionMicroSteps(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_ContactPositionMicroSteps__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-free form of the contact position. Like the others, it wraps the native result and
  /// then checks for a pending exception.
  /// </summary>
  public Response EJECTION_ContactPositionMicroSteps() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_ContactPositionMicroSteps__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// EJECTION_Valid has the same byte shape as the hotel Valid settings, with its own four entry
  /// points.
  /// </summary>
  public Response EJECTION_Valid(byte ejection_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_Valid__SWIG_0(swigCPtr, ejection_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EJECTION_Valid(byte ejection_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_Valid__SWIG_1(swigCPtr, ejection_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EJECTION_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EJECTION_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_EJECTION_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Duty cycles are bytes. The type caps them at 255, and nothing here clamps them to a narrower
  /// range, so a value such as 200 is forwarded unchanged.
  /// </summary>
  public Response DC_ExtendDutyCycle(byte dc_extenddutycycle, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_ExtendDutyCycle__SWIG_0(swigCPtr, dc_extenddutycycle, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DC_ExtendDutyCycle(byte dc_extenddutycycle) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_ExtendDutyCycle__SWIG_1(swigCPtr, dc_extenddutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DC_ExtendDutyCycle(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_ExtendDutyCycle__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-free extend duty cycle forwards only the handle.
  /// </summary>
  public Response DC_ExtendDutyCycle() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_ExtendDutyCycle__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The retract duty cycle follows the same byte pattern as the extend one, through its own entry
  /// points.
  /// </summary>
  public Response DC_RetractDutyCycle(byte dc_retractdutycycle, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_RetractDutyCycle__SWIG_0(swigCPtr, dc_retractdutycycle, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DC_RetractDutyCycle(byte dc_retractdutycycle) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_RetractDutyCycle__SWIG_1(swigCPtr, dc_retractdutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DC_RetractDutyCycle(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_RetractDutyCycle__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DC_RetractDutyCycle() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_RetractDutyCycle__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Load duty cycle with asyncId, with the same 0 to 255 byte range as the other duty cycles.
  /// </summary>
  public Response DC_LoadDutyCycle(byte dc_loaddutycycle, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_LoadDutyCycle__SWIG_0(swigCPtr, dc_loaddutycycle, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Load duty cycle without asyncId. Like every wrapper here, it checks for a pending native
  /// exception before it returns the Response.
  /// </summary>
  public Response DC_LoadDutyCycle(byte dc_loaddutycycle) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_LoadDutyCycle__SWIG_1(swigCPtr, dc_loaddutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
