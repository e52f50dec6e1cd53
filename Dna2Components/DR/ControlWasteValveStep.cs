/*
 * Turns the DR waste valve on or off as one step of a run. The factory creates a prototype, or
 * reads one back from XML, that stores the requested state and the simulation flag, and it
 * attaches the Dna2 reference. Instantiate copies those values into a new step. Execute creates
 * the fluidics controller node and sends the valve command, or returns straight away in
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
    public class ControlWasteValveStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => ControlWasteValveStep.StepDescription;

        internal ControlWasteValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlWasteValveStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer restores only public properties. The Dna2 reference comes from this
        /// factory so that the prototype can later pass it to the step.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var deserializer =
                new XmlSerializer(typeof(ControlWasteValveStepPrototype));
            var prototype = deserializer.Deserialize(dataStream) as ControlWasteValveStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class ControlWasteValveStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2 // ReSharper disable once UnusedMember.Global
            {
                set => _dna2 = value;
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; } = false;

            [DisplayName("Desired waste valve state")]
            public OnOff_e WasteValveState { get; set; } = OnOff_e.ON; // turn on the valve if no state is specified 

            public override string ToString()
            {
                return ControlWasteValveStep.StepDescription;
            }

            /// <summary>
            /// The factory calls this constructor for new prototypes. The parameterless one below
            /// lets XmlSerializer create instances.
            /// </summary>
            public ControlWasteValveStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // ReSharper disable once MemberCanBePrivate.Global
            public ControlWasteValveStepPrototype() { }

            /// <summary>
            /// The visitor receives no declarations, because the step uses only its stored state
            /// and flag.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ControlWasteValveStep wasteValveStep =
                    new ControlWasteValveStep(_dna2, WasteValveState, Simulation);
                return wasteValveStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer =
                    new XmlSerializer(typeof(ControlWasteValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    // turn the waste valve on or off
    // ReSharper disable once ClassNeverInstantiated.Global
    public class ControlWasteValveStep : IStep
    {
        public const string StepDescription = "DR - Turn the waste valve on or off";

        private Dna2 _dna2;
        private readonly OnOff_e _wasteValveState;
        private bool _simulation;
        private NodeContainer DRFluidicsController;

        public ControlWasteValveStep(Dna2 dna2, OnOff_e wasteValveState, bool simulation)
        {
            _dna2 = dna2;
            _wasteValveState = wasteValveState;
            _simulation = simulation;
        }

        /// <summary>
        /// All paths return a completed task, so the method finishes synchronously. With simulation
        /// on, it returns before the node is built and before any command is sent.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            // The container is made fresh on each run and after the simulation check, so hardware
            // is reached only in real runs.
            InitializeNodes();
            // Only ON opens the valve, and any other state closes it. The call's result goes to
            // CheckForApiError along with the step description and a phrase describing the action.
            if (_wasteValveState == OnOff_e.ON)
            {
              Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WasteValveOn(), StepDescription, "turning on the waste valve");
            }
            else
            {
                Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WasteValveOff(), StepDescription, "turning off the waste valve");
            }

            return Task.FromResult<object>(null);
        }
        /// <summary>
        /// Creates the container for the fluidics controller node on the current Dna2, which
        /// supplies the valve calls.
        /// </summary>
        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }
    }
}
