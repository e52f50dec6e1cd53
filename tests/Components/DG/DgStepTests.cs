using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components;
using Dna2Components.DG;
using Dna2Stub;
using GenericComponents;
using Newtonsoft.Json.Linq;
using Tests.StepFramework;
using Xunit;
using static StepSequencing.Sequence;

namespace Tests.Components.DG
{
    /// <summary>
    /// DG steps in a "Dna2 System" context run through ExecutionEngine: over TCP to the Dna2 stand-in
    /// on 127.0.0.1 (a device file per test gives the DG nodes, readings, events and failures) and in
    /// simulation.
    /// </summary>
    public class DgStepTests : IDisposable
    {
        private readonly TcpListener _instrument = new TcpListener(IPAddress.Loopback, 0);
        private readonly StepSetRun _run = new StepSetRun();

        public DgStepTests()
        {
            _instrument.Start();
        }

        public void Dispose()
        {
            _instrument.Stop();
            Dna2Sim.DeviceFile = null;
            _run.Dispose();
        }

        /// <summary>
        /// The DG local and fluidics controllers: coarse pressure and vacuum read 8192 counts (15 psi,
        /// 0 psi vacuum), the oil trimming vacuum 3822.5 counts (-10 psi), head and heat staker up, stage geometry, and the DG master and axis
        /// answering Initialize and Position with an event.
        /// </summary>
        private void Device(int initializeEvent = 2, JObject failures = null, params JObject[] events)
        {
            var local = new JObject
            {
                ["id"] = "DGLocalController",
                ["values"] = JObject.FromObject(new
                {
                    DGLocalController_GetDGHeadPosition = new { state = 1 },
                    DGLocalController_GetDGHeatStakerPosition = new { state = 1 },
                    DGMaster_DGHeadPositionMilliMeters = new { DGHeadPositionMilliMeters = 50 },
                    DGMaster_HeatStakerPositionMilliMeters = new { HeatStakerPositionMilliMeters = 80 },
                    DGMaster_ChipWidth = new { ChipWidth = 10 },
                    DGMaster_MotionMillimeterPerStep = new { MotionMillimeterPerStep = 0.01 },
                    DGMaster_MotionMicroStepsPerStep = new { MotionMicroStepsPerStep = 16 },
                    DGMaster_MotionDirectionOutOfFlag = new { MotionDirectionOutOfFlag = 1 },
                }),
            };
            var fluidics = new JObject
            {
                ["id"] = "DGFluidicsController",
                ["values"] = JObject.FromObject(new
                {
                    DGFluidicsController_GetCoarsePressure = new { value = 8192 },
                    DGFluidicsController_GetCoarseVacuum = new { value = 8191.5 },
                    DGOilTrimming_GetFineVacuum = new { value = 3822.5 },
                }),
                ["failures"] = failures,
            };
            var device = new JObject
            {
                ["nodes"] = new JArray(local, fluidics),
                ["events"] = new JArray(
                    new JObject { ["after"] = "DGMaster_Initialize", ["node"] = "DGLocalController", ["service"] = "DGMaster", ["event"] = initializeEvent },
                    new JObject { ["after"] = "Axis_Position", ["node"] = "DGLocalController", ["service"] = "Axis", ["event"] = 0 }),
            };
            foreach (var e in events)
                ((JArray)device["events"]).Add(e);
            File.WriteAllText(_run.PathOf("dg.json"), device.ToString());
            Dna2Sim.DeviceFile = _run.PathOf("dg.json");
        }

        /// <summary>A "Dna2 System" context at the listener on 127.0.0.1 holding the steps.</summary>
        private ContextNode Context(bool simulation, params StepNode[] steps)
        {
            var context = CreateNewContextPrototype(DeviceContextFactories.Single(f => f.Description == "Dna2 System"));
            context.Name = "instrument";
            var prototype = (Dna2ContextPrototype)context.DeviceContextPrototype;
            prototype.NetParams.IpAddress = "127.0.0.1";
            prototype.NetParams.Port = ((IPEndPoint)_instrument.LocalEndpoint).Port;
            prototype.Simulation = simulation;
            foreach (var step in steps)
                context.AddNodeAtEnd(step);
            return context;
        }

        private static StepNode Step<TPrototype>(ContextNode context, string description, string name, Action<TPrototype> configure = null)
        {
            var factory = ((Dna2ContextPrototype)context.DeviceContextPrototype).StepFactories.Single(f => f.Description == description);
            var node = CreateNewPrototype(factory);
            node.Name = name;
            configure?.Invoke((TPrototype)node.StepPrototype);
            return node;
        }

        /// <summary>
        /// A constant starting pressure, then the chart step in the context taking it; the set is
        /// saved under the name given and loaded.
        /// </summary>
        private void ChartFromStart<TPrototype>(string description, double startingPressure, string setName, Action<TPrototype> configure, bool logPath = false)
        {
            var root = CreateNewSet();
            root.Name = "DG";
            if (logPath)
                root.AddNodeAtEnd(StepSetRun.Step<object>(CurrentDirectoryToLogPathStep.StepDescription, "log path"));
            var start = StepSetRun.Step<ConstantValueStepFactory.ConstantValueStepPrototype>(ConstantValueStep.StepDescription, "start", p => p.ConstantValue = startingPressure);
            root.AddNodeAtEnd(start);
            var context = Context(false);
            var chart = Step(context, description, "chart", configure);
            StepSetRun.Map(chart, "Starting Pressure (psi)", start, "Floating point number");
            context.AddNodeAtEnd(chart);
            root.AddNodeAtEnd(context);
            _run.SaveAndLoad(root, setName);
        }

        /// <summary>
        /// home DG, pressure valve on, oil trimming selector to pressure, coarse pressure read and
        /// compared with a previous 10 psi (rise of at most the threshold), all inside the context;
        /// the set is saved, loaded and run.
        /// </summary>
        private string[] Run(bool simulation, double threshold)
        {
            var root = CreateNewSet();
            root.Name = "DG";
            root.AddNodeAtEnd(StepSetRun.Step<object>(CurrentDirectoryToLogPathStep.StepDescription, "log path"));
            var previous = StepSetRun.Step<ConstantValueStepFactory.ConstantValueStepPrototype>(ConstantValueStep.StepDescription, "previous", p => p.ConstantValue = 10);
            root.AddNodeAtEnd(previous);
            var context = Context(simulation);
            context.AddNodeAtEnd(Step<HomePlateAndIdleDgStepFactory.HomePlateAndIdleDgStepPrototype>(context, HomePlateAndIdleDgStep.StepDescription, "home", p => p.Simulation = simulation));
            context.AddNodeAtEnd(Step<ControlPressureValveStepFactory.ControlPressureValveStepPrototype>(context, ControlPressureValveStep.StepDescription, "valve", p =>
            {
                p.PressureValveState = OnOff_e.ON;
                p.Simulation = simulation;
            }));
            context.AddNodeAtEnd(Step<ControlOilTrimmingPressureVacuumSelectorStepFactory.ControlOilTrimmingPressureVacuumSelectorStepPrototype>(context, ControlOilTrimmingPressureVacuumSelectorStep.StepDescription, "selector", p =>
            {
                p.OilTrimmingPressureVacuumSelectorState = OnOff_e.ON;
                p.Simulation = simulation;
            }));
            var compare = Step<CompareCoarsePressureStepStepFactory.CompareCoarsePressureStepStepPrototype>(context, CompareCoarsePressureStep.StepDescription, "compare", p =>
            {
                p.Threshold = threshold;
                p.DeltaType = CompareCoarsePressureStep.DeltaPressureType.Increasing;
                p.Comparison = CompareCoarsePressureStep.ComparisonType.NoMoreThan;
                p.Simulation = simulation;
            });
            StepSetRun.Map(compare, "Previous coarse pressure (psi)", previous, "Floating point number");
            context.AddNodeAtEnd(compare);
            root.AddNodeAtEnd(context);

            _run.SaveAndLoad(root, "dg");
            _run.Execute();
            return _run.StepStates();
        }

        [Fact]
        public void DgStepSetRunsOverTcpAgainstTheDeviceStandIn()
        {
            Device();
            Assert.Equal(new[] { "log path:Succeeded", "previous:Succeeded", "home:Succeeded", "valve:Succeeded", "selector:Succeeded", "compare:Succeeded" }, Run(false, 6));
            Assert.Empty(_run.Prompts);
            var csv = File.ReadAllLines(Directory.GetFiles(_run.Dir, "dg Results_*.csv").Single());
            Assert.Contains("Succeeded,compare,The current coarse pressure (psi),15", csv);
        }

        [Fact]
        public void DgStepSetRunsInSimulationWithoutAnInstrument()
        {
            _instrument.Stop();
            Assert.Equal(new[] { "log path:Succeeded", "previous:Succeeded", "home:Succeeded", "valve:Succeeded", "selector:Succeeded", "compare:Succeeded" }, Run(true, 6));
            Assert.Empty(_run.Prompts);
        }

        /// <summary>
        /// The DG reports a stage motion error on Initialize, the valve command is answered with a
        /// timeout, and 15 psi after 10 psi is a rise above the 2 psi allowed: each step fails.
        /// </summary>
        [Fact]
        public void DeviceErrorFailedResponseAndOutOfRangeReadingFailTheirSteps()
        {
            Device(initializeEvent: 6, failures: new JObject { ["DGFluidicsController_SetPressureValve"] = "Timeout" });
            _run.ContinueAfterError = true;
            Assert.Equal(new[] { "log path:Succeeded", "previous:Succeeded", "home:Faulted", "valve:Faulted", "selector:Succeeded", "compare:Faulted" }, Run(false, 2));
            var prompts = _run.Prompts.ToArray();
            Assert.Equal(3, prompts.Length);
            Assert.Contains("DG initialization failed", prompts[0]);
            Assert.Contains("setting DG pressure valve to ON with a response of:  Timeout", prompts[1]);
            Assert.Contains("Current pressure = 15.000 psi and the previous pressure was 10.000 psi", prompts[2]);
        }

        /// <summary>
        /// The lifetime test homes the stage and steps both heads over the chip positions until the
        /// operator stops it; Start is offered again only once the move in progress has finished,
        /// and the count of iterations is kept per instrument serial number.
        /// </summary>
        [Fact]
        public void LifetimeTestDialogRunsIterationsUntilStoppedAndKeepsTheCount()
        {
            Device();
            var root = CreateNewSet();
            root.Name = "DG";
            var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-DG-1");
            root.AddNodeAtEnd(serial);
            var context = Context(false);
            var lifetime = Step<DgStageLifetimeMotionTestStepFactory.DgStageLifetimeMotionTestStepPrototype>(context, DgStageLifetimeMotionTestStep.StepDescription, "lifetime");
            StepSetRun.Map(lifetime, "Instrument Serial Number", serial, "Output Value");
            context.AddNodeAtEnd(lifetime);
            root.AddNodeAtEnd(context);
            _run.SaveAndLoad(root, "lifetime");

            // The operator holds the stand-in while stopping, so the move in progress cannot finish yet.
            var sync = typeof(Dna2Sim).GetField("Sync", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            bool startEnabledDuringMove = true, startEnabledAfterRun = false;
            var operatorDone = Task.Run(() =>
            {
                StepSetRun.Answer(f => f is DgLifetimeTestDialog, f => StepSetRun.Click(f, "startButton"));
                Form dialog = null;
                StepSetRun.Answer(f => f is DgLifetimeTestDialog && int.TryParse(StepSetRun.AllControls(f).Single(c => c.Name == "iterationTextBox").Text, out var count) && count >= 1,
                                  f => dialog = f);
                Func<bool> startEnabled = () => (bool)dialog.Invoke(new Func<bool>(() => StepSetRun.AllControls(dialog).Single(c => c.Name == "startButton").Enabled));
                Monitor.Enter(sync);
                try
                {
                    // Longer than the pause after a move, so the run is then waiting on the device.
                    Thread.Sleep(500);
                    // Stop shows a message box on the dialog's thread, so the click is posted, not waited for.
                    dialog.BeginInvoke(new Action(() => StepSetRun.Click(dialog, "stopButton")));
                    StepSetRun.Answer(f => f.Text == "Stop Test", f => StepSetRun.Click(f, "OK"));
                    startEnabledDuringMove = startEnabled();
                }
                finally
                {
                    Monitor.Exit(sync);
                }
                startEnabledAfterRun = SpinWait.SpinUntil(startEnabled, 20000);
                StepSetRun.Answer(f => f is DgLifetimeTestDialog, f => f.Close());
            });
            _run.Execute(false);
            operatorDone.Wait();

            Assert.Equal(new[] { "serial:Succeeded", "lifetime:Succeeded" }, _run.StepStates());
            Assert.False(startEnabledDuringMove);
            Assert.True(startEnabledAfterRun);
            var count = JObject.Parse(File.ReadAllText(Path.Combine(_run.Dir, "SN-DG-1", "DG_Lifetime_Count.json")));
            Assert.True((int)count["iteration"] >= 1);
        }

        /// <summary>The live chart samples the coarse vacuum for its timeout, closes itself on a pass and hands the last reading on.</summary>
        [Fact]
        public void ChartStepPlotsTheCoarseVacuumAndPassesTheLastReadingOn()
        {
            Device();
            ChartFromStart<ChartCoarseVacuumStepFactory.ChartCoarseVacuumStepPrototype>(ChartCoarseVacuumStep.StepDescription, -1, "chart", p =>
            {
                p.Timeout = 1;
                p.PressureChange = 1;
                p.ChartTitle = "Coarse vacuum";
                p.TraceName = "vacuum";
            }, logPath: true);

            _run.Execute();

            Assert.Equal(new[] { "log path:Succeeded", "start:Succeeded", "chart:Succeeded" }, _run.StepStates());
            Assert.Contains("Succeeded,chart,Ending Pressure (psi),0", File.ReadAllLines(Directory.GetFiles(_run.Dir, "chart Results_*.csv").Single()));
        }

        /// <summary>
        /// 15 psi after a start of 30 is a drop above the 1 psi allowed while maintaining pressure:
        /// the chart shows the failure, and once the operator closes it the step fails.
        /// </summary>
        [Fact]
        public void PressureDecayChartFailsTheStepWhenThePressureDropsTooFar()
        {
            Device();
            ChartFromStart<PressureDecayChartStepFactory.PressureDecayChartStepPrototype>(ChartCoarsePressureStep.StepDescription, 30, "decay", p => p.Timeout = 1);
            _run.ContinueAfterError = true;

            var operatorDone = Task.Run(() =>
            {
                Thread.Sleep(2000);
                StepSetRun.Answer(f => f is LineChartDialog, f => StepSetRun.Click(f, "Close"));
            });
            _run.Execute(false);
            operatorDone.Wait();

            Assert.Equal(new[] { "start:Succeeded", "chart:Faulted" }, _run.StepStates());
            Assert.Contains("pressure test failed", _run.Prompts.Single());
        }

        /// <summary>
        /// The oil trimming chart from a vacuum start of -10 psi (a change of 1, so a threshold of 9)
        /// keeps the -10 psi readings and the threshold on its pressure axis, and passes.
        /// </summary>
        [Fact]
        public void OilTrimmingChartShowsAVacuumBelowZero()
        {
            Device();
            ChartFromStart<ChartOilTrimmingPressureStepFactory.ChartOilTrimmingPressureStepPrototype>(ChartOilTrimmingPressureStep.StepDescription, -10, "trimming", p => p.Timeout = 3);

            OxyPlot.PlotModel plot = null;
            var operatorDone = Task.Run(() => StepSetRun.Answer(f => f is LineChartDialog, f => plot = StepSetRun.AllControls(f).OfType<OxyPlot.WindowsForms.PlotView>().Single().Model));
            _run.Execute(false);
            operatorDone.Wait();

            Assert.Equal(new[] { "start:Succeeded", "chart:Succeeded" }, _run.StepStates());
            var axis = plot.Axes.Single(a => a.Position == OxyPlot.Axes.AxisPosition.Right);
            Assert.All(plot.Series.Cast<OxyPlot.Series.LineSeries>().SelectMany(s => s.Points), p => Assert.InRange(p.Y, axis.ActualMinimum, axis.ActualMaximum));
        }

        /// <summary>
        /// Pressure and vacuum regulation finish, but the fine vacuum never reports its target:
        /// the 20 s wait runs out and the step fails.
        /// </summary>
        [Fact]
        public void StartOilTrimmingFailsWhenTheTargetIsNotReached()
        {
            Device(2, null,
                new JObject { ["after"] = "DGFluidicsController_StartCoarsePressureRegulation", ["node"] = "DGFluidicsController", ["service"] = "DGFluidicsController", ["event"] = 2 },
                new JObject { ["after"] = "DGFluidicsController_StartCoarseVacuumRegulation", ["node"] = "DGFluidicsController", ["service"] = "DGFluidicsController", ["event"] = 8 });
            var root = CreateNewSet();
            root.Name = "DG";
            var context = Context(false);
            context.AddNodeAtEnd(Step<StartOilTrimmingStepFactory.StartOilTrimmingStepPrototype>(context, StartOilTrimmingStep.StepDescription, "trim"));
            root.AddNodeAtEnd(context);
            _run.SaveAndLoad(root, "trim");
            _run.ContinueAfterError = true;

            _run.Execute(false);

            Assert.Equal(new[] { "trim:Faulted" }, _run.StepStates());
            Assert.Contains("Timeout while waiting for the oil trimming target", _run.Prompts.Single());
        }

        /// <summary>
        /// The DG master reports droplet generation, heat staking and oil priming done before each
        /// run command is answered: the steps see their finish event and succeed.
        /// </summary>
        [Fact]
        public void OneChipStepsCatchAFinishEventThatComesBeforeTheRunCommandIsAnswered()
        {
            Device(2, null,
                new JObject { ["after"] = "DGMaster_RunDgChip", ["node"] = "DGLocalController", ["service"] = "DGMaster", ["event"] = (int)DGMasterEvents.DROPLET_GENERATION_DONE_EVENT, ["immediate"] = true },
                new JObject { ["after"] = "DGMaster_RunHsChip", ["node"] = "DGLocalController", ["service"] = "DGMaster", ["event"] = (int)DGMasterEvents.HEAT_STAKING_DONE_EVENT, ["immediate"] = true },
                new JObject { ["after"] = "DGMaster_PrimeOil", ["node"] = "DGLocalController", ["service"] = "DGMaster", ["event"] = (int)DGMasterEvents.OIL_FLUSH_DONE_EVENT, ["immediate"] = true });
            var root = CreateNewSet();
            root.Name = "DG";
            var context = Context(false);
            context.AddNodeAtEnd(Step<DgOneChipStepFactory.DgOneChipStepPrototype>(context, DgOneChipStep.StepDescription, "dg", p => p.Timeout = 3000));
            context.AddNodeAtEnd(Step<HsOneChipStepFactory.HsOneChipStepPrototype>(context, HsOneChipStep.StepDescription, "hs", p => p.Timeout = 3000));
            context.AddNodeAtEnd(Step<PrimeDgOilStepFactory.PrimeDgOilStepPrototype>(context, PrimeDgOilStep.StepDescription, "prime", p => p.Timeout = 3000));
            root.AddNodeAtEnd(context);
            _run.SaveAndLoad(root, "onechip");
            _run.ContinueAfterError = true;

            _run.Execute(false);

            Assert.Equal(new[] { "dg:Succeeded", "hs:Succeeded", "prime:Succeeded" }, _run.StepStates());
            Assert.Empty(_run.Prompts);
        }

        /// <summary>
        /// The fine vacuum is good as soon as the oil trimming PID starts, before that command is
        /// answered, but the reservoir never reports full in the 1 s allowed, or its level sensor
        /// fails once the bottle valve is open: the fill fails, the valve is closed, the PID and
        /// coarse regulation are stopped, and the sensor log it started stops growing.
        /// </summary>
        [Theory]
        [InlineData(false, "Timeout occured when filling oil reservoir")]
        [InlineData(true, "Getting the liquid level sensor state")]
        public void FillReservoirCatchesAFastFineVacuumAndStopsItsSensorLogWhenItFails(bool levelSensorFails, string message)
        {
            // Stopping the PID and the coarse regulation each raise a PID_STOPPED that marks it.
            Device(2, null,
                new JObject { ["after"] = "DGFluidicsController_StartCoarseVacuumRegulation", ["node"] = "DGFluidicsController", ["service"] = "DGFluidicsController", ["event"] = 8 },
                new JObject { ["after"] = "DGOilTrimming_StartPid", ["node"] = "DGFluidicsController", ["service"] = "DGOilTrimming", ["event"] = (int)DGFluidicsControllerEvents.FINE_VACUUM_GOOD, ["immediate"] = true },
                new JObject { ["after"] = "DGOilTrimming_StopPid", ["node"] = "DGFluidicsController", ["service"] = "DGOilTrimming", ["event"] = (int)DGFluidicsControllerEvents.PID_STOPPED },
                new JObject { ["after"] = "DGFluidicsController_StopCoarseRegulation", ["node"] = "DGFluidicsController", ["service"] = "DGFluidicsController", ["event"] = (int)DGFluidicsControllerEvents.PID_STOPPED });
            var logs = Path.Combine(Path.GetDirectoryName(typeof(FillDGOilReservoir_NoBottleCheckStep).Assembly.Location), "Logs");
            Directory.CreateDirectory(logs);
            var before = Directory.GetFiles(logs);
            var root = CreateNewSet();
            root.Name = "DG";
            var context = Context(false);
            context.AddNodeAtEnd(Step<FillDGOilReservoir_NoBottleCheckStepFactory.FillDGOilReservoir_NoBottleCheckStepPrototype>(context, FillDGOilReservoir_NoBottleCheckStep.StepDescription, "fill", p =>
            {
                p.LoggingEnabled = true;
                p.Timeout = 1;
            }));
            root.AddNodeAtEnd(context);
            _run.SaveAndLoad(root, "fill");
            _run.ContinueAfterError = true;

            // The device's DG nodes, as the stand-in holds them; the level sensor fails once the bottle valve is on.
            var nodes = typeof(Dna2Sim).GetField("_deviceNodes", BindingFlags.NonPublic | BindingFlags.Static);
            var sync = typeof(Dna2Sim).GetField("Sync", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Func<NodeIds, SimObject> node = id => ((System.Collections.Generic.List<SimObject>)nodes.GetValue(null)).FirstOrDefault(n => (int)n["NodeId"] == (int)id);
            Func<byte?> valve = () => (node(NodeIds.DGFluidicsController)?["DGOilTrimming"] as SimObject)?["SetOilBottlePressureValve"] as byte?;
            var failing = Task.Run(() => !levelSensorFails || SpinWait.SpinUntil(() =>
            {
                lock (sync)
                {
                    if (valve() != (byte)OnOff_e.ON)
                        return false;
                    node(NodeIds.DGLocalController)["failures"] = new JObject { ["DGLocalController_GetLiquidLevelSensor"] = "Timeout" };
                    return true;
                }
            }, 120000));
            using (var stopped = new EventSet(NodeIds.DGFluidicsController, ServiceTypes.DGOilTrimming, (byte)DGFluidicsControllerEvents.PID_STOPPED))
            {
                stopped.Add(NodeIds.DGFluidicsController, ServiceTypes.DGFluidicsController, (byte)DGFluidicsControllerEvents.PID_STOPPED);
                stopped.Activate(EventSet.WaitTypes.All);

                // The step waits 30 s before its first reading, longer than Execute waits for a run.
                _run.Engine.ExecuteStepSet(false);
                Assert.True(SpinWait.SpinUntil(() => !_run.Engine.Executing, 120000));

                var log = Directory.GetFiles(logs).Except(before).Single();
                try
                {
                    Assert.Equal(new[] { "fill:Faulted" }, _run.StepStates());
                    Assert.Contains(message, _run.Prompts.Single());
                    Assert.True(failing.Result);
                    Assert.Equal((byte)OnOff_e.OFF, valve());
                    Assert.True(stopped.Wait(5000));
                    Thread.Sleep(1000);
                    var length = new FileInfo(log).Length;
                    Thread.Sleep(1500);
                    Assert.Equal(length, new FileInfo(log).Length);
                }
                finally
                {
                    File.Delete(log);
                }
            }
        }

        /// <summary>
        /// The coarse pressure is below the minimum (the vacuum above its target), so the air pump is
        /// turned on; a reading while pumping then fails: the step fails and the pump is off again.
        /// </summary>
        [Theory]
        [InlineData("maintain", "DGFluidicsController_GetCoarsePressure", "getting the coarse pressure")]
        [InlineData("vacuum", "DGFluidicsController_GetCoarseVacuum", "getting the coarse vacuum value")]
        public void PumpingStepsTurnThePumpOffWhenAReadingFails(string name, string reading, string action)
        {
            Device();
            var root = CreateNewSet();
            root.Name = "DG";
            var context = Context(false);
            context.AddNodeAtEnd(name == "maintain"
                ? Step<MaintainCoarsePressureStepFactory.MaintainCoarsePressureStepPrototype>(context, MaintainCoarsePressureStep.StepDescription, name, p =>
                {
                    p.MinThresholdPressure = 20;
                    p.TargetPressure = 25;
                    p.Timeout = 10;
                })
                : Step<CreateVacuumStepFactory.CreateVacuumStepPrototype>(context, CreateVacuumStep.StepDescription, name, p =>
                {
                    p.TargetPressure = -30;
                    p.Timeout = 10;
                }));
            root.AddNodeAtEnd(context);
            _run.SaveAndLoad(root, name);
            _run.ContinueAfterError = true;

            // The device's fluidics controller, as the stand-in holds it; its readings fail once the pump is on.
            var nodes = typeof(Dna2Sim).GetField("_deviceNodes", BindingFlags.NonPublic | BindingFlags.Static);
            var sync = typeof(Dna2Sim).GetField("Sync", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            SimObject fluidics = null;
            var pumping = Task.Run(() => Assert.True(SpinWait.SpinUntil(() =>
            {
                lock (sync)
                {
                    fluidics = ((System.Collections.Generic.List<SimObject>)nodes.GetValue(null)).FirstOrDefault(n => (int)n["NodeId"] == (int)NodeIds.DGFluidicsController);
                    if ((fluidics?["DGFluidicsController"] as SimObject)?["SetAirPump"] as byte? != (byte)OnOff_e.ON)
                        return false;
                    fluidics["failures"] = new JObject { [reading] = "Timeout" };
                    return true;
                }
            }, 20000)));
            _run.Execute(false);
            pumping.Wait();

            Assert.Equal(new[] { name + ":Faulted" }, _run.StepStates());
            Assert.Contains(action, _run.Prompts.Single());
            Assert.Equal((byte)OnOff_e.OFF, ((SimObject)fluidics["DGFluidicsController"])["SetAirPump"]);
        }
    }
}
