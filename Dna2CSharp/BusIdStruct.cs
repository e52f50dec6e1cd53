/*
 * Wraps a native struct behind a stored pointer and exposes a ushort Id plus two nested views:
 * StructsBit, with three ushort fields, and StructsByte, with two byte fields. Each view is a
 * wrapper of the same kind. Every property get or set goes straight through a Dna2PINVOKE call on
 * the stored pointer, so no field value is cached on the managed side. Ownership is fixed at
 * construction: the public constructors create a native object and own it, while the wrappers
 * returned by the Data and Bytes getters are built with ownership false.
 */
using System;
using System.Runtime.InteropServices;

public class BusIdStruct : IDisposable {
  /// <summary>
  /// Pointer to the native object. HandleRef keeps this wrapper reachable until a native call that
  /// takes it returns, so the finalizer cannot run in the middle of that call. It becomes a zero
  /// handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must release the native object. It is cleared before the delete
  /// call, so a second Dispose cannot release the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal BusIdStruct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null object maps to a zero pointer
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(BusIdStruct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BusIdStruct() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared by Dispose and the finalizer. The lock serializes the two, and because the handle is
  /// zeroed on the first pass, later calls fall through and do nothing. A non-owning wrapper only
  /// drops its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BusIdStruct(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BusIdStruct.StructsBit Data {
    set {
      // A null value reaches the native setter as a zero pointer through getCPtr.
      Dna2PINVOKE.BusIdStruct_Data_set(swigCPtr, BusIdStruct.StructsBit.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BusIdStruct_Data_get(swigCPtr);
      // Each read builds a new wrapper with ownership false, so disposing it never calls
      // delete_BusIdStruct_StructsBit. A zero pointer from the native side yields null.
      BusIdStruct.StructsBit ret = (cPtr == IntPtr.Zero) ? null : new BusIdStruct.StructsBit(cPtr, false);
      return ret;
    } 
  }

  public BusIdStruct.StructsByte Bytes {
    set {
      Dna2PINVOKE.BusIdStruct_Bytes_set(swigCPtr, BusIdStruct.StructsByte.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BusIdStruct_Bytes_get(swigCPtr);
      // Same non-owning rule as Data: the returned StructsByte never releases the pointer it was
      // given.
      BusIdStruct.StructsByte ret = (cPtr == IntPtr.Zero) ? null : new BusIdStruct.StructsByte(cPtr, false);
      return ret;
    } 
  }

  public ushort Id {
    set {
      Dna2PINVOKE.BusIdStruct_Id_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BusIdStruct_Id_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates the native object and takes ownership, so this instance's Dispose or finalizer calls
  /// delete_BusIdStruct exactly once.
  /// </summary>
  public BusIdStruct() : this(Dna2PINVOKE.new_BusIdStruct(), true) {
  }

  public class StructsBit : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal StructsBit(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(BusIdStruct.StructsBit obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~StructsBit() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same release pattern as the outer class, using delete_BusIdStruct_StructsBit. For instances
    /// obtained from BusIdStruct.Data the ownership flag is false, so only the pointer is cleared.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            Dna2PINVOKE.delete_BusIdStruct_StructsBit(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public ushort Nodeid {
      set {
        Dna2PINVOKE.BusIdStruct_StructsBit_Nodeid_set(swigCPtr, value);
      } 
      get {
        ushort ret = Dna2PINVOKE.BusIdStruct_StructsBit_Nodeid_get(swigCPtr);
        return ret;
      } 
    }

    public ushort MessageType {
      set {
        Dna2PINVOKE.BusIdStruct_StructsBit_MessageType_set(swigCPtr, value);
      } 
      get {
        ushort ret = Dna2PINVOKE.BusIdStruct_StructsBit_MessageType_get(swigCPtr);
        return ret;
      } 
    }

    public ushort Reserved {
      set {
        Dna2PINVOKE.BusIdStruct_StructsBit_Reserved_set(swigCPtr, value);
      } 
      get {
        ushort ret = Dna2PINVOKE.BusIdStruct_StructsBit_Reserved_get(swigCPtr);
        return ret;
      } 
    }

    /// <summary>
    /// A stand-alone instance that owns its native object, unlike the views returned by
    /// BusIdStruct.Data.
    /// </summary>
    public StructsBit() : this(Dna2PINVOKE.new_BusIdStruct_StructsBit(), true) {
    }

  }

  public class StructsByte : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal StructsByte(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(BusIdStruct.StructsByte obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~StructsByte() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Views returned by BusIdStruct.Bytes never reach delete_BusIdStruct_StructsByte here, because
    /// they are built without ownership.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            Dna2PINVOKE.delete_BusIdStruct_StructsByte(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public byte Lsb {
      set {
        Dna2PINVOKE.BusIdStruct_StructsByte_Lsb_set(swigCPtr, value);
      } 
      get {
        byte ret = Dna2PINVOKE.BusIdStruct_StructsByte_Lsb_get(swigCPtr);
        return ret;
      } 
    }

    public byte Msb {
      set {
        Dna2PINVOKE.BusIdStruct_StructsByte_Msb_set(swigCPtr, value);
      } 
      get {
        byte ret = Dna2PINVOKE.BusIdStruct_StructsByte_Msb_get(swigCPtr);
        return ret;
      } 
    }

    /// <summary>
    /// Owning constructor; disposing this instance releases its native object.
    /// </summary>
    public StructsByte() : this(Dna2PINVOKE.new_BusIdStruct_StructsByte(), true) {
    }

  }

}
