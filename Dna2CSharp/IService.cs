/*
 * Managed base wrapper for a native service object. It exposes the service's name, device info,
 * type and id as properties that read and write the native fields through Dna2PINVOKE. Every
 * accessor rethrows any pending native exception, and disposal deletes the native object only when
 * this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class IService : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Kept apart from any subclass's ownership flag, so a subclass and this base each release their
  /// own handle.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IService(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IService obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IService() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the flag cleared before the delete ensure delete_IService runs at most once, even
  /// when Dispose and the finalizer overlap.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_IService(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string _name {
    set {
      Dna2PINVOKE.IService__name_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Dna2PINVOKE.IService__name_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DeviceInfo _deviceInfo {
    set {
      // A null value is sent to the native side as a zero pointer.
      Dna2PINVOKE.IService__deviceInfo_set(swigCPtr, DeviceInfo.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Each read makes a new DeviceInfo that owns the returned pointer, so repeated reads give
      // distinct objects, each disposed separately.
      DeviceInfo ret = new DeviceInfo(Dna2PINVOKE.IService__deviceInfo_get(swigCPtr), true);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ServiceTypes _serviceType {
    set {
      Dna2PINVOKE.IService__serviceType_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The native int is cast straight to ServiceTypes, so a value with no matching member comes
      // back as an unnamed enum value.
      ServiceTypes ret = (ServiceTypes)Dna2PINVOKE.IService__serviceType_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte _serviceId {
    set {
      Dna2PINVOKE.IService__serviceId_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = Dna2PINVOKE.IService__serviceId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string ToStringS() {
    string ret = Dna2PINVOKE.IService_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns and deletes on dispose.
  /// </summary>
  public IService() : this(Dna2PINVOKE.new_IService(), true) {
  }

}
