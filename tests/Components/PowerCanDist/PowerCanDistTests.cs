using Dna2Components.PowerCanDist;
using Xunit;
using Tests.Components.BottleFanController;

namespace Tests.Components.PowerCanDist
{
    /// <summary>
    /// Power distribution board steps in the "Dna2 System" context, against the Dna2 stand-in and in
    /// simulation.
    /// </summary>
    public class PowerCanDistTests
    {
        /// <summary>
        /// Builds and executes a fresh set for the given mode and disposes it once Execute returns.
        /// The returned states follow the order of the Add calls.
        /// </summary>
        private static string[] Run(bool simulation)
        {
            using (var set = new Dna2SystemSet("instrument.json", simulation))
            {
                // Each step's Simulation flag is set to match the flag passed to the set.
                set.Add<Set24VoltPowerCmdStepFactory.Set24VoltPowerCmdStepPrototype>(Set24VoltPowerCmdStep.StepDescription, "24 V", p => p.Simulation = simulation);
                set.Add<SetEsPowerCmdCmdStepFactory.SetEsPowerCmdCmdStepPrototype>(SetEsPowerCmdCmdStep.StepDescription, "ES power", p => p.Simulation = simulation);
                set.Add<SetLedStatusToErrorStepFactory.SetLedStatusToErrorStepPrototype>(SetLedStatusToErrorStep.StepDescription, "LED error", p => p.Simulation = simulation);
                set.Add<SetBoardErrorLedStepFactory.SetBoardErrorLedStepPrototype>(SetBoardErrorLedStep.StepDescription, "error LED", p => p.Simulation = simulation);
                set.Add<SetBoardErrorLedCmdStepFactory.SetBoardErrorLedCmdStepPrototype>(SetBoardErrorLedCmdStep.StepDescription, "error LED cmd", p => p.Simulation = simulation);
                set.Add<SetLedStatusToReadyStepFactory.SetLedStatusToReadyStepPrototype>(SetLedStatusToReadyStep.StepDescription, "LED ready", p => p.Simulation = simulation);
                set.Add<PutPowerInStandbyStepFactory.PutPowerInStandbyStepPrototype>(PutPowerInStandbyStep.StepDescription, "standby", p => p.Simulation = simulation);
                return set.Execute();
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StepSetRuns(bool simulation)
        {
            // The expected states list the steps in the same order that Run adds them, so the two
            // must change together.
            Assert.Equal(new[] { "24 V:Succeeded", "ES power:Succeeded", "LED error:Succeeded", "error LED:Succeeded", "error LED cmd:Succeeded", "LED ready:Succeeded", "standby:Succeeded" }, Run(simulation));
        }
    }
}
