/// <summary>
/// Wraps a native event record keyed by node id, service type and event id, with an attached
/// Response and a triggered flag. Construction and Assign create native objects that the wrapper
/// owns and frees in Dispose or the finalizer. Property accessors, ToStringS and the comparisons
/// forward to Dna2PINVOKE with the stored handle and rethrow any exception the native call left
/// pending. EventSet takes these events by handle when it is built, extended or evaluated.
/// </summary>
public class Event : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete its native object; cleared when Dispose deletes it.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Every caller in this file passes true, so each wrapper made here deletes its native object on
  /// Dispose.
  /// </summary>
  internal Event(nint cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used by EventSet and by the comparison methods; a null event yields a zero handle instead of
  /// throwing.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(Event obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Event() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock plus the zero-handle test make Dispose a no-op after the first call, whether that
    // call came from Dispose() or from the finalizer.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Dna2PINVOKE.delete_Event(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  public Event() : this(Dna2PINVOKE.new_Event__SWIG_0(), true) {
  }

  /// <summary>
  /// A null parser is passed as a zero handle.
  /// </summary>
  public Event(PacketParser parser) : this(Dna2PINVOKE.new_Event__SWIG_1(PacketParser.getCPtr(parser)), true) {
  }

  /// <summary>
  /// The enums travel to native code as ints; eventId is limited to a byte, 0 to 255.
  /// </summary>
  public Event(NodeIds nodeId, ServiceTypes serviceType, byte eventId) : this(Dna2PINVOKE.new_Event__SWIG_2((int)nodeId, (int)serviceType, eventId), true) {
  }

  public Event(Event other) : this(Dna2PINVOKE.new_Event__SWIG_3(Event.getCPtr(other)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning wrapper for the pointer the native Assign gives back, so the caller must
  /// dispose it separately from this one.
  /// </summary>
  public Event Assign(Event other) {
    Event ret = new Event(Dna2PINVOKE.Event_Assign(swigCPtr, Event.getCPtr(other)), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public NodeIds NodeId {
    set {
      Dna2PINVOKE.Event_NodeId_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      NodeIds ret = (NodeIds)Dna2PINVOKE.Event_NodeId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ServiceTypes ServiceType {
    set {
      Dna2PINVOKE.Event_ServiceType_set(swigCPtr, (int)value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ServiceTypes ret = (ServiceTypes)Dna2PINVOKE.Event_ServiceType_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte EventId {
    set {
      Dna2PINVOKE.Event_EventId_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = Dna2PINVOKE.Event_EventId_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string ToStringS() {
    string ret = Dna2PINVOKE.Event_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each read returns a fresh owning Response wrapper; a null value set here is passed as a zero
  /// handle.
  /// </summary>
  public Response Response {
    set {
      Dna2PINVOKE.Event_Response_set(swigCPtr, Response.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      Response ret = new Response(Dna2PINVOKE.Event_Response_get(swigCPtr), true);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Equality is decided natively; a null other is sent as a zero handle.
  /// </summary>
  public bool IsEqual(Event other) {
    bool ret = Dna2PINVOKE.Event_IsEqual(swigCPtr, Event.getCPtr(other));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(Event other) {
    bool ret = Dna2PINVOKE.Event_IsNotEqual(swigCPtr, Event.getCPtr(other));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each get and set is its own native call, and an exception pending from either is thrown before
  /// the value is used.
  /// </summary>
  public bool IsTriggered {
    set {
      Dna2PINVOKE.Event_IsTriggered_set(swigCPtr, value);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = Dna2PINVOKE.Event_IsTriggered_get(swigCPtr);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
