using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Dna2Components;
using Dna2Stub;
using Tests.StepFramework;
using static StepSequencing.Sequence;

namespace Tests.Components.BottleFanController
{
    /// <summary>
    /// A step set holding one "Dna2 System" context, run by the engine as SequenceRunner runs it: over TCP
    /// to the Dna2 stand-in on 127.0.0.1 with the nodes and events of a device file, or in simulation.
    /// </summary>
    internal sealed class Dna2SystemSet : IDisposable
    {
        public readonly StepSetRun Run = new StepSetRun();
        private readonly TcpListener _instrument = new TcpListener(IPAddress.Loopback, 0);
        private readonly ContextNode _context;

        public Dna2SystemSet(string deviceFile, bool simulation = false)
        {
            Dna2Sim.DeviceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "components", "BottleFanController", deviceFile);
            _instrument.Start();
            _context = CreateNewContextPrototype(DeviceContextFactories.Single(f => f.Description == "Dna2 System"));
            _context.Name = "Dna2";
            var prototype = (Dna2ContextPrototype)_context.DeviceContextPrototype;
            prototype.NetParams.IpAddress = "127.0.0.1";
            prototype.NetParams.Port = ((IPEndPoint)_instrument.LocalEndpoint).Port;
            prototype.Simulation = simulation;
        }

        /// <summary>A step of the context's factory with this description (and prototype type), set up by configure.</summary>
        public StepNode Add<TPrototype>(string description, string name, Action<TPrototype> configure = null)
        {
            var factory = _context.DeviceContextPrototype.StepFactories.First(f => f.Description == description && f.CreateNew() is TPrototype);
            var node = CreateNewPrototype(factory);
            node.Name = name;
            configure?.Invoke((TPrototype)node.StepPrototype);
            _context.AddNodeAtEnd(node);
            return node;
        }

        /// <summary>Saves the set (the steps before, then the context), loads it into the engine, runs it and gives the steps' states.</summary>
        public string[] Execute(params StepNode[] before)
        {
            var root = CreateNewSet();
            root.Name = "Set";
            foreach (var step in before)
                root.AddNodeAtEnd(step);
            root.AddNodeAtEnd(_context);
            Run.SaveAndLoad(root);
            Run.Execute();
            return Run.StepStates();
        }

        public void Dispose()
        {
            Run.Dispose();
            _instrument.Stop();
            Dna2Sim.DeviceFile = null;
        }
    }
}
