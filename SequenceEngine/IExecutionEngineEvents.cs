/*
 * Declares parameterless notifications for changes to the steps to execute and for execution start
 * and stop.
 */
using System;


namespace SequenceEngine
{
    public interface IExecutionEngineEvents
    {
        event Action StepsToExecuteChanged;
        event Action ExecutionStarted;
        event Action ExecutionStopped;
    }
}
