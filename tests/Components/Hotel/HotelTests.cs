using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components;
using Dna2Components.Hotel;
using Tests.Components.FrontDoor;
using Tests.StepFramework;
using Xunit;
using static GenericComponents.ConstantValueStepFactory;

namespace Tests.Components.Hotel
{
    /// <summary>
    /// Hotel steps in the "Dna2 System" context, against the Dna2 stand-in and in simulation.
    /// </summary>
    public class HotelTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StepSetRuns(bool simulation)
        {
            using (var set = FrontDoorTests.Set(simulation))
            {
                set.Add<SetEntryHotelSensorPowerStepFactory.SetEntryHotelSensorPowerStepPrototype>(SetEntryHotelSensorPowerStep.StepDescription, "sensor power", p =>
                {
                    p.Simulation = simulation;
                    p.SensorType = HotelSensorType.Right;
                    p.PowerLevel = 40;
                });
                set.Add<ControlEntryHotelBottleLedStepFactory.ControlEntryHotelBottleLedStepPrototype>(ControlEntryHotelBottleLedStep.StepDescription, "entry LED", p => p.Simulation = simulation);
                set.Add<ControlExitHotelBottleLedStepFactory.ControlExitHotelBottleLedStepPrototype>(ControlExitHotelBottleLedStep.StepDescription, "exit LED", p => p.Simulation = simulation);
                Assert.Equal(new[] { "sensor power:Succeeded", "entry LED:Succeeded", "exit LED:Succeeded" }, set.Execute());
            }
        }

        /// <summary>
        /// In simulation the sensor power read, the waste bottle read/write and the waste bottle volume write succeed without an instrument and show no dialog.
        /// </summary>
        [Fact]
        public void SimulatedReadStepsRunWithoutAnInstrument()
        {
            using (var set = FrontDoorTests.Set(simulation: true))
            {
                set.Run.ContinueAfterError = true;
                set.Add<ReadEntryHotelSensorPowerStepFactory.ReadEntryHotelSensorPowerStepPrototype>(ReadEntryHotelSensorPowerStep.StepDescription, "read power", p => p.Simulation = true);
                set.Add<ReadWriteWasteBottleVolumeStepFactory.ReadWriteWasteBottleVolumeStepPrototype>(ReadWriteWasteBottleVolumeStep.StepDescription, "waste volume", p => p.Simulation = true);
                var volume = StepSetRun.Step<ConstantValueStepPrototype>(GenericComponents.ConstantValueStep.StepDescription, "volume", p => p.ConstantValue = 250);
                var write = set.Add<WriteWasteBottleVolumeStepFactory.WriteWasteBottleVolumeStepPrototype>(WriteWasteBottleVolumeStep.StepDescription, "write waste", p => p.Simulation = true);
                StepSetRun.Map(write, "Volume", volume, "Floating point number");
                Assert.Equal(new[] { "volume:Succeeded", "read power:Succeeded", "waste volume:Succeeded", "write waste:Succeeded" }, set.Execute(volume));
                Assert.Empty(set.Run.Prompts);
            }
        }

        /// <summary>
        /// 250 written to the P2 bottle's tag is read back by the write step and then shown by the read step.
        /// </summary>
        [Fact]
        public void BottleVolumeWrittenIsReadBack()
        {
            // The step's dialogs open on the engine's pool threads: no WinForms context may stay installed
            // on those threads for later work to be posted to (it has no message loop).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                using (var set = FrontDoorTests.Set())
                {
                    var volume = StepSetRun.Step<ConstantValueStepPrototype>(GenericComponents.ConstantValueStep.StepDescription, "volume", p => p.ConstantValue = 250);
                    var write = set.Add<WriteOilBottleVolumeStepFactory.WriteOilBottleVolumeStepPrototype>(WriteOilBottleVolumeStep.StepDescription, "write", p => p.BottleIndex = ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P2);
                    StepSetRun.Map(write, "Volume", volume, "Floating point number");
                    set.Add<ReadOilBottleVolumeStepFactory.ReadOilBottleVolumeStepPrototype>(ReadOilBottleVolumeStep.StepDescription, "read", p => p.BottleIndex = ENTRY_HOTEL_RFID_INDEX_MAP_e.RFID_INDEX_P2);
                    string shown = null;
                    var operatorTask = Task.Run(() =>
                    {
                        StepSetRun.Answer(f => f.GetType().Name == "MessageBoxForm", f => StepSetRun.Click(f, "OK"));
                        StepSetRun.Answer(f => f.Text == "Display Oil Bottle Volume", f =>
                        {
                            shown = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
                            StepSetRun.Click(f, "OK");
                        });
                    });
                    Assert.Equal(new[] { "volume:Succeeded", "write:Succeeded", "read:Succeeded" }, set.Execute(volume));
                    operatorTask.Wait();
                    Assert.Equal("Bottle RFID_INDEX_P2 = 250", shown);
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }
    }
}
