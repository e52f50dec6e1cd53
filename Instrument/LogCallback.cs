/*
 * Lets managed code receive native log records. The public constructor allocates an owned native
 * callback object and then connects a delegate to it, but only when the runtime type overrides
 * OnMessage. Native code calls that delegate with an int level, SwigDirectorMethodOnMessage casts
 * it to LogLevel, and the virtual OnMessage call then reaches the override.
 */
namespace Instrument {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Director for the native log sink: the native library reports each log record through
/// OnMessage, which a subclass overrides to forward the record to its own logger.
/// </summary>
public class LogCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Held in a field so the delegate is not collected while native code holds a function pointer
  /// made from it; it stays null when OnMessage is not overridden.
  /// </summary>
  private SwigDelegateLogCallback_0 swigDelegate0;

  internal LogCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogCallback() {
    Dispose(false);
  }

  public virtual void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Unlike the other wrappers here, the handle is zeroed even when this object does not own the
  /// native callback.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        dna2InstrumentPINVOKE.delete_LogCallback(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// As in IStatusCallback, calling base from an override runs the native base implementation.
  /// </summary>
  public virtual void OnMessage(LogLevel verbosityLevel, string fileName, int line, string message) {
    // An overriding subclass that calls base lands here and takes the explicit entry point;
    // without an override the ordinary native entry point is used.
    if (SwigDerivedClassHasMethod("OnMessage", swigMethodTypes0))
      dna2InstrumentPINVOKE.LogCallback_OnMessageSwigExplicitLogCallback(swigCPtr, (int)verbosityLevel, fileName, line, message);
    else
      dna2InstrumentPINVOKE.LogCallback_OnMessage(swigCPtr, (int)verbosityLevel, fileName, line, message);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
  }

  public LogCallback() : this(dna2InstrumentPINVOKE.new_LogCallback(), true) {
    // Connecting runs after the native object exists, since the connect call needs swigCPtr.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnMessage", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateLogCallback_0(SwigDirectorMethodOnMessage);
    dna2InstrumentPINVOKE.LogCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod searches the runtime type for OnMessage with exactly the swigMethodTypes0
    // parameter types, so an OnMessage overload with other parameters does not count as an
    // override.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(LogCallback));
    return hasDerivedMethod;
  }

  private void SwigDirectorMethodOnMessage(int verbosityLevel, string fileName, int line, string message) {
    OnMessage((LogLevel)verbosityLevel, fileName, line, message);
  }

  public delegate void SwigDelegateLogCallback_0(int verbosityLevel, string fileName, int line, string message);

  /// <summary>
  /// Must match OnMessage's parameter list in order; a mismatch makes GetMethod return null.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(LogLevel), typeof(string), typeof(int), typeof(string) };
}

}
