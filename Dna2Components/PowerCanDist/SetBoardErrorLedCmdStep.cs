/*
 * Builds a step that turns the PowerCanDist board's error LED on or off through the node's power
 * management service, with its factory and XML-serializable prototype. The factory injects the
 * shared Dna2 instance into both new and deserialized prototypes. The prototype carries the Mode
 * and Simulation settings, and each Instantiate call creates a step from them. Execute looks up
 * the node, sends the mode as a byte, and lets CheckForApiError turn a failed status into an error
 * under the step description.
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
    public class SetBoardErrorLedCmdStep : IStep
    {
        public const string StepDescription = "PowerCanDist - Set Board Error LED Cmd";
        public SetBoardErrorLedCmdStep(Dna2 dna2, OnOff_e mode, bool simulation)
        {
            _dna2 = dna2;
            _mode = mode;
            _simulation = simulation;
        }

        /// <summary>
        /// In simulation the node lookup is skipped as well as the command. A real run fails if the
        /// node lacks the service or the API reports an error.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the node.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            // OnOff_e goes over the wire as its numeric value cast to a byte; ToString is used
            // only to name the mode in the error message.
            Dna2DLib.Utils.CheckForApiError(PowerCanDist.PowerMgmtSvc.SetBoardErrorLedCmd((byte)_mode),
						                StepDescription,
						                " setting the board error LED to " + _mode.ToString()+ ".");
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Builds the node container for each execution and fails the step with a
        /// StepFailedException when PowerMgmtSvc is null.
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
        private readonly OnOff_e _mode;
        private bool _simulation;
        NodeContainer PowerCanDist;
    }

    public class SetBoardErrorLedCmdStepFactory : IStepFactory
    {
        public string Description { get { return "PowerCanDist - Set Board Error LED Cmd"; } }

        internal SetBoardErrorLedCmdStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetBoardErrorLedCmdStepPrototype(_dna2);
        }

        /// <summary>
        /// Mode and Simulation are read from XML, but the private _dna2 field is not, so it is set
        /// from the factory before the prototype is returned.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(SetBoardErrorLedCmdStepPrototype));
            var ret = serializer.Deserialize(dataStream) as SetBoardErrorLedCmdStepPrototype;
            ret.Dna2 = _dna2;
            return ret;
        }

        public class SetBoardErrorLedCmdStepPrototype : IStepPrototype
        {
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; } = false;

            [DisplayName("Mode")]
            public OnOff_e Mode { get; set; }

            /// <summary>
            /// Write-only and internal, so only code in this assembly, such as the factory's
            /// Deserialize, can attach the connection.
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

            public SetBoardErrorLedCmdStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public override string ToString()
            {
                return "PowerCanDist - Set Board Error LED Cmd";
            }

            /// <summary>
            /// Runs during deserialization too, making ON the value whenever the stream holds no
            /// Mode.
            /// </summary>
            public SetBoardErrorLedCmdStepPrototype()
            {
                Mode = OnOff_e.ON;
            }

            /// <summary>
            /// Each call gives a separate step with the current Mode and Simulation; the visitor
            /// argument is ignored.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new SetBoardErrorLedCmdStep(_dna2, Mode, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(SetBoardErrorLedCmdStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        private Dna2 _dna2;
    }
}
