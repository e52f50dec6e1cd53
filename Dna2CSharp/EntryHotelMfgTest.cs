/// <summary>
/// Wraps a native service object and exposes its commands as managed methods. Each method forwards
/// the stored handle and its arguments to a matching Dna2PINVOKE entry point. The public
/// constructor builds the native object from a DeviceInfo handle and a service id, then passes the
/// pointer to the internal constructor. That constructor gives the IService base a converted
/// pointer and keeps its own ownership flag. Every command checks for an exception recorded during
/// the native call and rethrows it before returning, and Dispose releases this class's native side
/// before calling the base's.
/// </summary>
public class EntryHotelMfgTest : IService {
  /// <summary>
  /// Handle to the native object; it is reset to a zero handle once disposed, which is how later
  /// Dispose calls see there is nothing left to release.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper must delete the native object itself, tracked apart from the ownership
  /// the IService base is given for its converted pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the pointer as returned by EntryHotelMfgTest_SWIGSmartPtrUpcast and is
  /// always told it owns it, while cMemoryOwn governs only this class's delete in Dispose. The
  /// HandleRef ties the pointer to this instance so the wrapper stays reachable during native calls
  /// that use it.
  /// </summary>
  internal EntryHotelMfgTest(nint cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.EntryHotelMfgTest_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers the raw handle for native calls; a null wrapper maps to a zero handle
  /// instead of throwing, so the native side receives a null pointer.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(EntryHotelMfgTest obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops two threads disposing at once from both reaching the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // The flag is cleared before the delete, so the native object is deleted at most once even
        // if Dispose runs again.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_EntryHotelMfgTest(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip straight to the base call.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      // Runs inside the same lock after this class's cleanup, whether or not this wrapper owned
      // anything, so the base's cleanup always comes last.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null info becomes a zero handle through DeviceInfo.getCPtr. serviceId is a byte, so only 0
  /// to 255 can be passed, and the new native object is always owned by the wrapper.
  /// </summary>
  public EntryHotelMfgTest(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_EntryHotelMfgTest(DeviceInfo.getCPtr(info), serviceId), true) {
    // Checked right after the native constructor returns; if it recorded an exception, the
    // constructor throws instead of completing normally.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A native failure recorded during the call is thrown here instead of the bool being returned.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.EntryHotelMfgTest_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each command has an overload with asyncId and one without, mapped to different native entry
  /// points (__SWIG_0 and __SWIG_1). The form without asyncId is therefore not supplied with a
  /// default on this side.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // The Response is built before the exception check, so when a pending exception is thrown this
    // wrapper is left undisposed instead of being returned.
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ledindex is passed through unchecked as a byte. The three overloads reach three separate
  /// native entry points, so leaving out ledindex or asyncId is handled natively rather than by a
  /// default here.
  /// </summary>
  public Response DisplayLedRed(byte ledindex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_DisplayLedRed__SWIG_0(swigCPtr, ledindex, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedRed(byte ledindex) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_DisplayLedRed__SWIG_1(swigCPtr, ledindex), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedRed() {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_DisplayLedRed__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same three-overload pattern as DisplayLedRed, with its own native entry points for this
  /// colour.
  /// </summary>
  public Response DisplayLedBlue(byte ledindex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_DisplayLedBlue__SWIG_0(swigCPtr, ledindex, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedBlue(byte ledindex) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_DisplayLedBlue__SWIG_1(swigCPtr, ledindex), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedBlue() {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_DisplayLedBlue__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedGreen(byte ledindex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_DisplayLedGreen__SWIG_0(swigCPtr, ledindex, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedGreen(byte ledindex) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_DisplayLedGreen__SWIG_1(swigCPtr, ledindex), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedGreen() {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_DisplayLedGreen__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the reply inside a Response, whereas VerifyApiVersion returns only a bool.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int, so any int held by an EntryHotelMfgTestConfigurationIds value,
  /// declared or not, reaches the native call; value is a double whatever the property.
  /// </summary>
  public Response ConfigSet(EntryHotelMfgTestConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(EntryHotelMfgTestConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value read back arrives inside a Response rather than as a double.
  /// </summary>
  public Response ConfigGet(EntryHotelMfgTestConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(EntryHotelMfgTestConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte overloads pass a raw property id with no enum conversion, through entry points
  /// __SWIG_2 and __SWIG_3. For example, ConfigSet(5, 1.0) goes through __SWIG_3, while an enum
  /// member with no asyncId goes through __SWIG_1.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw byte counterpart of the enum ConfigGet overloads, again with separate native entry points.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.EntryHotelMfgTest_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
