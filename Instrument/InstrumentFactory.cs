namespace Instrument {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Creates the native instrument. The returned object owns its native instrument and reports
/// through the given status callback, which must stay alive as long as the instrument.
/// </summary>
public class InstrumentFactory {

  public static IInstrumentAPI GetInstrument(IStatusCallback cb) {
    IntPtr cPtr = dna2InstrumentPINVOKE.InstrumentFactory_GetInstrument__SWIG_0(IStatusCallback.getCPtr(cb));
    InstrumentAPI ret = (cPtr == IntPtr.Zero) ? null : new InstrumentAPI(cPtr, true);
    return ret;
  }

  /// <summary>
  /// As above; the native library also writes its own log files into logsDirectory.
  /// </summary>
  public static IInstrumentAPI GetInstrument(IStatusCallback cb, string logsDirectory) {
    IntPtr cPtr = dna2InstrumentPINVOKE.InstrumentFactory_GetInstrument__SWIG_1(IStatusCallback.getCPtr(cb), logsDirectory);
    InstrumentAPI ret = (cPtr == IntPtr.Zero) ? null : new InstrumentAPI(cPtr, true);
    if (dna2InstrumentPINVOKE.SWIGPendingException.Pending) throw dna2InstrumentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
