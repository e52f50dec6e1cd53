/*
 * Presents a native byte vector as a list with a read-only indexer, Count, copy methods and an
 * enumerator, with Add and Clear as its only mutators. Every element read is one native getitem
 * call and Count is one native size call, so a loop makes a native call per step. The public
 * constructors allocate an owned native vector; wrappers made with cMemoryOwn false, as the node
 * and plate getters do, never free it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

namespace Instrument {

/// <summary>
/// Managed list over a native vector of bytes, such as the byte fields of the plate and bottle tags and the calibration buffer; the wrapper frees the native vector only when it
/// owns it.
/// </summary>
public class VectorByte : IDisposable, IEnumerable, IEnumerable<byte> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for vectors this wrapper allocated; Dispose deletes only those.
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
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle make repeated Dispose calls, and a later finalizer, skip the
  /// delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          dna2InstrumentPINVOKE.delete_VectorByte(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    /// <summary>
    /// Each element is converted with Convert.ToByte, so arrays of byte-sized enums (DGStatus,
    /// WellStatus) can be passed as they are.
    /// </summary>
    public VectorByte(System.Collections.IEnumerable c) : this() {
      // A null element goes through Convert.ToByte(null), which returns 0; a value outside 0 to
      // 255, such as 300, throws OverflowException and construction fails.
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (object element in c) {
        this.Add(Convert.ToByte(element));
      }
    }

    public VectorByte(IEnumerable<byte> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (byte element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Read-only: getitem rethrows any exception the native side left pending.
    /// </summary>
    public byte this[int index]  {
      get {
        return getitem(index);
      }
    }

    /// <summary>
    /// The native size is a uint, cast here to int.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      }
    }

    public void CopyTo(byte[] array)
    {
      // Copies every element starting at array index 0; for Count 4 and an array of length 3 the
      // check 0+4 > 3 throws ArgumentException.
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(int index, byte[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      // Example: Count 4, index 2, count 3 gives 2+3 = 5 > 4, so this throws before anything is
      // copied.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Each element costs one native getitem call.
      for (int i=0; i<count; i++)
        array.SetValue(getitem(index+i), arrayIndex+i);
    }

    /// <summary>
    /// For an empty vector this returns a zero-length array.
    /// </summary>
    public byte[] ToArray() {
      byte[] array = new byte[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<byte> IEnumerable<byte>.GetEnumerator() {
      return new VectorByteEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VectorByteEnumerator(this);
    }

    /// <summary>
    /// foreach on a VectorByte binds to this public method and gets the sealed enumerator type
    /// directly, without going through the interfaces.
    /// </summary>
    public VectorByteEnumerator GetEnumerator() {
      return new VectorByteEnumerator(this);
    }

    /// <summary>
    /// Detects changes only by a differing Count, like VectorWell's enumerator.
    /// </summary>
    public sealed class VectorByteEnumerator : IEnumerator, IEnumerator<byte>
    {
      private VectorByte collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count taken when the enumerator is made; MoveNext and Reset compare against it.
      /// </summary>
      private int currentSize;

      public VectorByteEnumerator(VectorByte collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      public byte Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // A null currentObject means the last MoveNext returned false, whether from reaching the
          // end or from a changed Count.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (byte)currentObject;
        }
      }

      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Example: Count 3 at start gives moves to indexes 0, 1 and 2, then false; if an Add makes
        // Count 4 midway, the next MoveNext returns false.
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
        // The position is reset before the check, so even a throwing Reset leaves the enumerator
        // at the start.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the enumerator's state; the vector itself is left untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Allocates an empty native vector that this wrapper owns.
  /// </summary>
  public VectorByte() : this(dna2InstrumentPINVOKE.new_VectorByte__SWIG_0(), true) {
  }

  public VectorByte(int capacity) : this(dna2InstrumentPINVOKE.new_VectorByte__SWIG_2(capacity), true) {
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The only element read path; the indexer, CopyTo and the enumerator all come through here.
  /// </summary>
  private byte getitem(int index) {
    byte ret = dna2InstrumentPINVOKE.VectorByte_getitem(swigCPtr, index);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(byte x) {
    dna2InstrumentPINVOKE.VectorByte_Add(swigCPtr, x);
  }

  private uint size() {
    uint ret = dna2InstrumentPINVOKE.VectorByte_size(swigCPtr);
    return ret;
  }

  public void Clear() {
    dna2InstrumentPINVOKE.VectorByte_Clear(swigCPtr);
  }

}

}
