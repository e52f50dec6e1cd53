/*
 * Runs the lab instrument contexts and the chart tester steps through the sequencing engine and
 * checks the step states, result files and dialogs they leave behind. SimulatedContext builds a
 * context from the factory registered under a description, and Add appends configured step nodes
 * to it. Run wraps the given nodes in one set, saves and reloads it through a StepSetRun, executes
 * it and returns the states as "name:State" strings, which Results complements with the run's
 * results CSV. Tests that open a dialog start an operator task on StepSetRun.Answer before calling
 * Run, because Run does not return until the step ends. Those tests also turn WinForms
 * synchronization context auto-install off, and restore it in a finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components;
using Dna2Components.DiagnosticDevices;
using GenericComponents;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using Tests.StepFramework;
using Xunit;
using static StepSequencing.Sequence;

namespace Tests.Components.DiagnosticDevices
{
    /// <summary>
    /// The lab instruments' contexts (Mensor, Alicat mass flow meter, PM100 and Juno power meters) in simulation,
    /// and the chart testers, run by the engine as SequenceRunner runs them.
    /// </summary>
    public class DiagnosticDeviceTests
    {
        /// <summary>
        /// Despite the name, the context is only simulated when simulation is true; passing false
        /// gives a context that looks for its real device.
        /// </summary>
        private static ContextNode SimulatedContext(string description, bool simulation = true)
        {
            // Single throws unless exactly one registered context factory has this description, so
            // a renamed or duplicated factory fails here rather than later.
            var context = CreateNewContextPrototype(DeviceContextFactories.Single(f => f.Description == description));
            context.Name = description;
            // The prototype's type is only known at run time, so Simulation is set by reflection;
            // a prototype without a public Simulation property makes GetProperty return null and
            // this line throw.
            context.DeviceContextPrototype.GetType().GetProperty("Simulation").SetValue(context.DeviceContextPrototype, simulation);
            return context;
        }

        /// <summary>
        /// Creates a step from the context's own step factories, names it, lets the caller set its
        /// prototype, and appends it after the steps already added, so call order is run order.
        /// </summary>
        private static StepNode Add<TPrototype>(ContextNode context, string description, string name, Action<TPrototype> configure = null)
        {
            var node = CreateNewPrototype(context.DeviceContextPrototype.StepFactories.Single(f => f.Description == description));
            node.Name = name;
            // The cast throws if TPrototype is not the prototype type the factory creates;
            // configure may be left null to keep the defaults.
            configure?.Invoke((TPrototype)node.StepPrototype);
            context.AddNodeAtEnd(node);
            return node;
        }

        /// <summary>
        /// Nodes are added to the root in argument order, so the returned states follow that order,
        /// context steps expanded in place.
        /// </summary>
        private static string[] Run(StepSetRun run, params StepSequencing.Sequence.Node[] nodes)
        {
            var root = CreateNewSet();
            root.Name = "Devices";
            foreach (var node in nodes)
                root.AddNodeAtEnd(node);
            // The set name "devices" also prefixes the results file that Results looks for.
            run.SaveAndLoad(root, "devices");
            run.Execute();
            return run.StepStates();
        }

        /// <summary>
        /// Single throws unless the run's folder holds exactly one results CSV for the "devices"
        /// set.
        /// </summary>
        private static string[] Results(StepSetRun run) => File.ReadAllLines(Directory.GetFiles(run.Dir, "devices Results_*.csv").Single());

        /// <summary>
        /// Only the contexts are set to simulation: their steps reach no serial port or meter and give 0.
        /// </summary>
        [Fact]
        public void SimulatedContextsRunTheirSteps()
        {
            var mensor = SimulatedContext("Mensor Pressure Controller");
            Add<MensorSetModeStepFactory.MensorSetModeStepPrototype>(mensor, MensorSetModeStep.StepDescription, "mode", p => p.Mode = Mensor.Modes.Control);
            Add<MensorSetVacuumPressureStepPrototype>(mensor, MensorSetVacuumPressureStep.StepDescription, "pressure", p => p.DesiredPressure = -5);
            Add<Mensor_ReadPressureStepFactory.Mensor_ReadPressureStepPrototype>(mensor, Mensor_ReadPressureStep.StepDescription, "read pressure");
            Add<Mensor_SendCommandStepFactory.Mensor_SendCommandStepPrototype>(mensor, Mensor_SendCommandStep.StepDescription, "vent", p => p.CommandText = "Vent");
            var flow = SimulatedContext("Mass Flow Meter");
            Add<MassFlowMeter_ReadRateStepFactory.MassFlowMeter_ReadRateStepPrototype>(flow, MassFlowMeter_ReadRateStep.StepDescription, "read flow");
            Add<MassFlowMeter_SendCommandStepFactory.MassFlowMeter_SendCommandStepPrototype>(flow, MassFlowMeter_SendCommandStep.StepDescription, "flow command", p => p.Command = "A\r");
            var juno = SimulatedContext("Juno");
            Add<Juno_SetWaveLengthFactory.Juno_SetWaveLengthPrototype>(juno, Juno_SetWaveLength.StepDescription, "wavelength", p => p.WaveLength = 550);
            Add<Juno_ReadSensorStepFactory.Juno_ReadSensorStepPrototype>(juno, Juno_ReadSensorStep.StepDescription, "read power");
            Add<Juno_DisconnectSensorStepFactory.Juno_DisconnectSensorStepPrototype>(juno, Juno_DisconnectSensorStep.StepDescription, "disconnect");
            using (var run = new StepSetRun())
            {
                var logPath = StepSetRun.Step<object>(CurrentDirectoryToLogPathStep.StepDescription, "log path");
                // Expected order: the log path step, then each context's steps in the order Add
                // appended them.
                Assert.Equal(new[] { "log path", "mode", "pressure", "read pressure", "vent", "read flow", "flow command", "wavelength", "read power", "disconnect" }.Select(s => s + ":Succeeded"),
                    Run(run, logPath, mensor, flow, juno));
                var results = Results(run);
                // Each checked row reads state, step name, output label and value; every simulated
                // read gives 0.
                Assert.Contains("Succeeded,read pressure,Pressure (PSI),0", results);
                Assert.Contains("Succeeded,read flow,Flow Rate (SCCM),0", results);
                Assert.Contains("Succeeded,read power,Power from Juno (nw),0", results);
            }
        }

        /// <summary>
        /// Without simulation the context looks for its serial device, which is absent: it fails to open and
        /// its steps do not run.
        /// </summary>
        [Fact]
        public void MensorContextWithoutItsDeviceFailsToOpen()
        {
            var mensor = SimulatedContext("Mensor Pressure Controller", false);
            Add<Mensor_ReadPressureStepFactory.Mensor_ReadPressureStepPrototype>(mensor, Mensor_ReadPressureStep.StepDescription, "read pressure");
            using (var run = new StepSetRun())
            {
                // NotExecuted rather than Faulted: the context failed to open, so its step never
                // started.
                Assert.Equal(new[] { "read pressure:NotExecuted" }, Run(run, mensor));
                Assert.Contains(run.Prompts, p => p.Contains("Connection to Mensor failed"));
            }
        }

        /// <summary>
        /// The operator saves the alignment: a row in the LED type's CSV and a PDF report; the power of the
        /// simulated meter (0) passes a threshold below it and fails one above it.
        /// </summary>
        [Theory]
        [InlineData(-1.0, "align:Succeeded", "PASS")]
        [InlineData(7.0, "align:Faulted", "FAIL")]
        public void LedAlignmentSavedAndJudgedAgainstTheThreshold(double threshold, string state, string verdict)
        {
            // Stops creating the dialog's controls from installing a WinForms synchronization
            // context on the creating thread; the finally puts the default back for later tests.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-42");
                var operatorName = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "operator", p => p.FixedText = "Ann");
                var pm100 = SimulatedContext("PM100USB");
                var align = Add<AlignLedStepFactory.AlignLedStepPrototype>(pm100, AlignLedStep.StepDescription, "align", p => p.Threshold = threshold);
                StepSetRun.Map(align, "Instrument Serial Number", serial, "Output Value");
                StepSetRun.Map(align, "Operator", operatorName, "Output Value");
                using (var run = new StepSetRun())
                {
                    // Waits for the alignment dialog and clicks Save; it must run beside Run,
                    // which blocks until the dialog is answered.
                    var operatorTask = Task.Run(() => StepSetRun.Answer(f => f is LedAlignmentDialog, f => StepSetRun.Click(f, "Save")));
                    Assert.Equal(new[] { "serial:Succeeded", "operator:Succeeded", state }, Run(run, serial, operatorName, pm100));
                    operatorTask.Wait();
                    string reports = Path.Combine(run.Dir, "Optics_Reports");
                    // No LED type is set on the prototype, so the file name carries the enum's
                    // default value; only the second line of the file is checked.
                    var row = File.ReadAllLines(Path.Combine(reports, "LED_Alignment_" + default(Dna2Components.DR.LedType) + ".csv"))[1];
                    // With the simulated power 0, threshold -1 gives a row ending
                    // ",SN-42,Ann,0,-1,PASS" and threshold 7 one ending ",0,7,FAIL".
                    Assert.EndsWith(",SN-42,Ann,0," + threshold + "," + verdict, row);
                    Assert.Single(Directory.GetFiles(reports, "*.pdf"));
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        /// <summary>
        /// The operator closes the alignment dialog without saving: the step fails and the dialog is disposed,
        /// which ends the loop reading the meter.
        /// </summary>
        [Fact]
        public void LedAlignmentClosedWithoutSavingFailsAndDisposesTheDialog()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-42");
                var operatorName = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "operator", p => p.FixedText = "Ann");
                var pm100 = SimulatedContext("PM100USB");
                var align = Add<AlignLedStepFactory.AlignLedStepPrototype>(pm100, AlignLedStep.StepDescription, "align");
                StepSetRun.Map(align, "Instrument Serial Number", serial, "Output Value");
                StepSetRun.Map(align, "Operator", operatorName, "Output Value");
                using (var run = new StepSetRun())
                {
                    Form dialog = null;
                    // The form is kept so its disposal can be checked after the run; Close on the
                    // window stands in for leaving without Save.
                    var operatorTask = Task.Run(() => StepSetRun.Answer(f => f is LedAlignmentDialog, f => { dialog = f; f.Close(); }));
                    Assert.Equal(new[] { "serial:Succeeded", "operator:Succeeded", "align:Faulted" }, Run(run, serial, operatorName, pm100));
                    operatorTask.Wait();
                    Assert.Contains(run.Prompts, p => p.Contains("Step exited without saving data"));
                    // The dialog must be disposed, not merely hidden, for the meter-reading loop
                    // to stop.
                    Assert.True(dialog.IsDisposed);
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        /// <summary>
        /// The sine/cosine chart is fed while shown; closed by the operator, with its button or the window's
        /// frame, it is saved as SinCos.png.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ChartTesterShowsAndSavesTheChart(bool closeButton)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The chart is saved in the process's current directory, not the run's folder, so the
            // file is deleted in the finally even when an assert fails.
            string png = Path.Combine(Environment.CurrentDirectory, "SinCos.png");
            try
            {
                using (var run = new StepSetRun())
                {
                    var operatorTask = Task.Run(() => StepSetRun.Answer(f => f is LineChartDialog, f =>
                    {
                        // Both paths must save the chart: the dialog's Close button, or closing
                        // the window frame directly.
                        if (closeButton) StepSetRun.Click(f, "Close"); else f.Close();
                    }));
                    Assert.Equal(new[] { "chart:Succeeded" }, Run(run, StepSetRun.Step<object>(ChartTesterStep.StepDescription, "chart")));
                    operatorTask.Wait();
                    Assert.True(new FileInfo(png).Length > 0);
                }
            }
            finally
            {
                // File.Delete does nothing if the file was never written, so this cleanup cannot
                // itself throw for a missing file.
                File.Delete(png);
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        /// <summary>
        /// The Juno test step's chart shows the elapsed time until the operator closes it; then the time
        /// is no longer updated.
        /// </summary>
        [Fact]
        public void JunoTestChartIsNoLongerUpdatedOnceClosed()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                var juno = SimulatedContext("Juno");
                Add<Juno_TestStepFactory.Juno_TestStepPrototype>(juno, Juno_TestStep.StepDescription, "juno test");
                using (var run = new StepSetRun())
                {
                    OxyPlot.PlotModel plot = null;
                    var operatorTask = Task.Run(() => StepSetRun.Answer(f => f is LineChartDialog, f =>
                    {
                        // The plot model is taken before closing so its subtitle can still be read
                        // after the dialog is gone.
                        plot = StepSetRun.AllControls(f).OfType<PlotView>().Single().Model;
                        StepSetRun.Click(f, "Close");
                    }));
                    Assert.Equal(new[] { "juno test:Succeeded" }, Run(run, juno));
                    operatorTask.Wait();
                    // The first pause lets any update already under way land; the second gives 500
                    // ms in which a still-running updater would change the subtitle.
                    Thread.Sleep(300);
                    string shown = plot.Subtitle;
                    Thread.Sleep(500);
                    Assert.StartsWith("time = ", shown);
                    Assert.Equal(shown, plot.Subtitle);
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        /// <summary>
        /// The bar rises by 1 a tick to 100 and is laid out without error; the step ends once the operator
        /// closes the window.
        /// </summary>
        [Fact]
        public void BarChartTesterFillsTheBarUntilClosed()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                using (var run = new StepSetRun())
                {
                    double value = 0;
                    Exception error = null;
                    var operatorTask = Task.Run(() =>
                    {
                        Form chart = null;
                        // Answer returns once the bar chart window is found; the handler only
                        // keeps a reference so the polling below runs off the UI thread.
                        StepSetRun.Answer(f => f is UserControlBarChart, f => chart = f);
                        var bar = (BarSeries)StepSetRun.AllControls(chart).OfType<PlotView>().Single().Model.Series.Single();
                        var until = DateTime.UtcNow.AddSeconds(20);
                        // Polls every 100 ms, for at most 20 s, until the single bar reaches 100.
                        while (bar.Items[0].Value < 100 && DateTime.UtcNow < until)
                            Thread.Sleep(100);
                        // The extra 300 ms lets further ticks show; the value read must still be
                        // exactly 100, so the bar must stop there.
                        Thread.Sleep(300);
                        value = bar.Items[0].Value;
                        // OxyPlot keeps the last exception thrown while laying out or rendering;
                        // null means every layout so far succeeded.
                        error = bar.PlotModel.GetLastPlotException();
                        // The form belongs to the UI thread, so Close is marshalled with Invoke;
                        // closing it is what lets the step end and Run return.
                        chart.Invoke(new Action(chart.Close));
                    });
                    Assert.Equal(new[] { "bars:Succeeded" }, Run(run, StepSetRun.Step<object>(BarChartTesterStep.StepDescription, "bars")));
                    operatorTask.Wait();
                    Assert.Equal(100, value);
                    Assert.Null(error);
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }
    }
}
