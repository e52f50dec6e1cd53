namespace Instrument {
/// <summary>
/// Handler module status; zero means not present.
/// </summary>
public enum HandlerStatus {
  HandlerNotPresent = 0,
  HandlerInitializing,
  HandlerIdle,
  HandlerBusy,
  HandlerInError,
  // Names used by the simulator: found means initializing.
  Present = HandlerInitializing,
  NotPresent = HandlerNotPresent,
  Idle = HandlerIdle
}

}
