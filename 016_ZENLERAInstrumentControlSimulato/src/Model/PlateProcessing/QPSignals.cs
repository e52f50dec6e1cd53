namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    /// <summary>
    /// Signal numbers begin at 4 so they do not overlap the lower values the qf4net framework
    /// reserves.
    /// </summary>
    public enum QpSignals
    {
        /// <summary>
        /// Members after this number themselves sequentially, so inserting one shifts every later
        /// value.
        /// </summary>
        AllInitialized = 4,
        HANDLER_READY,
        UnloadPlate,
        PlateUnloaded,
        PlateMoved,
        HANDLER_MOVED_PLATE,
        HW_INITIALIZE_TIMER,
        DOORS_INTERNAL_READY_SIG,
        DG_INTERNAL_READY_SIG,
        DG_INTERNAL_RUN_CHIP_SET_CMD_SIG,
        DG_INTERNAL_CHIP_SET_DONE_SIG,
        TCIC_READY,
        TC_START_RUN,
        TCIC_DONE,
        DRIC_READY_TO_RECEIVE,
        DRIC_READY,
        DRIC_PLATE_EXCHANGE,
        DRIC_PLATE_EXCHANGE_DONE,
        DR_AQUIRE_PLATE,
        DR_INTERNAL_ACQUIRE_PLATE,
        DR_INTERRUPT_WELL_WRITE,
        DRIC_PLATE_AQUIRED,
        SLOTS_INTERNAL_READY_SIG,
        RFID_READY,
        RFID_READ,
        RFID_DONE,
        PROC_ADD_PLATE,
        PROC_USE_STATION,
        PROC_EXIT,
        PROC_REMOVE_PLATE,
        PROC_PLATE_DONE,
        STATION_RESERVED,
        HANDLER_RESERVED,
        RESERVE_STATION,
        RESERVE_HANDLER,
        FREE_HANDLER,
        FREE_STATION,
        DG_IN_ERROR,
        TC_IN_ERROR,
        DR_IN_ERROR,
        HANDLER_ERROR,
        /// <summary>
        /// Signals from here on are mostly timer and request signals used inside individual state
        /// machines.
        /// </summary>
        BYPASS,
        TIMEOUT,
        SCAN_PERIOD_TIMER,
        SCAN_FINISHED_TIMER,
        LOADING_PERIOD_TIMER,
        LOADING_FINISHED_TIMER,
        OPEN_INBOX_REQUEST,
        OPEN_INBOX_POLLING_TIMER,
        OPEN_INBOX_FINISHED_TIMER,
        OPEN_INBOX_COMPLETED,
        CLOSE_INBOX_REQUEST,
        CLOSE_INBOX_POLLING_TIMER,
        CLOSE_INBOX_FINISHED_TIMER,
        CLOSE_INBOX_COMPLETED,
        INBOX_ERROR_WAIT_COMPLETED,
        REMOVING_PERIOD_TIMER,
        REMOVING_FINISHED_TIMER,
        OUTBOX_FINISHED_TIMER,
        BEGIN_SCANNING,
        CANCEL_SCANNING,
        PLATE_PRIORITY_UPDATE,
        STATION_RESERVE_TIMEOUT,
        TCIC_DONE_INTERNAL,
        BOTTLES_READY,
        BOTTLES_REMOVAL_TIMER,
        BOTTLES_REFILL_TIMER,
        INSTRUMENT_STATUS_REQ,
        TICK_ESTIMATED_TIME,
        INITIALIZE_ESTIMATED_TIME,
        INSTRUMENT_MODULE_ERROR_INJECTED,
        INSTRUMENT_MODULE_ERROR_CLEARED,
        /// <summary>
        /// Marks one past the last real signal; keep it last.
        /// </summary>
        MaxSignal,
    }
}
