/*
 * Sends one LedsOff command to the detector LED drive, passing its result to
 * Utils.CheckForApiError, and finishes synchronously. The nested factory and prototype keep only
 * the simulation flag in XML and create the step with the shared Dna2 instance.
 */
using System;
using System.Xml.Serialization;
using System.Threading.Tasks;

using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.DR
{
    /// <summary>
    /// Turns the detector LEDs off in a single call. In simulation Execute does nothing.
    /// </summary>
    public class TurnLedsOffStep : IStep
    {
        public const string StepDescription = "DR - Turn the detector LEDs off";

        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DetectorLedDrive;
                
        public TurnLedsOffStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();

            // CheckForApiError receives the call result together with the step name and an action
            // description for its message.
            Utils.CheckForApiError(DetectorLedDrive.DetectorLedDrive.LedsOff(), StepDescription, "turning off the detector LEDs");

            // Returns an already completed task, since nothing in this step is awaited.
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            // The container is built anew on each Execute from the current Dna2 instance.
            DetectorLedDrive = new NodeContainer(_dna2, NodeIds.DetectorLedDrive);
        }
    }

    public class TurnLedsOffStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description { get { return TurnLedsOffStep.StepDescription; } }

        internal TurnLedsOffStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new TurnLedsOffStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TurnLedsOffStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as TurnLedsOffStepPrototype;
            // Dna2 is not stored in the XML, so the factory's instance is set after loading.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class TurnLedsOffStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return TurnLedsOffStep.StepDescription;
            }

            public TurnLedsOffStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // default constructor needed for serialization
            public TurnLedsOffStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new TurnLedsOffStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TurnLedsOffStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
