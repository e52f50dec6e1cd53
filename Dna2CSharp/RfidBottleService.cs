/*
 * Wraps a native RFID bottle reader that this wrapper owns from construction until Dispose.
 * GetBottleTagDR and GetBottleTagProbes send the module index as an int, optionally with a
 * timeout. They return the native result in BulkDataBottleTagDR or BulkDataBottleTagP wrappers
 * that own it. These reads take no asyncId.
 */
using System;
using System.Runtime.InteropServices;

public class RfidBottleService : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RfidBottleService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle so it can reach native code as a null pointer; a disposed
  /// wrapper also yields a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(RfidBottleService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RfidBottleService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle after it turn any later call
  /// into a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_RfidBottleService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public RfidBottleService(SWIGTYPE_p_MessageDispatcher _message_dispatcher, SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_bottle_service__Commands_t _cmd_service, DeviceInfo _deviceInfo) : this(Dna2PINVOKE.new_RfidBottleService(SWIGTYPE_p_MessageDispatcher.getCPtr(_message_dispatcher), SWIGTYPE_p_ClientUavcanServiceT_dna__rfid_bottle_service__Commands_t.getCPtr(_cmd_service), DeviceInfo.getCPtr(_deviceInfo)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public BulkDataBottleTagDR GetBottleTagDR(RfidModuleIndex_e RfidModuleIndex, uint timeoutMs) {
    BulkDataBottleTagDR ret = new BulkDataBottleTagDR(Dna2PINVOKE.RfidBottleService_GetBottleTagDR__SWIG_0(swigCPtr, (int)RfidModuleIndex, timeoutMs), true);
    return ret;
  }

  public BulkDataBottleTagDR GetBottleTagDR(RfidModuleIndex_e RfidModuleIndex) {
    BulkDataBottleTagDR ret = new BulkDataBottleTagDR(Dna2PINVOKE.RfidBottleService_GetBottleTagDR__SWIG_1(swigCPtr, (int)RfidModuleIndex), true);
    return ret;
  }

  /// <summary>
  /// The one-argument overload calls a separate native entry point and sends no timeout value.
  /// </summary>
  public BulkDataBottleTagP GetBottleTagProbes(RfidModuleIndex_e RfidModuleIndex, uint timeoutMs) {
    BulkDataBottleTagP ret = new BulkDataBottleTagP(Dna2PINVOKE.RfidBottleService_GetBottleTagProbes__SWIG_0(swigCPtr, (int)RfidModuleIndex, timeoutMs), true);
    return ret;
  }

  public BulkDataBottleTagP GetBottleTagProbes(RfidModuleIndex_e RfidModuleIndex) {
    BulkDataBottleTagP ret = new BulkDataBottleTagP(Dna2PINVOKE.RfidBottleService_GetBottleTagProbes__SWIG_1(swigCPtr, (int)RfidModuleIndex), true);
    return ret;
  }

}
