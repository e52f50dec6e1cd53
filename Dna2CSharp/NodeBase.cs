/*
 * Wraps a native node object behind a HandleRef so managed code can call its transfer and
 * device-info functions through Dna2PINVOKE. Each instance holds a native pointer and a flag
 * saying whether it must delete that object, and Dispose or the finalizer releases it and zeroes
 * the handle. Every wrapper method passes the handle down, checks the pending-exception slot,
 * rethrows any recorded error and then returns the byte result. The static Sync variants take no
 * instance and pick a target by a NodeIds value cast to int.
 */
using System.Runtime.InteropServices;

public class NodeBase : global::System.IDisposable {
  /// <summary>
  /// Native pointer for this wrapper; HandleRef keeps this object alive until a native call using
  /// it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before the delete so
  /// a second Dispose cannot delete again.
  /// </summary>
  private bool swigCMemOwnBase;

  internal NodeBase(global::System.IntPtr cPtr, bool cMemoryOwn) 
  {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
  /// call failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(NodeBase obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, releasing native memory with disposing set to false.
  /// </summary>
  ~NodeBase() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so finalization would add nothing.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serialises release so two threads disposing at once cannot both see a non-zero handle and
    // delete twice.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_NodeBase(swigCPtr);
        }
        // Zeroed even when not owned, so later calls on a disposed wrapper pass a null pointer.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership of it.
  /// </summary>
  public NodeBase() : this(Dna2PINVOKE.new_NodeBase(), true) {
  }

  public byte Transfer(byte type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.NodeBase_Transfer__SWIG_0(swigCPtr, type, filePath, asyncId);
    // An error raised inside the native call is recorded rather than thrown across the boundary;
    // this check rethrows it here before the result is used.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(byte type, string filePath) {
    byte ret = Dna2PINVOKE.NodeBase_Transfer__SWIG_1(swigCPtr, type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(byte type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.NodeBase_Transfer__SWIG_2(swigCPtr, type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(byte type, VectorByte data) {
    byte ret = Dna2PINVOKE.NodeBase_Transfer__SWIG_3(swigCPtr, type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(byte type, VectorChar data, ulong asyncId) {
    byte ret = Dna2PINVOKE.NodeBase_Transfer__SWIG_4(swigCPtr, type, VectorChar.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(byte type, VectorChar data) {
    byte ret = Dna2PINVOKE.NodeBase_Transfer__SWIG_5(swigCPtr, type, VectorChar.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static: no instance pointer is passed, and the enum travels as its int value.
  /// </summary>
  public static byte TransferSync(byte type, VectorChar data, NodeIds nodeId) {
    byte ret = Dna2PINVOKE.NodeBase_TransferSync(type, VectorChar.getCPtr(data), (int)nodeId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(byte type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.NodeBase_TransferReverse__SWIG_0(swigCPtr, type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(byte type, string filePath) {
    byte ret = Dna2PINVOKE.NodeBase_TransferReverse__SWIG_1(swigCPtr, type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(byte type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.NodeBase_TransferReverse__SWIG_2(swigCPtr, type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(byte type, VectorByte data) {
    byte ret = Dna2PINVOKE.NodeBase_TransferReverse__SWIG_3(swigCPtr, type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(byte type, VectorChar data, ulong asyncId) {
    byte ret = Dna2PINVOKE.NodeBase_TransferReverse__SWIG_4(swigCPtr, type, VectorChar.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte TransferReverseSync(byte type, VectorChar data, NodeIds nodeId) {
    byte ret = Dna2PINVOKE.NodeBase_TransferReverseSync(type, VectorChar.getCPtr(data), (int)nodeId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceInfo GetDeviceInfo() {
    // The DeviceInfo wrapper is created as owner, so disposing it frees the native object this
    // call returned.
    DeviceInfo ret = new DeviceInfo(Dna2PINVOKE.NodeBase_GetDeviceInfo(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
