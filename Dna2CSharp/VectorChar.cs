/*
 * Holds a native char vector behind a C# collection interface. Every element access, size query
 * and edit is one Dna2PINVOKE call on the stored pointer, so nothing is cached on the managed
 * side. Dispose or the finalizer deletes the native vector only when this wrapper owns it. That
 * holds for instances from the public constructors and from GetRange.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector of char (std::vector<char>), in the form SWIG's std_vector gives it: the
/// elements stay in native memory and every access goes through Dna2PINVOKE.
/// </summary>
public class VectorChar : IDisposable, IEnumerable<char> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag for the native vector; Dispose clears it before deleting, so a second call, or
  /// the finalizer after an explicit Dispose, does not delete again.
  /// </summary>
  protected bool swigCMemOwn;

  internal VectorChar(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorChar obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorChar() {
    // Runs only if Dispose was not called, and still frees an owned native vector.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_VectorChar(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectorChar() : this(Dna2PINVOKE.new_VectorChar__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an empty native vector and then adds each char through a native call; a null argument
  /// throws when the foreach starts.
  /// </summary>
  public VectorChar(IEnumerable<char> c) : this() {
    foreach (char element in c) {
      Add(element);
    }
  }

  public char this[int index] {
    get {
      char ret = Dna2PINVOKE.VectorChar_getitem(swigCPtr, index);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      Dna2PINVOKE.VectorChar_setitem(swigCPtr, index, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public int Count {
    get {
      int ret = Dna2PINVOKE.VectorChar_size(swigCPtr);
      return ret;
    }
  }

  public void Clear() {
    Dna2PINVOKE.VectorChar_Clear(swigCPtr);
  }

  public void Add(char x) {
    Dna2PINVOKE.VectorChar_Add(swigCPtr, x);
  }

  public void AddRange(VectorChar values) {
    Dna2PINVOKE.VectorChar_AddRange(swigCPtr, VectorChar.getCPtr(values));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorChar GetRange(int index, int count) {
    IntPtr cPtr = Dna2PINVOKE.VectorChar_GetRange(swigCPtr, index, count);
    // Returns null when the native side gives back a zero pointer; a non-null result owns a
    // separate native vector.
    VectorChar ret = (cPtr == IntPtr.Zero) ? null : new VectorChar(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, char x) {
    Dna2PINVOKE.VectorChar_Insert(swigCPtr, index, x);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    Dna2PINVOKE.VectorChar_RemoveAt(swigCPtr, index);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyTo(int index, char[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    // Checks the whole range before copying anything. For example, index 2 and count 4 on a vector
    // of 5 give 6 > 5 and throw, leaving the array unchanged.
    if (index < 0 || arrayIndex < 0 || count < 0 || index + count > Count || arrayIndex + count > array.Length)
      throw new ArgumentOutOfRangeException("index", "Range is outside the vector or the array");
    for (int i = 0; i < count; i++)
      array.SetValue(this[index + i], arrayIndex + i);
  }

  public char[] ToArray() {
    char[] array = new char[Count];
    // Count is read twice here, once for the array size and once for the copy, and each read is a
    // separate native call.
    CopyTo(0, array, 0, Count);
    return array;
  }

  public IEnumerator<char> GetEnumerator() {
    // Each loop step re-reads Count, so the enumeration follows the live native size rather than a
    // snapshot.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
