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
    /// Turn off all flud valve on device.
    /// </summary>
    public class CloseAllValvesStep : IStep
    {
        /// <summary>
        /// The description doubles as the step's display text and as the step name passed to every
        /// API error check, so changing it changes both.
        /// </summary>
        public const string StepDescription = "DG - Close all valves";
        /// <summary>
        /// Mandatory calls, initializes handler objects class members and simulation mode.
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="simulation"></param>
        public CloseAllValvesStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// This method closes all fluid valves must be overridden for the step.
        /// Only device nodes which are member of this class could be manuplated in this method
        /// If the step does not succeed it should throw a StepFailedException exception
        /// If the DNA API returns an error a DnaErrorException will be thrown
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
                return Task.FromResult<object>(null);
            // Node containers are rebuilt on every run, so each execution works against fresh
            // handles from the current Dna2 instance.
            InitializeNodes();
            // Valves are switched one after another and each result is checked before the next
            // call, so a failing call leaves every later valve in its previous state.
            Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetPressureValve((byte)OnOff_e.OFF), StepDescription, "turning off the pressure valve");
            Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetVacuumValve((byte)OnOff_e.OFF), StepDescription, "turning off the vacuum valve");
            Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilBottlePressureValve((byte)OnOff_e.OFF), StepDescription, "turning off the oil bottle pressure valve");
            Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilTrimmingPressureVacuumSelector((byte)OnOff_e.OFF), StepDescription, "turning off the oil trimming pressure/vacuum selector valve");
            Utils.CheckForApiError(DGLocalController.DGLocalController.SetChipVentValve((byte)OnOff_e.OFF), StepDescription, "turning off the chip vent valve");
            Utils.CheckForApiError(DGLocalController.DGLocalController.SetHeadOilValve((byte)OnOff_e.OFF), StepDescription, "turning off the head oil valve");
            Utils.CheckForApiError(DGLocalController.DGLocalController.SetHeadVacuumValve((byte)OnOff_e.OFF), StepDescription, "turning off the head vacuum valve");
            // All work above is synchronous; the returned task is already complete, and in
            // simulation mode no valve call is made.
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DGFluidicsController;
        private NodeContainer DGLocalController;

    }

    /// <summary>
    /// Factory class for use by GUI application.
    /// </summary>
    public class CloseAllValvesStepFactory : IStepFactory
    {

        private Dna2 _dna2;

        // The string description
        public string Description => CloseAllValvesStep.StepDescription;

        internal CloseAllValvesStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        // Creates a new, configured prototype for editing
        public IStepPrototype CreateNew()
        {
            return new CloseAllValvesStepPrototype(_dna2);
        }

        // Takes a steam containing the serialized data and builds an object from it
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // A serializer is built for the prototype type on each call; only public read/write
            // properties such as Simulation are read from the XML.
            System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(CloseAllValvesStepPrototype));
            CloseAllValvesStepPrototype _newStep;
            // The "as" cast yields null if the stream holds some other type, and the next line
            // would then throw a NullReferenceException.
            _newStep = _serializer.Deserialize(dataStream) as CloseAllValvesStepPrototype;
            // The Dna2 handle is never stored in the XML, so it is reattached here before the
            // prototype can instantiate a step.
            _newStep.Dna2 = _dna2;
            return _newStep;
        }

        // The prototype - configuration the user can do on the step
        public class CloseAllValvesStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The Dna2 handle is runtime state and must not be persisted with the step
            /// configuration.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Setter only, so the factory can inject the handle after deserialization without
            /// exposing it to the XML serializer or the editor.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return CloseAllValvesStep.StepDescription;
            }


            public CloseAllValvesStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            // An empty constuctor is required for deserialization
            public CloseAllValvesStepPrototype()
            {
            }



            // Instantiate the real step
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The step receives the handle and flag as they are now; editing the prototype
                // later does not change an existing step.
                var _step = new CloseAllValvesStep(_dna2, Simulation);

                return _step;
            }

            // Serialize the object to the given stream
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(typeof(CloseAllValvesStepPrototype));
                _serializer.Serialize(dataStream, this);
            }
        }

    }
}
