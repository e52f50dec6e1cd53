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
  DGInError
}

}
