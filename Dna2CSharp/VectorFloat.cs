/*
 * Wraps a native vector of floats so managed code can index, grow, copy and enumerate it in place.
 * swigCPtr holds the native address and swigCMemOwn says whether disposing this proxy deletes the
 * native vector. Each member forwards one call to Dna2PINVOKE, and most then rethrow any exception
 * the native side left pending, so the error reaches the managed caller. Every element read is its
 * own native call, so ToArray, CopyTo and enumeration cost one call per element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector of float (std::vector<float>), in the form SWIG's std_vector gives it: the
/// elements stay in native memory and every access goes through Dna2PINVOKE.
/// </summary>
public class VectorFloat : IDisposable, IEnumerable<float> {
  /// <summary>
  /// Wrapping the address in a HandleRef with this proxy as the wrapper keeps the proxy reachable
  /// while a native call that receives it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VectorFloat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy is passed to native calls as a zero pointer instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(VectorFloat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorFloat() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The native vector is deleted only when this proxy owns it, but the handle is zeroed either
  /// way, so a second Dispose, or the finalizer after it, does nothing. The lock keeps two
  /// concurrent calls from both passing the check and deleting twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_VectorFloat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectorFloat() : this(Dna2PINVOKE.new_VectorFloat__SWIG_0(), true) {
  }

  public VectorFloat(IEnumerable<float> c) : this() {
    foreach (float element in c) {
      Add(element);
    }
  }

  public float this[int index] {
    get {
      float ret = Dna2PINVOKE.VectorFloat_getitem(swigCPtr, index);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      Dna2PINVOKE.VectorFloat_setitem(swigCPtr, index, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public int Count {
    get {
      int ret = Dna2PINVOKE.VectorFloat_size(swigCPtr);
      return ret;
    }
  }

  public void Clear() {
    Dna2PINVOKE.VectorFloat_Clear(swigCPtr);
  }

  public void Add(float x) {
    Dna2PINVOKE.VectorFloat_Add(swigCPtr, x);
  }

  public void AddRange(VectorFloat values) {
    Dna2PINVOKE.VectorFloat_AddRange(swigCPtr, VectorFloat.getCPtr(values));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorFloat GetRange(int index, int count) {
    IntPtr cPtr = Dna2PINVOKE.VectorFloat_GetRange(swigCPtr, index, count);
    // A zero pointer from native code becomes null; otherwise the new proxy owns the returned
    // vector and deletes it on its own Dispose, apart from this one.
    VectorFloat ret = (cPtr == IntPtr.Zero) ? null : new VectorFloat(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, float x) {
    Dna2PINVOKE.VectorFloat_Insert(swigCPtr, index, x);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    Dna2PINVOKE.VectorFloat_RemoveAt(swigCPtr, index);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyTo(int index, float[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    // Every bound is checked before anything is copied: Count 5, index 3 and count 3 give 3 + 3 =
    // 6 > 5, so it throws and array is untouched.
    if (index < 0 || arrayIndex < 0 || count < 0 || index + count > Count || arrayIndex + count > array.Length)
      throw new ArgumentOutOfRangeException("index", "Range is outside the vector or the array");
    for (int i = 0; i < count; i++)
      array.SetValue(this[index + i], arrayIndex + i);
  }

  public float[] ToArray() {
    float[] array = new float[Count];
    CopyTo(0, array, 0, Count);
    return array;
  }

  public IEnumerator<float> GetEnumerator() {
    // Count is read again before each element, so adding or removing elements while enumerating
    // changes how many are yielded instead of throwing.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
