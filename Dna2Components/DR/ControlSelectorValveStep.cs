/*
 * Rotates the DR selector valve to a chosen port as a run step, and rejects any port outside 1 to
 * 6. The factory creates a prototype, or reads one back from XML, that holds an integer port and a
 * simulation flag, and it reattaches the Dna2 reference. Instantiate copies both into a new step.
 * Execute validates the port before any hardware call, and in simulation it still validates but
 * skips both the node and the rotation.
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
    public class ControlSelectorValveStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => ControlSelectorValveStep.StepDescription;

        internal ControlSelectorValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlSelectorValveStepPrototype(_dna2);
        }

        /// <summary>
        /// The internal Dna2 reference is not part of the XML, so it is assigned here from the
        /// factory once the public properties are read.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var deserializer =
                new XmlSerializer(typeof(ControlSelectorValveStepPrototype));
            var prototype = deserializer.Deserialize(dataStream) as ControlSelectorValveStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class ControlSelectorValveStepPrototype : IStepPrototype
        {
           [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2 // ReSharper disable once UnusedMember.Global
            {
                set => _dna2 = value;
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; } = false;
            
            /// <summary>
            /// The default is port 1. Nothing checks the value here; the range test happens only
            /// when the step runs.
            /// </summary>
            [DisplayName("Desired selector valve state")]
            public int SelectorValveState { get; set; } = 1;

            public override string ToString()
            {
                return ControlSelectorValveStep.StepDescription;
            }

            public ControlSelectorValveStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // ReSharper disable once MemberCanBePrivate.Global
            public ControlSelectorValveStepPrototype() { }

            /// <summary>
            /// No inputs or outputs are declared, so the port is fixed when the prototype is
            /// configured.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ControlSelectorValveStep selectorValveStep =
                    new ControlSelectorValveStep(_dna2, SelectorValveState, Simulation);
                return selectorValveStep;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer =
                    new XmlSerializer(typeof(ControlSelectorValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    // set the selector valve to selected port
    // ReSharper disable once ClassNeverInstantiated.Global
    public class ControlSelectorValveStep : IStep
    {
        public const string StepDescription = "DR - Set the selector valve to selected port";

        private Dna2 _dna2;
        private readonly ushort _selectorValveState;
        private bool _simulation;
        private NodeContainer DRFluidicsController;

        /// <summary>
        /// The int is narrowed to ushort without a range check. In the default unchecked context,
        /// -1 becomes 65535 and 0 stays 0, and Execute later rejects both.
        /// </summary>
        public ControlSelectorValveStep(Dna2 dna2, int selectorValveState, bool simulation)
        {
            _dna2 = dna2;
            _selectorValveState = (ushort)selectorValveState;  // 1 through 6 which corresponds to port 1 through port 6
            _simulation = simulation;
        }

        public Task Execute()
        {
            // In simulation no node is created. The rotation call further down is also skipped, so
            // the container field is never used.
            if (!_simulation)
                InitializeNodes();
            // Validation runs in both modes, so an out-of-range port fails the step even in
            // simulation. Example: port 7 throws StepFailedException with the text "7 is not a
            // valid selector valve value".
            if (((_selectorValveState >= 1) && (_selectorValveState <= 6)))
            {
              // The first argument is always 0, and the port is passed second. The port number is
              // also added to the action text given to CheckForApiError.
              if (!_simulation)
                  Dna2DLib.Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.RotateSelectorValve(0, _selectorValveState), StepDescription, "setting the selector valve to port " + _selectorValveState.ToString());
            }
            else
            {
              throw new StepFailedException(StepDescription, _selectorValveState.ToString() + " is not a valid selector valve value");
            }

            // Reached only for a valid port, and returns an already completed task.
            return Task.FromResult<object>(null);
        }
        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }

    }
}
