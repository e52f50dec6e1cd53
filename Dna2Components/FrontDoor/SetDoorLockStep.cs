/*
 * Defines a test step that locks or unlocks the front door lock, with its factory and the
 * XML-serializable prototype that holds the lock flag and the simulation flag. The factory creates
 * or deserializes prototypes and injects the Dna2 connection, and Instantiate turns the
 * prototype's values into a step. Outside simulation, Execute connects to the front door board and
 * sends a single SetDoorLock command.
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
    /// Locks or unlocks the front door lock (SetDoorLock, 1 = locked, 0 = unlocked).
    /// </summary>
    public class SetDoorLockStep : IStep
    {
        public const string StepDescription = "Front Door - Set Door Lock";
        private Dna2 _dna2;
        private readonly bool _locked;
        private bool _simulation;
        private NodeContainer FrontDoorBoard;

        public SetDoorLockStep(Dna2 dna2, bool locked, bool simulation)
        {
            _dna2 = dna2;
            _locked = locked;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // The flag becomes byte 1 or 0. The call's return value goes to
                // Utils.CheckForApiError together with the step description and a matching action
                // phrase; for example, Locked false sends 0 with "unlocking the door".
                Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.SetDoorLock((byte)(_locked ? 1 : 0)), StepDescription, _locked ? "locking the door" : "unlocking the door");
            }

            // No motion or wait follows, so the returned task is already completed; in simulation
            // the step does nothing at all.
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            // Fails before sending the command when the board offers no front door service.
            FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
            if (FrontDoorBoard.FrontDoorService == null)
                throw new StepFailedException(StepDescription, "FrontDoorService service is unavailable");
        }
    }

    public class SetDoorLockStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => SetDoorLockStep.StepDescription;

        internal SetDoorLockStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetDoorLockStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(SetDoorLockStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as SetDoorLockStepPrototype;
            // Only public read/write properties are written to XML, so the connection is restored
            // from the factory here.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class SetDoorLockStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Lock the door")]
            public bool Locked { get; set; }

            public override string ToString()
            {
                return SetDoorLockStep.StepDescription;
            }

            public SetDoorLockStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer calls this before applying the stored values, so a file without Locked
            /// yields a locking step.
            /// </summary>
            public SetDoorLockStepPrototype()
            {
                Locked = true;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                return new SetDoorLockStep(_dna2, Locked, Simulation);
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(SetDoorLockStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
