/*
 * Wraps a native motion-metrics record and exposes each value as a read-only method that queries
 * the native object on every call, with no caching in C#. Lifetime follows the dispose pattern: an
 * explicit Dispose frees the native object when owned and suppresses the finalizer. If Dispose is
 * never called, the finalizer does the same.
 */
using System;
using System.Runtime.InteropServices;

public class BulkDataAdcMotionMetrics : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag, false for wrappers made around native memory that belongs elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal BulkDataAdcMotionMetrics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BulkDataAdcMotionMetrics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BulkDataAdcMotionMetrics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks and clears the ownership flag before deleting, so repeated or concurrent calls delete at
  /// most once. The handle is zeroed afterwards whether or not it was owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_BulkDataAdcMotionMetrics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BulkDataAdcMotionMetrics() : this(Dna2PINVOKE.new_BulkDataAdcMotionMetrics(), true) {
  }

  /// <summary>
  /// Unlike the service commands, these accessors do not check SWIGPendingException after the
  /// native call.
  /// </summary>
  public byte ReverseBulkStatus() {
    byte ret = Dna2PINVOKE.BulkDataAdcMotionMetrics_ReverseBulkStatus(swigCPtr);
    return ret;
  }

  public ushort LoadCellBaseline() {
    ushort ret = Dna2PINVOKE.BulkDataAdcMotionMetrics_LoadCellBaseline(swigCPtr);
    return ret;
  }

  public ushort LoadCellAtBottom() {
    ushort ret = Dna2PINVOKE.BulkDataAdcMotionMetrics_LoadCellAtBottom(swigCPtr);
    return ret;
  }

  public int CSpinCountAtStartOfBottomFind() {
    int ret = Dna2PINVOKE.BulkDataAdcMotionMetrics_CSpinCountAtStartOfBottomFind(swigCPtr);
    return ret;
  }

  public int CSpinCountAtBottom() {
    int ret = Dna2PINVOKE.BulkDataAdcMotionMetrics_CSpinCountAtBottom(swigCPtr);
    return ret;
  }

  public int BackOffStepCount() {
    int ret = Dna2PINVOKE.BulkDataAdcMotionMetrics_BackOffStepCount(swigCPtr);
    return ret;
  }
}
