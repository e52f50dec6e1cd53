/*
 * Defines a test step that moves one front door by a signed distance within a time limit. It comes
 * with a factory and an XML-serializable prototype that stores door, distance, timeout and the
 * simulation flag. The factory creates or deserializes the prototype and gives it the Dna2
 * connection, and Instantiate copies the values into a new step. Outside simulation, Execute
 * connects to the front door board, passes the move to FrontDoorUtils.MoveDoor and checks the
 * returned event against the one expected for the chosen door.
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
    /// Moves one front door by a signed distance (mm) with the destination-based motion control of the board, and fails unless the door reports reaching its destination.
    /// </summary>
    public class MoveDoorStep : IStep
    {
        public const string StepDescription = "Front Door - Move Door";
        private Dna2 _dna2;
        private readonly FrontDoorType _door;
        private readonly float _distance;
        /// <summary>
        /// Time limit in milliseconds, handed to FrontDoorUtils.MoveDoor; the prototype defaults it
        /// to 30000.
        /// </summary>
        private readonly uint _timeout;
        private bool _simulation;
        private NodeContainer FrontDoorBoard;

        public MoveDoorStep(Dna2 dna2, FrontDoorType door, float distance, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _door = door;
            _distance = distance;
            _timeout = timeout;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                var res = FrontDoorUtils.MoveDoor(FrontDoorBoard, _door, _distance, StepDescription, _timeout);
                // Only the at-destination event of the moved door counts as success. Any other
                // event fails the step and is named in the message. For example, moving the exit
                // door and receiving ExitDoorMotionError gives "Moving the exit door failed:
                // ExitDoorMotionError". An entry-door event returned for an exit move also fails.
                if (_door == FrontDoorType.Entry && res != FrontDoorServiceEvents.EntryDoorAtDestination)
                    throw new StepFailedException(StepDescription, "Moving the entry door failed:  " + res);
                if (_door == FrontDoorType.Exit && res != FrontDoorServiceEvents.ExitDoorAtDestination)
                    throw new StepFailedException(StepDescription, "Moving the exit door failed:  " + res);
            }

            // The returned task is already completed, since the MoveDoor call and the result check
            // have run synchronously by this point.
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Builds a new board container on every run and fails before any motion when the front
        /// door service is missing.
        /// </summary>
        private void InitializeNodes()
        {
            FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
            if (FrontDoorBoard.FrontDoorService == null)
                throw new StepFailedException(StepDescription, "FrontDoorService service is unavailable");
        }
    }

    public class MoveDoorStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => MoveDoorStep.StepDescription;

        internal MoveDoorStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new MoveDoorStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(MoveDoorStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as MoveDoorStepPrototype;
            // Only public read/write members are serialized, so the connection is not part of the
            // XML and the factory supplies it after reading.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class MoveDoorStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Front door to move")]
            public FrontDoorType Door { get; set; }

            [DisplayName("Distance (mm, negative moves back)")]
            public float Distance { get; set; }

            [DisplayName("Timeout (ms)")]
            public uint Timeout { get; set; }

            public override string ToString()
            {
                return MoveDoorStep.StepDescription;
            }

            public MoveDoorStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer uses this parameterless constructor. Its defaults (entry door, 0 mm,
            /// 30000 ms) stay for any element absent from the XML.
            /// </summary>
            public MoveDoorStepPrototype()
            {
                Door = FrontDoorType.Entry;
                Distance = 0;
                Timeout = 30000;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                return new MoveDoorStep(_dna2, Door, Distance, Timeout, Simulation);
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(MoveDoorStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
