/*
 * Wraps a native detector service object in a managed class that owns or borrows its pointer and
 * forwards each detector command to a matching entry point on Dna2PINVOKE. The public constructor
 * builds the native object from a message dispatcher, a command service and device info and takes
 * ownership; the internal constructor adopts an existing pointer. Every command has three
 * overloads (with asyncId and timeoutMs, with asyncId only, or with neither), and each calls a
 * distinct native function and returns its result wrapped in a new Response. Enum arguments are
 * sent as ints, and numeric ones pass through unchanged. Dispose or the finalizer frees an owned
 * native object once and zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds no state beyond the handle and the ownership flag, so each call reports its outcome only
/// through the Response it returns.
/// </summary>
public class DetectorService : IDisposable {
  /// <summary>
  /// HandleRef ties the wrapper to the pointer, so the wrapper cannot be collected while a native
  /// call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True means this wrapper deletes the native object on disposal; false means the pointer belongs
  /// elsewhere and is only dropped.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether disposal deletes it.
  /// </summary>
  internal DetectorService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, which lets callers pass null where the native side
  /// takes a pointer.
  /// </summary>
  internal static HandleRef getCPtr(DetectorService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only if Dispose never ran, because Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~DetectorService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the handle check, the delete and the reset one step, so a finalizer and an
    // explicit Dispose, or two Dispose calls, cannot both delete the native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before deleting, so a second pass through this block never calls
          // delete for the same object.
          swigCMemOwn = false;
          Dna2PINVOKE.delete_DetectorService(swigCPtr);
        }
        // Borrowed and owned pointers alike end as a zero handle, which also makes later Dispose
        // calls do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Ownership is passed as true, so this wrapper deletes the native object built from the three
  /// argument handles; a null argument is passed as a zero handle.
  /// </summary>
  public DetectorService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__detector_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_DetectorService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__detector_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    // A failure in the native constructor is recorded rather than thrown across the boundary, and
    // it surfaces here, after the owned pointer has already been stored.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// asyncId and timeoutMs pass through unchanged. The shorter overloads call different native
  /// functions instead of supplying values, so whatever applies to omitted arguments is settled
  /// outside this class.
  /// </summary>
  public Response GetFPGAVersion(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetFPGAVersion__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetFPGAVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetFPGAVersion__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetFPGAVersion() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetFPGAVersion__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Each of the five channel settings, ch0 through ch4, is taken separately and cast to int in
  /// order, so the native call receives five integers equal to the enum members' numeric values.
  /// </summary>
  public Response SetDataSource(DetectorChannelSource_e ch0_source, DetectorChannelSource_e ch1_source, DetectorChannelSource_e ch2_source, DetectorChannelSource_e ch3_source, DetectorChannelSource_e ch4_source, ulong asyncId, uint timeoutMs) {
    // Argument order must match the native function exactly: handle, five channels, asyncId, then
    // timeoutMs. Because all five channels cross as ints, swapping two of them here would not be
    // caught by the compiler.
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetDataSource__SWIG_0(swigCPtr, (int)ch0_source, (int)ch1_source, (int)ch2_source, (int)ch3_source, (int)ch4_source, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetDataSource(DetectorChannelSource_e ch0_source, DetectorChannelSource_e ch1_source, DetectorChannelSource_e ch2_source, DetectorChannelSource_e ch3_source, DetectorChannelSource_e ch4_source, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetDataSource__SWIG_1(swigCPtr, (int)ch0_source, (int)ch1_source, (int)ch2_source, (int)ch3_source, (int)ch4_source, asyncId), true);
    return ret;
  }

  /// <summary>
  /// Applies the same channel casts as the longer overloads but leaves asyncId and timeoutMs out of
  /// the native call.
  /// </summary>
  public Response SetDataSource(DetectorChannelSource_e ch0_source, DetectorChannelSource_e ch1_source, DetectorChannelSource_e ch2_source, DetectorChannelSource_e ch3_source, DetectorChannelSource_e ch4_source) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetDataSource__SWIG_2(swigCPtr, (int)ch0_source, (int)ch1_source, (int)ch2_source, (int)ch3_source, (int)ch4_source), true);
    return ret;
  }

  public Response StartAcquisition(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_StartAcquisition__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response StartAcquisition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_StartAcquisition__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response StartAcquisition() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_StartAcquisition__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response StopAcquisition(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_StopAcquisition__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response StopAcquisition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_StopAcquisition__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response StopAcquisition() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_StopAcquisition__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Takes one DetectorChannelState_e per channel, ch0 to ch4, and sends each as its int value in
  /// that order.
  /// </summary>
  public Response SetChannelConfiguration(DetectorChannelState_e ch0_source, DetectorChannelState_e ch1_source, DetectorChannelState_e ch2_source, DetectorChannelState_e ch3_source, DetectorChannelState_e ch4_source, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetChannelConfiguration__SWIG_0(swigCPtr, (int)ch0_source, (int)ch1_source, (int)ch2_source, (int)ch3_source, (int)ch4_source, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetChannelConfiguration(DetectorChannelState_e ch0_source, DetectorChannelState_e ch1_source, DetectorChannelState_e ch2_source, DetectorChannelState_e ch3_source, DetectorChannelState_e ch4_source, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetChannelConfiguration__SWIG_1(swigCPtr, (int)ch0_source, (int)ch1_source, (int)ch2_source, (int)ch3_source, (int)ch4_source, asyncId), true);
    return ret;
  }

  public Response SetChannelConfiguration(DetectorChannelState_e ch0_source, DetectorChannelState_e ch1_source, DetectorChannelState_e ch2_source, DetectorChannelState_e ch3_source, DetectorChannelState_e ch4_source) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetChannelConfiguration__SWIG_2(swigCPtr, (int)ch0_source, (int)ch1_source, (int)ch2_source, (int)ch3_source, (int)ch4_source), true);
    return ret;
  }

  public Response GetAdcSampleCount(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetAdcSampleCount__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetAdcSampleCount(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetAdcSampleCount__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetAdcSampleCount() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetAdcSampleCount__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The processing mode is sent as its int value, so renumbering DetectorDataProcessingMode_e
  /// changes what the native side receives.
  /// </summary>
  public Response SetDataProcessingMode(DetectorDataProcessingMode_e mode, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetDataProcessingMode__SWIG_0(swigCPtr, (int)mode, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetDataProcessingMode(DetectorDataProcessingMode_e mode, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetDataProcessingMode__SWIG_1(swigCPtr, (int)mode, asyncId), true);
    return ret;
  }

  public Response SetDataProcessingMode(DetectorDataProcessingMode_e mode) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetDataProcessingMode__SWIG_2(swigCPtr, (int)mode), true);
    return ret;
  }

  public Response GetBuildVersion(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetBuildVersion__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetBuildVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetBuildVersion__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetBuildVersion() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetBuildVersion__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response GetAxiStreamTxnCounter(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetAxiStreamTxnCounter__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetAxiStreamTxnCounter(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetAxiStreamTxnCounter__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetAxiStreamTxnCounter() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetAxiStreamTxnCounter__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response GetDmaTxnCounter(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetDmaTxnCounter__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetDmaTxnCounter(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetDmaTxnCounter__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetDmaTxnCounter() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetDmaTxnCounter__SWIG_2(swigCPtr), true);
    return ret;
  }

  public Response GetCommunicationStatus(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetCommunicationStatus__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response GetCommunicationStatus(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetCommunicationStatus__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response GetCommunicationStatus() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_GetCommunicationStatus__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// tag is an unsigned 32-bit value passed as is, so any value from 0 to 4294967295 reaches the
  /// native call with no check here.
  /// </summary>
  public Response SetTagValue(uint tag, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetTagValue__SWIG_0(swigCPtr, tag, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetTagValue(uint tag, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetTagValue__SWIG_1(swigCPtr, tag, asyncId), true);
    return ret;
  }

  public Response SetTagValue(uint tag) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetTagValue__SWIG_2(swigCPtr, tag), true);
    return ret;
  }

  /// <summary>
  /// AbortAcquisition has native entry points separate from StopAcquisition's, and this class sends
  /// either command without checking whether an acquisition was started.
  /// </summary>
  public Response AbortAcquisition(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_AbortAcquisition__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response AbortAcquisition(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_AbortAcquisition__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response AbortAcquisition() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_AbortAcquisition__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// ip is a single uint and port a ushort (0 to 65535), and both pass through as is. This class
  /// does no byte-order conversion, so the caller must supply ip in whatever packing the native
  /// function expects.
  /// </summary>
  public Response SetRawDataReceiverAddress(uint ip, ushort port, ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetRawDataReceiverAddress__SWIG_0(swigCPtr, ip, port, asyncId, timeoutMs), true);
    return ret;
  }

  public Response SetRawDataReceiverAddress(uint ip, ushort port, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetRawDataReceiverAddress__SWIG_1(swigCPtr, ip, port, asyncId), true);
    return ret;
  }

  /// <summary>
  /// This overload sends only the handle, address and port, leaving asyncId and timeoutMs out of
  /// the native call.
  /// </summary>
  public Response SetRawDataReceiverAddress(uint ip, ushort port) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_SetRawDataReceiverAddress__SWIG_2(swigCPtr, ip, port), true);
    return ret;
  }

  /// <summary>
  /// Like every command here, each call wraps the returned pointer in a new Response; the shortest
  /// overload below passes only the handle.
  /// </summary>
  public Response TestDataConnection(ulong asyncId, uint timeoutMs) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_TestDataConnection__SWIG_0(swigCPtr, asyncId, timeoutMs), true);
    return ret;
  }

  public Response TestDataConnection(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DetectorService_TestDataConnection__SWIG_1(swigCPtr, asyncId), true);
    return ret;
  }

  public Response TestDataConnection() {
    Response ret = new Response(Dna2PINVOKE.DetectorService_TestDataConnection__SWIG_2(swigCPtr), true);
    return ret;
  }
}
