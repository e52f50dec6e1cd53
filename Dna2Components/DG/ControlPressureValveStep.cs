/*
 * Turns the DG pressure valve on or off as a sequence step, built from a serializable prototype by
 * its factory. The factory supplies the Dna2 instance both to new prototypes and to ones read back
 * from XML. The prototype defaults the valve to ON and copies its settings into each step it
 * instantiates. Outside simulation, Execute builds the fluidics controller node container and then
 * sends the valve command through the container's fluidics controller service on a thread-pool
 * thread.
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
    public class ControlPressureValveStep : IStep
    {
        public const string StepDescription = "DG - Turn pressure valve on/off";
        private Dna2 _dna2;
        private readonly OnOff_e _pressureValveState;
        private bool _simulation;
        /// <summary>
        /// Set only in InitializeNodes, on a non-simulated Execute, before SetPressureValve uses
        /// it.
        /// </summary>
        private NodeContainer DGFluidicsController;

        public ControlPressureValveStep(Dna2 dna2, OnOff_e pressureValveState, bool simulation)
        {
            _dna2 = dna2;
            _pressureValveState = pressureValveState;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // The command runs on the thread pool and is awaited, so failures reported by
                // CheckForApiError reach the caller through the returned task.
                await Task.Run(() => SetPressureValve(_pressureValveState));
            }
        }

        /// <summary>
        /// Only builds the container. Here there is no availability check on the fluidics
        /// controller service before it is used.
        /// </summary>
        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void SetPressureValve(OnOff_e state)
        {
            // The valve state is sent as its byte value. The action text embeds the state name for
            // CheckForApiError.
            Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetPressureValve((byte) state),
                                     StepDescription,
                                      String.Format("setting DG pressure valve to {0}", state.ToString()));
        }
    }

    public class ControlPressureValveStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return ControlPressureValveStep.StepDescription; }
        }

        internal ControlPressureValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlPressureValveStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ControlPressureValveStepPrototype));
            var result = serializer.Deserialize(dataStream) as ControlPressureValveStepPrototype;
            // The Dna2 field is private and not written to XML, so it must be reattached here or
            // Instantiate would pass a null Dna2 to the step.
            result.Dna2 = _dna2;
            return result;
        }

        [Serializable]
        public class ControlPressureValveStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }
            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            [DisplayName("Desired pressure valve state")]
            public OnOff_e PressureValveState { get; set; }
            
            public override string ToString()
            {
                return ControlPressureValveStep.StepDescription;
            }

            public ControlPressureValveStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer calls this constructor, and the Dna2 constructor chains to it. Both
            /// paths therefore start with PressureValveState set to ON unless the stream overrides
            /// it.
            /// </summary>
            public ControlPressureValveStepPrototype()
            {
                PressureValveState = OnOff_e.ON;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Copies the current settings by value into a new step on each call.
                var step = new ControlPressureValveStep(_dna2, PressureValveState, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(ControlPressureValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }


        }
    }
    
   
}
