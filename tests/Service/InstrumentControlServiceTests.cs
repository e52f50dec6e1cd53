/*
 * Runs the service host as a separate process, drives it through duplex net.tcp clients and checks
 * its replies as callbacks recorded by CallbackRecorder. InstrumentControlServiceTests shares one
 * simulated host across its tests through the xUnit class fixture. Each of its tests connects,
 * waits for the instrument to accept plates, and disconnects in a finally block so the next
 * session can open. RealInstrumentHostTests starts its own host without simulation and disposes it
 * when done.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using ZENLERA.InstrumentControl.Service;

namespace Tests.Service
{
    /// <summary>
    /// xUnit builds one instance for the whole test class and disposes it afterwards, which stops
    /// the host process.
    /// </summary>
    public class SimulatedHost : ServiceHostProcess
    {
        // -u as well: the acquisition log window and the console log, with no Win32 console calls off Windows.
        public SimulatedHost() : base("-s -u") { }
    }

    /// <summary>
    /// The host exe started with -s -u (simulated instrument, acquisition window) and driven by a duplex net.tcp client,
    /// as a client application does.
    /// </summary>
    public class InstrumentControlServiceTests : IClassFixture<SimulatedHost>
    {
        private readonly SimulatedHost m_Host;

        public InstrumentControlServiceTests(SimulatedHost host)
        {
            m_Host = host;
        }

        /// <summary>
        /// Connect opens the session and subscribes to callbacks, and a failed ConnectDefault
        /// reports the host's output. The status is then polled every 100 ms up to 300 times, about
        /// 30 s; if AcceptingPlates never comes, the client is still returned and later assertions
        /// fail.
        /// </summary>
        private IInstrumentControlService ConnectedClient(CallbackRecorder callbacks)
        {
            IInstrumentControlService client = m_Host.Connect(callbacks);
            Assert.True(client.ConnectDefault(), m_Host.Output);
            for (int i = 0; i < 300 && client.GetInstrumentStatus() != InstrumentStatus.AcceptingPlates; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            return client;
        }

        [Fact]
        public void ConnectedClientReadsInfoAndVersionOfTheSimulatedInstrument()
        {
            CallbackRecorder callbacks = new CallbackRecorder();
            IInstrumentControlService client = ConnectedClient(callbacks);
            try
            {
                Assert.True(client.IsAlive());
                Assert.True(client.IsSimulatedInstrument());
                Assert.Equal(2u, client.GetMajorVersion());
                Assert.Equal(0u, client.GetMinorVersion());

                InstrumentInfo info = client.GetInstrumentInfo();
                Assert.Equal("SIM-0001", info.SerialNumber);
                Assert.Equal("SIM-DR-0001", info.DrModuleSerialNumber);
                Assert.Equal("1.0.0", info.InstrumentFwVersion);
                Assert.NotNull(client.GetInstrumentVersion());
            }
            finally
            {
                ServiceHostProcess.Disconnect(client);
            }
        }

        [Fact]
        public void NewPlateRunsThroughToTheOutboxWithPlateWellAndSignalProcessingCallbacks()
        {
            // A random folder name under the host's work folder keeps runs apart, and the folder
            // is removed with the work folder on dispose.
            string ripFolder = Path.Combine(m_Host.WorkFolder, "Rip-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(ripFolder, "PeakData"));
            // A peak file for well A01 with an empty peak list, matching the one well in the plate
            // below.
            File.WriteAllText(Path.Combine(ripFolder, "PeakData", "A01.ddpeakjson"), "{\"Peaks\":[]}");

            CallbackRecorder callbacks = new CallbackRecorder();
            IInstrumentControlService client = ConnectedClient(callbacks);
            try
            {
                // The inbox door must be open for the plate to be loaded.
                client.EntryDoorControl(global::Instrument.DoorControl.Open);
                callbacks.Expect("DoorStatusUpdate", c => (global::Instrument.DoorStatus)c[0] == global::Instrument.DoorStatus.EntryDoorOpened);
                client.NewPlate();
                // The second callback argument is the slot the plate was scanned into, and the
                // later calls and checks use it.
                object[] scanned = callbacks.Expect("NewPlateScanned");
                Slots slot = (Slots)scanned[1];

                client.ReserveVolumes(1, 0, 8, 0, slot);
                callbacks.Expect("ReserveVolumesConsumableStatus");

                // All three steps are switched on, and the rip folder is where the test expects
                // the QLB file and the plate-done report.
                PlateInfo plate = new PlateInfo
                {
                    DoDg = true,
                    DoTc = true,
                    DoDr = true,
                    SlotNum = slot,
                    RipFolderPath = ripFolder,
                    DrInfo = new DrInfo { Wells = new[] { new Well { WellName = "A01", WellIndex = 0 } } },
                };
                client.AddPlate(plate);

                // The processing callbacks get a longer wait limit, 60, than the earlier Expect
                // calls.
                callbacks.Expect("WellStatusUpdate", c => (Slots)c[0] == slot, 60);
                object[] qlb = callbacks.Expect("QLBFileIsReadyForProcessing", null, 60);
                // The QLB file is named after the well and written into the rip folder.
                Assert.Equal(Path.Combine(ripFolder, "A01.qlb"), (string)qlb[0]);
                Assert.True(new FileInfo((string)qlb[0]).Length > 8);
                object[] plateDone = callbacks.Expect("PlateDoneFromSignalProcessing", null, 60);
                Assert.Equal(ripFolder, (string)plateDone[0]);
                // The run ends with PlateDone for the same slot.
                callbacks.Expect("PlateStatusUpdate", c => (Slots)c[0] == slot && (PlateStatus)c[1] == PlateStatus.PlateDone, 60);
            }
            finally
            {
                ServiceHostProcess.Disconnect(client);
            }
        }

        [Fact]
        public void DoorControlIsAnsweredWithDoorStatus()
        {
            CallbackRecorder callbacks = new CallbackRecorder();
            IInstrumentControlService client = ConnectedClient(callbacks);
            try
            {
                client.ExitDoorControl(global::Instrument.DoorControl.Open);
                callbacks.Expect("DoorStatusUpdate", c => (global::Instrument.DoorStatus)c[0] == global::Instrument.DoorStatus.ExitDoorOpened);
            }
            finally
            {
                ServiceHostProcess.Disconnect(client);
            }
        }

        [Fact]
        public void CalibrationInfoSetIsReturnedByGet()
        {
            CallbackRecorder callbacks = new CallbackRecorder();
            IInstrumentControlService client = ConnectedClient(callbacks);
            try
            {
                // The tick count makes the payload unique to this run, so a match cannot come from
                // an earlier stored value.
                byte[] calibration = System.Text.Encoding.ASCII.GetBytes("{\"Cal\":" + DateTime.Now.Ticks + "}");
                client.SetCalInfo(calibration);
                // GetCalInfo answers through the CurrentCalInfo callback, not through its return
                // value.
                client.GetCalInfo();
                object[] current = callbacks.Expect("CurrentCalInfo");
                Assert.Equal(calibration, (byte[])current[0]);
            }
            finally
            {
                ServiceHostProcess.Disconnect(client);
            }
        }

        [Fact]
        public void AfterUnsubscribingNoCallbackArrivesAndTheHostStaysUp()
        {
            CallbackRecorder unsubscribed = new CallbackRecorder();
            IInstrumentControlService client = ConnectedClient(unsubscribed);
            // This client subscribes and then unsubscribes before anything is sent, so its
            // recorder must stay empty.
            ServiceHostProcess.Disconnect(client);

            // A client that never subscribes: the instrument's replies then find no callback channel.
            IInstrumentControlService other = ServiceHostProcess.Open(new CallbackRecorder());
            try
            {
                // The simulator answers a reservation at once, inside the call.
                other.ReserveVolumes(0, 0, 0, 0, Slots.Slot1);
                // The reply that finds no callback channel must not bring the host down: it still
                // answers, has not exited, and the unsubscribed recorder saw no reply.
                Assert.True(other.IsAlive());
                Assert.False(m_Host.HasExited, m_Host.Output);
                Assert.Empty(unsubscribed.Calls("ReserveVolumesConsumableStatus"));
            }
            finally
            {
                ((System.ServiceModel.IClientChannel)other).Abort();
            }
        }
    }

    /// <summary>The host exe started without -s: the real instrument through Instrument, whose native library is a stand-in.</summary>
    public class RealInstrumentHostTests
    {
        /// <summary>
        /// Without -s the host has no simulated instrument, so connecting must fail and leave the
        /// service running.
        /// </summary>
        [Fact]
        public void WithoutSimulationConnectFailsCleanly()
        {
            // Disposing the host kills its process and deletes its work folder.
            using (ServiceHostProcess host = new ServiceHostProcess(""))
            {
                CallbackRecorder callbacks = new CallbackRecorder();
                IInstrumentControlService client = host.Connect(callbacks);
                try
                {
                    Assert.False(client.IsSimulatedInstrument());
                    Assert.False(client.ConnectDefault());
                    // After the failed connect the status stays NotConnected, while IsAlive shows
                    // the service still answers.
                    Assert.Equal(InstrumentStatus.NotConnected, client.GetInstrumentStatus());
                    Assert.True(client.IsAlive());
                }
                finally
                {
                    ServiceHostProcess.Disconnect(client);
                }
            }
        }
    }
}
