/*
 * Presents a native DeviceInfo vector as a C# collection whose storage stays in native memory,
 * with each access being one Dna2PINVOKE call on the stored pointer. Writes pass a DeviceInfo's
 * native handle. Reads return a new DeviceInfo proxy that does not own its pointer. The wrapper
 * deletes the native vector on Dispose or finalization only if it owns it, which holds for the
 * public constructors and for GetRange results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector of DeviceInfo (std::vector<DeviceInfo>), in the form SWIG's std_vector gives it: the
/// elements stay in native memory and every access goes through Dna2PINVOKE.
/// </summary>
public class VectorDeviceInfo : IDisposable, IEnumerable<DeviceInfo> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper must delete the native vector; cleared before the delete so a repeated
  /// Dispose leaves the memory alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal VectorDeviceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorDeviceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorDeviceInfo() {
    // Used only when Dispose was skipped; an owned native vector is still deleted here.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose avoids a later, redundant finalizer pass.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_VectorDeviceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectorDeviceInfo() : this(Dna2PINVOKE.new_VectorDeviceInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates an empty native vector, then appends each DeviceInfo through one native call apiece; a
  /// null sequence throws at the foreach.
  /// </summary>
  public VectorDeviceInfo(IEnumerable<DeviceInfo> c) : this() {
    foreach (DeviceInfo element in c) {
      Add(element);
    }
  }

  public DeviceInfo this[int index] {
    get {
      // Wrapped with false so this proxy never deletes the native element it points to.
      DeviceInfo ret = new DeviceInfo(Dna2PINVOKE.VectorDeviceInfo_getitem(swigCPtr, index), false);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      // A null DeviceInfo is passed as a zero handle through getCPtr.
      Dna2PINVOKE.VectorDeviceInfo_setitem(swigCPtr, index, DeviceInfo.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public int Count {
    get {
      int ret = Dna2PINVOKE.VectorDeviceInfo_size(swigCPtr);
      return ret;
    }
  }

  public void Clear() {
    Dna2PINVOKE.VectorDeviceInfo_Clear(swigCPtr);
  }

  public void Add(DeviceInfo x) {
    Dna2PINVOKE.VectorDeviceInfo_Add(swigCPtr, DeviceInfo.getCPtr(x));
  }

  public void AddRange(VectorDeviceInfo values) {
    Dna2PINVOKE.VectorDeviceInfo_AddRange(swigCPtr, VectorDeviceInfo.getCPtr(values));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorDeviceInfo GetRange(int index, int count) {
    IntPtr cPtr = Dna2PINVOKE.VectorDeviceInfo_GetRange(swigCPtr, index, count);
    // A zero pointer maps to null; any other result is a new vector that owns its native storage.
    VectorDeviceInfo ret = (cPtr == IntPtr.Zero) ? null : new VectorDeviceInfo(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, DeviceInfo x) {
    Dna2PINVOKE.VectorDeviceInfo_Insert(swigCPtr, index, DeviceInfo.getCPtr(x));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    Dna2PINVOKE.VectorDeviceInfo_RemoveAt(swigCPtr, index);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyTo(int index, DeviceInfo[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    // Rejects the request before copying. For example, arrayIndex 3 and count 2 into an array of
    // length 4 give 5 > 4 and throw.
    if (index < 0 || arrayIndex < 0 || count < 0 || index + count > Count || arrayIndex + count > array.Length)
      throw new ArgumentOutOfRangeException("index", "Range is outside the vector or the array");
    for (int i = 0; i < count; i++)
      array.SetValue(this[index + i], arrayIndex + i);
  }

  public DeviceInfo[] ToArray() {
    DeviceInfo[] array = new DeviceInfo[Count];
    CopyTo(0, array, 0, Count);
    return array;
  }

  public IEnumerator<DeviceInfo> GetEnumerator() {
    // The bound is re-queried from native on every step, so edits during the loop change the
    // number of items yielded.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
