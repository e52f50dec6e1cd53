/*
 * Drives every valve channel of a test station to one state through a digital output module on
 * COM1, as a test step with a prototype saved as XML and an exported factory. The prototype holds
 * the simulation flag and the target state, and Instantiate copies them into a new step. Execute
 * does nothing in simulation. Otherwise it opens the module, waits a second and writes the same
 * state to each channel, and it disconnects and disposes the module afterwards.
 */
using System;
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
    public class SetTestStationAllValvesStateStep : IStep
    {
        public const string StepDescription = "Open/Close all test station valves";

        private readonly ChannelState _valveState;
        private bool _simulation;
        /// <summary>
        /// Reassigned on each Execute, so it carries no live connection from one run to the next.
        /// </summary>
        private DigitalOutputModule _digitalOutput;

        public SetTestStationAllValvesStateStep(ChannelState valveState, bool simulation)
        {
            _valveState = valveState;
            _simulation = simulation;
        }
        public Task Execute()
        {
            if (_simulation)
            {
                // Returns a completed task without touching the serial port.
                return Task.FromResult(default(object));
            }
            // A new connection is made per run and released at the end, also when a call partway
            // throws, so no port handle is held between steps.
            _digitalOutput = new DigitalOutputModule(Rs232Ports.COM1);
            try
            {
                _digitalOutput.Initialize();
                // A one-second pause after initialisation comes before any channel is written;
                // Wait blocks the calling thread.
                Task.Delay(1000).Wait();
                // Enum.GetValues yields every defined Channel value, ordered by underlying value,
                // so adding a member to Channel adds it to this loop.
                foreach (Channel c in Enum.GetValues(typeof(Channel)))
                {
                    _digitalOutput.SetChannelState(c, _valveState);
                }
            }
            finally
            {
                _digitalOutput.Disconnect();
                _digitalOutput.Dispose();
            }

            return Task.FromResult(default(object));
        }
    }


    [Export(typeof(IStepFactory))]
    public class SetTestStationAllValvesStateStepFactory : IStepFactory
    {
        #region Implementation of IStepFactory

        public string Description
        {
            get { return "Open/Close all test station valves"; }
        }

        public IStepPrototype CreateNew()
        {
            return new SetTestStationAllValvesStateStepPrototype();
        }

        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(SetTestStationAllValvesStateStepPrototype));

            var deserializedStep = xmlSerializer.Deserialize(dataStream) as SetTestStationAllValvesStateStepPrototype;

            return deserializedStep;
        }

        public class SetTestStationAllValvesStateStepPrototype : IStepPrototype
        {
            #region Implementation of IStepPrototype

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// According to the display name, Low opens a valve, and the constructor makes Low the
            /// default.
            /// </summary>
            [DisplayName("Valve state LOW = open")]
            public ChannelState ValveState { get; set; }

            public override string ToString()
            {
                return "Open/Close all test station valves";
            }
            #region Constructors

            public SetTestStationAllValvesStateStepPrototype()
            {
                // This is the default for a new prototype and the starting value before
                // XmlSerializer applies a saved one.
                ValveState = ChannelState.Low;
            }            

            #endregion
            #endregion

            #region Implementation of IStepPrototype

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                

                // State and flag are copied here, so a step already built ignores later edits to
                // the prototype.
                var step = new SetTestStationAllValvesStateStep(ValveState, Simulation);
                

                return step;
            }

            [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(SetTestStationAllValvesStateStepPrototype));

                xmlSerializer.Serialize(dataStream, this);
            }

            #endregion
        }

        #endregion
    }
}
