using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Dna2Stub;
using Xunit;

namespace Tests.Dna2CSharp
{
    /// <summary>
    /// The jobs other parts run through 008's proxies: a client over TCP or Komodo CAN, discovery,
    /// nodes and services, commands, bulk reads of the board ident, events to an ApiCallback.
    /// </summary>
    public class Dna2ClientTests : IDisposable
    {
        private readonly Dna2Client _client;

        private class RecordingApi : ApiCallback
        {
            public readonly List<string> Events = new List<string>();

            public override void OnEvent(Event event_)
            {
                lock (Events)
                    Events.Add(event_.NodeId + "/" + event_.ServiceType + "/" + event_.EventId);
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

        public Dna2ClientTests()
        {
            Dna2Sim.DeviceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "dna2", "instrument.json");
            _client = new Dna2Client();
        }

        public void Dispose()
        {
            _client.Disconnect();
            _client.Dispose();
            Dna2Sim.DeviceFile = null;
        }

        [Fact]
        public void TcpClientConnectsDiscoversTheNodesAndAnswersACommand()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var log = new RecordingLog();
            try
            {
                _client.SetCallbackLog(log);
                _client.UseNet("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                Assert.True(_client.Connect());
                Assert.True(_client.IsConnected);
                Assert.True(_client.DiscoverDevices(200));

                VectorDeviceInfo nodes = _client.GetNodeInfo();
                Assert.Equal(new[] { NodeIds.InstrumentMaster, NodeIds.FrontDoorBoard }, nodes.Select(n => n.NodeId).ToArray());

                Node node = _client.GetNode(NodeIds.InstrumentMaster);
                Assert.True(node.CheckId(NodeIds.InstrumentMaster));
                Response response = node.GetGlobalSvc().GetStatus();
                Assert.Equal(CommunicationStatus.OK, response.Status);
                Assert.Equal(8192u, response.ParameterByNameAsValue("Status").uint32);
                Assert.Null(_client.GetNode(NodeIds.AxisX));
                Assert.Contains(log.Lines, l => l.Contains("Connected over TCP"));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void TcpClientFailsToConnectWhereNothingListens()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _client.UseNet("127.0.0.1", port);
            Assert.False(_client.Connect());
            Assert.False(_client.DiscoverDevices(200));
            Assert.Null(_client.GetNode(NodeIds.InstrumentMaster));
        }

        [Fact]
        public void KomodoClientReadsTheBoardIdentThroughABulkTransfer()
        {
            Assert.True(_client.UseCanKomodoDefault());
            Assert.True(_client.Connect());
            Assert.True(_client.DiscoverDevice(NodeIds.InstrumentMaster));
            Node node = _client.GetNode(NodeIds.InstrumentMaster);

            var buffer = new VectorByte();
            Assert.Equal((byte)BulkTransferResult_e.BULK_TRANSFER_SUCCESSFUL, node.TransferReverse(MasterPlaceholderBulkTransferTypes.BulkTypeReadBoardIdent, buffer));

            // The record of 001's Ident: four uint32, then text fields of 24, 24, 24, 24 and 64 bytes.
            Assert.Equal(176, buffer.Count);
            var reader = new BinaryReader(new MemoryStream(buffer.ToArray()));
            Assert.Equal(1u, reader.ReadUInt32());
            Assert.Equal((uint)NodeIds.InstrumentMaster, reader.ReadUInt32());
            Assert.Equal((3u << 24) | 14, reader.ReadUInt32());
            Assert.Equal((1u << 24) | 7, reader.ReadUInt32());
            var texts = new[] { 24, 24, 24, 24, 64 }.Select(n => Encoding.ASCII.GetString(reader.ReadBytes(n)).TrimEnd('\0')).ToArray();
            Assert.Equal(new[] { "DIR-0041", "MAT-1000", "SN-000123", "MOD-77", "instrument master 3.14" }, texts);

            // A node that was not discovered has no proxy; a bulk type the node does not hold fails.
            Assert.Null(_client.GetNode(NodeIds.FrontDoorBoard));
            Assert.Equal((byte)BulkTransferResult_e.BULK_TRANSFER_FAILED, node.TransferReverse(MasterPlaceholderBulkTransferTypes.BulkTypeReadBoardMetrics, new VectorByte()));
        }

        [Fact]
        public void EventRaisedAfterACommandEndsTheWaitAndReachesTheApiCallback()
        {
            var api = new RecordingApi();
            _client.SetCallbackApi(api);
            Assert.True(_client.UseCanKomodoDefault());
            Assert.True(_client.Connect());
            Assert.True(_client.DiscoverDevices());
            FrontDoorService door = _client.GetNode(NodeIds.FrontDoorBoard).GetFrontDoorService();

            var events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, 3));
            events.Add(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, 4);
            Assert.True(events.Activate(EventSet.WaitTypes.Any));
            Assert.Equal(CommunicationStatus.OK, door.StartRfidScan().Status);

            Assert.True(events.Wait(5000));
            Assert.Equal(3, events.EventsTriggered[0].EventId);
            Assert.Single(events.EventsTriggered);
            Assert.Equal(new[] { "FrontDoorBoard/FrontDoorService/3" }, api.Events.ToArray());

            // Waiting for all of the set: event 4 never comes, so the wait times out.
            Assert.True(events.Activate(EventSet.WaitTypes.All));
            door.StartRfidScan();
            Assert.False(events.Wait(300));
            _client.DelCallbackApi();
        }
    }
}
