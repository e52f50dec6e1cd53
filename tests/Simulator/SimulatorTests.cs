using System.Linq;
using Xunit;

namespace Tests.Simulator
{
    // Inside the namespace: 008 declares types of the same names (NodeIds, VectorByte...) globally.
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

        [Fact]
        public void ConnectReportsStartUpThenIdleAndTheConfiguredInstrument()
        {
            Assert.True(_fixture.Connected);
            var statuses = Callback.Events.Where(e => (string)e[0] == "Instrument").Select(e => (InstrumentStatus)e[1]).ToList();
            Assert.Equal(InstrumentStatus.START_UP, statuses.First());
            Assert.Equal(InstrumentStatus.IDLE, statuses.Last());

            var info = new InstrumentInfo();
            _fixture.Simulator.GetInstrumentInfo(info);
            Assert.Equal("SIM-0001", info.SerialNumber);
            Assert.Equal("SIM-DG-0001", info.DgModuleSerialNumber);
            Assert.Equal(5, info.NumOfSlotsInHotel);
            Assert.Equal(new[] { NodeIds.InstrumentMaster, NodeIds.DGLocalController, NodeIds.TCLocalController, NodeIds.DRMaster },
                         info.Nodes.Select(n => n.NodeId).ToArray());
            Assert.NotNull(_fixture.Simulator.GetInstrumentVersion());
        }
    }
}
