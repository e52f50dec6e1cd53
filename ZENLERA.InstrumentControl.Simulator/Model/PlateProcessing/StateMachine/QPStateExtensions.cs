/*
 * Provides the same halting check as extensions on both QActive and IQPState. The check looks for
 * an InstrumentErrorEvent that carries error info. If that info names the module selected by the
 * type argument P and has the stop error type, it runs the halt action and returns true.
 */
using System;
using PriviNor.ddPCR.DataDefinitions;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine
{
    public static class QActiveExtensions
    {
        public static bool TryEnterHaltingState<P>(this qf4net.QActive stateMachine, IQEvent @event, Action haltAction)
            where P: IModuleId, new()
        {
            if (@event is InstrumentErrorEvent instrumentErrorEvent && instrumentErrorEvent.ErrorCodeInfo != null)
            {
                // A new P is created on each call only to read its module ID.
                InstrumentModules moduleId = new P().ID;
                bool isOurModule = instrumentErrorEvent.ErrorCodeInfo.Module.Equals(moduleId);
                bool isStop = instrumentErrorEvent.ErrorCodeInfo.ErrorType.Equals(InstrumentErrorType.EtStop);

                // Both conditions are required: a stop from another module, or a non-stop error
                // from this module, returns false without running the action.
                if (isOurModule && isStop)
                {
                    haltAction.Invoke();

                    return true;
                }
            }
            // Other event types and events without error info also end here.
            return false;
        }
    }

    public static class QPStateExtensions
    {
        public static bool TryEnterHaltingState<P>(this IQPState stateMachine, IQEvent @event, Action haltAction)
            where P : IModuleId, new()
        {
            if (@event is InstrumentErrorEvent instrumentErrorEvent && instrumentErrorEvent.ErrorCodeInfo != null)
            {
                // A new P is created on each call only to read its module ID.
                InstrumentModules moduleId = new P().ID;
                bool isOurModule = instrumentErrorEvent.ErrorCodeInfo.Module.Equals(moduleId);
                bool isStop = instrumentErrorEvent.ErrorCodeInfo.ErrorType.Equals(InstrumentErrorType.EtStop);

                // Same rule as the QActive version: the module must match and the error must be a
                // stop.
                if (isOurModule && isStop)
                {
                    haltAction.Invoke();

                    return true;
                }
            }
            return false;
        }
    }
}
