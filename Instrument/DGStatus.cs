namespace Instrument {
/// <summary>
/// Status of the DG module; zero means not present.
/// </summary>
public enum DGStatus {
  DGNotPresent = 0,
  DGInitializing,
  DGIdle,
  DGBusy,
  DGRecovery,
  DGInError,
  // Names used by the simulator: found means initializing, chip generation means busy.
  Somewhere = DGInitializing,
  NoDG = DGNotPresent,
  A_DG_IDLE = DGIdle,
  A_DG_CHIPGEN = DGBusy,
  A_DG_UNRECOVERABLE_ERROR = DGInError
}

}
