/*
 * Wraps one native log record made of a verbosity level, a source file name, a line number and a
 * message text. The public constructor allocates and owns the record, and Dispose or the finalizer
 * frees it once. The string fields check for a pending native error after each transfer, while the
 * numeric fields do not.
 */
using System;
using System.Runtime.InteropServices;

public class DeferredLoggerMessages : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DeferredLoggerMessages(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeferredLoggerMessages obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeferredLoggerMessages() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock, and clearing the flag before the delete, keep the record from being freed twice when
  /// Dispose and the finalizer overlap.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_DeferredLoggerMessages(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The level is stored natively as an int and cast back unchecked, so a number that no LogLevel
  /// member names is returned as is.
  /// </summary>
  public LogLevel VerbosityLevel {
    set {
      Dna2PINVOKE.DeferredLoggerMessages_VerbosityLevel_set(swigCPtr, (int)value);
    } 
    get {
      LogLevel ret = (LogLevel)Dna2PINVOKE.DeferredLoggerMessages_VerbosityLevel_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The string is marshalled on each access, and a native error raised during the transfer is
  /// rethrown here.
  /// </summary>
  public string FileName {
    set {
      Dna2PINVOKE.DeferredLoggerMessages_FileName_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Dna2PINVOKE.DeferredLoggerMessages_FileName_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A plain int with no error check and no range limit applied on this side.
  /// </summary>
  public int Line {
    set {
      Dna2PINVOKE.DeferredLoggerMessages_Line_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.DeferredLoggerMessages_Line_get(swigCPtr);
      return ret;
    } 
  }

  public string Message {
    set {
      Dna2PINVOKE.DeferredLoggerMessages_Message_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Dna2PINVOKE.DeferredLoggerMessages_Message_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DeferredLoggerMessages() : this(Dna2PINVOKE.new_DeferredLoggerMessages(), true) {
  }

}
