/*
 * Wraps a native parameter value record whose fields are read and written through Dna2PINVOKE
 * calls, one getter and setter pair per typed field, so the values live only in native memory. A
 * wrapper made by the public constructor owns its record and frees it in Dispose or in the
 * finalizer; one made from a borrowed pointer only drops its handle. The byte array field is
 * handed over as a pointer wrapper, not copied into managed memory.
 */
using System;
using System.Runtime.InteropServices;

public class ParameterValue : IDisposable {
  /// <summary>
  /// Keeps this wrapper reachable during each native call that receives the pointer; it becomes a
  /// zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ParameterValue(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParameterValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParameterValue() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make repeated calls harmless, and the owner flag is cleared
  /// before the delete so the record is freed at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_ParameterValue(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each property goes to native memory on every get and set, so a value set here is read back by
  /// the native code without any further step.
  /// </summary>
  public byte enum8 {
    set {
      Dna2PINVOKE.ParameterValue_enum8_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.ParameterValue_enum8_get(swigCPtr);
      return ret;
    } 
  }

  public byte uint8 {
    set {
      Dna2PINVOKE.ParameterValue_uint8_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.ParameterValue_uint8_get(swigCPtr);
      return ret;
    } 
  }

  public ushort enum16 {
    set {
      Dna2PINVOKE.ParameterValue_enum16_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.ParameterValue_enum16_get(swigCPtr);
      return ret;
    } 
  }

  public ushort uint16 {
    set {
      Dna2PINVOKE.ParameterValue_uint16_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.ParameterValue_uint16_get(swigCPtr);
      return ret;
    } 
  }

  public uint enum32 {
    set {
      Dna2PINVOKE.ParameterValue_enum32_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.ParameterValue_enum32_get(swigCPtr);
      return ret;
    } 
  }

  public uint uint32 {
    set {
      Dna2PINVOKE.ParameterValue_uint32_set(swigCPtr, value);
    } 
    get {
      uint ret = Dna2PINVOKE.ParameterValue_uint32_get(swigCPtr);
      return ret;
    } 
  }

  public sbyte int8 {
    set {
      Dna2PINVOKE.ParameterValue_int8_set(swigCPtr, value);
    } 
    get {
      sbyte ret = Dna2PINVOKE.ParameterValue_int8_get(swigCPtr);
      return ret;
    } 
  }

  public short int16 {
    set {
      Dna2PINVOKE.ParameterValue_int16_set(swigCPtr, value);
    } 
    get {
      short ret = Dna2PINVOKE.ParameterValue_int16_get(swigCPtr);
      return ret;
    } 
  }

  public int int32 {
    set {
      Dna2PINVOKE.ParameterValue_int32_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.ParameterValue_int32_get(swigCPtr);
      return ret;
    } 
  }

  public float float4 {
    set {
      Dna2PINVOKE.ParameterValue_float4_set(swigCPtr, value);
    } 
    get {
      float ret = Dna2PINVOKE.ParameterValue_float4_get(swigCPtr);
      return ret;
    } 
  }

  public double double8 {
    set {
      Dna2PINVOKE.ParameterValue_double8_set(swigCPtr, value);
    } 
    get {
      double ret = Dna2PINVOKE.ParameterValue_double8_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns null for a zero pointer; otherwise it builds a wrapper with the owner flag
  /// false, so disposing that wrapper never frees the bytes it points to.
  /// </summary>
  public SWIGTYPE_p_unsigned_char byteArr {
    set {
      Dna2PINVOKE.ParameterValue_byteArr_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.ParameterValue_byteArr_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native record and owns it, so it should be disposed, or it stays allocated
  /// until the finalizer runs.
  /// </summary>
  public ParameterValue() : this(Dna2PINVOKE.new_ParameterValue(), true) {
  }

}
