/*
 * Tests that the Dna2Components assembly is found through the step-sequencing factory lists and
 * that one of its steps runs end to end. The first test keeps only factories from the assembly of
 * Dna2DeviceContextFactory and checks the context names, each context's step count and the
 * stand-alone step descriptions. The second builds a set in code and points the Dna2 context at a
 * loopback TcpListener. It sets the static Dna2Sim.DeviceFile before the run and resets both in
 * finally. StepSetRun saves, loads and executes the set, then the test checks the step states and
 * the results CSV.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Dna2Components;
using Dna2Stub;
using Tests.StepFramework;
using Xunit;
using static StepSequencing.Sequence;

namespace Tests.Components
{
    /// <summary>Dna2Components as the host joins it: found by MEF beside StepSequencing.dll, a Dna2 step run through ExecutionEngine.</summary>
    public class StepSetTests
    {
        [Fact]
        public void MefFindsTheFiveContextsAndTheStandAloneFactories()
        {
            // ToDictionary throws if two contexts share a description, so this also checks that
            // names are unique. CreateNew builds each context so its step factories can be listed.
            var contexts = DeviceContextFactories.Where(f => f.GetType().Assembly == typeof(Dna2DeviceContextFactory).Assembly)
                .ToDictionary(f => f.Description, f => f.CreateNew().StepFactories.Select(s => s.Description).ToList());
            // Ordinal sorting keeps the comparison independent of culture.
            Assert.Equal(new[] { "Dna2 System", "Juno", "Mass Flow Meter", "Mensor Pressure Controller", "PM100USB" }, contexts.Keys.OrderBy(d => d, StringComparer.Ordinal));
            Assert.Contains(ReadApiVersionStep.StepDescription, contexts["Dna2 System"]);
            // Expected counts pair up by position: Mensor 4, Mass Flow Meter 2, PM100USB 1, Juno
            // 4. "Dna2 System" only has to contain its read step.
            Assert.Equal(new[] { 4, 2, 1, 4 }, new[] { "Mensor Pressure Controller", "Mass Flow Meter", "PM100USB", "Juno" }.Select(c => contexts[c].Count));

            var standAlone = RootFactories.Where(f => f.GetType().Assembly == typeof(Dna2DeviceContextFactory).Assembly).Select(f => f.Description);
            // Superset lets extra stand-alone factories pass, but the HashSet hides duplicates.
            Assert.Superset(new HashSet<string>
            {
                "Flashes firmware from relative dir", "Flashes firmware with serial number", "Get the Alicat air flow reading",
                "Get the Mensor pressure reading", "Open/Close a test station valve", "Open/Close all test station valves",
                "TC - Power on self-test", "Loadstar test", "Digital Output Module test", "TC - Specify TC Check Protocol Step",
                "TC - Format TC Protocol Embedded in Step", "TC - Format TC Protocol From a File Step", "Mensor DPG 2400 test",
                "Upgrade the firmware on the specified node", "Upgrade the bootloader on the specified node", "Upgrade the firmware on the zynq board",
                "Chart Tester", "Bar Chart Tester",
                "Null the Mensor pressure value",
            }, new HashSet<string>(standAlone));
            // Single catches the duplicate that the HashSet above would hide.
            Assert.Single(standAlone, "Mensor DPG 2400 test");
        }

        /// <summary>
        /// A set with a results path and the "Dna2 System" context (network setting at 127.0.0.1) and its "Read API version"
        /// step, saved and loaded: the context opens over TCP, the step reads the version and the context closes.
        /// </summary>
        [Fact]
        public void Dna2StepSavedLoadedAndRunThroughTheEngine()
        {
            // Port 0 lets the OS pick a free port, which is read back after Start.
            var instrument = new TcpListener(IPAddress.Loopback, 0);
            instrument.Start();
            Dna2Sim.DeviceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "components", "instrument.json");
            try
            {
                using (var run = new StepSetRun())
                {
                    var root = CreateNewSet();
                    root.Name = "Dna2";
                    root.AddNodeAtEnd(StepSetRun.Step<object>(GenericComponents.CurrentDirectoryToLogPathStep.StepDescription, "log path"));
                    var context = CreateNewContextPrototype(DeviceContextFactories.Single(f => f.Description == "Dna2 System"));
                    context.Name = "instrument";
                    var prototype = (Dna2ContextPrototype)context.DeviceContextPrototype;
                    prototype.NetParams.IpAddress = "127.0.0.1";
                    prototype.NetParams.Port = ((IPEndPoint)instrument.LocalEndpoint).Port;
                    var step = CreateNewPrototype(prototype.StepFactories.Single(f => f.Description == ReadApiVersionStep.StepDescription));
                    step.Name = "api version";
                    context.AddNodeAtEnd(step);
                    root.AddNodeAtEnd(context);

                    // The name "dna2" becomes the prefix of the results file that is matched
                    // below.
                    run.SaveAndLoad(root, "dna2");
                    run.Execute();

                    Assert.Equal(new[] { "log path:Succeeded", "api version:Succeeded" }, run.StepStates());
                    var csv = Directory.GetFiles(run.Dir, "dna2 Results_*.csv").Single();
                    Assert.Contains("Succeeded,api version,Api Version,Dna2 stand-in", File.ReadAllLines(csv));
                }
            }
            finally
            {
                instrument.Stop();
                // DeviceFile is static, so it is cleared to keep this device file out of other
                // tests.
                Dna2Sim.DeviceFile = null;
            }
        }
    }
}
