/*
 * Common base for the HWManager states; it passes parameters.TopState to BaseState as the top
 * state along with the other dependencies, so parameters must be non-null because TopState is read
 * in the initializer.
 */
using PriviNor.Shared;
using NLog;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using System;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public abstract class HWManagerBaseState : BaseState<IHWManagerStateParameters, IHWManagerStateTransitions>
    {
        public HWManagerBaseState(IHWManagerStateParameters parameters, IHWManagerStateTransitions transitions, IQF dispatcher, IStateMessageLogger logger, Func<IQPTimer> timerFactory)
            : base(parameters.TopState, dispatcher, logger, parameters, transitions, timerFactory)
        {
        }
    }
}
