// In the global namespace: namespace Dna2 would clash with the SWIG module class Dna2.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native connection object. Each member forwards to a Dna2PINVOKE entry point
/// with the stored pointer. Unlike LogCallback, this class registers no delegate with the native
/// object.
/// </summary>
public class IPhysicalConnection : IDisposable {
  /// <summary>
  /// The native pointer is wrapped in a HandleRef so this wrapper stays reachable for the length of
  /// each P/Invoke call. It is set to zero once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is cleared before the delete, so
  /// a second Dispose cannot delete the object again.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IPhysicalConnection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPhysicalConnection obj) {
    // A null wrapper maps to a zero pointer, so passing null on to a native call gives it a null
    // object instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only if Dispose was never called, since Dispose suppresses finalization. It releases
  /// the native object on the finalizer thread.
  /// </summary>
  ~IPhysicalConnection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so that a Dispose call and the finalizer cannot both reach the delete.
  /// After the first run the handle is zero and later calls do nothing. A non-owning wrapper only
  /// drops its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_IPhysicalConnection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The id is passed by reference so the native call can write a value back into the caller's
  /// variable. The int result is returned unchanged.
  /// </summary>
  public virtual int Receive(ref ushort id, VectorChar rspPacket) {
    int ret = Dna2PINVOKE.IPhysicalConnection_Receive(swigCPtr, ref id, VectorChar.getCPtr(rspPacket));
    // Native code records an exception rather than letting it cross the P/Invoke boundary. It is
    // rethrown here once the call has returned, as in every method of this class.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int Send(ushort id, VectorChar cmdPacket) {
    int ret = Dna2PINVOKE.IPhysicalConnection_Send(swigCPtr, id, VectorChar.getCPtr(cmdPacket));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsConnected {
    set {
      Dna2PINVOKE.IPhysicalConnection_IsConnected_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = Dna2PINVOKE.IPhysicalConnection_IsConnected_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public virtual bool Select() {
    bool ret = Dna2PINVOKE.IPhysicalConnection_Select(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool Connect() {
    bool ret = Dna2PINVOKE.IPhysicalConnection_Connect(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Disconnect() {
    Dna2PINVOKE.IPhysicalConnection_Disconnect(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsCommandId(VectorChar packetPtr, byte commandId) {
    bool ret = Dna2PINVOKE.IPhysicalConnection_IsCommandId(swigCPtr, VectorChar.getCPtr(packetPtr), commandId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
