/*
 * Wraps one native Node for .NET callers and forwards every operation through Dna2PINVOKE, passing
 * the held native handle as the first argument. The Get accessors return wrappers around the
 * node's sub-objects. The overloaded Transfer and TransferReverse methods move bulk data chosen by
 * a transfer-type enum, and the BulkCmdRead methods return bulk data records. After its native
 * call, each public instance method other than Dispose checks Dna2PINVOKE.SWIGPendingException and
 * rethrows any error recorded during the call. Dispose releases the native Node only when this
 * wrapper owns it, then always passes control on to NodeBase.Dispose.
 */
using System;
using System.Runtime.InteropServices;
/// <summary>
/// Extends NodeBase but keeps a second handle of its own. The base receives the pointer after
/// Node_SWIGSmartPtrUpcast has converted it, while this class keeps the pointer exactly as given
/// and uses it for every Node-specific entry point. Dispose here clears this class's handle before
/// it calls the base, so the two handles are released in that order.
/// </summary>
public class Node : NodeBase {
  /// <summary>
  /// Native Node handle passed to every Dna2PINVOKE call in this class. Being a HandleRef, it keeps
  /// this wrapper reachable until each platform call returns, so the collector cannot reclaim the
  /// wrapper mid-call. Dispose replaces it with a zero handle, and any call made after that passes
  /// a zero pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native Node in Dispose. It starts as the constructor's
  /// cMemoryOwn argument and is set to false just before delete_Node runs, so deletion through this
  /// wrapper happens at most once.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Wraps an existing native pointer. The base class always receives ownership true for the upcast
  /// pointer, whatever cMemoryOwn says. cMemoryOwn only decides whether Dispose in this class calls
  /// delete_Node. The constructor is internal, so only code in this assembly can wrap a raw pointer
  /// as a Node.
  /// </summary>
  internal Node(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.Node_SWIGSmartPtrUpcast(cPtr), true) {
    // Stored before the handle so the ownership decision is in place as soon as the wrapper is
    // fully built.
    swigCMemOwnDerived = cMemoryOwn;
    // The HandleRef names this wrapper as its holder, which ties use of the pointer to this
    // object's lifetime during native calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps a Node for passing into native calls. A null Node yields a zero handle instead of a
  /// NullReferenceException, so the entry point receives a null pointer for that argument.
  /// </summary>
  internal static HandleRef getCPtr(Node obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native Node once. The whole body runs under lock(this), so two threads disposing
  /// at the same moment cannot both see a nonzero handle and delete twice. A second Dispose finds
  /// the handle already zero, skips straight to base.Dispose and deletes nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locks on the wrapper itself, so any other code that locks the same Node object will wait on
    // Dispose and be waited on by it.
    lock(this) {
      // A zero handle marks a wrapper that was already disposed or never held a pointer. In that
      // case only the base class is told to dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // Cleared before delete_Node runs. Even if that call throws, the flag no longer claims
          // ownership, and a later Dispose will not attempt the delete again.
          swigCMemOwnDerived = false;
          // Runs only for an owning wrapper. A non-owning wrapper (cMemoryOwn false) leaves the
          // native Node alive for whoever owns it.
          Dna2PINVOKE.delete_Node(swigCPtr);
        }
        // Reset whether or not this wrapper owned the object, so later calls pass a zero pointer
        // instead of one that may already have been freed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Sits inside the lock but outside the handle test, so NodeBase.Dispose runs on every call
      // to Dispose, repeats included. The base holds the upcast pointer it was given in the
      // constructor.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a fresh native Node with new_Node and passes true as cMemoryOwn, so a later Dispose on
  /// this wrapper deletes that Node.
  /// </summary>
  public Node() : this(Dna2PINVOKE.new_Node(), true) {}

  /// <summary>
  /// Hands a DeviceInfo to the native node. The handle comes from DeviceInfo.getCPtr, so that class
  /// decides what a null info becomes. Nothing is returned, and a native failure appears only as
  /// the exception thrown on the following line.
  /// </summary>
  public void SetDeviceInfo(DeviceInfo info) {
    // The DeviceInfo handle is passed for the duration of this call only. Whether the native node
    // keeps a reference to it afterwards is decided on the native side.
    Dna2PINVOKE.Node_SetDeviceInfo(swigCPtr, DeviceInfo.getCPtr(info));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native node about one NodeIds value, which is passed as its int. C# does not check
  /// that an enum holds a defined member, so a value such as (NodeIds)999 reaches the native side
  /// unchanged.
  /// </summary>
  public bool CheckId(NodeIds id) {
    // The result is captured before the pending-exception test. On failure, that value is
    // discarded and only the exception leaves the method.
    bool ret = Dna2PINVOKE.Node_CheckId(swigCPtr, (int)id);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native node's text form as a .NET string marshalled by the entry point. It is a
  /// separate method, not an override, so Object.ToString on a Node does not come here.
  /// </summary>
  public string ToStringS() {
    string ret = Dna2PINVOKE.Node_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it needs no Node instance and passes no handle. The returned vector pointer is
  /// wrapped with ownership true and no zero test. Unlike the instance methods, no
  /// pending-exception check follows the call.
  /// </summary>
  public static SWIGTYPE_p_std__vectorT_NodeIds_t GetNodeIds() {
    SWIGTYPE_p_std__vectorT_NodeIds_t ret = new SWIGTYPE_p_std__vectorT_NodeIds_t(Dna2PINVOKE.Node_GetNodeIds(), true);
    return ret;
  }

  /// <summary>
  /// Sets the pattern for every Get accessor that follows. It fetches the sub-object pointer
  /// through this node's handle, maps a zero pointer to null, otherwise wraps the pointer with
  /// ownership flag true, and then rethrows any pending native error. Callers must test the result
  /// for null before using it.
  /// </summary>
  public AdcBasedMotion GetAdcBasedMotion() {
    // The sub-object pointer is obtained through this node's handle. After Dispose that handle is
    // zero, so the lookup is made with a null node pointer.
    IntPtr cPtr = Dna2PINVOKE.Node_GetAdcBasedMotion(swigCPtr);
    // Zero means the native node supplied no such sub-object, so null is returned instead of a
    // wrapper around a null pointer.
    AdcBasedMotion ret = (cPtr == IntPtr.Zero) ? null : new AdcBasedMotion(cPtr, true);
    // The wrapper is built before this check. When a native error is pending, that new wrapper is
    // dropped unreturned and only the exception reaches the caller.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null-or-wrap rule as GetAdcBasedMotion. Each call builds a new Axis wrapper, so two calls
  /// give two distinct .NET objects even when the native pointer is the same, and reference
  /// equality between them fails.
  /// </summary>
  public Axis GetAxis() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetAxis(swigCPtr);
    Axis ret = (cPtr == IntPtr.Zero) ? null : new Axis(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper is created with ownership flag true. What that flag makes
  /// BottleAndFanController do on disposal is decided in that class, not in Node.
  /// </summary>
  public BottleAndFanController GetBottleAndFanController() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetBottleAndFanController(swigCPtr);
    BottleAndFanController ret = (cPtr == IntPtr.Zero) ? null : new BottleAndFanController(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Separate accessor and separate entry point from GetBottleAndFanController. Getting one of the
  /// two gives no access to the other.
  /// </summary>
  public BottleAndFanControllerMfgTest GetBottleAndFanControllerMfgTest() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetBottleAndFanControllerMfgTest(swigCPtr);
    BottleAndFanControllerMfgTest ret = (cPtr == IntPtr.Zero) ? null : new BottleAndFanControllerMfgTest(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when the native lookup returns zero. Otherwise a fresh BusSentinel wrapper is returned on
  /// every call.
  /// </summary>
  public BusSentinel GetBusSentinel() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetBusSentinel(swigCPtr);
    BusSentinel ret = (cPtr == IntPtr.Zero) ? null : new BusSentinel(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null rather than throwing when the node has no detector pointer. Only an error the
  /// native side records as pending produces an exception.
  /// </summary>
  public Detector GetDetector() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDetector(swigCPtr);
    Detector ret = (cPtr == IntPtr.Zero) ? null : new Detector(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same zero-to-null rule. Each call allocates a new DetectorLedDrive wrapper, so
  /// repeated calls in a loop create one wrapper per call.
  /// </summary>
  public DetectorLedDrive GetDetectorLedDrive() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDetectorLedDrive(swigCPtr);
    DetectorLedDrive ret = (cPtr == IntPtr.Zero) ? null : new DetectorLedDrive(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null-or-wrap accessor with its own entry point, Node_GetDGFluidicsController.
  /// </summary>
  public DGFluidicsController GetDGFluidicsController() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDGFluidicsController(swigCPtr);
    DGFluidicsController ret = (cPtr == IntPtr.Zero) ? null : new DGFluidicsController(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as the accessors above. Check the result for null before using it.
  /// </summary>
  public DGLocalController GetDGLocalController() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDGLocalController(swigCPtr);
    DGLocalController ret = (cPtr == IntPtr.Zero) ? null : new DGLocalController(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Zero pointer gives null; otherwise a new DGMaster wrapper holding ownership flag true.
  /// </summary>
  public DGMaster GetDGMaster() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDGMaster(swigCPtr);
    DGMaster ret = (cPtr == IntPtr.Zero) ? null : new DGMaster(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null-or-wrap accessor. Any pending native error is rethrown after the wrapper has been built.
  /// </summary>
  public DGOilTrimming GetDGOilTrimming() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDGOilTrimming(swigCPtr);
    DGOilTrimming ret = (cPtr == IntPtr.Zero) ? null : new DGOilTrimming(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null-or-wrap accessor, with its own entry point, Node_GetDRFluidicsController.
  /// </summary>
  public DRFluidicsController GetDRFluidicsController() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDRFluidicsController(swigCPtr);
    DRFluidicsController ret = (cPtr == IntPtr.Zero) ? null : new DRFluidicsController(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Separate entry point from GetDRFluidicsController. Each returns its own wrapper type.
  /// </summary>
  public DRFluidicsRoutines GetDRFluidicsRoutines() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDRFluidicsRoutines(swigCPtr);
    DRFluidicsRoutines ret = (cPtr == IntPtr.Zero) ? null : new DRFluidicsRoutines(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DRMasterSvc GetDRMasterSvc() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDRMasterSvc(swigCPtr);
    DRMasterSvc ret = (cPtr == IntPtr.Zero) ? null : new DRMasterSvc(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null-or-wrap accessor. A new DRStage object is returned on each call.
  /// </summary>
  public DRStage GetDRStage() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDRStage(swigCPtr);
    DRStage ret = (cPtr == IntPtr.Zero) ? null : new DRStage(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern. A zero native pointer yields null.
  /// </summary>
  public DRZAxis GetDRZAxis() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetDRZAxis(swigCPtr);
    DRZAxis ret = (cPtr == IntPtr.Zero) ? null : new DRZAxis(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null-or-wrap accessor. Its companion GetEntryHotelMfgTest, which follows, uses a different
  /// entry point and wrapper type.
  /// </summary>
  public EntryHotel GetEntryHotel() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetEntryHotel(swigCPtr);
    EntryHotel ret = (cPtr == IntPtr.Zero) ? null : new EntryHotel(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntryHotelMfgTest GetEntryHotelMfgTest() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetEntryHotelMfgTest(swigCPtr);
    EntryHotelMfgTest ret = (cPtr == IntPtr.Zero) ? null : new EntryHotelMfgTest(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null-or-wrap accessor, with its own entry point, Node_GetExitHotel.
  /// </summary>
  public ExitHotel GetExitHotel() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetExitHotel(swigCPtr);
    ExitHotel ret = (cPtr == IntPtr.Zero) ? null : new ExitHotel(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ExitHotelMfgTest GetExitHotelMfgTest() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetExitHotelMfgTest(swigCPtr);
    ExitHotelMfgTest ret = (cPtr == IntPtr.Zero) ? null : new ExitHotelMfgTest(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when the node has no such service pointer. Otherwise a new wrapper with ownership flag
  /// true.
  /// </summary>
  public FrontDoorService GetFrontDoorService() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetFrontDoorService(swigCPtr);
    FrontDoorService ret = (cPtr == IntPtr.Zero) ? null : new FrontDoorService(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern, with its own entry point, Node_GetGenericMotorBoard.
  /// </summary>
  public GenericMotorBoard GetGenericMotorBoard() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetGenericMotorBoard(swigCPtr);
    GenericMotorBoard ret = (cPtr == IntPtr.Zero) ? null : new GenericMotorBoard(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null-or-wrap accessor. A native error recorded during the lookup is rethrown after wrapping.
  /// </summary>
  public GlobalSvc GetGlobalSvc() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetGlobalSvc(swigCPtr);
    GlobalSvc ret = (cPtr == IntPtr.Zero) ? null : new GlobalSvc(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public HandlerMasterService GetHandlerMasterService() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetHandlerMasterService(swigCPtr);
    HandlerMasterService ret = (cPtr == IntPtr.Zero) ? null : new HandlerMasterService(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Distinct from both GetEntryHotelMfgTest and GetExitHotelMfgTest: its own entry point and its
  /// own wrapper type.
  /// </summary>
  public HotelMfgTest GetHotelMfgTest() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetHotelMfgTest(swigCPtr);
    HotelMfgTest ret = (cPtr == IntPtr.Zero) ? null : new HotelMfgTest(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null-or-wrap accessor, with its own entry point, Node_GetHXAxisBoard.
  /// </summary>
  public HXAxisBoard GetHXAxisBoard() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetHXAxisBoard(swigCPtr);
    HXAxisBoard ret = (cPtr == IntPtr.Zero) ? null : new HXAxisBoard(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Zero pointer gives null; otherwise a fresh InstrumentMasterService wrapper.
  /// </summary>
  public InstrumentMasterService GetInstrumentMasterService() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetInstrumentMasterService(swigCPtr);
    InstrumentMasterService ret = (cPtr == IntPtr.Zero) ? null : new InstrumentMasterService(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern, using Node_GetMasterPlaceholder.
  /// </summary>
  public MasterPlaceholder GetMasterPlaceholder() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetMasterPlaceholder(swigCPtr);
    MasterPlaceholder ret = (cPtr == IntPtr.Zero) ? null : new MasterPlaceholder(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PowerMgmtSvc GetPowerMgmtSvc() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetPowerMgmtSvc(swigCPtr);
    PowerMgmtSvc ret = (cPtr == IntPtr.Zero) ? null : new PowerMgmtSvc(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null-or-wrap accessor. Test the result before calling into the returned service.
  /// </summary>
  public PulseGeneratorService GetPulseGeneratorService() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetPulseGeneratorService(swigCPtr);
    PulseGeneratorService ret = (cPtr == IntPtr.Zero) ? null : new PulseGeneratorService(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern. Each call yields a new wrapper object.
  /// </summary>
  public RFIDWriteService GetRFIDWriteService() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetRFIDWriteService(swigCPtr);
    RFIDWriteService ret = (cPtr == IntPtr.Zero) ? null : new RFIDWriteService(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SentinelSvc GetSentinelSvc() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetSentinelSvc(swigCPtr);
    SentinelSvc ret = (cPtr == IntPtr.Zero) ? null : new SentinelSvc(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Zero pointer maps to null; any pending native error follows as an exception.
  /// </summary>
  public SimulatorService GetSimulatorService() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetSimulatorService(swigCPtr);
    SimulatorService ret = (cPtr == IntPtr.Zero) ? null : new SimulatorService(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null-or-wrap accessor, with its own entry point, Node_GetTCLocalController.
  /// </summary>
  public TCLocalController GetTCLocalController() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetTCLocalController(swigCPtr);
    TCLocalController ret = (cPtr == IntPtr.Zero) ? null : new TCLocalController(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last of the Get accessors. It keeps the same zero-to-null rule and the same wrapper-then-check
  /// order as the others.
  /// </summary>
  public TcService GetTcService() {
    IntPtr cPtr = Dna2PINVOKE.Node_GetTcService(swigCPtr);
    TcService ret = (cPtr == IntPtr.Zero) ? null : new TcService(cPtr, true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bulk transfers come in 24 families, one per transfer-type enum, each with eight methods. In
  /// family k, counting from 0 in file order, Transfer and TransferReverse both use entry-point
  /// suffixes 4k to 4k+3. Suffix 4k takes a file path and asyncId, 4k+1 a file path only, 4k+2 a
  /// VectorByte and asyncId, and 4k+3 a VectorByte only. Here k is 0, so the suffixes run 0 to 3.
  /// </summary>
  public byte Transfer(MasterPlaceholderBulkTransferTypes type, string filePath, ulong asyncId) {
    // The enum is sent as its int value, the path as a managed string marshalled by the entry
    // point, and asyncId unchanged. The byte result is returned as it is, once the
    // pending-exception check has passed.
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_0(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two-argument form calls its own entry point, suffix 1, instead of supplying an asyncId.
  /// Whatever the native side does without one is decided there.
  /// </summary>
  public byte Transfer(MasterPlaceholderBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_1(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// TransferReverse uses the same suffix number as the matching Transfer overload, 0 here, but
  /// calls a separately named entry point. The two directions are therefore distinct native
  /// functions.
  /// </summary>
  public byte TransferReverse(MasterPlaceholderBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_0(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Path-only reverse form, suffix 1, matching Transfer at suffix 1.
  /// </summary>
  public byte TransferReverse(MasterPlaceholderBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_1(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// VectorByte form, suffix 2. The data goes over as the handle from VectorByte.getCPtr, and no
  /// managed array is marshalled here. Transfer(type, null) does not compile, because null fits
  /// both the string and the VectorByte overloads; cast the null to choose one.
  /// </summary>
  public byte Transfer(MasterPlaceholderBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_2(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 3 = 4·0+3, the VectorByte overload without an asyncId.
  /// </summary>
  public byte Transfer(MasterPlaceholderBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_3(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverse VectorByte form with asyncId, suffix 2, sharing the vector handle in the same way.
  /// </summary>
  public byte TransferReverse(MasterPlaceholderBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_2(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Closes family 0. Its eight methods together use suffixes 0 to 3 for each of Transfer and
  /// TransferReverse.
  /// </summary>
  public byte TransferReverse(MasterPlaceholderBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_3(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 1, InstrumentMasterBulkTransferTypes: suffixes 4·1 = 4 to 7. The static type of the
  /// first argument picks the family at compile time. A bare 0 converts to every enum type, so
  /// Transfer(0, path) is ambiguous across all families and needs an explicit enum.
  /// </summary>
  public byte Transfer(InstrumentMasterBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_4(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 5, the file path with no asyncId.
  /// </summary>
  public byte Transfer(InstrumentMasterBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_5(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(InstrumentMasterBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_4(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(InstrumentMasterBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_5(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 6 = 4·1+2: VectorByte plus asyncId.
  /// </summary>
  public byte Transfer(InstrumentMasterBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_6(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(InstrumentMasterBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_7(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(InstrumentMasterBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_6(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 7 = 4·1+3, the last of family 1.
  /// </summary>
  public byte TransferReverse(InstrumentMasterBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_7(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 2, AxisXBulkTransferTypes: suffixes 8 to 11. A value of one family's enum cannot reach
  /// another family's overload without an explicit cast, so mixing families fails at compile time.
  /// </summary>
  public byte Transfer(AxisXBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_8(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(AxisXBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_9(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisXBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_8(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisXBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_9(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 10 = 4·2+2: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(AxisXBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_10(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(AxisXBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_11(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisXBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_10(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisXBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_11(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 3, AxisYBulkTransferTypes: suffixes 12 to 15, the same eight-method layout as family 0.
  /// </summary>
  public byte Transfer(AxisYBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_12(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(AxisYBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_13(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisYBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_12(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisYBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_13(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 14 = 4·3+2; the reverse form below uses the same number.
  /// </summary>
  public byte Transfer(AxisYBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_14(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(AxisYBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_15(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisYBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_14(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisYBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_15(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 4, AxisZBulkTransferTypes: suffixes 16 to 19.
  /// </summary>
  public byte Transfer(AxisZBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_16(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(AxisZBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_17(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisZBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_16(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisZBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_17(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 18 = 4·4+2.
  /// </summary>
  public byte Transfer(AxisZBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_18(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(AxisZBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_19(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisZBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_18(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(AxisZBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_19(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 5, PistonPump1BulkTransferTypes: 4·5 = 20, so suffixes 20 to 23.
  /// </summary>
  public byte Transfer(PistonPump1BulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_20(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(PistonPump1BulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_21(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PistonPump1BulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_20(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PistonPump1BulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_21(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 22: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(PistonPump1BulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_22(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(PistonPump1BulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_23(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PistonPump1BulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_22(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PistonPump1BulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_23(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 6, PistonPump2BulkTransferTypes: suffixes 24 to 27. It is a separate enum type from
  /// family 5, so the two pumps' overloads never collide.
  /// </summary>
  public byte Transfer(PistonPump2BulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_24(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(PistonPump2BulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_25(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PistonPump2BulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_24(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PistonPump2BulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_25(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 26 = 4·6+2.
  /// </summary>
  public byte Transfer(PistonPump2BulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_26(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(PistonPump2BulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_27(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PistonPump2BulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_26(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PistonPump2BulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_27(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 7, DetectorLedDriveBulkTransferTypes: suffixes 28 to 31.
  /// </summary>
  public byte Transfer(DetectorLedDriveBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_28(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DetectorLedDriveBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_29(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DetectorLedDriveBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_28(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DetectorLedDriveBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_29(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 30 = 4·7+2.
  /// </summary>
  public byte Transfer(DetectorLedDriveBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_30(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DetectorLedDriveBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_31(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DetectorLedDriveBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_30(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DetectorLedDriveBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_31(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 8, DGFluidicsControllerBulkTransferTypes: 4·8 = 32, so suffixes 32 to 35.
  /// </summary>
  public byte Transfer(DGFluidicsControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_32(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DGFluidicsControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_33(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DGFluidicsControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_32(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DGFluidicsControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_33(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 34: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(DGFluidicsControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_34(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DGFluidicsControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_35(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DGFluidicsControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_34(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DGFluidicsControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_35(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 9, DetectorBulkTransferTypes: suffixes 36 to 39, separate from the detector LED family
  /// 7.
  /// </summary>
  public byte Transfer(DetectorBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_36(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DetectorBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_37(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DetectorBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_36(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DetectorBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_37(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 38 = 4·9+2.
  /// </summary>
  public byte Transfer(DetectorBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_38(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DetectorBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_39(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DetectorBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_38(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DetectorBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_39(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 10, DRFluidicsControllerBulkTransferTypes: 4·10 = 40, so suffixes 40 to 43.
  /// </summary>
  public byte Transfer(DRFluidicsControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_40(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DRFluidicsControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_41(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DRFluidicsControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_40(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DRFluidicsControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_41(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 42: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(DRFluidicsControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_42(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DRFluidicsControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_43(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DRFluidicsControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_42(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DRFluidicsControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_43(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 11, DGLocalControllerBulkTransferTypes: suffixes 44 to 47.
  /// </summary>
  public byte Transfer(DGLocalControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_44(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DGLocalControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_45(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DGLocalControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_44(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DGLocalControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_45(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 46 = 4·11+2.
  /// </summary>
  public byte Transfer(DGLocalControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_46(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DGLocalControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_47(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DGLocalControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_46(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DGLocalControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_47(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 12, TCLocalControllerBulkTransferTypes: 4·12 = 48, so suffixes 48 to 51.
  /// </summary>
  public byte Transfer(TCLocalControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_48(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(TCLocalControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_49(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(TCLocalControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_48(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(TCLocalControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_49(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 50: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(TCLocalControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_50(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(TCLocalControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_51(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(TCLocalControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_50(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(TCLocalControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_51(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 13, HandlerXAxisBulkTransferTypes: suffixes 52 to 55, distinct from the AxisX family 2.
  /// </summary>
  public byte Transfer(HandlerXAxisBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_52(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(HandlerXAxisBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_53(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerXAxisBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_52(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerXAxisBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_53(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 54 = 4·13+2.
  /// </summary>
  public byte Transfer(HandlerXAxisBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_54(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(HandlerXAxisBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_55(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerXAxisBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_54(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerXAxisBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_55(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 14, HandlerYAxisBulkTransferTypes: suffixes 56 to 59.
  /// </summary>
  public byte Transfer(HandlerYAxisBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_56(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(HandlerYAxisBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_57(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerYAxisBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_56(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerYAxisBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_57(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 58 = 4·14+2.
  /// </summary>
  public byte Transfer(HandlerYAxisBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_58(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(HandlerYAxisBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_59(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerYAxisBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_58(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerYAxisBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_59(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 15, HandlerZAxisBulkTransferTypes: 4·15 = 60, so suffixes 60 to 63.
  /// </summary>
  public byte Transfer(HandlerZAxisBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_60(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(HandlerZAxisBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_61(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerZAxisBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_60(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerZAxisBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_61(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 62: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(HandlerZAxisBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_62(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(HandlerZAxisBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_63(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerZAxisBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_62(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(HandlerZAxisBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_63(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 16, TCEjectorBulkTransferTypes: suffixes 64 to 67.
  /// </summary>
  public byte Transfer(TCEjectorBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_64(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(TCEjectorBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_65(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(TCEjectorBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_64(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(TCEjectorBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_65(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 66 = 4·16+2.
  /// </summary>
  public byte Transfer(TCEjectorBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_66(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(TCEjectorBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_67(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(TCEjectorBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_66(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(TCEjectorBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_67(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 17, EntryHotelBulkTransferTypes: 4·17 = 68, so suffixes 68 to 71.
  /// </summary>
  public byte Transfer(EntryHotelBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_68(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(EntryHotelBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_69(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(EntryHotelBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_68(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(EntryHotelBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_69(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 70: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(EntryHotelBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_70(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(EntryHotelBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_71(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(EntryHotelBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_70(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(EntryHotelBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_71(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 18, DRMasterBulkTransferTypes: suffixes 72 to 75.
  /// </summary>
  public byte Transfer(DRMasterBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_72(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DRMasterBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_73(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DRMasterBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_72(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DRMasterBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_73(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 74 = 4·18+2.
  /// </summary>
  public byte Transfer(DRMasterBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_74(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(DRMasterBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_75(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DRMasterBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_74(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(DRMasterBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_75(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 19, PowerCanDistBulkTransferTypes: 4·19 = 76, so suffixes 76 to 79.
  /// </summary>
  public byte Transfer(PowerCanDistBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_76(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(PowerCanDistBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_77(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PowerCanDistBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_76(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PowerCanDistBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_77(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 78: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(PowerCanDistBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_78(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(PowerCanDistBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_79(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PowerCanDistBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_78(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(PowerCanDistBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_79(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 20, ExitHotelBulkTransferTypes: suffixes 80 to 83.
  /// </summary>
  public byte Transfer(ExitHotelBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_80(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(ExitHotelBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_81(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(ExitHotelBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_80(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(ExitHotelBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_81(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 82 = 4·20+2.
  /// </summary>
  public byte Transfer(ExitHotelBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_82(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(ExitHotelBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_83(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(ExitHotelBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_82(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(ExitHotelBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_83(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 21, BottleAndFanControllerBulkTransferTypes: 4·21 = 84, so suffixes 84 to 87.
  /// </summary>
  public byte Transfer(BottleAndFanControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_84(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(BottleAndFanControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_85(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(BottleAndFanControllerBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_84(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(BottleAndFanControllerBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_85(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 86: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(BottleAndFanControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_86(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(BottleAndFanControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_87(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(BottleAndFanControllerBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_86(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(BottleAndFanControllerBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_87(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 22, FrontDoorBoardBulkTransferTypes: suffixes 88 to 91.
  /// </summary>
  public byte Transfer(FrontDoorBoardBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_88(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(FrontDoorBoardBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_89(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(FrontDoorBoardBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_88(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(FrontDoorBoardBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_89(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 90 = 4·22+2.
  /// </summary>
  public byte Transfer(FrontDoorBoardBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_90(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(FrontDoorBoardBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_91(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(FrontDoorBoardBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_90(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(FrontDoorBoardBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_91(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Family 23, BusSentinelBulkTransferTypes, is the last: 4·23 = 92, so suffixes 92 to 95. Across
  /// all 24 families that gives 96 suffixes, 0 to 95, in each direction.
  /// </summary>
  public byte Transfer(BusSentinelBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_92(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(BusSentinelBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_93(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(BusSentinelBulkTransferTypes type, string filePath, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_92(swigCPtr, (int)type, filePath, asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(BusSentinelBulkTransferTypes type, string filePath) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_93(swigCPtr, (int)type, filePath);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 94: VectorByte with asyncId.
  /// </summary>
  public byte Transfer(BusSentinelBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_94(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte Transfer(BusSentinelBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_Transfer__SWIG_95(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte TransferReverse(BusSentinelBulkTransferTypes type, VectorByte data, ulong asyncId) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_94(swigCPtr, (int)type, VectorByte.getCPtr(data), asyncId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Suffix 95 = 4·23+3, the highest suffix used by either direction.
  /// </summary>
  public byte TransferReverse(BusSentinelBulkTransferTypes type, VectorByte data) {
    byte ret = Dna2PINVOKE.Node_TransferReverse__SWIG_95(swigCPtr, (int)type, VectorByte.getCPtr(data));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each BulkCmdRead method asks the native node for one record and wraps the returned pointer
  /// with ownership flag true. Unlike the Get accessors, it makes no zero test, so the result is
  /// never null; a zero pointer would still be wrapped. The pending-exception check runs after
  /// wrapping, so on failure the wrapper is dropped and the exception escapes.
  /// </summary>
  public BulkDataHotelSlotStatus BulkCmdReadHotelSlotStatus() {
    BulkDataHotelSlotStatus ret = new BulkDataHotelSlotStatus(Dna2PINVOKE.Node_BulkCmdReadHotelSlotStatus(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrap-then-check shape as BulkCmdReadHotelSlotStatus. It returns a new BulkDataBoardIdent
  /// on every call.
  /// </summary>
  public BulkDataBoardIdent BulkCmdReadBoardIdent() {
    BulkDataBoardIdent ret = new BulkDataBoardIdent(Dna2PINVOKE.Node_BulkCmdReadBoardIdent(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Never null; any native failure appears only as the rethrown pending exception.
  /// </summary>
  public BulkDataColorCalInfo BulkCmdReadColorCalInfo() {
    BulkDataColorCalInfo ret = new BulkDataColorCalInfo(Dna2PINVOKE.Node_BulkCmdReadColorCalInfo(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape, with its own entry point and record type.
  /// </summary>
  public BulkDataBoardMetrics BulkCmdReadBoardMetrics() {
    BulkDataBoardMetrics ret = new BulkDataBoardMetrics(Dna2PINVOKE.Node_BulkCmdReadBoardMetrics(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataDgLocalMetrics BulkCmdReadDgLocalMetrics() {
    BulkDataDgLocalMetrics ret = new BulkDataDgLocalMetrics(Dna2PINVOKE.Node_BulkCmdReadDgLocalMetrics(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataDgFluidicsMetrics BulkCmdReadDgFluidicsMetrics() {
    BulkDataDgFluidicsMetrics ret = new BulkDataDgFluidicsMetrics(Dna2PINVOKE.Node_BulkCmdReadDgFluidicsMetrics(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrap-then-check shape; the record is wrapped without a zero test.
  /// </summary>
  public BulkDataAdcMotionMetrics BulkCmdReadAdcMotionMetrics() {
    BulkDataAdcMotionMetrics ret = new BulkDataAdcMotionMetrics(Dna2PINVOKE.Node_BulkCmdReadAdcMotionMetrics(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataI2cStats BulkCmdReadI2cStats() {
    BulkDataI2cStats ret = new BulkDataI2cStats(Dna2PINVOKE.Node_BulkCmdReadI2cStats(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataPlateRfidTag BulkCmdReadPlateRfidTag() {
    BulkDataPlateRfidTag ret = new BulkDataPlateRfidTag(Dna2PINVOKE.Node_BulkCmdReadPlateRfidTag(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// First of eight bottle-tag readers (E1, E2, P1, P2, D1, D2, W1, W2). Each has its own entry
  /// point and its own record type, so a tag cannot be chosen by a parameter.
  /// </summary>
  public BulkDataBottleTagE1 BulkCmdReadBottleTagE1() {
    BulkDataBottleTagE1 ret = new BulkDataBottleTagE1(Dna2PINVOKE.Node_BulkCmdReadBottleTagE1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataBottleTagE2 BulkCmdReadBottleTagE2() {
    BulkDataBottleTagE2 ret = new BulkDataBottleTagE2(Dna2PINVOKE.Node_BulkCmdReadBottleTagE2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataBottleTagP1 BulkCmdReadBottleTagP1() {
    BulkDataBottleTagP1 ret = new BulkDataBottleTagP1(Dna2PINVOKE.Node_BulkCmdReadBottleTagP1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataBottleTagP2 BulkCmdReadBottleTagP2() {
    BulkDataBottleTagP2 ret = new BulkDataBottleTagP2(Dna2PINVOKE.Node_BulkCmdReadBottleTagP2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other bottle-tag readers, with a separate entry point.
  /// </summary>
  public BulkDataBottleTagD1 BulkCmdReadBottleTagD1() {
    BulkDataBottleTagD1 ret = new BulkDataBottleTagD1(Dna2PINVOKE.Node_BulkCmdReadBottleTagD1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataBottleTagD2 BulkCmdReadBottleTagD2() {
    BulkDataBottleTagD2 ret = new BulkDataBottleTagD2(Dna2PINVOKE.Node_BulkCmdReadBottleTagD2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataBottleTagW1 BulkCmdReadBottleTagW1() {
    BulkDataBottleTagW1 ret = new BulkDataBottleTagW1(Dna2PINVOKE.Node_BulkCmdReadBottleTagW1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataBottleTagW2 BulkCmdReadBottleTagW2() {
    BulkDataBottleTagW2 ret = new BulkDataBottleTagW2(Dna2PINVOKE.Node_BulkCmdReadBottleTagW2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrap-then-check shape, with its own entry point, Node_BulkCmdReadTcStatus.
  /// </summary>
  public BulkDataTcStatus BulkCmdReadTcStatus() {
    BulkDataTcStatus ret = new BulkDataTcStatus(Dna2PINVOKE.Node_BulkCmdReadTcStatus(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataDetectorLedDriveMetrics BulkCmdReadDetectorLedDriveMetrics() {
    BulkDataDetectorLedDriveMetrics ret = new BulkDataDetectorLedDriveMetrics(Dna2PINVOKE.Node_BulkCmdReadDetectorLedDriveMetrics(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// First of six RFID module version readers, numbered 1 to 6. Each has its own entry point and
  /// record type, and none is selected by argument.
  /// </summary>
  public BulkDataRfidModuleVersion1 BulkCmdReadRfidModuleVersion1() {
    BulkDataRfidModuleVersion1 ret = new BulkDataRfidModuleVersion1(Dna2PINVOKE.Node_BulkCmdReadRfidModuleVersion1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataRfidModuleVersion2 BulkCmdReadRfidModuleVersion2() {
    BulkDataRfidModuleVersion2 ret = new BulkDataRfidModuleVersion2(Dna2PINVOKE.Node_BulkCmdReadRfidModuleVersion2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataRfidModuleVersion3 BulkCmdReadRfidModuleVersion3() {
    BulkDataRfidModuleVersion3 ret = new BulkDataRfidModuleVersion3(Dna2PINVOKE.Node_BulkCmdReadRfidModuleVersion3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataRfidModuleVersion4 BulkCmdReadRfidModuleVersion4() {
    BulkDataRfidModuleVersion4 ret = new BulkDataRfidModuleVersion4(Dna2PINVOKE.Node_BulkCmdReadRfidModuleVersion4(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BulkDataRfidModuleVersion5 BulkCmdReadRfidModuleVersion5() {
    BulkDataRfidModuleVersion5 ret = new BulkDataRfidModuleVersion5(Dna2PINVOKE.Node_BulkCmdReadRfidModuleVersion5(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sixth and last RFID module version reader.
  /// </summary>
  public BulkDataRfidModuleVersion6 BulkCmdReadRfidModuleVersion6() {
    BulkDataRfidModuleVersion6 ret = new BulkDataRfidModuleVersion6(Dna2PINVOKE.Node_BulkCmdReadRfidModuleVersion6(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last bulk reader. It keeps the same rule: always a new wrapper with ownership flag true, never
  /// null, and any pending native error thrown after wrapping.
  /// </summary>
  public BulkDataAssertion BulkCmdReadAssertion() {
    BulkDataAssertion ret = new BulkDataAssertion(Dna2PINVOKE.Node_BulkCmdReadAssertion(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
