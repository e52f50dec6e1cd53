/*
 * Runs bottle and fan controller steps through a Dna2SystemSet built from "instrument.json",
 * either against the instrument or in simulation. Each test adds steps by description with a
 * display name and an optional prototype setup, then calls Execute. Execute returns one
 * "name:State" string per step, in the order the steps were added. Each test compares that list
 * and then checks the run's Prompts.
 */
using System.Linq;
using Dna2Components.BottleFanController;
using Xunit;

namespace Tests.Components.BottleFanController
{
    /// <summary>
    /// Bottle and fan controller steps in the "Dna2 System" context: resource requests answered by the
    /// controller's accept or deny event (raised by the Dna2 stand-in after the command), or by none.
    /// </summary>
    public class BottleFanControllerTests
    {
        [Fact]
        public void RequestWaitsForTheAcceptEventThenValvePumpAndReleaseRun()
        {
            using (var set = new Dna2SystemSet("instrument.json"))
            {
                // The type argument is the prototype the setup lambda receives, so the request can
                // be set to 250 µl; steps added with object take no setup.
                set.Add<RequestDrOilStepFactory.RequestDrOilStepPrototype>(RequestDrOilStep.StepDescription, "request oil", p => p.MicroLiters = 250);
                set.Add<object>(ControlBfcValveStep.StepDescription, "valve");
                set.Add<object>(StartPeristalticPumpStep.StepDescription, "pump on");
                set.Add<object>(StopPeristalticPumpStep.StepDescription, "pump off");
                set.Add<object>(ReleaseDrOilStep.StepDescription, "release oil");

                // A plain request needs no accept or deny answer, but this sequence succeeds only
                // if the request saw its accept event before the valve, pump and release steps
                // ran.
                Assert.Equal(new[] { "request oil:Succeeded", "valve:Succeeded", "pump on:Succeeded", "pump off:Succeeded", "release oil:Succeeded" }, set.Execute());
                // No prompts means no step reported an error to the operator.
                Assert.Empty(set.Run.Prompts);
            }
        }

        [Fact]
        public void RequestFailsOnTheDenyEventAndWhenNoAnswerComes()
        {
            using (var set = new Dna2SystemSet("instrument.json"))
            {
                // Lets the run continue past the first faulted step, so the second step's outcome
                // is also reported.
                set.Run.ContinueAfterError = true;
                set.Add<object>(RequestEvagreenOilStep.StepDescription, "denied");
                set.Add<object>(RequestDgVentProbesStep.StepDescription, "unanswered");

                Assert.Equal(new[] { "denied:Faulted", "unanswered:Faulted" }, set.Execute());
                // Prompts come in step order, so index 0 belongs to the denied request and index 1
                // to the unanswered one.
                var prompts = set.Run.Prompts.ToArray();
                // The denied request fails with the deny message, not with a timeout.
                Assert.Contains("oil request denied", prompts[0]);
                // With no answer, the request fails only after its wait runs out.
                Assert.Contains("timed out", prompts[1]);
            }
        }

        [Fact]
        public void SimulatedSetRunsWithoutAnInstrument()
        {
            // The set and each step prototype are both put in simulation, so these steps succeed
            // without any device answering.
            using (var set = new Dna2SystemSet("instrument.json", simulation: true))
            {
                set.Add<SetValveStateStepFactory.SetValveStateStepPrototype>(SetValveStateStep.StepDescription, "valve", p => p.Simulation = true);
                set.Add<SetFansStepFactory.SetFansStepPrototype>(SetFansStep.StepDescription, "fans", p => p.Simulation = true);
                set.Add<StartPeristalticPumpStepFactory.StartPeristalticPumpStepPrototype>(StartPeristalticPumpStep.StepDescription, "pump on", p => p.Simulation = true);
                set.Add<RequestWasteForDrStepFactory.RequestWasteForDrStepPrototype>(RequestWasteForDrStep.StepDescription, "DR waste", p => p.Simulation = true);
                set.Add<RequestWasteForDgStepFactory.RequestWasteForDgStepPrototype>(RequestWasteForDgStep.StepDescription, "DG waste", p => p.Simulation = true);
                set.Add<RequestProbesOilStepFactory.RequestProbesOilStepPrototype>(RequestProbesOilStep.StepDescription, "probes oil", p => p.Simulation = true);

                Assert.Equal(new[] { "valve:Succeeded", "fans:Succeeded", "pump on:Succeeded", "DR waste:Succeeded", "DG waste:Succeeded", "probes oil:Succeeded" }, set.Execute());
            }
        }

        [Fact]
        public void SimulatedOilRequestSelectorValveAndReleaseRunWithoutAnInstrument()
        {
            using (var set = new Dna2SystemSet("instrument.json", simulation: true))
            {
                // In simulation, requesting and releasing succeed without the accept event the
                // first test waits for.
                set.Add<RequestDrOilStepFactory.RequestDrOilStepPrototype>(RequestDrOilStep.StepDescription, "request oil", p => p.Simulation = true);
                set.Add<RequestEvagreenOilStepFactory.RequestEvagreenOilStepPrototype>(RequestEvagreenOilStep.StepDescription, "request evagreen", p => p.Simulation = true);
                set.Add<ControlDgSelectorValveStepFactory.ControlDgSelectorValveStepPrototype>(ControlDgSelectorValveStep.StepDescription, "selector", p => p.Simulation = true);
                set.Add<ReleaseDgVentEvagreenStepFactory.ReleaseDgVentEvagreenStepPrototype>(ReleaseDgVentEvagreenStep.StepDescription, "release vent", p => p.Simulation = true);
                set.Add<ReleaseDrOilStepFactory.ReleaseDrOilStepPrototype>(ReleaseDrOilStep.StepDescription, "release oil", p => p.Simulation = true);

                Assert.Equal(new[] { "request oil:Succeeded", "request evagreen:Succeeded", "selector:Succeeded", "release vent:Succeeded", "release oil:Succeeded" }, set.Execute());
                Assert.Empty(set.Run.Prompts);
            }
        }
    }
}
