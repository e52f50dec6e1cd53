/*
 * Runs axis configuration, backup and board ident steps against the instrument device file. It
 * uses the same per-test station folder and current directory handling as ConfigFileTests, but the
 * calibration list names no nodes. The verify and backup tests write AxisX.json themselves and
 * check the prompts and report files in the run folder. One test repeats the backup under a
 * decimal-comma culture and restores both culture settings in finally. The ident test answers the
 * node selection dialog from a background task, and the last test builds a bare StepSetRun set by
 * hand.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components;
using Dna2DLib;
using GenericComponents;
using Tests.Components.BottleFanController;
using Tests.StepFramework;
using Xunit;

namespace Tests.Components.Root
{
    /// <summary>
    /// Node configuration and board ident steps of the "Dna2 System" context, run by the engine over TCP to
    /// the Dna2 stand-in (device file data/components/Root/instrument.json).
    /// </summary>
    public class RootTests : IDisposable
    {
        private const string DeviceFile = "../Root/instrument.json";
        private readonly string _station = Path.Combine(Path.GetTempPath(), "root-" + Guid.NewGuid().ToString("N"));
        private readonly string _workingDirectory = Environment.CurrentDirectory;

        public RootTests()
        {
            Directory.CreateDirectory(Path.Combine(_station, "Configuration"));
            // No node has calibration values here.
            File.WriteAllText(Path.Combine(_station, "Configuration", "CalibrationValues.json"), "{\"Nodes\": {}}");
            Environment.CurrentDirectory = _station;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _workingDirectory;
            Directory.Delete(_station, true);
        }

        /// <summary>
        /// Two values are written to the axis node in steps and read back: by the get step, by the verify step
        /// against a standard configuration file in mm (0.5 mm a step: 250 mm/s is 500; any other value fails
        /// it, naming both) and by the backup, whose CSV holds the values read.
        /// </summary>
        [Theory]
        [InlineData(250, "verify:Succeeded")]
        [InlineData(300, "verify:Faulted")]
        public void ConfigWrittenIsReadBackVerifiedAndBackedUp(int expectedMaxSpeed, string verified)
        {
            string json = Path.Combine(_station, "AxisX.json");
            // At 0.5 mm a step, 250 mm/s expects 500 on the node, which matches the written value,
            // while 300 expects 600, which does not.
            File.WriteAllText(json, "{\"NodeName\": \"AxisX\", \"Conversions\": {\"Stage\": {\"Step\": 0.5}}, \"Services\": {\"Axis\": {\"MaxSpeed\": " + expectedMaxSpeed + ", \"MinSpeed\": 12.5}}}");
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-1");
                // Values are written in node units: 500 for MaxSpeed and 25 for MinSpeed.
                set.Add<SetConfigValueStepFactory.SetConfigValueStepPrototype>(SetConfigValueStep.StepDescription, "max", p => Config(p, AllConfigurationIds.Axis_MaxSpeed, 500));
                set.Add<SetConfigValueStepFactory.SetConfigValueStepPrototype>(SetConfigValueStep.StepDescription, "min", p => Config(p, AllConfigurationIds.Axis_MinSpeed, 25));
                set.Add<GetConfigValueStepFactory.GetConfigValueStepPrototype>(ConfigValueGetStep.StepDescription, "get", p =>
                {
                    p.NodeId = NodeIds.AxisX;
                    p.ConfigurationId = AllConfigurationIds.Axis_MaxSpeed;
                });
                var verify = set.Add<VerifyNodeConfigStepFactory.VerifyNodeConfigStepPrototype>(VerifyNodeConfigStep.StepDescription, "verify", p =>
                {
                    p.NodeId = NodeIds.AxisX;
                    p.JsonConfigPath = json;
                });
                var backup = set.Add<BackupNodeConfigAndCalValuesStepFactory.BackupNodeConfigAndCalValuesStepPrototype>(BackupNodeConfigAndCalValuesStep.StepDescription, "backup", p =>
                {
                    p.NodeId = NodeIds.AxisX;
                    p.JsonConfigPath = json;
                });
                StepSetRun.Map(verify, "Serial number", serial, "Output Value");
                StepSetRun.Map(backup, "Instrument/module Serial Number", serial, "Output Value");
                // This lets the backup still run, and be checked, after a failed verify.
                set.Run.ContinueAfterError = true;

                Assert.Equal(new[] { "serial:Succeeded", "max:Succeeded", "min:Succeeded", "get:Succeeded", verified, "backup:Succeeded" }, set.Execute(serial));
                if (expectedMaxSpeed != 250)
                    Assert.Contains("Axis_MaxSpeed from Node=AxisX incorrect: found 500, expected 600", set.Run.Prompts.Single());
                var csv = File.ReadAllLines(Directory.GetFiles(set.Run.Dir, "SN-1-AxisX-config_and_cal-*.csv").Single());
                // The backup holds the values read from the node, so the rows are the same whether
                // or not verify passed.
                Assert.Equal(new[] { "Node Id,Config Id,Expected Value", "AxisX,Axis_MaxSpeed,500", "AxisX,Axis_MinSpeed,25" }, csv);
                // Exactly one verification PDF is written in both theory cases.
                Assert.Single(Directory.GetFiles(set.Run.Dir, "SN-1-AxisX-config_verification-*.pdf"));
            }
        }

        /// <summary>
        /// Where the culture writes a decimal comma, the backup still writes the values read with a point: its CSV
        /// keeps three columns and its JSON can be read again.
        /// </summary>
        [Fact]
        public void BackupUnderACommaCultureWritesPointDecimals()
        {
            string json = Path.Combine(_station, "AxisX.json");
            File.WriteAllText(json, "{\"NodeName\": \"AxisX\", \"Conversions\": {\"Stage\": {\"Step\": 0.5}}, \"Services\": {\"Axis\": {\n\"MaxSpeed\": 250,\n\"MinSpeed\": 6.25\n}}}");
            // Both the default culture for new threads and this thread's culture are saved,
            // because the steps may format numbers on either.
            var culture = CultureInfo.DefaultThreadCurrentCulture;
            var current = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 12.5 as "12,5", which would add a CSV field and break the JSON number.
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var set = new Dna2SystemSet(DeviceFile))
                {
                    var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-1");
                    set.Add<SetConfigValueStepFactory.SetConfigValueStepPrototype>(SetConfigValueStep.StepDescription, "max", p => Config(p, AllConfigurationIds.Axis_MaxSpeed, 500));
                    // 12.5 on the node is not a whole number, so its decimal separator shows up in
                    // the reports.
                    set.Add<SetConfigValueStepFactory.SetConfigValueStepPrototype>(SetConfigValueStep.StepDescription, "min", p => Config(p, AllConfigurationIds.Axis_MinSpeed, 12.5));
                    var backup = set.Add<BackupNodeConfigAndCalValuesStepFactory.BackupNodeConfigAndCalValuesStepPrototype>(BackupNodeConfigAndCalValuesStep.StepDescription, "backup", p =>
                    {
                        p.NodeId = NodeIds.AxisX;
                        p.JsonConfigPath = json;
                    });
                    StepSetRun.Map(backup, "Instrument/module Serial Number", serial, "Output Value");

                    Assert.Equal(new[] { "serial", "max", "min", "backup" }.Select(s => s + ":Succeeded"), set.Execute(serial));
                    var csv = Directory.GetFiles(set.Run.Dir, "SN-1-AxisX-config_and_cal-*.csv").Single();
                    // Each row keeps exactly three comma-separated fields, with 12.5 written using
                    // a point.
                    Assert.Equal(new[] { "Node Id,Config Id,Expected Value", "AxisX,Axis_MaxSpeed,500", "AxisX,Axis_MinSpeed,12.5" }, File.ReadAllLines(csv));
                    // The backup JSON sits beside the CSV under the same name with a .json
                    // extension.
                    var backupJson = File.ReadAllText(Path.ChangeExtension(csv, ".json"));
                    // The value read from the node is written with a point, and the line break
                    // that follows it in the source file is kept.
                    Assert.Contains("\"MinSpeed\":12.5\n", backupJson);
                    // Parsing the backup back yields both items, MaxSpeed and MinSpeed.
                    Assert.Equal(2, global::Dna2DLib.Utils.JsonConfigToConfigItems(backupJson).Count);
                }
            }
            finally
            {
                // Restored in finally, so a failed assertion does not leave later tests running
                // under de-DE.
                CultureInfo.DefaultThreadCurrentCulture = culture;
                Thread.CurrentThread.CurrentCulture = current;
            }
        }

        /// <summary>
        /// Every value this helper writes goes to AxisX.
        /// </summary>
        private static void Config(SetConfigValueStepFactory.SetConfigValueStepPrototype p, AllConfigurationIds id, double value)
        {
            p.NodeId = NodeIds.AxisX;
            p.ConfigurationId = id;
            p.Value = value;
        }

        /// <summary>
        /// The operator picks the node in the dialog; its ident record is read, and a node without one, or one
        /// not on the bus, fails the step.
        /// </summary>
        [Theory]
        [InlineData(NodeIds.AxisX, "ident:Succeeded", null)]
        [InlineData(NodeIds.PowerCanDist, "ident:Faulted", "No board ident received from PowerCanDist")]
        [InlineData(NodeIds.FrontDoorBoard, "ident:Faulted", "FrontDoorBoard node not available")]
        public void BoardIdentIsReadFromTheChosenNode(NodeIds node, string state, string error)
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                // The node is not set on the step; the operator chooses it in the selection
                // dialog.
                set.Add<object>(GetBoardIdentStep.StepDescription, "ident");
                set.Run.ContinueAfterError = true;
                var dialog = Task.Run(() => StepSetRun.Answer(f => f.Text == "NodeId Selection", f =>
                {
                    // The dialog's only combo box is set directly to the enum value under test.
                    StepSetRun.AllControls(f).OfType<ComboBox>().Single().SelectedItem = node;
                    StepSetRun.Click(f, "OK");
                }));

                Assert.Equal(new[] { state }, set.Execute());
                dialog.Wait();
                if (error != null)
                    Assert.Contains(set.Run.Prompts, p => p.Contains(error));
            }
        }

        /// <summary>
        /// The module serial number is written by the OTP writer tool two folders up; where the tool is not
        /// installed the step fails saying so.
        /// </summary>
        [Fact]
        public void SerialNumberStepFailsWhenTheOtpWriterIsAbsent()
        {
            // A plain StepSetRun is used, without the Dna2 system context or its device file.
            using (var run = new StepSetRun())
            {
                var root = StepSequencing.Sequence.CreateNewSet();
                var serial = StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-1");
                var write = StepSetRun.Step<object>(SetModuleOrInstrumentSerialNumberStep.StepDescription, "write");
                StepSetRun.Map(write, "Serial Number", serial, "Output Value");
                root.AddNodeAtEnd(serial);
                root.AddNodeAtEnd(write);
                // The hand-built set must be saved and loaded into the run before it can execute.
                run.SaveAndLoad(root);
                run.Execute();

                Assert.Equal(new[] { "serial:Succeeded", "write:Faulted" }, run.StepStates());
                // The only prompt reports that the external program could not be started.
                Assert.Contains("Unable to run program", run.Prompts.Single());
            }
        }
    }
}
