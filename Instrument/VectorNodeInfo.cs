/*
 * Wraps a native vector of NodeInfo records as a managed list that can be read by index, copied,
 * enumerated, appended to and cleared, passing its handle to dna2InstrumentPINVOKE on each call.
 * The indexer and enumerator read through getitem, whose NodeInfo is built with the ownership flag
 * false. CopyTo and ToArray read through getitemcopy, whose result is built with true. getitem,
 * getitemcopy and Add rethrow any pending native error straight after the call. The parameterless
 * constructor allocates an owned vector, and Dispose or the finalizer frees it at most once.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

namespace Instrument {

/// <summary>
/// Managed list over a native vector of NodeInfo records; the wrapper frees the native vector only when it
/// owns it.
/// </summary>
public class VectorNodeInfo : IDisposable, IEnumerable, IEnumerable<NodeInfo> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose calls delete_VectorNodeInfo. It is set false before that call so the
  /// free happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal VectorNodeInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorNodeInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorNodeInfo() {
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
          dna2InstrumentPINVOKE.delete_VectorNodeInfo(swigCPtr);
        }
        // Reached for owning and non-owning wrappers alike, so both stop referring to the native
        // pointer after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public VectorNodeInfo(IEnumerable<NodeInfo> c) : this() {
      // this() has already allocated an owned native vector before this check, so when the
      // argument is null that vector is left for the finalizer to free.
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (NodeInfo element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// There is no range check here. A bad index is left to the native getitem, and its error
    /// returns through the pending-exception check.
    /// </summary>
    public NodeInfo this[int index]  {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        return (int)size();
      }
    }

    public void CopyTo(NodeInfo[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(int index, NodeInfo[] array, int arrayIndex, int count)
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
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    public NodeInfo[] ToArray() {
      NodeInfo[] array = new NodeInfo[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<NodeInfo> IEnumerable<NodeInfo>.GetEnumerator() {
      return new VectorNodeInfoEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VectorNodeInfoEnumerator(this);
    }

    public VectorNodeInfoEnumerator GetEnumerator() {
      return new VectorNodeInfoEnumerator(this);
    }

    /// <summary>
    /// Detects changes only by a differing Count, like VectorWell's enumerator.
    /// </summary>
    public sealed class VectorNodeInfoEnumerator : IEnumerator, IEnumerator<NodeInfo>
    {
      private VectorNodeInfo collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public VectorNodeInfoEnumerator(VectorNodeInfo collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      public NodeInfo Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (NodeInfo)currentObject;
        }
      }

      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Example: the enumerator is created on 3 items and one is added before the second call,
        // so size becomes 4 and the call returns false with one item unread.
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
        // The position is cleared before the check, so the enumerator is back at the start even
        // when this throws.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Resets only the position. The vector is neither disposed nor detached, so collectionRef
      /// still refers to it.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  public VectorNodeInfo() : this(dna2InstrumentPINVOKE.new_VectorNodeInfo__SWIG_0(), true) {
  }

  private NodeInfo getitemcopy(int index) {
    // The NodeInfo is built before the pending check. When a native error is pending, that object
    // is discarded and the retrieved exception is thrown instead.
    NodeInfo ret = new NodeInfo(dna2InstrumentPINVOKE.VectorNodeInfo_getitemcopy(swigCPtr, index), true);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private NodeInfo getitem(int index) {
    NodeInfo ret = new NodeInfo(dna2InstrumentPINVOKE.VectorNodeInfo_getitem(swigCPtr, index), false);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(NodeInfo x) {
    // A null NodeInfo reaches the native side as a zero handle through NodeInfo.getCPtr. Any error
    // reported there is rethrown on the next line.
    dna2InstrumentPINVOKE.VectorNodeInfo_Add(swigCPtr, NodeInfo.getCPtr(x));
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = dna2InstrumentPINVOKE.VectorNodeInfo_size(swigCPtr);
    return ret;
  }

  public void Clear() {
    dna2InstrumentPINVOKE.VectorNodeInfo_Clear(swigCPtr);
  }

}

}
