// In the global namespace: namespace Dna2 would clash with the SWIG module class Dna2.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native dispatcher that runs transactions over an IPhysicalConnection. Each
/// member forwards to Dna2PINVOKE and rethrows any exception the native call recorded.
/// Transactions, the connection, the parser and the callback are passed in as pointers only, and
/// this class keeps no managed reference to them.
/// </summary>
public class MessageDispatcher : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal MessageDispatcher(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MessageDispatcher obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageDispatcher() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The handle is set to zero after the optional delete. Calls made after Dispose therefore pass a
  /// null pointer to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_MessageDispatcher(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Exposes a native field directly. The setter writes it without going through Start or Stop.
  /// </summary>
  public bool IsRunning {
    set {
      Dna2PINVOKE.MessageDispatcher_IsRunning_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = Dna2PINVOKE.MessageDispatcher_IsRunning_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Synchronous run with an explicit timeout. The one-argument overload calls a separate native
  /// entry instead of supplying a timeout value here.
  /// </summary>
  public void Execute(Transaction ptrTransaction, uint timeout) {
    // A null transaction is passed as a zero pointer via Transaction.getCPtr.
    Dna2PINVOKE.MessageDispatcher_Execute__SWIG_0(swigCPtr, Transaction.getCPtr(ptrTransaction), timeout);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void Execute(Transaction ptrTransaction) {
    Dna2PINVOKE.MessageDispatcher_Execute__SWIG_1(swigCPtr, Transaction.getCPtr(ptrTransaction));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void StartReceiving() {
    Dna2PINVOKE.MessageDispatcher_StartReceiving(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public ApiCallback ECallback {
    set {
      // The dispatcher keeps no managed reference to the ApiCallback, so the caller must keep that
      // object alive while it is installed.
      Dna2PINVOKE.MessageDispatcher_ECallback_set(swigCPtr, ApiCallback.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.MessageDispatcher_ECallback_get(swigCPtr);
      // Each read builds a new non-owning ApiCallback wrapper, so disposing it leaves the native
      // callback in place. A zero pointer gives null.
      ApiCallback ret = (cPtr == IntPtr.Zero) ? null : new ApiCallback(cPtr, false);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public void Start() {
    Dna2PINVOKE.MessageDispatcher_Start(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void Stop() {
    Dna2PINVOKE.MessageDispatcher_Stop(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Begin and End are separate calls taking the same transaction. End exists both with and without
  /// a millisecond timeout.
  /// </summary>
  public void ExecuteAsyncBegin(Transaction ptrTransaction) {
    Dna2PINVOKE.MessageDispatcher_ExecuteAsyncBegin(swigCPtr, Transaction.getCPtr(ptrTransaction));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void ExecuteAsyncEnd(Transaction ptrTransaction, uint timeoutMs) {
    Dna2PINVOKE.MessageDispatcher_ExecuteAsyncEnd__SWIG_0(swigCPtr, Transaction.getCPtr(ptrTransaction), timeoutMs);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void ExecuteAsyncEnd(Transaction ptrTransaction) {
    Dna2PINVOKE.MessageDispatcher_ExecuteAsyncEnd__SWIG_1(swigCPtr, Transaction.getCPtr(ptrTransaction));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is an unsigned 32-bit value passed through unchanged; nothing on the managed side
  /// checks its range.
  /// </summary>
  public void RemoveTransactionAtIndex(uint index) {
    Dna2PINVOKE.MessageDispatcher_RemoveTransactionAtIndex(swigCPtr, index);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void ParkTransaction(Transaction ptrTransaction) {
    Dna2PINVOKE.MessageDispatcher_ParkTransaction(swigCPtr, Transaction.getCPtr(ptrTransaction));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void EnqueueTransaction(Transaction ptrTransaction) {
    Dna2PINVOKE.MessageDispatcher_EnqueueTransaction(swigCPtr, Transaction.getCPtr(ptrTransaction));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Composite transactions have their own native entry point and wrapper type.
  /// </summary>
  public void EnqueueTransactionComposite(TransactionComposite ptrTransaction) {
    Dna2PINVOKE.MessageDispatcher_EnqueueTransactionComposite(swigCPtr, TransactionComposite.getCPtr(ptrTransaction));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void Callbacks() {
    Dna2PINVOKE.MessageDispatcher_Callbacks(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the connection's pointer is passed. An owning IPhysicalConnection wrapper deletes its
  /// native object on Dispose or finalization, so keep it referenced for as long as the dispatcher
  /// may use it.
  /// </summary>
  public void SetInterface(IPhysicalConnection interface1) {
    Dna2PINVOKE.MessageDispatcher_SetInterface(swigCPtr, IPhysicalConnection.getCPtr(interface1));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void MultipacketAccumulator(PacketParser parserPtr) {
    Dna2PINVOKE.MessageDispatcher_MultipacketAccumulator(swigCPtr, PacketParser.getCPtr(parserPtr));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Exposes a native map from unsigned short keys to vectors of shared VectorChar pointers,
  /// through an opaque SWIGTYPE handle.
  /// </summary>
  public SWIGTYPE_p_std__mapT_unsigned_short_std__vectorT_std__shared_ptrT_VectorChar_t_t_std__lessT_unsigned_short_t_t _multiMap {
    set {
      Dna2PINVOKE.MessageDispatcher__multiMap_set(swigCPtr, SWIGTYPE_p_std__mapT_unsigned_short_std__vectorT_std__shared_ptrT_VectorChar_t_t_std__lessT_unsigned_short_t_t.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.MessageDispatcher__multiMap_get(swigCPtr);
      // The getter wraps the native pointer with ownership set to false; a zero pointer gives
      // null.
      SWIGTYPE_p_std__mapT_unsigned_short_std__vectorT_std__shared_ptrT_VectorChar_t_t_std__lessT_unsigned_short_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__mapT_unsigned_short_std__vectorT_std__shared_ptrT_VectorChar_t_t_std__lessT_unsigned_short_t_t(cPtr, false);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
