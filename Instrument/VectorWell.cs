/*
 * Wraps a native vector of Well records so .NET code can use it like a list. Each operation passes
 * the HandleRef in swigCPtr to a dna2InstrumentPINVOKE call, and most of them then rethrow any
 * exception the native side left in SWIGPendingException. Whether Dispose frees the native vector
 * depends on swigCMemOwn: wrappers from the public constructors, GetRange and Repeat own their
 * vector. The indexer and enumerator hand out Wells that borrow elements in place, while CopyTo
 * and ToArray hand out Wells that own separate native copies. The nested enumerator records Count
 * at creation and stops as soon as the count differs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

namespace Instrument {

using System;
using System.Runtime.InteropServices;

public class VectorWell : IDisposable, IEnumerable, IEnumerable<Well> {
  /// <summary>
  /// Address of the native vector; Dispose resets it to zero, so a second Dispose or a later
  /// finalizer run deletes nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; it is cleared before deletion so
  /// deletion runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose will delete it.
  /// </summary>
  internal VectorWell(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this vector to native calls; a null wrapper becomes a zero handle
  /// instead of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(VectorWell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, but Dispose(bool) behaves the same for both paths.
  /// </summary>
  ~VectorWell() {
    Dispose(false);
  }

  /// <summary>
  /// Frees native memory now and suppresses finalization, since nothing is left for the finalizer
  /// to release.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops the finalizer and an explicit Dispose from deleting the vector twice; zeroing
  /// the handle turns later calls into no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_VectorWell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    /// <summary>
    /// Creates an empty owning vector, then appends items in enumeration order; the cast in foreach
    /// throws InvalidCastException for any element that is not a Well.
    /// </summary>
    public VectorWell(System.Collections.IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (Well element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Same as the non-generic overload, but the element type is checked at compile time, so no
    /// cast failure can occur.
    /// </summary>
    public VectorWell(IEnumerable<Well> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (Well element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Always false, because Add, Insert and RemoveAt change the size.
    /// </summary>
    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// Get wraps the element's address without ownership, so disposing the returned Well leaves the
    /// element in the vector. Set passes the value's pointer to native setitem, and a bad index
    /// comes back as the pending exception.
    /// </summary>
    public Well this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The setter refuses values below Count, e.g. Count 5 with value 3 throws. A negative value
    /// also throws, since int and uint are compared as long. Otherwise the value goes to native
    /// reserve.
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    public int Count {
      get {
        return (int)size();
      }
    }

    /// <summary>
    /// False because element access takes no lock; only Dispose locks.
    /// </summary>
    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(Well[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(Well[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All checks run before any copy, so a rejected call leaves array untouched. For example,
    /// Count 4, index 2 and count 3 give 5 &gt; 4 and throw. Each slot receives getitemcopy's
    /// result, an owning Well that must be disposed separately from this vector.
    /// </summary>
    public void CopyTo(int index, Well[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// The array is sized from Count before copying, and every element is an owning copy
    /// independent of this vector.
    /// </summary>
    public Well[] ToArray() {
      Well[] array = new Well[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<Well> IEnumerable<Well>.GetEnumerator() {
      return new VectorWellEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VectorWellEnumerator(this);
    }

    /// <summary>
    /// The public overload lets foreach bind to the concrete enumerator; the two interface versions
    /// return the same type.
    /// </summary>
    public VectorWellEnumerator GetEnumerator() {
      return new VectorWellEnumerator(this);
    }

    /// <summary>
    /// Walks the vector by index and uses Count as its change check, so only size changes are
    /// detected; replacing an element through the indexer during enumeration goes unnoticed.
    /// </summary>
    public sealed class VectorWellEnumerator : IEnumerator, IEnumerator<Well>
    {
      private VectorWell collectionRef;
      /// <summary>
      /// -1 means MoveNext has not yet been called.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Null after a MoveNext that returned false, which makes Current throw.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count recorded at construction; it is never refreshed, even by Reset.
      /// </summary>
      private int currentSize;

      public VectorWellEnumerator(VectorWell collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public Well Current {
        // Returns the element fetched by the latest successful MoveNext; it throws before the
        // first MoveNext and after any MoveNext that returned false.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (Well)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Reads Count on every call; it advances only if a next index exists and the size still
      /// matches the recorded one. For example, with a recorded size of 3 and index 1, the index
      /// becomes 2 and element 2 is fetched as a borrowed view; if an Add had made Count 4, it
      /// returns false and clears currentObject.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Rewinds first, then throws if the size differs from the recorded one, so an enumerator
      /// over a resized vector cannot be reused.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position; the enumerator holds no native resource of its own.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Allocates a fresh empty native vector that this wrapper owns.
  /// </summary>
  public VectorWell() : this(dna2InstrumentPINVOKE.new_VectorWell__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side builds a new vector from other; a null other is sent as a zero handle, and any
  /// native error is rethrown after the wrapper exists.
  /// </summary>
  public VectorWell(VectorWell other) : this(dna2InstrumentPINVOKE.new_VectorWell__SWIG_1(VectorWell.getCPtr(other)), true) {
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorWell(int capacity) : this(dna2InstrumentPINVOKE.new_VectorWell__SWIG_2(capacity), true) {
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps a native copy of the element with ownership, so disposing the result frees only the
  /// copy.
  /// </summary>
  private Well getitemcopy(int index) {
    Well ret = new Well(dna2InstrumentPINVOKE.VectorWell_getitemcopy(swigCPtr, index), true);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the element in place without ownership; the indexer and the enumerator use this.
  /// </summary>
  private Well getitem(int index) {
    Well ret = new Well(dna2InstrumentPINVOKE.VectorWell_getitem(swigCPtr, index), false);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, Well val) {
    dna2InstrumentPINVOKE.VectorWell_setitem(swigCPtr, index, Well.getCPtr(val));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(VectorWell values) {
    dna2InstrumentPINVOKE.VectorWell_AddRange(swigCPtr, VectorWell.getCPtr(values));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning vector, or null when the native call yields a zero pointer.
  /// </summary>
  public VectorWell GetRange(int index, int count) {
    IntPtr cPtr = dna2InstrumentPINVOKE.VectorWell_GetRange(swigCPtr, index, count);
    VectorWell ret = (cPtr == IntPtr.Zero) ? null : new VectorWell(cPtr, true);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Index checks happen on the native side; a bad index reaches the caller as the exception
  /// rethrown from SWIGPendingException.
  /// </summary>
  public void Insert(int index, Well x) {
    dna2InstrumentPINVOKE.VectorWell_Insert(swigCPtr, index, Well.getCPtr(x));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, VectorWell values) {
    dna2InstrumentPINVOKE.VectorWell_InsertRange(swigCPtr, index, VectorWell.getCPtr(values));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    dna2InstrumentPINVOKE.VectorWell_RemoveAt(swigCPtr, index);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    dna2InstrumentPINVOKE.VectorWell_RemoveRange(swigCPtr, index, count);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory that builds an owning vector from value and count; a zero native pointer gives
  /// null.
  /// </summary>
  public static VectorWell Repeat(Well value, int count) {
    IntPtr cPtr = dna2InstrumentPINVOKE.VectorWell_Repeat(Well.getCPtr(value), count);
    VectorWell ret = (cPtr == IntPtr.Zero) ? null : new VectorWell(cPtr, true);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    dna2InstrumentPINVOKE.VectorWell_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    dna2InstrumentPINVOKE.VectorWell_Reverse__SWIG_1(swigCPtr, index, count);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, VectorWell values) {
    dna2InstrumentPINVOKE.VectorWell_SetRange(swigCPtr, index, VectorWell.getCPtr(values));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both enumerable constructors append through this method; a null x is sent as a zero handle.
  /// </summary>
  public void Add(Well x) {
    dna2InstrumentPINVOKE.VectorWell_Add(swigCPtr, Well.getCPtr(x));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Raw native count; Count and the Capacity setter's check both read it.
  /// </summary>
  private uint size() {
    uint ret = dna2InstrumentPINVOKE.VectorWell_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = dna2InstrumentPINVOKE.VectorWell_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reached only through the Capacity setter, after its check that the value is not below Count.
  /// </summary>
  private void reserve(uint n) {
    dna2InstrumentPINVOKE.VectorWell_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Changes Count when the vector was non-empty, so any live enumerator stops at its next
  /// MoveNext.
  /// </summary>
  public void Clear() {
    dna2InstrumentPINVOKE.VectorWell_Clear(swigCPtr);
  }

}

}
