namespace Instrument {
/// <summary>
/// Covers the door subsystem as a whole and each entry and exit door step by step.
/// </summary>
public enum DoorStatus {
  DoorsNotPresent = 0,
  DoorsInitializing,
  DoorsIdle,
  DoorsBusy,
  DoorsInError,
  EntryDoorError,
  EntryDoorOpened,
  EntryDoorOpening,
  EntryDoorWaitingForRobot,
  EntryDoorClosed,
  EntryDoorClosing,
  ExitDoorError,
  ExitDoorOpened,
  ExitDoorOpening,
  ExitDoorWaitingForRobot,
  ExitDoorClosed,
  ExitDoorClosing
}

}
