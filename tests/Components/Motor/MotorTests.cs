/*
 * Runs motor steps as xUnit tests in a Dna2SystemSet. xUnit builds a new instance for each test,
 * so the constructor gives every test its own temporary station folder holding the two StdConfig
 * motion files, and moves the working directory into that folder's bin/Release. Dispose undoes
 * both. The tests check the returned step states and, in some cases, the friction dialog's log, an
 * integer output, or how a move ends without an answering event.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Dna2Components.Motor;
using SequenceEngine;
using StepSequencing;
using Tests.Components.BottleFanController;
using Tests.StepFramework;
using Xunit;

namespace Tests.Components.Motor
{
    /// <summary>
    /// Motor steps in the "Dna2 System" context. The motion settings come from StdConfig two folders above
    /// the working directory, as on the test station; the Dna2 stand-in answers homing and moves with the
    /// axis events its device file names.
    /// </summary>
    public class MotorTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name gives each test instance its own station folder.
        /// </summary>
        private readonly string _station = Path.Combine(Path.GetTempPath(), "motor-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is saved before the constructor changes it, so Dispose can put the process-wide
        /// working directory back.
        /// </summary>
        private readonly string _workingDirectory = Environment.CurrentDirectory;

        public MotorTests()
        {
            Directory.CreateDirectory(Path.Combine(_station, "StdConfig"));
            // The handler Y axis uses 0.0625 mm per step and 16 microsteps per step, and the
            // friction test's expected microstep counts come from these values.
            File.WriteAllText(Path.Combine(_station, "StdConfig", "HandlerXAxis.json"),
                "{\"Services\": {\"HandlerMasterService\": {\"AXIS_Y_DirectionOutOfFlag\": 1, \"AXIS_Y_MilliMetersPerStep\": 0.0625," +
                " \"AXIS_Y_MicroStepsPerStep\": 16, \"AXIS_Y_HomeSpeedMillimetersPerSecond\": 10}}}");
            File.WriteAllText(Path.Combine(_station, "StdConfig", "DGLocalController.json"),
                "{\"Services\": {\"DGMaster\": {\"MotionMillimeterPerStep\": 0.0625, \"MotionMicroStepsPerStep\": 16, \"MotionDirectionOutOfFlag\": 1}}}");
            // With the working directory in bin/Release, StdConfig sits two folders above it, the
            // same layout as on the station.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(_station, "bin", "Release")).FullName;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _workingDirectory;
            // The working directory is restored first, so the folder being deleted recursively is
            // no longer the current directory.
            Directory.Delete(_station, true);
        }

        [Fact]
        public void FrictionTestDialogHomesAndMovesTheAxis()
        {
            using (var set = new Dna2SystemSet("instrument.json"))
            {
                set.Add<StepperMotorFrictionTestStepFactory.StepperMotorFrictionTestStepPrototype>(StepperMotorFrictionTestStep.StepDescription, "friction", p =>
                {
                    p.MotorToTest = Motors.HandlerYAxis;
                    p.PositiveDistance = 20;
                    p.NegativeDistance = 2;
                    p.NumberOfChunks = 4;
                    p.ShowGUI = true;
                });
                set.Add<ReinitAxisDeviceStepFactory.ReinitAxisDeviceStepPrototype>(ReinitAxisDeviceStep.StepDescription, "reinit", p => p.Axis = global::Dna2DLib.Axes.HandlerY);

                string log = null;
                // The operator task waits for a dialog whose title starts with the step
                // description. It runs the test, copies the log from the dialog's first control,
                // then closes the dialog.
                var operatorTask = Task.Run(() => StepSetRun.Answer(f => f.Text.StartsWith(StepperMotorFrictionTestStep.StepDescription), form =>
                {
                    StepSetRun.Click(form, "Run test");
                    log = form.Controls[0].Text;
                    StepSetRun.Click(form, "Close");
                }));

                Assert.Equal(new[] { "friction:Succeeded", "reinit:Succeeded" }, set.Execute());
                // This wait ensures log has been assigned before the asserts read it.
                operatorTask.Wait();
                // 2 mm off home, then 22 mm in 4 chunks, at 0.0625 mm per step and 16 microsteps per step.
                Assert.Contains("Homing: AxisHomed", log);
                // 2 mm / 0.0625 mm per step = 32 steps, and 32 × 16 = 512 microsteps.
                Assert.Contains("Move of 512 microsteps in direction 0: AxisSettled", log);
                // 22 mm / 0.0625 = 352 steps × 16 = 5632 microsteps, split into 4 chunks of 1408.
                Assert.Contains("Move of 1408 microsteps in direction 1: AxisSettled", log);
                Assert.Contains("Friction test passed", log);
            }
        }

        [Fact]
        public void DgStageMoveRegulatesPressureChecksTheHeadsAndThePositionIsReadBack()
        {
            using (var set = new Dna2SystemSet("instrument.json"))
            {
                set.Add<MoveMotorStepFactory.MoveMotorStepPrototype>(MoveMotorStep.StepDescription, "move", p =>
                {
                    p.Axis = global::Dna2DLib.Axes.DGStage;
                    p.Distance = 10;
                    p.Timeout = 5000;
                });
                set.Add<GetCurrentPositionStepFactory.GetCurrentPositionStepPrototype>(GetCurrentPositionStep.StepDescription, "position", p => p.Axis = global::Dna2DLib.Axes.DGStage);

                Assert.Equal(new[] { "move:Succeeded", "position:Succeeded" }, set.Execute());
                // The node is looked up by name and cast to RenderedStepNode to reach the integer
                // output that the position step produced.
                Assert.Equal(4000, ((RenderedStepNode)set.Run.Node("position")).OutputStorage.IntegerOutputs["Current Position (steps)"].Get());
            }
        }

        /// <summary>
        /// A handler Y move ends with the axis' settled event; when the axis raises no event within the timeout
        /// the move is not taken as done and the step fails.
        /// </summary>
        [Theory]
        [InlineData(", \"events\": [ { \"after\": \"Axis_Position\", \"node\": \"HandlerYAxis\", \"service\": \"Axis\", \"event\": 0 } ]", "move:Succeeded")]
        [InlineData("", "move:Faulted")]
        public void HandlerMoveSucceedsOnlyWhenTheAxisSettlesInTime(string events, string state)
        {
            File.WriteAllText(Path.Combine(_station, "handler.json"), "{ \"nodes\": [ { \"id\": \"HandlerYAxis\" } ]" + events + " }");
            using (var set = new Dna2SystemSet(Path.Combine(_station, "handler.json")))
            {
                set.Add<MoveMotorStepFactory.MoveMotorStepPrototype>(MoveMotorStep.StepDescription, "move", p =>
                {
                    p.Axis = global::Dna2DLib.Axes.HandlerY;
                    p.Distance = 2;
                    // With no answering event, the move fails once these 300 ms pass.
                    p.Timeout = 300;
                });

                Assert.Equal(new[] { state }, set.Execute());
            }
        }

        [Fact]
        public void SimulatedSetRunsWithoutAnInstrument()
        {
            // Apart from Simulation, the friction step keeps its default settings here.
            using (var set = new Dna2SystemSet("instrument.json", simulation: true))
            {
                set.Add<StepperMotorFrictionTestStepFactory.StepperMotorFrictionTestStepPrototype>(StepperMotorFrictionTestStep.StepDescription, "friction", p => p.Simulation = true);
                set.Add<GetCurrentPositionStepFactory.GetCurrentPositionStepPrototype>(GetCurrentPositionStep.StepDescription, "position", p =>
                {
                    p.Axis = global::Dna2DLib.Axes.DGStage;
                    p.Simulation = true;
                });

                Assert.Equal(new[] { "friction:Succeeded", "position:Succeeded" }, set.Execute());
            }
        }
    }
}
