/*
 * Holds a native record of file segments: a data field plus total_segments, segment_size and
 * image_size counts. Each property reads or writes the native field directly on every access, so
 * nothing is cached on this side. getSegment returns one segment as a VectorByte that this side
 * owns, while getValue and setValue address a single byte by segment and index.
 */
using System;
using System.Runtime.InteropServices;

public class FileSegmentInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileSegmentInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileSegmentInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileSegmentInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_FileSegmentInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter wraps the returned pointer without ownership, so disposing that wrapper frees
  /// nothing, and a zero pointer yields null. The setter sends a null value as a zero pointer.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_std__vectorT_unsigned_char_t_t data {
    set {
      Dna2PINVOKE.FileSegmentInfo_data_set(swigCPtr, SWIGTYPE_p_std__vectorT_std__vectorT_unsigned_char_t_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.FileSegmentInfo_data_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_std__vectorT_unsigned_char_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_std__vectorT_unsigned_char_t_t(cPtr, false);
      return ret;
    } 
  }

  public int total_segments {
    set {
      Dna2PINVOKE.FileSegmentInfo_total_segments_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.FileSegmentInfo_total_segments_get(swigCPtr);
      return ret;
    } 
  }

  public int segment_size {
    set {
      Dna2PINVOKE.FileSegmentInfo_segment_size_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.FileSegmentInfo_segment_size_get(swigCPtr);
      return ret;
    } 
  }

  public int image_size {
    set {
      Dna2PINVOKE.FileSegmentInfo_image_size_set(swigCPtr, value);
    } 
    get {
      int ret = Dna2PINVOKE.FileSegmentInfo_image_size_get(swigCPtr);
      return ret;
    } 
  }

  public VectorByte getSegment(int index) {
    // The result is wrapped with ownership, so disposing it is the caller's job.
    VectorByte ret = new VectorByte(Dna2PINVOKE.FileSegmentInfo_getSegment(swigCPtr, index), true);
    return ret;
  }

  /// <summary>
  /// segment and index go to native code as given, with no range check on this side; an index of
  /// -1, for example, is passed straight through.
  /// </summary>
  public byte getValue(int segment, int index) {
    byte ret = Dna2PINVOKE.FileSegmentInfo_getValue(swigCPtr, segment, index);
    return ret;
  }

  public void setValue(int segment, int index, byte value) {
    Dna2PINVOKE.FileSegmentInfo_setValue(swigCPtr, segment, index, value);
  }

  public FileSegmentInfo() : this(Dna2PINVOKE.new_FileSegmentInfo(), true) {
  }

}
