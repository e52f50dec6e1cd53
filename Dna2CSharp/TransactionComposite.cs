/*
 * Wraps a native composite transaction. It is a separate hierarchy from Transaction and exposes
 * Execute, GetData, a byte Result, and type, async id and node id fields. Every member forwards
 * its handle to a Dna2PINVOKE entry point and then rethrows any exception recorded during that
 * call. The ownership flag decides whether disposal deletes the native object, and afterwards the
 * handle is zero. Execute, GetData and ToStringS are virtual, so the bulk and reverse bulk
 * wrappers can route them to their own native entry points.
 */
using System;
using System.Runtime.InteropServices;

public class TransactionComposite : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor and cleared before the native delete, so disposal deletes at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal TransactionComposite(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TransactionComposite obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TransactionComposite() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The finalizer and an explicit Dispose both end up here, and only the first disposal of a
  /// nonzero handle does anything.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_TransactionComposite(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void Execute() {
    Dna2PINVOKE.TransactionComposite_Execute(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual VectorChar GetData() {
    IntPtr cPtr = Dna2PINVOKE.TransactionComposite_GetData(swigCPtr);
    // A zero pointer becomes null. Any other result is wrapped with the ownership flag set to
    // true.
    VectorChar ret = (cPtr == IntPtr.Zero) ? null : new VectorChar(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string ToStringS() {
    string ret = Dna2PINVOKE.TransactionComposite_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Result {
    set {
      Dna2PINVOKE.TransactionComposite_Result_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = Dna2PINVOKE.TransactionComposite_Result_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Reuses Transaction.Types. The value travels as int and is cast back unchecked, so an int
  /// outside 0 to 5 yields an unnamed enum value.
  /// </summary>
  public Transaction.Types TypeComposite {
    set {
      Dna2PINVOKE.TransactionComposite_TypeComposite_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      Transaction.Types ret = (Transaction.Types)Dna2PINVOKE.TransactionComposite_TypeComposite_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ulong AsyncId {
    set {
      Dna2PINVOKE.TransactionComposite_AsyncId_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ulong ret = Dna2PINVOKE.TransactionComposite_AsyncId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public NodeIds NodeIdT {
    set {
      Dna2PINVOKE.TransactionComposite_NodeIdT_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      NodeIds ret = (NodeIds)Dna2PINVOKE.TransactionComposite_NodeIdT_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
