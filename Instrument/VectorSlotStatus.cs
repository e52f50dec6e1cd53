/*
 * Wraps a native vector of SlotLifecycleStatus values as a managed list that can be read by index,
 * copied, enumerated, appended to and cleared, passing its handle to dna2InstrumentPINVOKE on each
 * call. The native side stores each value as an int. getitem casts it back to the enum type, and
 * Add casts the enum to int before passing it on. Because values come back by value, CopyTo and
 * the enumerator read through getitem. The parameterless constructor allocates an owned vector,
 * and Dispose or the finalizer frees it at most once.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

namespace Instrument {

/// <summary>
/// Managed list over a native vector of slot lifecycle states, one per hotel slot; the wrapper frees the native vector only when it
/// owns it.
/// </summary>
public class VectorSlotStatus : IDisposable, IEnumerable, IEnumerable<SlotLifecycleStatus> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before delete_VectorSlotStatus, so a second Dispose frees nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal VectorSlotStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorSlotStatus obj) {
    // A null wrapper gives a zero handle, so native calls receive a zero pointer rather than this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorSlotStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // The lock, together with the handle test, keeps an explicit Dispose and a second Dispose
      // call from both reaching the delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_VectorSlotStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public VectorSlotStatus(IEnumerable<SlotLifecycleStatus> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (SlotLifecycleStatus element in c) {
        this.Add(element);
      }
    }

    public SlotLifecycleStatus this[int index]  {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        // The unsigned native size is cast to int. In the default unchecked context, a size above
        // int.MaxValue becomes negative.
        return (int)size();
      }
    }

    public void CopyTo(SlotLifecycleStatus[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(int index, SlotLifecycleStatus[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Example: copying count 2 from index 1 of a 3-item vector into an array at arrayIndex 0
      // reads items 1 and 2 into slots 0 and 1.
      for (int i=0; i<count; i++)
        array.SetValue(getitem(index+i), arrayIndex+i);
    }

    public SlotLifecycleStatus[] ToArray() {
      SlotLifecycleStatus[] array = new SlotLifecycleStatus[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<SlotLifecycleStatus> IEnumerable<SlotLifecycleStatus>.GetEnumerator() {
      return new VectorSlotStatusEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VectorSlotStatusEnumerator(this);
    }

    public VectorSlotStatusEnumerator GetEnumerator() {
      return new VectorSlotStatusEnumerator(this);
    }

    /// <summary>
    /// Detects changes only by a differing Count, like VectorWell's enumerator.
    /// </summary>
    public sealed class VectorSlotStatusEnumerator : IEnumerator, IEnumerator<SlotLifecycleStatus>
    {
      private VectorSlotStatus collectionRef;
      private int currentIndex;
      /// <summary>
      /// Holds the current enum value boxed, so even the zero-valued member is non-null here. Null
      /// means only that no item is current.
      /// </summary>
      private object currentObject;
      private int currentSize;

      public VectorSlotStatusEnumerator(VectorSlotStatus collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      public SlotLifecycleStatus Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (SlotLifecycleStatus)currentObject;
        }
      }

      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Only a change in count stops enumeration. A value replaced in place keeps size equal to
        // currentSize, so MoveNext continues.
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
        // The snapshot is not refreshed, so after the count changes, every Reset throws.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  public VectorSlotStatus() : this(dna2InstrumentPINVOKE.new_VectorSlotStatus__SWIG_0(), true) {
  }

  private SlotLifecycleStatus getitem(int index) {
    // Casting an int to an enum in C# never fails, so a stored value with no named
    // SlotLifecycleStatus member comes back as an unnamed enum value.
    SlotLifecycleStatus ret = (SlotLifecycleStatus)dna2InstrumentPINVOKE.VectorSlotStatus_getitem(swigCPtr, index);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(SlotLifecycleStatus x) {
    // No pending-exception check follows, so an error the native side records here is not rethrown
    // by Add.
    dna2InstrumentPINVOKE.VectorSlotStatus_Add(swigCPtr, (int)x);
  }

  private uint size() {
    uint ret = dna2InstrumentPINVOKE.VectorSlotStatus_size(swigCPtr);
    return ret;
  }

  public void Clear() {
    // No pending check follows this call either. An open enumerator notices the clear on its next
    // MoveNext unless its snapshot was already 0.
    dna2InstrumentPINVOKE.VectorSlotStatus_Clear(swigCPtr);
  }

}

}
