/*
 * Wraps a native motion-metrics structure whose fields can be both read and written. Every
 * property getter and setter goes straight to the native field through Dna2PINVOKE, so a set is
 * visible to native code at once and nothing is stored on the C# side. Disposal deletes the native
 * structure only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataAdcMotionMetricsType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Used for pointers handed back by native code; with cMemoryOwn false, deletion is left to
  /// whoever owns the structure.
  /// </summary>
  internal BulkDataAdcMotionMetricsType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataAdcMotionMetricsType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataAdcMotionMetricsType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards makes a second call a
  /// no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataAdcMotionMetricsType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Widths follow the native fields: byte, ushort and int values cross unchanged, so a setter can
  /// only store values within its C# type's range.
  /// </summary>
  public byte ReverseBulkStatus {
    set {
      Dna2PINVOKE.BulkDataAdcMotionMetricsType_ReverseBulkStatus_set(swigCPtr, value);
    } 
    get {
      byte ret = Dna2PINVOKE.BulkDataAdcMotionMetricsType_ReverseBulkStatus_get(swigCPtr);
      return ret;
    } 
  }

  public ushort LoadCellBaseline {
    set {
      Dna2PINVOKE.BulkDataAdcMotionMetricsType_LoadCellBaseline_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataAdcMotionMetricsType_LoadCellBaseline_get(swigCPtr);
      return ret;
    } 
  }

  public ushort LoadCellAtBottom {
    set {
      Dna2PINVOKE.BulkDataAdcMotionMetricsType_LoadCellAtBottom_set(swigCPtr, value);
    } 
    get {
      ushort ret = Dna2PINVOKE.BulkDataAdcMotionMetricsType_LoadCellAtBottom_get(swigCPtr);
      return ret;
    } 
  }

  public int CSpinCountAtStartOfBottomFind {
    set {
      Dna2PINVOKE.BulkDataAdcMotionMetricsType_CSpinCountAtStartOfBottomFind_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.BulkDataAdcMotionMetricsType_CSpinCountAtStartOfBottomFind_get(swigCPtr);
      return ret;
    } 
  }

  public int CSpinCountAtBottom {
    set {
      Dna2PINVOKE.BulkDataAdcMotionMetricsType_CSpinCountAtBottom_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.BulkDataAdcMotionMetricsType_CSpinCountAtBottom_get(swigCPtr);
      return ret;
    } 
  }

  public int BackOffStepCount {
    set {
      Dna2PINVOKE.BulkDataAdcMotionMetricsType_BackOffStepCount_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.BulkDataAdcMotionMetricsType_BackOffStepCount_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native structure and owns it; it is deleted on Dispose or finalization.
  /// </summary>
  public BulkDataAdcMotionMetricsType() : this(Dna2PINVOKE.new_BulkDataAdcMotionMetricsType(), true) {
  }

}
