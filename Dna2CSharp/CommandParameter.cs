/*
 * Wraps a native command parameter: a type tag, a value object and a name, plus size, text and
 * float conversions computed natively. The constructors allocate and own the native object. Every
 * property and method checks for a pending native error after its call and rethrows it as a
 * managed exception. The ownership flag here is private and named differently from the other
 * wrappers, but Dispose follows the same once-only release.
 */
using System;
using System.Runtime.InteropServices;

public class CommandParameter : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal CommandParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CommandParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CommandParameter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_CommandParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CommandParameter() : this(Dna2PINVOKE.new_CommandParameter__SWIG_0(), true) {
  }

  /// <summary>
  /// The enum crosses the boundary as its int value, the value crosses as its handle (zero for
  /// null), and the name crosses as a marshalled string.
  /// </summary>
  public CommandParameter(CommandsParameterTypes paramType, ParameterValue value, String name) : this(Dna2PINVOKE.new_CommandParameter__SWIG_1((int)paramType, ParameterValue.getCPtr(value), name), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public CommandParameter(CommandsParameterTypes paramType, ParameterValue value) : this(Dna2PINVOKE.new_CommandParameter__SWIG_2((int)paramType, ParameterValue.getCPtr(value)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast back without any range check, so a number outside the enum's defined
  /// members still comes back as that raw value.
  /// </summary>
  public CommandsParameterTypes Type {
    set {
      Dna2PINVOKE.CommandParameter_Type_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      CommandsParameterTypes ret = (CommandsParameterTypes)Dna2PINVOKE.CommandParameter_Type_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ParameterValue Value {
    set {
      Dna2PINVOKE.CommandParameter_Value_set(swigCPtr, ParameterValue.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The wrapper is built before the error check, and it does not own the native value, so
      // disposing it never frees the parameter's storage.
      IntPtr cPtr = Dna2PINVOKE.CommandParameter_Value_get(swigCPtr);
      ParameterValue ret = (cPtr == IntPtr.Zero) ? null : new ParameterValue(cPtr, false);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string Name {
    set {
      Dna2PINVOKE.CommandParameter_Name_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Dna2PINVOKE.CommandParameter_Name_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The size, string and float results below come entirely from the native side; each one is
  /// returned only if no native error is pending.
  /// </summary>
  public int Size() {
    int ret = Dna2PINVOKE.CommandParameter_Size(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ToStringS() {
    string ret = Dna2PINVOKE.CommandParameter_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ValueToString() {
    string ret = Dna2PINVOKE.CommandParameter_ValueToString(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float AsFloat() {
    float ret = Dna2PINVOKE.CommandParameter_AsFloat(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
