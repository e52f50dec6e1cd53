/*
 * Exposes the fields of a native statistics record as read-write properties. Each getter and
 * setter makes a single Dna2PINVOKE call with this object's handle and passes the value straight
 * across, so no local copy is kept. Four properties are 16-bit unsigned and the rest are bytes.
 * The public constructor creates and owns a new record; the internal one wraps an existing pointer
 * and owns it only when told to.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataI2cStatsType : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared in Dispose before the native delete is issued, so each wrapper reaches the delete at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataI2cStatsType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataI2cStatsType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataI2cStatsType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // After disposal the handle is zero, and properties read or written afterwards still pass
      // that zero handle to the native accessors.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataI2cStatsType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataI2cStatsType_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataI2cStatsType_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public ushort SR1 {
    set {
      // The value goes across unchanged with no range check here; the ushort type already limits
      // it to 0 through 65535.
      Dna2PINVOKE.BulkDataI2cStatsType_SR1_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataI2cStatsType_SR1_get(swigCPtr);
      return ret;
    } 
  }

  public ushort SR2 {
    set {
      Dna2PINVOKE.BulkDataI2cStatsType_SR2_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataI2cStatsType_SR2_get(swigCPtr);
      return ret;
    } 
  }

  public ushort CR1 {
    set {
      Dna2PINVOKE.BulkDataI2cStatsType_CR1_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataI2cStatsType_CR1_get(swigCPtr);
      return ret;
    } 
  }

  public ushort CR2 {
    set {
      Dna2PINVOKE.BulkDataI2cStatsType_CR2_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataI2cStatsType_CR2_get(swigCPtr);
      return ret;
    } 
  }

  public byte ErrorCode {
    set {
      // The byte-sized properties work the same way, with 0 through 255 as the range the type
      // allows.
      Dna2PINVOKE.BulkDataI2cStatsType_ErrorCode_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataI2cStatsType_ErrorCode_get(swigCPtr);
      return ret;
    } 
  }

  public byte Mode {
    set {
      Dna2PINVOKE.BulkDataI2cStatsType_Mode_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataI2cStatsType_Mode_get(swigCPtr);
      return ret;
    } 
  }

  public byte State {
    set {
      Dna2PINVOKE.BulkDataI2cStatsType_State_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataI2cStatsType_State_get(swigCPtr);
      return ret;
    } 
  }

  public byte Trise {
    set {
      Dna2PINVOKE.BulkDataI2cStatsType_Trise_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataI2cStatsType_Trise_get(swigCPtr);
      return ret;
    } 
  }

  public byte TargetAddress {
    set {
      Dna2PINVOKE.BulkDataI2cStatsType_TargetAddress_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataI2cStatsType_TargetAddress_get(swigCPtr);
      return ret;
    } 
  }

  public byte HalRetrunCode {
    set {
      Dna2PINVOKE.BulkDataI2cStatsType_HalRetrunCode_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataI2cStatsType_HalRetrunCode_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The record is created natively and owned by this wrapper, so Dispose or the finalizer deletes
  /// it.
  /// </summary>
  public BulkDataI2cStatsType() : this(Dna2PINVOKE.new_BulkDataI2cStatsType(), true) {
  }

}
