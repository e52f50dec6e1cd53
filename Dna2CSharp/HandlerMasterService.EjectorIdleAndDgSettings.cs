public partial class HandlerMasterService : IService {
  /// <summary>
  /// Each setting in this class comes as four overloads that map in order onto native entry points
  /// __SWIG_0 to __SWIG_3: value plus asyncId, value only, asyncId only, and neither. This first
  /// form passes swigCPtr, the float and asyncId unchanged to the native call and wraps the pointer
  /// it returns in a Response.
  /// </summary>
  public Response AXIS_EJECTOR_MaxPositionMilliMeters(float axis_ejector_maxpositionmillimeters, ulong asyncId) {
    // The second constructor argument, true, follows the SWIG convention of giving the new
    // Response ownership of the native object the call returns. The Response is therefore the one
    // responsible for releasing that object.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MaxPositionMilliMeters__SWIG_0(swigCPtr, axis_ejector_maxpositionmillimeters, asyncId), true);
    // The native call can record an exception rather than throw across the interop boundary. This
    // check rethrows it on the managed side after ret has been built, so on that path ret is never
    // returned to the caller.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An integer constant such as 5 does not reach this overload. It converts implicitly to both
  /// float and ulong, and C# prefers ulong because ulong converts to float and not back, so the
  /// call binds to the asyncId overload below. Pass 5f, or an int variable, since an int variable
  /// has no implicit conversion to ulong.
  /// </summary>
  public Response AXIS_EJECTOR_MaxPositionMilliMeters(float axis_ejector_maxpositionmillimeters) {
    // This differs from the first form only in dropping asyncId, which selects the __SWIG_1 entry
    // point. Result wrapping and exception handling are identical.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MaxPositionMilliMeters__SWIG_1(swigCPtr, axis_ejector_maxpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ulong goes out as asyncId and no setting value is sent. In this float family, ulong
  /// variables and non-negative integer constants land here.
  /// </summary>
  public Response AXIS_EJECTOR_MaxPositionMilliMeters(ulong asyncId) {
    // Only the handle and asyncId cross to native code through __SWIG_2.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MaxPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With no value and no asyncId, only the native handle is passed, through __SWIG_3.
  /// </summary>
  public Response AXIS_EJECTOR_MaxPositionMilliMeters() {
    // Even this argument-free form returns a Response that owns its native object, as in every
    // overload here.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MaxPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This follows the same four-way pattern as the maximum-position group. Nothing on this side
  /// compares the minimum with the maximum, so any pairing of the two values is accepted by these
  /// wrappers.
  /// </summary>
  public Response AXIS_EJECTOR_MinPositionMilliMeters(float axis_ejector_minpositionmillimeters, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MinPositionMilliMeters__SWIG_0(swigCPtr, axis_ejector_minpositionmillimeters, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant -5 has no implicit conversion to ulong, so it binds here as a float. A constant 5
  /// goes to the asyncId overload instead, as described for the maximum-position setter.
  /// </summary>
  public Response AXIS_EJECTOR_MinPositionMilliMeters(float axis_ejector_minpositionmillimeters) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MinPositionMilliMeters__SWIG_1(swigCPtr, axis_ejector_minpositionmillimeters), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form of the minimum-position group and sends no position value.
  /// </summary>
  public Response AXIS_EJECTOR_MinPositionMilliMeters(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MinPositionMilliMeters__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the minimum-position group and uses entry point __SWIG_3.
  /// </summary>
  public Response AXIS_EJECTOR_MinPositionMilliMeters() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MinPositionMilliMeters__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The float is forwarded with no sign, zero or range check, so a value of 0 or -10f reaches the
  /// native call exactly as given.
  /// </summary>
  public Response AXIS_EJECTOR_HomeSpeedMillimetersPerSecond(float axis_ejector_homespeedmillimeterspersecond, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_HomeSpeedMillimetersPerSecond__SWIG_0(swigCPtr, axis_ejector_homespeedmillimeterspersecond, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same constant-literal rule applies here: write 20f, not 20, or the call resolves to the
  /// ulong overload below.
  /// </summary>
  public Response AXIS_EJECTOR_HomeSpeedMillimetersPerSecond(float axis_ejector_homespeedmillimeterspersecond) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_HomeSpeedMillimetersPerSecond__SWIG_1(swigCPtr, axis_ejector_homespeedmillimeterspersecond), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong argument in this family always selects this form, regardless of its size.
  /// </summary>
  public Response AXIS_EJECTOR_HomeSpeedMillimetersPerSecond(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_HomeSpeedMillimetersPerSecond__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the home-speed group, using __SWIG_3.
  /// </summary>
  public Response AXIS_EJECTOR_HomeSpeedMillimetersPerSecond() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_HomeSpeedMillimetersPerSecond__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// From here the value parameter is a byte. A constant in 0–255, such as 16, binds to the
  /// value-taking forms because byte converts to ulong and not back. A constant of 256 or more fits
  /// only ulong and binds to the asyncId forms without any warning.
  /// </summary>
  public Response AXIS_EJECTOR_MicroStepsPerStep(byte axis_ejector_microstepsperstep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MicroStepsPerStep__SWIG_0(swigCPtr, axis_ejector_microstepsperstep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An int variable converts implicitly to neither byte nor ulong, so a call with one needs an
  /// explicit cast. In the default unchecked context, (byte)300 keeps only the low 8 bits and sends
  /// 44.
  /// </summary>
  public Response AXIS_EJECTOR_MicroStepsPerStep(byte axis_ejector_microstepsperstep) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MicroStepsPerStep__SWIG_1(swigCPtr, axis_ejector_microstepsperstep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant such as 1000 reaches this asyncId form rather than the value form, because it does
  /// not fit a byte.
  /// </summary>
  public Response AXIS_EJECTOR_MicroStepsPerStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MicroStepsPerStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the micro-step group.
  /// </summary>
  public Response AXIS_EJECTOR_MicroStepsPerStep() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MicroStepsPerStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag is sent as a raw byte. All 256 values are accepted, with nothing here restricting it
  /// to 0 or 1.
  /// </summary>
  public Response AXIS_EJECTOR_DirectionOutOfFlag(byte axis_ejector_directionoutofflag, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_DirectionOutOfFlag__SWIG_0(swigCPtr, axis_ejector_directionoutofflag, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form of the direction flag, using __SWIG_1.
  /// </summary>
  public Response AXIS_EJECTOR_DirectionOutOfFlag(byte axis_ejector_directionoutofflag) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_DirectionOutOfFlag__SWIG_1(swigCPtr, axis_ejector_directionoutofflag), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A flag argument of 256 or more, written as a constant, ends up here as an asyncId.
  /// </summary>
  public Response AXIS_EJECTOR_DirectionOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_DirectionOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the direction-flag group.
  /// </summary>
  public Response AXIS_EJECTOR_DirectionOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_DirectionOutOfFlag__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte type bounds the timeout to 0–255. Zero is passed through like any other value.
  /// </summary>
  public Response AXIS_EJECTOR_MotionTimeoutSeconds(byte axis_ejector_motiontimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MotionTimeoutSeconds__SWIG_0(swigCPtr, axis_ejector_motiontimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only timeout form; a constant 30 binds here.
  /// </summary>
  public Response AXIS_EJECTOR_MotionTimeoutSeconds(byte axis_ejector_motiontimeoutseconds) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MotionTimeoutSeconds__SWIG_1(swigCPtr, axis_ejector_motiontimeoutseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A ulong variable selects this form even if the caller meant it as a timeout value.
  /// </summary>
  public Response AXIS_EJECTOR_MotionTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MotionTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the timeout group.
  /// </summary>
  public Response AXIS_EJECTOR_MotionTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_MotionTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reversal setting takes a byte rather than a bool, so no true/false mapping happens in this
  /// wrapper. Callers pass a numeric byte, and a bool argument does not compile.
  /// </summary>
  public Response AXIS_EJECTOR_IsReversed(byte axis_ejector_isreversed, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_IsReversed__SWIG_0(swigCPtr, axis_ejector_isreversed, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form; a constant 1 binds here.
  /// </summary>
  public Response AXIS_EJECTOR_IsReversed(byte axis_ejector_isreversed) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_IsReversed__SWIG_1(swigCPtr, axis_ejector_isreversed), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form of the reversal group.
  /// </summary>
  public Response AXIS_EJECTOR_IsReversed(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_IsReversed__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the reversal group, the last of the ejector-axis settings.
  /// </summary>
  public Response AXIS_EJECTOR_IsReversed() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_AXIS_EJECTOR_IsReversed__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Location coordinates switch to int. An int constant or int variable matches exactly and binds
  /// to the value forms, and a ulong variable picks the asyncId form. A long variable converts to
  /// neither and fails to compile without a cast.
  /// </summary>
  public Response LOCATION_IDLE_X(int location_idle_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_X__SWIG_0(swigCPtr, location_idle_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Negative values are valid ints and pass through untouched, since no sign check is done here.
  /// </summary>
  public Response LOCATION_IDLE_X(int location_idle_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_X__SWIG_1(swigCPtr, location_idle_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form for X; it sends no coordinate.
  /// </summary>
  public Response LOCATION_IDLE_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form for X.
  /// </summary>
  public Response LOCATION_IDLE_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each coordinate of the idle location is set through its own call. Setting X, Y and Z therefore
  /// takes three separate native calls, each able to throw on its own. An exception on Y leaves the
  /// earlier X call already made.
  /// </summary>
  public Response LOCATION_IDLE_Y(int location_idle_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Y__SWIG_0(swigCPtr, location_idle_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form for Y, following the same int rules as X.
  /// </summary>
  public Response LOCATION_IDLE_Y(int location_idle_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Y__SWIG_1(swigCPtr, location_idle_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form for Y.
  /// </summary>
  public Response LOCATION_IDLE_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form for Y.
  /// </summary>
  public Response LOCATION_IDLE_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Z coordinate follows the same int overload rules as X and Y.
  /// </summary>
  public Response LOCATION_IDLE_Z(int location_idle_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Z__SWIG_0(swigCPtr, location_idle_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form for Z.
  /// </summary>
  public Response LOCATION_IDLE_Z(int location_idle_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Z__SWIG_1(swigCPtr, location_idle_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form for Z.
  /// </summary>
  public Response LOCATION_IDLE_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form for Z.
  /// </summary>
  public Response LOCATION_IDLE_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Z offset is a separate int from Z, with its own native entry points. Nothing in these
  /// wrappers adds or relates the two values.
  /// </summary>
  public Response LOCATION_IDLE_ZOffset(int location_idle_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_ZOffset__SWIG_0(swigCPtr, location_idle_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form of the idle Z offset; a negative int passes through as is.
  /// </summary>
  public Response LOCATION_IDLE_ZOffset(int location_idle_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_ZOffset__SWIG_1(swigCPtr, location_idle_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form of the idle Z offset.
  /// </summary>
  public Response LOCATION_IDLE_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the idle Z offset.
  /// </summary>
  public Response LOCATION_IDLE_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This flag is a byte like the ejector flags, so constants above 255 bind to the asyncId forms
  /// and int variables need a cast.
  /// </summary>
  public Response LOCATION_IDLE_UseExtend(byte location_idle_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_UseExtend__SWIG_0(swigCPtr, location_idle_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form of the idle use-extend flag.
  /// </summary>
  public Response LOCATION_IDLE_UseExtend(byte location_idle_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_UseExtend__SWIG_1(swigCPtr, location_idle_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_IDLE_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the idle use-extend flag.
  /// </summary>
  public Response LOCATION_IDLE_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This byte flag, like the others, is sent unchanged, with no restriction to 0 or 1.
  /// </summary>
  public Response LOCATION_IDLE_UseEjector(byte location_idle_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_UseEjector__SWIG_0(swigCPtr, location_idle_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form of the idle use-ejector flag.
  /// </summary>
  public Response LOCATION_IDLE_UseEjector(byte location_idle_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_UseEjector__SWIG_1(swigCPtr, location_idle_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_IDLE_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the idle use-ejector flag.
  /// </summary>
  public Response LOCATION_IDLE_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The validity byte is set through its own call, independent of the coordinate calls. These
  /// wrappers impose no order between setting it and setting X, Y or Z.
  /// </summary>
  public Response LOCATION_IDLE_Valid(byte location_idle_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Valid__SWIG_0(swigCPtr, location_idle_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form of the idle validity flag; (byte)1 or a constant 1 binds here.
  /// </summary>
  public Response LOCATION_IDLE_Valid(byte location_idle_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Valid__SWIG_1(swigCPtr, location_idle_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_IDLE_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the idle validity flag.
  /// </summary>
  public Response LOCATION_IDLE_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This byte follows the same overload rules as the other idle-location flags.
  /// </summary>
  public Response LOCATION_IDLE_RetainPlate(byte location_idle_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_RetainPlate__SWIG_0(swigCPtr, location_idle_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form of the retain-plate flag.
  /// </summary>
  public Response LOCATION_IDLE_RetainPlate(byte location_idle_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_RetainPlate__SWIG_1(swigCPtr, location_idle_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_IDLE_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form of the retain-plate flag, the last setting of the idle location.
  /// </summary>
  public Response LOCATION_IDLE_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_IDLE_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The DG location family mirrors the idle-location family member for member, through separate
  /// native entry points. A change to the overload shape of one family is not picked up by the
  /// other and must be made there as well.
  /// </summary>
  public Response LOCATION_DG_X(int location_dg_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_X__SWIG_0(swigCPtr, location_dg_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-only form for DG X; an int variable binds here directly.
  /// </summary>
  public Response LOCATION_DG_X(int location_dg_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_X__SWIG_1(swigCPtr, location_dg_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form for DG X.
  /// </summary>
  public Response LOCATION_DG_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the bare form for DG X.
  /// </summary>
  public Response LOCATION_DG_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setting Y here is independent of the idle location's Y; the two groups share no state in this
  /// wrapper.
  /// </summary>
  public Response LOCATION_DG_Y(int location_dg_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Y__SWIG_0(swigCPtr, location_dg_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_DG_Y(int location_dg_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Y__SWIG_1(swigCPtr, location_dg_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form for DG Y.
  /// </summary>
  public Response LOCATION_DG_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_DG_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the value-plus-asyncId form for DG Z.
  /// </summary>
  public Response LOCATION_DG_Z(int location_dg_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Z__SWIG_0(swigCPtr, location_dg_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_DG_Z(int location_dg_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Z__SWIG_1(swigCPtr, location_dg_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form for DG Z.
  /// </summary>
  public Response LOCATION_DG_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_DG_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with the idle location, the DG Z offset travels separately from DG Z and is not combined
  /// with it here.
  /// </summary>
  public Response LOCATION_DG_ZOffset(int location_dg_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_ZOffset__SWIG_0(swigCPtr, location_dg_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_DG_ZOffset(int location_dg_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_ZOffset__SWIG_1(swigCPtr, location_dg_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only form of the DG Z offset.
  /// </summary>
  public Response LOCATION_DG_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_DG_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The DG use-extend flag is a byte sent with an asyncId, following the same constant-range rules
  /// as the idle-location flags.
  /// </summary>
  public Response LOCATION_DG_UseExtend(byte location_dg_useextend, ulong asyncId) {
    // The flag and asyncId reach native code unchanged through __SWIG_0, and the result is wrapped
    // like every other setter here.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_UseExtend__SWIG_0(swigCPtr, location_dg_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
