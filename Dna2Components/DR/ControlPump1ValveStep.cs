/*
 * Opens or closes the DR piston pump 1 valve as a run step. The factory builds a prototype, or
 * reads one back from XML, that carries the chosen state and the simulation flag, and it attaches
 * the Dna2 reference. Instantiate passes those values into a new step, whose Execute creates the
 * fluidics controller node and sends the matching valve command unless simulation is on.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DR
{
    // ReSharper disable once UnusedMember.Global
    public class ControlPump1ValveStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => ControlPump1ValveStep.StepDescription;

        internal ControlPump1ValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlPump1ValveStepPrototype(_dna2);
        }

        /// <summary>
        /// Only the public State and Simulation properties come back from the XML. The Dna2
        /// reference must be reattached here before Instantiate can hand it to a step.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var deserializer =
                new XmlSerializer(typeof(ControlPump1ValveStepPrototype));
            var prototype = deserializer.Deserialize(dataStream) as ControlPump1ValveStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class ControlPump1ValveStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2 // ReSharper disable once UnusedMember.Global
            {
                set => _dna2 = value;
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; } = false;

            [DisplayName("Desired pump 1 valve state")]
            public OnOff_e Pump1ValveState { get; set; } = OnOff_e.ON; // turn on the valve if no state is specified 

            public override string ToString()
            {
                return ControlPump1ValveStep.StepDescription;
            }

            /// <summary>
            /// The factory uses this constructor for new prototypes, while XmlSerializer relies on
            /// the parameterless constructor below.
            /// </summary>
            public ControlPump1ValveStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // ReSharper disable once MemberCanBePrivate.Global
            public ControlPump1ValveStepPrototype() { }

            /// <summary>
            /// Nothing is declared on the visitor, so this step exchanges no values with other
            /// steps.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ControlPump1ValveStep pump1ValveStep =
                    new ControlPump1ValveStep(_dna2, Pump1ValveState, Simulation);
                return pump1ValveStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer =
                    new XmlSerializer(typeof(ControlPump1ValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    // turn the pump1 valve on or off
    // ReSharper disable once ClassNeverInstantiated.Global
    public class ControlPump1ValveStep : IStep
    {
        public const string StepDescription = "DR - Turn the pump 1 valve on or off";

        private Dna2 _dna2;
        private readonly OnOff_e _pump1ValveState;
        private bool _simulation;
        private NodeContainer DRFluidicsController;

        public ControlPump1ValveStep(Dna2 dna2, OnOff_e pump1ValveState, bool simulation)
        {
            _dna2 = dna2;
            _pump1ValveState = pump1ValveState;
            _simulation = simulation;
        }

        /// <summary>
        /// Returns a finished task on every path, so callers that await it resume at once.
        /// Simulation skips the node and the command entirely.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // The node is created per run and only after the simulation check, so constructing or
            // simulating the step never touches hardware.
            InitializeNodes();
            // ON opens the valve, and every other state takes the off call. Each result is handed
            // to CheckForApiError with the step description and the action phrase.
            if (_pump1ValveState == OnOff_e.ON)
            {
                Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.Pump1ValveOn(), StepDescription, "turning on the piston pump 1 valve");
            }
            else
            {
                Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.Pump1ValveOff(), StepDescription, "turning off the piston pump 1 valve");
            }

            return Task.FromResult<object>(null);
        }
        /// <summary>
        /// Ties a fresh container to the fluidics controller node id of this Dna2 instance.
        /// </summary>
        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }
    }
}
