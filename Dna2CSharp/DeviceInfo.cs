/*
 * Wraps a native DeviceInfo object reached through Dna2PINVOKE, holding its pointer and a flag for
 * whether this wrapper must free it. Public constructors create the native object and take
 * ownership of it. Accessors and ToStringS forward to native calls, then rethrow any exception the
 * native side left pending.
 */
using System;
using System.Runtime.InteropServices;

public class DeviceInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposing deletes the native object; when false, the pointer is only cleared.
  /// </summary>
  private bool swigCMemOwnBase;

  internal DeviceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceInfo obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer would have nothing left to free.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // Cleared before deletion, and the pointer is zeroed after it, so repeated disposal
          // never deletes twice.
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_DeviceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public DeviceInfo() : this(Dna2PINVOKE.new_DeviceInfo__SWIG_0(), true) {
  }

  public DeviceInfo(NodeIds nodeId, uint firmwareVersion) : this(Dna2PINVOKE.new_DeviceInfo__SWIG_1((int)nodeId, firmwareVersion), true) {
  }

  public NodeIds NodeId {
    set {
      Dna2PINVOKE.DeviceInfo_NodeId_set(swigCPtr, (int)value);
      // Checked after every native call, so native errors surface here as managed exceptions.
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      NodeIds ret = (NodeIds)Dna2PINVOKE.DeviceInfo_NodeId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint Status {
    set {
      Dna2PINVOKE.DeviceInfo_Status_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = Dna2PINVOKE.DeviceInfo_Status_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string ToStringS() {
    string ret = Dna2PINVOKE.DeviceInfo_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
