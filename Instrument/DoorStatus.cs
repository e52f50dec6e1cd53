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
  ExitDoorClosing,
  // Names used by the simulator: the inbox door is the entry door, the outbox door the exit
  // door; found means initializing.
  Somewhere = DoorsInitializing,
  NoDoor = DoorsNotPresent,
  OPEN = EntryDoorOpened,
  OPENING = EntryDoorOpening,
  CLOSED = EntryDoorClosed,
  CLOSING = EntryDoorClosing,
  OUTBOX_OPEN = ExitDoorOpened,
  OUTBOX_OPENING = ExitDoorOpening,
  OUTBOX_CLOSED = ExitDoorClosed,
  OUTBOX_CLOSING = ExitDoorClosing
}

}
