/*
 * Wraps a native command made of a byte identifier and a vector of parameter pointers. The
 * constructors allocate the command natively and own it, including a copy constructor. Assign and
 * AddParameter return non-owning wrappers around the pointer the native side hands back. After
 * some calls, a pending native error is rethrown as a managed exception.
 */
using System;
using System.Runtime.InteropServices;

public class Command : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Command(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Command obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Command() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_Command(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Command() : this(Dna2PINVOKE.new_Command__SWIG_0(), true) {
  }

  public Command(byte commandId) : this(Dna2PINVOKE.new_Command__SWIG_1(commandId), true) {
  }

  /// <summary>
  /// The native copy belongs to the new wrapper. The pending-exception check runs after
  /// construction, so a failed copy surfaces here as a managed exception.
  /// </summary>
  public Command(Command other) : this(Dna2PINVOKE.new_Command__SWIG_2(Command.getCPtr(other)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is created with ownership false, so disposing it frees nothing. A pending native
  /// error is thrown only after that wrapper has been built.
  /// </summary>
  public Command Assign(Command other) {
    Command ret = new Command(Dna2PINVOKE.Command_Assign(swigCPtr, Command.getCPtr(other)), false);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the parameter's handle, or a zero handle for null, and returns a non-owning wrapper.
  /// Unlike Assign, this call does no pending-exception check.
  /// </summary>
  public Command AddParameter(CommandParameter parameter) {
    Command ret = new Command(Dna2PINVOKE.Command_AddParameter(swigCPtr, CommandParameter.getCPtr(parameter)), false);
    return ret;
  }

  public byte CommandId {
    set {
      Dna2PINVOKE.Command_CommandId_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.Command_CommandId_get(swigCPtr);
      return ret;
    } 
  }

  public VectorCommandParameterPtrS Parameters {
    set {
      Dna2PINVOKE.Command_Parameters_set(swigCPtr, VectorCommandParameterPtrS.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.Command_Parameters_get(swigCPtr);
      // The vector wrapper does not own its pointer, so disposing it leaves the command's
      // parameters untouched.
      VectorCommandParameterPtrS ret = (cPtr == IntPtr.Zero) ? null : new VectorCommandParameterPtrS(cPtr, false);
      return ret;
    } 
  }

  public int GetParametersSize() {
    int ret = Dna2PINVOKE.Command_GetParametersSize(swigCPtr);
    return ret;
  }

}
