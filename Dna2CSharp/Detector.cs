/*
 * Wraps a native detector object so that managed code can drive it through the Dna2PINVOKE interop
 * class. Each public method forwards this object's native handle and its arguments to a matching
 * native entry point. It then checks Dna2PINVOKE.SWIGPendingException, so an exception recorded
 * during the native call is rethrown in managed code. Results other than the bool from
 * VerifyApiVersion come back wrapped in a new Response that owns its native object. The native
 * memory is released in Dispose, which first frees this class's own pointer and then lets the
 * IService base release the upcast pointer it holds.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Detector and its IService base each hold a separate handle: the base keeps the upcast pointer,
/// and this class keeps the original pointer in swigCPtr.
/// </summary>
public class Detector : IService {
  /// <summary>
  /// Native pointer passed to every Dna2PINVOKE call below. A HandleRef keeps this wrapper from
  /// being collected while a native call that uses it is still running. After Dispose it holds
  /// IntPtr.Zero, and later calls pass that zero pointer on.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native Detector itself. It is cleared before the delete
  /// so that a second Dispose cannot free the same pointer twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base is always given ownership (true) of the upcast pointer, whatever cMemoryOwn says.
  /// Only this class's own delete depends on cMemoryOwn.
  /// </summary>
  internal Detector(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.Detector_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    // The HandleRef is tied to this wrapper, so a native call made through swigCPtr keeps the
    // wrapper alive until the call returns.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives callers the raw handle that a native call should take for this object.
  /// </summary>
  internal static HandleRef getCPtr(Detector obj) {
    // A null Detector maps to a zero handle instead of throwing, so native code receives a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lock, then free the derived native pointer only if it is non-zero and owned, then zero the
  /// handle, and finally dispose the base. Running Dispose again finds a zero handle and skips
  /// straight to the base call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking on this object keeps concurrent Dispose calls, including one from a finalizer, from
    // deleting the same pointer twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before delete_Detector runs, so even if that call throws, a later
          // Dispose will not try to delete again.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_Detector(swigCPtr);
        }
        // The handle is zeroed even when the memory was not owned, so this wrapper stops referring
        // to native memory it does not own.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base releases its own upcast pointer. It runs after the derived handle has been
      // cleared and inside the same lock.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates the native detector from the DeviceInfo handle and the serviceId byte, and takes
  /// ownership of it (true). A null info reaches native code as a zero handle through
  /// DeviceInfo.getCPtr.
  /// </summary>
  public Detector(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_Detector(DeviceInfo.getCPtr(info), serviceId), true) {
    // The pending-exception check runs only after both constructors have stored the handles, so a
    // failure in new_Detector still surfaces as a managed exception here.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool directly, with no Response object involved. Any exception recorded
  /// during the call takes precedence over the returned value.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.Detector_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every operation comes as two overloads. The one with asyncId passes it through to a _0 native
  /// entry point. The one without it calls a separate _1 entry point and never sends an asyncId
  /// value.
  /// </summary>
  public Response GetFPGAVersion(ulong asyncId) {
    // Wrapping with true makes the new Response own the returned native object, so disposing that
    // Response frees it.
    Response ret = new Response(Dna2PINVOKE.Detector_GetFPGAVersion__SWIG_0(swigCPtr, asyncId), true);
    // This is the same check that follows every native call in this class: if the native side
    // recorded an exception, it is retrieved and thrown, and the Response is not returned.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without asyncId. It calls Detector_GetFPGAVersion__SWIG_1, not _0 with a default
  /// value.
  /// </summary>
  public Response GetFPGAVersion() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetFPGAVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetFirmwareVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_GetFirmwareVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetFirmwareVersion() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetFirmwareVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The five channel source bytes are passed through in the order ch0 to ch4, without any check in
  /// managed code. For example, SetDataSource(1, 0, 0, 0, 2) sends 1 for ch0source and 2 for
  /// ch4source.
  /// </summary>
  public Response SetDataSource(byte ch0source, byte ch1source, byte ch2source, byte ch3source, byte ch4source, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetDataSource__SWIG_0(swigCPtr, ch0source, ch1source, ch2source, ch3source, ch4source, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDataSource(byte ch0source, byte ch1source, byte ch2source, byte ch3source, byte ch4source) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetDataSource__SWIG_1(swigCPtr, ch0source, ch1source, ch2source, ch3source, ch4source), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The start, stop, abort and status methods that follow all use the same pattern. Each sends
  /// only the handle, plus asyncId in the first overload of each pair.
  /// </summary>
  public Response StartAquisition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_StartAquisition__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartAquisition() {
    Response ret = new Response(Dna2PINVOKE.Detector_StartAquisition__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopAquisition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_StopAquisition__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopAquisition() {
    Response ret = new Response(Dna2PINVOKE.Detector_StopAquisition__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAquisitionStatus(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_GetAquisitionStatus__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAquisitionStatus() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetAquisitionStatus__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The mode byte reaches native code unchanged. Any byte value from 0 to 255 is accepted here.
  /// </summary>
  public Response SetTriggerMode(byte mode, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetTriggerMode__SWIG_0(swigCPtr, mode, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetTriggerMode(byte mode) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetTriggerMode__SWIG_1(swigCPtr, mode), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetErrorCount(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_GetErrorCount__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetErrorCount() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetErrorCount__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAdcSampleCount(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_GetAdcSampleCount__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAdcSampleCount() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetAdcSampleCount__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDataProcessingMode(byte mode, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetDataProcessingMode__SWIG_0(swigCPtr, mode, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDataProcessingMode(byte mode) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetDataProcessingMode__SWIG_1(swigCPtr, mode), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetBuildVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_GetBuildVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetBuildVersion() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetBuildVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAxiStreamTxnCounter(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_GetAxiStreamTxnCounter__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAxiStreamTxnCounter() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetAxiStreamTxnCounter__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetDmaTxnCounter(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_GetDmaTxnCounter__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetDmaTxnCounter() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetDmaTxnCounter__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCommunicationStatus(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_GetCommunicationStatus__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCommunicationStatus() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetCommunicationStatus__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The uint tag is forwarded as-is; this class performs no range check.
  /// </summary>
  public Response SetTagValue(uint tag, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetTagValue__SWIG_0(swigCPtr, tag, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetTagValue(uint tag) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetTagValue__SWIG_1(swigCPtr, tag), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AbortAquisition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_AbortAquisition__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AbortAquisition() {
    Response ret = new Response(Dna2PINVOKE.Detector_AbortAquisition__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetLastCameraTriggerInformation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_GetLastCameraTriggerInformation__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetLastCameraTriggerInformation() {
    Response ret = new Response(Dna2PINVOKE.Detector_GetLastCameraTriggerInformation__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Thresholds, the clock divider and the three float times are forwarded unconverted, in the
  /// order they are declared. The native side receives triggerdebouncetimeinms, pulsewidthinms and
  /// delaytriggertimeinms in exactly that sequence, so reordering these parameters would silently
  /// swap their meanings.
  /// </summary>
  public Response EnableCameraTrigger(byte channel, ushort lowthreshold, ushort highthreshold, float triggerdebouncetimeinms, float pulsewidthinms, float delaytriggertimeinms, ushort clockdevider, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_EnableCameraTrigger__SWIG_0(swigCPtr, channel, lowthreshold, highthreshold, triggerdebouncetimeinms, pulsewidthinms, delaytriggertimeinms, clockdevider, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response EnableCameraTrigger(byte channel, ushort lowthreshold, ushort highthreshold, float triggerdebouncetimeinms, float pulsewidthinms, float delaytriggertimeinms, ushort clockdevider) {
    Response ret = new Response(Dna2PINVOKE.Detector_EnableCameraTrigger__SWIG_1(swigCPtr, channel, lowthreshold, highthreshold, triggerdebouncetimeinms, pulsewidthinms, delaytriggertimeinms, clockdevider), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisableCameraTrigger(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_DisableCameraTrigger__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response DisableCameraTrigger() {
    Response ret = new Response(Dna2PINVOKE.Detector_DisableCameraTrigger__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The uint address and the ushort port are passed as they are, with no byte-order conversion in
  /// this class.
  /// </summary>
  public Response SetRawDataReceiverAddress(uint ipaddr, ushort portnum, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetRawDataReceiverAddress__SWIG_0(swigCPtr, ipaddr, portnum, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetRawDataReceiverAddress(uint ipaddr, ushort portnum) {
    Response ret = new Response(Dna2PINVOKE.Detector_SetRawDataReceiverAddress__SWIG_1(swigCPtr, ipaddr, portnum), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TestDataConnection(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_TestDataConnection__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TestDataConnection() {
    Response ret = new Response(Dna2PINVOKE.Detector_TestDataConnection__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.Detector_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.Detector_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These overloads take a DetectorConfigurationIds value. The byte overloads further down call
  /// different native entry points (_2 and _3) for the same operation.
  /// </summary>
  public Response ConfigSet(DetectorConfigurationIds property, double value, ulong asyncId) {
    // The enum is cast to int before the call, so its underlying numeric value crosses the
    // boundary. For example, a member with value 3 reaches Detector_ConfigSet__SWIG_0 as the int
    // 3.
    Response ret = new Response(Dna2PINVOKE.Detector_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(DetectorConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.Detector_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(DetectorConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(DetectorConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.Detector_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte form of ConfigSet sends the raw property number without going through the enum. It
  /// lets callers use property ids that have no named DetectorConfigurationIds member.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    // Here the byte goes straight to Detector_ConfigSet__SWIG_2. Unlike the enum overload, there
    // is no int cast.
    Response ret = new Response(Dna2PINVOKE.Detector_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.Detector_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.Detector_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last ConfigGet overload: a raw byte property and no asyncId, routed to
  /// Detector_ConfigGet__SWIG_3. It follows the same ownership rule and pending-exception check as
  /// every other method.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.Detector_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
