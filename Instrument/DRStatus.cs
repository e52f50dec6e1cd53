namespace Instrument {
/// <summary>
/// Status of the DR module; zero means not present.
/// </summary>
public enum DRStatus {
  DRNotPresent = 0,
  DRInitializing,
  DRIdle,
  DRBusy,
  DRRecovery,
  DRInError,
  // Names used by the simulator: found ("Normally") means initializing; the halting state
  // that starts a hardware abort is the error state.
  Normally = DRInitializing,
  NoDR = DRNotPresent,
  Idle = DRIdle,
  HWAbortStart = DRInError
}

}
