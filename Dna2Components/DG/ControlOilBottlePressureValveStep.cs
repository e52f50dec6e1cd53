/*
 * Sets the DG oil bottle pressure valve on or off as one sequence step, with a factory and an
 * XML-serializable prototype that hold its settings. The factory creates a prototype either fresh
 * or from a stream, and in both cases gives it the Dna2 instance. The prototype's Instantiate
 * copies ValveState and Simulation into a new step. Outside simulation, Execute builds a
 * NodeContainer for the DG fluidics controller node, requires its oil trimming service, and sends
 * the state through it.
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
    public class ControlOilBottlePressureValveStep : IStep
    {
        public const string StepDescription = "DG - Turn oil bottle pressure valve on/off";
        /// <summary>
        /// Supplied by the prototype; Execute builds the node container from it on each
        /// non-simulated run.
        /// </summary>
        private Dna2 _dna2;
        private readonly OnOff_e _valveState;
        private bool _simulation;
        /// <summary>
        /// Null until InitializeNodes runs, which happens only when Execute runs outside
        /// simulation.
        /// </summary>
        private NodeContainer DGFluidicsController;

        public ControlOilBottlePressureValveStep(Dna2 dna2, OnOff_e valveState, bool simulation)
        {
            _dna2 = dna2;
            _valveState = valveState;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // In simulation the step finishes without building any node or sending a command.
            if (!_simulation)
            {
                InitializeNodes();
                // Contains no await, so the command and its error check run on the caller's
                // thread. The enum goes out as its byte value, and the action text names the state
                // for CheckForApiError.
                Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilBottlePressureValve((byte) _valveState), StepDescription, string.Format("setting DG oil bottle pressure valve to {0}", _valveState.ToString()));
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
            // A missing oil trimming service fails the step with a StepFailedException instead of
            // a null dereference at the SetOilBottlePressureValve call.
            if (DGFluidicsController.DGOilTrimming == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DG Oil trimming service not available");
            }
        }


    }

    public class ControlOilBottlePressureValveStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return ControlOilBottlePressureValveStep.StepDescription; }
        }

        internal ControlOilBottlePressureValveStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ControlOilBottlePressureValveStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ControlOilBottlePressureValveStepPrototype));
            var result = serializer.Deserialize(dataStream) as ControlOilBottlePressureValveStepPrototype;
            // XmlSerializer writes only public members, so the private Dna2 field comes back null
            // and has to be set again here.
            result.Dna2 = _dna2;
            return result;
        }

        [Serializable]
        public class ControlOilBottlePressureValveStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }
            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            [DisplayName("Desired oil bottle pressure valve state")]
            public OnOff_e ValveState { get; set; }

            public override string ToString()
            {
                return ControlOilBottlePressureValveStep.StepDescription;
            }
            
            public ControlOilBottlePressureValveStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer calls this constructor and then sets only the elements it finds. A
            /// stream without ValveState therefore still reads back as ON.
            /// </summary>
            public ControlOilBottlePressureValveStepPrototype()
            {
                ValveState = OnOff_e.ON;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ControlOilBottlePressureValveStep(_dna2, ValveState, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(ControlOilBottlePressureValveStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    
}
