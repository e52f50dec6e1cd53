/*
 * Wraps a native vector of ints as a managed list that can be read by index, copied, enumerated,
 * appended to and cleared, forwarding the stored handle to dna2InstrumentPINVOKE on each call.
 * Elements come back by value, so CopyTo and the enumerator both read through getitem and there is
 * no copy variant. The parameterless constructor allocates an owned native vector, and the
 * enumerable constructor appends to it in order. Only getitem is followed by a pending-exception
 * check; Add, size and Clear are not. Dispose or the finalizer frees the vector at most once, and
 * only when it is owned.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

namespace Instrument {

/// <summary>
/// Managed list over a native vector of ints, such as the slot priority list; the wrapper frees the native vector only when it
/// owns it.
/// </summary>
public class VectorInt : IDisposable, IEnumerable, IEnumerable<int> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before delete_VectorInt runs, so a repeated Dispose, or a finalizer running after
  /// Dispose, frees nothing a second time.
  /// </summary>
  protected bool swigCMemOwn;

  internal VectorInt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorInt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorInt() {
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
          dna2InstrumentPINVOKE.delete_VectorInt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public VectorInt(IEnumerable<int> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (int element in c) {
        this.Add(element);
      }
    }

    public int this[int index]  {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        // size() is unsigned. In the default unchecked context, a size above int.MaxValue would
        // come out negative.
        return (int)size();
      }
    }

    public void CopyTo(int[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(int index, int[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      // Example: for an array of length 4, arrayIndex 2 and count 3 give 5, which exceeds 4, so
      // ArgumentException is thrown before any element is read.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitem(index+i), arrayIndex+i);
    }

    public int[] ToArray() {
      int[] array = new int[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<int> IEnumerable<int>.GetEnumerator() {
      return new VectorIntEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VectorIntEnumerator(this);
    }

    public VectorIntEnumerator GetEnumerator() {
      return new VectorIntEnumerator(this);
    }

    /// <summary>
    /// Detects changes only by a differing Count, like VectorWell's enumerator.
    /// </summary>
    public sealed class VectorIntEnumerator : IEnumerator, IEnumerator<int>
    {
      private VectorInt collectionRef;
      private int currentIndex;
      /// <summary>
      /// Holds the current int boxed. A boxed 0 is not null, so null here only means that no item
      /// is current.
      /// </summary>
      private object currentObject;
      private int currentSize;

      public VectorIntEnumerator(VectorInt collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      public int Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (int)currentObject;
        }
      }

      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Both conditions must hold. With a snapshot of 2 and a live count of 2, the third call
        // fails on the index test. If the count changes to 3, every call fails on the size test.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        // currentSize is never refreshed. Once the count differs from the snapshot, every Reset
        // throws and every MoveNext returns false for this enumerator.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  public VectorInt() : this(dna2InstrumentPINVOKE.new_VectorInt__SWIG_0(), true) {
  }

  private int getitem(int index) {
    int ret = dna2InstrumentPINVOKE.VectorInt_getitem(swigCPtr, index);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(int x) {
    // No pending-exception check follows this call, unlike VectorChipInfo.Add, so an error
    // recorded by the native side during this call is not rethrown here.
    dna2InstrumentPINVOKE.VectorInt_Add(swigCPtr, x);
  }

  private uint size() {
    uint ret = dna2InstrumentPINVOKE.VectorInt_size(swigCPtr);
    return ret;
  }

  public void Clear() {
    dna2InstrumentPINVOKE.VectorInt_Clear(swigCPtr);
  }

}

}
