/*
 * Defines a test step that opens one front door, with its factory and the XML-serializable
 * prototype that holds the door choice and the simulation flag. The factory creates or
 * deserializes a prototype and attaches the Dna2 connection, and Instantiate builds the step from
 * the prototype's values. Outside simulation, Execute connects to the front door board, calls
 * FrontDoorUtils.OpenDoor and accepts only the open-position event of the chosen door.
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
    /// Opens one front door and fails unless the board reports that door at its open position.
    /// </summary>
    public class OpenDoorStep : IStep
    {
        public const string StepDescription = "Front Door - Open Door";
        private Dna2 _dna2;
        private readonly FrontDoorType _door;
        private bool _simulation;
        private NodeContainer FrontDoorBoard;

        public OpenDoorStep(Dna2 dna2, FrontDoorType door, bool simulation)
        {
            _dna2 = dna2;
            _door = door;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // In simulation nothing is sent to the board, and the returned task is already
            // complete.
            if (!_simulation)
            {
                InitializeNodes();
                // The time limit is fixed at 30000 ms here and cannot be set from the prototype.
                var res = FrontDoorUtils.OpenDoor(FrontDoorBoard, _door, StepDescription, 30000);
                // Any other event fails the step with the event name in the message, including the
                // open event of the other door or a motion error. For example: "Opening the entry
                // door failed:  EntryDoorMotionError".
                if (_door == FrontDoorType.Entry && res != FrontDoorServiceEvents.OpenEntryDoorPosition)
                    throw new StepFailedException(StepDescription, "Opening the entry door failed:  " + res);
                if (_door == FrontDoorType.Exit && res != FrontDoorServiceEvents.OpenExitDoorPosition)
                    throw new StepFailedException(StepDescription, "Opening the exit door failed:  " + res);
            }

            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            // A new container is built per run, and the step fails before opening anything when
            // the board has no front door service.
            FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
            if (FrontDoorBoard.FrontDoorService == null)
                throw new StepFailedException(StepDescription, "FrontDoorService service is unavailable");
        }
    }

    public class OpenDoorStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => OpenDoorStep.StepDescription;

        internal OpenDoorStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new OpenDoorStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(OpenDoorStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as OpenDoorStepPrototype;
            // The connection is not stored in the XML, so the factory sets it after reading the
            // prototype.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class OpenDoorStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Front door to open")]
            public FrontDoorType DoorToOpen { get; set; }

            public override string ToString()
            {
                return OpenDoorStep.StepDescription;
            }

            public OpenDoorStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer runs this before applying the stored values, so the entry door stays
            /// selected when the XML names none.
            /// </summary>
            public OpenDoorStepPrototype()
            {
                DoorToOpen = FrontDoorType.Entry;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                return new OpenDoorStep(_dna2, DoorToOpen, Simulation);
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(OpenDoorStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
