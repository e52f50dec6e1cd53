// In the global namespace: namespace Dna2 would clash with the SWIG module class Dna2.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a native logger. Each member forwards straight to Dna2PINVOKE, converting enum
/// values to int on the way in and back to LogLevel on the way out.
/// </summary>
public class LoggerAsync : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal LoggerAsync(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LoggerAsync obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LoggerAsync() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Three steps together delete the native object at most once under repeated or concurrent
  /// disposal: the instance lock, the zero-handle check, and clearing the ownership flag before the
  /// delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_LoggerAsync(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The level is sent as its integer value. File and line pass through as given, so callers supply
  /// their own source location.
  /// </summary>
  public void Print(LogLevel verbosityLevel, string file, int line, string message) {
    Dna2PINVOKE.LoggerAsync_Print(swigCPtr, (int)verbosityLevel, file, line, message);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets both thresholds in one native call. The LevelScreen and LevelFile properties read or
  /// write them one at a time.
  /// </summary>
  public void SetLevel(LogLevel levelScreen, LogLevel levelFile) {
    Dna2PINVOKE.LoggerAsync_SetLevel(swigCPtr, (int)levelScreen, (int)levelFile);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFileName(string fileName) {
    Dna2PINVOKE.LoggerAsync_SetFileName(swigCPtr, fileName);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void Enable() {
    Dna2PINVOKE.LoggerAsync_Enable(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void Disable() {
    Dna2PINVOKE.LoggerAsync_Disable(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEnabled {
    set {
      Dna2PINVOKE.LoggerAsync_IsEnabled_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = Dna2PINVOKE.LoggerAsync_IsEnabled_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public LogLevel LevelScreen {
    set {
      Dna2PINVOKE.LoggerAsync_LevelScreen_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The native int is cast to LogLevel without a check. A value with no named member comes
      // back as that raw number instead of raising an error.
      LogLevel ret = (LogLevel)Dna2PINVOKE.LoggerAsync_LevelScreen_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public LogLevel LevelFile {
    set {
      Dna2PINVOKE.LoggerAsync_LevelFile_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      LogLevel ret = (LogLevel)Dna2PINVOKE.LoggerAsync_LevelFile_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public void SetLogType(LogTypes logType) {
    Dna2PINVOKE.LoggerAsync_SetLogType(swigCPtr, (int)logType);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The getter builds a new non-owning wrapper on each read. Two reads therefore give distinct
  /// objects for one native callback, and disposing one does not delete the native object. A zero
  /// pointer yields null.
  /// </summary>
  public LogCallback LCallback {
    set {
      // Only the pointer is passed, and this wrapper keeps no reference to the LogCallback. A
      // LogCallback made with its public constructor deletes its native object when disposed or
      // finalized, so the caller must keep it alive while the logger may use it.
      Dna2PINVOKE.LoggerAsync_LCallback_set(swigCPtr, LogCallback.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.LoggerAsync_LCallback_get(swigCPtr);
      LogCallback ret = (cPtr == IntPtr.Zero) ? null : new LogCallback(cPtr, false);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Passing null sends a zero pointer to native code, following LogCallback.getCPtr.
  /// </summary>
  public void SetCallback(LogCallback cb) {
    Dna2PINVOKE.LoggerAsync_SetCallback(swigCPtr, LogCallback.getCPtr(cb));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public void DelCallback() {
    Dna2PINVOKE.LoggerAsync_DelCallback(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The DeferredLoggerMessages wrapper keeps its own ownership flag; only its pointer is passed.
  /// </summary>
  public void Deffer(DeferredLoggerMessages value) {
    Dna2PINVOKE.LoggerAsync_Deffer(swigCPtr, DeferredLoggerMessages.getCPtr(value));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public DeferredLoggerMessages Recall() {
    // Each call wraps the returned pointer with ownership. The caller is responsible for disposing
    // the DeferredLoggerMessages it receives.
    DeferredLoggerMessages ret = new DeferredLoggerMessages(Dna2PINVOKE.LoggerAsync_Recall(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
