/*
 * Wraps a native bulk transaction as a Transaction and redirects the virtual operations to
 * bulk-specific native entry points. It holds two handles: its own pointer for the overrides, and
 * an upcast pointer that the base wrapper owns and uses for non-virtual members. Disposal releases
 * the bulk pointer first, if it is owned, and then lets the base release the upcast one.
 */
using System;
using System.Runtime.InteropServices;

public class TransactionBulk : Transaction {
  /// <summary>
  /// Shadows the base field of the same name. Overrides pass this handle, and inherited members
  /// pass the base's handle.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always owns the upcast pointer whatever cMemoryOwn says, so disposal deletes it even
  /// when the bulk pointer is borrowed.
  /// </summary>
  internal TransactionBulk(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.TransactionBulk_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TransactionBulk obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_TransactionBulk(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the same lock. Monitor locks are reentrant, so the base's own lock(this)
      // does not block.
      base.Dispose(disposing);
    }
  }

  public override bool IsResponseExpected() {
    bool ret = Dna2PINVOKE.TransactionBulk_IsResponseExpected(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool Process() {
    bool ret = Dna2PINVOKE.TransactionBulk_Process(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Evaluate(PacketParser ptrParser) {
    Dna2PINVOKE.TransactionBulk_Evaluate(swigCPtr, PacketParser.getCPtr(ptrParser));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override void SetPackets(byte receiversId) {
    Dna2PINVOKE.TransactionBulk_SetPackets(swigCPtr, receiversId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override ushort GetBusId() {
    ushort ret = Dna2PINVOKE.TransactionBulk_GetBusId(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string ToStringS() {
    string ret = Dna2PINVOKE.TransactionBulk_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
