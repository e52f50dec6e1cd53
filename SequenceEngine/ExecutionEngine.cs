/*
 * Loads a step set from a file, or creates an empty one, renders it into a tree of rendered nodes
 * and runs that tree on a background task through one shared ExecutionVisitor. Loading replaces
 * SequenceRoot, points the NLog file and exception targets at timestamped names for the set, and
 * re-renders. Re-rendering also rebuilds the bypass manager over the new tree, so bypass choices,
 * saved results and cleared states all act on the current rendered tree. Several public members
 * render first when RenderedRoot is null. Selection changes, run start and run stop are published
 * through the event mediator, and a run's failure is shown to the user once its task ends.
 */
using DotNet.Utils;
using DotNet.Utils.SystemExt;
using NLog;
using SequenceEngine.Events;
using SequenceEngine.Travellers;
using SequenceEngine.Utils;
using StepSequencing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using static StepSequencing.Sequence;

namespace SequenceEngine
{
    public sealed class ExecutionEngine
    {
        private readonly EventMediator _eventMediator;
        private readonly Events _events;
        private readonly IWindowsService _windowsService;
        /// <summary>
        /// One visitor is reused for every run, and its stop flag is cleared by Reset at the start
        /// of each run.
        /// </summary>
        private readonly ExecutionVisitor _visitor;
        private SimulationFlagFinder _simFinder;
        /// <summary>
        /// Rebuilt by RenderStepSet for each new rendered tree; the First, Last, selection and
        /// bypass members all go through it.
        /// </summary>
        private ExecutionBypassManager _bypassManager;
        /// <summary>
        /// The current or most recent background run; null until the first ExecuteStepSet.
        /// </summary>
        private Task _executionTask;

        public string LastFileName { get; private set; }

        public SetNode SequenceRoot { get; private set; }

        public RenderedSetNode RenderedRoot { get; private set; }

        public RenderedSequenceNode First
        {
            set
            {
                if (RenderedRoot == null)
                    RenderStepSet();

                _bypassManager.SetFirstToExecute(value);
                _events.OnStepsToExecuteChanged();
            }
        }

        public RenderedSequenceNode Last
        {
            set
            {
                if (RenderedRoot == null)
                    RenderStepSet();

                _bypassManager.SetLastToExecute(value);
                _events.OnStepsToExecuteChanged();
            }
        }

        public IEnumerable<RenderedSequenceNode> ExecutionSelection
        {
            set
            {
                if (RenderedRoot == null)
                    RenderStepSet();

                _bypassManager.SetSelectionToExecute(value);
                _events.OnStepsToExecuteChanged();
            }
        }

        public bool Executing
        {
            // A faulted or canceled task counts as completed, so this is false after any kind of
            // finish.
            get { return _executionTask != null && !_executionTask.IsCompleted; }
        }

        public ExecutionEngine(IWindowsService windowsService, EventMediator eventMediator)
        {
            _eventMediator = eventMediator;
            _events = new Events();
            _eventMediator.AddPublisher<IExecutionEngineEvents>("ExecutionEngine Events", _events);
            _windowsService = windowsService;
            _visitor = new ExecutionVisitor(_eventMediator, _windowsService);
            // An empty filename takes the fallback branch, so the engine starts with an "Unnamed"
            // empty set already rendered before any other member is used.
            LoadStepSet(string.Empty, UserLevel.Engineering);
        }

        public void NewStepSet()
        {
            LoadStepSet(string.Empty, UserLevel.Engineering);
        }

        /// <summary>
        /// For a set named "Pump" the targets become "Pump_&lt;timestamp&gt;.txt" and
        /// "Pump_&lt;timestamp&gt;_exceptions.txt", placed under the base log directory when one is
        /// configured.
        /// </summary>
        private void SetLoggingForStepSet(string stepSetName)
        {
            var fileTarget = DotNet.Utils.SystemExt.NLog.GetNLogTarget("file");
            var exceptionTarget = DotNet.Utils.SystemExt.NLog.GetNLogTarget("exception");
            if (Dna2DLib.Utils.MTS_LOG_BASE_DIR == null)
            {
                fileTarget.FileName = stepSetName + "_" + Formatting.GetTimeStamp() + ".txt";
                exceptionTarget.FileName = stepSetName + "_" + Formatting.GetTimeStamp() + "_exceptions.txt";
            }
            else
            {
                fileTarget.FileName = Path.Combine(Dna2DLib.Utils.MTS_LOG_BASE_DIR, stepSetName + "_" + Formatting.GetTimeStamp() + ".txt");
                exceptionTarget.FileName = Path.Combine(Dna2DLib.Utils.MTS_LOG_BASE_DIR, stepSetName + "_" + Formatting.GetTimeStamp() + "_exceptions.txt");
            }
            // Makes loggers that already exist pick up the changed target file names.
            LogManager.ReconfigExistingLoggers();
        }

        /// <summary>
        /// A missing or empty filename does not throw; it falls back to a new "Unnamed" set. The
        /// user level is passed only to Sequence.Load.
        /// </summary>
        public void LoadStepSet(string filename, UserLevel user = UserLevel.Engineering)
        {
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                // Only the bare name is kept, so "sets/Pump.seq" gives "Pump". This name is used
                // for the log files and by ResultsWriter.
                LastFileName = Path.GetFileNameWithoutExtension(filename);
                SetLoggingForStepSet(LastFileName);
                SequenceRoot = Sequence.Load(filename, user);
            }
            else
            {
                LastFileName = "Unnamed";
                SetLoggingForStepSet(LastFileName);
                SequenceRoot = Sequence.CreateNewSet();
            }

            _simFinder = new SimulationFlagFinder(SequenceRoot);
            // Re-rendering discards the previous rendered tree along with its run states and
            // bypass settings.
            RenderStepSet();
        }

        /// <summary>
        /// Executes the loaded step set in the background.
        /// </summary>
        /// <param name="logResultsAtEnd">If set to <c>true</c> will write a log file at the end of execution.</param>
        public void ExecuteStepSet(bool logResultsAtEnd)
        {
            // A new run starts only when no earlier task is still running. The else branch handles
            // both a null SequenceRoot and a run still in progress.
            if ((_executionTask == null || _executionTask.IsCompleted) && SequenceRoot != null)
            {
                if (RenderedRoot == null)
                    RenderStepSet();
                
                _executionTask = Task.Run(async () =>
                {
                    // Clears a stop left over from the previous run before any node is visited.
                    _visitor.Reset();
                    _events.OnExecutionStarted();
                    await RenderedRoot.Execute(_visitor);
                    // An exception from ResultsWriter.Log faults the task, and OnExecutionComplete
                    // reports it.
                    if (logResultsAtEnd)
                        ResultsWriter.Log(RenderedRoot, LastFileName);
                });
                // The continuation runs after every kind of finish, whether the run succeeded or
                // faulted.
                _executionTask.ContinueWith(OnExecutionComplete);
            }
            else
            {
                _windowsService.ShowMessage("No step set is loaded for execution.", "Cannot execute step set");
            }
        }

        public void LoadResults(string filename)
        {
            if (RenderedRoot == null)
                RenderStepSet();

            RunStateSerialization.DeserializeState(RenderedRoot, filename);
        }

        public void SaveResults(string filename)
        {
            if (RenderedRoot == null)
                RenderStepSet();

            RunStateSerialization.SerializeState(RenderedRoot, filename);
        }

        /// <summary>
        /// Does not render first: if nothing is rendered there is no run state to clear.
        /// </summary>
        public void ClearStates()
        {
            if (SequenceRoot != null && RenderedRoot != null)
            {
                var clearState = new ClearStateTraveller();
                RenderedRoot.Travel(clearState);
            }
        }

        public void SetAllNodesWhetherToExecute(bool willExecute)
        {
            if (SequenceRoot != null)
            {
                // willExecute false gives BypassExecution true on every node. This path bypasses
                // _bypassManager and raises no StepsToExecuteChanged event.
                var setWillExecuteOnAll = new SetExecutionBypassTraveller { BypassExecution = !willExecute };
                if (RenderedRoot == null)
                    RenderStepSet();

                RenderedRoot.Travel(setWillExecuteOnAll);
            }
        }

        public void StopExecution()
        {
            // Only sets a flag. The node that is running finishes, and the run stops at the next
            // node.
            _visitor?.StopExecution();
        }

        /// <summary>
        /// Sets whether the passed node should bypass its execution and if so
        /// what nodes are to be run instead.
        /// </summary>
        /// <param name="node">The node to set whether to bypass or run.</param>
        /// <param name="bypassExecution">If this node should bypass execution, <value>true</value>,
        /// otherwise <value>false</value>.</param>
        public void SetBypassExecution(RenderedSequenceNode node, bool bypassExecution)
        {
            // Unlike the First, Last and selection setters, this does not render first, so it
            // relies on the bypass manager from an earlier render.
            _bypassManager.SetNodeBypassExecution(node, bypassExecution);

            _events.OnStepsToExecuteChanged();
        }

        /// <summary>
        /// Runs on the continuation's thread. ExecutionStopped is raised for every finish, before
        /// any error message is shown.
        /// </summary>
        private void OnExecutionComplete(Task task)
        {
            _events.OnExecutionStopped();
            if (_executionTask.IsFaulted)
            {
                var innerException = _executionTask.Exception.GetInnerNonAggregate();
                // These two exception types are reported as results-logging failures; any other
                // fault is reported as an execution error with its stack trace.
                if (innerException is ResultsWriter.NoLogPathAvailableException)
                {
                    _windowsService.ShowMessage(
                        "Unable to save the results because no log path was set by the step set.",
                        "Failed to log results");
                }
                else if (innerException is OutputsStorage.OutputValueNullException)
                {
                    _windowsService.ShowMessage(
                        $"Unable to save the results because there was an error in one of the step outputs:\r\n{innerException.Message}",
                        "Failed to log results");
                }
                else
                {
                    _windowsService.ShowMessage(
                        $"Exception executing sequence: {innerException.Message}{Environment.NewLine}{innerException.StackTrace}",
                        "Error");
                }
            }
        }

        /// <summary>
        /// The ancestor and descendant lists are built on the new tree after its bypass manager is
        /// created.
        /// </summary>
        private void RenderStepSet()
        {
            if (SequenceRoot != null)
            {
                RenderedRoot = Sequence.Render(SequenceRoot);
                _bypassManager = new ExecutionBypassManager(RenderedRoot);

                AncestorListsBuilder.BuildAncestorsAndDescendantsLists(RenderedRoot);
            }
        }

        /// <summary>
        /// Private, so only the engine can raise these events. StepsToExecuteChanged fires on the
        /// caller's thread, ExecutionStarted on the run's pool thread, and ExecutionStopped on the
        /// continuation's thread.
        /// </summary>
        private class Events : IExecutionEngineEvents
        {
            public event Action StepsToExecuteChanged;
            public event Action ExecutionStarted;
            public event Action ExecutionStopped;

            public void OnStepsToExecuteChanged()
            {
                StepsToExecuteChanged?.Invoke();
            }

            public void OnExecutionStarted()
            {
                ExecutionStarted?.Invoke();
            }

            public void OnExecutionStopped()
            {
                ExecutionStopped?.Invoke();
            }
        }
    }
}
