/*
 * Builds a step that sets the PowerCanDist node's status LED to its error state through the power
 * management service, plus the factory and XML-serializable prototype that create it. The step has
 * no parameters beyond the Simulation flag. The factory gives each prototype the Dna2 instance,
 * since it is not saved with the XML. Instantiate passes that instance and the flag to a new step.
 * Execute sends the command only when not simulating and reports failures through
 * CheckForApiError.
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
    public class SetLedStatusToErrorStep : IStep
    {
        public const string StepDescription = "PowerCanDist - Set LED Status to Error";
        public SetLedStatusToErrorStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Simulation skips the node lookup and the command. The real path either completes or
        /// throws, and returns a completed task only after the call has finished.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the node.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            // This call takes no argument; the LED state is fixed by the method itself, and its
            // status is checked under this step's description.
            Dna2DLib.Utils.CheckForApiError(PowerCanDist.PowerMgmtSvc.SetLedStatusToError(),
							                    StepDescription,
							                    " setting the status LED to Error.");            
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Looks the node up again on each run and fails the step with a StepFailedException if
        /// PowerMgmtSvc is null.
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

    public class SetLedStatusToErrorStepFactory : IStepFactory
    {
        public string Description { get { return "PowerCanDist - Set LED Status to Error"; } }

        internal SetLedStatusToErrorStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetLedStatusToErrorStepPrototype(_dna2);
        }

        /// <summary>
        /// Only Simulation comes back from the XML, so the Dna2 reference is set from the factory
        /// before the prototype is handed out.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(SetLedStatusToErrorStepPrototype));
            var ret = serializer.Deserialize(dataStream) as SetLedStatusToErrorStepPrototype;
            ret.Dna2 = _dna2;
            return ret;
        }

        public class SetLedStatusToErrorStepPrototype : IStepPrototype
        {
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; } = false;

            /// <summary>
            /// Write-only and internal, it exists so the factory can attach the connection after
            /// deserialization without exposing it to XmlSerializer.
            /// </summary>
            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            [NonSerialized]
            private Dna2 _dna2;

            public SetLedStatusToErrorStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public override string ToString()
            {
                return "PowerCanDist - Set LED Status to Error";
            }

            public SetLedStatusToErrorStepPrototype()
            {
            }

            /// <summary>
            /// The visitor argument is ignored; every call builds a separate step from the current
            /// Simulation value.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new SetLedStatusToErrorStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(SetLedStatusToErrorStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        private Dna2 _dna2;
    }
}
