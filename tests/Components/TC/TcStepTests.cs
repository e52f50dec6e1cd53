using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dna2Components;
using Dna2Components.TC;
using Dna2Stub;
using GenericComponents;
using Lib;
using Newtonsoft.Json.Linq;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using StepSequencing;
using Tests.StepFramework;
using Xunit;
using static StepSequencing.Sequence;

namespace Tests.Components.TC
{
    /// <summary>
    /// Thermal cycler steps in a "Dna2 System" context, run by the engine over TCP to the Dna2 stand-in
    /// on 127.0.0.1 (its TC node from tests/data/components/TC/tc.json) or in simulation. The events
    /// the TC sends (run completed or failed, lid opened, closed or in error) are raised by the test
    /// as the instrument would, until the step shows it has taken them.
    /// </summary>
    public class TcStepTests : IDisposable
    {
        private readonly StepSetRun _run = new StepSetRun();
        private readonly TcpListener _instrument = new TcpListener(IPAddress.Loopback, 0);
        private readonly SetNode _root = CreateNewSet();
        private readonly ContextNode _context;

        public TcStepTests()
        {
            // The steps make their charts on the engine's pool threads: no WinForms context may stay
            // installed on those threads for later work to be posted to (it has no message loop).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Dna2Sim.DeviceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "components", "TC", "tc.json");
            _instrument.Start();
            _root.Name = "Set";
            _context = CreateNewContextPrototype(DeviceContextFactories.Single(f => f.Description == "Dna2 System"));
            _context.Name = "Dna2";
            var prototype = (Dna2ContextPrototype)_context.DeviceContextPrototype;
            prototype.NetParams.IpAddress = "127.0.0.1";
            prototype.NetParams.Port = ((IPEndPoint)_instrument.LocalEndpoint).Port;
        }

        public void Dispose()
        {
            _run.Dispose();
            _instrument.Stop();
            Dna2Sim.DeviceFile = null;
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        private StepNode InContext<TPrototype>(string description, string name, Action<TPrototype> configure = null)
        {
            var node = CreateNewPrototype(_context.DeviceContextPrototype.StepFactories.Single(f => f.Description == description));
            node.Name = name;
            configure?.Invoke((TPrototype)node.StepPrototype);
            _context.AddNodeAtEnd(node);
            return node;
        }

        private StepNode Constant(string name, double value)
        {
            var node = StepSetRun.Step<ConstantValueStepFactory.ConstantValueStepPrototype>(ConstantValueStep.StepDescription, name, p => p.ConstantValue = value);
            _root.AddNodeAtEnd(node);
            return node;
        }

        /// <summary>The set (root steps first, then the context), saved, loaded and run; the steps' states.</summary>
        private string[] Execute(Action instrument = null)
        {
            _root.AddNodeAtEnd(_context);
            _run.SaveAndLoad(_root);
            var thread = new Thread(() => instrument?.Invoke()) { IsBackground = true };
            thread.Start();
            _run.Execute();
            thread.Join(TimeSpan.FromSeconds(20));
            return _run.StepStates();
        }

        private static void Raise(TcServiceEvents tcEvent) => Dna2Sim.RaiseEvent((int)NodeIds.TCLocalController, (int)ServiceTypes.TcService, (byte)tcEvent);

        /// <summary>The answer of the stand-in's TC node (its failures, its services' last commands), read or changed under the stand-in's lock.</summary>
        private static T OnTcNode<T>(Func<SimObject, T> answer)
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            lock (typeof(Dna2Sim).GetField("Sync", flags).GetValue(null))
                return answer(((List<SimObject>)typeof(Dna2Sim).GetField("_deviceNodes", flags).GetValue(null)).Single(n => (int)n["NodeId"] == (int)NodeIds.TCLocalController));
        }

        /// <summary>Raises the event until the step named has ended (it may not be waiting yet).</summary>
        private Action RaiseUntilDone(TcServiceEvents tcEvent, string step) => () =>
        {
            while (!_run.StateEvents.Any(e => e.StartsWith(step + ":") && (e.EndsWith("Succeeded") || e.EndsWith("Faulted"))))
            {
                Raise(tcEvent);
                Thread.Sleep(50);
            }
        };

        /// <summary>
        /// Raises the event until the step's chart shows the status, then closes the chart with its
        /// Close button as the operator does.
        /// </summary>
        private static void RaiseUntilChartShows(TcServiceEvents tcEvent, string status)
        {
            StepSetRun.Answer(f => f is LineChartDialog, chart =>
            {
                var plot = StepSetRun.AllControls(chart).OfType<PlotView>().First();
                new Thread(() =>
                {
                    while (plot.Model.Subtitle == null || !plot.Model.Subtitle.StartsWith(status))
                    {
                        Raise(tcEvent);
                        Thread.Sleep(50);
                    }
                    chart.BeginInvoke(new Action(() => StepSetRun.Click(chart, "Close")));
                }) { IsBackground = true }.Start();
            });
        }

        /// <summary>
        /// Raises the event, if any, until the step's chart is no longer fed (the run has ended), then
        /// closes the chart with its Close button. What the instrument does once the chart is fed, if
        /// anything, is done first.
        /// </summary>
        private static void RaiseUntilChartStops(TcServiceEvents? tcEvent, Action onceFed = null)
        {
            StepSetRun.Answer(f => f is LineChartDialog, chart =>
            {
                var points = StepSetRun.AllControls(chart).OfType<PlotView>().First().Model.Series.OfType<LineSeries>().First().Points;
                new Thread(() =>
                {
                    int fed;
                    do
                    {
                        fed = points.Count;
                        if (fed > 0)
                        {
                            onceFed?.Invoke();
                            onceFed = null;
                        }
                        if (tcEvent.HasValue)
                            Raise(tcEvent.Value);
                        Thread.Sleep(1000);
                    } while (fed == 0 || points.Count != fed);
                    chart.BeginInvoke(new Action(() => StepSetRun.Click(chart, "Close")));
                }) { IsBackground = true }.Start();
            });
        }

        /// <summary>The run step (repeated for the iterations given) of the protocol file at 150 lbs unless told.</summary>
        private StepNode RunFromFile(string protocolFile, int iterations = 0, ushort timeout = 10, double lbsPerPlate = 150)
        {
            var format = StepSetRun.Step<FormatProtocolFromFileStepFactory.FormatProtocolFromFileStepPrototype>(FormatProtocolFromFileStep.StepDescription, "format", p => p.ProtocolFilePath = protocolFile);
            _root.AddNodeAtEnd(format);
            var lbs = Constant("lbs", lbsPerPlate);
            var run = iterations == 0
                ? InContext<RunTcProtocolStepFactory.RunTcProtocolStepPrototype>(RunTcProtocolStep.StepDescription, "run", p => p.Timeout = timeout)
                : InContext<RunTcProtocolMultipleTimesStepFactory.RunTcProtocolMultipleTimesStepPrototype>(RunTcProtocolMultipleTimesStep.StepDescription, "run", p => p.Timeout = timeout);
            StepSetRun.Map(run, "Protocol Text", format, "TC Protocol");
            StepSetRun.Map(run, "Lbs Per Plate", lbs, "Floating point number");
            if (iterations > 0)
                StepSetRun.Map(run, "Number of Iterations", Constant("iterations", iterations), "Integer number");
            return run;
        }

        [Fact]
        public void ProtocolFromAFileIsDownloadedAndRunUntilTheTcReportsItCompleted()
        {
            string file = _run.PathOf("check.txt");
            File.WriteAllText(file, "[ProtocolRunDefinition version 06.00]\r\n;HOTLID 105,30\r\n;TEMP 95.0,300\r\n");
            RunFromFile(file);

            Assert.Equal(new[] { "format:Succeeded", "lbs:Succeeded", "run:Succeeded" }, Execute(() => RaiseUntilChartShows(TcServiceEvents.TcRunCompleted, "TcRunCompleted")));
            string downloaded = Encoding.ASCII.GetString(Dna2Sim.BulkData((int)NodeIds.TCLocalController, (int)TCLocalControllerBulkTransferTypes.BulkTypeTcProtocolTransfer));
            Assert.Equal("check".PadRight(256, '\0') + "[ProtocolRunDefinition version 06.00]\r;HOTLID 105,30\r;TEMP 95.0,300" + new string('\0', 8), downloaded);
        }

        [Fact]
        public void RunAndLidFailOnTheTcErrorEvents()
        {
            string file = _run.PathOf("check.txt");
            File.WriteAllText(file, ";TEMP 95.0,300\n");
            RunFromFile(file);
            InContext<OpenTCLidStepFactory.OpenTCLidStepPrototype>(OpenTCLidStep.StepDescription, "open", p => p.Timeout = 5000);
            _run.ContinueAfterError = true;

            Assert.Equal(new[] { "format:Succeeded", "lbs:Succeeded", "run:Faulted", "open:Faulted" }, Execute(() =>
            {
                RaiseUntilChartShows(TcServiceEvents.TcRunFailed, "TcRunFailed");
                RaiseUntilDone(TcServiceEvents.TcLidError, "open")();
            }));
            var prompts = _run.Prompts.ToArray();
            Assert.Contains("TC run terminated by error event:  TcRunFailed", prompts[0]);
            Assert.Contains("Event TcLidError occurred while waiting for the TC lid to open", prompts[1]);
        }

        /// <summary>
        /// A TC error or a timeout of the repeated run, seen before the operator closes the chart, fails
        /// the step with its own message, not as a user abort.
        /// </summary>
        [Theory]
        [InlineData(TcServiceEvents.TcRunFailed, 10, "TC run terminated by error event:  TcRunFailed")]
        [InlineData(null, 1, "TC run timed out")]
        public void RepeatedRunFailsOnTheTcErrorOrTimeoutBeforeTheChartWasClosed(TcServiceEvents? tcEvent, ushort timeout, string failure)
        {
            string file = _run.PathOf("check.txt");
            File.WriteAllText(file, ";TEMP 95.0,300\n");
            RunFromFile(file, 2, timeout);

            Assert.Equal(new[] { "format:Succeeded", "lbs:Succeeded", "iterations:Succeeded", "run:Faulted" }, Execute(() => RaiseUntilChartStops(tcEvent)));
            Assert.Contains(failure, _run.Prompts.Single());
        }

        /// <summary>
        /// The TC answers StartRun with an error: the run, once or repeated, fails with that error when the
        /// operator closes the chart.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void RunFailsWithTheErrorOfStartRun(int iterations)
        {
            string device = _run.PathOf("tc.json");
            File.WriteAllText(device, File.ReadAllText(Dna2Sim.DeviceFile).Replace("\"values\": {", "\"failures\": { \"TcService_StartRun\": \"Timeout\" }, \"values\": {"));
            Dna2Sim.DeviceFile = device;
            string file = _run.PathOf("check.txt");
            File.WriteAllText(file, ";TEMP 95.0,300\n");
            RunFromFile(file, iterations, 1);

            Assert.Equal("run:Faulted", Execute(() => StepSetRun.Answer(f => f is LineChartDialog, chart => StepSetRun.Click(chart, "Close"))).Last());
            Assert.Contains("Step failed while Running TC with a response of:  Timeout", _run.Prompts.Single());
        }

        /// <summary>
        /// A fault of the TC lid's motion, or a load cell reading that fails, while the run, once or
        /// repeated, goes on fails the step with its own message.
        /// </summary>
        [Theory]
        [InlineData(0, true, "TC run terminated by error event:  TcLidError")]
        [InlineData(2, true, "TC run terminated by error event:  TcLidError")]
        [InlineData(0, false, "Step failed while reading load cell voltage with a response of:  Timeout")]
        [InlineData(2, false, "Step failed while reading load cell voltage with a response of:  Timeout")]
        public void RunFailsOnALidFaultOrAFailedReadingWhileItGoesOn(int iterations, bool lidFault, string failure)
        {
            string file = _run.PathOf("check.txt");
            File.WriteAllText(file, ";TEMP 95.0,300\n");
            RunFromFile(file, iterations, 2);

            Assert.Equal("run:Faulted", Execute(() => RaiseUntilChartStops(null, () =>
            {
                // The run is under way once its lbs per plate are set (just before StartRun).
                SpinWait.SpinUntil(() => OnTcNode(n => (n["TcService"] as SimObject)?["LbsPerPlate"]) != null, 5000);
                if (lidFault)
                    Dna2Sim.RaiseEvent((int)NodeIds.TCLocalController, (int)ServiceTypes.AdcBasedMotion, (byte)Dna2CSharp.AdcBasedMotionServiceEvents.KillSwitchStoppedMotor);
                else
                    OnTcNode(n => n["failures"] = new JObject { ["TCLocalController_LoadCellValue"] = "Timeout" });
            })).Last());
            Assert.Contains(failure, _run.Prompts.Single());
        }

        /// <summary>
        /// Above 170 lbs the repeated run moves the lid itself: once a run has completed, the next run's
        /// lid close is sent only after the lid has opened.
        /// </summary>
        [Fact]
        public void RepeatedRunAbove170LbsClosesTheLidForTheNextRunOnlyOnceItHasOpened()
        {
            string file = _run.PathOf("check.txt");
            File.WriteAllText(file, ";TEMP 95.0,300\n");
            RunFromFile(file, 2, lbsPerPlate: 200);
            object closedWhileOpening = null;
            // Raises the lid events until the run has its lid closed (ActiveLid is set after), then forgets the lid commands.
            void RaiseUntilLidClosed(params TcServiceEvents[] lidEvents)
            {
                while (OnTcNode(n => (n["TcService"] as SimObject)?["ActiveLid"]) == null)
                {
                    foreach (var lidEvent in lidEvents)
                        Raise(lidEvent);
                    Thread.Sleep(50);
                }
                OnTcNode(n => ((SimObject)n["TcService"])["CloseLid"] = ((SimObject)n["TcService"])["ActiveLid"] = null);
            }

            Assert.Equal("run:Succeeded", Execute(() =>
            {
                // Once the chart is open, the stand-in holds this run's TC node.
                StepSetRun.Answer(f => f is LineChartDialog, f => { });
                RaiseUntilLidClosed(TcServiceEvents.LidClosed);
                Raise(TcServiceEvents.TcRunCompleted);
                Thread.Sleep(1000);
                closedWhileOpening = OnTcNode(n => ((SimObject)n["TcService"])["CloseLid"]);
                RaiseUntilLidClosed(TcServiceEvents.LidOpened, TcServiceEvents.LidClosed);
                Raise(TcServiceEvents.TcRunCompleted);
                RaiseUntilChartStops(TcServiceEvents.LidOpened);
                RaiseUntilDone(TcServiceEvents.LidOpened, "run")();
            }).Last());
            Assert.Null(closedWhileOpening);
        }

        /// <summary>
        /// The Z axis test moves Z out of its flag (ZDirOutOfFlag, not X's) and, once the chart is closed,
        /// homes it that way also when the move under way then timed out (its settle event never came).
        /// </summary>
        [Fact]
        public void ZAxisTestHomesOutOfTheZFlagAfterAMoveTimedOut()
        {
            string device = _run.PathOf("z.json");
            File.WriteAllText(device, @"{ ""nodes"": [
                { ""id"": ""DRMaster"", ""values"": { ""DRStage_LoadcellVoltsPerPound"": { ""LoadcellVoltsPerPound"": 0.1 },
                                                  ""DRStage_XDirOutOfFlag"": { ""XDirOutOfFlag"": 0 }, ""DRStage_ZDirOutOfFlag"": { ""ZDirOutOfFlag"": 1 } } },
                { ""id"": ""AxisZ"" } ],
                ""events"": [ { ""after"": ""Axis_Home"", ""node"": ""AxisZ"", ""service"": ""Axis"", ""event"": 2, ""immediate"": true } ] }");
            Dna2Sim.DeviceFile = device;
            InContext<LoadCellWithZMotionTestStepFactory.LoadCellWithZMotionTestStepPrototype>(LoadCellWithZMotionTestStep.StepDescription, "z axis");

            Assert.Equal(new[] { "z axis:Succeeded" }, Execute(() =>
            {
                // Only the first move settles, before the operator is asked to add weights.
                while (!Application.OpenForms.Cast<Form>().ToArray().Any(f => f.GetType().Name == "MessageBoxForm"))
                {
                    Dna2Sim.RaiseEvent((int)NodeIds.AxisZ, (int)ServiceTypes.Axis, (byte)AxisEvents.AxisSettled);
                    Thread.Sleep(50);
                }
                StepSetRun.Answer(f => f.GetType().Name == "MessageBoxForm", f => StepSetRun.Click(f, "OK"));
                StepSetRun.Answer(f => f is LineChartDialog, chart => StepSetRun.Click(chart, "Close"));
            }));
            var nodes = (System.Collections.Generic.List<SimObject>)typeof(Dna2Sim).GetField("_deviceNodes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var axis = (SimObject)nodes.Single(n => (int)n["NodeId"] == (int)NodeIds.AxisZ)["Axis"];
            Assert.Equal(new object[] { (byte)1, (byte)1 }, new[] { axis["Position"], axis["Home"] });
        }

        [Fact]
        public void LidOpensOnItsEventAndClosesToTheTargetForce()
        {
            InContext<OpenTCLidStepFactory.OpenTCLidStepPrototype>(OpenTCLidStep.StepDescription, "open", p => p.Timeout = 5000);
            InContext<CloseLidStepFactory.CloseLidStepPrototype>(CloseLidStep.StepDescription, "close", p =>
            {
                p.TargetForce = 150;
                p.AbortForce = 200;
                p.Timeout = 5000;
            });

            Assert.Equal(new[] { "open:Succeeded", "close:Succeeded" }, Execute(() =>
            {
                RaiseUntilDone(TcServiceEvents.LidOpened, "open")();
                RaiseUntilChartShows(TcServiceEvents.LidClosed, "Done");
            }));
        }

        [Fact]
        public void LidClosingAfterTheChartWasClosedSucceeds()
        {
            InContext<CloseLidStepFactory.CloseLidStepPrototype>(CloseLidStep.StepDescription, "close", p =>
            {
                p.TargetForce = 150;
                p.AbortForce = 200;
                p.Timeout = 5000;
            });

            Assert.Equal(new[] { "close:Succeeded" }, Execute(() =>
            {
                StepSetRun.Answer(f => f is LineChartDialog, chart => StepSetRun.Click(chart, "Close"));
                RaiseUntilDone(TcServiceEvents.LidClosed, "close")();
            }));
        }

        [Fact]
        public void ClosingTheChartBeforeTheLidClosedFailsTheForceHold()
        {
            InContext<CloseLidAndMaintainForceStepFactory.CloseLidAndMaintainForceStepPrototype>(CloseLidAndMaintainForceStep.StepDescription, "hold", p =>
            {
                p.TargetForce = 150;
                p.AbortForce = 200;
                p.HoldTime = 1;
            });

            Assert.Equal(new[] { "hold:Faulted" }, Execute(() =>
            {
                StepSetRun.Answer(f => f is LineChartDialog, chart => StepSetRun.Click(chart, "Close"));
                Raise(TcServiceEvents.LidClosed);
            }));
            Assert.Contains("The chart was closed before the lid closed and the hold time elapsed", _run.Prompts.Single());
        }

        [Fact]
        public void LidLifetimeTestFailsOnTheFirstLidTimeout()
        {
            InContext<TCLidLifetimeTestStepFactory.TCLidLifetimeTestStepPrototype>(TCLidLifetimeTestStep.StepDescription, "lifetime", p =>
            {
                p.TargetForce = 150;
                p.Iterations = 2;
                p.ClosedTime = 0;
                p.LidTimeout = 300;
            });

            Assert.Equal(new[] { "lifetime:Faulted" }, Execute());
            Assert.Contains("Wait on event timed out before receiveing the lid closing event", _run.Prompts.Single());
        }

        [Fact]
        public void VoltsPerPoundIsTheMeanOfThreeAndAKillSwitchAbove3Point3VoltsFails()
        {
            var first = Constant("first", 0.25);
            var second = Constant("second", 0.5);
            var third = Constant("third", 0.75);
            var noLoad = Constant("no load", 0.5);
            StepNode Compute(string name, double maxForce)
            {
                var step = InContext<ComputeAndSaveVoltsPerPoundStepFactory.ComputeAndSaveVoltsPerPoundStepPrototype>(ComputeAndSaveVoltsPerPoundStep.StepDescription, name, p => p.KillSwitchMaxForce = maxForce);
                StepSetRun.Map(step, "Volts per pound at the first weight (volts)", first, "Floating point number");
                StepSetRun.Map(step, "Volts per pound at the second weight (volts)", second, "Floating point number");
                StepSetRun.Map(step, "Volts per pound at the third weight (volts)", third, "Floating point number");
                StepSetRun.Map(step, "Voltage at 0 lbs (volts)", noLoad, "Floating point number");
                return step;
            }
            var saved = Compute("compute", 4);
            var check = StepSetRun.Step<CompareNumberStepFactory.CompareNumberStepPrototype>(CompareNumberStep.StepDescription, "check", p =>
            {
                p.Comparison = CompareNumberStep.Comparison.Equal;
                p.Value = 0.5;
            });
            StepSetRun.Map(check, "Input number", saved, "Volts per pound saved to the TC");
            Compute("too high", 10);
            _run.ContinueAfterError = true;
            _root.AddNodeAtEnd(_context);
            _root.AddNodeAtEnd(check);
            _run.SaveAndLoad(_root);
            _run.Execute();

            Assert.Equal(new[] { "first:Succeeded", "second:Succeeded", "third:Succeeded", "no load:Succeeded", "compute:Succeeded", "too high:Faulted", "check:Succeeded" }, _run.StepStates());
            Assert.Contains("Killswitch Setting is out of range", _run.Prompts.Single());
        }

        [Fact]
        public void SimulatedRunAndLidStepsNeedNoInstrument()
        {
            ((Dna2ContextPrototype)_context.DeviceContextPrototype).Simulation = true;
            string file = _run.PathOf("check.txt");
            File.WriteAllText(file, ";TEMP 95.0,300\n");
            ((RunTcProtocolStepFactory.RunTcProtocolStepPrototype)RunFromFile(file).StepPrototype).Simulation = true;
            InContext<OpenTCLidStepFactory.OpenTCLidStepPrototype>(OpenTCLidStep.StepDescription, "open", p => p.Simulation = true);
            InContext<CloseLidStepFactory.CloseLidStepPrototype>(CloseLidStep.StepDescription, "close", p => p.Simulation = true);

            Assert.Equal(new[] { "format:Succeeded", "lbs:Succeeded", "run:Succeeded", "open:Succeeded", "close:Succeeded" }, Execute());
        }
    }
}
