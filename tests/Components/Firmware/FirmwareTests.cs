using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components;
using Dna2Components.Instrument;
using Dna2Stub;
using System.Reflection;
using Tests.Components.BottleFanController;
using Tests.StepFramework;
using Xunit;
using static GenericComponents.FixedInputStringStepFactory;
using static StepSequencing.Sequence;

namespace Tests.Components.Firmware
{
    /// <summary>
    /// The firmware upgrade of a node through FirmwareUpgrade's Loader and the roll call, run in a step set by the engine
    /// against the Dna2 stand-in over TCP on 127.0.0.1 (nodes in tests/data/components/Firmware).
    /// </summary>
    public class FirmwareTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "firmware-" + Guid.NewGuid().ToString("N"));
        private readonly string _previousDirectory = Environment.CurrentDirectory;
        private readonly string _previousVersionFile = global::Dna2DLib.Utils.FIRMWARE_VERSION_FILE;
        private readonly TcpListener _instrument = new TcpListener(IPAddress.Loopback, 0);

        public FirmwareTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "Firmware"));
            Environment.CurrentDirectory = _dir;
            Dna2Sim.DeviceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "components", "Firmware", "instrument.json");
            _instrument.Start();
            // The dialogs open on the engine's pool threads: no WinForms context may stay installed there.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose()
        {
            WindowsFormsSynchronizationContext.AutoInstall = true;
            _instrument.Stop();
            Dna2Sim.DeviceFile = null;
            global::Dna2DLib.Utils.FIRMWARE_VERSION_FILE = _previousVersionFile;
            Environment.CurrentDirectory = _previousDirectory;
            Directory.Delete(_dir, true);
        }

        /// <summary>The node firmware upgrade of the node given, from the test's Firmware folder over TCP to this machine.</summary>
        private StepNode NodeUpgrade(string name, NodeIds node, bool simulation = false)
        {
            return StepSetRun.Step<UpgradeNodeFirmwareStepFactory.UpgradeNodeFirmwareStepPrototype>(UpgradeNodeFirmwareStep.StepDescription, name, p =>
            {
                p.Simulation = simulation;
                p.NodeId = node;
                p.FirmwareFilePath = Path.Combine(_dir, "Firmware");
                p.IpAddress = "127.0.0.1";
                p.PortNumber = Port;
            });
        }

        /// <summary>
        /// Runs the set "serial" (instrument serial number SN-1), the "Dna2 System" context (at the listener on
        /// 127.0.0.1) with a roll call of the nodes in nodes, then the steps after; gives the steps' states.
        /// </summary>
        private string[] Execute(StepSetRun run, string nodes, string expectedVersion, params StepNode[] after)
        {
            File.WriteAllText("nodes.json", "{ \"Nodes\": [ " + nodes + " ] }");
            File.WriteAllText("BuildVersion.h", "#define VERSION_DETAIL \"" + expectedVersion + "-b9\"\n");
            global::Dna2DLib.Utils.FIRMWARE_VERSION_FILE = Path.Combine(_dir, "BuildVersion.h");
            var root = CreateNewSet();
            root.Name = "Set";
            var serial = StepSetRun.Step<FixedInputStringStepPrototype>(GenericComponents.FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-1");
            root.AddNodeAtEnd(serial);
            var context = CreateNewContextPrototype(DeviceContextFactories.Single(f => f.Description == "Dna2 System"));
            context.Name = "Dna2";
            var prototype = (Dna2ContextPrototype)context.DeviceContextPrototype;
            prototype.NetParams.IpAddress = "127.0.0.1";
            prototype.NetParams.Port = Port;
            var rollCall = CreateNewPrototype(prototype.StepFactories.Single(f => f.Description == RollCallStep.StepDescription));
            rollCall.Name = "roll call";
            ((RoleCallStepFactory.RoleCallStepPrototype)rollCall.StepPrototype).DeviceConfiguration = Path.Combine(_dir, "nodes.json");
            StepSetRun.Map(rollCall, "Instrument Serial Number", serial, "Output Value");
            context.AddNodeAtEnd(rollCall);
            root.AddNodeAtEnd(context);
            foreach (var step in after)
                root.AddNodeAtEnd(step);
            run.SaveAndLoad(root);
            run.Execute();
            return run.StepStates();
        }

        private int Port => ((IPEndPoint)_instrument.LocalEndpoint).Port;

        private static string Report(StepSetRun run, string name) => File.ReadAllText(Directory.GetFiles(run.Dir, "SN-1-" + name + "-Report-*.csv").Single());

        /// <summary>Intel hex text of data at address: an extended linear address record, 16-byte data records, the end.</summary>
        private static string IntelHex(uint address, byte[] data)
        {
            string Record(int type, ushort offset, byte[] bytes)
            {
                var all = new[] { (byte)bytes.Length, (byte)(offset >> 8), (byte)offset, (byte)type }.Concat(bytes).ToArray();
                return ":" + string.Concat(all.Select(b => b.ToString("X2"))) + ((byte)-all.Sum(b => b)).ToString("X2") + "\n";
            }
            var hex = new StringBuilder(Record(4, 0, new[] { (byte)(address >> 24), (byte)(address >> 16) }));
            for (int i = 0; i < data.Length; i += 16)
                hex.Append(Record(0, (ushort)(address + i), data.Skip(i).Take(16).ToArray()));
            return hex.Append(Record(1, 0, new byte[0])).ToString();
        }

        /// <summary>
        /// The roll call finds the listed nodes with the expected firmware and reports them; then AxisX (firmware 2.3,
        /// material MAT-4600, in its bootloader) is upgraded from a 300-byte hex image over TCP: the progress dialog
        /// closes by itself, the step succeeds and the node holds the image.
        /// </summary>
        [Fact]
        public void RollCallReportsTheNodesAndANodeIsUpgradedFromAHexImage()
        {
            var image = Enumerable.Range(0, 300).Select(i => (byte)(i * 13 + 1)).ToArray();
            File.WriteAllText(Path.Combine(_dir, "Firmware", "AxisX.hex"), IntelHex(0x08020000, image));
            // FilePathGenerator keeps the first ImageMap.json it reads: the same map as Tests.Firmware.LoaderTests.
            File.WriteAllText("ImageMap.json", "{ \"AxisX\": { \"Hw_ID\": { \"MAT-4600\": \"AxisX.hex\" } } }");
            File.WriteAllText("FileHashes.txt", "Hashes\nFirmware version 2.4\n");
            using (var run = new StepSetRun())
            {
                var upgrade = NodeUpgrade("upgrade", NodeIds.AxisX);
                Assert.Equal(new[] { "serial:Succeeded", "roll call:Succeeded", "upgrade:Succeeded" },
                    Execute(run, "{ \"Name\": \"Axis X\", \"Id\": \"46\" }, { \"Name\": \"TC\", \"Id\": \"50\" }", "2.4.0", upgrade));
                Assert.Contains("TC,1,50,2.4.0-b7,1.6,DIR-50,MAT-5000,SN-TC-1\n", Report(run, "Roll_Call"));
                Assert.Contains("Axis X,2.4.0,2.4.0\n", Report(run, "Firmware_Versions"));
                Assert.Single(Directory.GetFiles(run.Dir, "SN-1-Roll_Call-Report-*.pdf"));
            }
            var sent = Dna2Sim.BulkData((int)NodeIds.AxisX, 0);
            Assert.Equal(new byte[] { 0, 0, 2, 0, 0x2C, 0x01, 0, 0 }, sent.Take(8));
            Assert.Equal(image, sent.Skip(12 + 2).Take(254).Concat(sent.Skip(12 + 256 + 2)));
        }

        /// <summary>
        /// An upgrade of a node that is absent fails at once; one whose image lies outside the working area makes the
        /// Loader throw while it sends: the progress dialog closes and the step fails with the Loader's message.
        /// </summary>
        [Fact]
        public void UpgradeOfAnAbsentNodeOrOfAnImageOutsideTheWorkingAreaFails()
        {
            File.WriteAllText(Path.Combine(_dir, "Firmware", "AxisX.hex"), IntelHex(0x08040000, new byte[300]));
            File.WriteAllText("ImageMap.json", "{ \"AxisX\": { \"Hw_ID\": { \"MAT-4600\": \"AxisX.hex\" } } }");
            using (var run = new StepSetRun())
            {
                var root = CreateNewSet();
                root.Name = "Set";
                foreach (var node in new[] { NodeIds.HandlerXAxis, NodeIds.AxisX })
                    root.AddNodeAtEnd(NodeUpgrade(node.ToString(), node));
                run.ContinueAfterError = true;
                run.SaveAndLoad(root);
                run.Execute();
                Assert.Equal(new[] { "HandlerXAxis:Faulted", "AxisX:Faulted" }, run.StepStates());
                Assert.Contains("Node HandlerXAxis was not found.", run.Prompts.First());
                Assert.Contains("Upgrading of node AxisX failed: Error: Address out of range!", run.Prompts.Last());
            }
        }

        /// <summary>
        /// The operator closes the progress dialog while AxisX is being upgraded: the upgrade is cancelled and the step
        /// fails saying so.
        /// </summary>
        [Fact]
        public void ClosingTheProgressDialogCancelsTheUpgrade()
        {
            File.WriteAllText(Path.Combine(_dir, "Firmware", "AxisX.hex"), IntelHex(0x08020000, new byte[300]));
            File.WriteAllText("ImageMap.json", "{ \"AxisX\": { \"Hw_ID\": { \"MAT-4600\": \"AxisX.hex\" } } }");
            using (var run = new StepSetRun())
            {
                var root = CreateNewSet();
                root.AddNodeAtEnd(NodeUpgrade("upgrade", NodeIds.AxisX));
                run.SaveAndLoad(root);
                var operatorTask = Task.Run(() => StepSetRun.Answer(f => f is FirmwareUpgrade.FirmwareUpdateProgressDialog, f => f.Close()));
                run.Execute();
                operatorTask.Wait();
                Assert.Equal(new[] { "upgrade:Faulted" }, run.StepStates());
                Assert.Contains("Upgrading of node AxisX was cancelled", run.Prompts.Single());
            }
        }

        /// <summary>
        /// With their Simulation flag set the node, bootloader and zynq upgrades touch no board: they succeed though the
        /// node is absent and the folder holds no zynq images.
        /// </summary>
        [Fact]
        public void UpgradesInSimulationTouchNoBoard()
        {
            using (var run = new StepSetRun())
            {
                var root = CreateNewSet();
                root.AddNodeAtEnd(NodeUpgrade("node", NodeIds.HandlerXAxis, simulation: true));
                root.AddNodeAtEnd(StepSetRun.Step<UpgradeNodeBootloaderStepFactory.UpgradeNodeBootloaderStepPrototype>(UpgradeNodeBootloaderStep.StepDescription, "bootloader", p =>
                {
                    p.Simulation = true;
                    p.NodeId = NodeIds.HandlerXAxis;
                    p.IpAddress = "127.0.0.1";
                    p.PortNumber = Port;
                }));
                root.AddNodeAtEnd(StepSetRun.Step<UpgradeZynqFirmwareStepFactory.UpgradeZynqFirmwareStepPrototype>(UpgradeZynqFirmwareStep.StepDescription, "zynq", p =>
                {
                    p.Simulation = true;
                    p.FirmwareFilePath = Path.Combine(_dir, "Firmware");
                    p.IpAddress = "127.0.0.1";
                    p.PortNumber = Port;
                }));
                run.ContinueAfterError = true;
                run.SaveAndLoad(root);
                run.Execute();
                Assert.Equal(new[] { "node:Succeeded", "bootloader:Succeeded", "zynq:Succeeded" }, run.StepStates());
            }
        }

        /// <summary>
        /// Every board of the instrument (the device file holds the boards only) is reset into its bootloader in turn:
        /// the step succeeds, or fails at a board that answers with a reset status other than 0.
        /// </summary>
        [Theory]
        [InlineData("", "reset:Succeeded")]
        [InlineData("AxisY", "reset:Faulted")]
        public void ResetIntoTheBootloaderResetsEveryBoardOrStopsAtOneThatRefuses(string refusing, string state)
        {
            var nodes = Enum.GetValues(typeof(NodeIds)).Cast<NodeIds>().Where(n => n > NodeIds.MasterPlaceholder && n < NodeIds.BusSentinel).Select(n =>
                "{ \"id\": \"" + n + "\"" + (n.ToString() == refusing ? ", \"values\": { \"GlobalSvc_SystemReset\": { \"ResetStatus\": 3 } }" : "") + " }");
            File.WriteAllText("boards.json", "{ \"nodes\": [ " + string.Join(", ", nodes) + " ] }");
            using (var set = new Dna2SystemSet(Path.Combine(_dir, "boards.json")))
            {
                set.Add<object>(ResetAllNodesIntoBootloaderStep.StepDescription, "reset");
                Assert.Equal(new[] { state }, set.Execute());
                Assert.Equal(refusing == "" ? 0 : 1, set.Run.Prompts.Count(p => p.Contains("Failed to reset " + refusing + " - SystemReset status:3")));
            }
        }

        /// <summary>
        /// A listed node that is absent and one with other firmware: the operator is warned of both and the step
        /// fails on the missing node, after its reports are saved.
        /// </summary>
        [Fact]
        public void RollCallReportsAMissingNodeAndAFirmwareMismatch()
        {
            using (var run = new StepSetRun())
            {
                var shown = new System.Collections.Generic.List<string>();
                var operatorTask = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                        StepSetRun.Answer(f => f.GetType().Name == "MessageBoxForm", f =>
                        {
                            shown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                            StepSetRun.Click(f, "OK");
                        });
                });
                Assert.Equal(new[] { "serial:Succeeded", "roll call:Faulted" },
                    Execute(run, "{ \"Name\": \"TC\", \"Id\": \"50\" }, { \"Name\": \"DR master\", \"Id\": \"58\" }, { \"Name\": \"Front door\", \"Id\": \"5C\" }", "2.4.0"));
                operatorTask.Wait();
                Assert.Equal(new[] { "Missing Node List: Missing node list:\nFront door\n", "Incorrect Firmware Versions: Expected firmware version: 2.4.0\r\n\r\nDR master:  2.3.9\r\n" }, shown);
                Assert.Contains("Node(s) not found", run.Prompts.Single());
                Assert.Contains("Front door,NOT FOUND\n", Report(run, "Roll_Call"));
                Assert.Contains("DR master,2.4.0,2.3.9\n", Report(run, "Firmware_Versions"));
            }
        }

        /// <summary>
        /// Two flash steps whose images share a file name keep their own image when the step set is saved and
        /// loaded again.
        /// </summary>
        [Fact]
        public void FlashStepsWithImagesOfTheSameNameKeepTheirOwnImage()
        {
            using (var run = new StepSetRun())
            {
                var root = CreateNewSet();
                var serial = StepSetRun.Step<FixedInputStringStepPrototype>(GenericComponents.FixedInputStringStep.StepDescription, "serial", p => p.FixedText = "SN-1");
                root.AddNodeAtEnd(serial);
                foreach (var name in new[] { "first", "second" })
                {
                    Directory.CreateDirectory(Path.Combine(_dir, name));
                    File.WriteAllText(Path.Combine(_dir, name, "board.bin"), name + " image");
                    var flash = StepSetRun.Step<FlashFirmwareStepFactory.FlashFirmwareStepPrototype>(FlashFirmwareStep.StepDescription, name,
                        p => p.FirmwareImagePath = Path.Combine(_dir, name, "board.bin"));
                    StepSetRun.Map(flash, "Board serial number", serial, "Output Value");
                    root.AddNodeAtEnd(flash);
                }
                run.SaveAndLoad(root);

                Assert.Equal(new[] { "first image", "second image" }, new[] { "first", "second" }.Select(name =>
                    File.ReadAllText(((FlashFirmwareStepFactory.FlashFirmwareStepPrototype)((StepNode)run.Node(name).SourceSequenceNode).StepPrototype).FirmwareImagePath)));
            }
        }
    }
}
