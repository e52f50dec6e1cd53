/*
 * Tracks the seconds left on one plate slot as a qf4net hierarchical state machine and reports
 * them through _callbacks.UpdateTimeRemaining. Idle disarms the module timer and accepts an
 * estimate, and UnloadPlate moves to Transit, whose entry arms a repeating one-second
 * TICK_ESTIMATED_TIME event for this slot. Stage-start signals move from Transit to Rfid, Dg, Tc
 * or Dr. In those states each tick runs that stage's countdown on the shared _estimatedTimes, and
 * a done signal runs its finish step and returns to Transit. PROC_PLATE_DONE for this slot clears
 * the estimate, reports zero and goes back to Idle.
 */
using System;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.TimeKeeping
{
    /// <summary>
    /// States of the time-remaining machine for one slot. Idle keeps the estimate sent with
    /// AddPlate; from the first handler move on, a one-second tick counts down the span of the
    /// stage the plate is in (handler transit, RFID, DG, TC or DR) and reports the total left.
    /// A stage that ends sets its span to zero; the plate reaching the exit ends the run.
    /// </summary>
    public partial class TimeElapsedHsm
    {
        private QState Initial(IQEvent qEvent)
        {
            if (qEvent.QSignal == (int)QpSignals.Init)
            {
                TransitionTo(new QState(Idle), ref _initialToIdleState);
                return null;
            }

            // Returning TopState hands any signal not handled here to the top state; the handlers
            // below return null for a signal they have taken, even when a guard refused it.
            return TopState;
        }

        private QState Idle(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    // Entering Idle, including the return after PROC_PLATE_DONE, stops the
                    // one-second tick, so no report follows the final zero.
                    _moduleTimer.Disarm();
                    return null;
                case QpSignals.INITIALIZE_ESTIMATED_TIME:
                    // Only when this guard accepts the event is it applied and the new total
                    // reported, and the report goes out only if _estimatedTimes is then set.
                    if (InitialToTickEstimatedTimeHandler(qEvent))
                    {
                        IdleHandleInitializeEstimatedTime(qEvent);
                        ReportTimeRemaining();
                    }
                    return null;
                case QpSignals.UnloadPlate:
                    if (IdleToUnloadPlateHandler(qEvent))
                    {
                        TransitionTo(new QState(Transit), ref _idleToTransitState);
                    }
                    return null;
            }

            return TopState;
        }

        private QState Transit(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    // Transit has no EXIT case, so this timer keeps posting ticks while the
                    // machine is in Rfid, Dg, Tc or Dr, and Repeating is called again on every
                    // return to Transit.
                    _moduleTimer.Repeating(TimeSpan.FromSeconds(1), new SlotEvent(_plateSlot, QpSignals.TICK_ESTIMATED_TIME));
                    return null;
                case QpSignals.TICK_ESTIMATED_TIME:
                    return Tick(qEvent, t => t.TickHandler());
                case QpSignals.RFID_READ:
                    if (TransitToRfidHandler(qEvent))
                        TransitionTo(new QState(Rfid), ref _transitToRfidState);
                    return null;
                case QpSignals.DG_INTERNAL_RUN_CHIP_SET_CMD_SIG:
                    if (TransitToDgHandler(qEvent))
                        TransitionTo(new QState(Dg), ref _transitToDgState);
                    return null;
                case QpSignals.TC_START_RUN:
                    if (TransitToTcHandler(qEvent))
                        TransitionTo(new QState(Tc), ref _transitToTcState);
                    return null;
                case QpSignals.DR_AQUIRE_PLATE:
                    if (TransitToDrHandler(qEvent))
                        TransitionTo(new QState(Dr), ref _transitToDrState);
                    return null;
                case QpSignals.PROC_PLATE_DONE:
                    // Zero is sent directly because ReportTimeRemaining sends nothing once
                    // _estimatedTimes is null; a done signal for another slot is consumed without
                    // effect.
                    if (qEvent is SlotEvent slotEvent && slotEvent.Slot == _plateSlot)
                    {
                        _estimatedTimes = null;
                        _callbacks.UpdateTimeRemaining(_plateSlot, 0);
                        TransitionTo(new QState(Idle), ref _transitToIdleState);
                    }
                    return null;
            }

            return TopState;
        }

        private QState Rfid(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.TICK_ESTIMATED_TIME:
                    return Tick(qEvent, t => t.TickRfid());
                case QpSignals.RFID_DONE:
                    // RFID_DONE is acted on without an IsOurSlot test, unlike the done signals of
                    // Dg, Tc and Dr.
                    return Finish(t => t.FinishRfid(), ref _rfidToTransitState);
            }

            return TopState;
        }

        private QState Dg(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.TICK_ESTIMATED_TIME:
                    return Tick(qEvent, t => t.TickDg());
                case QpSignals.DG_INTERNAL_CHIP_SET_DONE_SIG:
                    // A done signal of another slot returns null, so it is consumed here and never
                    // reaches TopState.
                    return IsOurSlot(qEvent) ? Finish(t => t.FinishDg(), ref _dgToTransitState) : null;
            }

            return TopState;
        }

        private QState Tc(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.TICK_ESTIMATED_TIME:
                    return Tick(qEvent, t => t.TickTc());
                case QpSignals.TCIC_DONE:
                    return IsOurSlot(qEvent) ? Finish(t => t.FinishTc(), ref _tcToTransitState) : null;
            }

            return TopState;
        }

        private QState Dr(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.TICK_ESTIMATED_TIME:
                    return Tick(qEvent, t => t.TickDr());
                case QpSignals.DRIC_PLATE_AQUIRED:
                    return IsOurSlot(qEvent) ? Finish(t => t.FinishDr(), ref _drToTransitState) : null;
            }

            return TopState;
        }

        private bool IsOurSlot(IQEvent qEvent)
        {
            return qEvent is SlotEvent slotEvent && slotEvent.Slot == _plateSlot;
        }

        private QState Tick(IQEvent qEvent, Action<PlateProcessingTime> tick)
        {
            // A tick does nothing unless the TickEstimatedTime guard accepts it and an estimate
            // exists, as with a tick that arrives in Transit before any INITIALIZE_ESTIMATED_TIME
            // was applied.
            if (TickEstimatedTime(qEvent) && _estimatedTimes != null)
            {
                tick(_estimatedTimes);
                ReportTimeRemaining();
            }

            return null;
        }

        private QState Finish(Action<PlateProcessingTime> finish, ref TransitionChain chain)
        {
            if (_estimatedTimes != null)
            {
                finish(_estimatedTimes);
                ReportTimeRemaining();
            }

            // The move back to Transit happens even without an estimate, so the states follow the
            // plate whether or not times are known.
            TransitionTo(new QState(Transit), ref chain);
            return null;
        }

        private void ReportTimeRemaining()
        {
            // The total is cut to whole seconds, so a remaining 90.7 s is reported as 90.
            if (_estimatedTimes != null)
                _callbacks.UpdateTimeRemaining(_plateSlot, (int)_estimatedTimes.TotalSpan().TotalSeconds);
        }
    }
}
