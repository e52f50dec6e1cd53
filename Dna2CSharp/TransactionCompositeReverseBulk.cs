/*
 * Wraps a native reverse bulk composite. Execute, GetData and ToStringS go to its own native entry
 * points through its own handle, while inherited properties use the base's upcast handle. Unlike
 * the bulk variant, its constructor takes no data vector, only a type byte, an async id and a node
 * id.
 */
using System;
using System.Runtime.InteropServices;

public class TransactionCompositeReverseBulk : TransactionComposite {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal TransactionCompositeReverseBulk(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.TransactionCompositeReverseBulk_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TransactionCompositeReverseBulk obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases this wrapper's pointer, if it is owned, before the base deletes the upcast pointer it
  /// always owns.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_TransactionCompositeReverseBulk(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public TransactionCompositeReverseBulk() : this(Dna2PINVOKE.new_TransactionCompositeReverseBulk__SWIG_0(), true) {
  }

  public TransactionCompositeReverseBulk(byte type, ulong asyncId, NodeIds nodeId) : this(Dna2PINVOKE.new_TransactionCompositeReverseBulk__SWIG_1(type, asyncId, (int)nodeId), true) {
  }

  public override void Execute() {
    Dna2PINVOKE.TransactionCompositeReverseBulk_Execute(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToStringS() {
    string ret = Dna2PINVOKE.TransactionCompositeReverseBulk_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectorChar GetData() {
    IntPtr cPtr = Dna2PINVOKE.TransactionCompositeReverseBulk_GetData(swigCPtr);
    // Returns null for a zero pointer; any other result is wrapped with ownership true.
    VectorChar ret = (cPtr == IntPtr.Zero) ? null : new VectorChar(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
