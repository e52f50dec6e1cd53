public partial class HandlerMasterService : IService {
  /// <summary>
  /// Every method here follows the same three steps: call a Dna2PINVOKE entry point with this
  /// wrapper's native handle swigCPtr, wrap the returned pointer in a Response, then rethrow any
  /// exception the native side left pending. Overloads that take asyncId call a different numbered
  /// entry point than those that omit it, so each overload reaches its own native function.
  /// </summary>
  public Response DC_LoadDutyCycle(ulong asyncId) {
    // The second Response argument is true, the same position HotelMfgTest's own constructor uses
    // for its memory-ownership flag.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_LoadDutyCycle__SWIG_2(swigCPtr, asyncId), true);
    // The check has to follow the native call, because that call is what records the pending
    // exception. When it throws, the Response already built is never returned to the caller.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This form passes only the handle, through entry point __SWIG_3, with no asyncId.
  /// </summary>
  public Response DC_LoadDutyCycle() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_LoadDutyCycle__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four DC_UnloadDutyCycle overloads differ by whether a byte and an asyncId are supplied.
  /// Each maps to its own entry point, __SWIG_0 to __SWIG_3.
  /// </summary>
  public Response DC_UnloadDutyCycle(byte dc_unloaddutycycle, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_UnloadDutyCycle__SWIG_0(swigCPtr, dc_unloaddutycycle, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant such as 5 fits both byte and ulong. C# prefers byte because byte converts
  /// implicitly to ulong, so DC_UnloadDutyCycle(5) lands here.
  /// </summary>
  public Response DC_UnloadDutyCycle(byte dc_unloaddutycycle) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_UnloadDutyCycle__SWIG_1(swigCPtr, dc_unloaddutycycle), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant outside 0..255, such as 300, cannot convert to byte. DC_UnloadDutyCycle(300)
  /// therefore binds here and is sent as an asyncId rather than as the byte argument, so cast
  /// explicitly to choose the intended overload.
  /// </summary>
  public Response DC_UnloadDutyCycle(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_UnloadDutyCycle__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DC_UnloadDutyCycle() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_DC_UnloadDutyCycle__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is a float. A double argument such as 2.5 does not convert implicitly and will not
  /// compile unless written as 2.5f.
  /// </summary>
  public Response ZOffsetHeightMilliMeters(float zoffsetheightmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ZOffsetHeightMilliMeters__SWIG_0(swigCPtr, zoffsetheightmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ZOffsetHeightMilliMeters(float zoffsetheightmillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ZOffsetHeightMilliMeters__SWIG_1(swigCPtr, zoffsetheightmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An integer constant, as in ZOffsetHeightMilliMeters(5), binds to this ulong overload rather
  /// than the float one. C# prefers ulong because ulong converts implicitly to float but not the
  /// reverse. Write 5f to reach the float overload.
  /// </summary>
  public Response ZOffsetHeightMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ZOffsetHeightMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This form sends neither a float nor an asyncId and goes through entry point __SWIG_3.
  /// </summary>
  public Response ZOffsetHeightMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ZOffsetHeightMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// HotelZOffsetHeightMilliMeters has the same four overloads and binds the same way, so
  /// HotelZOffsetHeightMilliMeters(5) goes to the ulong asyncId form, not this one.
  /// </summary>
  public Response HotelZOffsetHeightMilliMeters(float hotelzoffsetheightmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_HotelZOffsetHeightMilliMeters__SWIG_0(swigCPtr, hotelzoffsetheightmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HotelZOffsetHeightMilliMeters(float hotelzoffsetheightmillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_HotelZOffsetHeightMilliMeters__SWIG_1(swigCPtr, hotelzoffsetheightmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HotelZOffsetHeightMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_HotelZOffsetHeightMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HotelZOffsetHeightMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_HotelZOffsetHeightMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(HandlerMasterServiceConfigurationIds property, double value, ulong asyncId) {
    // The enum is cast to int before the native call, so the native side receives only its numeric
    // value.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(HandlerMasterServiceConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ConfigGet sends no value; whatever comes back is carried only inside the returned Response.
  /// </summary>
  public Response ConfigGet(HandlerMasterServiceConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(HandlerMasterServiceConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte-keyed ConfigSet and ConfigGet pass the property number unchanged through entry points
  /// __SWIG_2 and __SWIG_3 instead of the int-cast enum path. A byte variable selects these
  /// overloads, and an enum argument selects the ones above.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every other call here, this does not inspect the Response; interpreting it is left to the
  /// caller.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
