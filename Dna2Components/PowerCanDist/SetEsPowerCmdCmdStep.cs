/*
 * Builds a step that switches power to the embedded system on or off through the PowerCanDist
 * node's power management service, along with its factory and XML-serializable prototype.
 * Prototypes keep Mode and Simulation, and the factory supplies the Dna2 instance, both on
 * creation and after deserialization. Instantiate turns those values into a step. Execute does
 * nothing in simulation; otherwise it finds the node, sends the mode as a byte, and routes the
 * returned status through CheckForApiError.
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
    public class SetEsPowerCmdCmdStep : IStep
    {
        public const string StepDescription = "PowerCanDist - Set ES Power Cmd";
        public SetEsPowerCmdCmdStep(Dna2 dna2, OnOff_e mode, bool simulation)
        {
            _dna2 = dna2;
            _mode = mode;
            _simulation = simulation;
        }

        /// <summary>
        /// Returns a completed task in both paths; the real path does all its work synchronously
        /// before returning.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the node.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            // The mode's numeric value cast to a byte is the command argument, while string
            // concatenation adds the enum name to the error text.
            Dna2DLib.Utils.CheckForApiError(PowerCanDist.PowerMgmtSvc.SetEsPowerCmd((byte)_mode),
                                        StepDescription,
                                        " turning the embedded system " + _mode + ".");            
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Creating the container per run means an unavailable service is detected at execution
        /// time, where it fails the step with a StepFailedException.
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

    public class SetEsPowerCmdCmdStepFactory : IStepFactory
    {
        public string Description { get { return "PowerCanDist - Set ES Power Cmd"; } }

        internal SetEsPowerCmdCmdStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetEsPowerCmdCmdStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer fills Mode and Simulation from the stream, but Dna2 is never stored, so it
        /// is attached here; steps instantiated from the result then reach the real node.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(SetEsPowerCmdCmdStepPrototype));
            var ret = serializer.Deserialize(dataStream) as SetEsPowerCmdCmdStepPrototype;
            ret.Dna2 = _dna2;
            return ret;
        }

        public class SetEsPowerCmdCmdStepPrototype : IStepPrototype
        {
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; } = false;

            /// <summary>
            /// The only command parameter. It is kept in the XML and copied into every step made
            /// from this prototype.
            /// </summary>
            [DisplayName("Embedded System Power Mode")]
            public OnOff_e Mode { get; set; }

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            [NonSerialized]
            private Dna2 _dna2;

            public SetEsPowerCmdCmdStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public override string ToString()
            {
                return "PowerCanDist - Set ES Power Cmd";
            }

            /// <summary>
            /// Because XmlSerializer invokes this constructor, ON is both the default for new
            /// prototypes and the fallback for streams without a Mode element.
            /// </summary>
            public SetEsPowerCmdCmdStepPrototype()
            {
                Mode = OnOff_e.ON;
            }

            /// <summary>
            /// The visitor is unused; a new step is built on every call from the current Mode and
            /// Simulation.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new SetEsPowerCmdCmdStep(_dna2, Mode, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(SetEsPowerCmdCmdStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        private Dna2 _dna2;
    }
}
