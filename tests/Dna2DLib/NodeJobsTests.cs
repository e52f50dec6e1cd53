/*
 * Runs Dna2DLib's node helpers against nodes that Dna2Sim builds from data/dna2dlib/device.json,
 * through a Dna2Client that each test instance sets up and connects. The tests read a board ident
 * and a front plate tag, and load a JSON config onto a node and read it back in board units. They
 * also wait on ApiCallback for events and errors raised in Dna2Sim. The device file is a static
 * setting, so it is set before the client is made and cleared once the client is gone.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dna2DLib;
using Dna2Stub;
using Xunit;

namespace Tests.Dna2DLib
{
    /// <summary>Dna2DLib's node jobs through Dna2CSharp and its Dna2 stand-in, with the nodes of data/dna2dlib/device.json.</summary>
    public class NodeJobsTests : IDisposable
    {
        private readonly Dna2Client _client;

        public NodeJobsTests()
        {
            // Set before the client connects and discovers devices; each of those calls must
            // succeed for any test in the class to run.
            Dna2Sim.DeviceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "dna2dlib", "device.json");
            _client = new Dna2Client();
            Assert.True(_client.UseCanKomodoDefault());
            Assert.True(_client.Connect());
            Assert.True(_client.DiscoverDevices());
        }

        public void Dispose()
        {
            _client.Disconnect();
            _client.Dispose();
            // Cleared after the client is disposed, so the static setting does not carry over into
            // a later client.
            Dna2Sim.DeviceFile = null;
        }

        [Fact]
        public void BoardIdentAndFrontPlateTagAreReadFromTheNodes()
        {
            var ident = Utils.GetIdentForNode(_client, NodeIds.AxisX).Result;
            Assert.Equal("4.2", ident.FwVersion);
            Assert.Equal("1.5", ident.BootLoaderVersion);
            Assert.Equal("SN-AX-7", ident.SerialNumber);
            Assert.Equal("MAT-20", ident.MaterialNumber);
            // No DIR number on the board: the name comes from its CAN id.
            Assert.Equal("Unknown_0x46", ident.DIR_Number);

            var tag = Utils.PlateTagRfidRead(_client, "Read plate tag", PlateTagReader_e.FRONT_RFID).Result;
            Assert.Equal(new byte[] { 0xE1, 0x01, 0x10, 0xFF, 0x02, 0x03 }, tag.ToArray());
        }

        [Fact]
        public void ConfigFileLoadedToANodeReadsBack()
        {
            const string json = @"{ ""NodeName"": ""AxisXBasicL6480"", ""Conversions"": { ""Stage"": { ""Step"": 0.01 } },
                ""Services"": { ""Axis"": { ""MaxSpeed"": 5, ""StallThreshold"": 0.25 } } }";
            // The JSON step of 0.01 turns MaxSpeed 5 into 5 / 0.01 = 500 and StallThreshold 0.25
            // into 25, which are the values the read-back expects.
            Utils.LoadConfigToNode(_client, Utils.JsonConfigToConfigItems(json), NodeIds.AxisX);

            // ReadConfigFromNode gets the same items and must return them with the node's values,
            // each one marked Valid.
            var readBack = Utils.ReadConfigFromNode(_client, Utils.JsonConfigToConfigItems(json), NodeIds.AxisX);
            Assert.All(readBack, item => Assert.True(item.Valid));
            Assert.Equal(new double[] { 500, 25 }, readBack.Select(i => i.Value).ToArray());

            var single = Utils.GetConfigGeneric(_client, NodeIds.AxisX, AllConfigurationIds.Axis_MaxSpeed);
            // A single item fetched by its combined id is read by parameter name and gives the
            // same 500.
            Assert.Equal(500f, single.ParameterByNameAsDecimal("MaxSpeed"));

            // Items of another node are refused before anything is sent.
            Assert.Throws<InvalidDataException>(() =>
                Utils.LoadConfigToNode(_client, Utils.JsonConfigToConfigItems(json), NodeIds.FrontDoorBoard));
        }

        [Fact]
        public void ApiCallbackWaitEndsWhenTheAwaitedEventArrives()
        {
            var api = new global::Dna2DLib.ApiCallback();
            _client.SetCallbackApi(api);
            try
            {
                // Waits for event code 3 of the front door service on that node. The 20 s token
                // only bounds a test that would otherwise hang.
                var wait = api.WaitForEvent(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, 3),
                    new CancellationTokenSource(20000).Token);
                Dna2Sim.RaiseEvent((int)NodeIds.FrontDoorBoard, (int)ServiceTypes.FrontDoorService, 4);
                // Event 4 comes from the same node and service but has another code. The pause
                // gives a wrong match time to complete the wait before the wait is checked.
                Thread.Sleep(200);
                Assert.False(wait.IsCompleted);

                Dna2Sim.RaiseEvent((int)NodeIds.FrontDoorBoard, (int)ServiceTypes.FrontDoorService, 3);
                Assert.True(wait.Wait(10000));
                Assert.True(wait.Result);
            }
            finally
            {
                // The callback is detached even when an assert fails, so it is not left attached
                // to the client.
                _client.DelCallbackApi();
            }
        }

        [Fact]
        public void ApiCallbackWaitIsFalseWhenTheAwaitedEventOrErrorDoesNotComeInTime()
        {
            var api = new global::Dna2DLib.ApiCallback();
            _client.SetCallbackApi(api);
            try
            {
                var waitEvent = api.WaitForEvent(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, 3),
                    new CancellationTokenSource(300).Token);
                var waitError = api.WaitForError(new Error(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, 3),
                    new CancellationTokenSource(300).Token);
                Dna2Sim.RaiseEvent((int)NodeIds.FrontDoorBoard, (int)ServiceTypes.FrontDoorService, 4);
                Dna2Sim.RaiseError((int)NodeIds.FrontDoorBoard, (int)ServiceTypes.FrontDoorService, 4);

                // The 10 s limit guards against a wait that ignores its token.
                Assert.True(Task.WaitAll(new Task[] { waitEvent, waitError }, 10000));
                Assert.False(waitEvent.Result);
                Assert.False(waitError.Result);
            }
            finally
            {
                _client.DelCallbackApi();
            }
        }
    }
}
