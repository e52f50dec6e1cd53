public partial class HandlerMasterService : IService {
  /// <summary>
  /// Hands the int value and the native handle swigCPtr to the SWIG_1 entry point in Dna2PINVOKE,
  /// wraps the returned pointer in a new Response, and only then checks SWIGPendingException. If
  /// the native side flagged an error, it is rethrown here and the caller never receives ret. Every
  /// method below follows these same three steps, so a change to this order would have to be made
  /// in all of them.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_Z(int location_exit_hotel_4_z) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Z__SWIG_1(swigCPtr, location_exit_hotel_4_z), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// This overload goes to the SWIG_2 entry point with no value argument. C# picks between it and
  /// the int overload by argument type: LOCATION_EXIT_HOTEL_4_Z(7) binds to the int version above,
  /// while a ulong variable or a literal such as 7UL binds here.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_Z(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Z__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// With no arguments, only swigCPtr crosses to native code, through SWIG_3. The true passed to
  /// the Response constructor is, in SWIG's proxy pattern, the flag saying the new Response owns
  /// the native object it wraps.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_Z() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Z__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Each setting in this class has up to four overloads, and they map onto the entry-point
  /// suffixes in order: SWIG_0 takes the value plus asyncId, SWIG_1 the value only, SWIG_2 asyncId
  /// only, and SWIG_3 nothing. The int is passed before the ulong, in the same order the entry
  /// point takes them.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_ZOffset(int location_exit_hotel_4_zoffset, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_ZOffset__SWIG_0(swigCPtr, location_exit_hotel_4_zoffset, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_4_ZOffset(int location_exit_hotel_4_zoffset) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_ZOffset__SWIG_1(swigCPtr, location_exit_hotel_4_zoffset), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// A negative constant has no implicit conversion to ulong. So LOCATION_EXIT_HOTEL_4_ZOffset(-5)
  /// can only bind to the int overload above and never reaches this one.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_ZOffset(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_ZOffset__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Like the other no-argument overloads, this one sends only the handle. Whatever the Response
  /// carries back is decided entirely on the native side of SWIG_3.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_ZOffset() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_ZOffset__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// UseExtend takes a byte, so the value is limited to 0 through 255. Overload choice on constants
  /// can be surprising. UseExtend(1) fits both byte and ulong, and byte wins because byte converts
  /// implicitly to ulong. UseExtend(300) does not fit a byte, so it silently binds to the ulong
  /// overload two lines down and is sent as asyncId through SWIG_2.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_UseExtend(byte location_exit_hotel_4_useextend, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_UseExtend__SWIG_0(swigCPtr, location_exit_hotel_4_useextend, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_4_UseExtend(byte location_exit_hotel_4_useextend) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_UseExtend__SWIG_1(swigCPtr, location_exit_hotel_4_useextend), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Because of the constant-conversion rule, any integer constant above 255 (and not negative)
  /// lands here rather than in the byte setter. A caller who meant to set a value must cast
  /// explicitly, and should keep the value within 0 to 255.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_UseExtend(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_UseExtend__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_4_UseExtend() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_UseExtend__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// A non-constant int variable converts implicitly to neither byte nor ulong, so passing one to
  /// UseEjector does not compile. The caller has to cast. For example, (byte)256 in an unchecked
  /// context becomes 0, and that 0 is what SWIG_0 receives.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_UseEjector(byte location_exit_hotel_4_useejector, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_UseEjector__SWIG_0(swigCPtr, location_exit_hotel_4_useejector, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_4_UseEjector(byte location_exit_hotel_4_useejector) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_UseEjector__SWIG_1(swigCPtr, location_exit_hotel_4_useejector), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// This is the asyncId-only form for UseEjector. It routes to SWIG_2 and, like every method here,
  /// builds the Response before looking for a pending native error.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_UseEjector(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_UseEjector__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_4_UseEjector() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_UseEjector__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Valid is also a byte, not a bool. A bool has no conversion to byte or ulong, so a caller
  /// holding a bool must map it itself, for example flag ? (byte)1 : (byte)0, before calling this
  /// or the single-argument form.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_Valid(byte location_exit_hotel_4_valid, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Valid__SWIG_0(swigCPtr, location_exit_hotel_4_valid, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_4_Valid(byte location_exit_hotel_4_valid) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Valid__SWIG_1(swigCPtr, location_exit_hotel_4_valid), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Valid(2UL) binds here, not to the byte setter, because the UL suffix makes the literal a
  /// ulong. Valid(2) without the suffix binds to the byte overload above.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_Valid(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Valid__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_4_Valid() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_Valid__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Pending is read through the type name Dna2PINVOKE.SWIGPendingException rather than through
  /// this object. The check therefore reflects whatever the native call just left pending, not any
  /// state held by this HandlerMasterService instance.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_RetainPlate(byte location_exit_hotel_4_retainplate, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_RetainPlate__SWIG_0(swigCPtr, location_exit_hotel_4_retainplate, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_4_RetainPlate(byte location_exit_hotel_4_retainplate) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_RetainPlate__SWIG_1(swigCPtr, location_exit_hotel_4_retainplate), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// If Retrieve throws, ret has already been constructed but is not returned. Nothing in this
  /// method disposes it, so its native object is left to the Response type's own cleanup.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_4_RetainPlate(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_RetainPlate__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_4_RetainPlate() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_4_RetainPlate__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The X setter for hotel 5 takes an int with no range check in managed code. Any int, including
  /// negative values and int.MinValue, is passed unchanged to SWIG_0 together with asyncId.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_X(int location_exit_hotel_5_x, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_X__SWIG_0(swigCPtr, location_exit_hotel_5_x, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_X(int location_exit_hotel_5_x) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_X__SWIG_1(swigCPtr, location_exit_hotel_5_x), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// An unsuffixed literal such as 3000000000 is typed as uint because it exceeds int.MaxValue. It
  /// converts implicitly to ulong but not to int, so LOCATION_EXIT_HOTEL_5_X(3000000000) binds here
  /// and sends that number as asyncId rather than as an X value.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_X(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_X__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_X() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_X__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The Y setters mirror X exactly, apart from the entry-point names. Adding a new axis therefore
  /// means adding four methods that point at four matching Dna2PINVOKE functions.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_Y(int location_exit_hotel_5_y, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Y__SWIG_0(swigCPtr, location_exit_hotel_5_y, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_Y(int location_exit_hotel_5_y) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Y__SWIG_1(swigCPtr, location_exit_hotel_5_y), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_Y(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Y__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_Y() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Y__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The Z setter with asyncId uses SWIG_0, the same shape as the other int settings. Swapping the
  /// arguments, with the ulong first, matches no overload and does not compile.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_Z(int location_exit_hotel_5_z, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Z__SWIG_0(swigCPtr, location_exit_hotel_5_z, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_Z(int location_exit_hotel_5_z) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Z__SWIG_1(swigCPtr, location_exit_hotel_5_z), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_Z(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Z__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_Z() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Z__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// ZOffset for hotel 5 accepts any int, including negatives. An offset of -10 reaches native code
  /// as -10, because nothing here clamps or validates it.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_ZOffset(int location_exit_hotel_5_zoffset, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_ZOffset__SWIG_0(swigCPtr, location_exit_hotel_5_zoffset, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_ZOffset(int location_exit_hotel_5_zoffset) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_ZOffset__SWIG_1(swigCPtr, location_exit_hotel_5_zoffset), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_ZOffset(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_ZOffset__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_ZOffset() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_ZOffset__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// As with hotel 4, UseExtend for hotel 5 takes a byte. UseExtend(1, 5) binds here with 1 as the
  /// byte and 5 converted to ulong for asyncId.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_UseExtend(byte location_exit_hotel_5_useextend, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_UseExtend__SWIG_0(swigCPtr, location_exit_hotel_5_useextend, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_UseExtend(byte location_exit_hotel_5_useextend) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_UseExtend__SWIG_1(swigCPtr, location_exit_hotel_5_useextend), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Beware the constant-conversion trap shown earlier: a call such as
  /// LOCATION_EXIT_HOTEL_5_UseExtend(256) compiles and lands in this asyncId overload, not in the
  /// byte setter.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_UseExtend(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_UseExtend__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_UseExtend() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_UseExtend__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// UseEjector for hotel 5 routes its two arguments to SWIG_0. The Response is built first, and
  /// the pending-exception check runs only after that.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_UseEjector(byte location_exit_hotel_5_useejector, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_UseEjector__SWIG_0(swigCPtr, location_exit_hotel_5_useejector, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_UseEjector(byte location_exit_hotel_5_useejector) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_UseEjector__SWIG_1(swigCPtr, location_exit_hotel_5_useejector), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_UseEjector(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_UseEjector__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_UseEjector() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_UseEjector__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Valid for hotel 5 uses the same byte-plus-asyncId pattern. Values above 255 cannot be
  /// expressed here at all, because the byte parameter rejects such constants at compile time.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_Valid(byte location_exit_hotel_5_valid, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Valid__SWIG_0(swigCPtr, location_exit_hotel_5_valid, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_Valid(byte location_exit_hotel_5_valid) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Valid__SWIG_1(swigCPtr, location_exit_hotel_5_valid), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_Valid(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Valid__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_Valid() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_Valid__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// RetainPlate takes a byte as well. A caller passing a byte variable binds to this overload or
  /// the next one, depending only on whether a second ulong argument is supplied.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_RetainPlate(byte location_exit_hotel_5_retainplate, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_RetainPlate__SWIG_0(swigCPtr, location_exit_hotel_5_retainplate, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_RetainPlate(byte location_exit_hotel_5_retainplate) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_RetainPlate__SWIG_1(swigCPtr, location_exit_hotel_5_retainplate), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_5_RetainPlate(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_RetainPlate__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The no-argument form calls SWIG_3 with just the handle, the same as every parameterless
  /// overload in this class.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_5_RetainPlate() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_5_RetainPlate__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The hotel 6 settings follow the X, Y, Z and ZOffset layout used for hotel 5. X(value, asyncId)
  /// goes to SWIG_0, and the int travels first.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_X(int location_exit_hotel_6_x, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_X__SWIG_0(swigCPtr, location_exit_hotel_6_x, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_X(int location_exit_hotel_6_x) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_X__SWIG_1(swigCPtr, location_exit_hotel_6_x), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// A ulong asyncId of 0 is passed through as 0. This wrapper gives no special meaning to any
  /// asyncId value.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_X(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_X__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_X() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_X__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Y for hotel 6 goes through SWIG_0 when asyncId is supplied and through SWIG_1 when it is not.
  /// The value argument reaches native code unchanged in both cases.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_Y(int location_exit_hotel_6_y, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Y__SWIG_0(swigCPtr, location_exit_hotel_6_y, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_Y(int location_exit_hotel_6_y) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Y__SWIG_1(swigCPtr, location_exit_hotel_6_y), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_Y(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Y__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_Y() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Y__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The Z setter for hotel 6, like every setter here, returns the Response produced by the native
  /// call. It reports failure only by rethrowing a pending exception, never by returning null from
  /// this code.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_Z(int location_exit_hotel_6_z, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Z__SWIG_0(swigCPtr, location_exit_hotel_6_z, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_Z(int location_exit_hotel_6_z) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Z__SWIG_1(swigCPtr, location_exit_hotel_6_z), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_Z(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Z__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_Z() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_Z__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// ZOffset for hotel 6 completes the set. Its four overloads call SWIG_0 through SWIG_3 in the
  /// same order as every other setting in this class.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_ZOffset(int location_exit_hotel_6_zoffset, ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_ZOffset__SWIG_0(swigCPtr, location_exit_hotel_6_zoffset, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_ZOffset(int location_exit_hotel_6_zoffset) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_ZOffset__SWIG_1(swigCPtr, location_exit_hotel_6_zoffset), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public Response LOCATION_EXIT_HOTEL_6_ZOffset(ulong asyncId) { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_ZOffset__SWIG_2(swigCPtr, asyncId), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The parameterless ZOffset for hotel 6 uses SWIG_3 with only swigCPtr, then applies the same
  /// construct-then-check sequence as the rest of the class.
  /// </summary>
  public Response LOCATION_EXIT_HOTEL_6_ZOffset() { Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_EXIT_HOTEL_6_ZOffset__SWIG_3(swigCPtr), true); if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve(); return ret; }
}
