/*
 * Connects step execution to an Alicat mass flow meter on a serial port, or skips the hardware
 * when simulating. A MEF-exported factory builds prototypes. Each prototype creates one
 * MassFlowMeterHolder and hands that same object to its two step factories and to every context it
 * instantiates, so steps see whatever meter the context's Open placed there. Open must run before
 * steps use the meter, and Close disposes it and clears the holder. Prototypes round-trip through
 * XmlSerializer, which stores the public Simulation flag and rebuilds the holder and step
 * factories through the parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DiagnosticDevices
{
    /// <summary>
    /// Shared mutable slot: FlowMeter stays null until a non-simulated Open and goes back to null
    /// after Close, while Simulate records which mode the last Open chose.
    /// </summary>
    public class MassFlowMeterHolder
    {
        public AlicatAirflowMeter FlowMeter;
        public bool Simulate;
    }

    public class MassFlowMeterContext : IDeviceContext
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly bool _simulation;

        private readonly MassFlowMeterHolder _deviceHolder;


        public MassFlowMeterContext(bool simulation, MassFlowMeterHolder deviceHolder)
        {
            _simulation = simulation;
            _deviceHolder = deviceHolder;
        }

        public async Task Open()
        {
            // The holder's Simulate flag is written on both branches, so Close, which reads the
            // holder rather than the context, disposes only a meter that Open created.
            if (_simulation == true)
                _deviceHolder.Simulate = true;
            else
            {
                _deviceHolder.Simulate = false;
                // The meter is stored in the holder before Initialize so steps and Close can reach
                // it; the connection is then checked through IsConnected, and a failure throws
                // SystemException.
                var fm = _deviceHolder.FlowMeter = new AlicatAirflowMeter(Dna2DLib.Rs232Ports.T5, 19200);
                _deviceHolder.FlowMeter.Initialize();
                bool isConnected = fm.IsConnected;
                if (!isConnected)
                    throw new SystemException("Connection to MassFlowMeter failed");
            }
        }

        public Task Close()
        {
            // Skipping this in simulation keeps a simulated Close from logging the null meter as
            // an error.
            if(!_deviceHolder.Simulate)
            {
                if (_deviceHolder.FlowMeter != null)
                {
                    _deviceHolder.FlowMeter.Dispose();
                    _deviceHolder.FlowMeter = null;
                }
                else
                {
                    Logger.Error("Close was called either twice or without Open having been called");
                }
            }

            // Nothing here is asynchronous, so an already completed task is returned.
            return Task.FromResult(0);
        }
    }

    public class MassFlowMeterContextPrototype : IDeviceContextPrototype
    {
        [NonSerialized]
        private readonly MassFlowMeterHolder _deviceHolder;

        [NonSerialized]
        private System.Collections.Generic.IEnumerable<IStepFactory> _stepFactories;

        public System.Collections.Generic.IEnumerable<IStepFactory> StepFactories { get { return _stepFactories; } }

        [DisplayName("Simulation")]
        [SimulationFlag]
        public bool Simulation
        {
            get;
            set;
        }

        /// <summary>
        /// Each prototype gets its own holder, which the two step factories and all contexts from
        /// Instantiate share.
        /// </summary>
        public MassFlowMeterContextPrototype()
        {
            _deviceHolder = new MassFlowMeterHolder();
            _stepFactories = new IStepFactory[]
            {
                new MassFlowMeter_ReadRateStepFactory(_deviceHolder), new MassFlowMeter_SendCommandStepFactory(_deviceHolder)
            };
        }

        public IDeviceContext Instantiate()
        {
            return new MassFlowMeterContext(Simulation, _deviceHolder);
        }

        public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(MassFlowMeterContextPrototype));
            serializer.Serialize(dataStream, this);
        }
    }

    [Export(typeof(IDeviceContextFactory))]
    public class MassFlowMeterContextFactory : IDeviceContextFactory
    {
        public string Description { get { return "Mass Flow Meter"; } }

        public IDeviceContextPrototype CreateNew()
        {
            return new MassFlowMeterContextPrototype();
        }

        /// <summary>
        /// Deserializes a prototype from a stream.
        /// </summary>
        /// <param name="dataStream">
        /// Stream which contains the serialized data of a prototype.
        /// </param>
        /// <param name="fileServices"></param>
        /// <returns>
        /// The new prototype instance.
        /// </returns>
        public IDeviceContextPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(MassFlowMeterContextPrototype));
            return serializer.Deserialize(dataStream) as IDeviceContextPrototype;
        }
    }
}
