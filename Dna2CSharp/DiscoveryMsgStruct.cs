/*
 * Wraps a native discovery message record whose four fields are read and written straight through
 * Dna2PINVOKE on every property access, with nothing cached in managed memory. The public
 * constructor allocates and owns a new record, while the internal one adopts an existing pointer
 * with ownership chosen by the caller. Dispose, whether called directly or from the finalizer,
 * deletes the record only when it is owned and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

public class DiscoveryMsgStruct : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DiscoveryMsgStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DiscoveryMsgStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DiscoveryMsgStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Repeated calls are no-ops because of the zero-handle check, and ownership is cleared before
  /// the delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_DiscoveryMsgStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Unlike the DGOilTrimming methods, these accessors do not check SWIGPendingException after the
  /// native call.
  /// </summary>
  public byte DeviceType {
    set {
      Dna2PINVOKE.DiscoveryMsgStruct_DeviceType_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.DiscoveryMsgStruct_DeviceType_get(swigCPtr);
      return ret;
    } 
  }

  public uint Status {
    set {
      Dna2PINVOKE.DiscoveryMsgStruct_Status_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.DiscoveryMsgStruct_Status_get(swigCPtr);
      return ret;
    } 
  }

  public ushort HeartBeatCount {
    set {
      Dna2PINVOKE.DiscoveryMsgStruct_HeartBeatCount_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.DiscoveryMsgStruct_HeartBeatCount_get(swigCPtr);
      return ret;
    } 
  }

  public byte ResetReason {
    set {
      Dna2PINVOKE.DiscoveryMsgStruct_ResetReason_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.DiscoveryMsgStruct_ResetReason_get(swigCPtr);
      return ret;
    } 
  }

  public DiscoveryMsgStruct() : this(Dna2PINVOKE.new_DiscoveryMsgStruct(), true) {
  }

}
