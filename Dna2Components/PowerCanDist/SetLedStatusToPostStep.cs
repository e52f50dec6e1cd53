/*
 * Builds a step that puts the PowerCanDist node's status LED into its POST state through the power
 * management service, with its factory and XML-serializable prototype. Simulation is the only
 * saved setting. The factory attaches the Dna2 instance to new and deserialized prototypes alike,
 * and Instantiate passes it on to each step. Execute returns immediately in simulation; otherwise
 * it resolves the node, sends the parameterless command, and lets CheckForApiError raise any
 * failed status.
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
    public class SetLedStatusToPostStep : IStep
    {
        public const string StepDescription = "PowerCanDist - Set LED Status to POST";
        public SetLedStatusToPostStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// The task is already completed when returned; any failure surfaces as an exception thrown
        /// from the call itself.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the node.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            // The command has no arguments. The returned status, together with the step
            // description and message tail, is passed to CheckForApiError.
            Dna2DLib.Utils.CheckForApiError(PowerCanDist.PowerMgmtSvc.SetLedStatusToPost(),
							                    StepDescription,
							                    " Setting the status LED to POST.");            
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Each execution creates its own NodeContainer and fails the step with a
        /// StepFailedException when the node offers no PowerMgmtSvc.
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

    public class SetLedStatusToPostStepFactory : IStepFactory
    {
        public string Description { get { return "PowerCanDist - Set LED Status to POST"; } }

        internal SetLedStatusToPostStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetLedStatusToPostStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer restores just Simulation, so the factory's Dna2 is set on the result;
        /// otherwise steps made from it would carry a null connection.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(SetLedStatusToPostStepPrototype));
            var ret = serializer.Deserialize(dataStream) as SetLedStatusToPostStepPrototype;
            ret.Dna2 = _dna2;
            return ret;
        }

        public class SetLedStatusToPostStepPrototype : IStepPrototype
        {
            [SimulationFlag]
            [DisplayName("Simulation")]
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

            /// <summary>
            /// Chains to the parameterless constructor first, then stores the connection that the
            /// factory passes in.
            /// </summary>
            public SetLedStatusToPostStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public override string ToString()
            {
                return "PowerCanDist - Set LED Status to POST";
            }

            public SetLedStatusToPostStepPrototype()
            {
            }

            /// <summary>
            /// Creates a new step per call from the current Simulation value; the visitor is not
            /// consulted.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new SetLedStatusToPostStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(SetLedStatusToPostStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        private Dna2 _dna2;
    }
}
