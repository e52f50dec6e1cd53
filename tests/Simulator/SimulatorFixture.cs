/*
 * Builds the shared simulator for the Simulator collection in a temporary folder. The folder holds
 * a quickened copy of the shipped configuration, the error-code table and a generated .qlb file.
 * The simulator is connected with a RecordingCallback that keeps every status callback as a name
 * followed by its arguments. Tests read those records as copies and poll them with WaitUntil, and
 * xUnit disposes the fixture and its folder after the collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;
using ZENLERA.InstrumentControl.Simulator;
using ZENLERA.InstrumentControl.Simulator.Model;

namespace Tests.Simulator
{
    // Inside the namespace: Dna2CSharp declares types of the same names (NodeIds, VectorByte...) globally.
    using global::Instrument;

    /// <summary>Every status callback the simulator makes, as (name, arguments...).</summary>
    public class RecordingCallback : IStatusCallback
    {
        /// <summary>
        /// The list is written from simulator threads and read by tests, so every access takes the
        /// lock.
        /// </summary>
        private readonly List<object[]> _events = new List<object[]>();

        public List<object[]> Events
        {
            // Returns a copy, so callers can enumerate while callbacks keep adding.
            get { lock (_events) return _events.ToList(); }
        }

        public bool Has(params object[] ev)
        {
            // Matching uses element-wise Equals on boxed values, so arguments must have the
            // recorded types: a Slots value matches, but its int does not.
            return Events.Any(e => e.SequenceEqual(ev));
        }

        /// <summary>Waits until an event equal to ev has been made.</summary>
        public bool WaitFor(int timeoutMs, params object[] ev)
        {
            return WaitUntil(timeoutMs, () => Has(ev));
        }

        /// <summary>
        /// Polls every 20 ms. The condition is tried before the deadline is checked, so one that
        /// already holds returns true even with a zero timeout, and false comes only after the
        /// deadline has passed.
        /// </summary>
        public static bool WaitUntil(int timeoutMs, Func<bool> condition)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        private void Add(params object[] ev)
        {
            lock (_events) _events.Add(ev);
        }

        public override void InstrumentStatusUpdate(InstrumentStatus status) => Add("Instrument", status);
        public override void PlateStatusUpdate(Slots slot, PlateStatus state) => Add("Plate", slot, state);
        public override void WellStatusChanged(Slots slot, byte wellnum, WellStatus wellStatus) => Add("Well", slot, wellnum, wellStatus);
        public override void SlotStatusChanged(Slots slot, SlotLifecycleStatus status) => Add("Slot", slot, status);
        /// <summary>
        /// The barcode's bytes are kept as an ASCII string, so tests compare text.
        /// </summary>
        public override void NewPlateScanned(BulkDataPlateRfidTag plateTag, Slots assignedSlot) => Add("Scanned", assignedSlot, System.Text.Encoding.ASCII.GetString(plateTag.GetBarcode().ToArray()));
        public override void NewPlateSlotAvailability(SlotAvailability availability) => Add("Availability", availability);
        public override void DoorStatusUpdate(DoorStatus status) => Add("Door", status);
        public override void InstrumentHadError(InstrumentErrorType type, InstrumentErrorCodes code) => Add("Error", type, code);
        public override void InstrumentClearedError(InstrumentErrorCodes code) => Add("Cleared", code);
        /// <summary>
        /// Only whether all reserved volumes are available is kept.
        /// </summary>
        public override void ReserveVolumesConsumableStatus(ConsumableStatus status) => Add("Consumables", status.AllReservedVolumesAvailable);
        /// <summary>
        /// The buffer is cut to buffersize bytes, so the record equals the blob that was sent.
        /// </summary>
        public override void CurrentCalInfo(VectorByte buffer, ushort buffersize) => Add("CalInfo", buffer.ToArray().Take(buffersize).ToArray());
        public override void PlateTimingStatusUpdate(Slots slot, int remainingSeconds) => Add("Timing", slot, remainingSeconds);
    }

    public class ListLogger : ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger
    {
        private readonly List<string> _lines = new List<string>();

        public void LogMessage(string message)
        {
            lock (_lines) _lines.Add(message);
        }

        public List<string> Lines
        {
            get { lock (_lines) return _lines.ToList(); }
        }
    }

    /// <summary>
    /// One simulator for all simulator tests, created and connected as the service does, with the
    /// shipped configuration made quick and pointed at a temporary folder of .qlb files.
    /// (qf4net's framework is one per process, so a second simulator would share its events.)
    /// </summary>
    public sealed class SimulatorFixture : IDisposable
    {
        /// <summary>
        /// A new GUID per fixture keeps runs from sharing a folder.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "simulator-tests-" + Guid.NewGuid().ToString("N"));
        public readonly RecordingCallback Callback = new RecordingCallback();
        public readonly ListLogger Logger = new ListLogger();
        public readonly InstrumentSimulator Simulator;
        public readonly bool Connected;

        public SimulatorFixture()
        {
            var shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZENLERASimulator");
            var folder = Path.Combine(Root, "ZENLERASimulator");
            Directory.CreateDirectory(Path.Combine(folder, "qlb"));
            // Writes 3000 amplitudes, 32768 to 35767. The plate-run test expects them streamed as
            // 0 to 2999.
            WriteQlb(Path.Combine(folder, "qlb", "_.qlb"), Enumerable.Range(0, 3000).Select(i => (ushort)(32768 + i)).ToArray());

            var config = JObject.Parse(File.ReadAllText(Path.Combine(shipped, "ZENLERASimulatedInstrumentControlConfig.json")));
            // Names the qlb subfolder created above.
            config["DataFilesLocation"] = "qlb";
            config["PlateScanWaitTime"] = 1;
            config["PlateLoadWaitTime"] = 1;
            // Shortens the simulated delays so that a plate run fits within the tests' timeouts.
            foreach (var key in new[] { "DGProcessingTime", "TCProcessingTime", "RFIDProcessingTime",
                                        "PlateLoadingTime", "PlateUnloadingTime", "PlateOutboxTime", "WaitTimePerWell",
                                        "InboxDoorOpeningTime", "InboxDoorClosingTime" })
                config[key] = 100;
            // Turns inbox doors on, which is why LoadNewPlate opens the inbox door before a plate
            // can load.
            config["InboxDoorsAvailble"] = true;
            File.WriteAllText(Path.Combine(folder, "ZENLERASimulatedInstrumentControlConfig.json"), config.ToString());
            File.Copy(Path.Combine(shipped, "DNA2InstrumentErrorCodes.json"), Path.Combine(folder, "DNA2InstrumentErrorCodes.json"));

            // The simulator is built from the copied folder, not the shipped one, so the quick
            // settings and the qlb location apply.
            Simulator = new InstrumentSimulator(Callback, new FolderSimConfiguration(folder), new JSONInstrumentConfigParser(Logger), Logger);
            Connected = Simulator.Connect();
            // Waits up to 20 s for IDLE. The result is not checked here;
            // ConnectReportsStartUpThenIdleAndTheConfiguredInstrument asserts it.
            RecordingCallback.WaitUntil(20000, () => Callback.Has("Instrument", InstrumentStatus.IDLE));
        }

        /// <summary>A .qlb file: 4 bytes, the table offset, the amplitudes (chunk 65010), then the table.</summary>
        public static void WriteQlb(string path, ushort[] amplitudes)
        {
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                // The header is a zero uint, then the table's offset. For 3000 amplitudes that is
                // 8 + 6000 = 6008, just past the data.
                writer.Write(0u);
                writer.Write((uint)(8 + amplitudes.Length * 2));
                foreach (var a in amplitudes)
                    writer.Write(a);
                writer.Write((ushort)1);
                writer.Write((ushort)65010);
                writer.Write((ushort)1);
                writer.Write((uint)amplitudes.Length);
                // The count equals amplitudes.Length, and 8 equals the byte at which the
                // amplitudes were written, after the two header uints.
                writer.Write(8u);
            }
        }

        public void Dispose()
        {
            Simulator.Dispose();
            Directory.Delete(Root, true);
        }
    }

    /// <summary>The shipped file names in the tests' own folder (an absolute Path is kept whole by Path.Combine).</summary>
    public class FolderSimConfiguration : ISimConfiguration
    {
        /// <summary>
        /// FileName and ErrorCodeConfig come from the shipped configuration; only Path differs.
        /// </summary>
        private readonly HardCodedSimConfiguration _shipped = new HardCodedSimConfiguration();

        public FolderSimConfiguration(string path)
        {
            Path = path;
        }

        public string Path { get; }
        public string FileName => _shipped.FileName;
        public string ErrorCodeConfig => _shipped.ErrorCodeConfig;
    }

    /// <summary>
    /// xUnit gives every class in the Simulator collection this one fixture and runs their tests
    /// one at a time.
    /// </summary>
    [CollectionDefinition("Simulator")]
    public class SimulatorCollection : ICollectionFixture<SimulatorFixture>
    {
    }
}
