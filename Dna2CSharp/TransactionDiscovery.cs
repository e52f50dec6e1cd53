/*
 * Wraps a native discovery transaction, adds a device list property, and routes the virtual
 * Transaction operations to discovery-specific entry points through its own handle. Only the
 * one-argument SetPackets is overridden, so the parameterless form runs the base version on the
 * upcast handle. Disposal releases the discovery pointer if it is owned and then the base's upcast
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

public class TransactionDiscovery : Transaction {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always owns the upcast pointer. cMemoryOwn only governs the discovery pointer.
  /// </summary>
  internal TransactionDiscovery(IntPtr cPtr, bool cMemoryOwn) : base(Dna2PINVOKE.TransactionDiscovery_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TransactionDiscovery obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases both handles under one reentrant lock, the derived one first.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          Dna2PINVOKE.delete_TransactionDiscovery(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The setter passes the list by handle, so null becomes a zero pointer. The getter returns null
  /// for a zero pointer and otherwise builds a new wrapper with ownership true on every read.
  /// </summary>
  public VectorPtrDeviceInfoS DeviceListPtr {
    set {
      Dna2PINVOKE.TransactionDiscovery_DeviceListPtr_set(swigCPtr, VectorPtrDeviceInfoS.getCPtr(value));
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = Dna2PINVOKE.TransactionDiscovery_DeviceListPtr_get(swigCPtr);
      VectorPtrDeviceInfoS ret = (cPtr == IntPtr.Zero) ? null : new VectorPtrDeviceInfoS(cPtr, true);
      if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public override bool IsResponseExpected() {
    bool ret = Dna2PINVOKE.TransactionDiscovery_IsResponseExpected(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool Process() {
    bool ret = Dna2PINVOKE.TransactionDiscovery_Process(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Evaluate(PacketParser ptrParser) {
    Dna2PINVOKE.TransactionDiscovery_Evaluate(swigCPtr, PacketParser.getCPtr(ptrParser));
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override void SetPackets(byte receiversId) {
    Dna2PINVOKE.TransactionDiscovery_SetPackets(swigCPtr, receiversId);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
  }

  public override ushort GetBusId() {
    ushort ret = Dna2PINVOKE.TransactionDiscovery_GetBusId(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string ToStringS() {
    string ret = Dna2PINVOKE.TransactionDiscovery_ToStringS(swigCPtr);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
