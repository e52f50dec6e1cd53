/*
 * Declares one event carrying the rendered node whose execution state changed.
 */
using StepSequencing;
using System;


namespace SequenceEngine.Events
{
    public interface IExecutionEvents
    {
        event Action<RenderedSequenceNode> ExecutionStateChanged;
    }
}
