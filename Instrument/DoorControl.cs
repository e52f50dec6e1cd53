namespace Instrument {
/// <summary>
/// Starts at one, so a default of zero is not a valid command.
/// </summary>
public enum DoorControl {
  Open = 1,
  Close,
  // Names used by the simulator.
  OPEN = Open,
  CLOSE = Close
}

}
