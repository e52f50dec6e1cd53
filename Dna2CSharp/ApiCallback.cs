/*
 * Lets managed code receive calls from native code by subclassing this type and overriding its
 * virtual handlers. The public constructor creates the native object and then connects it. For
 * each handler a subclass overrides, a delegate to a private trampoline is handed to the native
 * side. Native code calls that delegate with raw pointers, and the trampoline wraps each pointer
 * in an owning managed object before invoking the override. Handlers that are not overridden are
 * passed as null delegates. Every handler call rethrows any pending native exception, except
 * ConnectionError.
 */
using System;
using System.Runtime.InteropServices;

public class ApiCallback : IDisposable {
  /// <summary>
  /// Native handle; it is zeroed on dispose so any later disposal does nothing.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Signatures the native side calls back through; pointer arguments arrive raw and are wrapped by
  /// the matching trampoline below.
  /// </summary>
  public delegate void SwigDelegateApiCallback_0(IntPtr event_);
  public delegate void SwigDelegateApiCallback_1(IntPtr error);
  public delegate void SwigDelegateApiCallback_2(IntPtr transactionDiscovery);
  public delegate void SwigDelegateApiCallback_3(IntPtr transactionCommand);
  public delegate void SwigDelegateApiCallback_4(IntPtr transactionBulk);
  public delegate void SwigDelegateApiCallback_5(IntPtr transactionReverseBulk);
  public delegate void SwigDelegateApiCallback_6();

  internal ApiCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApiCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ApiCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_ApiCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Held in fields so each delegate stays reachable as long as this object does, since the native
  /// side keeps only a function pointer to it.
  /// </summary>
  private SwigDelegateApiCallback_0 swigDelegate0;
  private SwigDelegateApiCallback_1 swigDelegate1;
  private SwigDelegateApiCallback_2 swigDelegate2;
  private SwigDelegateApiCallback_3 swigDelegate3;
  private SwigDelegateApiCallback_4 swigDelegate4;
  private SwigDelegateApiCallback_5 swigDelegate5;
  private SwigDelegateApiCallback_6 swigDelegate6;

  /// <summary>
  /// Exact parameter lists for finding each handler by reflection, so the lookup matches the
  /// handler's own signature even if a subclass adds overloads with other parameters.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Event) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Error) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(TransactionDiscovery) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(TransactionCommand) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(TransactionCompositeBulk) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(TransactionCompositeReverseBulk) };
  private static Type[] swigMethodTypes6 = new Type[] {  };

  /// <summary>
  /// If a subclass overrides OnEvent and calls base.OnEvent, this takes the explicit native entry
  /// point, which runs the base behaviour without dispatching back into the override and looping.
  /// Otherwise it uses the ordinary entry point. The reflection check runs on every call.
  /// </summary>
  public virtual void OnEvent(Event event_) {
    if (SwigDerivedClassHasMethod("OnEvent", swigMethodTypes0)) Dna2PINVOKE.ApiCallback_OnEventSwigExplicitApiCallback(swigCPtr, Event.getCPtr(event_)); else Dna2PINVOKE.ApiCallback_OnEvent(swigCPtr, Event.getCPtr(event_));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same dispatch as OnEvent, keyed on the OnError signature.
  /// </summary>
  public virtual void OnError(Error error) {
    if (SwigDerivedClassHasMethod("OnError", swigMethodTypes1)) Dna2PINVOKE.ApiCallback_OnErrorSwigExplicitApiCallback(swigCPtr, Error.getCPtr(error)); else Dna2PINVOKE.ApiCallback_OnError(swigCPtr, Error.getCPtr(error));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Not virtual and not connected to any delegate, so subclasses cannot intercept it; it always
  /// forwards straight to the native method.
  /// </summary>
  public void OnTransaction(Transaction ptrTransaction) {
    Dna2PINVOKE.ApiCallback_OnTransaction(swigCPtr, Transaction.getCPtr(ptrTransaction));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void OnTransactionComposite(TransactionComposite ptrTransaction) {
    Dna2PINVOKE.ApiCallback_OnTransactionComposite(swigCPtr, TransactionComposite.getCPtr(ptrTransaction));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void OnDiscovery(TransactionDiscovery transactionDiscovery) {
    if (SwigDerivedClassHasMethod("OnDiscovery", swigMethodTypes2)) Dna2PINVOKE.ApiCallback_OnDiscoverySwigExplicitApiCallback(swigCPtr, TransactionDiscovery.getCPtr(transactionDiscovery)); else Dna2PINVOKE.ApiCallback_OnDiscovery(swigCPtr, TransactionDiscovery.getCPtr(transactionDiscovery));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void OnCommand(TransactionCommand transactionCommand) {
    if (SwigDerivedClassHasMethod("OnCommand", swigMethodTypes3)) Dna2PINVOKE.ApiCallback_OnCommandSwigExplicitApiCallback(swigCPtr, TransactionCommand.getCPtr(transactionCommand)); else Dna2PINVOKE.ApiCallback_OnCommand(swigCPtr, TransactionCommand.getCPtr(transactionCommand));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void OnBulk(TransactionCompositeBulk transactionBulk) {
    if (SwigDerivedClassHasMethod("OnBulk", swigMethodTypes4)) Dna2PINVOKE.ApiCallback_OnBulkSwigExplicitApiCallback(swigCPtr, TransactionCompositeBulk.getCPtr(transactionBulk)); else Dna2PINVOKE.ApiCallback_OnBulk(swigCPtr, TransactionCompositeBulk.getCPtr(transactionBulk));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void OnReverseBulk(TransactionCompositeReverseBulk transactionReverseBulk) {
    if (SwigDerivedClassHasMethod("OnReverseBulk", swigMethodTypes5)) Dna2PINVOKE.ApiCallback_OnReverseBulkSwigExplicitApiCallback(swigCPtr, TransactionCompositeReverseBulk.getCPtr(transactionReverseBulk)); else Dna2PINVOKE.ApiCallback_OnReverseBulk(swigCPtr, TransactionCompositeReverseBulk.getCPtr(transactionReverseBulk));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other handlers, no pending native exception is checked after this call.
  /// </summary>
  public virtual void ConnectionError() {
    if (SwigDerivedClassHasMethod("ConnectionError", swigMethodTypes6)) Dna2PINVOKE.ApiCallback_ConnectionErrorSwigExplicitApiCallback(swigCPtr); else Dna2PINVOKE.ApiCallback_ConnectionError(swigCPtr);
  }

  /// <summary>
  /// The native object must exist before SwigDirectorConnect runs, because connecting passes its
  /// handle. GetType already returns the subclass during this base constructor, so the reflection
  /// checks see overrides even before the subclass constructor body runs.
  /// </summary>
  public ApiCallback() : this(Dna2PINVOKE.new_ApiCallback(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// A delegate is created only for handlers the runtime type overrides; the rest are passed as
  /// null. For a subclass overriding only OnError, swigDelegate1 is set and the other six arguments
  /// are null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateApiCallback_0(SwigDirectorMethodOnEvent);
    if (SwigDerivedClassHasMethod("OnError", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateApiCallback_1(SwigDirectorMethodOnError);
    if (SwigDerivedClassHasMethod("OnDiscovery", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateApiCallback_2(SwigDirectorMethodOnDiscovery);
    if (SwigDerivedClassHasMethod("OnCommand", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateApiCallback_3(SwigDirectorMethodOnCommand);
    if (SwigDerivedClassHasMethod("OnBulk", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateApiCallback_4(SwigDirectorMethodOnBulk);
    if (SwigDerivedClassHasMethod("OnReverseBulk", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateApiCallback_5(SwigDirectorMethodOnReverseBulk);
    if (SwigDerivedClassHasMethod("ConnectionError", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateApiCallback_6(SwigDirectorMethodConnectionError);
    Dna2PINVOKE.ApiCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  /// <summary>
  /// GetMethod searches the runtime type for the exact signature and returns its most-derived
  /// declaration. IsSubclassOf is false when ApiCallback itself declares the method, since a type
  /// is not its own subclass. For class C : ApiCallback overriding OnBulk, DeclaringType is C and
  /// the result is true; for a plain ApiCallback it is ApiCallback, giving false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ApiCallback));
    return hasDerivedMethod;
  }

  /// <summary>
  /// A zero pointer becomes null; otherwise the new wrapper is told it owns the native object, so
  /// disposing or finalizing it deletes that object.
  /// </summary>
  private void SwigDirectorMethodOnEvent(IntPtr event_) {
    OnEvent((event_ == IntPtr.Zero) ? null : new Event(event_, true));
  }

  private void SwigDirectorMethodOnError(IntPtr error) {
    OnError((error == IntPtr.Zero) ? null : new Error(error, true));
  }

  private void SwigDirectorMethodOnDiscovery(IntPtr transactionDiscovery) {
    OnDiscovery((transactionDiscovery == IntPtr.Zero) ? null : new TransactionDiscovery(transactionDiscovery, true));
  }

  private void SwigDirectorMethodOnCommand(IntPtr transactionCommand) {
    OnCommand((transactionCommand == IntPtr.Zero) ? null : new TransactionCommand(transactionCommand, true));
  }

  private void SwigDirectorMethodOnBulk(IntPtr transactionBulk) {
    OnBulk((transactionBulk == IntPtr.Zero) ? null : new TransactionCompositeBulk(transactionBulk, true));
  }

  private void SwigDirectorMethodOnReverseBulk(IntPtr transactionReverseBulk) {
    OnReverseBulk((transactionReverseBulk == IntPtr.Zero) ? null : new TransactionCompositeReverseBulk(transactionReverseBulk, true));
  }

  /// <summary>
  /// The native side passes no arguments here, so there is nothing to wrap before calling the
  /// override.
  /// </summary>
  private void SwigDirectorMethodConnectionError() {
    ConnectionError();
  }

}
