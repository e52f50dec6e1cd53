/// <summary>
/// Wraps a native collection of events that can be activated with a wait mode, waited on with a
/// timeout and evaluated against an incoming Event. Instances built by its constructors own their
/// native object. Assign and Add instead return non-owning wrappers around the pointer the native
/// call gives back, so disposing those frees nothing. Events and EventsTriggered expose native
/// vectors as non-owning VectorEvent wrappers, or null when the native pointer is zero.
/// </summary>
public class EventSet : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// False for the wrappers returned by Assign and Add, so their Dispose only zeroes the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal EventSet(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(EventSet obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~EventSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Dna2PINVOKE.delete_EventSet(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  public EventSet() : this(Dna2PINVOKE.new_EventSet__SWIG_0(), true) {
  }

  /// <summary>
  /// Starts the set with one event given by its ids; the enums are sent as ints.
  /// </summary>
  public EventSet(NodeIds nodeId, ServiceTypes serviceType, byte event_) : this(Dna2PINVOKE.new_EventSet__SWIG_1((int)nodeId, (int)serviceType, event_), true) {
  }

  /// <summary>
  /// A null event_ is passed as a zero handle through Event.getCPtr.
  /// </summary>
  public EventSet(Event event_) : this(Dna2PINVOKE.new_EventSet__SWIG_2(Event.getCPtr(event_)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public EventSet(EventSet other) : this(Dna2PINVOKE.new_EventSet__SWIG_3(EventSet.getCPtr(other)), true) {
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public EventSet Assign(EventSet other) {
    // Wrapped with ownership false, so disposing the returned EventSet never deletes the pointer.
    EventSet ret = new EventSet(Dna2PINVOKE.EventSet_Assign(swigCPtr, EventSet.getCPtr(other)), false);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper over the pointer the native Add returns, which lets calls be
  /// written one after another, for example set.Add(a, b, 1).Add(ev).
  /// </summary>
  public EventSet Add(NodeIds nodeId, ServiceTypes serviceType, byte event_) {
    EventSet ret = new EventSet(Dna2PINVOKE.EventSet_Add__SWIG_0(swigCPtr, (int)nodeId, (int)serviceType, event_), false);
    return ret;
  }

  public EventSet Add(Event event_) {
    EventSet ret = new EventSet(Dna2PINVOKE.EventSet_Add__SWIG_1(swigCPtr, Event.getCPtr(event_)), false);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// WaitTypes is cast to int, giving Unknown 0, Any 1 and All 2 from the declaration order below.
  /// </summary>
  public bool Activate(WaitTypes waitType) {
    bool ret = Dna2PINVOKE.EventSet_Activate(swigCPtr, (int)waitType);
    return ret;
  }

  /// <summary>
  /// timeoutMs is an unsigned millisecond count passed straight through.
  /// </summary>
  public bool Wait(uint timeoutMs) {
    bool ret = Dna2PINVOKE.EventSet_Wait(swigCPtr, timeoutMs);
    return ret;
  }

  public bool Evaluate(Event event_) {
    bool ret = Dna2PINVOKE.EventSet_Evaluate(swigCPtr, Event.getCPtr(event_));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsTriggered() {
    bool ret = Dna2PINVOKE.EventSet_IsTriggered(swigCPtr);
    return ret;
  }

  public string ToStringS() {
    string ret = Dna2PINVOKE.EventSet_ToStringS(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The getter's VectorEvent is non-owning, so disposing it never frees the vector; the setter
  /// hands the vector's handle to the native side.
  /// </summary>
  public VectorEvent Events {
    set {
      Dna2PINVOKE.EventSet_Events_set(swigCPtr, VectorEvent.getCPtr(value));
    } 
    get {
      nint cPtr = Dna2PINVOKE.EventSet_Events_get(swigCPtr);
      VectorEvent ret = (cPtr == System.IntPtr.Zero) ? null : new VectorEvent(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same non-owning pattern as Events, for the vector of triggered events.
  /// </summary>
  public VectorEvent EventsTriggered {
    set {
      Dna2PINVOKE.EventSet_EventsTriggered_set(swigCPtr, VectorEvent.getCPtr(value));
    } 
    get {
      nint cPtr = Dna2PINVOKE.EventSet_EventsTriggered_get(swigCPtr);
      VectorEvent ret = (cPtr == System.IntPtr.Zero) ? null : new VectorEvent(cPtr, false);
      return ret;
    } 
  }

  public bool IsValid() {
    bool ret = Dna2PINVOKE.EventSet_IsValid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Declaration order fixes the int values that Activate sends.
  /// </summary>
  public enum WaitTypes {
    Unknown,
    Any,
    All
  }

}
