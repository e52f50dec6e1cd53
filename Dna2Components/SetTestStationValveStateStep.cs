/*
 * Sets a single test station valve channel to a chosen state as a test step, with a prototype
 * saved as XML and an exported factory. The prototype keeps the simulation flag, channel and
 * state, defaulting to channel One and Low, and Instantiate copies them into a new step. Execute
 * opens the digital output module, waits a second and writes the one channel. It then disconnects
 * and disposes the module in a finally block.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using System.ComponentModel;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace Dna2Components
{
    /// <summary>
    /// Sets one valve channel through the digital output module on COM1; nothing in simulation.
    /// </summary>
    public class SetTestStationValveStateStep : IStep
    {
        public const string StepDescription = "Open/Close a test station valve";
        
        private readonly Channel _channel;
        private readonly ChannelState _valveState;
        private bool _simulation;
        /// <summary>
        /// Holds the module only during Execute; each run creates a fresh one.
        /// </summary>
        private DigitalOutputModule _digitalOutput;

        public SetTestStationValveStateStep(Channel channel, ChannelState valveState, bool simulation)
        {
            _channel = channel;
            _valveState = valveState;
            _simulation = simulation;
        }

        

        public Task Execute()
        {            
            if (_simulation)
            {
                return Task.FromResult(default(object));
            }
            // Opens the port for this single write and releases it at the end, also when a call
            // before Dispose throws.
            _digitalOutput = new DigitalOutputModule(Rs232Ports.COM1);
            try
            {
                _digitalOutput.Initialize();
                // Waits one second after Initialize before the write; Wait blocks the thread that
                // runs Execute.
                Task.Delay(1000).Wait();
                // Only the configured channel is written by this call.
                _digitalOutput.SetChannelState(_channel, _valveState);
            }
            finally
            {
                _digitalOutput.Disconnect();
                _digitalOutput.Dispose();
            }

            // The task is complete on return, because all the hardware work above runs
            // synchronously.
            return Task.FromResult(default(object));
        }
    }


    [Export(typeof(IStepFactory))]
    public class SetTestStationValveStateStepFactory : IStepFactory
    {
        #region Implementation of IStepFactory

        public string Description
        {
            get { return "Open/Close a test station valve"; }
        }

        public IStepPrototype CreateNew()
        {
            return new SetTestStationValveStateStepPrototype();
        }

        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(SetTestStationValveStateStepPrototype));

            var deserializedStep = xmlSerializer.Deserialize(dataStream) as SetTestStationValveStateStepPrototype;

            return deserializedStep;
        }

        public class SetTestStationValveStateStepPrototype : IStepPrototype
        {
            #region Implementation of IStepPrototype

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// The chosen channel is saved along with the state and the flag, since all three are
            /// public read/write properties.
            /// </summary>
            [DisplayName("Channel Designation")]
            public Channel Channel { get; set; }

            [DisplayName("Valve state LOW = open")]
            public ChannelState ValveState { get; set; }

            public override string ToString()
            {
                return "Open/Close a test station valve";
            }


            /// <summary>
            /// Defaults for a new prototype; XmlSerializer also calls this before applying saved
            /// values, so elements absent from the XML keep these defaults.
            /// </summary>
            public SetTestStationValveStateStepPrototype()
            {
                Channel = Channel.One;
                ValveState = ChannelState.Low;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {              

            
                // Settings are copied at build time; changing the prototype afterwards does not
                // change this step.
                var step = new SetTestStationValveStateStep(Channel, ValveState, Simulation);
                

                return step;
            }

            [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(SetTestStationValveStateStepPrototype));

                // The factory's Deserialize reads this XML back with the same serializer type.
                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }

        #endregion
    }
}
