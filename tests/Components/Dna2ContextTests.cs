/*
 * Opens and closes the "Dna2 System" device context, first over TCP and then in simulation mode.
 * Each test gets a fresh loopback listener and points the static Dna2Sim.DeviceFile at the shared
 * device file. Dispose undoes both, so later tests do not inherit that file. Prototype builds the
 * network prototype that both tests instantiate.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dna2Components;
using Dna2Stub;
using Xunit;

namespace Tests.Components
{
    /// <summary>
    /// The "Dna2 System" device context as the host opens it: over TCP to the Dna2 stand-in on
    /// 127.0.0.1 with the nodes of a device file, and in simulation mode.
    /// </summary>
    public class Dna2ContextTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port, and Prototype reads it back from LocalEndpoint,
        /// so parallel runs do not collide.
        /// </summary>
        private readonly TcpListener _instrument = new TcpListener(IPAddress.Loopback, 0);

        public Dna2ContextTests()
        {
            Dna2Sim.DeviceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "components", "instrument.json");
            _instrument.Start();
        }

        public void Dispose()
        {
            _instrument.Stop();
            // DeviceFile is static, so it is cleared here to keep the next test from reading this
            // file's nodes.
            Dna2Sim.DeviceFile = null;
        }

        /// <summary>A new "Dna2 System" prototype whose network setting points at the listener on 127.0.0.1.</summary>
        internal static Dna2ContextPrototype Prototype(TcpListener instrument)
        {
            // The factory's CreateNew result is cast because the NetParams setting is only on the
            // Dna2 prototype.
            var prototype = (Dna2ContextPrototype)new Dna2DeviceContextFactory().CreateNew();
            prototype.NetParams.IpAddress = "127.0.0.1";
            prototype.NetParams.Port = ((IPEndPoint)instrument.LocalEndpoint).Port;
            return prototype;
        }

        [Fact]
        public async Task OpensOverTcpDiscoversTheNodesOfTheDeviceFileAndCloses()
        {
            var prototype = Prototype(_instrument);
            Assert.Equal(Dna2Interfaces.Network, prototype.Interface);
            var context = prototype.Instantiate();

            await context.Open();
            // Open leaves its client on the process-wide Dna2 singleton, so the node checks go
            // through that instance rather than the context.
            var dna2 = DotNet.Utils.SingletonBase<Dna2Components.Dna2>.Instance;
            Assert.True(dna2.Client.IsConnected);
            var tc = new NodeContainer(dna2, NodeIds.TCLocalController);
            Assert.True(tc.IsNodeAvailable);
            Assert.NotNull(tc.TCLocalController);
            Assert.NotNull(tc.TcService);
            Assert.NotNull(tc.GlobalSvc);
            // The TC container leaves DRMasterSvc null, while a DRMaster container has it, so each
            // container exposes only its own node's services.
            Assert.Null(tc.DRMasterSvc);
            Assert.NotNull(new NodeContainer(dna2, NodeIds.DRMaster).DRMasterSvc);
            Assert.False(new NodeContainer(dna2, NodeIds.FrontDoorBoard).IsNodeAvailable);

            // The connection the context made during Open waits in the listener's backlog, so
            // Accept returns it without blocking.
            using (var link = _instrument.AcceptTcpClient())
            {
                await context.Close();
                link.ReceiveTimeout = 2000;
                // A read of 0 bytes means the context closed its end; if Close left it open, the
                // 2000 ms timeout makes Read throw and the test fail instead of hanging.
                Assert.Equal(0, link.GetStream().Read(new byte[1], 0, 1));
            }
        }

        [Fact]
        public async Task SimulationOpensAndClosesWithoutAnInstrument()
        {
            var prototype = Prototype(_instrument);
            prototype.Simulation = true;
            var context = prototype.Instantiate();

            await context.Open();
            await context.Close();
        }
    }
}
