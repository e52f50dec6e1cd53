namespace Dna2Components
{
    /// <summary>
    /// The two doors of the front door board: the entry door (plates in) and the exit door.
    /// </summary>
    public enum FrontDoorType
    {
        Entry,
        Exit
    }

    /// <summary>
    /// The door positions taught by the front door calibration.
    /// </summary>
    public enum FrontDoorPosition
    {
        Open,
        Closed
    }

    /// <summary>
    /// Events of the front door service (ServiceTypes.FrontDoorService of NodeIds.FrontDoorBoard),
    /// in the order their callers name them; the native numbering is not known here.
    /// </summary>
    public enum FrontDoorServiceEvents
    {
        EntryDoorMotionError,
        ExitDoorMotionError,
        OpenEntryDoorPosition,
        OpenExitDoorPosition,
        ClosedEntryDoorPosition,
        ClosedExitDoorPosition,
        EntryDoorHomed,
        ExitDoorHomed,
        EntryDoorAtDestination,
        ExitDoorAtDestination,
        CheckHome,
        RfidErrorLog,
    }
}
