/*
 * Defines a test step that sends one display mode value to the front door LED, with its factory
 * and the XML-serializable prototype holding the mode and the simulation flag. The factory creates
 * or deserializes prototypes and supplies the Dna2 connection, and Instantiate builds the step
 * from the prototype's values. Outside simulation, Execute connects to the front door board and
 * calls FrontLedSetDisp once.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.FrontDoor
{
    /// <summary>
    /// Sets the display mode of the front door LED (FrontLedSetDisp).
    /// </summary>
    public class SetFrontDoorLedStep : IStep
    {
        public const string StepDescription = "Front Door - Set Front Door LED";
        private Dna2 _dna2;
        /// <summary>
        /// Sent to the board as is; the prototype accepts any byte value from 0 to 255, and this
        /// step does not restrict it further.
        /// </summary>
        private readonly byte _displayMode;
        private bool _simulation;
        private NodeContainer FrontDoorBoard;

        public SetFrontDoorLedStep(Dna2 dna2, byte displayMode, bool simulation)
        {
            _dna2 = dna2;
            _displayMode = displayMode;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // The mode number is appended to the action text, so for mode 3
                // Utils.CheckForApiError receives "setting the front door LED display mode to 3"
                // along with the step description.
                Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.FrontLedSetDisp(_displayMode), StepDescription, "setting the front door LED display mode to " + _displayMode);
            }

            // The task is returned already completed after the synchronous call; in simulation
            // nothing reaches the board.
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            // Fails before the LED command when the board exposes no front door service.
            FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
            if (FrontDoorBoard.FrontDoorService == null)
                throw new StepFailedException(StepDescription, "FrontDoorService service is unavailable");
        }
    }

    public class SetFrontDoorLedStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => SetFrontDoorLedStep.StepDescription;

        internal SetFrontDoorLedStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetFrontDoorLedStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(SetFrontDoorLedStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as SetFrontDoorLedStepPrototype;
            // The connection is not carried in the XML, so the factory sets it on the freshly read
            // prototype.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class SetFrontDoorLedStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("LED display mode")]
            public byte DisplayMode { get; set; }

            public override string ToString()
            {
                return SetFrontDoorLedStep.StepDescription;
            }

            public SetFrontDoorLedStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer runs this constructor first, so mode 0 stays when the XML has no
            /// DisplayMode element.
            /// </summary>
            public SetFrontDoorLedStepPrototype()
            {
                DisplayMode = 0;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                return new SetFrontDoorLedStep(_dna2, DisplayMode, Simulation);
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(SetFrontDoorLedStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
