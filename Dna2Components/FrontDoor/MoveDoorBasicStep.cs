/*
 * Defines a test step that moves one front door by a signed distance, together with its factory
 * and the XML-serializable prototype that holds the editable settings. The factory creates or
 * deserializes a prototype and injects the Dna2 connection, which the XML does not carry.
 * Instantiate then copies the prototype's values into a new step. Outside simulation, Execute
 * connects to the front door board and hands door, distance and description to
 * FrontDoorUtils.MoveDoorBasic, making no result check of its own here.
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
    /// Moves one front door by a signed distance (mm) with a plain velocity command; fails when the board reports a motion error within the move time.
    /// </summary>
    public class MoveDoorBasicStep : IStep
    {
        public const string StepDescription = "Front Door - Move Door Basic";
        private Dna2 _dna2;
        private readonly FrontDoorType _door;
        private readonly float _distance;
        private bool _simulation;
        private NodeContainer FrontDoorBoard;

        public MoveDoorBasicStep(Dna2 dna2, FrontDoorType door, float distance, bool simulation)
        {
            _dna2 = dna2;
            _door = door;
            _distance = distance;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // In simulation no board node is created, and the step completes at once with no
            // motion.
            if (!_simulation)
            {
                InitializeNodes();
                FrontDoorUtils.MoveDoorBasic(FrontDoorBoard, _door, _distance, StepDescription);
            }

            // All work runs synchronously on the caller's thread, so the returned task is already
            // completed.
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// A fresh NodeContainer is built on each run, and the step fails before any motion if the
        /// board exposes no front door service.
        /// </summary>
        private void InitializeNodes()
        {
            FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
            if (FrontDoorBoard.FrontDoorService == null)
                throw new StepFailedException(StepDescription, "FrontDoorService service is unavailable");
        }
    }

    public class MoveDoorBasicStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => MoveDoorBasicStep.StepDescription;

        internal MoveDoorBasicStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new MoveDoorBasicStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(MoveDoorBasicStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as MoveDoorBasicStepPrototype;
            // Only public read/write properties travel through XML, so the connection is restored
            // here from the factory after deserialization.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class MoveDoorBasicStepPrototype : IStepPrototype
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

            public override string ToString()
            {
                return MoveDoorBasicStep.StepDescription;
            }

            public MoveDoorBasicStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor and runs it before applying the
            /// XML values. Entry door and 0 mm therefore remain for any element missing from the
            /// file.
            /// </summary>
            public MoveDoorBasicStepPrototype()
            {
                Door = FrontDoorType.Entry;
                Distance = 0;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                return new MoveDoorBasicStep(_dna2, Door, Distance, Simulation);
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(MoveDoorBasicStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
