using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components;
using Dna2Stub;
using Tests.StepFramework;
using Xunit;

namespace Tests.Components
{
    /// <summary>
    /// The "Dna2 System" device context as the host opens it: over TCP to the Dna2 stand-in on
    /// 127.0.0.1 with the nodes of a device file, and in simulation mode.
    /// </summary>
    public class Dna2ContextTests : IDisposable
    {
        private readonly TcpListener _instrument = new TcpListener(IPAddress.Loopback, 0);

        public Dna2ContextTests()
        {
            Dna2Sim.DeviceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "components", "instrument.json");
            _instrument.Start();
        }

        public void Dispose()
        {
            _instrument.Stop();
            Dna2Sim.DeviceFile = null;
        }

        /// <summary>A new "Dna2 System" prototype whose network setting points at the listener on 127.0.0.1.</summary>
        internal static Dna2ContextPrototype Prototype(TcpListener instrument)
        {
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
            var dna2 = DotNet.Utils.SingletonBase<Dna2Components.Dna2>.Instance;
            Assert.True(dna2.Client.IsConnected);
            var tc = new NodeContainer(dna2, NodeIds.TCLocalController);
            Assert.True(tc.IsNodeAvailable);
            Assert.NotNull(tc.TCLocalController);
            Assert.NotNull(tc.TcService);
            Assert.NotNull(tc.GlobalSvc);
            Assert.Null(tc.DRMasterSvc);
            Assert.NotNull(new NodeContainer(dna2, NodeIds.DRMaster).DRMasterSvc);
            Assert.False(new NodeContainer(dna2, NodeIds.FrontDoorBoard).IsNodeAvailable);

            using (var link = _instrument.AcceptTcpClient())
            {
                await context.Close();
                link.ReceiveTimeout = 2000;
                Assert.Equal(0, link.GetStream().Read(new byte[1], 0, 1));
            }
        }

        /// <summary>
        /// With manual selection the operator's choice in the dialog replaces the saved interface and
        /// address; Open runs on a pool thread, as the engine runs it.
        /// </summary>
        [Fact]
        public async Task ManualSelectionConnectsOverTheNetworkTheOperatorChose()
        {
            var prototype = Prototype(_instrument);
            prototype.Interface = Dna2Interfaces.Komodo;
            prototype.NetParams.IpAddress = "10.3.98.22";
            prototype.EnableManualSelection = true;
            var operatorAnswer = Task.Run(() => StepSetRun.Answer(f => f is FormInterfaceSelection, form =>
            {
                StepSetRun.AllControls(form).Single(c => c.Name == "textBoxIpAddress").Text = "127.0.0.1";
                StepSetRun.AllControls(form).Single(c => c.Name == "textBoxIpPort").Text = ((IPEndPoint)_instrument.LocalEndpoint).Port.ToString();
                StepSetRun.Click(form, "Use Ethernet");
            }));
            var context = prototype.Instantiate();

            Assert.True(Task.Run(() => context.Open()).Wait(TimeSpan.FromSeconds(30)), "Open did not return");
            await operatorAnswer;
            Assert.True(DotNet.Utils.SingletonBase<Dna2Components.Dna2>.Instance.Client.IsConnected);
            Assert.Equal("127.0.0.1", prototype.NetParams.IpAddress);
            await context.Close();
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
