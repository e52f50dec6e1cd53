/*
 * Wraps a native bulk composite so that Execute, GetData and ToStringS reach bulk-specific native
 * entry points. It keeps its own handle for those overrides. The base wrapper always owns the
 * upcast pointer and serves the inherited properties.
 */
using System;
using System.Runtime.InteropServices;

public class TransactionCompositeBulk : TransactionComposite {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// cMemoryOwn affects only this wrapper's handle. The base is told it owns the upcast pointer in
  /// every case.
  /// </summary>
  internal TransactionCompositeBulk(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.TransactionCompositeBulk_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TransactionCompositeBulk obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_TransactionCompositeBulk(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public TransactionCompositeBulk() : this(Dna2PINVOKE.new_TransactionCompositeBulk__SWIG_0(), true) {
  }

  /// <summary>
  /// data is passed by handle, so a null VectorChar reaches native code as a zero pointer. type is
  /// a plain byte here, not a Transaction.Types.
  /// </summary>
  public TransactionCompositeBulk(byte type, VectorChar data, ulong asyncId, NodeIds nodeId) : this(Dna2PINVOKE.new_TransactionCompositeBulk__SWIG_1(type, VectorChar.getCPtr(data), asyncId, (int)nodeId), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Execute() {
    Dna2PINVOKE.TransactionCompositeBulk_Execute(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToStringS() {
    string ret = Dna2PINVOKE.TransactionCompositeBulk_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectorChar GetData() {
    IntPtr cPtr = Dna2PINVOKE.TransactionCompositeBulk_GetData(swigCPtr);
    VectorChar ret = (cPtr == IntPtr.Zero) ? null : new VectorChar(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
