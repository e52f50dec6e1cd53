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
  DRInError
}

}
