/*
 * Runs configuration steps of the Dna2 context through Dna2SystemSet. Each test builds a short
 * sequence of step prototypes, runs it with Execute, and checks the reported step states, output
 * values, operator prompts and report files. xUnit creates a new instance per test, so each test
 * gets its own temp station folder: it becomes the current directory and holds a calibration list
 * and the node JSON files that ConfigFile writes, and Dispose restores the directory and deletes
 * the folder. Dialogs are answered by a task started before Execute and waited on after it. Enter
 * fills an input dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components;
using Dna2DLib;
using GenericComponents;
using StepSequencing;
using Tests.Components.BottleFanController;
using Tests.StepFramework;
using Xunit;

namespace Tests.Components.Root
{
    /// <summary>
    /// Node configuration from files, API version, event injection and bus traffic steps of the "Dna2 System"
    /// context, run by the engine over TCP to the Dna2 stand-in (device file data/components/Root/config.json:
    /// every node of the instrument; AxisY rejects config writes and saves and has another API version).
    /// </summary>
    public class ConfigFileTests : IDisposable
    {
        /// <summary>
        /// Every set in this class is opened on this device file; its AxisY node behaves
        /// differently from AxisX, which the AxisY theory cases rely on.
        /// </summary>
        private const string DeviceFile = "../Root/config.json";
        /// <summary>
        /// A new GUID per instance keeps each test's files apart from every other test's files.
        /// </summary>
        private readonly string _station = Path.Combine(Path.GetTempPath(), "root-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor changes the current directory, so that Dispose can put
        /// it back.
        /// </summary>
        private readonly string _workingDirectory = Environment.CurrentDirectory;

        public ConfigFileTests()
        {
            Directory.CreateDirectory(Path.Combine(_station, "Configuration"));
            // The calibration list names only Axis_MaxSpeed for HandlerXAxis;
            // StandardConfigKeepsTheSavedCalibration depends on this to see MaxSpeed kept while
            // MinSpeed is reset.
            File.WriteAllText(Path.Combine(_station, "Configuration", "CalibrationValues.json"),
                "{\"Nodes\": {\"HandlerXAxis\": {\"CalibrationValues\": [\"Axis_MaxSpeed\"]}}}");
            // The current directory is process-wide state, so it stays changed until Dispose
            // restores it.
            Environment.CurrentDirectory = _station;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _workingDirectory;
            // The recursive delete removes the node JSON files and everything else written under
            // the station folder.
            Directory.Delete(_station, true);
        }

        /// <summary>A node's standard configuration file in mm (0.5 mm a step: 250 mm/s is 500 on the node).</summary>
        private string ConfigFile(NodeIds node, double maxSpeed = 250, double minSpeed = 12.5)
        {
            // The file is named after the enum value, for example AxisX.json, and is rewritten on
            // every call, so callers must copy it before calling again.
            string json = Path.Combine(_station, node + ".json");
            // With the defaults, MaxSpeed 250 at a 0.5 step gives 500 on the node and MinSpeed
            // 12.5 gives 25, which are the values the theories expect.
            File.WriteAllText(json, "{\"NodeName\": \"" + node + "\", \"Conversions\": {\"Stage\": {\"Step\": 0.5}}, \"Services\": {\"Axis\": {\"MaxSpeed\": "
                + maxSpeed + ", \"MinSpeed\": " + minSpeed + "}}}");
            return json;
        }

        /// <summary>
        /// Looks up the named step's rendered node and returns its "Config Value" double output,
        /// which get and display steps fill.
        /// </summary>
        private static double Output(Dna2SystemSet set, string step) =>
            ((RenderedStepNode)set.Run.Node(step)).OutputStorage.DoubleOutputs["Config Value"].Get();

        /// <summary>
        /// The configuration file is loaded to the node, then loaded again and read back by the update step, made
        /// permanent, and read into the .cfg (CSV) and PDF report. A node that keeps none of the values written
        /// fails the update, naming each value, and the save.
        /// </summary>
        [Theory]
        [InlineData(NodeIds.AxisX, "Succeeded", "500", "25")]
        [InlineData(NodeIds.AxisY, "Faulted", "0", "0")]
        public void ConfigFileIsLoadedReadBackMadePermanentAndReported(NodeIds node, string written, string maxSpeed, string minSpeed)
        {
            // Default speeds are used, so the expected node values are 500 and 25.
            string json = ConfigFile(node);
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                // Built outside the set and passed to Execute, which reports it first; its fixed
                // text prefixes the report file names.
                var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-2");
                set.Add<LoadConfigToNodeStepFactory.LoadConfigToNodeStepPrototype>(LoadConfigToNodeStep.StepDescription, "load", p =>
                {
                    p.NodeId = node;
                    p.JsonConfigPath = json;
                });
                var update = set.Add<UpdateNodeConfigFromFileStepFactory.UpdateNodeConfigFromFileStepPrototype>(UpdateNodeConfigFromFileStep.StepDescription, "update", p =>
                {
                    p.NodeId = node;
                    p.JsonConfigPath = json;
                });
                set.Add<MakeConfigChangesPermanentStepFactory.MakeConfigChangesPermanentStepPrototype>(MakeConfigChangesPermanentStep.StepDescription, "permanent", p =>
                {
                    p.NodeId = node;
                    p.NodeService = ServiceTypes.Axis;
                });
                var save = set.Add<SaveNodeConfigToCsvPdfStepFactory.SaveNodeConfigToCsvPdfStepPrototype>(SaveNodeConfigToCsvPdfStep.StepDescription, "save", p =>
                {
                    p.NodeId = node;
                    p.JsonConfigPath = json;
                });
                // The serial output feeds both the update and save steps, so their files start
                // with "SN-2-".
                StepSetRun.Map(update, "Instrument serial number", serial, "Output Value");
                StepSetRun.Map(save, "Serial number", serial, "Output Value");
                // Without this, the AxisY run would stop at the failed update and the save and its
                // reports would not be checked.
                set.Run.ContinueAfterError = true;
                // Only a node that keeps the values shows the "Update Complete" dialog, so for
                // AxisY no answering task is started and done stays null.
                var done = written == "Succeeded" ? Task.Run(() => StepSetRun.Answer(f => f.Text == "Update Complete", f => StepSetRun.Click(f, "OK"))) : null;

                // For AxisY both the update and permanent steps fail, yet the save still succeeds
                // and reports what the node holds.
                Assert.Equal(new[] { "serial:Succeeded", "load:Succeeded", "update:" + written, "permanent:" + written, "save:Succeeded" }, set.Execute(serial));
                // Waiting surfaces any exception from the answering task, so a missing dialog
                // fails the test.
                done?.Wait();
                if (written == "Faulted")
                {
                    // One prompt must list both mismatches: 250 mm/s becomes 500 and 12.5 becomes
                    // 25, and AxisY reads back 0 for each.
                    Assert.Contains(set.Run.Prompts, p => p.Contains("For config parameter MaxSpeed a value of 500 was written but a value of 0 was read back")
                        && p.Contains("For config parameter MinSpeed a value of 25 was written but a value of 0 was read back"));
                    // The permanent step fails on AxisY with a timeout because that node rejects
                    // saves.
                    Assert.Contains(set.Run.Prompts, p => p.Contains("Step failed while Saving config changes with a response of:  Timeout"));
                }
                // Single demands exactly one matching report; the wildcard covers the part of the
                // name that varies per run.
                var cfg = File.ReadAllLines(Directory.GetFiles(set.Run.Dir, "SN-2-" + node + "-configuration-*.cfg").Single());
                // A header plus one row per Axis value in node units: 500 and 25 for AxisX, and 0
                // and 0 for AxisY.
                Assert.Equal(new[] { "Node Id,Config Id,Value", node + ",Axis_MaxSpeed," + maxSpeed, node + ",Axis_MinSpeed," + minSpeed }, cfg);
                Assert.Single(Directory.GetFiles(set.Run.Dir, "SN-2-" + node + "-configuration-*.pdf"));
            }
        }

        /// <summary>
        /// The calibration values of a node are saved (JSON, CSV, PDF) and kept when the node is set to its standard
        /// configuration: only the other values that differ are written and saved, and the operator is told which.
        /// </summary>
        [Fact]
        public void StandardConfigKeepsTheSavedCalibration()
        {
            // The standard file sets MaxSpeed to 500 and MinSpeed to 25 on the node.
            string json = ConfigFile(NodeIds.HandlerXAxis);
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-3");
                // Both values are first set away from standard (480 and 30), so the standard step
                // has something to change.
                set.Add<SetConfigValueStepFactory.SetConfigValueStepPrototype>(SetConfigValueStep.StepDescription, "max", p => Config(p, NodeIds.HandlerXAxis, AllConfigurationIds.Axis_MaxSpeed, 480));
                set.Add<SetConfigValueStepFactory.SetConfigValueStepPrototype>(SetConfigValueStep.StepDescription, "min", p => Config(p, NodeIds.HandlerXAxis, AllConfigurationIds.Axis_MinSpeed, 30));
                // Saves only the values the calibration list names for HandlerXAxis, which here is
                // Axis_MaxSpeed.
                var calibration = set.Add<SaveCalibrationValuesToFileStepFactory.SaveCalibrationValuesToFileStepPrototype>(SaveCalibrationValuesToFileStep.StepDescription, "calibration", p => p.NodeId = NodeIds.HandlerXAxis);
                var standard = set.Add<UpdateNodeToStdConfigValuesStepFactory.UpdateNodeToStdConfigValuesStepPrototype>(UpdateNodeToStdConfigValuesStep.StepDescription, "standard", p =>
                {
                    p.NodeId = NodeIds.HandlerXAxis;
                    p.JsonConfigPath = json;
                });
                set.Add<GetConfigValueStepFactory.GetConfigValueStepPrototype>(ConfigValueGetStep.StepDescription, "get max", p => Get(p, AllConfigurationIds.Axis_MaxSpeed));
                set.Add<GetConfigValueStepFactory.GetConfigValueStepPrototype>(ConfigValueGetStep.StepDescription, "get min", p => Get(p, AllConfigurationIds.Axis_MinSpeed));
                StepSetRun.Map(calibration, "Instrument serial number", serial, "Output Value");
                StepSetRun.Map(standard, "Serial number", serial, "Output Value");
                // The "Configuration Updated" dialog tells the operator which values changed; it
                // is answered in the background because Execute blocks.
                var told = Task.Run(() => StepSetRun.Answer(f => f.Text == "Configuration Updated", f => StepSetRun.Click(f, "OK")));

                Assert.Equal(new[] { "serial", "max", "min", "calibration", "standard", "get max", "get min" }.Select(s => s + ":Succeeded"), set.Execute(serial));
                told.Wait();
                // MaxSpeed keeps its calibrated 480, while MinSpeed goes from 30 back to the
                // standard 25.
                Assert.Equal(new[] { 480.0, 25.0 }, new[] { Output(set, "get max"), Output(set, "get min") });
                // The CSV is compared as exact text: a name row and a value row, each ending in a
                // comma, holding only the one calibration value.
                Assert.Equal("Axis_MaxSpeed,\n480,", File.ReadAllText(Directory.GetFiles(set.Run.Dir, "SN-3-HandlerXAxis_Calibration_*.csv").Single()));
                Assert.Contains("\"MaxSpeed\":480", File.ReadAllText(Directory.GetFiles(set.Run.Dir, "SN-3-HandlerXAxis_Calibration_*.json").Single()));
                // Only MinSpeed is listed as changed; MaxSpeed is left out because it is a
                // calibration value.
                Assert.Equal(new[] { "Node Id,Config Id,Expected Value, Actual Value", "HandlerXAxis,Axis_MinSpeed,25," },
                    File.ReadAllLines(Directory.GetFiles(set.Run.Dir, "SN-3-HandlerXAxis-update_to_std_config-*.cfg").Single()));
            }
        }

        private static void Config(SetConfigValueStepFactory.SetConfigValueStepPrototype p, NodeIds node, AllConfigurationIds id, double value)
        {
            p.NodeId = node;
            p.ConfigurationId = id;
            p.Value = value;
        }

        /// <summary>
        /// The node defaults to HandlerXAxis, so only the AxisX callers pass a node.
        /// </summary>
        private static void Get(GetConfigValueStepFactory.GetConfigValueStepPrototype p, AllConfigurationIds id, NodeIds node = NodeIds.HandlerXAxis)
        {
            p.NodeId = node;
            p.ConfigurationId = id;
        }

        /// <summary>The newest backup of a node's configuration in the report folder is loaded to the node.</summary>
        [Fact]
        public void NewestBackupIsRestoredToTheNode()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                // Each entry is a name suffix and a MaxSpeed in mm/s, split at the colon. They are
                // copied out of time order, so the step has to choose by timestamp, not by copy
                // order. The second entry has the latest timestamp and 240 mm/s.
                foreach (var backup in new[] { "2026-01-05_08-00-00:200", "2026-03-01_09-30-00:240", "2026-02-11_17-45-00:220" })
                    File.Copy(ConfigFile(NodeIds.AxisX, double.Parse(backup.Split(':')[1])),
                        Path.Combine(set.Run.Dir, Utils.CfgFileBackUpNameBase("AxisX") + backup.Split(':')[0] + ".json"));
                // No path is given; the step finds the backups in the run folder by their name
                // base.
                set.Add<LoadBackupConfigToNodeStepFactory.LoadBackupConfigToNodeStepPrototype>(LoadBackupConfigToNodeStep.StepDescription, "restore", p => p.NodeId = NodeIds.AxisX);
                set.Add<GetConfigValueStepFactory.GetConfigValueStepPrototype>(ConfigValueGetStep.StepDescription, "get", p => Get(p, AllConfigurationIds.Axis_MaxSpeed, NodeIds.AxisX));

                Assert.Equal(new[] { "restore:Succeeded", "get:Succeeded" }, set.Execute());
                // The newest backup's 240 mm/s at 0.5 mm a step gives 480 on the node; the other
                // two would give 400 or 440.
                Assert.Equal(480, Output(set, "get"));
            }
        }

        /// <summary>
        /// In a simulated context, steps set to simulation reach no node: they succeed with no node connected and
        /// write no report.
        /// </summary>
        [Fact]
        public void SimulatedStepsReachNoNode()
        {
            string json = ConfigFile(NodeIds.HandlerXAxis);
            // Both the set and each step are put in simulation, so none of them talks to the node.
            using (var set = new Dna2SystemSet(DeviceFile, simulation: true))
            {
                var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-4");
                set.Add<CheckNodePresenceStepFactory.CheckNodePresenceStepPrototype>(CheckNodePresenceStep.StepDescription, "presence", p =>
                {
                    p.NodeId = NodeIds.HandlerXAxis;
                    p.Simulation = true;
                });
                set.Add<GetUserConfigurationStepFactory.GetUserConfigurationStepPrototype>(GetUserConfigurationStep.StepDescription, "user", p =>
                {
                    p.NodeId = NodeIds.HandlerXAxis;
                    p.Simulation = true;
                });
                set.Add<SetConfigValueByPercentageStepFactory.SetConfigValueByPercentageStepPrototype>(SetConfigValueByPercentageStep.StepDescription, "half", p =>
                {
                    p.NodeId = NodeIds.HandlerXAxis;
                    p.ConfigurationId = AllConfigurationIds.Axis_MaxSpeed;
                    p.Percentage = 50;
                    p.Simulation = true;
                });
                set.Add<DisplayConfigValueStepFactory.DisplayConfigValueStepPrototype>(DisplayConfigValueStep.StepDescription, "display", p =>
                {
                    p.NodeId = NodeIds.HandlerXAxis;
                    p.ConfigurationId = AllConfigurationIds.Axis_MaxSpeed;
                    p.Simulation = true;
                });
                var calibration = set.Add<SaveCalibrationValuesToFileStepFactory.SaveCalibrationValuesToFileStepPrototype>(SaveCalibrationValuesToFileStep.StepDescription, "calibration", p =>
                {
                    p.NodeId = NodeIds.HandlerXAxis;
                    p.Simulation = true;
                });
                var save = set.Add<SaveNodeConfigToCsvPdfStepFactory.SaveNodeConfigToCsvPdfStepPrototype>(SaveNodeConfigToCsvPdfStep.StepDescription, "save", p =>
                {
                    p.NodeId = NodeIds.HandlerXAxis;
                    p.JsonConfigPath = json;
                    p.Simulation = true;
                });
                StepSetRun.Map(calibration, "Instrument serial number", serial, "Output Value");
                StepSetRun.Map(save, "Serial number", serial, "Output Value");
                // If a simulated step did reach the node and fail, the run would still go on, and
                // the state check would show which step failed.
                set.Run.ContinueAfterError = true;

                Assert.Equal(new[] { "serial", "presence", "user", "half", "display", "calibration", "save" }.Select(s => s + ":Succeeded"), set.Execute(serial));
                // Neither the calibration step nor the save step writes a file with the "SN-4-"
                // serial prefix.
                Assert.Empty(Directory.GetFiles(set.Run.Dir, "SN-4-*"));
            }
        }

        /// <summary>The user configuration of a node is its board ident record, given as outputs.</summary>
        [Fact]
        public void UserConfigurationIsTheNodesIdent()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                set.Add<GetUserConfigurationStepFactory.GetUserConfigurationStepPrototype>(GetUserConfigurationStep.StepDescription, "user", p => p.NodeId = NodeIds.AxisX);

                Assert.Equal(new[] { "user:Succeeded" }, set.Execute());
                // The ident record fields are read as string outputs of the "user" step.
                var outputs = ((RenderedStepNode)set.Run.Node("user")).OutputStorage.StringOutputs;
                Assert.Equal(new[] { "3.1", "1.2", "SN-AX-7", "MOD-9" },
                    new[] { "Firmware Version", "Bootloader Version", "Serial Number", "Module Serial Number" }.Select(o => outputs[o].Get()));
            }
        }

        /// <summary>
        /// A value is scaled to a percentage of what the node holds, then set to what the operator enters (asked
        /// again after an entry that is no number) and shown to the operator.
        /// </summary>
        [Fact]
        public void ConfigValueIsScaledAndSetFromTheOperatorsEntry()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                // MaxSpeed is set to a known 500 first, so the percentage step has a fixed base.
                set.Add<SetConfigValueStepFactory.SetConfigValueStepPrototype>(SetConfigValueStep.StepDescription, "max", p => Config(p, NodeIds.AxisX, AllConfigurationIds.Axis_MaxSpeed, 500));
                set.Add<SetConfigValueByPercentageStepFactory.SetConfigValueByPercentageStepPrototype>(SetConfigValueByPercentageStep.StepDescription, "half", p =>
                {
                    p.NodeId = NodeIds.AxisX;
                    p.ConfigurationId = AllConfigurationIds.Axis_MaxSpeed;
                    p.Percentage = 50;
                });
                set.Add<GetConfigValueStepFactory.GetConfigValueStepPrototype>(ConfigValueGetStep.StepDescription, "get half", p => Get(p, AllConfigurationIds.Axis_MaxSpeed, NodeIds.AxisX));
                set.Add<SetConfigValueFromUserInputStepFactory.SetConfigValueFromUserInputStepPrototype>(SetConfigValueFromUserInputStep.StepDescription, "entered", p =>
                {
                    p.NodeId = NodeIds.AxisX;
                    p.ConfigurationId = AllConfigurationIds.Axis_MaxSpeed;
                });
                set.Add<DisplayConfigValueStepFactory.DisplayConfigValueStepPrototype>(DisplayConfigValueStep.StepDescription, "display", p =>
                {
                    p.NodeId = NodeIds.AxisX;
                    p.ConfigurationId = AllConfigurationIds.Axis_MaxSpeed;
                });
                // The answers must come in the order the steps show their dialogs: an invalid
                // entry, its message box, a valid entry, then the display dialog.
                var operatorTask = Task.Run(() =>
                {
                    Enter("fast");
                    StepSetRun.Answer(f => f.GetType().Name == "MessageBoxForm", f => StepSetRun.Click(f, "OK"));
                    Enter("320");
                    StepSetRun.Answer(f => f.Text == "Display Config Value", f => StepSetRun.Click(f, "OK"));
                });

                Assert.Equal(new[] { "max", "half", "get half", "entered", "display" }.Select(s => s + ":Succeeded"), set.Execute());
                operatorTask.Wait();
                // 50 percent of 500 gives 250.
                Assert.Equal(250, Output(set, "get half"));
                // The display step's output holds the 320 the operator entered.
                Assert.Equal(320, Output(set, "display"));
            }
        }

        /// <summary>
        /// Only a visible InputDialog is matched; its txtResponse box is filled and the dialog is
        /// confirmed with OK.
        /// </summary>
        private static void Enter(string text) => StepSetRun.Answer(f => f is InputDialog && f.Visible, f =>
        {
            StepSetRun.AllControls(f).Single(c => c.Name == "txtResponse").Text = text;
            StepSetRun.Click(f, "OK");
        });

        /// <summary>The node's services answer whether their API version matches; a step without a service fails.</summary>
        [Theory]
        [InlineData(NodeIds.AxisX, ServiceTypes.Axis, "Succeeded", true)]
        [InlineData(NodeIds.AxisY, ServiceTypes.Axis, "Succeeded", false)]
        [InlineData(NodeIds.AxisX, ServiceTypes.Unknown, "Faulted", false)]
        public void ApiVersionIsVerified(NodeIds node, ServiceTypes service, string state, bool matching)
        {
            // AxisX matches its API version, while AxisY answers successfully with a different
            // version. A step with the Unknown service type fails, and its output stays false.
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                set.Add<VerifyApiVersionStepFactory.VerifyApiVersionStepPrototype>(VerifyApiVersionStep.StepDescription, "api", p =>
                {
                    p.NodeId = node;
                    p.ServiceType = service;
                });
                set.Run.ContinueAfterError = true;

                Assert.Equal(new[] { "api:" + state }, set.Execute());
                // The output is read even after a failed step, so it must be set to false in that
                // case too.
                Assert.Equal(matching, ((RenderedStepNode)set.Run.Node("api")).OutputStorage.BooleanOutputs["Is Api matching"].Get());
            }
        }

        /// <summary>
        /// A QP event injected into a node makes it raise the event that an event set waits for; reserved event ids
        /// and addresses that are no board are refused before anything is sent.
        /// </summary>
        [Theory]
        [InlineData(NodeIds.AxisX, 5, null)]
        [InlineData(NodeIds.AxisX, 3, "Invalid QP Event for Event Injection: 3.")]
        [InlineData(NodeIds.Brodcast, 5, "Node does not support Event Injection. Node: Brodcast.")]
        [InlineData(NodeIds.MulticastGroup2, 5, "Invalid CAN ID for Event Injection: MulticastGroup2.")]
        public void InjectedEventIsRaisedByTheNode(NodeIds node, byte eventId, string error)
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            using (var aborted = new EventSet(NodeIds.AxisX, ServiceTypes.Axis, (byte)AxisEvents.AxisAborted))
            {
                set.Add<InjectEventStepFactory.InjectEventStepPrototype>(InjectEventStep.StepDescription, "inject", p =>
                {
                    p.NodeAddress = node;
                    p.EventID = eventId;
                });
                set.Run.ContinueAfterError = true;
                // It is activated before Execute, so an event raised during the step is not
                // missed.
                aborted.Activate(EventSet.WaitTypes.Any);

                Assert.Equal(new[] { "inject:" + (error == null ? "Succeeded" : "Faulted") }, set.Execute());
                // A valid injection gets up to 5000 ms to raise the event. A refused one is given
                // only 300 ms, and Wait must return false.
                Assert.Equal(error == null, aborted.Wait(error == null ? 5000u : 300u));
                if (error != null)
                    Assert.Contains(error, set.Run.Prompts.Single());
            }
        }

        /// <summary>
        /// Heartbeat requests go to every node of the instrument without waiting, as many rounds as the operator
        /// enters, and the step ends once every reply has come back; an entry that is no count fails it.
        /// </summary>
        [Theory]
        [InlineData("3", "Succeeded")]
        [InlineData("0", "Faulted")]
        public void OverlappingTrafficIsAnsweredByEveryNode(string rounds, string state)
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                // The step needs no prototype settings; the round count comes from the operator.
                set.Add<object>(GenerateOverlappingTrafficStep.StepDescription, "traffic");
                set.Run.ContinueAfterError = true;
                // The count is typed into the input dialog. "3" runs three rounds, while "0" fails
                // the step.
                var operatorTask = Task.Run(() => Enter(rounds));

                Assert.Equal(new[] { "traffic:" + state }, set.Execute());
                operatorTask.Wait();
                if (state == "Faulted")
                    Assert.Contains("0 is not a valid number of iterations", set.Run.Prompts.Single());
            }
        }
    }
}
