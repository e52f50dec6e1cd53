using System;
using System.Linq;
using System.Threading.Tasks;
using Dna2Components.DR;
using Tests.Components.BottleFanController;
using Tests.StepFramework;
using Xunit;

namespace Tests.Components.DR
{
    /// <summary>
    /// Droplet reader steps in the "Dna2 System" context, run by the engine over TCP to the Dna2 stand-in
    /// (device file data/components/DR/instrument.json) or in simulation.
    /// </summary>
    public class DRTests
    {
        private const string DeviceFile = "../DR/instrument.json";

        [Fact]
        public void FluidicsStepsRunAgainstTheInstrument()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                set.Add<object>(StartOilPumpStep.StepDescription, "oil on");
                set.Add<object>(ControlWasteValveStep.StepDescription, "waste valve");
                set.Add<object>(StopOilPumpStep.StepDescription, "oil off");
                set.Add<object>(ResetValvesStep.StepDescription, "reset");

                Assert.Equal(new[] { "oil on:Succeeded", "waste valve:Succeeded", "oil off:Succeeded", "reset:Succeeded" }, set.Execute());
                Assert.Empty(set.Run.Prompts);
            }
        }

        [Fact]
        public void SimulatedLoadCellReadsRunWithoutAnInstrument()
        {
            using (var set = new Dna2SystemSet(DeviceFile, simulation: true))
            {
                set.Add<ReadLoadCellVoltageStepFactory.ReadLoadCellVoltageStepPrototype>(ReadLoadCellVoltageStep.StepDescription, "volts", p => p.Simulation = true);
                set.Add<ReadLoadCellLbsStepFactory.ReadLoadCellLbsStepPrototype>(ReadLoadCellLbsStep.StepDescription, "lbs", p => p.Simulation = true);

                Assert.Equal(new[] { "volts:Succeeded", "lbs:Succeeded" }, set.Execute());
            }
        }

        /// <summary>
        /// Zero 0 mV and span 2.5 mV over 25 kg give 12 V * 2.5 mV / 1000 / 25 * 2.20462 = 0.002646 V/lb: within
        /// 0.002..0.003 the cal values are written and the old/new values shown (the test closes the box);
        /// a lower limit of 0.003 fails the step before anything is written.
        /// </summary>
        [Theory]
        [InlineData(0.002, "slope:Succeeded")]
        [InlineData(0.003, "slope:Faulted")]
        public void VoltsPerLbSlopeIsCheckedAgainstItsLimits(double lowerLimit, string state)
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                var zero = StepSetRun.Step<GenericComponents.ConstantValueStepFactory.ConstantValueStepPrototype>(GenericComponents.ConstantValueStep.StepDescription, "zero", p => p.ConstantValue = 0);
                var span = StepSetRun.Step<GenericComponents.ConstantValueStepFactory.ConstantValueStepPrototype>(GenericComponents.ConstantValueStep.StepDescription, "span", p => p.ConstantValue = 2.5);
                var slope = set.Add<ComputeVoltsPerLbSlopeStepFactory.ComputeVoltsPerLbSlopeStepPrototype>(ComputeVoltsPerLbSlopeStep.StepDescription, "slope", p =>
                {
                    p.VoltsPerLbLowerLimit = lowerLimit;
                    p.VoltsPerLbUpperLimit = 0.003;
                });
                StepSetRun.Map(slope, "Zero @5V calibration value (mV)", zero, "Floating point number");
                StepSetRun.Map(slope, "Span @5V calibration value (mV)", span, "Floating point number");
                set.Run.ContinueAfterError = true;
                var dialog = lowerLimit < 0.0026 ? Task.Run(() => StepSetRun.Answer(f => true, f => StepSetRun.Click(f, "OK"))) : null;

                Assert.Equal(new[] { "zero:Succeeded", "span:Succeeded", state }, set.Execute(zero, span));
                if (dialog != null)
                    dialog.Wait();
                else
                    Assert.Contains("below the minimum threshold", set.Run.Prompts.Single());
            }
        }
    }
}
