public partial class HandlerMasterService : IService {
  /// <summary>
  /// Sends a byte value for the X axis timeout entry through the native handle swigCPtr, with no
  /// asyncId. A constant such as 10 binds here, because a constant in the range 0–255 converts
  /// better to byte than to ulong. A constant such as 300 does not fit in a byte, so it binds to
  /// the ulong overload below and sends asyncId 300 with no value.
  /// </summary>
  public Response AXIS_X_MotionTimeoutSeconds(byte axis_x_motiontimeoutseconds) {
    // The native call returns a pointer that is wrapped at once. Passing true marks the Response
    // as owner of that native object, following the SWIG ownership flag, so releasing the Response
    // releases the native object. Callers should not free it by any other route.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MotionTimeoutSeconds__SWIG_1(swigCPtr, axis_x_motiontimeoutseconds), true);
    // Native code cannot throw across the P/Invoke boundary, so an error raised during the call is
    // recorded as a pending exception. Checking right after the call rethrows it to this caller.
    // Without the check the error would not reach the caller of this method. When it throws, the
    // Response already built is not returned.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the X timeout entry, with no value. A ulong variable binds here.
  /// A byte variable binds to the byte overload above. An int variable matches neither overload and
  /// does not compile.
  /// </summary>
  public Response AXIS_X_MotionTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MotionTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the handle alone, so the native entry receives neither a value nor an asyncId.
  /// </summary>
  public Response AXIS_X_MotionTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_MotionTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native entry suffix follows the argument shape for every group here: _0 takes value and
  /// asyncId, _1 takes the value, _2 takes the asyncId, and _3 takes neither. Here both arguments
  /// are forwarded in that order. C# has no implicit bool-to-byte conversion, so callers must
  /// supply a byte.
  /// </summary>
  public Response AXIS_X_IsReversed(byte axis_x_isreversed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_IsReversed__SWIG_0(swigCPtr, axis_x_isreversed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AXIS_X_IsReversed(1) binds here rather than to the asyncId overload, because byte is the
  /// better target for an integer constant in range. AXIS_X_IsReversed(256) binds to the asyncId
  /// overload instead.
  /// </summary>
  public Response AXIS_X_IsReversed(byte axis_x_isreversed) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_IsReversed__SWIG_1(swigCPtr, axis_x_isreversed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by ulong, uint and ushort arguments, and by integer constants above 255. No value is
  /// sent.
  /// </summary>
  public Response AXIS_X_IsReversed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_IsReversed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_X_IsReversed() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_X_IsReversed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both the float and the asyncId are forwarded unchanged. A double such as 0.0125 matches
  /// neither parameter, because double does not convert implicitly to float or ulong. Callers must
  /// write 0.0125f.
  /// </summary>
  public Response AXIS_Y_MilliMetersPerStep(float axis_y_millimetersperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MilliMetersPerStep__SWIG_0(swigCPtr, axis_y_millimetersperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An integer constant does not reach this overload. AXIS_Y_MilliMetersPerStep(5) binds to the
  /// ulong overload below, because ulong converts implicitly to float but not back, which makes
  /// ulong the better target. That call sends asyncId 5 and no value. An int or long variable has
  /// no implicit conversion to ulong, so it binds here, as does 5f.
  /// </summary>
  public Response AXIS_Y_MilliMetersPerStep(float axis_y_millimetersperstep) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MilliMetersPerStep__SWIG_1(swigCPtr, axis_y_millimetersperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by ulong, uint, ushort and byte arguments and by non-negative integer constants. Per
  /// the rule above, a byte variable holding 5 therefore sends asyncId 5 rather than the value 5.0.
  /// </summary>
  public Response AXIS_Y_MilliMetersPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MilliMetersPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle, with no value or asyncId.
  /// </summary>
  public Response AXIS_Y_MilliMetersPerStep() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MilliMetersPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The float is forwarded as given. This wrapper does not compare it with the value sent through
  /// AXIS_Y_MinPositionMilliMeters, so nothing here enforces any ordering between the two limits.
  /// </summary>
  public Response AXIS_Y_MaxPositionMilliMeters(float axis_y_maxpositionmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MaxPositionMilliMeters__SWIG_0(swigCPtr, axis_y_maxpositionmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AXIS_Y_MaxPositionMilliMeters(200) binds to the asyncId overload, not here. Write 200f to send
  /// the value.
  /// </summary>
  public Response AXIS_Y_MaxPositionMilliMeters(float axis_y_maxpositionmillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MaxPositionMilliMeters__SWIG_1(swigCPtr, axis_y_maxpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Y maximum entry.
  /// </summary>
  public Response AXIS_Y_MaxPositionMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MaxPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Y_MaxPositionMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MaxPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check happens on this side. Negative numbers, zero, NaN and infinities all pass
  /// through unchanged together with the asyncId.
  /// </summary>
  public Response AXIS_Y_MinPositionMilliMeters(float axis_y_minpositionmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MinPositionMilliMeters__SWIG_0(swigCPtr, axis_y_minpositionmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float-only form. As with the other float groups, an integer constant such as 0 resolves to the
  /// asyncId overload, so write 0f.
  /// </summary>
  public Response AXIS_Y_MinPositionMilliMeters(float axis_y_minpositionmillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MinPositionMilliMeters__SWIG_1(swigCPtr, axis_y_minpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Y minimum entry.
  /// </summary>
  public Response AXIS_Y_MinPositionMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MinPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Y_MinPositionMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MinPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Zero and negative speeds are forwarded unchanged, because this layer does no validation.
  /// </summary>
  public Response AXIS_Y_HomeSpeedMillimetersPerSecond(float axis_y_homespeedmillimeterspersecond, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_HomeSpeedMillimetersPerSecond__SWIG_0(swigCPtr, axis_y_homespeedmillimeterspersecond, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AXIS_Y_HomeSpeedMillimetersPerSecond(10) sends asyncId 10 through the overload below.
  /// AXIS_Y_HomeSpeedMillimetersPerSecond(10f) sends the value 10.0 here.
  /// </summary>
  public Response AXIS_Y_HomeSpeedMillimetersPerSecond(float axis_y_homespeedmillimeterspersecond) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_HomeSpeedMillimetersPerSecond__SWIG_1(swigCPtr, axis_y_homespeedmillimeterspersecond), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Y home speed entry.
  /// </summary>
  public Response AXIS_Y_HomeSpeedMillimetersPerSecond(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_HomeSpeedMillimetersPerSecond__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Y_HomeSpeedMillimetersPerSecond() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_HomeSpeedMillimetersPerSecond__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte type bounds the value to 0–255. Only this overload takes two arguments, so a call
  /// such as (256, id) has no match and does not compile, rather than falling back to another
  /// overload.
  /// </summary>
  public Response AXIS_Y_MicroStepsPerStep(byte axis_y_microstepsperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MicroStepsPerStep__SWIG_0(swigCPtr, axis_y_microstepsperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AXIS_Y_MicroStepsPerStep(16) binds here. AXIS_Y_MicroStepsPerStep(256) binds to the asyncId
  /// overload, because 256 does not fit in a byte.
  /// </summary>
  public Response AXIS_Y_MicroStepsPerStep(byte axis_y_microstepsperstep) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MicroStepsPerStep__SWIG_1(swigCPtr, axis_y_microstepsperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Y microstep entry.
  /// </summary>
  public Response AXIS_Y_MicroStepsPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MicroStepsPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Y_MicroStepsPerStep() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MicroStepsPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte is forwarded as given. No mapping from bool or any enum happens here, so the caller
  /// decides which byte values to send.
  /// </summary>
  public Response AXIS_Y_DirectionOutOfFlag(byte axis_y_directionoutofflag, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_DirectionOutOfFlag__SWIG_0(swigCPtr, axis_y_directionoutofflag, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant from 0 to 255 binds here. A larger constant selects the asyncId overload.
  /// </summary>
  public Response AXIS_Y_DirectionOutOfFlag(byte axis_y_directionoutofflag) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_DirectionOutOfFlag__SWIG_1(swigCPtr, axis_y_directionoutofflag), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Y direction entry.
  /// </summary>
  public Response AXIS_Y_DirectionOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_DirectionOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Y_DirectionOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_DirectionOutOfFlag__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because the parameter is a byte, only whole numbers from 0 to 255 can be expressed. A fraction
  /// or a larger count cannot be passed without an explicit cast, and that cast truncates or wraps
  /// it.
  /// </summary>
  public Response AXIS_Y_MotionTimeoutSeconds(byte axis_y_motiontimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MotionTimeoutSeconds__SWIG_0(swigCPtr, axis_y_motiontimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AXIS_Y_MotionTimeoutSeconds(300) does not fit in a byte, so it binds to the asyncId overload
  /// and sends asyncId 300 with no timeout value.
  /// </summary>
  public Response AXIS_Y_MotionTimeoutSeconds(byte axis_y_motiontimeoutseconds) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MotionTimeoutSeconds__SWIG_1(swigCPtr, axis_y_motiontimeoutseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Y timeout entry.
  /// </summary>
  public Response AXIS_Y_MotionTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MotionTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Y_MotionTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_MotionTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte and the asyncId are forwarded to the Y reversal entry, with the same bool restriction
  /// as the X axis.
  /// </summary>
  public Response AXIS_Y_IsReversed(byte axis_y_isreversed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_IsReversed__SWIG_0(swigCPtr, axis_y_isreversed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The constant 0 or 1 binds here, as for the X axis.
  /// </summary>
  public Response AXIS_Y_IsReversed(byte axis_y_isreversed) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_IsReversed__SWIG_1(swigCPtr, axis_y_isreversed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Y reversal entry.
  /// </summary>
  public Response AXIS_Y_IsReversed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_IsReversed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Y_IsReversed() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Y_IsReversed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Z axis groups repeat the Y pattern but call their own native entries. A change to one axis
  /// wrapper therefore leaves the other axes untouched. The float and the asyncId are forwarded
  /// unchanged.
  /// </summary>
  public Response AXIS_Z_MilliMetersPerStep(float axis_z_millimetersperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MilliMetersPerStep__SWIG_0(swigCPtr, axis_z_millimetersperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An integer constant resolves to the asyncId overload here too, so write a float literal with
  /// the f suffix.
  /// </summary>
  public Response AXIS_Z_MilliMetersPerStep(float axis_z_millimetersperstep) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MilliMetersPerStep__SWIG_1(swigCPtr, axis_z_millimetersperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Z step entry.
  /// </summary>
  public Response AXIS_Z_MilliMetersPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MilliMetersPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Z_MilliMetersPerStep() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MilliMetersPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No comparison against the Z minimum happens on this side.
  /// </summary>
  public Response AXIS_Z_MaxPositionMilliMeters(float axis_z_maxpositionmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MaxPositionMilliMeters__SWIG_0(swigCPtr, axis_z_maxpositionmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AXIS_Z_MaxPositionMilliMeters(100) sends asyncId 100. AXIS_Z_MaxPositionMilliMeters(100f)
  /// sends the value.
  /// </summary>
  public Response AXIS_Z_MaxPositionMilliMeters(float axis_z_maxpositionmillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MaxPositionMilliMeters__SWIG_1(swigCPtr, axis_z_maxpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Z maximum entry.
  /// </summary>
  public Response AXIS_Z_MaxPositionMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MaxPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Z_MaxPositionMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MaxPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Negative, zero, NaN and infinite values pass through unchanged together with the asyncId.
  /// </summary>
  public Response AXIS_Z_MinPositionMilliMeters(float axis_z_minpositionmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MinPositionMilliMeters__SWIG_0(swigCPtr, axis_z_minpositionmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float-only form. Use a float literal so the call does not bind to the asyncId overload.
  /// </summary>
  public Response AXIS_Z_MinPositionMilliMeters(float axis_z_minpositionmillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MinPositionMilliMeters__SWIG_1(swigCPtr, axis_z_minpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Z minimum entry.
  /// </summary>
  public Response AXIS_Z_MinPositionMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MinPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Z_MinPositionMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MinPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The speed is forwarded without validation, including zero or negative values.
  /// </summary>
  public Response AXIS_Z_HomeSpeedMillimetersPerSecond(float axis_z_homespeedmillimeterspersecond, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_HomeSpeedMillimetersPerSecond__SWIG_0(swigCPtr, axis_z_homespeedmillimeterspersecond, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An integer constant such as 20 selects the asyncId overload. Write 20f.
  /// </summary>
  public Response AXIS_Z_HomeSpeedMillimetersPerSecond(float axis_z_homespeedmillimeterspersecond) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_HomeSpeedMillimetersPerSecond__SWIG_1(swigCPtr, axis_z_homespeedmillimeterspersecond), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Z home speed entry.
  /// </summary>
  public Response AXIS_Z_HomeSpeedMillimetersPerSecond(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_HomeSpeedMillimetersPerSecond__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Z_HomeSpeedMillimetersPerSecond() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_HomeSpeedMillimetersPerSecond__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte bounds the value to 0–255. With two arguments no other overload exists, so an
  /// out-of-range constant does not compile.
  /// </summary>
  public Response AXIS_Z_MicroStepsPerStep(byte axis_z_microstepsperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MicroStepsPerStep__SWIG_0(swigCPtr, axis_z_microstepsperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant from 0 to 255 binds here. A constant such as 512 binds to the asyncId overload.
  /// </summary>
  public Response AXIS_Z_MicroStepsPerStep(byte axis_z_microstepsperstep) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MicroStepsPerStep__SWIG_1(swigCPtr, axis_z_microstepsperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Z microstep entry.
  /// </summary>
  public Response AXIS_Z_MicroStepsPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MicroStepsPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Z_MicroStepsPerStep() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MicroStepsPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte is forwarded unchanged to the Z direction entry together with the asyncId.
  /// </summary>
  public Response AXIS_Z_DirectionOutOfFlag(byte axis_z_directionoutofflag, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_DirectionOutOfFlag__SWIG_0(swigCPtr, axis_z_directionoutofflag, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant in byte range binds here rather than to the asyncId overload.
  /// </summary>
  public Response AXIS_Z_DirectionOutOfFlag(byte axis_z_directionoutofflag) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_DirectionOutOfFlag__SWIG_1(swigCPtr, axis_z_directionoutofflag), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Z direction entry.
  /// </summary>
  public Response AXIS_Z_DirectionOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_DirectionOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Z_DirectionOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_DirectionOutOfFlag__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whole numbers from 0 to 255 only. A value that needs an explicit cast to byte wraps, so
  /// (byte)300 sends 44.
  /// </summary>
  public Response AXIS_Z_MotionTimeoutSeconds(byte axis_z_motiontimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MotionTimeoutSeconds__SWIG_0(swigCPtr, axis_z_motiontimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AXIS_Z_MotionTimeoutSeconds(300) binds to the asyncId overload and sends no timeout.
  /// </summary>
  public Response AXIS_Z_MotionTimeoutSeconds(byte axis_z_motiontimeoutseconds) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MotionTimeoutSeconds__SWIG_1(swigCPtr, axis_z_motiontimeoutseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Z timeout entry.
  /// </summary>
  public Response AXIS_Z_MotionTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MotionTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Z_MotionTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_MotionTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the byte and the asyncId to the Z reversal entry. A bool must be converted to a byte
  /// by the caller.
  /// </summary>
  public Response AXIS_Z_IsReversed(byte axis_z_isreversed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_IsReversed__SWIG_0(swigCPtr, axis_z_isreversed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The constant 0 or 1 binds here.
  /// </summary>
  public Response AXIS_Z_IsReversed(byte axis_z_isreversed) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_IsReversed__SWIG_1(swigCPtr, axis_z_isreversed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the asyncId for the Z reversal entry.
  /// </summary>
  public Response AXIS_Z_IsReversed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_IsReversed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle.
  /// </summary>
  public Response AXIS_Z_IsReversed() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_Z_IsReversed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ejector group follows the same four argument shapes as the axis groups, each with its own
  /// native entry. Here the float and the asyncId are forwarded unchanged.
  /// </summary>
  public Response AXIS_EJECTOR_MilliMetersPerStep(float axis_ejector_millimetersperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MilliMetersPerStep__SWIG_0(swigCPtr, axis_ejector_millimetersperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AXIS_EJECTOR_MilliMetersPerStep(1) binds to the asyncId overload below. Write 1f to send the
  /// value.
  /// </summary>
  public Response AXIS_EJECTOR_MilliMetersPerStep(float axis_ejector_millimetersperstep) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MilliMetersPerStep__SWIG_1(swigCPtr, axis_ejector_millimetersperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by unsigned integer arguments and by non-negative integer constants. No value is sent.
  /// </summary>
  public Response AXIS_EJECTOR_MilliMetersPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MilliMetersPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only the handle. As in every wrapper here, a pending native error is rethrown before
  /// the owning Response is returned.
  /// </summary>
  public Response AXIS_EJECTOR_MilliMetersPerStep() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MilliMetersPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
