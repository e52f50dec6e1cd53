/*
 * Wraps a native transaction object behind a handle and forwards each operation to a Dna2PINVOKE
 * entry point. Every member passes swigCPtr to a native call and then rethrows any exception
 * recorded during that call, so native failures surface as ordinary managed throws. The ownership
 * flag decides whether Dispose or the finalizer deletes the native object, and afterwards the
 * handle is zero. Virtual members are the ones a derived wrapper redirects to its own native entry
 * points, while non-virtual members and properties always use this base handle.
 */
using System;
using System.Runtime.InteropServices;

public class Transaction : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper from being collected
  /// while a native call that received it is still running. It is reset to a zero handle once
  /// disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete, so a
  /// second Dispose cannot delete the object again.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Callers supply an existing native pointer and say whether this wrapper owns it. Each derived
  /// wrapper shown passes true here for its upcast pointer.
  /// </summary>
  internal Transaction(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null argument becomes a zero handle
  /// instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Transaction obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, since Dispose suppresses finalization. Dispose(bool)
  /// is virtual, so a derived wrapper's override runs here too.
  /// </summary>
  ~Transaction() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the explicit and finalizer paths from both deleting. For example, calling
  /// Dispose twice on an owning wrapper deletes once; the second call sees a zero handle and does
  /// nothing. A non-owning wrapper only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_Transaction(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Type and TypeComposite send these as their int values, so renumbering changes what the native
  /// calls receive.
  /// </summary>
  public enum Types {
    Unknown = 0,
    Discovery = 1,
    Command = 2,
    Bulk = 3,
    ReverseBulk = 4,
    Events = 5
  }

  /// <summary>
  /// As in every member below, the native call runs first, and only then is a recorded exception
  /// retrieved and thrown.
  /// </summary>
  public void WaitCompletion(uint timeoutMs) {
    Dna2PINVOKE.Transaction_WaitCompletion(swigCPtr, timeoutMs);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each derived wrapper shown overrides this to call its own native entry point with its own
  /// handle. This version uses the base handle.
  /// </summary>
  public virtual bool IsResponseExpected() {
    bool ret = Dna2PINVOKE.Transaction_IsResponseExpected(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads reach separate native entry points. TransactionBulk and TransactionDiscovery
  /// override only this one-argument form, so the parameterless call on them still runs the base
  /// version with the base handle.
  /// </summary>
  public virtual void SetPackets(byte receiversId) {
    Dna2PINVOKE.Transaction_SetPackets__SWIG_0(swigCPtr, receiversId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetPackets() {
    Dna2PINVOKE.Transaction_SetPackets__SWIG_1(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ushort GetBusId() {
    ushort ret = Dna2PINVOKE.Transaction_GetBusId(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Evaluate(PacketParser parser) {
    Dna2PINVOKE.Transaction_Evaluate(swigCPtr, PacketParser.getCPtr(parser));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool Process() {
    bool ret = Dna2PINVOKE.Transaction_Process(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string ToStringS() {
    string ret = Dna2PINVOKE.Transaction_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, so on any derived wrapper this method and Error always go through the base
  /// handle.
  /// </summary>
  public void Completed() {
    Dna2PINVOKE.Transaction_Completed(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void Error() {
    Dna2PINVOKE.Transaction_Error(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enum-typed properties are sent as int and cast back without range checking. An undefined int
  /// from native code comes back as an enum value with no named member.
  /// </summary>
  public NodeIds NodeIdT {
    set {
      Dna2PINVOKE.Transaction_NodeIdT_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      NodeIds ret = (NodeIds)Dna2PINVOKE.Transaction_NodeIdT_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ServiceTypes ServiceT {
    set {
      Dna2PINVOKE.Transaction_ServiceT_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ServiceTypes ret = (ServiceTypes)Dna2PINVOKE.Transaction_ServiceT_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Command CommandT {
    set {
      Dna2PINVOKE.Transaction_CommandT_set(swigCPtr, Command.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.Transaction_CommandT_get(swigCPtr);
      // A zero pointer becomes null. Otherwise the new wrapper is given ownership false.
      Command ret = (cPtr == IntPtr.Zero) ? null : new Command(cPtr, false);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Response ResponseT {
    set {
      Dna2PINVOKE.Transaction_ResponseT_set(swigCPtr, Response.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Unlike CommandT, this getter makes no zero check, and each read builds a new wrapper with
      // ownership true.
      Response ret = new Response(Dna2PINVOKE.Transaction_ResponseT_get(swigCPtr), true);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint TrackingId {
    set {
      Dna2PINVOKE.Transaction_TrackingId_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = Dna2PINVOKE.Transaction_TrackingId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public void SetStatus(TransactionStatuses status) {
    Dna2PINVOKE.Transaction_SetStatus(swigCPtr, (int)status);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public TransactionStatuses Status {
    set {
      Dna2PINVOKE.Transaction_Status_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      TransactionStatuses ret = (TransactionStatuses)Dna2PINVOKE.Transaction_Status_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ulong AsyncId {
    set {
      Dna2PINVOKE.Transaction_AsyncId_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ulong ret = Dna2PINVOKE.Transaction_AsyncId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsAsync() {
    bool ret = Dna2PINVOKE.Transaction_IsAsync(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same int round trip as NodeIdT, with the nested Types enum.
  /// </summary>
  public Transaction.Types Type {
    set {
      Dna2PINVOKE.Transaction_Type_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      Transaction.Types ret = (Transaction.Types)Dna2PINVOKE.Transaction_Type_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
