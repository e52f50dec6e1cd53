using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components;
using Dna2Components.FrontDoor;
using DotNet.Utils.FormsExt;
using Tests.Components.BottleFanController;
using Tests.StepFramework;
using Xunit;

namespace Tests.Components.FrontDoor
{
    /// <summary>
    /// Front door steps in the "Dna2 System" context, against the Dna2 stand-in (its door events and
    /// encoder in tests/data/components/HandlerHotelFrontDoor) and in simulation.
    /// </summary>
    public class FrontDoorTests
    {
        /// <summary>
        /// The device file is given as a path relative to another test data folder, and the
        /// simulation flag is handed to the set as well as to each step.
        /// </summary>
        internal static Dna2SystemSet Set(bool simulation = false) =>
            new Dna2SystemSet(Path.Combine("..", "HandlerHotelFrontDoor", "instrument.json"), simulation);

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StepSetRuns(bool simulation)
        {
            using (var set = Set(simulation))
            {
                set.Add<HomeDoorStepFactory.HomeDoorStepPrototype>(HomeDoorStep.StepDescription, "home", p => p.Simulation = simulation);
                set.Add<OpenDoorStepFactory.OpenDoorStepPrototype>(OpenDoorStep.StepDescription, "open", p => p.Simulation = simulation);
                // Distance −10 moves the door back before the basic move forward by 5, so both
                // directions are exercised in one run.
                set.Add<MoveDoorStepFactory.MoveDoorStepPrototype>(MoveDoorStep.StepDescription, "move", p => { p.Simulation = simulation; p.Distance = -10; });
                set.Add<MoveDoorBasicStepFactory.MoveDoorBasicStepPrototype>(MoveDoorBasicStep.StepDescription, "move basic", p => { p.Simulation = simulation; p.Distance = 5; });
                set.Add<SetDoorLockStepFactory.SetDoorLockStepPrototype>(SetDoorLockStep.StepDescription, "lock", p => p.Simulation = simulation);
                set.Add<SetFrontDoorLedStepFactory.SetFrontDoorLedStepPrototype>(SetFrontDoorLedStep.StepDescription, "LED", p => { p.Simulation = simulation; p.DisplayMode = 2; });
                set.Add<GetDoorStateStepFactory.GetDoorStateStepPrototype>(GetDoorStateStep.StepDescription, "state", p => p.Simulation = simulation);
                set.Add<CloseDoorStepFactory.CloseDoorStepPrototype>(CloseDoorStep.StepDescription, "close", p => p.Simulation = simulation);
                Assert.Equal(new[] { "home:Succeeded", "open:Succeeded", "move:Succeeded", "move basic:Succeeded", "lock:Succeeded", "LED:Succeeded", "state:Succeeded", "close:Succeeded" }, set.Execute());
            }
        }

        [Fact]
        public void MotionErrorOfTheDoorFailsTheStep()
        {
            using (var set = Set())
            {
                set.Add<OpenDoorStepFactory.OpenDoorStepPrototype>(OpenDoorStep.StepDescription, "open exit", p => p.DoorToOpen = FrontDoorType.Exit);
                Assert.Equal(new[] { "open exit:Faulted" }, set.Execute());
                Assert.Contains("ExitDoorMotionError", set.Run.Prompts.Single());
            }
        }

        /// <summary>
        /// The operator jogs the entry door 5 mm, saves, and the board holds the taught open position
        /// (encoder 2000 counts at 4000 counts/rev, ratio 10, pitch 2, 20 teeth = 2 mm).
        /// </summary>
        [Fact]
        public void CalibrationDialogTeachesTheDoorPosition()
        {
            // The step's dialogs open on the engine's pool threads: no WinForms context may stay installed
            // on those threads for later work to be posted to (it has no message loop).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The finally restores AutoInstall even when an assertion fails, so later tests on the
            // UI thread get the default WinForms behaviour back.
            try
            {
                using (var set = Set())
                {
                    set.Add<FrontDoorCalibrationStepFactory.FrontDoorCalibrationStepPrototype>(FrontDoorCalibrationStep.StepDescription, "teach");
                    // NaN stays in place if the dialog never reaches the read, and
                    // Assert.Equal(2f, NaN) then fails.
                    float taught = float.NaN;
                    var operatorTask = Task.Run(() => StepSetRun.Answer(f => f is FrontDoorCalibrationDialog, form =>
                    {
                        // The dialog has exactly one NumericTextBox, the jog distance, and Single
                        // throws if that changes.
                        StepSetRun.AllControls(form).OfType<NumericTextBox>().Single().Text = "5";
                        StepSetRun.Click(form, "buttonRight");
                        StepSetRun.Click(form, "buttonSave");
                        // The board is read after Save but before Done, while the step still holds
                        // the context open.
                        var board = new NodeContainer(DotNet.Utils.SingletonBase<Dna2Components.Dna2>.Instance, NodeIds.FrontDoorBoard);
                        taught = board.FrontDoorService.EntryDoorOpenPosition().ParameterByNameAsDecimal("EntryDoorOpenPosition");
                        StepSetRun.Click(form, "buttonDone");
                    }));
                    // Execute blocks until the step ends, which happens only once the operator
                    // task clicks Done.
                    Assert.Equal(new[] { "teach:Succeeded" }, set.Execute());
                    // Wait rethrows any exception from the operator lambda, such as a missing
                    // control.
                    operatorTask.Wait();
                    // 2000 / 4000 counts per rev is 0.5 rev, divided by ratio 10 is 0.05 rev, and
                    // times 2 × 20 = 40 mm per rev gives 2 mm. The 5 typed is the jog distance,
                    // not the taught value.
                    Assert.Equal(2f, taught);
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }
    }
}
