/*
 * Wraps one native client object behind a handle and forwards every method and property to a
 * matching Dna2PINVOKE entry point, passing that handle first. The handle and an ownership flag
 * are the only state kept on the managed side. Dispose or the finalizer deletes the native object
 * once and then clears the handle. Calls that take or return strings check
 * Dna2PINVOKE.SWIGPendingException afterwards and rethrow any error the native side queued. Enum
 * arguments are cast to int before crossing.
 */
using System;
using System.Runtime.InteropServices;

public class Dna2Client : IDisposable {
  /// <summary>
  /// Native object pointer; HandleRef keeps this wrapper reachable for the duration of each native
  /// call. It becomes a zero handle after disposal, and later calls then pass that zero handle
  /// through unchanged.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete can run only once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Every public constructor passes true here, so instances built from C# own their native object.
  /// </summary>
  internal Dna2Client(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Dna2Client obj) {
    // A null wrapper maps to a zero handle, so callers can pass null where a native pointer is
    // expected.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Dna2Client() {
    // The disposing flag is never read, so finalizer cleanup and explicit Dispose run the same
    // steps.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer is skipped, because the native object is already
    // released.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes an explicit Dispose with a concurrent finalizer run; the zero-handle
    // check makes repeated calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_Dna2Client(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native object is created and wrapped with ownership before the pending-exception check, so
  /// when this throws, the wrapper that already took ownership is left to the finalizer.
  /// </summary>
  public Dna2Client(string ConfigFileNameAndPath) : this(Dna2PINVOKE.new_Dna2Client__SWIG_0(ConfigFileNameAndPath), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the string overloads, this one does no pending-exception check.
  /// </summary>
  public Dna2Client() : this(Dna2PINVOKE.new_Dna2Client__SWIG_1(), true) {
  }

  public Dna2Client(string logsDirectory, string configFileNameAndPath) : this(Dna2PINVOKE.new_Dna2Client__SWIG_2(logsDirectory, configFileNameAndPath), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void UseNet() {
    Dna2PINVOKE.Dna2Client_UseNet__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// Only the overloads taking strings check for a pending native exception; the parameterless
  /// UseNet does not.
  /// </summary>
  public void UseNet(string ipAddress, int port) {
    Dna2PINVOKE.Dna2Client_UseNet__SWIG_1(swigCPtr, ipAddress, port);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void UseNet(string ipAddress) {
    Dna2PINVOKE.Dna2Client_UseNet__SWIG_2(swigCPtr, ipAddress);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void UseCanKomodo(CanBitrateHz bitRate, CanChannel channel, uint latencyMs) {
    // Each enum is cast to int. The shorter overloads leave the omitted arguments to the native
    // side.
    Dna2PINVOKE.Dna2Client_UseCanKomodo__SWIG_0(swigCPtr, (int)bitRate, (int)channel, latencyMs);
  }

  public void UseCanKomodo(CanBitrateHz bitRate, CanChannel channel) {
    Dna2PINVOKE.Dna2Client_UseCanKomodo__SWIG_1(swigCPtr, (int)bitRate, (int)channel);
  }

  public void UseCanKomodo(CanBitrateHz bitRate) {
    Dna2PINVOKE.Dna2Client_UseCanKomodo__SWIG_2(swigCPtr, (int)bitRate);
  }

  public void UseCanKomodo() {
    Dna2PINVOKE.Dna2Client_UseCanKomodo__SWIG_3(swigCPtr);
  }

  /// <summary>
  /// Same as the overloads above but selects an adapter by serial number; string marshalling is why
  /// these check for pending exceptions.
  /// </summary>
  public void UseCanKomodo(string serialNumber, CanBitrateHz bitRate, CanChannel channel, uint latencyMs) {
    Dna2PINVOKE.Dna2Client_UseCanKomodo__SWIG_4(swigCPtr, serialNumber, (int)bitRate, (int)channel, latencyMs);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void UseCanKomodo(string serialNumber, CanBitrateHz bitRate, CanChannel channel) {
    Dna2PINVOKE.Dna2Client_UseCanKomodo__SWIG_5(swigCPtr, serialNumber, (int)bitRate, (int)channel);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void UseCanKomodo(string serialNumber, CanBitrateHz bitRate) {
    Dna2PINVOKE.Dna2Client_UseCanKomodo__SWIG_6(swigCPtr, serialNumber, (int)bitRate);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void UseCanKomodo(string serialNumber) {
    Dna2PINVOKE.Dna2Client_UseCanKomodo__SWIG_7(swigCPtr, serialNumber);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Chooses the Komodo CAN adapter with the library's default bit rate and channel; false when no
  /// adapter is found.
  /// </summary>
  public bool UseCanKomodoDefault() {
    bool ret = Dna2PINVOKE.Dna2Client_UseCanKomodoDefault(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The timeout is passed as an unsigned value; the overload without it leaves the value to the
  /// native side.
  /// </summary>
  public void UseRs232(string port, Rs232Baudrate baudrate, uint timeout) {
    Dna2PINVOKE.Dna2Client_UseRs232__SWIG_0(swigCPtr, port, (int)baudrate, timeout);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void UseRs232(string port, Rs232Baudrate baudrate) {
    Dna2PINVOKE.Dna2Client_UseRs232__SWIG_1(swigCPtr, port, (int)baudrate);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void UseRs232Async(string port, Rs232Baudrate baudrate, uint timeout) {
    Dna2PINVOKE.Dna2Client_UseRs232Async__SWIG_0(swigCPtr, port, (int)baudrate, timeout);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void UseRs232Async(string port, Rs232Baudrate baudrate) {
    Dna2PINVOKE.Dna2Client_UseRs232Async__SWIG_1(swigCPtr, port, (int)baudrate);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Connect() {
    // Returns the native result as is; no exception check is made, so failure shows only as false.
    bool ret = Dna2PINVOKE.Dna2Client_Connect(swigCPtr);
    return ret;
  }

  public bool ConnectDefault() {
    bool ret = Dna2PINVOKE.Dna2Client_ConnectDefault(swigCPtr);
    return ret;
  }

  public void Disconnect() {
    Dna2PINVOKE.Dna2Client_Disconnect(swigCPtr);
  }

  public void DisposeClient() {
    // Calls a native method but leaves the handle and ownership unchanged, so Dispose still
    // deletes the native object afterwards.
    Dna2PINVOKE.Dna2Client_DisposeClient(swigCPtr);
  }

  /// <summary>
  /// The parameterless overload leaves the duration to the native side.
  /// </summary>
  public bool DiscoverDevices(uint durationMs) {
    bool ret = Dna2PINVOKE.Dna2Client_DiscoverDevices__SWIG_0(swigCPtr, durationMs);
    return ret;
  }

  public bool DiscoverDevices() {
    bool ret = Dna2PINVOKE.Dna2Client_DiscoverDevices__SWIG_1(swigCPtr);
    return ret;
  }

  public bool DiscoverDevice(NodeIds nodeid, uint durationMs) {
    bool ret = Dna2PINVOKE.Dna2Client_DiscoverDevice__SWIG_0(swigCPtr, (int)nodeid, durationMs);
    return ret;
  }

  public bool DiscoverDevice(NodeIds nodeid) {
    bool ret = Dna2PINVOKE.Dna2Client_DiscoverDevice__SWIG_1(swigCPtr, (int)nodeid);
    return ret;
  }

  public VectorDeviceInfo GetNodeInfo() {
    // The returned vector is wrapped with true as the owning flag, so each call yields a new
    // wrapper that releases its own native copy.
    VectorDeviceInfo ret = new VectorDeviceInfo(Dna2PINVOKE.Dna2Client_GetNodeInfo(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Both accessors read or write the native field directly; nothing is cached in C#.
  /// </summary>
  public bool IsConnected {
    set {
      Dna2PINVOKE.Dna2Client_IsConnected_set(swigCPtr, value);
    }
    get {
      bool ret = Dna2PINVOKE.Dna2Client_IsConnected_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// String marshalling in both directions, hence the pending-exception checks in the getter and
  /// the setter.
  /// </summary>
  public string Version {
    set {
      Dna2PINVOKE.Dna2Client_Version_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      string ret = Dna2PINVOKE.Dna2Client_Version_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public void Print(string message) {
    Dna2PINVOKE.Dna2Client_Print(swigCPtr, message);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDebugVerbosity(LogLevel fileVerbosityLevel, LogLevel screenVerbosityLevel) {
    Dna2PINVOKE.Dna2Client_SetDebugVerbosity(swigCPtr, (int)fileVerbosityLevel, (int)screenVerbosityLevel);
  }

  public void SetLogType(LogTypes logType) {
    Dna2PINVOKE.Dna2Client_SetLogType(swigCPtr, (int)logType);
  }

  public Node GetNode(NodeIds nodeId) {
    IntPtr cPtr = Dna2PINVOKE.Dna2Client_GetNode(swigCPtr, (int)nodeId);
    // A zero pointer yields null instead of a wrapper. Otherwise it is wrapped with true as the
    // second argument, the same flag this class's constructors use for a pointer they own.
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, true);
    return ret;
  }

  public void SetCallbackApi(ApiCallback cb) {
    // Only the native handle of cb is passed on; this class keeps no reference to cb itself.
    Dna2PINVOKE.Dna2Client_SetCallbackApi(swigCPtr, ApiCallback.getCPtr(cb));
  }

  public void DelCallbackApi() {
    Dna2PINVOKE.Dna2Client_DelCallbackApi(swigCPtr);
  }

  /// <summary>
  /// Log callbacks follow the same pattern as API callbacks; DelCallbackLog removes the one set
  /// here.
  /// </summary>
  public void SetCallbackLog(LogCallback cb) {
    Dna2PINVOKE.Dna2Client_SetCallbackLog(swigCPtr, LogCallback.getCPtr(cb));
  }

  public void DelCallbackLog() {
    Dna2PINVOKE.Dna2Client_DelCallbackLog(swigCPtr);
  }

  public void ClearActivity() {
    Dna2PINVOKE.Dna2Client_ClearActivity(swigCPtr);
  }

  public bool Start() {
    // Returns the native result without an exception check.
    bool ret = Dna2PINVOKE.Dna2Client_Start(swigCPtr);
    return ret;
  }

}
