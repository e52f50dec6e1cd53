/*
 * Read/write property view of a native module version record holding a reverse bulk status byte
 * and a version byte pointer, bound to its own native entry points. Every get or set is a direct
 * native call, so no state is held in managed memory beyond the handle and the ownership flag.
 */
namespace Ralnedex.Dna2.Embedded {

using System;
using System.Runtime.InteropServices;

public class BulkDataRfidModuleVersion2Type : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BulkDataRfidModuleVersion2Type(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataRfidModuleVersion2Type obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataRfidModuleVersion2Type() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Taking the lock means only one release runs, even if Dispose and the finalizer overlap.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataRfidModuleVersion2Type(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataRfidModuleVersion2Type_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataRfidModuleVersion2Type_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Null maps to a zero native pointer on read; a non-null result is a fresh wrapper marked as not
  /// owning the bytes, and the setter hands native code the value's address.
  /// </summary>
  public SWIGTYPE_p_unsigned_char Version {
    set {
      Dna2PINVOKE.BulkDataRfidModuleVersion2Type_Version_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.BulkDataRfidModuleVersion2Type_Version_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public BulkDataRfidModuleVersion2Type() : this(Dna2PINVOKE.new_BulkDataRfidModuleVersion2Type(), true) {
  }

}

}
