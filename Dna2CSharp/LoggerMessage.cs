/*
 * Holds one native log record with a level, a file name, a line and a message, and each property
 * reads or writes the native field on every access. A LoggerMessage made by the public constructor
 * owns its native record, while one built through the internal constructor owns it only if
 * cMemoryOwn is true.
 */
using System;
using System.Runtime.InteropServices;

public class LoggerMessage : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LoggerMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LoggerMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LoggerMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_LoggerMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The value is cast to and from int in both directions, so a native level that matches no
  /// LogLevel member still comes back as that numeric LogLevel.
  /// </summary>
  public LogLevel VerbosityLevel {
    set {
      Dna2PINVOKE.LoggerMessage_VerbosityLevel_set(swigCPtr, (int)value);
    } 
    get {
      LogLevel ret = (LogLevel)Dna2PINVOKE.LoggerMessage_VerbosityLevel_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Both accessors check for an exception left pending by the native call and throw it before
  /// returning.
  /// </summary>
  public string FileName {
    set {
      Dna2PINVOKE.LoggerMessage_FileName_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Dna2PINVOKE.LoggerMessage_FileName_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A plain int field, with no pending-exception check after either call, unlike the string
  /// properties.
  /// </summary>
  public int Line {
    set {
      Dna2PINVOKE.LoggerMessage_Line_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.LoggerMessage_Line_get(swigCPtr);
      return ret;
    } 
  }

  public string Message {
    set {
      Dna2PINVOKE.LoggerMessage_Message_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Dna2PINVOKE.LoggerMessage_Message_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public LoggerMessage() : this(Dna2PINVOKE.new_LoggerMessage(), true) {
  }

}
