/*
 * Each test builds a step set with FrontDoorTests.Set, adds handler steps through their factories
 * and sets each prototype in a lambda. It runs the set and compares the "name:State" strings of
 * the steps in the order they were added. One test instead renders the context node that holds the
 * new steps and runs it with its own ExecutionVisitor. The lifetime test answers its dialog from a
 * pool task. It turns off the automatic WinForms context while the set runs and turns it back on
 * in a finally block.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components.Handler;
using GenericComponents;
using SequenceEngine;
using SequenceEngine.Events;
using StepSequencing;
using Tests.Components.FrontDoor;
using Tests.StepFramework;
using Xunit;

namespace Tests.Components.Handler
{
    /// <summary>
    /// Handler steps in the "Dna2 System" context, against the Dna2 stand-in (the handler master's
    /// homing and motion-done events) and in simulation.
    /// </summary>
    public class HandlerTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StepSetRuns(bool simulation)
        {
            using (var set = FrontDoorTests.Set(simulation))
            {
                set.Add<HomeHandlerStepFactory.HomeHandlerStepPrototype>(HomeHandlerStep.StepDescription, "home", p => p.Simulation = simulation);
                set.Add<MoveHandlerStepFactory.MoveHandlerStepPrototype>(MoveHandlerStep.StepDescription, "up", p =>
                {
                    p.Simulation = simulation;
                    p.Direction = HandlerMotionDirections.UP;
                    p.Distance = 5;
                });
                set.Add<GotoPositionStepFactory.GotoPositionStepPrototype>(GotoPositionStep.StepDescription, "go to DG", p =>
                {
                    p.Simulation = simulation;
                    p.Position = CalibratedPositions_e.HandlerLocationDG;
                });
                set.Add<MovePlateStepFactory.MovePlateStepPrototype>(MovePlateStep.StepDescription, "plate to TC", p =>
                {
                    p.Simulation = simulation;
                    p.CurrentPosition = CalibratedPositions_e.HandlerLocationDG;
                    p.DestinationPosition = CalibratedPositions_e.HandlerLocationTC;
                });
                string[] simulated = { };
                if (simulation)
                {
                    // On the instrument the gripper steps wait 10 s and 5 s for the move; in simulation they send nothing.
                    set.Add<CheckForPlatePresenceStepFactory.CheckForPlatePresenceStepPrototype>(CheckForPlatePresenceStep.StepDescription, "plate", p => p.Simulation = true);
                    set.Add<GripperActuationStepFactory.GripperActuationStepPrototype>(GripperActuationStep.StepDescription, "gripper", p => p.Simulation = true);
                    set.Add<GripperFingerActuationStepFactory.GripperFingerActuationStepPrototype>(GripperFingerActuationStep.StepDescription, "fingers", p => p.Simulation = true);
                    simulated = new[] { "plate:Succeeded", "gripper:Succeeded", "fingers:Succeeded" };
                }
                // The expected states follow the order of the Add calls, so adding a step in the
                // middle also means changing the order here.
                Assert.Equal(new[] { "home:Succeeded", "up:Succeeded", "go to DG:Succeeded", "plate to TC:Succeeded" }.Concat(simulated), set.Execute());
            }
        }

        /// <summary>
        /// Steps the operator adds in the editor and runs at once, from the prototype the factory
        /// made (not saved and loaded again), against the Dna2 stand-in.
        /// </summary>
        [Fact]
        public async Task NewStepsFromTheFactoriesRunWithoutSavingTheSet()
        {
            using (var set = FrontDoorTests.Set())
            {
                set.Add<CheckForPlatePresenceStepFactory.CheckForPlatePresenceStepPrototype>(CheckForPlatePresenceStep.StepDescription, "plate");
                // The step is kept only to reach its parent context node. Its Motion is set to
                // RETRACT before it runs.
                var fingers = set.Add<GripperFingerActuationStepFactory.GripperFingerActuationStepPrototype>(GripperFingerActuationStep.StepDescription, "fingers", p => p.Motion = GripperMotion.RETRACT);
                // Rendering the context node directly runs the prototypes the factories made,
                // without saving and loading the set or going through set.Execute.
                var context = Sequence.Render((Sequence.ContextNode)fingers.Parent);
                using (var mediator = new EventMediator())
                using (var visitor = new ExecutionVisitor(mediator, set.Run))
                {
                    // With this flag set, a fault in the first child still lets the second child
                    // run, so the assertion below sees the state of both.
                    set.Run.ContinueAfterError = true;
                    await context.Execute(visitor);
                }
                // The two children are "plate" and then "fingers", in the order they were added.
                Assert.Equal(new[] { ExecutionState.Succeeded, ExecutionState.Succeeded }, context.Children.Select(c => c.State).ToArray());
            }
        }

        /// <summary>
        /// The lifetime motion test, fed a serial number, opens its dialog (in simulation: no nodes); the
        /// operator closes it and the step ends.
        /// </summary>
        [Fact]
        public void LifetimeTestDialogOpensAndIsClosedByTheOperator()
        {
            // The flag is static and shared by every test in the process. The finally block below
            // restores it even when an assertion fails.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                using (var set = FrontDoorTests.Set(simulation: true))
                {
                    var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-42");
                    var lifetime = set.Add<HandlerLifetimeMotionTestStepFactory.HandlerLifetimeMotionTestStepPrototype>(HandlerLifetimeMotionTestStep.StepDescription, "lifetime", p => p.Simulation = true);
                    // This feeds the serial step's "Output Value" ("SN-42") into the lifetime
                    // step's "Instrument Serial Number" input.
                    StepSetRun.Map(lifetime, "Instrument Serial Number", serial, "Output Value");
                    // The task starts before Execute so that it can find and close the dialog
                    // while the step waits on it. Waiting on the task afterwards rethrows any
                    // failure it had.
                    var operatorTask = Task.Run(() => StepSetRun.Answer(f => f is LifetimeTestDialog, f => f.Close()));
                    // The serial step is not added with Add but is handed to Execute, and its
                    // state comes first in the result.
                    Assert.Equal(new[] { "serial:Succeeded", "lifetime:Succeeded" }, set.Execute(serial));
                    operatorTask.Wait();
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }
    }
}
