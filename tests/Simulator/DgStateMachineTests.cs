/*
 * Drives one droplet-generator active object directly, outside the fixture's simulator. A fake
 * dispatcher records what the DG publishes, and a callback list records each status. Statuses and
 * published events are checked after a chip-set command, after a warning and a stop error, and
 * after a command sent once the DG has halted.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DotNet.Utils;
using PriviNor.ddPCR.DataDefinitions;
using PriviNor.ddPCR.Instrument.DNA2.Data;
using qf4net;
using Xunit;
using ZENLERA.InstrumentControl.Simulator;
using ZENLERA.InstrumentControl.Simulator.Model;
using ZENLERA.InstrumentControl.Simulator.Model.Messaging;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing;

namespace Tests.Simulator
{
    // Inside the namespace: Dna2CSharp declares types of the same names (NodeIds, VectorByte...) globally.
    using global::Instrument;

    /// <summary>
    /// The state-machine framework as the simulator's active objects use it, through the droplet
    /// generator: the initial transition, entry and exit on transitions, a one-shot timer posting
    /// back to its owner, and a stop error that halts the module.
    /// </summary>
    [Collection("Simulator")]
    public class DgStateMachineTests
    {
        /// <summary>
        /// Collects DG status callbacks under a lock, since the active object calls from its own
        /// thread. Snapshot copies them for the test thread.
        /// </summary>
        private class Statuses : IDGStatusCallbacks
        {
            public readonly List<DGStatus> List = new List<DGStatus>();

            public void DGStatusUpdate(DGStatus dgStatus)
            {
                lock (List) List.Add(dgStatus);
            }

            public DGStatus[] Snapshot()
            {
                lock (List) return List.ToArray();
            }
        }

        /// <summary>
        /// Stands in for the framework's dispatcher. Subscriptions are ignored and every published
        /// event is kept, so the test sees what the DG announces.
        /// </summary>
        private class Dispatcher : IQF
        {
            public readonly List<QEvent> Published = new List<QEvent>();

            public void Initialize(int maxSignal) { }
            public bool IsInitialized() => true;
            public void Subscribe(IQActive qActive, int qSignal) { }
            public void Unsubscribe(IQActive qActive, int qSignal) { }

            public void Publish(QEvent qEvent)
            {
                lock (Published) Published.Add(qEvent);
            }
        }

        private readonly SimulatorFixture _fixture;

        public DgStateMachineTests(SimulatorFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void DgEntersIdleOnceRunsAChipSetOnItsTimerAndHaltsOnAStopError()
        {
            // The shipped configuration must parse without error, and its Config is what the DG is
            // built from.
            var parser = new JSONInstrumentConfigParser(_fixture.Logger);
            using (var reader = new StreamReader(Path.Combine(_fixture.Root, "ZENLERASimulator", "ZENLERASimulatedInstrumentControlConfig.json")))
                Assert.False(parser.Parse(reader).Error);
            var statuses = new Statuses();
            var dispatcher = new Dispatcher();
            // The dispatcher factory hands the fake to the DG. The timer factory builds a QPTimer
            // around a QTimer for whatever argument it is given.
            var dg = new Dg(_fixture.Logger, parser.Config, statuses, () => dispatcher, q => new QPTimer(new QTimer(q)));
            dg.Start(90);
            try
            {
                // One status means the initial transition has entered idle.
                Assert.True(RecordingCallback.WaitUntil(5000, () => statuses.Snapshot().Length == 1));
                dg.PostFIFO(new SlotEvent(Slots.SLOT_5, QpSignals.DG_INTERNAL_RUN_CHIP_SET_CMD_SIG));
                // Three statuses are expected: idle, chip generation on the command, then idle
                // again once the one-shot timer posts back. Single requires exactly one published
                // done event, and it must be for slot 5.
                Assert.True(RecordingCallback.WaitUntil(5000, () => statuses.Snapshot().Length == 3));
                Assert.Equal(new[] { DGStatus.A_DG_IDLE, DGStatus.A_DG_CHIPGEN, DGStatus.A_DG_IDLE }, statuses.Snapshot());
                var done = (SlotEvent)dispatcher.Published.Single();
                Assert.Equal((int)QpSignals.DG_INTERNAL_CHIP_SET_DONE_SIG, done.QSignal);
                Assert.Equal(Slots.SLOT_5, done.Slot);

                // A warning adds no status and a stop error adds one, so the count goes from 3 to
                // 4. The last status is UNRECOVERABLE_ERROR, and DG_IN_ERROR is published last.
                dg.PostFIFO(new InstrumentErrorEvent(new DNA2InstrumentErrorCodesInfo { Module = InstrumentModules.IM_DG, ErrorType = PriviNor.ddPCR.DataDefinitions.InstrumentErrorType.EtWarning }));
                dg.PostFIFO(new InstrumentErrorEvent(new DNA2InstrumentErrorCodesInfo { Module = InstrumentModules.IM_DG, ErrorType = PriviNor.ddPCR.DataDefinitions.InstrumentErrorType.EtStop }));
                Assert.True(RecordingCallback.WaitUntil(5000, () => statuses.Snapshot().Length == 4));
                Assert.Equal(DGStatus.A_DG_UNRECOVERABLE_ERROR, statuses.Snapshot().Last());
                Assert.Equal((int)QpSignals.DG_IN_ERROR, dispatcher.Published.Last().QSignal);

                // Once the DG has halted, a further command must add no status; 300 ms is allowed
                // for one to appear.
                dg.PostFIFO(new SlotEvent(Slots.SLOT_5, QpSignals.DG_INTERNAL_RUN_CHIP_SET_CMD_SIG));
                Thread.Sleep(300);
                Assert.Equal(4, statuses.Snapshot().Length);
            }
            finally
            {
                // QF.Instance is one per process and shared with the fixture's simulator, so this
                // DG is taken off every signal whatever the test's outcome.
                foreach (var signal in Conversion.GetValues<QpSignals>())
                    QF.Instance.Unsubscribe(dg, (int)signal);
            }
        }
    }
}
