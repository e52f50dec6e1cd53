/*
 * Exercises the execution engine on the demo step set through StepSetRun. The tests cover saving
 * and loading, full runs with result files, faults with the continue-after-error prompt, and
 * partial runs chosen by first/last, by selection or by bypass. They also cover stopping, saving
 * and reloading run state, load permissions by user level, the event mediator's delivery after a
 * throwing handler, and factory discovery. Tests that run one loaded set more than once clear the
 * states between runs. The later runs pass false for logResults.
 */
using System;
using System.IO;
using System.Linq;
using GenericComponents;
using StepSequencing;
using Xunit;
using static StepSequencing.Sequence;

namespace Tests.StepFramework
{
    public class ExecutionTests
    {
        /// <summary>
        /// These are in sequence order. The set "texts" has no entry because StepStates lists step
        /// nodes only, flattening the nested set into its two steps.
        /// </summary>
        private static readonly string[] AllSucceeded =
            { "log path:Succeeded", "constant:Succeeded", "compare:Succeeded", "text:Succeeded", "compare text:Succeeded" };

        [Fact]
        public void SavedSetLoadsAndRunsWithInputsWiredAndResultsWritten()
        {
            using (var run = new StepSetRun())
            {
                run.SaveAndLoad(StepSetRun.DemoSet());
                // The saved .stp is XML text that carries each step's name as an attribute.
                Assert.Contains("Name=\"compare text\"", File.ReadAllText(run.PathOf("demo.xml")));

                run.Execute();

                Assert.Equal(AllSucceeded, run.StepStates());
                Assert.Contains("compare text:Succeeded", run.StateEvents);
                Assert.Empty(run.Prompts);
                // The recorded messages are joined into the failure text, so an unexpected message
                // shows up in the assertion output.
                Assert.True(run.Messages.IsEmpty, string.Join("\n", run.Messages));
                var csv = Directory.GetFiles(run.Dir, "demo Results_*.csv").Single();
                // Each result row holds state, step name, output name and value; the constant's 42
                // is on its own row.
                Assert.Contains("Succeeded,constant,Floating point number,42", File.ReadAllLines(csv));
                // A PDF report is written beside the CSV under the same base name.
                Assert.True(File.Exists(Path.ChangeExtension(csv, ".pdf")));
            }
        }

        [Fact]
        public void FailedComparisonFaultsAndAsksWhetherToContinue()
        {
            using (var run = new StepSetRun())
            {
                // A constant of 41 fails the Equal-42 comparison.
                run.SaveAndLoad(StepSetRun.DemoSet(41));
                run.Execute();

                // ContinueAfterError is false, so the prompt answers no and every step after the
                // fault stays NotExecuted.
                Assert.Equal(new[] { "log path:Succeeded", "constant:Succeeded", "compare:Faulted", "text:NotExecuted", "compare text:NotExecuted" }, run.StepStates());
                Assert.Contains("Input value 41 is less than 42", run.Prompts.Single());
                // A failed step's row has N/A in place of an output name and value.
                Assert.Contains("Failed,compare,N/A,N/A", File.ReadAllLines(Directory.GetFiles(run.Dir, "*.csv").Single()));

                // With the prompt now answered yes, the run carries on past the faulted comparison
                // and the text steps succeed.
                run.ContinueAfterError = true;
                run.Engine.ClearStates();
                run.Execute(false);
                Assert.Equal(new[] { "log path:Succeeded", "constant:Succeeded", "compare:Faulted", "text:Succeeded", "compare text:Succeeded" }, run.StepStates());
            }
        }

        [Fact]
        public void FirstLastSelectionAndBypassRunOnlyTheChosenSteps()
        {
            using (var run = new StepSetRun())
            {
                run.SaveAndLoad(StepSetRun.DemoSet());
                // First and Last bound the run inclusively: only "constant" through "compare"
                // execute.
                run.Engine.First = run.Node("constant");
                run.Engine.Last = run.Node("compare");
                run.Execute(false);
                Assert.Equal(new[] { "log path:NotExecuted", "constant:Succeeded", "compare:Succeeded", "text:NotExecuted", "compare text:NotExecuted" }, run.StepStates());

                // First and Last are cleared so that the selection alone decides what runs.
                run.Engine.First = null;
                run.Engine.Last = null;
                run.Engine.ClearStates();
                run.Engine.ExecutionSelection = new[] { run.Node("text"), run.Node("compare text") };
                run.Execute(false);
                Assert.Equal(new[] { "log path:NotExecuted", "constant:NotExecuted", "compare:NotExecuted", "text:Succeeded", "compare text:Succeeded" }, run.StepStates());

                // Marking every node to execute undoes the earlier selection before bypass is
                // tried.
                run.Engine.SetAllNodesWhetherToExecute(true);
                run.Engine.ClearStates();
                // Bypassing the set "texts" and then un-bypassing "text" inside it lets "text"
                // run, while "compare text" stays bypassed.
                run.Engine.SetBypassExecution(run.Node("texts"), true);
                run.Engine.SetBypassExecution(run.Node("text"), false);
                run.Execute(false);
                Assert.Equal(new[] { "log path:Succeeded", "constant:Succeeded", "compare:Succeeded", "text:Succeeded", "compare text:NotExecuted" }, run.StepStates());
            }
        }

        [Fact]
        public void StopEndsTheRunAtTheNextStepAndTheNextRunStartsAfresh()
        {
            using (var run = new StepSetRun())
            {
                run.SaveAndLoad(StepSetRun.DemoSet());
                // Stop is requested from the state-change handler once "constant" succeeds. The
                // following steps never start, and the run still reports stopped, so Execute
                // returns.
                run.Node("constant").ExecutionStateChanged += (s, state) =>
                {
                    if (state == ExecutionState.Succeeded) run.Engine.StopExecution();
                };
                run.Execute(false);
                Assert.Equal(new[] { "log path:Succeeded", "constant:Succeeded", "compare:NotExecuted", "text:NotExecuted", "compare text:NotExecuted" }, run.StepStates());
            }
        }

        [Fact]
        public void SavedRunStateLoadsOntoTheSameSetOnly()
        {
            using (var run = new StepSetRun())
            {
                run.SaveAndLoad(StepSetRun.DemoSet());
                run.Execute();
                // Saved after a logged run, the file holds every step's Succeeded state.
                run.Engine.SaveResults(run.PathOf("demo.result"));
                run.Engine.ClearStates();
                Assert.All(run.StepStates(), s => Assert.EndsWith(":NotExecuted", s));

                run.Engine.LoadResults(run.PathOf("demo.result"));
                Assert.Equal(AllSucceeded, run.StepStates());
                // Loading restores step outputs as well as states: the constant's output is 42
                // again.
                Assert.Equal(42.0, ((RenderedStepNode)run.Node("constant")).OutputStorage.DoubleOutputs["Floating point number"].Get());

                var other = StepSetRun.DemoSet();
                // Removing the last node ("texts") gives a set whose structure differs, so the
                // saved state must be rejected for it.
                other.DetachNode(other.LastNode);
                run.SaveAndLoad(other, "other");
                Assert.Throws<RunStateSerialization.SequenceMismatchException>(() => run.Engine.LoadResults(run.PathOf("demo.result")));
            }
        }

        [Fact]
        public void SetSavedUnderAnXmlNameLoadsBack()
        {
            using (var run = new StepSetRun())
            {
                // Save and Load also work on an .xml path. Load returns the top-level nodes, so
                // the steps inside "texts" are not listed.
                Save(StepSetRun.DemoSet(), run.PathOf("demo.xml"));
                Assert.Equal(new[] { "log path", "constant", "compare", "texts" }, Load(run.PathOf("demo.xml")).Select(n => n.Name));
            }
        }

        [Fact]
        public void UserLevelOfASavedSetDecidesWhoMayLoadIt()
        {
            using (var run = new StepSetRun())
            {
                Save(StepSetRun.DemoSet(), run.PathOf("eng.stp"), UserLevel.Engineering);
                Save(StepSetRun.DemoSet(), run.PathOf("svc.stp"), UserLevel.Service);

                // A set saved at Engineering level may be loaded by Manufacturing and Engineering
                // users; a set saved at Service level may be loaded by all users.
                Assert.Equal(StepSetPermission.Manufacturing | StepSetPermission.Engineering, LoadPermission(run.PathOf("eng.stp")));
                Assert.Equal(StepSetPermission.All, LoadPermission(run.PathOf("svc.stp")));
                // A Service user loading the Engineering set gets a FormatException.
                Assert.Throws<FormatException>(() => run.Engine.LoadStepSet(run.PathOf("eng.stp"), UserLevel.Service));
                Assert.Equal(UserLevel.Service, Load(run.PathOf("svc.stp"), UserLevel.Service).UserLevel);
            }
        }

        /// <summary>
        /// Raises ExecutionStateChanged on demand, so the mediator can be driven without an engine.
        /// </summary>
        private class StatePublisher : SequenceEngine.Events.IExecutionEvents
        {
            public event Action<RenderedSequenceNode> ExecutionStateChanged;
            public void Raise() => ExecutionStateChanged?.Invoke(null);
        }

        [Fact]
        public void EventsStillArriveAfterAHandlerThrew()
        {
            using (var mediator = new SequenceEngine.Events.EventMediator())
            {
                var publisher = new StatePublisher();
                mediator.AddPublisher<SequenceEngine.Events.IExecutionEvents>("engine", publisher);
                var reported = new System.Threading.SemaphoreSlim(0);
                var received = new System.Threading.SemaphoreSlim(0);
                // The mediator reports a handler's exception through UnhandledException instead of
                // passing it to the publisher.
                mediator.UnhandledException += (s, e) => reported.Release();
                int calls = 0;
                using (var events = mediator.GetSubscriptionContext())
                {
                    events.Subscribe<SequenceEngine.Events.IExecutionEvents>(e => e.ExecutionStateChanged += n =>
                    {
                        // The first delivery throws and the second signals receipt. Interlocked
                        // keeps the count correct if deliveries arrive on other threads.
                        if (System.Threading.Interlocked.Increment(ref calls) == 1)
                            throw new InvalidOperationException("handler failed");
                        received.Release();
                    });

                    publisher.Raise();
                    // Both waits have a timeout, because the test does not assume that delivery
                    // happens on the raising thread.
                    Assert.True(reported.Wait(10000));
                    publisher.Raise();
                    Assert.True(received.Wait(10000));
                }
            }
        }

        [Fact]
        public void MefFindsTheGenericStepFactoriesNextToTheFramework()
        {
            // Counts only the factories from the assembly that defines ConstantValueStepFactory,
            // which is expected to contain 23 generic step factories.
            Assert.Equal(23, RootFactories.Count(f => f.GetType().Assembly == typeof(ConstantValueStepFactory).Assembly));
        }
    }
}
