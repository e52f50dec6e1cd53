using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components.DR;
using Dna2Stub;
using Tests.Components.BottleFanController;
using Tests.StepFramework;
using Xunit;
using static StepSequencing.Sequence;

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
        /// In a simulated context the fluidics steps set to simulation command nothing, so they run
        /// without an instrument.
        /// </summary>
        [Fact]
        public void SimulatedFluidicsStepsRunWithoutAnInstrument()
        {
            using (var set = new Dna2SystemSet(DeviceFile, simulation: true))
            {
                set.Add<StartOilPumpStepFactory.StartOilPumpStepPrototype>(StartOilPumpStep.StepDescription, "oil on", p => p.Simulation = true);
                set.Add<ControlSelectorValveStepFactory.ControlSelectorValveStepPrototype>(ControlSelectorValveStep.StepDescription, "selector", p => p.Simulation = true);
                set.Add<ControlWasteValveStepFactory.ControlWasteValveStepPrototype>(ControlWasteValveStep.StepDescription, "waste valve", p => p.Simulation = true);
                set.Add<StartWastePumpStepFactory.StartWastePumpStepPrototype>(StartWastePumpStep.StepDescription, "waste on", p => p.Simulation = true);
                set.Add<StopWastePumpStepFactory.StopWastePumpStepPrototype>(StopWastePumpStep.StepDescription, "waste off", p => p.Simulation = true);
                set.Add<StopOilPumpStepFactory.StopOilPumpStepPrototype>(StopOilPumpStep.StepDescription, "oil off", p => p.Simulation = true);
                set.Add<TestForContinuityStepFactory.TestForContinuityStepPrototype>(TestForContinuityStep.StepDescription, "continuity", p => p.Simulation = true);

                Assert.Equal(new[] { "oil on:Succeeded", "selector:Succeeded", "waste valve:Succeeded", "waste on:Succeeded", "waste off:Succeeded", "oil off:Succeeded", "continuity:Succeeded" }, set.Execute());
            }
        }

        /// <summary>
        /// With a bottle and fan controller the waste pump starts once the controller approves the
        /// waste (event 4) and stops once it confirms the DR oil release (event 26).
        /// </summary>
        [Fact]
        public void WastePumpStartsAndStopsOnTheBottleControllersReplies()
        {
            using (var set = new Dna2SystemSet("../DR/waste.json"))
            {
                set.Add<object>(StartWastePumpStep.StepDescription, "waste on");
                set.Add<object>(StopWastePumpStep.StepDescription, "waste off");

                Assert.Equal(new[] { "waste on:Succeeded", "waste off:Succeeded" }, set.Execute());
                Assert.Empty(set.Run.Prompts);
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

        /// <summary>
        /// The kill switch by weight: (threshold 5 lb + foot 2 lb) * 0.1 V/lb + 0.5 V = 1.2 V is written to the
        /// unlocked pot and the old and new values shown (the test closes the box); a 30 lb threshold gives
        /// 3.7 V, above the pot's 3.3 V, and fails the step before the pot is unlocked.
        /// </summary>
        [Theory]
        [InlineData(5, "kill switch:Succeeded")]
        [InlineData(30, "kill switch:Faulted")]
        public void KillSwitchByWeightIsWrittenWhenInRange(double threshold, string state)
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                var foot = StepSetRun.Step<GenericComponents.ConstantValueStepFactory.ConstantValueStepPrototype>(GenericComponents.ConstantValueStep.StepDescription, "foot", p => p.ConstantValue = 2);
                var zero = StepSetRun.Step<GenericComponents.ConstantValueStepFactory.ConstantValueStepPrototype>(GenericComponents.ConstantValueStep.StepDescription, "zero", p => p.ConstantValue = 0.5);
                var killSwitch = set.Add<SetKillSwitchByWeightStepFactory.SetKillSwitchByWeightStepPrototype>(SetKillSwitchByWeightStep.StepDescription, "kill switch", p => p.KillSwitchThreshold = threshold);
                StepSetRun.Map(killSwitch, "Foot and stage weight voltage (lbs)", foot, "Floating point number");
                StepSetRun.Map(killSwitch, "Voltage at 0 lbs", zero, "Floating point number");
                set.Run.ContinueAfterError = true;
                var dialog = threshold < 10 ? Task.Run(() => StepSetRun.Answer(f => true, f => StepSetRun.Click(f, "OK"))) : null;

                Assert.Equal(new[] { "foot:Succeeded", "zero:Succeeded", state }, set.Execute(foot, zero));
                if (dialog != null)
                    dialog.Wait();
                else
                    Assert.Contains("Calculated Killswitch voltage out of range: 3.7", set.Run.Prompts.Single());
            }
        }

        /// <summary>
        /// The CSV protocol in simulation: each instrument action is a message box, the loop runs its body
        /// twice, the peak templates of the chosen wells are copied into the run's report folder and stamped,
        /// and the viewer's configuration is pointed at it (the viewer itself is not installed here). Cancel
        /// on the protocol's pop-up, confirmed, stops the run.
        /// </summary>
        [Theory]
        [InlineData(false, "Step,Step,Info,Step,Step,Step", "protocol:Succeeded")]
        [InlineData(true, "Step,Step,Info,Warning", "protocol:Faulted")]
        public void CsvProtocolRunsInSimulation(bool cancel, string dialogs, string state)
        {
            using (var set = new Dna2SystemSet(DeviceFile, simulation: true))
            {
                string peaks = Path.Combine(set.Run.Dir, "peaks"), redBox = Path.Combine(set.Run.Dir, "redbox");
                Directory.CreateDirectory(peaks);
                Directory.CreateDirectory(redBox);
                File.WriteAllText(Path.Combine(peaks, "A01.ddpeakjson"), "{\"GeneralInfo\":{\"Software\":{}},\"PlateInfo\":{\"WellInfo\":{}},\"FileInfo\":{}}");
                File.WriteAllText(Path.Combine(peaks, "B01.ddpeakjson"), "{}");
                File.WriteAllText(Path.Combine(redBox, "dna2signal.cfg"), "METRICDIR = 'old'\nEXECUTE = 'replay'\n");
                var serial = StepSetRun.Step<GenericComponents.FixedInputStringStepFactory.FixedInputStringStepPrototype>(GenericComponents.FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN7");
                var protocol = set.Add<DRStepsFromCSVFactory.DRStepsFromCSVPrototype>(DRStepsFromCSV.StepDescription, "protocol", p =>
                {
                    p.Simulation = true;
                    p.csvFileLoc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "components", "DR", "protocol.csv");
                    p.peakFolderLoc = peaks;
                    p.redBoxFolderLoc = redBox;
                });
                StepSetRun.Map(protocol, "Instrument serial number", serial, "Output Value");
                set.Run.ContinueAfterError = true;
                var shown = new List<string>();
                var done = new CancellationTokenSource();
                var operator_ = AnswerEachDialog(done.Token, form =>
                {
                    shown.Add(form.Text);
                    return form.Text == "Warning" ? "Yes" : cancel && form.Text == "Info" ? "Cancel" : "OK";
                });

                var states = set.Execute(serial);
                var report = Directory.GetDirectories(global::Dna2DLib.Utils.MTS_REPORT_BASE_DIR, "SN7_Demo_*").Single();
                done.Cancel();
                operator_.Wait();

                Assert.Equal(new[] { "serial:Succeeded", state }, states);
                Assert.Equal(dialogs, string.Join(",", shown));
                Assert.Equal(new[] { "A01.ddpeakjson" }, Directory.GetFiles(Path.Combine(report, "PeakData")).Select(Path.GetFileName));
                Assert.Contains("\"Notes\":\"SN7_Demo\"", File.ReadAllText(Path.Combine(report, "PeakData", "A01.ddpeakjson")));
                Assert.Contains("EXECUTE = 'listen_detector'", File.ReadAllText(Path.Combine(redBox, "dna2signal.cfg")));
                if (cancel)
                    Assert.Contains("Step aborted by user.", set.Run.Prompts.Single());
            }
        }

        /// <summary>
        /// The CSV protocol against the instrument: after the DR is initialised, homed and found full of
        /// oil, Z_GOTO_WASTE_POSITION raises the stage to the waste well position, where the stand-in
        /// settles it (a move to the salvation position is refused with a stage error).
        /// </summary>
        [Fact]
        public void CsvProtocolZGoToWastePositionRaisesTheStageToTheWasteWell()
        {
            using (var set = new Dna2SystemSet("../DR/stage.json"))
            {
                string csv = Path.Combine(set.Run.Dir, "waste.csv");
                File.WriteAllText(csv, "PROTOCOL_NAME,Waste\nZ_GOTO_WASTE_POSITION\n");
                var serial = StepSetRun.Step<GenericComponents.FixedInputStringStepFactory.FixedInputStringStepPrototype>(GenericComponents.FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN7");
                var protocol = set.Add<DRStepsFromCSVFactory.DRStepsFromCSVPrototype>(DRStepsFromCSV.StepDescription, "protocol", p => p.csvFileLoc = csv);
                StepSetRun.Map(protocol, "Instrument serial number", serial, "Output Value");
                set.Run.ContinueAfterError = true;

                Assert.Equal(new[] { "serial:Succeeded", "protocol:Succeeded" }, set.Execute(serial));
                Assert.Empty(set.Run.Prompts);
            }
        }

        /// <summary>
        /// Blocks nested in a CSV protocol, in simulation: a loop in a loop (also with its commands in
        /// lower or mixed case, and a comment row), a well block in a well block (two wells), and a
        /// simultaneous block holding a loop and a simultaneous block (of comment rows, so no two message
        /// boxes are open at once) each run their inner bodies in full. Every WAIT, XY move and simulated
        /// waste pump or waste select valve step is a "Step" message box, as are the two of the
        /// initialisation and the final home; the simulated plate checks read no sensor and show nothing.
        /// The peak folder is given without a viewer folder, so no report is made and no template is copied.
        /// </summary>
        [Theory]
        [InlineData("#LOOP_START,2\n#LOOP_START,3\nWAIT,1\n#LOOP_END\n#LOOP_END\n", 6)]
        [InlineData("#loop_start,2\n#Loop_Start,3\nwait,1\nnote,a\n#LOOP_END\n#loop_end\n", 6)]
        [InlineData("WELLS_ROWS,1\nWELLS_COLUMNS,1,2\n#WELL_PROCESS_START\n#WELL_PROCESS_START\nWAIT,1\n#WELL_PROCESS_END\n#WELL_PROCESS_END\n", 4)]
        [InlineData("#SIMULTANEOUS_START\n#LOOP_START,2\nWAIT,1\n#LOOP_END\n#SIMULTANEOUS_START\nNOTE,a\nNOTE,b\n#SIMULTANEOUS_END\n#SIMULTANEOUS_END\n", 2)]
        [InlineData("#LOOP_START,2\nSET_WASTE_PUMP_STATE,ON\nWASTE_SELECT_VALVE_STATE,OFF\n#LOOP_END\n", 4)]
        [InlineData("WELLS_ROWS,1\nWELLS_COLUMNS,1,2\n#WELL_PROCESS_START\nVERIFY_PLATE_ON_DR\nXY_GOTO_WELL\n#WELL_PROCESS_END\nXY_GOTO_WASTE_WELL\nVERIFY_PLATE_NOT_ON_DR\n", 3)]
        public void CsvProtocolRunsNestedBlocksInFull(string blocks, int steps)
        {
            using (var set = new Dna2SystemSet(DeviceFile, simulation: true))
            {
                string csv = Path.Combine(set.Run.Dir, "nested.csv");
                File.WriteAllText(csv, "PROTOCOL_NAME,Nested\n" + blocks);
                var serial = StepSetRun.Step<GenericComponents.FixedInputStringStepFactory.FixedInputStringStepPrototype>(GenericComponents.FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN7");
                var protocol = set.Add<DRStepsFromCSVFactory.DRStepsFromCSVPrototype>(DRStepsFromCSV.StepDescription, "protocol", p => { p.Simulation = true; p.csvFileLoc = csv; p.peakFolderLoc = set.Run.Dir; });
                StepSetRun.Map(protocol, "Instrument serial number", serial, "Output Value");
                set.Run.ContinueAfterError = true;
                int shown = 0;
                var done = new CancellationTokenSource();
                var operator_ = AnswerEachDialog(done.Token, form => { shown++; return "OK"; });

                string[] states;
                try { states = set.Execute(serial); }
                finally { done.Cancel(); }
                operator_.Wait();

                Assert.Equal(new[] { "serial:Succeeded", "protocol:Succeeded" }, states);
                Assert.Equal(2 + steps + 1, shown);
            }
        }

        /// <summary>
        /// Monitoring the MPPC channels: the data processing mode the operator picks in the channel
        /// dialog is the one the detector is set to; the operator then closes the chart (its Close
        /// button) and the producer stops after the detector reports its upload, also when a fast
        /// detector reports it before the reply to the stop of acquisition returns.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MppcMonitorSetsTheDetectorToTheSelectedMode(bool uploadAtOnce)
        {
            using (var set = new Dna2SystemSet("../DR/mppc.json"))
            {
                string peaks = Path.Combine(set.Run.Dir, "peaks");
                Directory.CreateDirectory(peaks);
                File.WriteAllText(Path.Combine(peaks, "A01.ddpeakjson"), "{}");
                if (uploadAtOnce)
                {
                    Dna2Sim.DeviceFile = Path.Combine(set.Run.Dir, "fast.json");
                    File.WriteAllText(Dna2Sim.DeviceFile, "{\"nodes\":[{\"id\":\"Detector\"},{\"id\":\"DetectorLedDrive\"}],\"events\":[{\"after\":\"Detector_StopAquisition\",\"node\":\"Detector\",\"service\":\"Detector\",\"event\":5,\"immediate\":true}]}");
                }
                set.Add<MonitorMppcDataChannelsStepFactory.MonitorMppcDataChannelsStepPrototype>(MonitorMppcDataChannelsStep.StepDescription, "monitor", p => p.PeakFolderLoc = peaks);
                var done = new CancellationTokenSource();
                var uploads = uploadAtOnce ? Task.CompletedTask : RaiseUploads(done.Token);
                var operator_ = Task.Run(() =>
                {
                    StepSetRun.Answer(f => f is MppcChannelSelectionDialog, f =>
                    {
                        StepSetRun.AllControls(f).OfType<RadioButton>().Single(r => r.Text == "Filtered and Decimated Peak Data").Checked = true;
                        StepSetRun.Click(f, "OK");
                    });
                    StepSetRun.Answer(f => f is Dna2Components.LineChartDialog, f => StepSetRun.Click(f, "Close"));
                });

                string[] states;
                try { states = set.Execute(); }
                finally { done.Cancel(); }
                uploads.Wait();
                operator_.Wait();

                Assert.Equal(new[] { "monitor:Succeeded" }, states);
                var nodes = (List<SimObject>)typeof(Dna2Sim).GetField("_deviceNodes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                var detector = (SimObject)nodes.Single(n => (int)n["NodeId"] == (int)NodeIds.Detector)["Detector"];
                Assert.Equal((byte)DetectorDataProcessingMode.FilteringAndDecimatedPeak, detector["SetDataProcessingMode"]);
            }
        }

        /// <summary>
        /// The continuity test shows its two wiring instructions (answered by the test) and then waits for
        /// the fluidics controller's continuity event, which the stand-in never raises: the step fails
        /// when the wait ends. Closing an instruction without "Done" aborts the step.
        /// </summary>
        [Theory]
        [InlineData(true, "DR continuity event did not occur")]
        [InlineData(false, "Instruction aborted by user.")]
        public void ContinuityTestShowsItsInstructionsThenWaitsForTheEvent(bool done, string failure)
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                set.Add<TestForContinuityStepFactory.TestForContinuityStepPrototype>(TestForContinuityStep.StepDescription, "continuity", p => p.Timeout = 300);
                set.Run.ContinueAfterError = true;
                var operator_ = Task.Run(() =>
                {
                    StepSetRun.Answer(f => f.Text == "Connect to needle", f => { if (done) StepSetRun.Click(f, "Done"); else f.Close(); });
                    if (done)
                        StepSetRun.Answer(f => f.Text == "Connect to stage", f => StepSetRun.Click(f, "Done"));
                });

                Assert.Equal(new[] { "continuity:Faulted" }, set.Execute());
                operator_.Wait();
                Assert.Contains(failure, set.Run.Prompts.Single());
            }
        }

        /// <summary>
        /// Stage calibration ends on the DR master's success event; the verification initialises the DR,
        /// then fails on the calibration-failed event (both raised by the stand-in after the commands).
        /// </summary>
        [Fact]
        public void StageCalibrationSucceedsAndVerificationFailsOnTheirEvents()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                set.Add<CalibrateStageStepFactory.CalibrateStageStepPrototype>(CalibrateStageStep.StepDescription, "calibrate", p => p.Timeout = 2000);
                set.Add<VerifyStageCalibrationStepFactory.VerifyStageCalibrationStepPrototype>(VerifyStageCalibrationStep.StepDescription, "verify", p => p.Timeout = 2000);
                set.Run.ContinueAfterError = true;

                Assert.Equal(new[] { "calibrate:Succeeded", "verify:Faulted" }, set.Execute());
                Assert.Contains("validation failed", set.Run.Prompts.Single());
            }
        }

        /// <summary>
        /// The detector's raw-data stream as the instrument sends it to the DR receiver (the
        /// DetectorRawDataAddress setting points it at 127.0.0.1, port 2000): a 32-byte header, three
        /// empty chunks, then data chunks of five offset-binary channel values; the last flags the block
        /// complete. The receiver averages each channel. Stop ends it with no further block and frees the
        /// port, so a new Start listens again.
        /// </summary>
        [Fact]
        public void DetectorRawDataReceiverAveragesTheChannelsOfABlock()
        {
            DetectorRawDataReceiver.Start();
            SendBlock(new ushort[] { 100, 200, 300, 400, 500 }, new ushort[] { 300, 400, 500, 600, 700 });
            Assert.True(SpinWait.SpinUntil(DetectorRawDataReceiver.IsDataValid, 5000));
            Assert.Equal(new uint[] { 200, 300, 400, 500, 600 }, DetectorRawDataReceiver.GetChannelData());

            DetectorRawDataReceiver.Stop();
            Assert.True(SpinWait.SpinUntil(() => !DetectorRawDataReceiver.IsDataValid(), 5000));
            DetectorRawDataReceiver.Start();
            SendBlock(new ushort[] { 1, 2, 3, 4, 5 });
            Assert.True(SpinWait.SpinUntil(DetectorRawDataReceiver.IsDataValid, 5000));
            Assert.Equal(new uint[] { 1, 2, 3, 4, 5 }, DetectorRawDataReceiver.GetChannelData());
            DetectorRawDataReceiver.Stop();
            Assert.True(SpinWait.SpinUntil(() => !DetectorRawDataReceiver.IsDataValid(), 5000));
        }

        /// <summary>
        /// MPPC alignment: the detector's counts (FAM 600, HEX 700) reach the dialog through the raw-data
        /// receiver, and the detector reports each acquisition uploaded; the operator accepts, then quits
        /// before the 60 s capture ends. The counts taken so far are averaged, so 600 and 700 fail the
        /// 1000 minimums, and the CSV report shows them.
        /// </summary>
        [Fact]
        public void MppcAlignmentQuitAfterAcceptJudgesTheAverageCounts()
        {
            using (var set = new Dna2SystemSet("../DR/detector.json"))
            {
                string peaks = Path.Combine(set.Run.Dir, "peaks");
                Directory.CreateDirectory(peaks);
                File.WriteAllText(Path.Combine(peaks, "A01.ddpeakjson"), "{}");
                var name = StepSetRun.Step<GenericComponents.FixedInputStringStepFactory.FixedInputStringStepPrototype>(GenericComponents.FixedInputStringStep.StepDescription, "operator", p => p.FixedText = "Op");
                var serial = StepSetRun.Step<GenericComponents.FixedInputStringStepFactory.FixedInputStringStepPrototype>(GenericComponents.FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN7");
                var align = set.Add<AlignMppcInputSignalStepFactory.AlignMppcInputSignalStepPrototype>(AlignMppcInputSignalStep.StepDescription, "align", p =>
                {
                    p.FamRedChannelThreshold = 1000;
                    p.HexNirChannelThreshold = 1000;
                    p.CaptureDataDuration = 60;
                    p.MppcPartNumber = "PN";
                    p.PeakFolderLoc = peaks;
                });
                StepSetRun.Map(align, "Operator Name", name, "Output Value");
                StepSetRun.Map(align, "MPPC Serial Number", serial, "Output Value");
                set.Run.ContinueAfterError = true;
                var done = new CancellationTokenSource();
                var uploads = RaiseUploads(done.Token);
                var operator_ = Task.Run(() =>
                {
                    StepSetRun.Answer(f => f is MppcInputSignalAlignmentDialog, f => { });
                    SendBlock(new ushort[] { 600, 700, 0, 0, 0 });
                    StepSetRun.Answer(f => f is MppcInputSignalAlignmentDialog && StepSetRun.AllControls(f).OfType<Button>().Single(b => b.Text == "Accept").Enabled, f => StepSetRun.Click(f, "Accept"));
                    Thread.Sleep(2000);
                    StepSetRun.Answer(f => f is MppcInputSignalAlignmentDialog, f => StepSetRun.Click(f, "Quit"));
                });

                string[] states;
                try { states = set.Execute(name, serial); }
                finally { done.Cancel(); }
                uploads.Wait();
                operator_.Wait();

                Assert.Equal(new[] { "operator:Succeeded", "serial:Succeeded", "align:Faulted" }, states);
                Assert.Contains("failed to exceed the minimum thresholds", set.Run.Prompts.Single());
                Assert.Contains(",1000,0,600,1000,0,700,FAIL", File.ReadAllText(Path.Combine(set.Run.Dir, "Optics_Reports", "FAM-HEX_MPPC_Alignment.csv")));
            }
        }

        /// <summary>
        /// The operator: each dialog that opens, until done, is answered once with the button the
        /// answer gives for it.
        /// </summary>
        private static Task AnswerEachDialog(CancellationToken done, Func<Form, string> answer) => Task.Run(() =>
        {
            var answered = new HashSet<Form>();
            while (!done.IsCancellationRequested)
            {
                var form = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.IsHandleCreated && f.Visible && !answered.Contains(f));
                if (form == null) { Thread.Sleep(50); continue; }
                answered.Add(form);
                Thread.Sleep(100);
                string button = answer(form);
                form.Invoke(new Action(() => StepSetRun.Click(form, button)));
            }
        });

        /// <summary>The detector reports its upload every 100 ms until the token is cancelled.</summary>
        private static Task RaiseUploads(CancellationToken done)
        {
            return Task.Run(() =>
            {
                while (!done.IsCancellationRequested)
                {
                    Dna2Sim.RaiseEvent((int)NodeIds.Detector, (int)ServiceTypes.Detector, (byte)DetectorEvents.AllDataUploaded);
                    Thread.Sleep(100);
                }
            });
        }

        private static void SendBlock(params ushort[][] chunks)
        {
            var deadline = DateTime.UtcNow.AddSeconds(5);
            using (var client = new TcpClient())
            {
                while (true)
                {
                    try { client.Connect("127.0.0.1", 2000); break; }
                    catch (SocketException) when (DateTime.UtcNow < deadline) { Thread.Sleep(50); }
                }
                var data = new List<byte>(new byte[32 + 3 * 3]);
                for (int c = 0; c < chunks.Length; c++)
                {
                    data.AddRange(BitConverter.GetBytes((ushort)(c == chunks.Length - 1 ? 1 : 0)));
                    data.AddRange(BitConverter.GetBytes((ushort)(chunks[c].Length * 2)));
                    data.AddRange(new byte[4]);
                    foreach (var value in chunks[c])
                        data.AddRange(BitConverter.GetBytes((ushort)(value + 32768)));
                }
                client.GetStream().Write(data.ToArray(), 0, data.Count);
                Thread.Sleep(200);
            }
        }
    }
}
