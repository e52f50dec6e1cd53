/*
 * Builds a sequence step that tells the PowerCanDist node's power management service to put power
 * into standby, together with the factory and XML-serializable prototype that produce it. The
 * factory holds the Dna2 instance and hands it to each prototype, both new ones and ones read from
 * a stream. The prototype then passes Dna2 and its Simulation flag to each step it instantiates.
 * Execute runs synchronously and returns an already completed task, and any API failure is raised
 * through Dna2DLib.Utils.CheckForApiError.
 */
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.PowerCanDist
{
    public class PutPowerInStandbyStep : IStep
    {
        public const string StepDescription = "PowerCanDist - Put Power in Standby";
        public PutPowerInStandbyStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// The node is looked up on each run rather than in the constructor, so a simulated run
        /// never touches the Dna2 connection.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the node.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            // The call's status, the step description and the message tail go to CheckForApiError
            // together, so a failing call is reported under this step's name.
            Dna2DLib.Utils.CheckForApiError(PowerCanDist.PowerMgmtSvc.PutPowerInStandby(),
                StepDescription,
			        " putting power in standby mode.");            
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Fails the step with a StepFailedException when the node has no PowerMgmtSvc, so Execute
        /// never calls through a null service.
        /// </summary>
        private void InitializeNodes()
        {
            PowerCanDist = new NodeContainer(_dna2, NodeIds.PowerCanDist);
            if (PowerCanDist.PowerMgmtSvc == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "PowerMgmtSvc service is not available");
            }
        }

        private Dna2 _dna2;
        private bool _simulation;
        NodeContainer PowerCanDist;
    }

    public class PutPowerInStandbyStepFactory : IStepFactory
    {
        public string Description { get { return "PowerCanDist - Put Power in Standby"; } }

        internal PutPowerInStandbyStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new PutPowerInStandbyStepPrototype(_dna2);
        }

        /// <summary>
        /// Only the public Simulation property is restored from XML, and the private _dna2 field is
        /// not. The reference is therefore set here; without it, Instantiate would hand the step a
        /// null Dna2.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(PutPowerInStandbyStepPrototype));
            var ret = serializer.Deserialize(dataStream) as PutPowerInStandbyStepPrototype;
            ret.Dna2 = _dna2;
            return ret;
        }

        /// <summary>
        /// Holds the saved settings of one step. XmlSerializer builds it through the public
        /// parameterless constructor.
        /// </summary>
        public class PutPowerInStandbyStepPrototype : IStepPrototype
        {
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; } = false;

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            [NonSerialized]
            private Dna2 _dna2;

            public PutPowerInStandbyStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public override string ToString()
            {
                return "PowerCanDist - Put Power in Standby";
            }

            public PutPowerInStandbyStepPrototype()
            {
            }

            /// <summary>
            /// The visitor is not used. Each call creates a new step with the current Simulation
            /// value.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new PutPowerInStandbyStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(PutPowerInStandbyStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        private Dna2 _dna2;
    }
}
