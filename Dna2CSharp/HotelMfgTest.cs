/// <summary>
/// Wraps a native HotelMfgTest object so managed code can query firmware and API versions, light
/// red, blue or green LEDs, and get, set and save configuration values. The public constructor
/// creates the native object from a DeviceInfo and a service id. The base IService receives an
/// upcast pointer, while this class keeps the raw pointer and its own ownership flag. Each command
/// forwards swigCPtr to a Dna2PINVOKE entry point, wraps the result in a Response and rethrows any
/// exception left pending natively. Dispose deletes an owned native object at most once and zeroes
/// the handle.
/// </summary>
public class HotelMfgTest : IService {
  /// <summary>
  /// This is the raw native pointer, held as a HandleRef so the wrapper stays reachable during a
  /// native call that uses it. Dispose replaces it with a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// This is true only while this wrapper must call delete_HotelMfgTest. It is kept apart from the
  /// ownership the base class tracks for the upcast pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives the upcast pointer with true, whatever cMemoryOwn is. cMemoryOwn
  /// governs only the delete_HotelMfgTest call in Dispose.
  /// </summary>
  internal HotelMfgTest(global::System.IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.HotelMfgTest_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a HandleRef with IntPtr.Zero instead of throwing.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(HotelMfgTest obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on this serializes concurrent Dispose calls, so the same pointer is not deleted
    // twice.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete, so any later pass through this block skips the
          // delete.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_HotelMfgTest(swigCPtr);
        }
        // Zeroing the handle makes repeated Dispose calls skip this block, and getCPtr then
        // returns the zero handle too.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base is disposed on every call, including repeated ones after the handle is already
      // zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// new_HotelMfgTest creates the native object, which the this(...) constructor wraps as owned.
  /// The pending-exception check can only run afterward, because the error is recorded during that
  /// native call.
  /// </summary>
  public HotelMfgTest(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_HotelMfgTest(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool VerifyApiVersion() {
    // Unlike the other calls, this one returns a plain bool from native code rather than a
    // Response.
    bool ret = Dna2PINVOKE.HotelMfgTest_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FwVersion and ApiVersion each have an asyncId form, mapped to __SWIG_0, and a plain form,
  /// mapped to __SWIG_1.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each LED colour has three overloads: index with asyncId, index only, and neither. The
  /// parameterless form calls __SWIG_2 and sends no index.
  /// </summary>
  public Response DisplayLedRed(byte ledindex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_DisplayLedRed__SWIG_0(swigCPtr, ledindex, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There is no ulong-only overload, so a constant such as DisplayLedRed(3) binds here. An int
  /// variable needs an explicit cast to byte.
  /// </summary>
  public Response DisplayLedRed(byte ledindex) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_DisplayLedRed__SWIG_1(swigCPtr, ledindex), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedRed() {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_DisplayLedRed__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedBlue(byte ledindex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_DisplayLedBlue__SWIG_0(swigCPtr, ledindex, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedBlue(byte ledindex) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_DisplayLedBlue__SWIG_1(swigCPtr, ledindex), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedBlue() {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_DisplayLedBlue__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedGreen(byte ledindex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_DisplayLedGreen__SWIG_0(swigCPtr, ledindex, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedGreen(byte ledindex) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_DisplayLedGreen__SWIG_1(swigCPtr, ledindex), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedGreen() {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_DisplayLedGreen__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SaveConfig passes nothing but the handle and, in this form, the asyncId.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(HotelMfgTestConfigurationIds property, double value, ulong asyncId) {
    // As in HandlerMasterService, the HotelMfgTestConfigurationIds value is cast to int for the
    // native call.
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(HotelMfgTestConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(HotelMfgTestConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(HotelMfgTestConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These byte-keyed overloads send the property number unchanged through __SWIG_2 and __SWIG_3. A
  /// byte variable selects them, and an enum argument selects the overloads above.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A read's result arrives only inside the returned Response, which this wrapper does not
  /// inspect.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.HotelMfgTest_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
