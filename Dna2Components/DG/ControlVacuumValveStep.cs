/*
 * Turns the DG vacuum valve on or off as a sequence step, alongside a factory and an
 * XML-serializable prototype. Prototypes come from the factory, either new or deserialized, and
 * the factory sets the Dna2 instance on each one because the XML does not carry it. Instantiate
 * passes VacuumValveState and Simulation into a new step. A non-simulated Execute builds the
 * fluidics controller node container and awaits the vacuum valve command on a thread-pool thread.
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
    public class ControlVacuumValveStep : IStep
    {
        public const string StepDescription = "DG - Turn vacuum valve on/off";
        private Dna2 _dna2;
        private readonly OnOff_e _vacuumValveState;
        private bool _simulation;
        /// <summary>
        /// Null until a non-simulated Execute calls InitializeNodes, which must run before
        /// SetVacuumValve.
        /// </summary>
        private NodeContainer DGFluidicsController;

        public ControlVacuumValveStep(Dna2 dna2, OnOff_e vacuumValveState, bool simulation)
        {
            _dna2 = dna2;
            _vacuumValveState = vacuumValveState;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // Awaiting Task.Run keeps the blocking API call off the caller's thread, and any
                // exception from CheckForApiError surfaces through the returned task.
                await Task.Run(() => SetVacuumValve(_vacuumValveState));
            }
        }

        /// <summary>
        /// Builds the container without checking that the fluidics controller service is present.
        /// </summary>
        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void SetVacuumValve(OnOff_e state)
        {
            // The state goes out as its byte value, and CheckForApiError gets the result along
            // with text naming the requested state.
            Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetVacuumValve((byte) state),
                                    StepDescription,
                                    String.Format("setting the vacuum valve state to {0}", state.ToString()));
        }


    }

    public class ControlVacuumValveStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return ControlVacuumValveStep.StepDescription; }
        }

        internal ControlVacuumValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlVacuumValveStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ControlVacuumValveStepPrototype));
            var result = serializer.Deserialize(dataStream) as ControlVacuumValveStepPrototype;
            // The deserialized prototype has no Dna2 because the private field is not serialized,
            // so it is set here before the prototype is returned.
            result.Dna2 = _dna2;
            return result;
        }

        [Serializable]
        public class ControlVacuumValveStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }
            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Desired vacuum valve state")]
            public OnOff_e VacuumValveState { get; set; }

            public override string ToString()
            {
                return ControlVacuumValveStep.StepDescription;
            }

            public ControlVacuumValveStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Defaults the valve to ON for new prototypes and for XML that omits VacuumValveState,
            /// since XmlSerializer runs this constructor first.
            /// </summary>
            public ControlVacuumValveStepPrototype()
            {
                VacuumValveState = OnOff_e.ON;
            }


            /// <summary>
            /// Builds a new step from the current property values on every call.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ControlVacuumValveStep(_dna2, VacuumValveState, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(ControlVacuumValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    
}
