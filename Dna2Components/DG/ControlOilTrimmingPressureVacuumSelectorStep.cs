/*
 * Sets the DG oil trimming pressure/vacuum selector as one sequence step, with a matching factory
 * and an XML-serializable prototype. The factory hands the Dna2 instance to every prototype it
 * creates or deserializes, because that field is not part of the XML. Instantiate turns the
 * prototype's selector state and simulation flag into a step. Outside simulation, Execute builds
 * the fluidics controller node container, requires the oil trimming service, and then sends the
 * selector command on a thread-pool thread and awaits it.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.DG
{
    public class ControlOilTrimmingPressureVacuumSelectorStep : IStep
    {
        public const string StepDescription = "DG - Control oil trimming pressure/vacuum selector";
        private Dna2 _dna2;
        private OnOff_e _state;
        private bool _simulation;
        /// <summary>
        /// Assigned by InitializeNodes before SetOilTrimmingPressureVacuumSelectorState reads it.
        /// It stays null for simulated runs.
        /// </summary>
        private NodeContainer DGFluidicsController;

        public ControlOilTrimmingPressureVacuumSelectorStep(Dna2 dna2, OnOff_e state, bool simulation)
        {
            _dna2 = dna2;
            _state = state;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // InitializeNodes runs first on the calling thread, so its check happens before
                // any command is queued. The API call then runs on the thread pool. An exception
                // from either part surfaces through the task that Execute returns.
                await Task.Run(() => SetOilTrimmingPressureVacuumSelectorState(_state));
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
            // A null service ends the step here with a StepFailedException, so the selector call
            // below never runs against a missing service.
            if (DGFluidicsController.DGOilTrimming == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DG Oil Trimming service not available");
            }
        }

        private void SetOilTrimmingPressureVacuumSelectorState(OnOff_e state)
        {
            // The selector state is cast to its byte value. CheckForApiError receives the call
            // result, the step description and the action text.
            Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilTrimmingPressureVacuumSelector((byte)state),
                                    StepDescription,
                                    String.Format("setting oil trimming pressure/vacuum selector to {0}", state.ToString()));
        }
    }

    public class ControlOilTrimmingPressureVacuumSelectorStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return ControlOilTrimmingPressureVacuumSelectorStep.StepDescription; }
        }

        internal ControlOilTrimmingPressureVacuumSelectorStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlOilTrimmingPressureVacuumSelectorStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ControlOilTrimmingPressureVacuumSelectorStepPrototype));
            var result = serializer.Deserialize(dataStream) as ControlOilTrimmingPressureVacuumSelectorStepPrototype;
            // The deserialized object lacks Dna2 because the private field is not written, so the
            // factory restores it here.
            result.Dna2 = _dna2;
            return result;
        }

        [Serializable]
        public class ControlOilTrimmingPressureVacuumSelectorStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }
            [DisplayName("Oil Trimming Selector State - On = pressure, Off = vacuum")]
            public OnOff_e OilTrimmingPressureVacuumSelectorState { get; set; }
            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return ControlOilTrimmingPressureVacuumSelectorStep.StepDescription;
            }
            
            public ControlOilTrimmingPressureVacuumSelectorStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer. Unlike the valve prototypes, it sets no default, so the
            /// selector starts at the enum's default value.
            /// </summary>
            public ControlOilTrimmingPressureVacuumSelectorStepPrototype() { }


            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each call creates a fresh step holding copies of the current selector state and
                // simulation flag, so later edits to the prototype do not change steps already
                // created.
                var step = new ControlOilTrimmingPressureVacuumSelectorStep(_dna2, OilTrimmingPressureVacuumSelectorState, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(ControlOilTrimmingPressureVacuumSelectorStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    
}
