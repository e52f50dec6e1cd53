public partial class HandlerMasterService : IService {
  /// <summary>
  /// Sends an int value for the _2_X member to native entry __SWIG_1, without an asyncId. A literal
  /// such as 5 resolves to this overload, because C# prefers the signed int over the unsigned ulong
  /// overload. A negative literal such as -1 can only match here. A uint or ulong variable resolves
  /// to the asyncId overload instead, so that number would reach native code as asyncId.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_X(int location_exit_hotel_2_x)
  {
    // The native call runs first, with swigCPtr as this instance's handle. Whatever it returns is
    // wrapped in a new Response, and true is passed as the constructor's second argument, as in
    // every wrapper in this file.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_X__SWIG_1(swigCPtr, location_exit_hotel_2_x), true);
    // This check has to follow the native call directly. The native side records a failure as a
    // pending exception rather than throwing across the boundary, and Retrieve returns it so it is
    // thrown here as a managed exception. In that case the Response built on the line above is
    // never returned to the caller.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This asyncId-only overload passes no value and goes to __SWIG_2. A call with 7UL or with a
  /// ulong or uint variable resolves here.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_X(ulong asyncId)
  {
    // In every group in this file the entry suffix follows the arguments. __SWIG_0 takes the value
    // and asyncId, __SWIG_1 the value alone, __SWIG_2 asyncId alone, and __SWIG_3 only the handle.
    // Keep this pairing when editing, because an argument sent to the wrong suffix reaches a
    // different native overload.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This overload passes only swigCPtr, to __SWIG_3. It is the one form here that calls the native
  /// member with neither a value nor an asyncId.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_X()
  {
    // The handle is the only argument, so the result depends entirely on the native state behind
    // swigCPtr.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The _2_Y group has four overloads in the same order as the other groups: value with asyncId,
  /// value alone, asyncId alone, and no arguments. This form passes the int value first and asyncId
  /// second to __SWIG_0.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Y(int location_exit_hotel_2_y, ulong asyncId)
  {
    // Both arguments go through unchanged; nothing is checked or range-limited on the managed
    // side. Any int, including 0 or int.MinValue, reaches native code as given.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Y__SWIG_0(swigCPtr, location_exit_hotel_2_y, asyncId), true);
    // The same pending-exception check as in every wrapper here. Without it, a native failure
    // would go unnoticed and the caller would get a Response as if the call had worked.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The value-only form of _2_Y maps to __SWIG_1. With an int argument it is chosen over the ulong
  /// overload, for example LOCATION_EXIT_HOTEL_2_Y(12).
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Y(int location_exit_hotel_2_y)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Y__SWIG_1(swigCPtr, location_exit_hotel_2_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// asyncId alone goes to __SWIG_2. Because the int overload is preferred for int literals,
  /// reaching this one with a small number takes a ulong-typed argument, such as 12UL.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Y(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The no-argument _2_Y call goes to __SWIG_3 with only the handle.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Y()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The _2_Z group follows the same four-overload layout, each overload calling its own native
  /// entry with no shared managed state beyond swigCPtr.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Z(int location_exit_hotel_2_z, ulong asyncId)
  {
    // The int value and asyncId are forwarded in signature order. Swapping them in this call would
    // not compile, because a ulong does not convert implicitly to int.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Z__SWIG_0(swigCPtr, location_exit_hotel_2_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This overload passes the value alone to __SWIG_1 and returns whatever Response the native side
  /// produces.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Z(int location_exit_hotel_2_z)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Z__SWIG_1(swigCPtr, location_exit_hotel_2_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This overload passes asyncId alone to __SWIG_2.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Z(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The argumentless _2_Z form calls __SWIG_3.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Z()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The ZOffset group has the same int-based overload set as X, Y and Z. The two-argument form
  /// calls __SWIG_0.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_ZOffset(int location_exit_hotel_2_zoffset, ulong asyncId)
  {
    // A value of 0 is forwarded like any other. There is no default or special case on this side.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_ZOffset__SWIG_0(swigCPtr, location_exit_hotel_2_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The value-only ZOffset overload calls __SWIG_1. A literal like -3 can only resolve here, since
  /// a negative constant has no implicit conversion to ulong.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_ZOffset(int location_exit_hotel_2_zoffset)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_ZOffset__SWIG_1(swigCPtr, location_exit_hotel_2_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This asyncId-only ZOffset overload calls __SWIG_2.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_ZOffset(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This handle-only ZOffset overload calls __SWIG_3.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_ZOffset()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// From here on, the members take a byte value instead of an int, with the same four overloads.
  /// Overload choice differs. A literal 1 picks the byte overload, because byte converts implicitly
  /// to ulong but not the reverse. A literal 300 does not fit a byte, so it silently picks the
  /// asyncId overload. An int variable matches neither overload and needs a cast.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_UseExtend(byte location_exit_hotel_2_useextend, ulong asyncId)
  {
    // The byte value can range from 0 to 255 and is passed as-is with asyncId to __SWIG_0.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_UseExtend__SWIG_0(swigCPtr, location_exit_hotel_2_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The byte-only UseExtend form calls __SWIG_1. Pointing it at __SWIG_2 would still compile if
  /// that entry takes a ulong, as the calls here suggest, because byte widens implicitly to ulong.
  /// The value would then travel as an asyncId, so keep the suffix exact.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_UseExtend(byte location_exit_hotel_2_useextend)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_UseExtend__SWIG_1(swigCPtr, location_exit_hotel_2_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This asyncId-only UseExtend overload calls __SWIG_2.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_UseExtend(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This handle-only UseExtend overload calls __SWIG_3.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_UseExtend()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// UseEjector repeats the byte pattern. This form sends the byte and asyncId to __SWIG_0.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_UseEjector(byte location_exit_hotel_2_useejector, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_UseEjector__SWIG_0(swigCPtr, location_exit_hotel_2_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This byte-only UseEjector overload calls __SWIG_1. Pass a byte variable or an in-range
  /// literal, such as 0 or 1, to land here.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_UseEjector(byte location_exit_hotel_2_useejector)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_UseEjector__SWIG_1(swigCPtr, location_exit_hotel_2_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This asyncId-only UseEjector overload calls __SWIG_2.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_UseEjector(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This UseEjector overload has no arguments and calls __SWIG_3.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_UseEjector()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Valid follows the same byte layout. Here the value and asyncId go to __SWIG_0.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Valid(byte location_exit_hotel_2_valid, ulong asyncId)
  {
    // The managed side does not restrict the byte to particular values. Any of 0 to 255 reaches
    // native code.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Valid__SWIG_0(swigCPtr, location_exit_hotel_2_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The byte-only Valid form calls __SWIG_1.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Valid(byte location_exit_hotel_2_valid)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Valid__SWIG_1(swigCPtr, location_exit_hotel_2_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The asyncId-only Valid form calls __SWIG_2.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Valid(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The handle-only Valid form calls __SWIG_3.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_Valid()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// RetainPlate is the last byte member of group 2. This two-argument form calls __SWIG_0.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_RetainPlate(byte location_exit_hotel_2_retainplate, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_RetainPlate__SWIG_0(swigCPtr, location_exit_hotel_2_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The byte-only RetainPlate form calls __SWIG_1.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_RetainPlate(byte location_exit_hotel_2_retainplate)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_RetainPlate__SWIG_1(swigCPtr, location_exit_hotel_2_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The asyncId-only RetainPlate form calls __SWIG_2.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_RetainPlate(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The handle-only RetainPlate form calls __SWIG_3.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_RetainPlate()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Group 3 repeats group 2's members with _3 in every method and entry name. Each wrapper calls
  /// only the matching _3 native entry, so changing one group has no effect on another.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_3_X(int location_exit_hotel_3_x, ulong asyncId)
  {
    // Passes the value and asyncId together to the _3_X entry __SWIG_0.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_X__SWIG_0(swigCPtr, location_exit_hotel_3_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The same int-versus-ulong overload resolution applies as in group 2:
  /// LOCATION_EXIT_HOTEL_3_X(4) lands here, while LOCATION_EXIT_HOTEL_3_X(4UL) goes to the asyncId
  /// overload.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_3_X(int location_exit_hotel_3_x)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_X__SWIG_1(swigCPtr, location_exit_hotel_3_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_X(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_X()
  {
    // The call carries only the handle to __SWIG_3.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The _3_Y overloads keep the same suffix mapping: __SWIG_0 takes the value and asyncId.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_3_Y(int location_exit_hotel_3_y, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Y__SWIG_0(swigCPtr, location_exit_hotel_3_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_Y(int location_exit_hotel_3_y)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Y__SWIG_1(swigCPtr, location_exit_hotel_3_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_Y(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_Y()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The _3_Z overloads follow the same four-entry mapping.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_3_Z(int location_exit_hotel_3_z, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Z__SWIG_0(swigCPtr, location_exit_hotel_3_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_Z(int location_exit_hotel_3_z)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Z__SWIG_1(swigCPtr, location_exit_hotel_3_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_Z(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_Z()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The int ZOffset overloads for group 3 also forward values unchanged, including negative ones.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_3_ZOffset(int location_exit_hotel_3_zoffset, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_ZOffset__SWIG_0(swigCPtr, location_exit_hotel_3_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_ZOffset(int location_exit_hotel_3_zoffset)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_ZOffset__SWIG_1(swigCPtr, location_exit_hotel_3_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_ZOffset(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_ZOffset()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The byte members for group 3 begin here. As in group 2, a literal above 255 falls through to
  /// the ulong asyncId overload.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_3_UseExtend(byte location_exit_hotel_3_useextend, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_UseExtend__SWIG_0(swigCPtr, location_exit_hotel_3_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_UseExtend(byte location_exit_hotel_3_useextend)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_UseExtend__SWIG_1(swigCPtr, location_exit_hotel_3_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_UseExtend(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_UseExtend()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The UseEjector overloads for group 3 send the byte and asyncId to __SWIG_0.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_3_UseEjector(byte location_exit_hotel_3_useejector, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_UseEjector__SWIG_0(swigCPtr, location_exit_hotel_3_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_UseEjector(byte location_exit_hotel_3_useejector)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_UseEjector__SWIG_1(swigCPtr, location_exit_hotel_3_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_UseEjector(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_UseEjector()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The Valid overloads for group 3 use the byte pattern, with values from 0 to 255.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_3_Valid(byte location_exit_hotel_3_valid, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Valid__SWIG_0(swigCPtr, location_exit_hotel_3_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_Valid(byte location_exit_hotel_3_valid)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Valid__SWIG_1(swigCPtr, location_exit_hotel_3_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_Valid(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_Valid()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The RetainPlate overloads for group 3 are the last byte members before group 4.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_3_RetainPlate(byte location_exit_hotel_3_retainplate, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_RetainPlate__SWIG_0(swigCPtr, location_exit_hotel_3_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_RetainPlate(byte location_exit_hotel_3_retainplate)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_RetainPlate__SWIG_1(swigCPtr, location_exit_hotel_3_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_RetainPlate(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_3_RetainPlate()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_3_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Group 4 starts with the same int members. This form sends the value and asyncId to __SWIG_0.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_X(int location_exit_hotel_4_x, ulong asyncId)
  {
    // The native result is wrapped exactly as in groups 2 and 3, with the same true flag.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_X__SWIG_0(swigCPtr, location_exit_hotel_4_x, asyncId), true);
    // Any failure recorded by the _4_X native call surfaces here as a thrown exception, not in the
    // returned Response.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The value-only _4_X form calls __SWIG_1.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_X(int location_exit_hotel_4_x)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_X__SWIG_1(swigCPtr, location_exit_hotel_4_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The asyncId-only _4_X form calls __SWIG_2.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_X(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The handle-only _4_X form calls __SWIG_3.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_X()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The _4_Y overloads follow the same four-way mapping.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_Y(int location_exit_hotel_4_y, ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Y__SWIG_0(swigCPtr, location_exit_hotel_4_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_4_Y(int location_exit_hotel_4_y)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Y__SWIG_1(swigCPtr, location_exit_hotel_4_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_4_Y(ulong asyncId)
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public Response LOCATION_EXIT_HOTEL_4_Y()
  {
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// This _4_Z overload sends the value and asyncId to __SWIG_0.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_Z(int location_exit_hotel_4_z, ulong asyncId)
  {
    // The int value and asyncId are passed in signature order with the handle first.
    var result = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Z__SWIG_0(swigCPtr, location_exit_hotel_4_z, asyncId), true);
    // As everywhere in this file, the pending native exception is thrown before any Response is
    // returned.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

}
