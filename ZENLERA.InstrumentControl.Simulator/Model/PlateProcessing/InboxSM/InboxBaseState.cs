/*
 * Common base for every inbox state, fixing the parameter and transition types. The constructor
 * reads parameters.TopState, so a null parameters object throws before the base constructor runs.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public abstract class InboxBaseState : BaseState<IInboxStateParameters, IInboxStateTransitions>
    {
        protected InboxBaseState(IInboxStateParameters parameters, IStateMessageLogger logger, IQF dispatcher,
            IInboxStateTransitions transitions, System.Func<IQPTimer> timerFactory)
            : base(parameters.TopState, dispatcher, logger, parameters, transitions, timerFactory)
        {
        }
    }
}
