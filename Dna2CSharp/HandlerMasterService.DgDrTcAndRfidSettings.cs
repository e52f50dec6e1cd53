public partial class HandlerMasterService : IService {
  /// <summary>
  /// Sends the byte to its native entry point together with swigCPtr, the handle this object holds.
  /// The C# side does no range check beyond the byte type itself, so any value from 0 to 255
  /// reaches native code unchanged.
  /// </summary>
  public Response LOCATION_DG_UseExtend(byte location_dg_useextend) {
    // Under the SWIG proxy convention, the true flag marks the new Response as owning the native
    // object it wraps. Every wrapper in this class part passes true, so every returned Response
    // owns what its native call produced.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_UseExtend__SWIG_1(swigCPtr, location_dg_useextend), true);
    // An error on the native side is recorded in SWIGPendingException rather than thrown across
    // the boundary. Checking Pending right after the call is what turns it into a managed
    // exception from this method, and the Response built on the line above is then dropped
    // unreturned.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Binds by argument type, not position. LOCATION_DG_UseExtend(5) binds to the byte overload,
  /// because byte converts implicitly to ulong and is the better match. LOCATION_DG_UseExtend(300)
  /// cannot fit a byte, so it binds here and 300 is sent as an asyncId.
  /// </summary>
  public Response LOCATION_DG_UseExtend(ulong asyncId) {
    // asyncId is forwarded unchanged; nothing in this wrapper checks it, generates it or ties it
    // to any earlier call.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the handle to its own native entry point, so what this form does is decided
  /// entirely on the native side. Its result still goes through the same pending-exception check.
  /// </summary>
  public Response LOCATION_DG_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte first, asyncId second, in the same order the native entry point takes them. This is the
  /// only UseEjector form that sends both.
  /// </summary>
  public Response LOCATION_DG_UseEjector(byte location_dg_useejector, ulong asyncId) {
    // The setting and the asyncId go out in one native call, so there is no point where one has
    // been sent without the other.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_UseEjector__SWIG_0(swigCPtr, location_dg_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A non-constant int variable converts implicitly to neither byte nor ulong, so the call does
  /// not compile until it is cast. In an unchecked context, (byte)300 wraps to 44 before reaching
  /// native code.
  /// </summary>
  public Response LOCATION_DG_UseEjector(byte location_dg_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_UseEjector__SWIG_1(swigCPtr, location_dg_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint variable converts implicitly to ulong but not to byte, so passing one binds here as an
  /// asyncId, not as the ejector setting.
  /// </summary>
  public Response LOCATION_DG_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless form with its own native entry point; it shares no state with the other three
  /// overloads on the C# side.
  /// </summary>
  public Response LOCATION_DG_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same four-overload pattern for the Valid flag. Each overload reaches a distinct native
  /// function suffixed 0 to 3, so changing one wrapper leaves the others untouched.
  /// </summary>
  public Response LOCATION_DG_Valid(byte location_dg_valid, ulong asyncId) {
    // If the native call fails, the exception check on the next line throws and the caller never
    // receives this Response.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Valid__SWIG_0(swigCPtr, location_dg_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant such as 1 binds to this byte overload; a constant above 255 falls through to the
  /// ulong asyncId overload instead.
  /// </summary>
  public Response LOCATION_DG_Valid(byte location_dg_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Valid__SWIG_1(swigCPtr, location_dg_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the asyncId reaches native code here; no setting value is sent.
  /// </summary>
  public Response LOCATION_DG_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native entry point with the handle alone.
  /// </summary>
  public Response LOCATION_DG_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four-overload group for RetainPlate, built the same way as the Valid and UseEjector groups
  /// above.
  /// </summary>
  public Response LOCATION_DG_RetainPlate(byte location_dg_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_RetainPlate__SWIG_0(swigCPtr, location_dg_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte values 0 to 255 are passed unchanged; any meaning given to them is decided on the native
  /// side.
  /// </summary>
  public Response LOCATION_DG_RetainPlate(byte location_dg_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_RetainPlate__SWIG_1(swigCPtr, location_dg_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Binds for any ulong or uint argument, and for a constant that does not fit a byte.
  /// </summary>
  public Response LOCATION_DG_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only call with its own pending-exception check.
  /// </summary>
  public Response LOCATION_DG_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DG_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The X, Y, Z and ZOffset settings take int rather than byte. Negative values and values above
  /// 255 pass through unchanged, and any range rule is applied on the native side.
  /// </summary>
  public Response LOCATION_DR_X(int location_dr_x, ulong asyncId) {
    // The int and the asyncId are passed in one call, with the int first.
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_X__SWIG_0(swigCPtr, location_dr_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An int literal matches int exactly, so LOCATION_DR_X(5) binds here. LOCATION_DR_X(5UL) binds
  /// to the asyncId overload instead.
  /// </summary>
  public Response LOCATION_DR_X(int location_dr_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_X__SWIG_1(swigCPtr, location_dr_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint or ulong variable binds here, since uint converts implicitly to ulong but not to int. A
  /// long variable matches no overload and must be cast to pick one.
  /// </summary>
  public Response LOCATION_DR_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form; the native side alone decides what it does.
  /// </summary>
  public Response LOCATION_DR_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same int-plus-asyncId shape as LOCATION_DR_X, on a separate native entry point for Y.
  /// </summary>
  public Response LOCATION_DR_Y(int location_dr_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Y__SWIG_0(swigCPtr, location_dr_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A negative value such as -10 binds here, because -10 has no implicit conversion to ulong.
  /// </summary>
  public Response LOCATION_DR_Y(int location_dr_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Y__SWIG_1(swigCPtr, location_dr_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant such as 5 binds to the int overload, not here; pass a ulong, for example 5UL, to
  /// reach this asyncId form.
  /// </summary>
  public Response LOCATION_DR_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the Y entry point with only the handle.
  /// </summary>
  public Response LOCATION_DR_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Z group, built the same way as X and Y; each overload maps to its own suffixed native
  /// function.
  /// </summary>
  public Response LOCATION_DR_Z(int location_dr_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Z__SWIG_0(swigCPtr, location_dr_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The full int range, from -2147483648 to 2147483647, is forwarded without clamping.
  /// </summary>
  public Response LOCATION_DR_Z(int location_dr_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Z__SWIG_1(swigCPtr, location_dr_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only asyncId is forwarded; the Z value is not sent.
  /// </summary>
  public Response LOCATION_DR_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form for Z.
  /// </summary>
  public Response LOCATION_DR_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset is sent as its own setting, separate from Z. Nothing on the C# side combines or checks
  /// the two against each other.
  /// </summary>
  public Response LOCATION_DR_ZOffset(int location_dr_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_ZOffset__SWIG_0(swigCPtr, location_dr_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A negative offset passes through as is; for example -50 reaches native code as -50.
  /// </summary>
  public Response LOCATION_DR_ZOffset(int location_dr_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_ZOffset__SWIG_1(swigCPtr, location_dr_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Binds for ulong and uint arguments, as with the other asyncId overloads.
  /// </summary>
  public Response LOCATION_DR_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form for ZOffset.
  /// </summary>
  public Response LOCATION_DR_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// UseExtend for the DR group, taking a byte like its DG counterpart.
  /// </summary>
  public Response LOCATION_DR_UseExtend(byte location_dr_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_UseExtend__SWIG_0(swigCPtr, location_dr_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Constants from 0 to 255 bind here; larger constants bind to the asyncId overload below.
  /// </summary>
  public Response LOCATION_DR_UseExtend(byte location_dr_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_UseExtend__SWIG_1(swigCPtr, location_dr_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId form for DR UseExtend, which sends no setting value.
  /// </summary>
  public Response LOCATION_DR_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form.
  /// </summary>
  public Response LOCATION_DR_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DR ejector setting; the byte and asyncId overloads follow the same binding rules as the DG
  /// group.
  /// </summary>
  public Response LOCATION_DR_UseEjector(byte location_dr_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_UseEjector__SWIG_0(swigCPtr, location_dr_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A bool does not convert to byte, so a flag held as bool must be turned into 0 or 1 before
  /// calling.
  /// </summary>
  public Response LOCATION_DR_UseEjector(byte location_dr_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_UseEjector__SWIG_1(swigCPtr, location_dr_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the asyncId.
  /// </summary>
  public Response LOCATION_DR_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only call.
  /// </summary>
  public Response LOCATION_DR_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Valid flag for the DR group, with the same layout as LOCATION_DG_Valid.
  /// </summary>
  public Response LOCATION_DR_Valid(byte location_dr_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Valid__SWIG_0(swigCPtr, location_dr_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte goes to native code unchanged; this wrapper does not validate it.
  /// </summary>
  public Response LOCATION_DR_Valid(byte location_dr_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Valid__SWIG_1(swigCPtr, location_dr_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Binds for a ulong or uint argument.
  /// </summary>
  public Response LOCATION_DR_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form.
  /// </summary>
  public Response LOCATION_DR_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RetainPlate for the DR group, a byte setting plus an asyncId.
  /// </summary>
  public Response LOCATION_DR_RetainPlate(byte location_dr_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_RetainPlate__SWIG_0(swigCPtr, location_dr_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single byte form for RetainPlate.
  /// </summary>
  public Response LOCATION_DR_RetainPlate(byte location_dr_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_RetainPlate__SWIG_1(swigCPtr, location_dr_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form.
  /// </summary>
  public Response LOCATION_DR_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form, with the usual pending-exception check before returning.
  /// </summary>
  public Response LOCATION_DR_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_DR_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The TC group repeats the DR layout (X, Y, Z, ZOffset as int; UseExtend, UseEjector, Valid,
  /// RetainPlate as byte), each on its own native entry points.
  /// </summary>
  public Response LOCATION_TC_X(int location_tc_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_X__SWIG_0(swigCPtr, location_tc_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// LOCATION_TC_X(0) binds here and sends 0; LOCATION_TC_X(0UL) binds to the asyncId overload.
  /// </summary>
  public Response LOCATION_TC_X(int location_tc_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_X__SWIG_1(swigCPtr, location_tc_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A uint variable binds here as an asyncId rather than as a coordinate.
  /// </summary>
  public Response LOCATION_TC_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form for TC X.
  /// </summary>
  public Response LOCATION_TC_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TC Y with an asyncId; the int comes first.
  /// </summary>
  public Response LOCATION_TC_Y(int location_tc_y, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Y__SWIG_0(swigCPtr, location_tc_y, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int is forwarded unchanged, including negative values.
  /// </summary>
  public Response LOCATION_TC_Y(int location_tc_y) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Y__SWIG_1(swigCPtr, location_tc_y), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form for TC Y.
  /// </summary>
  public Response LOCATION_TC_Y(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Y__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form.
  /// </summary>
  public Response LOCATION_TC_Y() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Y__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TC Z with an asyncId.
  /// </summary>
  public Response LOCATION_TC_Z(int location_tc_z, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Z__SWIG_0(swigCPtr, location_tc_z, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An int value of any sign is passed through as is.
  /// </summary>
  public Response LOCATION_TC_Z(int location_tc_z) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Z__SWIG_1(swigCPtr, location_tc_z), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form.
  /// </summary>
  public Response LOCATION_TC_Z(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Z__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form.
  /// </summary>
  public Response LOCATION_TC_Z() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Z__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ZOffset for TC, sent as its own setting with no link to TC Z on the C# side.
  /// </summary>
  public Response LOCATION_TC_ZOffset(int location_tc_zoffset, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_ZOffset__SWIG_0(swigCPtr, location_tc_zoffset, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A negative offset such as -50 binds here, because it has no implicit conversion to ulong.
  /// </summary>
  public Response LOCATION_TC_ZOffset(int location_tc_zoffset) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_ZOffset__SWIG_1(swigCPtr, location_tc_zoffset), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form.
  /// </summary>
  public Response LOCATION_TC_ZOffset(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_ZOffset__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form.
  /// </summary>
  public Response LOCATION_TC_ZOffset() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_ZOffset__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TC UseExtend takes a byte plus an asyncId, like the DG and DR versions.
  /// </summary>
  public Response LOCATION_TC_UseExtend(byte location_tc_useextend, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_UseExtend__SWIG_0(swigCPtr, location_tc_useextend, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A constant above 255, such as 256, skips this overload and binds to the asyncId form.
  /// </summary>
  public Response LOCATION_TC_UseExtend(byte location_tc_useextend) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_UseExtend__SWIG_1(swigCPtr, location_tc_useextend), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form.
  /// </summary>
  public Response LOCATION_TC_UseExtend(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_UseExtend__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form.
  /// </summary>
  public Response LOCATION_TC_UseExtend() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_UseExtend__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TC UseEjector with an asyncId.
  /// </summary>
  public Response LOCATION_TC_UseEjector(byte location_tc_useejector, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_UseEjector__SWIG_0(swigCPtr, location_tc_useejector, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte goes to native code unchanged.
  /// </summary>
  public Response LOCATION_TC_UseEjector(byte location_tc_useejector) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_UseEjector__SWIG_1(swigCPtr, location_tc_useejector), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Binds for a ulong or uint argument.
  /// </summary>
  public Response LOCATION_TC_UseEjector(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_UseEjector__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form.
  /// </summary>
  public Response LOCATION_TC_UseEjector() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_UseEjector__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TC Valid with an asyncId.
  /// </summary>
  public Response LOCATION_TC_Valid(byte location_tc_valid, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Valid__SWIG_0(swigCPtr, location_tc_valid, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single byte form; constants from 0 to 255 bind here.
  /// </summary>
  public Response LOCATION_TC_Valid(byte location_tc_valid) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Valid__SWIG_1(swigCPtr, location_tc_valid), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form.
  /// </summary>
  public Response LOCATION_TC_Valid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Valid__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form.
  /// </summary>
  public Response LOCATION_TC_Valid() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_Valid__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TC RetainPlate with an asyncId.
  /// </summary>
  public Response LOCATION_TC_RetainPlate(byte location_tc_retainplate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_RetainPlate__SWIG_0(swigCPtr, location_tc_retainplate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single byte form.
  /// </summary>
  public Response LOCATION_TC_RetainPlate(byte location_tc_retainplate) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_RetainPlate__SWIG_1(swigCPtr, location_tc_retainplate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form.
  /// </summary>
  public Response LOCATION_TC_RetainPlate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_RetainPlate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form.
  /// </summary>
  public Response LOCATION_TC_RetainPlate() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_TC_RetainPlate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RFID X takes an int, like the other coordinate settings, and follows the same four-overload
  /// layout.
  /// </summary>
  public Response LOCATION_RFID_X(int location_rfid_x, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_X__SWIG_0(swigCPtr, location_rfid_x, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// LOCATION_RFID_X(5) binds here because int is an exact match; a uint variable binds to the
  /// asyncId overload instead.
  /// </summary>
  public Response LOCATION_RFID_X(int location_rfid_x) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_X__SWIG_1(swigCPtr, location_rfid_x), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the asyncId reaches native code; no X value is sent.
  /// </summary>
  public Response LOCATION_RFID_X(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_X__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only form. Like every wrapper in this class part, it throws if the native side left an
  /// exception pending and otherwise returns the Response.
  /// </summary>
  public Response LOCATION_RFID_X() {
    Response ret = new Response(Dna2PINVOKE.HandlerMasterService_LOCATION_RFID_X__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
