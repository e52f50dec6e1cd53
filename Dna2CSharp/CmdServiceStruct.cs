/*
 * Wraps a native service structure whose Data field is itself a nested native structure holding
 * two byte identifiers. The outer and nested wrappers each keep their own handle and ownership
 * flag. Each one frees its native object on Dispose or finalization only if it allocated that
 * object itself. Reads of Data return a non-owning nested wrapper, and writes pass the nested
 * handle down.
 */
using System;
using System.Runtime.InteropServices;

public class CmdServiceStruct : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CmdServiceStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CmdServiceStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CmdServiceStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking and clearing the flag before the delete keep a second Dispose, or the finalizer, from
  /// deleting again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_CmdServiceStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The nested wrapper follows the same rules as its outer class. Disposing the outer object does
  /// not dispose nested wrappers, and a nested wrapper obtained from Data never frees anything.
  /// </summary>
  public class Structs : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
  
    internal Structs(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
  
    internal static HandleRef getCPtr(CmdServiceStruct.Structs obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  
    ~Structs() {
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
            Dna2PINVOKE.delete_CmdServiceStruct_Structs(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public byte CmdEvtId {
      set {
        Dna2PINVOKE.CmdServiceStruct_Structs_CmdEvtId_set(swigCPtr, value);
      } 
      get {
        byte ret = Dna2PINVOKE.CmdServiceStruct_Structs_CmdEvtId_get(swigCPtr);
        return ret;
      } 
    }

    public byte ServiceId {
      set {
        Dna2PINVOKE.CmdServiceStruct_Structs_ServiceId_set(swigCPtr, value);
      } 
      get {
        byte ret = Dna2PINVOKE.CmdServiceStruct_Structs_ServiceId_get(swigCPtr);
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a standalone nested structure that this wrapper owns, separate from any outer
    /// object's Data.
    /// </summary>
    public Structs() : this(Dna2PINVOKE.new_CmdServiceStruct_Structs(), true) {
    }
  
  }

  public CmdServiceStruct.Structs Data {
    set {
      // Passing null sends a zero handle, so the native setter receives a null pointer.
      Dna2PINVOKE.CmdServiceStruct_Data_set(swigCPtr, CmdServiceStruct.Structs.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.CmdServiceStruct_Data_get(swigCPtr);
      CmdServiceStruct.Structs ret = (cPtr == IntPtr.Zero) ? null : new CmdServiceStruct.Structs(cPtr, false);
      return ret;
    } 
  }

  public byte Id {
    set {
      Dna2PINVOKE.CmdServiceStruct_Id_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.CmdServiceStruct_Id_get(swigCPtr);
      return ret;
    } 
  }

  public CmdServiceStruct() : this(Dna2PINVOKE.new_CmdServiceStruct(), true) {
  }

}
