/*
 * Wraps a native vector of ChipInfo records as a managed list that can be read by index, copied,
 * enumerated, appended to and cleared. Every operation forwards the stored handle to
 * dna2InstrumentPINVOKE. The parameterless constructor allocates a native vector that this wrapper
 * owns, and the enumerable constructor appends each element to it in order. The indexer and the
 * enumerator read through getitem, which wraps each result with the ownership flag false. CopyTo
 * and ToArray read through getitemcopy, which wraps with the flag true. Dispose or the finalizer
 * frees the native vector at most once, and only when the wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

namespace Instrument {

/// <summary>
/// Managed list over a native vector of ChipInfo records; the wrapper frees the native vector only when it
/// owns it.
/// </summary>
public class VectorChipInfo : IDisposable, IEnumerable, IEnumerable<ChipInfo> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must free the native vector. Dispose sets it false before calling
  /// delete, so a second Dispose cannot free the vector again.
  /// </summary>
  protected bool swigCMemOwn;

  internal VectorChipInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so a null vector reaches the native side as a zero
  /// pointer instead of throwing NullReferenceException here. Ownership stays with the wrapper.
  /// </summary>
  internal static HandleRef getCPtr(VectorChipInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorChipInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops two Dispose calls on the same object from both passing the handle check and
    // deleting twice. After the first call the zero handle turns every later call into a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_VectorChipInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public VectorChipInfo(IEnumerable<ChipInfo> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ChipInfo element in c) {
        this.Add(element);
      }
    }

    public ChipInfo this[int index]  {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        return (int)size();
      }
    }

    public void CopyTo(ChipInfo[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(int index, ChipInfo[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      // Example: with Count 5, index 3 and count 3, the sum 6 exceeds 5, so ArgumentException is
      // thrown. Every check finishes before the first element is read, so a rejected call leaves
      // the array untouched.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    public ChipInfo[] ToArray() {
      ChipInfo[] array = new ChipInfo[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<ChipInfo> IEnumerable<ChipInfo>.GetEnumerator() {
      return new VectorChipInfoEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VectorChipInfoEnumerator(this);
    }

    public VectorChipInfoEnumerator GetEnumerator() {
      return new VectorChipInfoEnumerator(this);
    }

    /// <summary>
    /// Detects changes only by a differing Count, like VectorWell's enumerator.
    /// </summary>
    public sealed class VectorChipInfoEnumerator : IEnumerator, IEnumerator<ChipInfo>
    {
      private VectorChipInfo collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public VectorChipInfoEnumerator(VectorChipInfo collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      public ChipInfo Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // After MoveNext returns false at the end, the index stays on the last element and
          // currentObject is null, so this check is the one that throws. With 2 items, for
          // example, the third MoveNext leaves the index at 1 and Current reports "Collection
          // modified.".
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ChipInfo)currentObject;
        }
      }

      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // The live count is compared with the snapshot taken at construction. With a snapshot of
        // 3, adding one item makes size 4, so this and every later call return false even though
        // items remain.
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
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  public VectorChipInfo() : this(dna2InstrumentPINVOKE.new_VectorChipInfo__SWIG_0(), true) {
  }

  private ChipInfo getitemcopy(int index) {
    ChipInfo ret = new ChipInfo(dna2InstrumentPINVOKE.VectorChipInfo_getitemcopy(swigCPtr, index), true);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ChipInfo getitem(int index) {
    // The ownership flag is false here, the reverse of getitemcopy. Items read through the indexer
    // and the enumerator come from this path.
    ChipInfo ret = new ChipInfo(dna2InstrumentPINVOKE.VectorChipInfo_getitem(swigCPtr, index), false);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(ChipInfo x) {
    dna2InstrumentPINVOKE.VectorChipInfo_Add(swigCPtr, ChipInfo.getCPtr(x));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = dna2InstrumentPINVOKE.VectorChipInfo_size(swigCPtr);
    return ret;
  }

  public void Clear() {
    dna2InstrumentPINVOKE.VectorChipInfo_Clear(swigCPtr);
  }

}

}
