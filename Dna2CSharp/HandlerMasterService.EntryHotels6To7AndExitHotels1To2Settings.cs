public partial class HandlerMasterService : IService {
  /// <summary>
  /// Sends the native handle swigCPtr and asyncId unchanged to the __SWIG_2 entry point. The suffix
  /// number, not the C# signature, picks the native variant, so each overload must stay paired with
  /// its own suffix.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Valid(ulong asyncId)
  {
    // The Response is built from the returned native pointer before any error check. By SWIG's
    // convention, passing true makes the new wrapper the owner of that native object, so the
    // caller does not release it separately.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Valid__SWIG_2(swigCPtr, asyncId), true);
    // Native code cannot throw across the P/Invoke boundary, so a native failure is held in
    // SWIGPendingException and raised here. Without this check, a failed call would return a
    // Response as if it had succeeded. When it throws, ret is never handed back.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This handle-only form maps to __SWIG_3. It takes neither a value nor an asyncId, so it is the
  /// overload picked for a call with no arguments.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_Valid()
  {
    // The ownership rule is the same as in the asyncId form: the Response takes ownership of the
    // pointer that the entry point returns.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This full form of a byte group passes the value and then the asyncId to __SWIG_0. Both go
  /// straight through with no range check in C#. Only the byte type limits the value, to the range
  /// 0 to 255.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_RetainPlate(byte location_entry_hotel_6_retainplate, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_RetainPlate__SWIG_0(swigCPtr, location_entry_hotel_6_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Watch which overload a constant picks. RetainPlate(1) binds here, because for an int constant
  /// that fits in 0 to 255, byte is a better conversion than ulong. Reaching the asyncId-only form
  /// needs a ulong argument such as RetainPlate(1UL).
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_RetainPlate(byte location_entry_hotel_6_retainplate)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_RetainPlate__SWIG_1(swigCPtr, location_entry_hotel_6_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant outside byte range, such as RetainPlate(300), cannot bind to the byte form, so it
  /// lands here and sends 300 as the asyncId. A non-constant int variable matches neither form,
  /// since int converts implicitly to neither byte nor ulong, and does not compile.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_RetainPlate(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only swigCPtr crosses to the native side here, so the __SWIG_3 variant receives neither a
  /// value nor an asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_6_RetainPlate()
  {
    // The Response wraps whatever pointer __SWIG_3 returns. This method does no null or zero check
    // on that pointer before wrapping it.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_6_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The X, Y, Z and ZOffset groups use the same four-way split as the byte groups, with value plus
  /// asyncId going to __SWIG_0. Negative values are allowed by int and passed through unchanged.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_X(int location_entry_hotel_7_x, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_X__SWIG_0(swigCPtr, location_entry_hotel_7_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For the int groups, an int argument is an exact match. X(5) and X(-5) therefore bind here and
  /// never to the asyncId form, which needs a ulong such as X(5UL).
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_X(int location_entry_hotel_7_x)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_X__SWIG_1(swigCPtr, location_entry_hotel_7_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This form is reached by a ulong argument, or by a constant that fits ulong but not int.
  /// X(3000000000) binds here: that literal is a uint, which converts to ulong but not to int, so
  /// it is sent as the asyncId rather than as a coordinate.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_X(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With no arguments, swigCPtr alone is forwarded to __SWIG_3.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_X()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Y mirrors X. The value travels as a 32-bit int, so a caller holding a long or ulong must
  /// narrow it before calling, or the call falls through to the asyncId overload or fails to
  /// compile.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Y(int location_entry_hotel_7_y, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Y__SWIG_0(swigCPtr, location_entry_hotel_7_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Y(0) sends zero as a real value through __SWIG_1. Nothing here treats zero as "no value"; the
  /// only way to send no value is to call a different entry point, __SWIG_2 or __SWIG_3.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Y(int location_entry_hotel_7_y)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Y__SWIG_1(swigCPtr, location_entry_hotel_7_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId is forwarded as an unsigned 64-bit number. Any ulong, 0 included, is passed
  /// without a check.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Y(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the no-argument Y variant. Its Response is checked for a pending native error exactly
  /// like the other forms.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Y()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Z group follows the same pattern. The int value and the asyncId are handed to __SWIG_0 in
  /// that order, after swigCPtr.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Z(int location_entry_hotel_7_z, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Z__SWIG_0(swigCPtr, location_entry_hotel_7_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Z(-1) and Z(int.MaxValue) both bind here as exact int matches and reach __SWIG_1 unchanged.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Z(int location_entry_hotel_7_z)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Z__SWIG_1(swigCPtr, location_entry_hotel_7_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only a ulong-typed argument, or a constant above int range, selects this asyncId-only Z form.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Z(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Z__SWIG_2(swigCPtr, asyncId), true);
    // The throw happens after the Response already exists. A caller catching the exception never
    // receives that wrapper.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The no-argument Z form uses the fourth entry point, __SWIG_3.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Z()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset keeps the same four overloads as the coordinate groups, with its int value passed
  /// straight to __SWIG_0 alongside the asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_ZOffset(int location_entry_hotel_7_zoffset, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_ZOffset__SWIG_0(swigCPtr, location_entry_hotel_7_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset(-10) sends -10 unchanged. This method applies no offset arithmetic itself; it only
  /// forwards the value.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_ZOffset(int location_entry_hotel_7_zoffset)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_ZOffset__SWIG_1(swigCPtr, location_entry_hotel_7_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the asyncId-only ZOffset form, reached by a ulong argument.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_ZOffset(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The no-argument ZOffset form forwards only the handle.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_ZOffset()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UseExtend takes a byte, unlike the int coordinate groups. Here the value and asyncId go to
  /// __SWIG_0, and the byte type restricts the value to 0 to 255.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_UseExtend(byte location_entry_hotel_7_useextend, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_UseExtend__SWIG_0(swigCPtr, location_entry_hotel_7_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UseExtend(1) binds here through the byte-over-ulong preference for small constants. The 1 is
  /// sent as the value, not as an asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_UseExtend(byte location_entry_hotel_7_useextend)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_UseExtend__SWIG_1(swigCPtr, location_entry_hotel_7_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UseExtend(256) skips the byte form, because 256 does not fit, and arrives here with 256 as the
  /// asyncId.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_UseExtend(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This no-argument UseExtend form calls __SWIG_3 with the handle only.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_UseExtend()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UseEjector has the same byte-plus-asyncId shape as UseExtend and passes both unchanged to
  /// __SWIG_0.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_UseEjector(byte location_entry_hotel_7_useejector, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_UseEjector__SWIG_0(swigCPtr, location_entry_hotel_7_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A byte-valued call such as UseEjector(0) reaches __SWIG_1. As in every form here, zero is
  /// forwarded as a real value.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_UseEjector(byte location_entry_hotel_7_useejector)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_UseEjector__SWIG_1(swigCPtr, location_entry_hotel_7_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId-only UseEjector form is selected by a ulong argument or by a constant above 255.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_UseEjector(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This no-argument UseEjector form forwards swigCPtr alone.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_UseEjector()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid for entry 7 takes a byte value plus asyncId and maps to __SWIG_0. C# does not restrict
  /// the byte to 0 or 1; all 256 values pass through.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Valid(byte location_entry_hotel_7_valid, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Valid__SWIG_0(swigCPtr, location_entry_hotel_7_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid(1) lands here and sends 1 as the value through __SWIG_1.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Valid(byte location_entry_hotel_7_valid)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Valid__SWIG_1(swigCPtr, location_entry_hotel_7_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId-only Valid form for entry 7 maps to __SWIG_2, as the entry 6 counterpart at the
  /// top of the file does.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Valid(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the no-argument Valid form for entry 7.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_Valid()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RetainPlate for entry 7 repeats the byte pattern. Value then asyncId go to its own __SWIG_0
  /// entry point, not to the one used by entry 6.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_RetainPlate(byte location_entry_hotel_7_retainplate, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_RetainPlate__SWIG_0(swigCPtr, location_entry_hotel_7_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RetainPlate(2) binds here as a byte constant.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_RetainPlate(byte location_entry_hotel_7_retainplate)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_RetainPlate__SWIG_1(swigCPtr, location_entry_hotel_7_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This asyncId-only form of RetainPlate for entry 7 goes to __SWIG_2.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_RetainPlate(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This no-argument form of RetainPlate for entry 7 passes the handle only.
  /// </summary>
  public Response LOCATION_ENTRY_HOTEL_7_RetainPlate()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_ENTRY_HOTEL_7_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The exit 1 groups repeat the entry layout with EXIT entry points. Mixing up an ENTRY and an
  /// EXIT Dna2PINVOKE name here would still compile, because the signatures match.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_X(int location_exit_hotel_1_x, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_X__SWIG_0(swigCPtr, location_exit_hotel_1_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// X(100) for exit 1 sends 100 through __SWIG_1 as an exact int match.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_X(int location_exit_hotel_1_x)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_X__SWIG_1(swigCPtr, location_exit_hotel_1_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId-only X form for exit 1 needs a ulong, for example X(100UL).
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_X(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_X()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The exit 1 Y form forwards its int value and asyncId to __SWIG_0 unchanged.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_Y(int location_exit_hotel_1_y, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Y__SWIG_0(swigCPtr, location_exit_hotel_1_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_Y(int location_exit_hotel_1_y)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Y__SWIG_1(swigCPtr, location_exit_hotel_1_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_Y(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_Y()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The exit 1 Z form passes value then asyncId to __SWIG_0, following the same int rules as the
  /// entry Z group.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_Z(int location_exit_hotel_1_z, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Z__SWIG_0(swigCPtr, location_exit_hotel_1_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_Z(int location_exit_hotel_1_z)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Z__SWIG_1(swigCPtr, location_exit_hotel_1_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_Z(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_Z()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset for exit 1 forwards its int offset without any arithmetic of its own.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_ZOffset(int location_exit_hotel_1_zoffset, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_ZOffset__SWIG_0(swigCPtr, location_exit_hotel_1_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_ZOffset(int location_exit_hotel_1_zoffset)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_ZOffset__SWIG_1(swigCPtr, location_exit_hotel_1_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_ZOffset(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_ZOffset()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UseExtend for exit 1 uses a byte value, so UseExtend(7) binds to the value form below rather
  /// than to the asyncId form.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_UseExtend(byte location_exit_hotel_1_useextend, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_UseExtend__SWIG_0(swigCPtr, location_exit_hotel_1_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_UseExtend(byte location_exit_hotel_1_useextend)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_UseExtend__SWIG_1(swigCPtr, location_exit_hotel_1_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_UseExtend(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_UseExtend()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UseEjector for exit 1 follows the byte rules. Constants from 0 to 255 pick the value forms,
  /// and larger constants pick the asyncId form.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_UseEjector(byte location_exit_hotel_1_useejector, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_UseEjector__SWIG_0(swigCPtr, location_exit_hotel_1_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_UseEjector(byte location_exit_hotel_1_useejector)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_UseEjector__SWIG_1(swigCPtr, location_exit_hotel_1_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_UseEjector(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_UseEjector()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid for exit 1 sends its byte and asyncId to __SWIG_0. No mapping between byte values and
  /// states is done here.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_Valid(byte location_exit_hotel_1_valid, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Valid__SWIG_0(swigCPtr, location_exit_hotel_1_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_Valid(byte location_exit_hotel_1_valid)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Valid__SWIG_1(swigCPtr, location_exit_hotel_1_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_Valid(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_Valid()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RetainPlate for exit 1 has all four overloads. Its value form and its asyncId form differ only
  /// in argument type, byte versus ulong.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_RetainPlate(byte location_exit_hotel_1_retainplate, ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_RetainPlate__SWIG_0(swigCPtr, location_exit_hotel_1_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_RetainPlate(byte location_exit_hotel_1_retainplate)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_RetainPlate__SWIG_1(swigCPtr, location_exit_hotel_1_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response LOCATION_EXIT_HOTEL_1_RetainPlate(ulong asyncId)
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This no-argument RetainPlate for exit 1 forwards only swigCPtr through __SWIG_3.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_1_RetainPlate()
  {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_1_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// X for exit 2 takes an int value plus asyncId and maps to __SWIG_0. This is the only exit 2
  /// member in this part of the class.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_2_X(int location_exit_hotel_2_x, ulong asyncId)
  {
    // Like every method here, it wraps the returned pointer in an owning Response before checking
    // for a pending native exception.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_2_X__SWIG_0(swigCPtr, location_exit_hotel_2_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
