// In the global namespace: namespace Dna2 would clash with the SWIG module class Dna2.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native logging callback whose OnMessage can be overridden in C#. When a subclass overrides it, a
/// delegate is handed to the native object so that native log messages reach the managed override.
/// </summary>
public class LogCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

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

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_LogCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Called both from managed code and, through the delegate, from native code. If a subclass
  /// overrides this method, a base call from inside that override lands here and takes the explicit
  /// native entry. That entry runs the native default body instead of dispatching back into the
  /// override and recursing.
  /// </summary>
  public virtual void OnMessage(LogLevel verbosityLevel, string fileName, int line, string message) {
    if (SwigDerivedClassHasMethod("OnMessage", swigMethodTypes0))
      Dna2PINVOKE.LogCallback_OnMessageSwigExplicitLogCallback(swigCPtr, (int)verbosityLevel, fileName, line, message);
    else
      Dna2PINVOKE.LogCallback_OnMessage(swigCPtr, (int)verbosityLevel, fileName, line, message);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a new native object, then connects the delegate. The connect must come after
  /// the pointer is stored, because it passes swigCPtr.
  /// </summary>
  public LogCallback() : this(Dna2PINVOKE.new_LogCallback(), true) {
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateLogCallback_0(int verbosityLevel, string fileName, int line, string message);

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnMessage", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateLogCallback_0(SwigDirectorMethodOnMessage);
    // The delegate stays null when no subclass overrides OnMessage, so native code keeps its own
    // implementation.
    Dna2PINVOKE.LogCallback_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Finds the OnMessage with exactly the given parameter types and reports whether a subclass
  /// declared it. For a plain LogCallback the declaring type is LogCallback itself, and
  /// IsSubclassOf returns false for the same type. An overload with other parameters does not
  /// count.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(LogCallback));
    return hasDerivedMethod;
  }

  private void SwigDirectorMethodOnMessage(int verbosityLevel, string fileName, int line, string message) {
    // Native code passes the level as an int. It is cast back to LogLevel and OnMessage is called
    // virtually, which reaches the override.
    OnMessage((LogLevel)verbosityLevel, fileName, line, message);
  }

  /// <summary>
  /// Held in a field so the garbage collector does not reclaim the delegate while native code holds
  /// the function pointer made from it.
  /// </summary>
  private SwigDelegateLogCallback_0 swigDelegate0;

  /// <summary>
  /// The exact signature used in the reflection lookup. It must match OnMessage's parameters, or
  /// overrides will not be detected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(LogLevel), typeof(string), typeof(int), typeof(string) };
}
