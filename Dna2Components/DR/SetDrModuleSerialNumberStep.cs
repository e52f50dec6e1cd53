using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2DLib;
using Dna2CSharp;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2Components.DR;
using System.Xml.Serialization;

namespace Dna2Components.DR
{
    /// <summary>
    /// Factory to instantiate the SetDrModuleSerialNumberStep step.
    /// </summary>
    public class SetDrModuleSerialNumberStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        /// <summary>
        /// Gets the description of the step.
        /// </summary>
        public string Description
        {
            get { return "DR - Set DR Module Serial Number"; }
        }

        /// <summary>
        /// Construct an instance of SetDrModuleSerialNumberStepFactory.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        internal SetDrModuleSerialNumberStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Prototype for the SetDrModuleSerialNumberStep step.
        /// </summary> 
        public class SetDrModuleSerialNumberStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Runtime device handle, excluded from the XML and set after load.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            
            internal Dna2 Dna2
            {set
                {_dna2 = value;}}
            
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag] public bool Simulation { get; set; }

            public override string ToString() { return "DR - Set DR Module Serial Number"; }

            public SetDrModuleSerialNumberStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }
            
            public SetDrModuleSerialNumberStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The serial number is not stored in the prototype; it is asked for as a run-time
                // string input each time.
                SetDrModuleSerialNumberStep step = new SetDrModuleSerialNumberStep(_dna2, visitor.DeclareStringInput("DR Serial Number"), Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SetDrModuleSerialNumberStepFactory.SetDrModuleSerialNumberStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        /// <summary>
        /// Creates a new prototype instance and initialize it to the default state.
        /// </summary> 
        public IStepPrototype CreateNew()
        {
            return new SetDrModuleSerialNumberStepPrototype(_dna2);
        }
        
        /// <summary>
        /// Deserializes the step from a stream
        /// </summary> 
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SetDrModuleSerialNumberStepFactory.SetDrModuleSerialNumberStepPrototype));
            var step = serializer.Deserialize(dataStream) as SetDrModuleSerialNumberStepFactory.SetDrModuleSerialNumberStepPrototype;
            // Throws if the deserialized object was not this prototype type.
            step.Dna2 = _dna2;
            return step;
        }
    }

    /// <summary>
    /// Sends the operator-entered DR serial number to the instrument master as an ASCII bulk
    /// transfer. It does nothing in simulation.
    /// </summary>
    public class SetDrModuleSerialNumberStep : IStep
    {
        public const string StepDescription = "DR - Set DR Module Serial Number";
        private Dna2 _dna2;
        /// <summary>
        /// The value is read only when Execute runs, not when the step is built.
        /// </summary>
        private readonly IInputSource<string> _drSN;
        private bool _simulation;

        private Node InstrumentMaster;

        /// <summary>
        /// Creates a new instance of SetDrModuleSerialNumberStep.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        public SetDrModuleSerialNumberStep(Dna2 dna2, IInputSource<string> drNS, bool simulation)
        {
            _dna2 = dna2;
            _drSN = drNS;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step.
        /// </summary>
        public Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // ASCII encoding turns each non-ASCII character into '?', and a null input makes
                // GetBytes throw.
                byte[] serialNumberBytes = System.Text.Encoding.ASCII.GetBytes(_drSN.Get());
                var data = new VectorByte(serialNumberBytes);
                // The result of Transfer is not checked here, unlike the API calls in the other
                // steps.
                InstrumentMaster.Transfer(InstrumentMasterBulkTransferTypes.SetDrSerialNumber, data);
            }
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Initializes the proxies to the hardware nodes the step depends on.
        /// </summary>
        private void InitializeNodes()
        {
            // Taken straight from the client rather than through a NodeContainer, so the only
            // check is this null test.
            InstrumentMaster = _dna2.Client.GetNode(NodeIds.InstrumentMaster);
            if (InstrumentMaster == null)
            {
                throw new StepFailedException(StepDescription, "InstrumentMaster not available");
            }
        }
    }
}
