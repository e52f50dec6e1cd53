using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests.Instrument
{
    // Inside the namespace: 008 declares types of the same names (NodeIds, VectorByte...) globally.
    using global::Instrument;

    public class InstrumentBindingTests
    {
        private class RecordingCallback : IStatusCallback
        {
            public readonly List<InstrumentStatus> Statuses = new List<InstrumentStatus>();

            public override void InstrumentStatusUpdate(InstrumentStatus status)
            {
                Statuses.Add(status);
            }
        }

        private class RecordingLog : LogCallback
        {
            public readonly List<string> Lines = new List<string>();

            public override void OnMessage(LogLevel verbosityLevel, string fileName, int line, string message)
            {
                Lines.Add(verbosityLevel + ": " + message);
            }
        }

        [Fact]
        public void PlateRequestFieldsAndByteArraysRoundTripThroughTheNativeStructs()
        {
            // Filled the way the service copies a client's plate into the native request.
            var plate = new PlateInfo();
            plate.SlotNum = Slots.SLOT_3;
            plate.RipFolderPath = "rip";
            plate.DoTc = true;
            plate.TcInfo.LidForce = 150;
            plate.TcInfo.ThermalProtocol = ";TEMP 95,600";
            plate.PlateUId = new VectorByte((IEnumerable<byte>)new byte[] { 1, 2, 250 });
            var wells = new VectorWell();
            var well = new Well { WellIndex = 7, WellName = "A08" };
            wells.Add(well);
            well.WellName = "changed after Add";
            plate.DrInfo.Wells = wells;
            plate.DrInfo.NumOfWells = 1;

            Assert.Equal(Slots.Slot3, plate.SlotNum);
            Assert.Equal("rip", plate.RipFolderPath);
            Assert.True(plate.DoTc);
            Assert.False(plate.DoDg);
            Assert.Equal(150, plate.TcInfo.LidForce);
            Assert.Equal(";TEMP 95,600", plate.TcInfo.ThermalProtocol);
            Assert.Equal("", plate.TcInfo.ThermalProtocolName);
            Assert.Equal(new byte[] { 1, 2, 250 }, plate.PlateUId.ToArray());
            Assert.Equal("A08", plate.DrInfo.Wells.Single().WellName);
            Assert.Equal(7, plate.DrInfo.Wells[0].WellIndex);

            // A byte member read back is a view into the struct: adding through it changes the node,
            // and adding the node to a vector stores a copy.
            var node = new NodeInfo { NodeId = NodeIds.Detector, FwVersion = 0x0102000A };
            node.MaterialNumber = new VectorByte();
            node.MaterialNumber.Add(4);
            node.MaterialNumber.Add(2);
            var nodes = new VectorNodeInfo();
            nodes.Add(node);
            node.MaterialNumber.Clear();
            var info = new InstrumentInfo { SerialNumber = "SN1", NumOfSlotsInHotel = 5, Nodes = nodes };

            NodeInfo stored = info.Nodes.Single();
            Assert.Equal(NodeIds.Detector, stored.NodeId);
            Assert.Equal(0x0102000Au, stored.FwVersion);
            Assert.Equal(new byte[] { 4, 2 }, stored.MaterialNumber.ToArray());
            Assert.Empty(node.MaterialNumber);
            Assert.Equal("SN1", info.SerialNumber);
        }

        [Fact]
        public void NativeArgumentErrorsSurfaceAsExceptionsFromTheProxies()
        {
            var priorities = new VectorInt(new[] { 2, 0, 1 });
            Assert.Equal(new[] { 2, 0, 1 }, priorities.ToList());
            Assert.Throws<ArgumentOutOfRangeException>(() => priorities[3]);

            var tc = new TcInfo();
            Assert.Throws<ArgumentNullException>(() => tc.ThermalProtocolName = null);
            // The failed calls leave nothing pending behind them.
            tc.ThermalProtocolName = "short";
            Assert.Equal("short", tc.ThermalProtocolName);
        }

        [Fact]
        public void StatusRaisedByTheNativeInstrumentReachesTheManagedOverride()
        {
            var callback = new RecordingCallback();
            using (var instrument = InstrumentFactory.GetInstrument(callback))
            {
                instrument.Connect("COM3", 4);
            }

            Assert.Equal(InstrumentStatus.NotConnected, Assert.Single(callback.Statuses));
            // Not overridden: the base implementation runs and nothing is raised.
            callback.DoorStatusUpdate(DoorStatus.OPEN);
            callback.Dispose();
        }

        [Fact]
        public void RealInstrumentConnectsToNothingAndSaysSoInItsLog()
        {
            var logs = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var callback = new RecordingCallback();
            var log = new RecordingLog();
            try
            {
                IInstrumentAPI instrument = InstrumentFactory.GetInstrument(callback, logs);
                instrument.SetCallbackLog(log);

                Assert.False(instrument.ConnectDefault());
                Assert.False(instrument.Connect());
                instrument.NewPlate();
                var info = new InstrumentInfo();
                instrument.GetInstrumentInfo(info);
                Assert.Equal("", instrument.GetInstrumentVersion());
                instrument.DisposeInstrument();
                instrument.Dispose();

                Assert.Equal(2, callback.Statuses.Count(s => s == InstrumentStatus.NotConnected));
                Assert.StartsWith("Error: Connect", log.Lines[0]);
                Assert.Contains("no instrument", log.Lines[0]);
                Assert.Contains(log.Lines, l => l == "Warn: NewPlate: the instrument is not connected.");
                Assert.Equal(0, info.NumOfSlotsInHotel);
                string file = File.ReadAllText(Path.Combine(logs, "dna2Instrument.log"));
                Assert.Contains("no instrument", file);
                Assert.Contains("GetInstrumentInfo: the instrument is not connected.", file);
            }
            finally
            {
                if (Directory.Exists(logs))
                    Directory.Delete(logs, true);
            }
        }
    }
}
