/*
 * Switches the DR ambient oil valve on or off as one step of a run. The factory creates a
 * prototype, or reads one back from XML, that holds the desired state and the simulation flag, and
 * it reattaches the Dna2 reference. Instantiate copies both values into a new step. Execute opens
 * the fluidics controller node and issues the on or off call, or does nothing at all in
 * simulation.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
    // ReSharper disable once UnusedMember.Global
    public class ControlAmbientOilValveStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => ControlAmbientOilValveStep.StepDescription;

        internal ControlAmbientOilValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlAmbientOilValveStepPrototype(_dna2);
        }

        /// <summary>
        /// The internal Dna2 property is not public, so XmlSerializer neither writes nor reads it.
        /// The factory restores the reference after reading.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var deserializer =
                new XmlSerializer(typeof(ControlAmbientOilValveStepPrototype));
            var prototype = deserializer.Deserialize(dataStream) as ControlAmbientOilValveStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class ControlAmbientOilValveStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2 // ReSharper disable once UnusedMember.Global
            {
                set => _dna2 = value;
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; } = false;

            [DisplayName("Desired ambient oil valve state")]
            public OnOff_e AmbientOilValveState { get; set; } = OnOff_e.ON; // turn on the valve if no state is specified 

            public override string ToString()
            {
                return ControlAmbientOilValveStep.StepDescription;
            }

            /// <summary>
            /// The factory uses this constructor for new prototypes. The parameterless one exists
            /// because XmlSerializer needs it to create instances.
            /// </summary>
            public ControlAmbientOilValveStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // ReSharper disable once MemberCanBePrivate.Global
            public ControlAmbientOilValveStepPrototype() { }

            /// <summary>
            /// No inputs or outputs are declared on the visitor, because the step depends only on
            /// the stored state and flag.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ControlAmbientOilValveStep ambientOilValveStep =
                    new ControlAmbientOilValveStep(_dna2, AmbientOilValveState, Simulation);
                return ambientOilValveStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer =
                    new XmlSerializer(typeof(ControlAmbientOilValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    // turn the ambient oil valve on or off
    // ReSharper disable once ClassNeverInstantiated.Global
    public class ControlAmbientOilValveStep : IStep
    {
        public const string StepDescription = "DR - Turn the ambient oil valve on or off";

        private Dna2 _dna2;
        private readonly OnOff_e _ambientOilValveState;
        private bool _simulation;
        private NodeContainer DRFluidicsController;

        public ControlAmbientOilValveStep(Dna2 dna2, OnOff_e ambientOilValveState, bool simulation)
        {
            _dna2 = dna2;
            _ambientOilValveState = ambientOilValveState;
            _simulation = simulation;
        }

        /// <summary>
        /// Every path returns an already completed task, so the work runs synchronously. In
        /// simulation the method returns before the node is created, and no controller call is
        /// made.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }
            // The container is built on each run and not in the constructor, so creating the step
            // never contacts the controller.
            InitializeNodes();
            // Any state other than ON takes the off branch. The result of the controller call goes
            // to CheckForApiError together with the step description and a phrase naming the
            // action.
            if (_ambientOilValveState == OnOff_e.ON)
            {
                Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.AmbientOilValveOn(), StepDescription, "turning on the ambient oil valve");
            }
            else 
            {
                Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.AmbientOilValveOff(), StepDescription, "turning off the ambient oil valve");
            }

            return Task.FromResult<object>(null);
        }
        /// <summary>
        /// Binds the container to the fluidics controller node of the current Dna2. Its
        /// DRFluidicsController member supplies the valve calls used above.
        /// </summary>
        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }
    }
}
