/*
 * Wraps one native fluidics-routines service object so managed code can drive it: every public
 * method passes the held native handle and its own arguments to a matching Dna2PINVOKE entry
 * point, wraps the returned pointer in a Response (or returns the bool for VerifyApiVersion), and
 * then rethrows any exception the native layer left pending. The public constructor creates the
 * native object from a DeviceInfo and a service id, keeping the native pointer in swigCPtr and
 * giving the IService base an upcast copy. Most members come as overload families per command or
 * setting, each overload bound to its own native entry. Dispose releases the native object once
 * under a lock, after which calls pass a zero handle. ConfigSet and ConfigGet give id-based access
 * through an enum or a raw byte.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds two views of one native object: swigCPtr, used by every call in this class, and the upcast
/// pointer given to the IService base in the constructor. Ownership of the derived view is tracked
/// by swigCMemOwnDerived and released only in Dispose; the base pointer is passed with an ownership
/// flag of true no matter what the caller passed for cMemoryOwn.
/// </summary>
public class DRFluidicsRoutines : IService {
  /// <summary>
  /// Native pointer for this object, wrapped in a HandleRef whose wrapper is this instance, so the
  /// managed object stays reachable until each platform-invoke call that receives it returns.
  /// Dispose sets it to a zero handle, and every later call still passes that zero handle to the
  /// native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object itself. The public constructor always
  /// sets it to true; the internal constructor copies whatever cMemoryOwn it is given. Dispose
  /// clears it before calling the native delete, so the delete runs at most once per instance.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Builds the wrapper around an existing native pointer. The base receives the result of the
  /// upcast entry point on cPtr rather than cPtr itself, and the base's ownership flag is always
  /// true, while cMemoryOwn only decides whether this class's own Dispose calls
  /// delete_DRFluidicsRoutines. The base constructor runs first, so swigCPtr is still unset while
  /// it executes.
  /// </summary>
  internal DRFluidicsRoutines(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.DRFluidicsRoutines_SWIGSmartPtrUpcast(cPtr), true) {
    // Stored after the base call returns; with false, Dispose zeroes the handle but never deletes
    // the native object.
    swigCMemOwnDerived = cMemoryOwn;
    // The HandleRef names this instance as its wrapper, which ties the lifetime of the managed
    // object to every native call that passes swigCPtr.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a possibly null wrapper into the handle the native layer expects. For null it returns a
  /// HandleRef with a null wrapper and IntPtr.Zero, so callers can forward a missing object as a
  /// null pointer instead of throwing; otherwise it returns the stored handle, which is zero once
  /// the object has been disposed.
  /// </summary>
  internal static HandleRef getCPtr(DRFluidicsRoutines obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object at most once and then lets the base release its own share. Both the
  /// ownership test and the handle reset run inside one lock, so two threads disposing together
  /// cannot both reach delete_DRFluidicsRoutines. The disposing flag is not examined here; it is
  /// only passed on to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locks on the instance itself, so any other code locking on this same object waits while
    // disposal is in progress.
    lock(this) {
      // A zero handle means Dispose already ran (or the object never got a pointer); in that case
      // only the base call below runs again.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the native delete, so even if the delete call throws, a
          // later Dispose will not try to delete the same pointer again.
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_DRFluidicsRoutines(swigCPtr);
        }
        // Replaced whether or not this wrapper owned the object, so every method called after
        // disposal passes a zero handle instead of a pointer to freed memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every Dispose, including repeats, and still inside the lock, so the base's own
      // cleanup is serialized with the derived cleanup above.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native object from the DeviceInfo handle and the service id byte, then chains to
  /// the internal constructor with ownership true, so Dispose on this instance deletes it. The id
  /// is passed as is; any byte from 0 to 255 compiles, and what the native side accepts is decided
  /// there.
  /// </summary>
  public DRFluidicsRoutines(DeviceInfo info, byte serviceId) : this(Dna2PINVOKE.new_DRFluidicsRoutines(DeviceInfo.getCPtr(info), serviceId), true) {
    // This check runs only after the chained constructor has stored the returned pointer, so if
    // creation failed natively the exception is thrown from an instance whose fields are already
    // set; the caller never receives that instance.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The one public method here that returns a plain bool rather than a Response. The value comes
  /// straight from the native call and is returned only if no native exception is pending;
  /// otherwise the pending exception is thrown and the bool is dropped.
  /// </summary>
  public bool VerifyApiVersion() {
    // swigCPtr is passed as a HandleRef, so this instance cannot be collected while the native
    // call is running.
    bool ret = Dna2PINVOKE.DRFluidicsRoutines_VerifyApiVersion(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pattern shared by every Response-returning method in this class: call the numbered native
  /// entry with the handle and the arguments, wrap the returned pointer in a new Response with true
  /// as its second argument, check for a pending native exception, and only then return. The
  /// asyncId is forwarded unchanged; FwVersion(5) binds here because this is the only one-argument
  /// overload.
  /// </summary>
  public Response FwVersion(ulong asyncId) {
    // The Response is created before the exception check, so when the native call fails this
    // object is built but never handed back to the caller.
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_FwVersion__SWIG_0(swigCPtr, asyncId), true);
    // The native layer records failures in SWIGPendingException during the call; checking here,
    // right after it, turns them into a managed exception. Moving this check before the call, or
    // leaving it out, would let a failed call return a Response as if it had worked.
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a separate native entry with no asyncId argument; this wrapper supplies no default value,
  /// so whatever the call does without an id is decided natively.
  /// </summary>
  public Response FwVersion() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_FwVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// First of three PostReadFlush overloads: this one passes both the chemistry byte and the
  /// asyncId. A call such as PostReadFlush(2, 9) binds here; the chemistry value must fit in a
  /// byte, so PostReadFlush(300, 9) does not compile, since 300 has no implicit conversion to byte.
  /// </summary>
  public Response PostReadFlush(byte chemistry, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PostReadFlush__SWIG_0(swigCPtr, chemistry, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chemistry only, through its own native entry. PostReadFlush(2) binds here since this is the
  /// only one-argument overload; a non-constant int variable does not compile without a cast to
  /// byte.
  /// </summary>
  public Response PostReadFlush(byte chemistry) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PostReadFlush__SWIG_1(swigCPtr, chemistry), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No arguments at all: neither chemistry nor asyncId is supplied by this wrapper, and the call
  /// goes to a third, distinct native entry.
  /// </summary>
  public Response PostReadFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PostReadFlush__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PrePierce follows the same three-way split as PostReadFlush: chemistry plus asyncId here,
  /// chemistry only next, nothing last. Each form calls its own numbered native function, and none
  /// of them fills in a missing argument on the managed side.
  /// </summary>
  public Response PrePierce(byte chemistry, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PrePierce__SWIG_0(swigCPtr, chemistry, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chemistry-only form; a byte constant such as PrePierce(1) binds here because no other
  /// PrePierce takes a single argument.
  /// </summary>
  public Response PrePierce(byte chemistry) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PrePierce__SWIG_1(swigCPtr, chemistry), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the argument-free native entry; any chemistry or id used in this case is chosen
  /// natively, not here.
  /// </summary>
  public Response PrePierce() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PrePierce__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PostPierce with chemistry and asyncId, both forwarded unchanged to the first numbered native
  /// entry; the returned pointer becomes a Response only after the pending-exception check below
  /// passes.
  /// </summary>
  public Response PostPierce(byte chemistry, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PostPierce__SWIG_0(swigCPtr, chemistry, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chemistry-only PostPierce; the asyncId argument is absent rather than defaulted, since a
  /// different native function is called.
  /// </summary>
  public Response PostPierce(byte chemistry) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PostPierce__SWIG_1(swigCPtr, chemistry), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PostPierce with no arguments, mapped to the third native entry of this family.
  /// </summary>
  public Response PostPierce() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PostPierce__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AgitatePush in its full form: the chemistry byte and the asyncId both reach the native call as
  /// given. Like the other chemistry commands, there is no ulong-only overload, so AgitatePush(5)
  /// always means chemistry 5.
  /// </summary>
  public Response AgitatePush(byte chemistry, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_AgitatePush__SWIG_0(swigCPtr, chemistry, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chemistry-only AgitatePush, sent through its own native entry.
  /// </summary>
  public Response AgitatePush(byte chemistry) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_AgitatePush__SWIG_1(swigCPtr, chemistry), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AgitatePush without chemistry or asyncId; nothing is substituted here.
  /// </summary>
  public Response AgitatePush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_AgitatePush__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AgitatePullAfterBottomFinding takes the same chemistry and asyncId pair as the other chemistry
  /// commands; both are forwarded as given, and a native failure surfaces as the exception thrown
  /// below rather than as a returned Response.
  /// </summary>
  public Response AgitatePullAfterBottomFinding(byte chemistry, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_AgitatePullAfterBottomFinding__SWIG_0(swigCPtr, chemistry, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-argument form; the value is always the chemistry byte, since this family has no
  /// overload taking only an asyncId.
  /// </summary>
  public Response AgitatePullAfterBottomFinding(byte chemistry) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_AgitatePullAfterBottomFinding__SWIG_1(swigCPtr, chemistry), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-free form of AgitatePullAfterBottomFinding, calling the third native entry.
  /// </summary>
  public Response AgitatePullAfterBottomFinding() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_AgitatePullAfterBottomFinding__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedAgitatePull with chemistry and asyncId. As in every method here, the handle is passed
  /// first, so after Dispose this call still runs but hands the native side a zero handle.
  /// </summary>
  public Response SkinnedAgitatePull(byte chemistry, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedAgitatePull__SWIG_0(swigCPtr, chemistry, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chemistry-only SkinnedAgitatePull.
  /// </summary>
  public Response SkinnedAgitatePull(byte chemistry) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedAgitatePull__SWIG_1(swigCPtr, chemistry), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedAgitatePull with nothing beyond the handle.
  /// </summary>
  public Response SkinnedAgitatePull() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedAgitatePull__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedAgitateDone, full form; chemistry and asyncId are passed straight through without range
  /// checks beyond what the byte and ulong types impose (0 to 255 and 0 to 2^64-1).
  /// </summary>
  public Response SkinnedAgitateDone(byte chemistry, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedAgitateDone__SWIG_0(swigCPtr, chemistry, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chemistry-only SkinnedAgitateDone.
  /// </summary>
  public Response SkinnedAgitateDone(byte chemistry) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedAgitateDone__SWIG_1(swigCPtr, chemistry), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-free SkinnedAgitateDone.
  /// </summary>
  public Response SkinnedAgitateDone() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedAgitateDone__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PickupAndRead with chemistry and asyncId, the last of the chemistry-taking command families;
  /// the same three overload shapes and the same native-exception handling apply.
  /// </summary>
  public Response PickupAndRead(byte chemistry, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PickupAndRead__SWIG_0(swigCPtr, chemistry, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chemistry-only PickupAndRead; a byte variable or an in-range constant binds here.
  /// </summary>
  public Response PickupAndRead(byte chemistry) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PickupAndRead__SWIG_1(swigCPtr, chemistry), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PickupAndRead without arguments, on its own native entry.
  /// </summary>
  public Response PickupAndRead() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PickupAndRead__SWIG_2(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FillOilTank has no value parameter, only the optional asyncId, so it has two overloads instead
  /// of three or four; FillOilTank(3) binds here with 3 as the id.
  /// </summary>
  public Response FillOilTank(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_FillOilTank__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FillOilTank with no asyncId, calling the second native entry.
  /// </summary>
  public Response FillOilTank() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_FillOilTank__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FluidicsServiceInit with an asyncId; it takes no other input, and whatever it does to service
  /// state happens on the native side, not in any field of this wrapper.
  /// </summary>
  public Response FluidicsServiceInit(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_FluidicsServiceInit__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FluidicsServiceInit without an asyncId.
  /// </summary>
  public Response FluidicsServiceInit() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_FluidicsServiceInit__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ApiVersion returns a Response, unlike VerifyApiVersion, which returns a bool directly; the two
  /// call different native entries and neither feeds the other within this class.
  /// </summary>
  public Response ApiVersion(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ApiVersion__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ApiVersion without an asyncId.
  /// </summary>
  public Response ApiVersion() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ApiVersion__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SaveConfig with an asyncId; it takes no value, so nothing managed is written, only the native
  /// call is made.
  /// </summary>
  public Response SaveConfig(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SaveConfig__SWIG_0(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SaveConfig without an asyncId.
  /// </summary>
  public Response SaveConfig() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SaveConfig__SWIG_1(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// First of the four-overload setting families, all built the same way: (value, asyncId),
  /// (value), (asyncId) and (), each on its own native entry. With two arguments only this overload
  /// applies, so OilTankEmptyTimeSeconds(70000, 1) does not compile because 70000 exceeds the
  /// ushort range of 0 to 65535.
  /// </summary>
  public Response OilTankEmptyTimeSeconds(ushort oiltankemptytimeseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_OilTankEmptyTimeSeconds__SWIG_0(swigCPtr, oiltankemptytimeseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form. A constant such as 120 binds here rather than to the ulong overload, since
  /// ushort converts implicitly to ulong and not the other way round, which makes ushort the better
  /// target.
  /// </summary>
  public Response OilTankEmptyTimeSeconds(ushort oiltankemptytimeseconds) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_OilTankEmptyTimeSeconds__SWIG_1(swigCPtr, oiltankemptytimeseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form, with no value sent. A constant that does not fit a ushort, such as
  /// OilTankEmptyTimeSeconds(70000), binds here and is sent as the asyncId, not as a setting value;
  /// a plain int variable binds to neither and does not compile.
  /// </summary>
  public Response OilTankEmptyTimeSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_OilTankEmptyTimeSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Neither a value nor an asyncId; the fourth native entry is called with the handle alone.
  /// </summary>
  public Response OilTankEmptyTimeSeconds() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_OilTankEmptyTimeSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MaxOilTankFillTimeSeconds uses the four-overload pattern with a ushort value. Two-argument
  /// calls always land here, and the value must fit 0 to 65535.
  /// </summary>
  public Response MaxOilTankFillTimeSeconds(ushort maxoiltankfilltimeseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_MaxOilTankFillTimeSeconds__SWIG_0(swigCPtr, maxoiltankfilltimeseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form; in-range constants and ushort variables bind here in preference to the ulong
  /// overload.
  /// </summary>
  public Response MaxOilTankFillTimeSeconds(ushort maxoiltankfilltimeseconds) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_MaxOilTankFillTimeSeconds__SWIG_1(swigCPtr, maxoiltankfilltimeseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form; a ulong variable, or a constant above 65535, resolves here and no value is
  /// passed.
  /// </summary>
  public Response MaxOilTankFillTimeSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_MaxOilTankFillTimeSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Handle-only call to the fourth native entry of this family.
  /// </summary>
  public Response MaxOilTankFillTimeSeconds() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_MaxOilTankFillTimeSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpHomeSpeedMicroLiterPerMin, full form; the ushort value and the asyncId go to the
  /// native call unchanged, with no unit conversion done in this wrapper.
  /// </summary>
  public Response PistonPumpHomeSpeedMicroLiterPerMin(ushort pistonpumphomespeedmicroliterpermin, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpHomeSpeedMicroLiterPerMin__SWIG_0(swigCPtr, pistonpumphomespeedmicroliterpermin, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form of the home-speed setting.
  /// </summary>
  public Response PistonPumpHomeSpeedMicroLiterPerMin(ushort pistonpumphomespeedmicroliterpermin) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpHomeSpeedMicroLiterPerMin__SWIG_1(swigCPtr, pistonpumphomespeedmicroliterpermin), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form; no speed value is sent.
  /// </summary>
  public Response PistonPumpHomeSpeedMicroLiterPerMin(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpHomeSpeedMicroLiterPerMin__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Home-speed call with neither value nor id.
  /// </summary>
  public Response PistonPumpHomeSpeedMicroLiterPerMin() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpHomeSpeedMicroLiterPerMin__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpDirOutOfFlag carries a byte instead of a ushort, so its value range is 0 to 255.
  /// PistonPumpDirOutOfFlag(300, 1) does not compile, since 300 cannot convert to byte and this is
  /// the only two-argument overload.
  /// </summary>
  public Response PistonPumpDirOutOfFlag(byte pistonpumpdiroutofflag, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpDirOutOfFlag__SWIG_0(swigCPtr, pistonpumpdiroutofflag, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-only form. A constant such as 1 binds here because byte converts implicitly to ulong,
  /// making byte the better match.
  /// </summary>
  public Response PistonPumpDirOutOfFlag(byte pistonpumpdiroutofflag) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpDirOutOfFlag__SWIG_1(swigCPtr, pistonpumpdiroutofflag), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form; PistonPumpDirOutOfFlag(300) binds here and sends 300 as the id, since 300
  /// does not fit in a byte.
  /// </summary>
  public Response PistonPumpDirOutOfFlag(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpDirOutOfFlag__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No value and no id; the fourth native entry receives just the handle.
  /// </summary>
  public Response PistonPumpDirOutOfFlag() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpDirOutOfFlag__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateCoax, first of the skinless rate settings, all ushort-valued and all with the same
  /// four overloads. A two-argument call binds here only when the first argument fits 0 to 65535.
  /// </summary>
  public Response SkinlessRateCoax(ushort skinlessratecoax, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateCoax__SWIG_0(swigCPtr, skinlessratecoax, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form of SkinlessRateCoax.
  /// </summary>
  public Response SkinlessRateCoax(ushort skinlessratecoax) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateCoax__SWIG_1(swigCPtr, skinlessratecoax), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form; reached by ulong arguments or constants larger than 65535.
  /// </summary>
  public Response SkinlessRateCoax(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateCoax__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateCoax with only the handle.
  /// </summary>
  public Response SkinlessRateCoax() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateCoax__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateCoilFlush, value and id forwarded unchanged to the first native entry of its
  /// family.
  /// </summary>
  public Response SkinlessRateCoilFlush(ushort skinlessratecoilflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateCoilFlush__SWIG_0(swigCPtr, skinlessratecoilflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessRateCoilFlush; an in-range constant binds here over the ulong overload.
  /// </summary>
  public Response SkinlessRateCoilFlush(ushort skinlessratecoilflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateCoilFlush__SWIG_1(swigCPtr, skinlessratecoilflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessRateCoilFlush.
  /// </summary>
  public Response SkinlessRateCoilFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateCoilFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateCoilFlush with no value or id.
  /// </summary>
  public Response SkinlessRateCoilFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateCoilFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateFlowCellPrime in full form; as everywhere in this class, a native failure is
  /// thrown after the Response is built, and that Response is not returned.
  /// </summary>
  public Response SkinlessRateFlowCellPrime(ushort skinlessrateflowcellprime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPrime__SWIG_0(swigCPtr, skinlessrateflowcellprime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessRateFlowCellPrime.
  /// </summary>
  public Response SkinlessRateFlowCellPrime(ushort skinlessrateflowcellprime) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPrime__SWIG_1(swigCPtr, skinlessrateflowcellprime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessRateFlowCellPrime.
  /// </summary>
  public Response SkinlessRateFlowCellPrime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPrime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateFlowCellPrime with just the handle.
  /// </summary>
  public Response SkinlessRateFlowCellPrime() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPrime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateFlowCellPullPhaseA, first of two pull-phase rate settings; value and asyncId
  /// travel together to the first native entry.
  /// </summary>
  public Response SkinlessRateFlowCellPullPhaseA(ushort skinlessrateflowcellpullphasea, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPullPhaseA__SWIG_0(swigCPtr, skinlessrateflowcellpullphasea, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only pull phase A rate.
  /// </summary>
  public Response SkinlessRateFlowCellPullPhaseA(ushort skinlessrateflowcellpullphasea) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPullPhaseA__SWIG_1(swigCPtr, skinlessrateflowcellpullphasea), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only pull phase A rate.
  /// </summary>
  public Response SkinlessRateFlowCellPullPhaseA(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPullPhaseA__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pull phase A rate with no arguments.
  /// </summary>
  public Response SkinlessRateFlowCellPullPhaseA() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPullPhaseA__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateFlowCellPullPhaseB, same layout as phase A but bound to its own native entry
  /// points.
  /// </summary>
  public Response SkinlessRateFlowCellPullPhaseB(ushort skinlessrateflowcellpullphaseb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPullPhaseB__SWIG_0(swigCPtr, skinlessrateflowcellpullphaseb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only pull phase B rate.
  /// </summary>
  public Response SkinlessRateFlowCellPullPhaseB(ushort skinlessrateflowcellpullphaseb) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPullPhaseB__SWIG_1(swigCPtr, skinlessrateflowcellpullphaseb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only pull phase B rate.
  /// </summary>
  public Response SkinlessRateFlowCellPullPhaseB(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPullPhaseB__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pull phase B rate with no arguments.
  /// </summary>
  public Response SkinlessRateFlowCellPullPhaseB() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPullPhaseB__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateFlowCellPushPhaseA, first of three push-phase rate settings (A, B, C), each a
  /// separate four-overload family.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseA(ushort skinlessrateflowcellpushphasea, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseA__SWIG_0(swigCPtr, skinlessrateflowcellpushphasea, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only push phase A rate.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseA(ushort skinlessrateflowcellpushphasea) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseA__SWIG_1(swigCPtr, skinlessrateflowcellpushphasea), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only push phase A rate.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseA(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseA__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Push phase A rate with no arguments.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseA() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseA__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateFlowCellPushPhaseB with value and asyncId.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseB(ushort skinlessrateflowcellpushphaseb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseB__SWIG_0(swigCPtr, skinlessrateflowcellpushphaseb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only push phase B rate.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseB(ushort skinlessrateflowcellpushphaseb) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseB__SWIG_1(swigCPtr, skinlessrateflowcellpushphaseb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only push phase B rate.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseB(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseB__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Push phase B rate with no arguments.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseB() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseB__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateFlowCellPushPhaseC with value and asyncId, the last of the push-phase rates.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseC(ushort skinlessrateflowcellpushphasec, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseC__SWIG_0(swigCPtr, skinlessrateflowcellpushphasec, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only push phase C rate.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseC(ushort skinlessrateflowcellpushphasec) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseC__SWIG_1(swigCPtr, skinlessrateflowcellpushphasec), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only push phase C rate.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseC(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseC__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Push phase C rate with no arguments.
  /// </summary>
  public Response SkinlessRateFlowCellPushPhaseC() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateFlowCellPushPhaseC__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NotUsed0x0c follows the same ushort four-overload shape as its neighbours; it forwards its
  /// value and asyncId to the native call exactly like the named settings, with nothing skipped on
  /// the managed side.
  /// </summary>
  public Response NotUsed0x0c(ushort notused0x0c, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_NotUsed0x0c__SWIG_0(swigCPtr, notused0x0c, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only NotUsed0x0c.
  /// </summary>
  public Response NotUsed0x0c(ushort notused0x0c) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_NotUsed0x0c__SWIG_1(swigCPtr, notused0x0c), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only NotUsed0x0c.
  /// </summary>
  public Response NotUsed0x0c(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_NotUsed0x0c__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NotUsed0x0c with only the handle.
  /// </summary>
  public Response NotUsed0x0c() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_NotUsed0x0c__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRatePickupTipFlush, value and id forwarded to the first entry of its family.
  /// </summary>
  public Response SkinlessRatePickupTipFlush(ushort skinlessratepickuptipflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRatePickupTipFlush__SWIG_0(swigCPtr, skinlessratepickuptipflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessRatePickupTipFlush.
  /// </summary>
  public Response SkinlessRatePickupTipFlush(ushort skinlessratepickuptipflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRatePickupTipFlush__SWIG_1(swigCPtr, skinlessratepickuptipflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessRatePickupTipFlush.
  /// </summary>
  public Response SkinlessRatePickupTipFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRatePickupTipFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRatePickupTipFlush with no arguments.
  /// </summary>
  public Response SkinlessRatePickupTipFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRatePickupTipFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRatePickupTipRinse in full form.
  /// </summary>
  public Response SkinlessRatePickupTipRinse(ushort skinlessratepickuptiprinse, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRatePickupTipRinse__SWIG_0(swigCPtr, skinlessratepickuptiprinse, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessRatePickupTipRinse.
  /// </summary>
  public Response SkinlessRatePickupTipRinse(ushort skinlessratepickuptiprinse) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRatePickupTipRinse__SWIG_1(swigCPtr, skinlessratepickuptiprinse), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessRatePickupTipRinse.
  /// </summary>
  public Response SkinlessRatePickupTipRinse(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRatePickupTipRinse__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRatePickupTipRinse with no arguments.
  /// </summary>
  public Response SkinlessRatePickupTipRinse() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRatePickupTipRinse__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateReading with value and asyncId.
  /// </summary>
  public Response SkinlessRateReading(ushort skinlessratereading, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateReading__SWIG_0(swigCPtr, skinlessratereading, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessRateReading.
  /// </summary>
  public Response SkinlessRateReading(ushort skinlessratereading) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateReading__SWIG_1(swigCPtr, skinlessratereading), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessRateReading.
  /// </summary>
  public Response SkinlessRateReading(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateReading__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateReading with no arguments.
  /// </summary>
  public Response SkinlessRateReading() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateReading__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateReverseFlush in full form.
  /// </summary>
  public Response SkinlessRateReverseFlush(ushort skinlessratereverseflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateReverseFlush__SWIG_0(swigCPtr, skinlessratereverseflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessRateReverseFlush.
  /// </summary>
  public Response SkinlessRateReverseFlush(ushort skinlessratereverseflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateReverseFlush__SWIG_1(swigCPtr, skinlessratereverseflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessRateReverseFlush.
  /// </summary>
  public Response SkinlessRateReverseFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateReverseFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateReverseFlush with no arguments.
  /// </summary>
  public Response SkinlessRateReverseFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateReverseFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateSolvation with value and asyncId, the last skinless rate setting.
  /// </summary>
  public Response SkinlessRateSolvation(ushort skinlessratesolvation, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateSolvation__SWIG_0(swigCPtr, skinlessratesolvation, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessRateSolvation.
  /// </summary>
  public Response SkinlessRateSolvation(ushort skinlessratesolvation) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateSolvation__SWIG_1(swigCPtr, skinlessratesolvation), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessRateSolvation.
  /// </summary>
  public Response SkinlessRateSolvation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateSolvation__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRateSolvation with no arguments.
  /// </summary>
  public Response SkinlessRateSolvation() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRateSolvation__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateCoax opens the skinned rate settings, which mirror the skinless ones name for name
  /// but call separate native entries, so changing one family never touches the other from this
  /// side.
  /// </summary>
  public Response SkinnedRateCoax(ushort skinnedratecoax, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateCoax__SWIG_0(swigCPtr, skinnedratecoax, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedRateCoax.
  /// </summary>
  public Response SkinnedRateCoax(ushort skinnedratecoax) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateCoax__SWIG_1(swigCPtr, skinnedratecoax), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRateCoax; a constant above 65535 lands here as an id.
  /// </summary>
  public Response SkinnedRateCoax(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateCoax__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateCoax with no arguments.
  /// </summary>
  public Response SkinnedRateCoax() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateCoax__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateCoilFlush with value and asyncId.
  /// </summary>
  public Response SkinnedRateCoilFlush(ushort skinnedratecoilflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateCoilFlush__SWIG_0(swigCPtr, skinnedratecoilflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedRateCoilFlush.
  /// </summary>
  public Response SkinnedRateCoilFlush(ushort skinnedratecoilflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateCoilFlush__SWIG_1(swigCPtr, skinnedratecoilflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRateCoilFlush.
  /// </summary>
  public Response SkinnedRateCoilFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateCoilFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateCoilFlush with no arguments.
  /// </summary>
  public Response SkinnedRateCoilFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateCoilFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateFlowCellPrime in full form.
  /// </summary>
  public Response SkinnedRateFlowCellPrime(ushort skinnedrateflowcellprime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPrime__SWIG_0(swigCPtr, skinnedrateflowcellprime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedRateFlowCellPrime.
  /// </summary>
  public Response SkinnedRateFlowCellPrime(ushort skinnedrateflowcellprime) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPrime__SWIG_1(swigCPtr, skinnedrateflowcellprime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRateFlowCellPrime.
  /// </summary>
  public Response SkinnedRateFlowCellPrime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPrime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateFlowCellPrime with no arguments.
  /// </summary>
  public Response SkinnedRateFlowCellPrime() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPrime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateFlowCellPullPhaseA with value and asyncId.
  /// </summary>
  public Response SkinnedRateFlowCellPullPhaseA(ushort skinnedrateflowcellpullphasea, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPullPhaseA__SWIG_0(swigCPtr, skinnedrateflowcellpullphasea, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned pull phase A rate.
  /// </summary>
  public Response SkinnedRateFlowCellPullPhaseA(ushort skinnedrateflowcellpullphasea) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPullPhaseA__SWIG_1(swigCPtr, skinnedrateflowcellpullphasea), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned pull phase A rate.
  /// </summary>
  public Response SkinnedRateFlowCellPullPhaseA(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPullPhaseA__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned pull phase A rate with no arguments.
  /// </summary>
  public Response SkinnedRateFlowCellPullPhaseA() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPullPhaseA__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateFlowCellPullPhaseB with value and asyncId.
  /// </summary>
  public Response SkinnedRateFlowCellPullPhaseB(ushort skinnedrateflowcellpullphaseb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPullPhaseB__SWIG_0(swigCPtr, skinnedrateflowcellpullphaseb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned pull phase B rate.
  /// </summary>
  public Response SkinnedRateFlowCellPullPhaseB(ushort skinnedrateflowcellpullphaseb) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPullPhaseB__SWIG_1(swigCPtr, skinnedrateflowcellpullphaseb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned pull phase B rate.
  /// </summary>
  public Response SkinnedRateFlowCellPullPhaseB(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPullPhaseB__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned pull phase B rate with no arguments.
  /// </summary>
  public Response SkinnedRateFlowCellPullPhaseB() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPullPhaseB__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateFlowCellPushPhaseA with value and asyncId.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseA(ushort skinnedrateflowcellpushphasea, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseA__SWIG_0(swigCPtr, skinnedrateflowcellpushphasea, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned push phase A rate.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseA(ushort skinnedrateflowcellpushphasea) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseA__SWIG_1(swigCPtr, skinnedrateflowcellpushphasea), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned push phase A rate.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseA(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseA__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned push phase A rate with no arguments.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseA() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseA__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateFlowCellPushPhaseB with value and asyncId.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseB(ushort skinnedrateflowcellpushphaseb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseB__SWIG_0(swigCPtr, skinnedrateflowcellpushphaseb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned push phase B rate.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseB(ushort skinnedrateflowcellpushphaseb) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseB__SWIG_1(swigCPtr, skinnedrateflowcellpushphaseb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned push phase B rate.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseB(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseB__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned push phase B rate with no arguments.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseB() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseB__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateFlowCellPushPhaseC with value and asyncId.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseC(ushort skinnedrateflowcellpushphasec, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseC__SWIG_0(swigCPtr, skinnedrateflowcellpushphasec, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned push phase C rate.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseC(ushort skinnedrateflowcellpushphasec) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseC__SWIG_1(swigCPtr, skinnedrateflowcellpushphasec), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned push phase C rate.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseC(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseC__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned push phase C rate with no arguments.
  /// </summary>
  public Response SkinnedRateFlowCellPushPhaseC() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateFlowCellPushPhaseC__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NotUsed0x1a keeps the skinned list in step with the skinless one, matching NotUsed0x0c in
  /// shape; its ushort value and asyncId are forwarded like any other setting.
  /// </summary>
  public Response NotUsed0x1a(ushort notused0x1a, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_NotUsed0x1a__SWIG_0(swigCPtr, notused0x1a, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only NotUsed0x1a.
  /// </summary>
  public Response NotUsed0x1a(ushort notused0x1a) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_NotUsed0x1a__SWIG_1(swigCPtr, notused0x1a), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only NotUsed0x1a.
  /// </summary>
  public Response NotUsed0x1a(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_NotUsed0x1a__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NotUsed0x1a with only the handle.
  /// </summary>
  public Response NotUsed0x1a() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_NotUsed0x1a__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRatePickupTipFlush with value and asyncId.
  /// </summary>
  public Response SkinnedRatePickupTipFlush(ushort skinnedratepickuptipflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRatePickupTipFlush__SWIG_0(swigCPtr, skinnedratepickuptipflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedRatePickupTipFlush.
  /// </summary>
  public Response SkinnedRatePickupTipFlush(ushort skinnedratepickuptipflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRatePickupTipFlush__SWIG_1(swigCPtr, skinnedratepickuptipflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRatePickupTipFlush.
  /// </summary>
  public Response SkinnedRatePickupTipFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRatePickupTipFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRatePickupTipFlush with no arguments.
  /// </summary>
  public Response SkinnedRatePickupTipFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRatePickupTipFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRatePickupTipRinse with value and asyncId.
  /// </summary>
  public Response SkinnedRatePickupTipRinse(ushort skinnedratepickuptiprinse, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRatePickupTipRinse__SWIG_0(swigCPtr, skinnedratepickuptiprinse, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedRatePickupTipRinse.
  /// </summary>
  public Response SkinnedRatePickupTipRinse(ushort skinnedratepickuptiprinse) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRatePickupTipRinse__SWIG_1(swigCPtr, skinnedratepickuptiprinse), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRatePickupTipRinse.
  /// </summary>
  public Response SkinnedRatePickupTipRinse(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRatePickupTipRinse__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRatePickupTipRinse with no arguments.
  /// </summary>
  public Response SkinnedRatePickupTipRinse() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRatePickupTipRinse__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateReading with value and asyncId.
  /// </summary>
  public Response SkinnedRateReading(ushort skinnedratereading, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateReading__SWIG_0(swigCPtr, skinnedratereading, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedRateReading.
  /// </summary>
  public Response SkinnedRateReading(ushort skinnedratereading) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateReading__SWIG_1(swigCPtr, skinnedratereading), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRateReading.
  /// </summary>
  public Response SkinnedRateReading(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateReading__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateReading with no arguments.
  /// </summary>
  public Response SkinnedRateReading() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateReading__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateReverseFlush with value and asyncId.
  /// </summary>
  public Response SkinnedRateReverseFlush(ushort skinnedratereverseflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateReverseFlush__SWIG_0(swigCPtr, skinnedratereverseflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedRateReverseFlush.
  /// </summary>
  public Response SkinnedRateReverseFlush(ushort skinnedratereverseflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateReverseFlush__SWIG_1(swigCPtr, skinnedratereverseflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRateReverseFlush.
  /// </summary>
  public Response SkinnedRateReverseFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateReverseFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateReverseFlush with no arguments.
  /// </summary>
  public Response SkinnedRateReverseFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateReverseFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateSolvation with value and asyncId, the last skinned rate setting.
  /// </summary>
  public Response SkinnedRateSolvation(ushort skinnedratesolvation, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateSolvation__SWIG_0(swigCPtr, skinnedratesolvation, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedRateSolvation.
  /// </summary>
  public Response SkinnedRateSolvation(ushort skinnedratesolvation) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateSolvation__SWIG_1(swigCPtr, skinnedratesolvation), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRateSolvation.
  /// </summary>
  public Response SkinnedRateSolvation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateSolvation__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRateSolvation with no arguments.
  /// </summary>
  public Response SkinnedRateSolvation() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRateSolvation__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeCoax begins the skinless volume settings. They use the same ushort four-overload
  /// layout as the rate settings, and add a Remnant entry that the rate lists lack.
  /// </summary>
  public Response SkinlessVolumeCoax(ushort skinlessvolumecoax, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeCoax__SWIG_0(swigCPtr, skinlessvolumecoax, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessVolumeCoax; in-range constants bind here, not to the asyncId overload.
  /// </summary>
  public Response SkinlessVolumeCoax(ushort skinlessvolumecoax) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeCoax__SWIG_1(swigCPtr, skinlessvolumecoax), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessVolumeCoax.
  /// </summary>
  public Response SkinlessVolumeCoax(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeCoax__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeCoax with no arguments.
  /// </summary>
  public Response SkinlessVolumeCoax() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeCoax__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeCoilFlush with value and asyncId.
  /// </summary>
  public Response SkinlessVolumeCoilFlush(ushort skinlessvolumecoilflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeCoilFlush__SWIG_0(swigCPtr, skinlessvolumecoilflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessVolumeCoilFlush.
  /// </summary>
  public Response SkinlessVolumeCoilFlush(ushort skinlessvolumecoilflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeCoilFlush__SWIG_1(swigCPtr, skinlessvolumecoilflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessVolumeCoilFlush.
  /// </summary>
  public Response SkinlessVolumeCoilFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeCoilFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeCoilFlush with no arguments.
  /// </summary>
  public Response SkinlessVolumeCoilFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeCoilFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeFlowCellPrime with value and asyncId.
  /// </summary>
  public Response SkinlessVolumeFlowCellPrime(ushort skinlessvolumeflowcellprime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPrime__SWIG_0(swigCPtr, skinlessvolumeflowcellprime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessVolumeFlowCellPrime.
  /// </summary>
  public Response SkinlessVolumeFlowCellPrime(ushort skinlessvolumeflowcellprime) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPrime__SWIG_1(swigCPtr, skinlessvolumeflowcellprime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessVolumeFlowCellPrime.
  /// </summary>
  public Response SkinlessVolumeFlowCellPrime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPrime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeFlowCellPrime with no arguments.
  /// </summary>
  public Response SkinlessVolumeFlowCellPrime() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPrime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeFlowCellPullPhaseA with value and asyncId.
  /// </summary>
  public Response SkinlessVolumeFlowCellPullPhaseA(ushort skinlessvolumeflowcellpullphasea, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPullPhaseA__SWIG_0(swigCPtr, skinlessvolumeflowcellpullphasea, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinless pull phase A volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPullPhaseA(ushort skinlessvolumeflowcellpullphasea) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPullPhaseA__SWIG_1(swigCPtr, skinlessvolumeflowcellpullphasea), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinless pull phase A volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPullPhaseA(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPullPhaseA__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinless pull phase A volume with no arguments.
  /// </summary>
  public Response SkinlessVolumeFlowCellPullPhaseA() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPullPhaseA__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeFlowCellPullPhaseB with value and asyncId.
  /// </summary>
  public Response SkinlessVolumeFlowCellPullPhaseB(ushort skinlessvolumeflowcellpullphaseb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPullPhaseB__SWIG_0(swigCPtr, skinlessvolumeflowcellpullphaseb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinless pull phase B volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPullPhaseB(ushort skinlessvolumeflowcellpullphaseb) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPullPhaseB__SWIG_1(swigCPtr, skinlessvolumeflowcellpullphaseb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinless pull phase B volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPullPhaseB(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPullPhaseB__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinless pull phase B volume with no arguments.
  /// </summary>
  public Response SkinlessVolumeFlowCellPullPhaseB() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPullPhaseB__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeFlowCellPushPhaseA with value and asyncId.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseA(ushort skinlessvolumeflowcellpushphasea, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseA__SWIG_0(swigCPtr, skinlessvolumeflowcellpushphasea, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinless push phase A volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseA(ushort skinlessvolumeflowcellpushphasea) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseA__SWIG_1(swigCPtr, skinlessvolumeflowcellpushphasea), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinless push phase A volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseA(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseA__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinless push phase A volume with no arguments.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseA() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseA__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeFlowCellPushPhaseB with value and asyncId.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseB(ushort skinlessvolumeflowcellpushphaseb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseB__SWIG_0(swigCPtr, skinlessvolumeflowcellpushphaseb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinless push phase B volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseB(ushort skinlessvolumeflowcellpushphaseb) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseB__SWIG_1(swigCPtr, skinlessvolumeflowcellpushphaseb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinless push phase B volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseB(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseB__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinless push phase B volume with no arguments.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseB() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseB__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeFlowCellPushPhaseC with value and asyncId.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseC(ushort skinlessvolumeflowcellpushphasec, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseC__SWIG_0(swigCPtr, skinlessvolumeflowcellpushphasec, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinless push phase C volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseC(ushort skinlessvolumeflowcellpushphasec) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseC__SWIG_1(swigCPtr, skinlessvolumeflowcellpushphasec), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinless push phase C volume.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseC(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseC__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinless push phase C volume with no arguments.
  /// </summary>
  public Response SkinlessVolumeFlowCellPushPhaseC() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeFlowCellPushPhaseC__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumePickupTipFlush with value and asyncId.
  /// </summary>
  public Response SkinlessVolumePickupTipFlush(ushort skinlessvolumepickuptipflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumePickupTipFlush__SWIG_0(swigCPtr, skinlessvolumepickuptipflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessVolumePickupTipFlush.
  /// </summary>
  public Response SkinlessVolumePickupTipFlush(ushort skinlessvolumepickuptipflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumePickupTipFlush__SWIG_1(swigCPtr, skinlessvolumepickuptipflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessVolumePickupTipFlush.
  /// </summary>
  public Response SkinlessVolumePickupTipFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumePickupTipFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumePickupTipFlush with no arguments.
  /// </summary>
  public Response SkinlessVolumePickupTipFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumePickupTipFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumePickupTipRinse with value and asyncId.
  /// </summary>
  public Response SkinlessVolumePickupTipRinse(ushort skinlessvolumepickuptiprinse, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumePickupTipRinse__SWIG_0(swigCPtr, skinlessvolumepickuptiprinse, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessVolumePickupTipRinse.
  /// </summary>
  public Response SkinlessVolumePickupTipRinse(ushort skinlessvolumepickuptiprinse) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumePickupTipRinse__SWIG_1(swigCPtr, skinlessvolumepickuptiprinse), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessVolumePickupTipRinse.
  /// </summary>
  public Response SkinlessVolumePickupTipRinse(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumePickupTipRinse__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumePickupTipRinse with no arguments.
  /// </summary>
  public Response SkinlessVolumePickupTipRinse() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumePickupTipRinse__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeReading with value and asyncId.
  /// </summary>
  public Response SkinlessVolumeReading(ushort skinlessvolumereading, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeReading__SWIG_0(swigCPtr, skinlessvolumereading, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessVolumeReading.
  /// </summary>
  public Response SkinlessVolumeReading(ushort skinlessvolumereading) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeReading__SWIG_1(swigCPtr, skinlessvolumereading), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessVolumeReading.
  /// </summary>
  public Response SkinlessVolumeReading(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeReading__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeReading with no arguments.
  /// </summary>
  public Response SkinlessVolumeReading() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeReading__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeRemnant, the volume setting with no rate counterpart; otherwise it behaves like
  /// its neighbours, and its value must fit a ushort.
  /// </summary>
  public Response SkinlessVolumeRemnant(ushort skinlessvolumeremnant, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeRemnant__SWIG_0(swigCPtr, skinlessvolumeremnant, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessVolumeRemnant.
  /// </summary>
  public Response SkinlessVolumeRemnant(ushort skinlessvolumeremnant) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeRemnant__SWIG_1(swigCPtr, skinlessvolumeremnant), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessVolumeRemnant.
  /// </summary>
  public Response SkinlessVolumeRemnant(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeRemnant__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeRemnant with no arguments.
  /// </summary>
  public Response SkinlessVolumeRemnant() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeRemnant__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeReverseFlush with value and asyncId.
  /// </summary>
  public Response SkinlessVolumeReverseFlush(ushort skinlessvolumereverseflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeReverseFlush__SWIG_0(swigCPtr, skinlessvolumereverseflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessVolumeReverseFlush.
  /// </summary>
  public Response SkinlessVolumeReverseFlush(ushort skinlessvolumereverseflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeReverseFlush__SWIG_1(swigCPtr, skinlessvolumereverseflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessVolumeReverseFlush.
  /// </summary>
  public Response SkinlessVolumeReverseFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeReverseFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeReverseFlush with no arguments.
  /// </summary>
  public Response SkinlessVolumeReverseFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeReverseFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeSolvation with value and asyncId, the last skinless volume setting.
  /// </summary>
  public Response SkinlessVolumeSolvation(ushort skinlessvolumesolvation, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeSolvation__SWIG_0(swigCPtr, skinlessvolumesolvation, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessVolumeSolvation.
  /// </summary>
  public Response SkinlessVolumeSolvation(ushort skinlessvolumesolvation) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeSolvation__SWIG_1(swigCPtr, skinlessvolumesolvation), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessVolumeSolvation.
  /// </summary>
  public Response SkinlessVolumeSolvation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeSolvation__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessVolumeSolvation with no arguments.
  /// </summary>
  public Response SkinlessVolumeSolvation() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessVolumeSolvation__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeCoax begins the skinned volume settings, a name-for-name mirror of the skinless
  /// volume list, Remnant included, on separate native entries.
  /// </summary>
  public Response SkinnedVolumeCoax(ushort skinnedvolumecoax, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeCoax__SWIG_0(swigCPtr, skinnedvolumecoax, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedVolumeCoax.
  /// </summary>
  public Response SkinnedVolumeCoax(ushort skinnedvolumecoax) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeCoax__SWIG_1(swigCPtr, skinnedvolumecoax), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedVolumeCoax.
  /// </summary>
  public Response SkinnedVolumeCoax(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeCoax__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeCoax with no arguments.
  /// </summary>
  public Response SkinnedVolumeCoax() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeCoax__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeCoilFlush with value and asyncId.
  /// </summary>
  public Response SkinnedVolumeCoilFlush(ushort skinnedvolumecoilflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeCoilFlush__SWIG_0(swigCPtr, skinnedvolumecoilflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedVolumeCoilFlush.
  /// </summary>
  public Response SkinnedVolumeCoilFlush(ushort skinnedvolumecoilflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeCoilFlush__SWIG_1(swigCPtr, skinnedvolumecoilflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedVolumeCoilFlush.
  /// </summary>
  public Response SkinnedVolumeCoilFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeCoilFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeCoilFlush with no arguments.
  /// </summary>
  public Response SkinnedVolumeCoilFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeCoilFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeFlowCellPrime with value and asyncId.
  /// </summary>
  public Response SkinnedVolumeFlowCellPrime(ushort skinnedvolumeflowcellprime, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPrime__SWIG_0(swigCPtr, skinnedvolumeflowcellprime, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedVolumeFlowCellPrime.
  /// </summary>
  public Response SkinnedVolumeFlowCellPrime(ushort skinnedvolumeflowcellprime) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPrime__SWIG_1(swigCPtr, skinnedvolumeflowcellprime), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedVolumeFlowCellPrime.
  /// </summary>
  public Response SkinnedVolumeFlowCellPrime(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPrime__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeFlowCellPrime with no arguments.
  /// </summary>
  public Response SkinnedVolumeFlowCellPrime() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPrime__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeFlowCellPullPhaseA with value and asyncId.
  /// </summary>
  public Response SkinnedVolumeFlowCellPullPhaseA(ushort skinnedvolumeflowcellpullphasea, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPullPhaseA__SWIG_0(swigCPtr, skinnedvolumeflowcellpullphasea, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned pull phase A volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPullPhaseA(ushort skinnedvolumeflowcellpullphasea) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPullPhaseA__SWIG_1(swigCPtr, skinnedvolumeflowcellpullphasea), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned pull phase A volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPullPhaseA(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPullPhaseA__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned pull phase A volume with no arguments.
  /// </summary>
  public Response SkinnedVolumeFlowCellPullPhaseA() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPullPhaseA__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeFlowCellPullPhaseB with value and asyncId.
  /// </summary>
  public Response SkinnedVolumeFlowCellPullPhaseB(ushort skinnedvolumeflowcellpullphaseb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPullPhaseB__SWIG_0(swigCPtr, skinnedvolumeflowcellpullphaseb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned pull phase B volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPullPhaseB(ushort skinnedvolumeflowcellpullphaseb) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPullPhaseB__SWIG_1(swigCPtr, skinnedvolumeflowcellpullphaseb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned pull phase B volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPullPhaseB(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPullPhaseB__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned pull phase B volume with no arguments.
  /// </summary>
  public Response SkinnedVolumeFlowCellPullPhaseB() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPullPhaseB__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeFlowCellPushPhaseA with value and asyncId.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseA(ushort skinnedvolumeflowcellpushphasea, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseA__SWIG_0(swigCPtr, skinnedvolumeflowcellpushphasea, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned push phase A volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseA(ushort skinnedvolumeflowcellpushphasea) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseA__SWIG_1(swigCPtr, skinnedvolumeflowcellpushphasea), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned push phase A volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseA(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseA__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned push phase A volume with no arguments.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseA() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseA__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeFlowCellPushPhaseB with value and asyncId.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseB(ushort skinnedvolumeflowcellpushphaseb, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseB__SWIG_0(swigCPtr, skinnedvolumeflowcellpushphaseb, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned push phase B volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseB(ushort skinnedvolumeflowcellpushphaseb) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseB__SWIG_1(swigCPtr, skinnedvolumeflowcellpushphaseb), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned push phase B volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseB(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseB__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned push phase B volume with no arguments.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseB() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseB__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeFlowCellPushPhaseC with value and asyncId.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseC(ushort skinnedvolumeflowcellpushphasec, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseC__SWIG_0(swigCPtr, skinnedvolumeflowcellpushphasec, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only skinned push phase C volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseC(ushort skinnedvolumeflowcellpushphasec) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseC__SWIG_1(swigCPtr, skinnedvolumeflowcellpushphasec), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only skinned push phase C volume.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseC(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseC__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Skinned push phase C volume with no arguments.
  /// </summary>
  public Response SkinnedVolumeFlowCellPushPhaseC() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeFlowCellPushPhaseC__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumePickupTipFlush with value and asyncId.
  /// </summary>
  public Response SkinnedVolumePickupTipFlush(ushort skinnedvolumepickuptipflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumePickupTipFlush__SWIG_0(swigCPtr, skinnedvolumepickuptipflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedVolumePickupTipFlush.
  /// </summary>
  public Response SkinnedVolumePickupTipFlush(ushort skinnedvolumepickuptipflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumePickupTipFlush__SWIG_1(swigCPtr, skinnedvolumepickuptipflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedVolumePickupTipFlush.
  /// </summary>
  public Response SkinnedVolumePickupTipFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumePickupTipFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumePickupTipFlush with no arguments.
  /// </summary>
  public Response SkinnedVolumePickupTipFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumePickupTipFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumePickupTipRinse with value and asyncId.
  /// </summary>
  public Response SkinnedVolumePickupTipRinse(ushort skinnedvolumepickuptiprinse, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumePickupTipRinse__SWIG_0(swigCPtr, skinnedvolumepickuptiprinse, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedVolumePickupTipRinse.
  /// </summary>
  public Response SkinnedVolumePickupTipRinse(ushort skinnedvolumepickuptiprinse) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumePickupTipRinse__SWIG_1(swigCPtr, skinnedvolumepickuptiprinse), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedVolumePickupTipRinse.
  /// </summary>
  public Response SkinnedVolumePickupTipRinse(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumePickupTipRinse__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumePickupTipRinse with no arguments.
  /// </summary>
  public Response SkinnedVolumePickupTipRinse() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumePickupTipRinse__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeReading with value and asyncId.
  /// </summary>
  public Response SkinnedVolumeReading(ushort skinnedvolumereading, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeReading__SWIG_0(swigCPtr, skinnedvolumereading, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedVolumeReading.
  /// </summary>
  public Response SkinnedVolumeReading(ushort skinnedvolumereading) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeReading__SWIG_1(swigCPtr, skinnedvolumereading), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedVolumeReading.
  /// </summary>
  public Response SkinnedVolumeReading(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeReading__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeReading with no arguments.
  /// </summary>
  public Response SkinnedVolumeReading() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeReading__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeRemnant with value and asyncId, the skinned counterpart of SkinlessVolumeRemnant.
  /// </summary>
  public Response SkinnedVolumeRemnant(ushort skinnedvolumeremnant, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeRemnant__SWIG_0(swigCPtr, skinnedvolumeremnant, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedVolumeRemnant.
  /// </summary>
  public Response SkinnedVolumeRemnant(ushort skinnedvolumeremnant) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeRemnant__SWIG_1(swigCPtr, skinnedvolumeremnant), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedVolumeRemnant.
  /// </summary>
  public Response SkinnedVolumeRemnant(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeRemnant__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeRemnant with no arguments.
  /// </summary>
  public Response SkinnedVolumeRemnant() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeRemnant__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeReverseFlush with value and asyncId.
  /// </summary>
  public Response SkinnedVolumeReverseFlush(ushort skinnedvolumereverseflush, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeReverseFlush__SWIG_0(swigCPtr, skinnedvolumereverseflush, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedVolumeReverseFlush.
  /// </summary>
  public Response SkinnedVolumeReverseFlush(ushort skinnedvolumereverseflush) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeReverseFlush__SWIG_1(swigCPtr, skinnedvolumereverseflush), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedVolumeReverseFlush.
  /// </summary>
  public Response SkinnedVolumeReverseFlush(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeReverseFlush__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeReverseFlush with no arguments.
  /// </summary>
  public Response SkinnedVolumeReverseFlush() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeReverseFlush__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeSolvation with value and asyncId, the last skinned volume setting.
  /// </summary>
  public Response SkinnedVolumeSolvation(ushort skinnedvolumesolvation, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeSolvation__SWIG_0(swigCPtr, skinnedvolumesolvation, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedVolumeSolvation.
  /// </summary>
  public Response SkinnedVolumeSolvation(ushort skinnedvolumesolvation) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeSolvation__SWIG_1(swigCPtr, skinnedvolumesolvation), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedVolumeSolvation.
  /// </summary>
  public Response SkinnedVolumeSolvation(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeSolvation__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedVolumeSolvation with no arguments.
  /// </summary>
  public Response SkinnedVolumeSolvation() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedVolumeSolvation__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessTimeCoaxialDelay, first of four time settings (coaxial delay and wash pump, skinless
  /// and skinned), each a ushort four-overload family; no unit conversion is done before the value
  /// reaches the native call.
  /// </summary>
  public Response SkinlessTimeCoaxialDelay(ushort skinlesstimecoaxialdelay, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessTimeCoaxialDelay__SWIG_0(swigCPtr, skinlesstimecoaxialdelay, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessTimeCoaxialDelay.
  /// </summary>
  public Response SkinlessTimeCoaxialDelay(ushort skinlesstimecoaxialdelay) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessTimeCoaxialDelay__SWIG_1(swigCPtr, skinlesstimecoaxialdelay), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessTimeCoaxialDelay.
  /// </summary>
  public Response SkinlessTimeCoaxialDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessTimeCoaxialDelay__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessTimeCoaxialDelay with no arguments.
  /// </summary>
  public Response SkinlessTimeCoaxialDelay() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessTimeCoaxialDelay__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessTimeWashPump with value and asyncId.
  /// </summary>
  public Response SkinlessTimeWashPump(ushort skinlesstimewashpump, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessTimeWashPump__SWIG_0(swigCPtr, skinlesstimewashpump, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinlessTimeWashPump.
  /// </summary>
  public Response SkinlessTimeWashPump(ushort skinlesstimewashpump) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessTimeWashPump__SWIG_1(swigCPtr, skinlesstimewashpump), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessTimeWashPump.
  /// </summary>
  public Response SkinlessTimeWashPump(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessTimeWashPump__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessTimeWashPump with no arguments.
  /// </summary>
  public Response SkinlessTimeWashPump() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessTimeWashPump__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedTimeCoaxialDelay with value and asyncId.
  /// </summary>
  public Response SkinnedTimeCoaxialDelay(ushort skinnedtimecoaxialdelay, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedTimeCoaxialDelay__SWIG_0(swigCPtr, skinnedtimecoaxialdelay, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedTimeCoaxialDelay.
  /// </summary>
  public Response SkinnedTimeCoaxialDelay(ushort skinnedtimecoaxialdelay) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedTimeCoaxialDelay__SWIG_1(swigCPtr, skinnedtimecoaxialdelay), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedTimeCoaxialDelay.
  /// </summary>
  public Response SkinnedTimeCoaxialDelay(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedTimeCoaxialDelay__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedTimeCoaxialDelay with no arguments.
  /// </summary>
  public Response SkinnedTimeCoaxialDelay() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedTimeCoaxialDelay__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedTimeWashPump with value and asyncId.
  /// </summary>
  public Response SkinnedTimeWashPump(ushort skinnedtimewashpump, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedTimeWashPump__SWIG_0(swigCPtr, skinnedtimewashpump, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only SkinnedTimeWashPump.
  /// </summary>
  public Response SkinnedTimeWashPump(ushort skinnedtimewashpump) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedTimeWashPump__SWIG_1(swigCPtr, skinnedtimewashpump), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedTimeWashPump.
  /// </summary>
  public Response SkinnedTimeWashPump(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedTimeWashPump__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedTimeWashPump with no arguments.
  /// </summary>
  public Response SkinnedTimeWashPump() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedTimeWashPump__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRepeatNAgitations starts the repeat-count settings, which take a byte rather than a
  /// ushort, so counts run only from 0 to 255. A two-argument call with a count such as 300 does
  /// not compile.
  /// </summary>
  public Response SkinlessRepeatNAgitations(byte skinlessrepeatnagitations, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNAgitations__SWIG_0(swigCPtr, skinlessrepeatnagitations, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-only form; SkinlessRepeatNAgitations(3) binds here because byte is the better conversion
  /// target than ulong.
  /// </summary>
  public Response SkinlessRepeatNAgitations(byte skinlessrepeatnagitations) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNAgitations__SWIG_1(swigCPtr, skinlessrepeatnagitations), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form; SkinlessRepeatNAgitations(300) binds here and sends 300 as an id, since 300
  /// does not fit a byte.
  /// </summary>
  public Response SkinlessRepeatNAgitations(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNAgitations__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRepeatNAgitations with no arguments.
  /// </summary>
  public Response SkinlessRepeatNAgitations() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNAgitations__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRepeatNFlushes with a byte count and asyncId.
  /// </summary>
  public Response SkinlessRepeatNFlushes(byte skinlessrepeatnflushes, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNFlushes__SWIG_0(swigCPtr, skinlessrepeatnflushes, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-only SkinlessRepeatNFlushes.
  /// </summary>
  public Response SkinlessRepeatNFlushes(byte skinlessrepeatnflushes) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNFlushes__SWIG_1(swigCPtr, skinlessrepeatnflushes), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessRepeatNFlushes; a constant above 255 ends up here.
  /// </summary>
  public Response SkinlessRepeatNFlushes(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNFlushes__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRepeatNFlushes with no arguments.
  /// </summary>
  public Response SkinlessRepeatNFlushes() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNFlushes__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRepeatNSystemPrimes with a byte count and asyncId.
  /// </summary>
  public Response SkinlessRepeatNSystemPrimes(byte skinlessrepeatnsystemprimes, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNSystemPrimes__SWIG_0(swigCPtr, skinlessrepeatnsystemprimes, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-only SkinlessRepeatNSystemPrimes.
  /// </summary>
  public Response SkinlessRepeatNSystemPrimes(byte skinlessrepeatnsystemprimes) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNSystemPrimes__SWIG_1(swigCPtr, skinlessrepeatnsystemprimes), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinlessRepeatNSystemPrimes.
  /// </summary>
  public Response SkinlessRepeatNSystemPrimes(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNSystemPrimes__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinlessRepeatNSystemPrimes with no arguments.
  /// </summary>
  public Response SkinlessRepeatNSystemPrimes() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinlessRepeatNSystemPrimes__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRepeatNAgitations with a byte count and asyncId, mirroring the skinless repeat settings
  /// on separate native entries.
  /// </summary>
  public Response SkinnedRepeatNAgitations(byte skinnedrepeatnagitations, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNAgitations__SWIG_0(swigCPtr, skinnedrepeatnagitations, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-only SkinnedRepeatNAgitations.
  /// </summary>
  public Response SkinnedRepeatNAgitations(byte skinnedrepeatnagitations) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNAgitations__SWIG_1(swigCPtr, skinnedrepeatnagitations), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRepeatNAgitations.
  /// </summary>
  public Response SkinnedRepeatNAgitations(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNAgitations__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRepeatNAgitations with no arguments.
  /// </summary>
  public Response SkinnedRepeatNAgitations() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNAgitations__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRepeatNFlushes with a byte count and asyncId.
  /// </summary>
  public Response SkinnedRepeatNFlushes(byte skinnedrepeatnflushes, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNFlushes__SWIG_0(swigCPtr, skinnedrepeatnflushes, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-only SkinnedRepeatNFlushes.
  /// </summary>
  public Response SkinnedRepeatNFlushes(byte skinnedrepeatnflushes) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNFlushes__SWIG_1(swigCPtr, skinnedrepeatnflushes), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRepeatNFlushes.
  /// </summary>
  public Response SkinnedRepeatNFlushes(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNFlushes__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRepeatNFlushes with no arguments.
  /// </summary>
  public Response SkinnedRepeatNFlushes() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNFlushes__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRepeatNSystemPrimes with a byte count and asyncId.
  /// </summary>
  public Response SkinnedRepeatNSystemPrimes(byte skinnedrepeatnsystemprimes, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNSystemPrimes__SWIG_0(swigCPtr, skinnedrepeatnsystemprimes, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-only SkinnedRepeatNSystemPrimes.
  /// </summary>
  public Response SkinnedRepeatNSystemPrimes(byte skinnedrepeatnsystemprimes) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNSystemPrimes__SWIG_1(swigCPtr, skinnedrepeatnsystemprimes), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only SkinnedRepeatNSystemPrimes.
  /// </summary>
  public Response SkinnedRepeatNSystemPrimes(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNSystemPrimes__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SkinnedRepeatNSystemPrimes with no arguments.
  /// </summary>
  public Response SkinnedRepeatNSystemPrimes() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_SkinnedRepeatNSystemPrimes__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpFillRate begins the pump and valve settings; it takes a ushort and follows the
  /// four-overload pattern.
  /// </summary>
  public Response PistonPumpFillRate(ushort pistonpumpfillrate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpFillRate__SWIG_0(swigCPtr, pistonpumpfillrate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only PistonPumpFillRate.
  /// </summary>
  public Response PistonPumpFillRate(ushort pistonpumpfillrate) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpFillRate__SWIG_1(swigCPtr, pistonpumpfillrate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only PistonPumpFillRate.
  /// </summary>
  public Response PistonPumpFillRate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpFillRate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpFillRate with no arguments.
  /// </summary>
  public Response PistonPumpFillRate() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpFillRate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpTimeoutSeconds with a ushort value and asyncId; the largest value the type allows is
  /// 65535.
  /// </summary>
  public Response PistonPumpTimeoutSeconds(ushort pistonpumptimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpTimeoutSeconds__SWIG_0(swigCPtr, pistonpumptimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only PistonPumpTimeoutSeconds.
  /// </summary>
  public Response PistonPumpTimeoutSeconds(ushort pistonpumptimeoutseconds) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpTimeoutSeconds__SWIG_1(swigCPtr, pistonpumptimeoutseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only PistonPumpTimeoutSeconds.
  /// </summary>
  public Response PistonPumpTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpTimeoutSeconds with no arguments.
  /// </summary>
  public Response PistonPumpTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RotorValveTimeoutSeconds with a ushort value and asyncId.
  /// </summary>
  public Response RotorValveTimeoutSeconds(ushort rotorvalvetimeoutseconds, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_RotorValveTimeoutSeconds__SWIG_0(swigCPtr, rotorvalvetimeoutseconds, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only RotorValveTimeoutSeconds.
  /// </summary>
  public Response RotorValveTimeoutSeconds(ushort rotorvalvetimeoutseconds) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_RotorValveTimeoutSeconds__SWIG_1(swigCPtr, rotorvalvetimeoutseconds), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only RotorValveTimeoutSeconds.
  /// </summary>
  public Response RotorValveTimeoutSeconds(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_RotorValveTimeoutSeconds__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// RotorValveTimeoutSeconds with no arguments.
  /// </summary>
  public Response RotorValveTimeoutSeconds() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_RotorValveTimeoutSeconds__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The only setting with a float value. With two arguments this overload always applies, so
  /// MicroLiterPerMicroStep(2, 7) sends 2.0f; a double such as 0.5 does not compile without an f
  /// suffix or a cast, since double has no implicit conversion to float.
  /// </summary>
  public Response MicroLiterPerMicroStep(float microliterpermicrostep, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_MicroLiterPerMicroStep__SWIG_0(swigCPtr, microliterpermicrostep, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Float-only form. It is picked for float arguments such as 0.25f, but not for an integer
  /// constant: MicroLiterPerMicroStep(2) binds to the ulong overload below, because ulong converts
  /// implicitly to float and not back, which makes ulong the better target.
  /// </summary>
  public Response MicroLiterPerMicroStep(float microliterpermicrostep) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_MicroLiterPerMicroStep__SWIG_1(swigCPtr, microliterpermicrostep), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form; any non-negative integer constant or ulong variable lands here, so a
  /// whole-number value meant for the setting must be written as a float, as in 2f.
  /// </summary>
  public Response MicroLiterPerMicroStep(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_MicroLiterPerMicroStep__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MicroLiterPerMicroStep with no arguments.
  /// </summary>
  public Response MicroLiterPerMicroStep() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_MicroLiterPerMicroStep__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpEmptyRate with a ushort value and asyncId.
  /// </summary>
  public Response PistonPumpEmptyRate(ushort pistonpumpemptyrate, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpEmptyRate__SWIG_0(swigCPtr, pistonpumpemptyrate, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only PistonPumpEmptyRate.
  /// </summary>
  public Response PistonPumpEmptyRate(ushort pistonpumpemptyrate) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpEmptyRate__SWIG_1(swigCPtr, pistonpumpemptyrate), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only PistonPumpEmptyRate.
  /// </summary>
  public Response PistonPumpEmptyRate(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpEmptyRate__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpEmptyRate with no arguments.
  /// </summary>
  public Response PistonPumpEmptyRate() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpEmptyRate__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpReverseDirection takes a byte, like PistonPumpDirOutOfFlag, so values run from 0 to
  /// 255 and a two-argument call with 256 or more does not compile.
  /// </summary>
  public Response PistonPumpReverseDirection(byte pistonpumpreversedirection, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpReverseDirection__SWIG_0(swigCPtr, pistonpumpreversedirection, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-only form; small constants such as 0 or 1 bind here.
  /// </summary>
  public Response PistonPumpReverseDirection(byte pistonpumpreversedirection) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpReverseDirection__SWIG_1(swigCPtr, pistonpumpreversedirection), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only form; a constant above 255 binds here as an id.
  /// </summary>
  public Response PistonPumpReverseDirection(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpReverseDirection__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PistonPumpReverseDirection with no arguments.
  /// </summary>
  public Response PistonPumpReverseDirection() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_PistonPumpReverseDirection__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DelayAfterPumps with a ushort value and asyncId.
  /// </summary>
  public Response DelayAfterPumps(ushort delayafterpumps, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_DelayAfterPumps__SWIG_0(swigCPtr, delayafterpumps, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only DelayAfterPumps.
  /// </summary>
  public Response DelayAfterPumps(ushort delayafterpumps) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_DelayAfterPumps__SWIG_1(swigCPtr, delayafterpumps), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only DelayAfterPumps.
  /// </summary>
  public Response DelayAfterPumps(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_DelayAfterPumps__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DelayAfterPumps with no arguments.
  /// </summary>
  public Response DelayAfterPumps() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_DelayAfterPumps__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DelayBeforePumps with a ushort value and asyncId, the last named setting before the generic
  /// ConfigSet and ConfigGet.
  /// </summary>
  public Response DelayBeforePumps(ushort delaybeforepumps, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_DelayBeforePumps__SWIG_0(swigCPtr, delaybeforepumps, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only DelayBeforePumps.
  /// </summary>
  public Response DelayBeforePumps(ushort delaybeforepumps) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_DelayBeforePumps__SWIG_1(swigCPtr, delaybeforepumps), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// asyncId-only DelayBeforePumps.
  /// </summary>
  public Response DelayBeforePumps(ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_DelayBeforePumps__SWIG_2(swigCPtr, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DelayBeforePumps with no arguments.
  /// </summary>
  public Response DelayBeforePumps() {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_DelayBeforePumps__SWIG_3(swigCPtr), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic setter keyed by enum: the enum is cast to int before the native call, and the value
  /// travels as a double whatever the setting's own type. Integer and float arguments convert to
  /// double implicitly, so ConfigSet(id, 120, 4) sends 120.0. Any int stored in the enum variable
  /// is passed through, including values that name no member.
  /// </summary>
  public Response ConfigSet(DRFluidicsRoutinesConfigurationIds property, double value, ulong asyncId) {
    // The int cast is what the native entry receives; the enum type itself never crosses the
    // boundary.
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ConfigSet__SWIG_0(swigCPtr, (int)property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum-keyed setter without an asyncId, on its own native entry.
  /// </summary>
  public Response ConfigSet(DRFluidicsRoutinesConfigurationIds property, double value) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ConfigSet__SWIG_1(swigCPtr, (int)property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum-keyed getter with an asyncId; it sends only the property id and id value, and the result
  /// comes back inside the Response, not as a return value of its own.
  /// </summary>
  public Response ConfigGet(DRFluidicsRoutinesConfigurationIds property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ConfigGet__SWIG_0(swigCPtr, (int)property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum-keyed getter without an asyncId.
  /// </summary>
  public Response ConfigGet(DRFluidicsRoutinesConfigurationIds property) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ConfigGet__SWIG_1(swigCPtr, (int)property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw byte form of ConfigSet: the id goes to the native call as a byte without passing through
  /// the enum, so ids 0 to 255 can be sent whether or not the enum names them. It uses a different
  /// native entry from the enum form.
  /// </summary>
  public Response ConfigSet(byte property, double value, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ConfigSet__SWIG_2(swigCPtr, property, value, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-keyed setter without an asyncId.
  /// </summary>
  public Response ConfigSet(byte property, double value) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ConfigSet__SWIG_3(swigCPtr, property, value), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-keyed getter with an asyncId; a constant such as 5 as the first argument binds to this
  /// byte form, since only the literal 0 converts implicitly to an enum.
  /// </summary>
  public Response ConfigGet(byte property, ulong asyncId) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ConfigGet__SWIG_2(swigCPtr, property, asyncId), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-keyed getter without an asyncId, the last of the four ConfigGet and ConfigSet byte
  /// overloads.
  /// </summary>
  public Response ConfigGet(byte property) {
    Response ret = new Response(Dna2PINVOKE.DRFluidicsRoutines_ConfigGet__SWIG_3(swigCPtr, property), true);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
