/*
 * Base for the thermal cycler's states, adding handling of injected module errors on top of
 * BaseState. RegisterSignalHandlers maps INSTRUMENT_MODULE_ERROR_INJECTED to TcInError, which
 * passes the event and the HandleTcError hook to TryEnterHaltingState for TcModuleId. Subclasses
 * override that hook to make their own transition to halting. States that override
 * RegisterSignalHandlers must call the base to keep this handler.
 */
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine;
using System;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public abstract class ThermalCyclerBaseState : BaseState<IThermalCyclerStateParameters, IThermalCyclerStateTransitions>
    {
        public ThermalCyclerBaseState(QState topState, IThermalCyclerStateParameters parameters, IThermalCyclerStateTransitions transitions, IQF dispatcher, IStateMessageLogger logger, Func<IQPTimer> timerFactory)
            : base(topState, dispatcher, logger, parameters, transitions, timerFactory)
        {
        }

        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler<InstrumentErrorEvent>(QpSignals.INSTRUMENT_MODULE_ERROR_INJECTED, q => q as InstrumentErrorEvent, TcInError);
        }

        /// <summary>
        /// Does nothing itself; states override it to perform their transition to halting.
        /// </summary>
        protected virtual void HandleTcError()
        {
        }

        private QState TcInError(InstrumentErrorEvent qEvent)
        {
            this.TryEnterHaltingState<TcModuleId>(qEvent, HandleTcError);
            return null;
        }
    }
}
