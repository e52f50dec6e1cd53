/*
 * Wraps a native command transaction and lets managed code create one from a node id, a command
 * and a response. Like the other Transaction subclasses, it keeps its own handle for the overrides
 * plus an upcast handle owned by the base. Both SetPackets overloads are overridden here, so
 * neither falls back to the base handle. Disposal deletes the command pointer if it is owned and
 * then hands off to the base.
 */
using System;
using System.Runtime.InteropServices;

public class TransactionCommand : Transaction {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the upcast pointer with ownership true, whatever cMemoryOwn says.
  /// </summary>
  internal TransactionCommand(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.TransactionCommand_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TransactionCommand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the derived pointer first and then the base pointer, all under one reentrant lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_TransactionCommand(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native object is built first and wrapped as owned, and only then is any exception recorded
  /// by the native constructor thrown. A null command or response is passed as a zero handle
  /// through getCPtr.
  /// </summary>
  public TransactionCommand(NodeIds nodeId, Command command, Response response) : this(Dna2PINVOKE.new_TransactionCommand((int)nodeId, Command.getCPtr(command), Response.getCPtr(response)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsResponseExpected() {
    bool ret = Dna2PINVOKE.TransactionCommand_IsResponseExpected(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetPackets(byte receiversId) {
    Dna2PINVOKE.TransactionCommand_SetPackets__SWIG_0(swigCPtr, receiversId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override void SetPackets() {
    Dna2PINVOKE.TransactionCommand_SetPackets__SWIG_1(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override ushort GetBusId() {
    ushort ret = Dna2PINVOKE.TransactionCommand_GetBusId(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool Process() {
    bool ret = Dna2PINVOKE.TransactionCommand_Process(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Evaluate(PacketParser ptrParser) {
    Dna2PINVOKE.TransactionCommand_Evaluate(swigCPtr, PacketParser.getCPtr(ptrParser));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToStringS() {
    string ret = Dna2PINVOKE.TransactionCommand_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
