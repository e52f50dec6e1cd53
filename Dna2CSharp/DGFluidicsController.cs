/// <summary>
/// Wraps a native fluidics-controller object in a managed class whose public methods forward their
/// arguments, together with the stored native handle, to matching Dna2PINVOKE entry points. Most of
/// them wrap the returned pointer in a new Response, passing true as the second constructor
/// argument. After every native call, each method checks Dna2PINVOKE.SWIGPendingException and
/// throws any exception queued during that call before returning. Most operations come as overload
/// families that differ only in whether a value and/or an asyncId is supplied, and each overload
/// reaches its own numbered native entry point. The handle in swigCPtr is shared by every call;
/// Dispose zeroes it and deletes the native object when this wrapper owns it.
/// </summary>
public class DGFluidicsController : IService {
  /// <summary>
  /// Native pointer for this object, paired with the wrapper through HandleRef so the wrapper stays
  /// reachable by the garbage collector while a native call is running. Every method passes this
  /// handle as its first native argument. Dispose sets it to IntPtr.Zero, and a zero handle is also
  /// what marks the object as already disposed.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. It comes from the
  /// constructor's cMemoryOwn argument and is cleared in Dispose just before the delete call, so a
  /// second Dispose cannot delete the same object twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base IService constructor runs first, by C# rules, and receives the pointer only after
  /// DGFluidicsController_SWIGSmartPtrUpcast has converted it, always with true as its ownership
  /// flag. Ownership of this derived part is tracked separately through cMemoryOwn, so the base and
  /// derived parts each keep their own cleanup flag.
  /// </summary>
  internal DGFluidicsController(global::System.IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.DGFluidicsController_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    // The unconverted cPtr is kept here, so calls made through this class use the original pointer
    // rather than the converted one the base holds.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// For a null wrapper this returns a zero handle instead of throwing, so native callers receive a
  /// null pointer. The public constructor relies on the matching DeviceInfo.getCPtr to turn a null
  /// DeviceInfo into such a handle.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(DGFluidicsController obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on the instance serialises concurrent Dispose calls, so only one of them can see a
  /// nonzero handle together with a set ownership flag. The order is fixed: delete the native
  /// object if it is owned, zero the handle, then hand off to the base class.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A handle that is already zero means this part was disposed before, so the method skips
      // straight to base.Dispose.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the native delete, so even if the delete fails, a later
          // Dispose will not try it again.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_DGFluidicsController(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned. A non-owning wrapper therefore also
        // stops referring to memory it never freed.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // base.Dispose always runs, inside the same lock, including on repeated calls. That lets the
      // base class release its own converted pointer on its own terms.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native controller from the DeviceInfo handle and serviceId and chains to the
  /// internal constructor with ownership set to true, so Dispose will delete it. A null info
  /// reaches the native side as a zero handle.
  /// </summary>
  public DGFluidicsController(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_DGFluidicsController(DeviceInfo.getCPtr(info), serviceId), true) {
    // This check runs only after the chained constructor has already stored the pointer. If native
    // construction queued an exception, it is thrown here, and the partly built wrapper is never
    // handed to the caller.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other operations, this returns the native bool directly rather than wrapping a
  /// pointer in a Response. It still checks for a queued exception before returning the value.
  /// </summary>
  public bool VerifyApiVersion() {
    bool ret = Dna2PINVOKE.DGFluidicsController_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every Response-returning method follows the same three steps: call the native entry with
  /// swigCPtr, wrap the pointer in a Response, then throw any queued native exception. The overload
  /// with asyncId and the one without it reach different native entries, and this class passes no
  /// value in place of a missing asyncId.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // The Response is built before the pending-exception check. If an exception is queued, the
    // method throws and this Response is never returned to the caller.
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetPressureValve has three overloads: onoff with asyncId, onoff alone, and none. Each goes to
  /// its own native entry, numbered 0, 1 and 2. There is no overload that takes only an asyncId, so
  /// passing a ulong variable alone does not compile. An integer constant such as 1 binds to the
  /// byte overload when it fits in a byte.
  /// </summary>
  public Response SetPressureValve(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetPressureValve__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetPressureValve(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetPressureValve__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetPressureValve() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetPressureValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetVacuumValve uses the same three-overload shape as SetPressureValve: byte plus asyncId, byte
  /// alone, and none. Each form calls a distinct native entry, and this class supplies nothing for
  /// omitted arguments.
  /// </summary>
  public Response SetVacuumValve(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetVacuumValve__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetVacuumValve(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetVacuumValve__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetVacuumValve() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetVacuumValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// timedown is a uint, so a constant such as 500 binds to the single-argument overload rather
  /// than being read as an asyncId. A negative constant does not compile against either argument
  /// type. The zero-argument form calls its own native entry.
  /// </summary>
  public Response HeatStakerDown(uint timedown, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_HeatStakerDown__SWIG_0(swigCPtr, timedown, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeatStakerDown(uint timedown) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_HeatStakerDown__SWIG_1(swigCPtr, timedown), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeatStakerDown() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_HeatStakerDown__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// HeatStakerUp takes no value. Its only choice is whether an asyncId is forwarded, with each
  /// form calling its own native entry.
  /// </summary>
  public Response HeatStakerUp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_HeatStakerUp__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response HeatStakerUp() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_HeatStakerUp__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetDGHead follows the byte onoff pattern: three overloads mapped to native entries 0, 1 and 2,
  /// with no asyncId-only form.
  /// </summary>
  public Response SetDGHead(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetDGHead__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDGHead(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetDGHead__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDGHead() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetDGHead__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetAirPump has the same byte onoff overload set as the valve methods. Each overload's result
  /// is still checked for a queued native exception before the Response is returned.
  /// </summary>
  public Response SetAirPump(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetAirPump__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetAirPump(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetAirPump__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetAirPump() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetAirPump__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sensor getters from here on each come as a pair, with and without asyncId, and take no
  /// value. Every pair calls two distinct native entries, and both forms return a freshly wrapped
  /// Response.
  /// </summary>
  public Response GetCoarseVacuum(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCoarseVacuum__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCoarseVacuum() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCoarseVacuum__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pair pattern for the coarse pressure reading: the asyncId overload goes to native entry 0
  /// and the plain form to entry 1.
  /// </summary>
  public Response GetCoarsePressure(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCoarsePressure__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCoarsePressure() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCoarsePressure__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fine vacuum reading, in the same with-or-without-asyncId pair.
  /// </summary>
  public Response GetFineVacuum(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetFineVacuum__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetFineVacuum() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetFineVacuum__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Current sensor reading, in the same pair. The Response comes from whichever native entry
  /// matches the overload chosen.
  /// </summary>
  public Response GetCurrentSensor(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCurrentSensor__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCurrentSensor() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCurrentSensor__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Airflow reading, in the same pair.
  /// </summary>
  public Response GetAirflow(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetAirflow__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAirflow() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetAirflow__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetSpareValve repeats the three-overload byte onoff shape used by the other valve setters.
  /// </summary>
  public Response SetSpareValve(byte onoff, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetSpareValve__SWIG_0(swigCPtr, onoff, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetSpareValve(byte onoff) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetSpareValve__SWIG_1(swigCPtr, onoff), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetSpareValve() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetSpareValve__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The PercentGood getters mirror the raw sensor getters as pairs with and without asyncId. Each
  /// goes through its own native entry and is not computed from the raw getters in this class.
  /// </summary>
  public Response GetFineVacuumPercentGood(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetFineVacuumPercentGood__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetFineVacuumPercentGood() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetFineVacuumPercentGood__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Airflow PercentGood pair, following the same forwarding and exception-check steps.
  /// </summary>
  public Response GetAirflowPercentGood(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetAirflowPercentGood__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetAirflowPercentGood() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetAirflowPercentGood__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Coarse pressure PercentGood pair.
  /// </summary>
  public Response GetCoarsePressurePercentGood(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCoarsePressurePercentGood__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCoarsePressurePercentGood() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCoarsePressurePercentGood__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Coarse vacuum PercentGood pair.
  /// </summary>
  public Response GetCoarseVacuumPercentGood(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCoarseVacuumPercentGood__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCoarseVacuumPercentGood() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCoarseVacuumPercentGood__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Current sensor PercentGood pair.
  /// </summary>
  public Response GetCurrentSensorPercentGood(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCurrentSensorPercentGood__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response GetCurrentSensorPercentGood() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_GetCurrentSensorPercentGood__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// StartPid and the other start and stop commands below take no value, only an optional asyncId.
  /// This class imposes no call order among them; any ordering rule would come from the native
  /// side.
  /// </summary>
  public Response StartPid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StartPid__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartPid() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StartPid__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// StartCoarsePressureRegulation pair, with and without asyncId.
  /// </summary>
  public Response StartCoarsePressureRegulation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StartCoarsePressureRegulation__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartCoarsePressureRegulation() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StartCoarsePressureRegulation__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// StartCoarseVacuumRegulation pair, with and without asyncId.
  /// </summary>
  public Response StartCoarseVacuumRegulation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StartCoarseVacuumRegulation__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StartCoarseVacuumRegulation() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StartCoarseVacuumRegulation__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A single StopCoarseRegulation pair serves both coarse start commands above, since it takes no
  /// argument choosing between pressure and vacuum.
  /// </summary>
  public Response StopCoarseRegulation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StopCoarseRegulation__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopCoarseRegulation() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StopCoarseRegulation__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// StopPid pair, the counterpart of StartPid, with the same optional asyncId.
  /// </summary>
  public Response StopPid(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StopPid__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response StopPid() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_StopPid__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetDac has three overloads: ushort with asyncId, ushort alone, and none. SetDac(1000) binds to
  /// the ushort overload because the constant fits in a ushort. SetDac(70000) does not compile,
  /// because no overload takes a lone ulong.
  /// </summary>
  public Response SetDac(ushort rawdacvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetDac__SWIG_0(swigCPtr, rawdacvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDac(ushort rawdacvalue) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetDac__SWIG_1(swigCPtr, rawdacvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SetDac() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SetDac__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ClearRunMetrics pair, taking only an optional asyncId.
  /// </summary>
  public Response ClearRunMetrics(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ClearRunMetrics__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ClearRunMetrics() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ClearRunMetrics__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This returns a Response, whereas VerifyApiVersion returns a bool from a separate native entry.
  /// The two are not linked by any code in this class.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SaveConfig pair. It takes no values; what it persists is decided by the native side.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// From here on, most config properties have four overloads: value plus asyncId, value alone,
  /// asyncId alone, and none. Because ushort converts implicitly to ulong but not the reverse,
  /// InitialDacValue(100) binds to the ushort value overload. InitialDacValue(70000) is out of
  /// ushort range, so it binds to the ulong asyncId overload instead, and no value is sent.
  /// </summary>
  public Response InitialDacValue(ushort initialdacvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_InitialDacValue__SWIG_0(swigCPtr, initialdacvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValue(ushort initialdacvalue) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_InitialDacValue__SWIG_1(swigCPtr, initialdacvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With only an asyncId, no value is forwarded, which makes this a different native entry (number
  /// 2) from the value-setting forms.
  /// </summary>
  public Response InitialDacValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_InitialDacValue__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response InitialDacValue() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_InitialDacValue__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// For float values the overload rules run the other way. Because ulong converts implicitly to
  /// float but not back, TargetVacuumValue(5) binds to the ulong asyncId overload, not the value
  /// overload. Passing 5f, or a float variable, selects the value overload. A negative constant
  /// such as -1 cannot convert to ulong, so it reaches the float overload.
  /// </summary>
  public Response TargetVacuumValue(float targetvacuumvalue, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_TargetVacuumValue__SWIG_0(swigCPtr, targetvacuumvalue, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TargetVacuumValue(float targetvacuumvalue) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_TargetVacuumValue__SWIG_1(swigCPtr, targetvacuumvalue), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload is chosen for any ulong argument, and also for any non-negative integer constant
  /// or variable implicitly convertible to ulong, as traced above.
  /// </summary>
  public Response TargetVacuumValue(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_TargetVacuumValue__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response TargetVacuumValue() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_TargetVacuumValue__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These ushort overloads resolve like InitialDacValue: PidUpdateDelay(50) sends 50 as the value,
  /// while a constant above 65535 binds to the asyncId-only overload.
  /// </summary>
  public Response PidUpdateDelay(ushort pidupdatedelay, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidUpdateDelay__SWIG_0(swigCPtr, pidupdatedelay, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidUpdateDelay(ushort pidupdatedelay) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidUpdateDelay__SWIG_1(swigCPtr, pidupdatedelay), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The asyncId-only form calls native entry 2 and forwards no delay value.
  /// </summary>
  public Response PidUpdateDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidUpdateDelay__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidUpdateDelay() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidUpdateDelay__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SensorReadDelay resolves the same way as PidUpdateDelay. An int variable, as opposed to a
  /// constant, converts implicitly to neither ushort nor ulong, so it needs a cast.
  /// </summary>
  public Response SensorReadDelay(ushort sensorreaddelay, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SensorReadDelay__SWIG_0(swigCPtr, sensorreaddelay, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SensorReadDelay(ushort sensorreaddelay) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SensorReadDelay__SWIG_1(swigCPtr, sensorreaddelay), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SensorReadDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SensorReadDelay__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response SensorReadDelay() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_SensorReadDelay__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The PidKp float overloads follow the TargetVacuumValue rule: PidKp(2) binds to the asyncId
  /// overload, while PidKp(2f) or PidKp(2.0f) sends the gain value.
  /// </summary>
  public Response PidKp(float pidkp, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKp__SWIG_0(swigCPtr, pidkp, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKp(float pidkp) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKp__SWIG_1(swigCPtr, pidkp), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reached by a ulong argument or a non-negative integer constant, with no gain value forwarded.
  /// </summary>
  public Response PidKp(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKp__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKp() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKp__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PidKi follows the same float-versus-ulong overload rule as PidKp, so integer constants select
  /// the asyncId form.
  /// </summary>
  public Response PidKi(float pidki, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKi__SWIG_0(swigCPtr, pidki, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKi(float pidki) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKi__SWIG_1(swigCPtr, pidki), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKi(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKi__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKi() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKi__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PidKd follows the same float-versus-ulong rule, so an integer constant selects the asyncId
  /// form.
  /// </summary>
  public Response PidKd(float pidkd, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKd__SWIG_0(swigCPtr, pidkd, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKd(float pidkd) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKd__SWIG_1(swigCPtr, pidkd), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKd(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKd__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response PidKd() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_PidKd__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CoarsePressureMin is a float property with the four-overload shape. CoarsePressureMin(0) binds
  /// to the asyncId overload, while CoarsePressureMin(0f) sends zero as the minimum. This class
  /// does not check it against CoarsePressureMax.
  /// </summary>
  public Response CoarsePressureMin(float coarsepressuremin, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarsePressureMin__SWIG_0(swigCPtr, coarsepressuremin, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarsePressureMin(float coarsepressuremin) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarsePressureMin__SWIG_1(swigCPtr, coarsepressuremin), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarsePressureMin(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarsePressureMin__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarsePressureMin() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarsePressureMin__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CoarsePressureMax is set independently of CoarsePressureMin. Nothing here keeps the minimum at
  /// or below the maximum, and integer constants again resolve to the asyncId form.
  /// </summary>
  public Response CoarsePressureMax(float coarsepressuremax, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarsePressureMax__SWIG_0(swigCPtr, coarsepressuremax, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarsePressureMax(float coarsepressuremax) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarsePressureMax__SWIG_1(swigCPtr, coarsepressuremax), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarsePressureMax(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarsePressureMax__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarsePressureMax() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarsePressureMax__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CoarseVacuumMin is a float property following the same overload rules as CoarsePressureMin.
  /// </summary>
  public Response CoarseVacuumMin(float coarsevacuummin, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarseVacuumMin__SWIG_0(swigCPtr, coarsevacuummin, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarseVacuumMin(float coarsevacuummin) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarseVacuumMin__SWIG_1(swigCPtr, coarsevacuummin), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarseVacuumMin(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarseVacuumMin__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarseVacuumMin() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarseVacuumMin__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CoarseVacuumMax is a float property following the same rules. No ordering against
  /// CoarseVacuumMin is checked here.
  /// </summary>
  public Response CoarseVacuumMax(float coarsevacuummax, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarseVacuumMax__SWIG_0(swigCPtr, coarsevacuummax, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarseVacuumMax(float coarsevacuummax) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarseVacuumMax__SWIG_1(swigCPtr, coarsevacuummax), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarseVacuumMax(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarseVacuumMax__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response CoarseVacuumMax() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_CoarseVacuumMax__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// WatchdogVacuumTimeOut is a ushort property with the same resolution as PidUpdateDelay, so only
  /// a constant from 0 to 65535 is taken as the timeout value.
  /// </summary>
  public Response WatchdogVacuumTimeOut(ushort watchdogvacuumtimeout, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_WatchdogVacuumTimeOut__SWIG_0(swigCPtr, watchdogvacuumtimeout, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WatchdogVacuumTimeOut(ushort watchdogvacuumtimeout) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_WatchdogVacuumTimeOut__SWIG_1(swigCPtr, watchdogvacuumtimeout), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WatchdogVacuumTimeOut(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_WatchdogVacuumTimeOut__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WatchdogVacuumTimeOut() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_WatchdogVacuumTimeOut__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// WatchdogPressureTimeOutSec is a ushort property. A constant from 0 to 65535 is sent as the
  /// value; anything larger binds to the asyncId overload.
  /// </summary>
  public Response WatchdogPressureTimeOutSec(ushort watchdogpressuretimeoutsec, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_WatchdogPressureTimeOutSec__SWIG_0(swigCPtr, watchdogpressuretimeoutsec, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WatchdogPressureTimeOutSec(ushort watchdogpressuretimeoutsec) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_WatchdogPressureTimeOutSec__SWIG_1(swigCPtr, watchdogpressuretimeoutsec), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WatchdogPressureTimeOutSec(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_WatchdogPressureTimeOutSec__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response WatchdogPressureTimeOutSec() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_WatchdogPressureTimeOutSec__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AirPumpDelay is a ushort property with the same four overloads and the same overload
  /// resolution.
  /// </summary>
  public Response AirPumpDelay(ushort airpumpdelay, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_AirPumpDelay__SWIG_0(swigCPtr, airpumpdelay, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AirPumpDelay(ushort airpumpdelay) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_AirPumpDelay__SWIG_1(swigCPtr, airpumpdelay), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AirPumpDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_AirPumpDelay__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response AirPumpDelay() {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_AirPumpDelay__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This enum overload casts the property to int before calling native entry 0. An enum value
  /// outside the named members is still passed through unchanged, and value is a double whatever
  /// the property's own type.
  /// </summary>
  public Response ConfigSet(DGFluidicsControllerConfigurationIds property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(DGFluidicsControllerConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ConfigGet with an enum also casts to int and returns the property's current value in a
  /// Response. It uses different native entries from the byte-keyed ConfigGet below.
  /// </summary>
  public Response ConfigGet(DGFluidicsControllerConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(DGFluidicsControllerConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte-keyed ConfigSet reaches separate native entries (2 and 3) from the enum-keyed ones.
  /// An integer constant such as 3 binds here, because a nonzero constant has no implicit
  /// conversion to an enum type.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte-keyed ConfigGet pair calls native entries 2 and 3 and passes the raw byte id without
  /// any conversion.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.DGFluidicsController_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
