/*
 * Wraps a second native service object, ExitHotelMfgTest, with the same handle, ownership and
 * disposal scheme as ExitHotel. The public constructor builds the native object from a DeviceInfo
 * and a service id, and each operation forwards the handle and its arguments to its own
 * Dna2PINVOKE function. After each call the pending native exception is rethrown. Its operations
 * drive red, blue and green indicators by index, and it also carries version, save and
 * configuration calls, each returning an owning Response.
 */
#pragma warning disable 1591

/// <summary>
/// IService is again a base class here, and base.Dispose runs at the end of this class's Dispose.
/// </summary>
public class ExitHotelMfgTest : IService {
  /// <summary>
  /// Zero after Dispose. The HandleRef keeps this wrapper alive for the length of each native call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether delete_ExitHotelMfgTest runs. It is set only from the cMemoryOwn argument.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the pointer from ExitHotelMfgTest_SWIGSmartPtrUpcast with true, while this
  /// type's own deletion follows cMemoryOwn.
  /// </summary>
  internal ExitHotelMfgTest(global::System.IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.ExitHotelMfgTest_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a null wrapper into a zero handle for native calls.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ExitHotelMfgTest obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The derived deletion runs once under the lock, and the base cleanup runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          // Clearing first means a repeated Dispose finds no ownership and skips the delete.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_ExitHotelMfgTest(swigCPtr);
        }
        // Methods called after disposal send a zero pointer.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native object is created before the pending check, and the wrapper owns it because true is
  /// passed.
  /// </summary>
  public
 ExitHotelMfgTest(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_ExitHotelMfgTest(DeviceInfo.getCPtr(info), serviceId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a bool directly. A pending native exception replaces the value.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.ExitHotelMfgTest_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With an asyncId this calls _SWIG_0, and without one it calls _SWIG_1.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three overloads take (ledindex, asyncId), (ledindex) or nothing. ledindex is limited to 0
  /// to 255 by its byte type, with no further check here.
  /// </summary>
  public Response DisplayLedRed(byte ledindex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_DisplayLedRed__SWIG_0(swigCPtr, ledindex, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedRed(byte ledindex) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_DisplayLedRed__SWIG_1(swigCPtr, ledindex), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No index is sent, so which indicator is lit is decided natively.
  /// </summary>
  public Response DisplayLedRed() {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_DisplayLedRed__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has the same overload set as DisplayLedRed, with separate native functions for the blue
  /// channel.
  /// </summary>
  public Response DisplayLedBlue(byte ledindex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_DisplayLedBlue__SWIG_0(swigCPtr, ledindex, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedBlue(byte ledindex) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_DisplayLedBlue__SWIG_1(swigCPtr, ledindex), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedBlue() {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_DisplayLedBlue__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has the same overload set as DisplayLedRed, with separate native functions for the green
  /// channel.
  /// </summary>
  public Response DisplayLedGreen(byte ledindex, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_DisplayLedGreen__SWIG_0(swigCPtr, ledindex, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedGreen(byte ledindex) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_DisplayLedGreen__SWIG_1(swigCPtr, ledindex), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisplayLedGreen() {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_DisplayLedGreen__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gives the version as a Response, separate from the bool from VerifyApiVersion.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only an optional asyncId is sent. What gets persisted is decided natively.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes ExitHotelMfgTestConfigurationIds and not the ExitHotel enum. The id is cast to int and
  /// the double value crosses unchanged.
  /// </summary>
  public Response ConfigSet(ExitHotelMfgTestConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(ExitHotelMfgTestConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value read comes back wrapped in the Response.
  /// </summary>
  public Response ConfigGet(ExitHotelMfgTestConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(ExitHotelMfgTestConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw byte id goes to _SWIG_2 and _SWIG_3. A literal such as 7 binds here, because only the
  /// literal 0 converts implicitly to the enum.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the last overload. It reads by raw byte id without an asyncId.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.ExitHotelMfgTest_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
