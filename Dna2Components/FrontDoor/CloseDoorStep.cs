/*
 * Defines a test step that closes the entry or exit front door of the DNA2 board, together with
 * the factory and serializable prototype that create it. The factory builds prototypes either new
 * or from XML, and attaches its Dna2 instance in both cases because that reference is not part of
 * the serialized data. A prototype's Instantiate copies its Dna2, door choice and simulation flag
 * into a CloseDoorStep. That step's Execute does nothing when simulating.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.FrontDoor
{
    public class CloseDoorStep : IStep
    {
        public const string StepDescription = "Front Door - Close Door";
        private Dna2 _dna2;
        private readonly FrontDoorType _doorToClose;
        private bool _simulation;
        /// <summary>
        /// Created in InitializeNodes on each non-simulated Execute, so no board node is built
        /// while simulating.
        /// </summary>
        private NodeContainer FrontDoorBoard;

        public CloseDoorStep(Dna2 dna2, FrontDoorType doorToClose, bool simulation)
        {
            _dna2 = dna2;
            _doorToClose = doorToClose;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if ( !_simulation )
            {
                InitializeNodes();
                // Blocks for the door operation with a timeout argument of 30000 and returns the
                // resulting front door event; the checks below treat anything other than the
                // matching closed-position event as a failure.
                var res = FrontDoorUtils.CloseDoor(FrontDoorBoard, _doorToClose, StepDescription, 30000);
                if (_doorToClose == FrontDoorType.Entry && res != FrontDoorServiceEvents.ClosedEntryDoorPosition)
                    throw new StepFailedException(StepDescription, "Closing the entry door failed:  " + res);
                if (_doorToClose == FrontDoorType.Exit && res != FrontDoorServiceEvents.ClosedExitDoorPosition)
                    throw new StepFailedException(StepDescription, "Closing the exit door failed:  " + res);
            }

            // The work above is synchronous, so an already completed task is returned to satisfy
            // the IStep contract.
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
        }
    }

    public class CloseDoorStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => CloseDoorStep.StepDescription;

        internal CloseDoorStepFactory(Dna2 dna2)
        {
            this._dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new CloseDoorStepPrototype(this._dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var sering = new XmlSerializer(typeof(CloseDoorStepPrototype));
            // Dna2 is restored here because the XML holds only the public Simulation and
            // DoorToClose properties.
            var step = sering.Deserialize(dataStream) as CloseDoorStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class CloseDoorStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Front door to close")]
            public FrontDoorType DoorToClose { get; set; }

            public override string ToString()
            {
                return CloseDoorStep.StepDescription;
            }

            public CloseDoorStepPrototype(Dna2 dna2) : this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// Parameterless constructor required by XmlSerializer; it defaults the door to Entry,
            /// and the Dna2 constructor chains to it so both paths share that default.
            /// </summary>
            public CloseDoorStepPrototype()
            {
                DoorToClose = FrontDoorType.Entry;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new CloseDoorStep(_dna2, this.DoorToClose, this.Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var sering = new XmlSerializer(typeof(CloseDoorStepPrototype));
                sering.Serialize(dataStream, this);
            }
        }
    }
}
