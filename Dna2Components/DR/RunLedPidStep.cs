using System;
using System.ComponentModel;
using System.Linq;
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
    /// Factory to instantiate the RunLedPidStep step.
    /// </summary>
    public class RunLedPidStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        /// <summary>
        /// Gets the description of the step.
        /// </summary>
        public string Description
        {
            get { return "DR - Run LED PID"; }
        }

        /// <summary>
        /// Construct an instance of RunLedPidStepFactory.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        internal RunLedPidStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Prototype for the RunLedPidStep step.
        /// </summary> 
        public class RunLedPidStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Attached again after deserialization through the Dna2 setter.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            
            internal Dna2 Dna2
            {set
                {_dna2 = value;}}
            
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag] public bool Simulation { get; set; }

            public override string ToString() { return "DR - Run LED PID"; }

            public RunLedPidStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }
            
            public RunLedPidStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                RunLedPidStep step = new RunLedPidStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RunLedPidStepFactory.RunLedPidStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        /// <summary>
        /// Creates a new prototype instance and initialize it to the default state.
        /// </summary> 
        public IStepPrototype CreateNew()
        {
            return new RunLedPidStepPrototype(_dna2);
        }
        
        /// <summary>
        /// Deserializes the step from a stream
        /// </summary> 
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RunLedPidStepFactory.RunLedPidStepPrototype));
            // A null result from the as cast makes this line throw.
            var step = serializer.Deserialize(dataStream) as RunLedPidStepFactory.RunLedPidStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }
    }

    /// <summary>
    /// Starts the detector LED PID loop with one command; there is no further monitoring here.
    /// </summary>
    public class RunLedPidStep : IStep
    {
        public const string StepDescription = "DR - Run LED PID";
        private Dna2 _dna2;
        /// <summary>
        /// When set, Execute contacts no hardware and sends no RunPid.
        /// </summary>
        private bool _simulation;

        private NodeContainer DetectorLedDrive;

        /// <summary>
        /// Creates a new instance of RunLedPidStep.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        public RunLedPidStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            // CheckForApiError turns a failed reply into a step failure, so the step only
            // completes if the start was accepted.
            Utils.CheckForApiError(DetectorLedDrive.DetectorLedDrive.RunPid(), StepDescription,  "starting the LED PID");
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Initializes the proxies to the hardware nodes the step depends on.
        /// </summary>
        private void InitializeNodes()
        {
            DetectorLedDrive = new NodeContainer(_dna2, NodeIds.DetectorLedDrive);
        }
    }
}
