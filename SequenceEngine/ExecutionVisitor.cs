/*
 * Serves as the observer that rendered nodes call back into. Each OnExecute hook funnels into
 * ExecuteNode, which checks disposal, the stop flag and the node's bypass flag, then asks the node
 * to execute with this visitor, so child nodes come back through here. While a node runs, its
 * ExecutionStateChanged events are relayed to mediator subscribers as IExecutionEvents. Failures
 * are logged and turned into a continue-or-stop prompt. A cancellation or a "stop" answer sets the
 * shared stop flag, and later nodes return without running until Reset clears it.
 */
using NLog;
using SequenceEngine.Events;
using StepInterfaces.Exceptions;
using StepSequencing;
using static StepSequencing.Sequence;
using System;
using System.Threading.Tasks;
using DotNet.Utils.SystemExt;

namespace SequenceEngine
{
    public sealed class ExecutionVisitor : ExecutionObserver, IDisposable
    {
        readonly private Events _events;
        readonly private EventMediator _eventMediator;
        readonly private IWindowsService _windowsService;
        private bool _disposed = false;
        /// <summary>
        /// Set by StopExecution, by a cancellation or by a declined prompt; only Reset clears it.
        /// </summary>
        private bool _stoppedExecuting = false;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public ExecutionVisitor(EventMediator eventMediator, IWindowsService windowsService)
        {
            _eventMediator = eventMediator;
            _events = new Events();
            _windowsService = windowsService;
            _eventMediator.AddPublisher<IExecutionEvents>(nameof(ExecutionVisitor) + ".Events", _events);
        }

        public async Task OnExecuteStepNode(RenderedStepNode nodeToExecute)
        {
            await ExecuteNode(nodeToExecute);
        }

        public async Task OnExecuteSetNode(RenderedSetNode nodeToExecute)
        {
            await ExecuteNode(nodeToExecute);
        }

        public async Task OnExecuteContextNode(RenderedContextNode nodeToExecute)
        {
            await ExecuteNode(nodeToExecute);
        }

        public void Reset()
        {
            _stoppedExecuting = false;
        }

        /// <summary>
        /// Stop executing the visitor. This will leave the RenderedNodes in an INVALID state
        /// and cannot be guaranteed to be resumable or to be able to Execute again.
        /// </summary>
        /// <remarks>
        /// Stopping will not happen if it is checked in the middle of an execution, it will stop at the
        /// next Node.
        /// </remarks>
        public void StopExecution()
        {
            _stoppedExecuting = true;
        }

        private async Task ExecuteNode(RenderedSequenceNode nodeToExecute)
        {
            if (_disposed) throw new ObjectDisposedException("ExecutionVisitor");

            if (_stoppedExecuting)
                return;

            // A bypassed node is never asked to execute, so its children are not visited through
            // it either.
            if (nodeToExecute.ExecutionBypass)
                return;

            Sequence.Node sourceNode = GetSourceNode(nodeToExecute);
            try
            {
                // Subscribing inside the try lets the finally block always unsubscribe. A parent's
                // handler stays attached while its children run through this same method.
                nodeToExecute.ExecutionStateChanged += nodeToExecute_ExecutionStateChanged;
                Logger.Info("Step start: " + sourceNode.Name);
                await nodeToExecute.Execute(this);
                Logger.Info("Step completed: " + sourceNode.Name);
            }
            catch (StepCanceledException cancel)
            {
                Logger.Error(cancel);
                // A cancellation ends the rest of the run without asking the user.
                _stoppedExecuting = true;
                return;
            }
            catch (StepFailedException failure)
            {
                string message = $"Execution failed on step '{failure.StepName}': {failure.FailureMessage}{Environment.NewLine}{Environment.NewLine}Would you like to continue with the sequence?";
                // The inner exception's message is appended after the question.
                message += failure.InnerException != null ? "\n\n" + failure.InnerException.Message : "";
                Logger.Error(message, failure);
                bool shouldContinue = _windowsService.RequestContinueConfirmationAfterError(message, "Step Failed");
                // The OR keeps an earlier stop, so if StopExecution was called while the prompt
                // was open, answering "continue" does not undo it.
                _stoppedExecuting = _stoppedExecuting || !shouldContinue;
                return;
            }
            catch (Exception e)
            {
                // Handles any other failure the same way, but names the step only when a source
                // node was found.
                string message = sourceNode != null ? $"Execution failed on step '{sourceNode.Name}': {e.UnpackExceptions()}" : $"Execution failed on step: {e.UnpackExceptions()}";
                Logger.Error(message, e);
                bool shouldContinue = _windowsService.RequestContinueConfirmationAfterError(message, "Step Error");
                _stoppedExecuting = _stoppedExecuting || !shouldContinue;
            }
            finally
            {
                nodeToExecute.ExecutionStateChanged -= nodeToExecute_ExecutionStateChanged;
            }
        }

        void nodeToExecute_ExecutionStateChanged(object sender, ExecutionState e)
        {
            // If the sender is not a rendered sequence node, the relayed node is null.
            var node = sender as RenderedSequenceNode;
            _events.OnExecutionStateChanged(node);
        }

        /// <summary>
        /// Checks the three rendered node types in turn and returns null for any other type.
        /// </summary>
        private Sequence.Node GetSourceNode(RenderedSequenceNode node)
        {
            var step = node as RenderedStepNode;
            if (step != null)
                return step.SourceNode;

            var set = node as RenderedSetNode;
            if (set != null)
                return set.SourceNode;

            var context = node as RenderedContextNode;
            if (context != null)
                return context.SourceNode;

            return null;
        }

        /// <summary>
        /// Repeated calls do nothing. After disposal, ExecuteNode throws, and the mediator no
        /// longer has this visitor's events.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                _eventMediator.RemovePublisher(_events);
            }
        }

        /// <summary>
        /// Private, so subscribers reach the event only through the IExecutionEvents publisher
        /// registered in the constructor.
        /// </summary>
        private class Events : IExecutionEvents
        {
            public event Action<RenderedSequenceNode> ExecutionStateChanged;

            public void OnExecutionStateChanged(RenderedSequenceNode node)
            {
                ExecutionStateChanged?.Invoke(node);
            }
        }
    }
}
