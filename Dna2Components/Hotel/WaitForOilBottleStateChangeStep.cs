/*
 * Defines a hotel step that, outside simulation, asks the bottle-and-fan controller node to
 * release DR waste and checks the reply. It also defines the factory and the XML-serializable
 * prototype that build the step. The factory hands out prototypes that carry the shared Dna2
 * connection, and the prototype stores only the Simulation flag. Instantiate copies that flag and
 * the connection into a new step, and that step's Execute talks to the board.
 */
using Dna2Components;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.Hotel
{
    public class WaitForOilBottleStateChangeStep : IStep
    {
        public const string StepDescription = "Hotel - Wait for oil bottle state change";
        private Dna2 _dna2;
        private bool _simulation;

        /// <summary>
        /// Created by InitializeNodes at the start of each non-simulated Execute, so it is null
        /// until the step first runs against hardware.
        /// </summary>
        private NodeContainer BottleAndFanController;
        public WaitForOilBottleStateChangeStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Both paths return a task that is already complete, so an exception from the node calls
        /// is thrown straight to the caller instead of being stored in the task.
        /// </summary>
        public Task Execute()
        {

            // In simulation nothing is sent to the board and the step succeeds.

            if (_simulation)

                return Task.FromResult<object>(null);
            InitializeNodes();
            
            Response message = this.BottleAndFanController.BottleAndFanController.ReleaseWasteForDr();

            // The reply goes to Utils.CheckForApiError together with the step description and the
            // action text, so any error is reported in terms of this step.
            Utils.CheckForApiError(message, StepDescription, "releasing DR waste");

            return Task.FromResult<object>(null);
        }
        private void InitializeNodes()
        {
            this.BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
        }
    }

    public class WaitForOilBottleStateChangeStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return WaitForOilBottleStateChangeStep.StepDescription; }
        }

        internal WaitForOilBottleStateChangeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new WaitForOilBottleStateChangeStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(WaitForOilBottleStateChangeStepPrototype));
            WaitForOilBottleStateChangeStepPrototype prototype = serializer.Deserialize(dataStream) as WaitForOilBottleStateChangeStepPrototype;
            // The connection is not part of the XML, so it is attached again after reading. The
            // stream must hold this prototype type.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class WaitForOilBottleStateChangeStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer does not write private fields, so the connection never reaches the
            /// file. The factory sets it through the Dna2 property after deserializing.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            internal Dna2 Dna2 { set { _dna2 = value; } }

            public override string ToString()
            {
                return WaitForOilBottleStateChangeStep.StepDescription;
            }
            public WaitForOilBottleStateChangeStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this constructor to build the object before it fills Simulation
            /// from the XML.
            /// </summary>
            public WaitForOilBottleStateChangeStepPrototype()
            {}

            /// <summary>
            /// Each call builds a new step. The visitor goes unused because this step declares no
            /// runtime inputs.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                WaitForOilBottleStateChangeStep output =
                    new WaitForOilBottleStateChangeStep(_dna2, Simulation);
                return output;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(WaitForOilBottleStateChangeStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
