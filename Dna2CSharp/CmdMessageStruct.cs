/*
 * Wraps a native command message in a managed class. It pairs a service structure with a data
 * pointer and follows the same ownership rule: the public constructor allocates and owns the
 * native object, and Dispose or the finalizer frees it once. Getters hand back wrappers that do
 * not own their pointers.
 */
using System;
using System.Runtime.InteropServices;

public class CmdMessageStruct : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CmdMessageStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so passing null to a setter sends the native side a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(CmdMessageStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CmdMessageStruct() {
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
          Dna2PINVOKE.delete_CmdMessageStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CmdServiceStruct CmdEvtServiceStruct {
    set {
      Dna2PINVOKE.CmdMessageStruct_CmdEvtServiceStruct_set(swigCPtr, CmdServiceStruct.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.CmdMessageStruct_CmdEvtServiceStruct_get(swigCPtr);
      CmdServiceStruct ret = (cPtr == IntPtr.Zero) ? null : new CmdServiceStruct(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char Data {
    set {
      Dna2PINVOKE.CmdMessageStruct_Data_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      // The returned wrapper does not own the pointer, and nothing in it keeps this object alive,
      // so its lifetime rests with the native memory.
      IntPtr cPtr = Dna2PINVOKE.CmdMessageStruct_Data_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public CmdMessageStruct() : this(Dna2PINVOKE.new_CmdMessageStruct(), true) {
  }

}
