/*
 * Backs a C# collection of Event values with a native vector, turning every index, size query and
 * edit into one Dna2PINVOKE call on the stored pointer. Elements are exchanged as native handles:
 * writes take Event.getCPtr of the value, and reads wrap the returned pointer in a new Event that
 * does not own it. Only an owning wrapper deletes the native vector when disposed or finalized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector of Event (std::vector<Event>), in the form SWIG's std_vector gives it: the
/// elements stay in native memory and every access goes through Dna2PINVOKE.
/// </summary>
public class VectorEvent : IDisposable, IEnumerable<Event> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared just before the native delete, so Dispose and the finalizer together free the vector
  /// at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal VectorEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorEvent() {
    // Called by the garbage collector when Dispose was never called; it frees an owned native
    // vector.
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
          Dna2PINVOKE.delete_VectorEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectorEvent() : this(Dna2PINVOKE.new_VectorEvent__SWIG_0(), true) {
  }

  /// <summary>
  /// Fills a newly created empty native vector one Event at a time; a null sequence throws at the
  /// foreach.
  /// </summary>
  public VectorEvent(IEnumerable<Event> c) : this() {
    foreach (Event element in c) {
      Add(element);
    }
  }

  public Event this[int index] {
    get {
      // The new proxy gets false, so its own disposal leaves the native element to the vector.
      Event ret = new Event(Dna2PINVOKE.VectorEvent_getitem(swigCPtr, index), false);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      // A null Event reaches the native side as a zero handle.
      Dna2PINVOKE.VectorEvent_setitem(swigCPtr, index, Event.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public int Count {
    get {
      int ret = Dna2PINVOKE.VectorEvent_size(swigCPtr);
      return ret;
    }
  }

  public void Clear() {
    Dna2PINVOKE.VectorEvent_Clear(swigCPtr);
  }

  public void Add(Event x) {
    Dna2PINVOKE.VectorEvent_Add(swigCPtr, Event.getCPtr(x));
  }

  public void AddRange(VectorEvent values) {
    Dna2PINVOKE.VectorEvent_AddRange(swigCPtr, VectorEvent.getCPtr(values));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorEvent GetRange(int index, int count) {
    IntPtr cPtr = Dna2PINVOKE.VectorEvent_GetRange(swigCPtr, index, count);
    // Null when native returns a zero pointer; otherwise an owning vector that frees its own
    // storage.
    VectorEvent ret = (cPtr == IntPtr.Zero) ? null : new VectorEvent(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, Event x) {
    Dna2PINVOKE.VectorEvent_Insert(swigCPtr, index, Event.getCPtr(x));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    Dna2PINVOKE.VectorEvent_RemoveAt(swigCPtr, index);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyTo(int index, Event[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    // Example: with Count 4, index 4 and count 0 give 4, which does not exceed 4, so the call
    // passes and copies nothing; index 4 and count 1 throw.
    if (index < 0 || arrayIndex < 0 || count < 0 || index + count > Count || arrayIndex + count > array.Length)
      throw new ArgumentOutOfRangeException("index", "Range is outside the vector or the array");
    for (int i = 0; i < count; i++)
      array.SetValue(this[index + i], arrayIndex + i);
  }

  public Event[] ToArray() {
    Event[] array = new Event[Count];
    CopyTo(0, array, 0, Count);
    return array;
  }

  public IEnumerator<Event> GetEnumerator() {
    // The loop asks native for Count on each step, so the enumeration reflects changes made while
    // it runs.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
