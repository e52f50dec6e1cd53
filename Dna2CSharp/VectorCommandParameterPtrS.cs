/*
 * Wraps a native vector of CommandParameter elements so C# can index, edit and enumerate it. Each
 * operation is one Dna2PINVOKE call on the stored pointer. Elements cross the boundary as native
 * pointers: writes pass an element's handle from CommandParameter.getCPtr, and reads wrap the
 * returned pointer in a fresh CommandParameter proxy. The vector itself is deleted on Dispose or
 * finalization only when this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector of CommandParameter (std::vector<std::shared_ptr<CommandParameter>>), in the form SWIG's std_vector gives it: the
/// elements stay in native memory and every access goes through Dna2PINVOKE.
/// </summary>
public class VectorCommandParameterPtrS : IDisposable, IEnumerable<CommandParameter> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for vectors created here or returned by GetRange; cleared right before the native delete
  /// so deletion happens only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal VectorCommandParameterPtrS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorCommandParameterPtrS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorCommandParameterPtrS() {
    // Safety net for a wrapper that was never disposed; it frees an owned native vector just as
    // Dispose does.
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
          Dna2PINVOKE.delete_VectorCommandParameterPtrS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectorCommandParameterPtrS() : this(Dna2PINVOKE.new_VectorCommandParameterPtrS__SWIG_0(), true) {
  }

  /// <summary>
  /// Adds items one at a time through native calls into a newly created empty vector; a null
  /// sequence throws at the foreach.
  /// </summary>
  public VectorCommandParameterPtrS(IEnumerable<CommandParameter> c) : this() {
    foreach (CommandParameter element in c) {
      Add(element);
    }
  }

  public CommandParameter this[int index] {
    get {
      // The element proxy is created with false, so disposing it never deletes the native element;
      // the vector keeps ownership.
      CommandParameter ret = new CommandParameter(Dna2PINVOKE.VectorCommandParameterPtrS_getitem(swigCPtr, index), false);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      // A null value becomes a zero handle through getCPtr, so the native side receives a null
      // pointer for that slot.
      Dna2PINVOKE.VectorCommandParameterPtrS_setitem(swigCPtr, index, CommandParameter.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public int Count {
    get {
      int ret = Dna2PINVOKE.VectorCommandParameterPtrS_size(swigCPtr);
      return ret;
    }
  }

  public void Clear() {
    Dna2PINVOKE.VectorCommandParameterPtrS_Clear(swigCPtr);
  }

  public void Add(CommandParameter x) {
    // Hands over the element's native handle; a null argument is passed as a zero handle.
    Dna2PINVOKE.VectorCommandParameterPtrS_Add(swigCPtr, CommandParameter.getCPtr(x));
  }

  public void AddRange(VectorCommandParameterPtrS values) {
    Dna2PINVOKE.VectorCommandParameterPtrS_AddRange(swigCPtr, VectorCommandParameterPtrS.getCPtr(values));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorCommandParameterPtrS GetRange(int index, int count) {
    IntPtr cPtr = Dna2PINVOKE.VectorCommandParameterPtrS_GetRange(swigCPtr, index, count);
    // A zero pointer gives null; otherwise the new vector owns its native storage and frees it on
    // its own Dispose or finalizer.
    VectorCommandParameterPtrS ret = (cPtr == IntPtr.Zero) ? null : new VectorCommandParameterPtrS(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, CommandParameter x) {
    Dna2PINVOKE.VectorCommandParameterPtrS_Insert(swigCPtr, index, CommandParameter.getCPtr(x));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    Dna2PINVOKE.VectorCommandParameterPtrS_RemoveAt(swigCPtr, index);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void CopyTo(int index, CommandParameter[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    // All bounds are checked before any element is read. For example, index 1 and count 0 on an
    // empty vector give 1 > 0 and throw, but index 0 with count 0 copies nothing.
    if (index < 0 || arrayIndex < 0 || count < 0 || index + count > Count || arrayIndex + count > array.Length)
      throw new ArgumentOutOfRangeException("index", "Range is outside the vector or the array");
    for (int i = 0; i < count; i++)
      array.SetValue(this[index + i], arrayIndex + i);
  }

  public CommandParameter[] ToArray() {
    CommandParameter[] array = new CommandParameter[Count];
    // Every element copied becomes a new non-owning proxy, so the array holds one proxy per
    // element.
    CopyTo(0, array, 0, Count);
    return array;
  }

  public IEnumerator<CommandParameter> GetEnumerator() {
    // Count is read again on each step, so changing the vector while enumerating moves the loop's
    // end.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
