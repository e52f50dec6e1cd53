using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    /// <summary>
    /// Control air pump on device.
    /// </summary>
    public class ControlAirPumpStep : IStep
    {
        public const string StepDescription = "DG - Turn air pump on/off";
        /// <summary>
        /// Mandatory calls, initializes handler objects class members and simulation mode.
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="airPumpState">Desired air pump state</param>
        /// <param name="simulation"></param>
        public ControlAirPumpStep(Dna2 dna2, OnOff_e airPumpState, bool simulation)
        {
            _dna2 = dna2;
            _airPumpState = airPumpState; 
            _simulation = simulation;
        }

        /// <summary>
        /// Set air pump state accordingly to the specified value
        /// Only device nodes which are member of this class could be manuplated in this method
        /// If the step does not succeed it should throw a StepFailedException exception
        /// If the DNA API returns an error a DnaErrorException will be thrown
        /// </summary>
        public async Task Execute()
        {
            // In simulation the pump is never touched and the step completes at once.
            if (!_simulation)
            {
                InitializeNodes();
                await Task.Run(() => SetAirPump());
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void SetAirPump()
        {
            // The enum is sent as its byte value, so the device relies on the numeric values of
            // OnOff_e, while the enum name appears only in the error text.
            Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetAirPump((byte)_airPumpState), StepDescription, string.Format("turning air pump {0}", _airPumpState.ToString()));
        }

        private Dna2 _dna2;
        private readonly OnOff_e _airPumpState;
        private bool _simulation;
        private NodeContainer DGFluidicsController;
    }

    /// <summary>
    /// Factory class for use by GUI application.
    /// </summary>
    public class ControlAirPumpStepFactory : IStepFactory
    {

        private Dna2 _dna2;

        // The string description
        public string Description => ControlAirPumpStep.StepDescription;

        internal ControlAirPumpStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        // Creates a new, configured prototype for editing
        public IStepPrototype CreateNew()
        {
            return new ControlAirPumpStepPrototype(_dna2);
        }

        // Takes a steam containing the serialized data and builds an object from it
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(ControlAirPumpStepPrototype));
            ControlAirPumpStepPrototype _newStep;
            _newStep = _serializer.Deserialize(dataStream) as ControlAirPumpStepPrototype;
            _newStep.Dna2 = _dna2;
            return _newStep;
        }

        // The prototype - configuration the user can do on the step
        public class ControlAirPumpStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Only the Simulation and AirPumpState settings are persisted; the device handle is
            /// reattached after loading.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Desired air pump state")]
            public OnOff_e AirPumpState { get; set; }

            public override string ToString()
            {
                return ControlAirPumpStep.StepDescription;
            }


            public ControlAirPumpStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            // An empty constuctor is required for deserialization
            public ControlAirPumpStepPrototype()
            {
                // The default is On, so a new step or XML without this element turns the pump on.
                AirPumpState = OnOff_e.ON;
            }

            // Instantiate the real step
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The chosen state is copied into the step, which keeps it in a readonly field.
                var _step = new ControlAirPumpStep(_dna2, AirPumpState, Simulation);

                return _step;
            }

            // Serialize the object to the given stream
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(ControlAirPumpStepPrototype));
                _serializer.Serialize(dataStream, this);
            }
        }

    }
}
