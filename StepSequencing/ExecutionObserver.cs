/*
 * Declares an execution-state enum and three callback contracts over rendered sequence nodes: an
 * asynchronous observer called per node to execute, a synchronous traveller entered per node kind,
 * and a receiver for named step results.
 */
using static StepSequencing.Sequence;
using System;
using System.Threading.Tasks;

namespace StepSequencing
{
    public enum ExecutionState { NotExecuted, Executing, Faulted, Succeeded };

    public interface ExecutionObserver
    {
        Task OnExecuteStepNode(RenderedStepNode nodeToExecute);
        Task OnExecuteSetNode(RenderedSetNode nodeToExecute);
        Task OnExecuteContextNode(RenderedContextNode nodeToExecute);
    }

    public interface RenderedSequenceTraveller
    {
        void EnterStepNode(RenderedStepNode node);
        void EnterSetNode(RenderedSetNode node);
        void EnterContextNode(RenderedContextNode node);
    }

    public interface StepResultsReceiver
    {
        /// <summary>
        /// Results arrive as delegates, so a value is produced only when the receiver invokes it,
        /// and it may differ between calls.
        /// </summary>
        void ReceiveDoubleResult(string name, Func<double> output);
        void ReceiveStringResult(string name, Func<string> output);
        void ReceiveIntegerResult(string name, Func<int> output);
        void ReceiveUIntegerResult(string name, Func<UInt32> output);
        void ReceiveBooleanResult(string name, Func<bool> output);
    }
}
