/*
 * Keeps a byte vector in native memory and exposes it as an enumerable C# collection, with each
 * read, write, insert or removal a single native call on the stored pointer. The ownership flag
 * decides whether Dispose or the finalizer deletes the native vector. Vectors made by the public
 * constructors or by GetRange own theirs. CopyTo, ToArray and enumeration are built on Count and
 * the indexer, so they make one native call per element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector of byte (std::vector<unsigned char>), in the form SWIG's std_vector gives it: the
/// elements stay in native memory and every access goes through Dna2PINVOKE.
/// </summary>
public class VectorByte : IDisposable, IEnumerable<byte> {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal deletes the native vector; it is set to false just before the delete so
  /// the deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal VectorByte(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorByte obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorByte() {
    // Passes false, yet still deletes an owned native vector when Dispose was never called
    // explicitly.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_VectorByte(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectorByte() : this(Dna2PINVOKE.new_VectorByte__SWIG_0(), true) {
  }

  /// <summary>
  /// Starts from an empty native vector and appends items one by one, so n items cost n native
  /// calls; a null sequence throws at the foreach.
  /// </summary>
  public VectorByte(IEnumerable<byte> c) : this() {
    foreach (byte element in c) {
      Add(element);
    }
  }

  public byte this[int index] {
    get {
      byte ret = Dna2PINVOKE.VectorByte_getitem(swigCPtr, index);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      Dna2PINVOKE.VectorByte_setitem(swigCPtr, index, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public int Count {
    get {
      int ret = Dna2PINVOKE.VectorByte_size(swigCPtr);
      return ret;
    }
  }

  public void Clear() {
    Dna2PINVOKE.VectorByte_Clear(swigCPtr);
  }

  public void Add(byte x) {
    Dna2PINVOKE.VectorByte_Add(swigCPtr, x);
  }

  public void AddRange(VectorByte values) {
    Dna2PINVOKE.VectorByte_AddRange(swigCPtr, VectorByte.getCPtr(values));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorByte GetRange(int index, int count) {
    IntPtr cPtr = Dna2PINVOKE.VectorByte_GetRange(swigCPtr, index, count);
    // A zero pointer from native becomes null; otherwise the result is a new vector that owns its
    // native copy and frees it on its own Dispose or finalizer.
    VectorByte ret = (cPtr == IntPtr.Zero) ? null : new VectorByte(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, byte x) {
    Dna2PINVOKE.VectorByte_Insert(swigCPtr, index, x);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    Dna2PINVOKE.VectorByte_RemoveAt(swigCPtr, index);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyTo(int index, byte[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    // Example: with Count 5, index 3 and count 3, the sum 6 exceeds 5 and the call throws; count 0
    // passes and copies nothing.
    if (index < 0 || arrayIndex < 0 || count < 0 || index + count > Count || arrayIndex + count > array.Length)
      throw new ArgumentOutOfRangeException("index", "Range is outside the vector or the array");
    for (int i = 0; i < count; i++)
      array.SetValue(this[index + i], arrayIndex + i);
  }

  public byte[] ToArray() {
    byte[] array = new byte[Count];
    CopyTo(0, array, 0, Count);
    return array;
  }

  public IEnumerator<byte> GetEnumerator() {
    // Count is read again on every step, so items added or removed during enumeration change how
    // far the loop runs.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
