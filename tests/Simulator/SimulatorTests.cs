/*
 * Exercises the shared simulator through its public calls and checks the callbacks that
 * RecordingCallback recorded. Each test notes the event count first and looks only at later
 * events, because the fixture and earlier tests leave their events in the same list and slots are
 * reused. LoadNewPlate walks a plate from the new-plate request through scan, inbox door and
 * loading. Other tests build on it to run plates to the outbox and check the well data streamed to
 * port 2000. The rest use up and free consumables, cycle the doors, round-trip calibration data
 * and inject errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests.Simulator
{
    // Inside the namespace: Dna2CSharp declares types of the same names (NodeIds, VectorByte...) globally.
    using global::Instrument;

    [Collection("Simulator")]
    public class SimulatorTests
    {
        private readonly SimulatorFixture _fixture;
        private RecordingCallback Callback => _fixture.Callback;

        public SimulatorTests(SimulatorFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Returns the events from the given index on. Events is a copy, so each call sees the list
        /// as it is at that moment.
        /// </summary>
        private List<object[]> EventsSince(int index) => Callback.Events.Skip(index).ToList();

        /// <summary>Asks for a new plate and waits until it is scanned and loaded; returns its slot.</summary>
        internal Slots LoadNewPlate()
        {
            // The count is taken before NewPlate, so a scan of an earlier plate cannot be mistaken
            // for this one.
            var start = Callback.Events.Count;
            _fixture.Simulator.NewPlate();
            Assert.True(RecordingCallback.WaitUntil(10000, () => EventsSince(start).Any(e => (string)e[0] == "Scanned")), "plate not scanned");
            var slot = (Slots)EventsSince(start).First(e => (string)e[0] == "Scanned")[1];
            // The configuration has inbox doors: the plate goes in while the door is open.
            _fixture.Simulator.EntryDoorControl(DoorControl.OPEN);
            // Since start: the slot may have been loaded before, by an earlier plate.
            Assert.True(RecordingCallback.WaitUntil(10000, () => EventsSince(start).Any(e => e.SequenceEqual(new object[] { "Slot", slot, SlotLifecycleStatus.LT_Loaded }))), "plate not loaded");
            // The count is taken before CLOSE, so only a CLOSED reported after this request
            // counts; the door may have been closed earlier.
            var closing = Callback.Events.Count;
            _fixture.Simulator.EntryDoorControl(DoorControl.CLOSE);
            Assert.True(RecordingCallback.WaitUntil(5000, () => EventsSince(closing).Any(e => e.SequenceEqual(new object[] { "Door", DoorStatus.CLOSED }))));
            return slot;
        }

        [Fact]
        public void ConnectReportsStartUpThenIdleAndTheConfiguredInstrument()
        {
            Assert.True(_fixture.Connected);
            // Instrument statuses are taken over the whole history, including fixture start-up:
            // the first must be START_UP and the last IDLE.
            var statuses = Callback.Events.Where(e => (string)e[0] == "Instrument").Select(e => (InstrumentStatus)e[1]).ToList();
            Assert.Equal(InstrumentStatus.START_UP, statuses.First());
            Assert.Equal(InstrumentStatus.IDLE, statuses.Last());

            var info = new InstrumentInfo();
            _fixture.Simulator.GetInstrumentInfo(info);
            // The simulator must report its configured instrument: these serial numbers, five
            // hotel slots and four nodes in this order.
            Assert.Equal("SIM-0001", info.SerialNumber);
            Assert.Equal("SIM-DG-0001", info.DgModuleSerialNumber);
            Assert.Equal(5, info.NumOfSlotsInHotel);
            Assert.Equal(new[] { NodeIds.InstrumentMaster, NodeIds.DGLocalController, NodeIds.TCLocalController, NodeIds.DRMaster },
                         info.Nodes.Select(n => n.NodeId).ToArray());
            Assert.NotNull(_fixture.Simulator.GetInstrumentVersion());
        }

        [Fact]
        public void NewPlateIsScannedWithItsSlotsTagAndLoaded()
        {
            var start = Callback.Events.Count;
            var slot = LoadNewPlate();

            var events = EventsSince(start);
            // NEW_SLOT_ALLOC must be the very first event after the request.
            Assert.Equal(new object[] { "Availability", SlotAvailability.NEW_SLOT_ALLOC }, events.First());
            // The barcode is SIMPLATE followed by the slot's value plus one; for example, a slot
            // of value 2 gives SIMPLATE3.
            Assert.Contains(new object[] { "Scanned", slot, "SIMPLATE" + ((int)slot + 1) }, events);
            Assert.Contains(new object[] { "Plate", slot, PlateStatus.PS_PLATE_IN_CARTRIDGE }, events);
        }

        [Fact]
        public void CancelledNewPlateFreesItsSlot()
        {
            var start = Callback.Events.Count;
            // Repeats the steps of LoadNewPlate up to the scan, without opening the door.
            _fixture.Simulator.NewPlate();
            Assert.True(RecordingCallback.WaitUntil(10000, () => EventsSince(start).Any(e => (string)e[0] == "Scanned")), "plate not scanned");
            var slot = (Slots)EventsSince(start).First(e => (string)e[0] == "Scanned")[1];

            // The plate is cancelled before the door opens: it must be removed, the slot must
            // become Available, and LT_Loaded must never appear since start.
            _fixture.Simulator.CancelNewPlate(slot);

            Assert.True(Callback.WaitFor(5000, "Plate", slot, PlateStatus.NoPlate));
            Assert.Contains(new object[] { "Slot", slot, SlotLifecycleStatus.Available }, EventsSince(start));
            Assert.DoesNotContain(new object[] { "Slot", slot, SlotLifecycleStatus.LT_Loaded }, EventsSince(start));
        }

        [Fact]
        public void PlateRunGoesThroughDgTcDrToTheOutboxAndStreamsTheWellsData()
        {
            // A rip folder holds one peak file per well; each file's path and content are expected
            // back in that well's stream.
            var rip = Path.Combine(_fixture.Root, "rip");
            Directory.CreateDirectory(Path.Combine(rip, "PeakData"));
            File.WriteAllText(Path.Combine(rip, "PeakData", "A01.ddpeakjson"), "{\"peaks\":[]}");
            File.WriteAllText(Path.Combine(rip, "PeakData", "A02.ddpeakjson"), "{\"peaks\":[]}");

            // The droplet reader sends to this fixed port; wait while another program holds it.
            var listener = new TcpListener(IPAddress.Loopback, 2000);
            // Start is retried for up to 60 s. Once it succeeds, the listener holds the port for
            // the rest of the test.
            Assert.True(RecordingCallback.WaitUntil(60000, () =>
            {
                try { listener.Start(); return true; }
                catch (SocketException) { return false; }
            }), "port 2000 is in use");
            var streams = new List<byte[]>();
            var acceptor = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Each connection is read until the sender closes it, giving one byte
                        // array per connection.
                        using (var client = listener.AcceptTcpClient())
                        using (var buffer = new MemoryStream())
                        {
                            client.GetStream().CopyTo(buffer);
                            lock (streams) streams.Add(buffer.ToArray());
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }) { IsBackground = true };
            acceptor.Start();
            try
            {
                var slot = LoadNewPlate();
                // Events are counted after loading, so the run's events are told apart from the
                // load's.
                var start = Callback.Events.Count;
                var plate = new PlateInfo { SlotNum = slot, RipFolderPath = rip, DoDg = true, DoTc = true, DoDr = true };
                // Adds wells A01 and A02 with indexes 0 and 1, matching the peak files; NumOfWells
                // agrees with the two added.
                foreach (byte index in new byte[] { 0, 1 })
                    plate.DrInfo.Wells.Add(new Well { WellIndex = index, WellName = "A0" + (index + 1) });
                plate.DrInfo.NumOfWells = 2;
                _fixture.Simulator.AddPlate(plate);

                Assert.True(Callback.WaitFor(60000, "Plate", slot, PlateStatus.IN_OUT), "plate did not reach the outbox");
                var plateStatuses = EventsSince(start).Where(e => (string)e[0] == "Plate" && (Slots)e[1] == slot).Select(e => (PlateStatus)e[2]).ToList();
                // Takes the index of each stage's first report. None may be missing (-1), and the
                // indexes must rise, so DG, TC, DR and outbox come in this order.
                var order = new[] { PlateStatus.IN_DG, PlateStatus.OUT_DG, PlateStatus.IN_TC, PlateStatus.OUT_TC, PlateStatus.IN_DR, PlateStatus.OUT_DR, PlateStatus.IN_OUT }
                    .Select(s => plateStatuses.IndexOf(s)).ToList();
                Assert.DoesNotContain(-1, order);
                Assert.Equal(order.OrderBy(i => i), order);
                foreach (byte well in new byte[] { 0, 1 })
                {
                    Assert.Contains(new object[] { "Well", slot, well, WellStatus.Reading }, EventsSince(start));
                    Assert.Contains(new object[] { "Well", slot, well, WellStatus.Well_Acquired }, EventsSince(start));
                }
                Assert.Contains(EventsSince(start), e => (string)e[0] == "Timing" && (Slots)e[1] == slot);

                // The two streams are awaited separately from the plate status.
                Assert.True(RecordingCallback.WaitUntil(5000, () => { lock (streams) return streams.Count == 2; }));
                // The expected payload is 0 to 2999 as 2-byte values, 6000 bytes in all: each file
                // amplitude less 32768.
                var expected = Enumerable.Range(0, 3000).SelectMany(i => BitConverter.GetBytes((ushort)i)).ToArray();
                // Streams are paired with A01 and A02 in arrival order.
                foreach (var pair in streams.Zip(new[] { "A01", "A02" }, (s, w) => new { Stream = s, Well = w }))
                {
                    var data = pair.Stream;
                    // A 32-byte header opens with bytes 1 and 32, and the byte at offset 12 holds
                    // the well's index: 0 for A01, 1 for A02.
                    Assert.Equal(new byte[] { 1, 32 }, data.Take(2));
                    Assert.Equal(pair.Well == "A02" ? 1 : 0, data[12]);
                    var at = 32;
                    var blobs = new List<byte[]>();
                    // Three blobs follow, each a type byte, a 2-byte little-endian length and that
                    // many bytes. Length bytes 12 and 0 give 12, the size of the peak file
                    // content, so that blob takes 15 bytes.
                    for (var i = 0; i < 3; i++)
                    {
                        var length = data[at + 1] | data[at + 2] << 8;
                        blobs.Add(data.Skip(at).Take(3 + length).ToArray());
                        at += 3 + length;
                    }
                    // The second blob ends with the well's peak file path and the third is the
                    // file's content, and the three type bytes must all differ.
                    Assert.EndsWith(Path.Combine("PeakData", pair.Well + ".ddpeakjson"), System.Text.Encoding.ASCII.GetString(blobs[1], 3, blobs[1].Length - 3));
                    Assert.Equal("{\"peaks\":[]}", System.Text.Encoding.ASCII.GetString(blobs[2], 3, blobs[2].Length - 3));
                    Assert.Equal(3, new[] { blobs[0][0], blobs[1][0], blobs[2][0] }.Distinct().Count());
                    var payload = new List<byte>();
                    bool last;
                    // Chunks follow, each with an 8-byte header: a first byte of 1 marks the last
                    // chunk, bytes 2 and 3 give the length little-endian, and the payload follows
                    // the header.
                    do
                    {
                        last = data[at] == 1;
                        var length = data[at + 2] | data[at + 3] << 8;
                        payload.AddRange(data.Skip(at + 8).Take(length));
                        at += 8 + length;
                    } while (!last);
                    // The last chunk must end the stream exactly, and the joined payloads must
                    // equal the amplitude data.
                    Assert.Equal(data.Length, at);
                    Assert.Equal(expected, payload);
                }
            }
            finally
            {
                // Stopping the listener makes AcceptTcpClient throw, which ends the acceptor
                // thread through its catch.
                listener.Stop();
            }
        }

        [Fact]
        public void ReservationsUseUpTheBottlesUntilUnreserved()
        {
            var start = Callback.Events.Count;
            // Reserves until a false status appears, at most 1000 times. Has searches the whole
            // history, not just events since start.
            for (var i = 0; i < 1000 && !Callback.Has("Consumables", false); i++)
                _fixture.Simulator.ReserveVolumes(1, 1, 8, 8, Slots.SLOT_1);
            var statuses = EventsSince(start).Where(e => (string)e[0] == "Consumables").Select(e => (bool)e[1]).ToList();
            // The first reservation since start still finds all volumes available; the last does
            // not.
            Assert.True(statuses.First());
            Assert.False(statuses.Last());

            _fixture.Simulator.UnreserveVolumes();
            start = Callback.Events.Count;
            // After UnreserveVolumes, a single reservation must succeed again and report exactly
            // one event.
            _fixture.Simulator.ReserveVolumes(1, 1, 8, 8, Slots.SLOT_1);
            Assert.Equal(new object[] { "Consumables", true }, EventsSince(start).Single());
        }

        [Fact]
        public void DoorsOpenAndClose()
        {
            var start = Callback.Events.Count;
            _fixture.Simulator.EntryDoorControl(DoorControl.OPEN);
            Assert.True(Callback.WaitFor(5000, "Door", DoorStatus.OPEN));
            _fixture.Simulator.EntryDoorControl(DoorControl.CLOSE);
            // Waits until CLOSED is the latest event; the door events since start must then be
            // exactly these four, in order.
            Assert.True(RecordingCallback.WaitUntil(5000, () => EventsSince(start).Last().SequenceEqual(new object[] { "Door", DoorStatus.CLOSED })));
            Assert.Equal(new[] { DoorStatus.OPENING, DoorStatus.OPEN, DoorStatus.CLOSING, DoorStatus.CLOSED },
                         EventsSince(start).Where(e => (string)e[0] == "Door").Select(e => (DoorStatus)e[1]).ToArray());

            _fixture.Simulator.ExitDoorControl(DoorControl.OPEN);
            // The exit door reports OUTBOX_OPENING, then OUTBOX_OPEN, and is given 10 s.
            Assert.True(Callback.WaitFor(10000, "Door", DoorStatus.OUTBOX_OPEN));
            Assert.Contains(new object[] { "Door", DoorStatus.OUTBOX_OPENING }, EventsSince(start));
        }

        [Fact]
        public void CalibrationBlobIsStoredAndReadBack()
        {
            var blob = System.Text.Encoding.ASCII.GetBytes("{\"Gain\":1.25}");
            _fixture.Simulator.SetCalInfo(new VectorByte(blob));
            var start = Callback.Events.Count;
            // GetCalInfo answers through CurrentCalInfo, whose record is cut to the buffer size,
            // so it must equal the bytes stored.
            _fixture.Simulator.GetCalInfo();
            Assert.True(RecordingCallback.WaitUntil(5000, () => EventsSince(start).Any(e => (string)e[0] == "CalInfo")));
            Assert.Equal(blob, (byte[])EventsSince(start).Single(e => (string)e[0] == "CalInfo")[1]);
        }

        [Fact]
        public void PlatesStillMoveAfterAnErrorCodeThatIsNotInTheTable()
        {
            // After an injected HANDLER_UNKNOWN_ERROR warning, a plate run through DG only must
            // still reach the outbox.
            _fixture.Simulator.TriggerInstrumentError(InstrumentErrorType.Warning, InstrumentErrorCodes.HANDLER_UNKNOWN_ERROR);

            var slot = LoadNewPlate();
            _fixture.Simulator.AddPlate(new PlateInfo { SlotNum = slot, DoDg = true });

            Assert.True(Callback.WaitFor(60000, "Plate", slot, PlateStatus.IN_OUT), "plate did not reach the outbox");
        }

        [Fact]
        public void InjectedErrorTakesItsTypeFromTheErrorCodeTableAndIsCleared()
        {
            var start = Callback.Events.Count;
            // The error is injected as ServiceCall but expected as Warning, so the recorded type
            // comes from the error-code table.
            _fixture.Simulator.TriggerInstrumentError(InstrumentErrorType.ServiceCall, InstrumentErrorCodes.DG_TANK_FILL_ERROR);
            _fixture.Simulator.ClearInstrumentError(InstrumentErrorCodes.DG_TANK_FILL_ERROR);

            // This is asserted without waiting: both callbacks must have been made by the time
            // ClearInstrumentError returns, with nothing else since start.
            Assert.Equal(new[]
            {
                new object[] { "Error", InstrumentErrorType.Warning, InstrumentErrorCodes.DG_TANK_FILL_ERROR },
                new object[] { "Cleared", InstrumentErrorCodes.DG_TANK_FILL_ERROR },
            }, EventsSince(start));
        }
    }
}
