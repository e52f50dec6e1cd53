/*
 * Builds a step that switches the PowerCanDist node's 24 V power output on or off through its
 * power management service, plus the factory and XML-serializable prototype that create it. The
 * prototype stores the chosen OnOff_e mode and the Simulation flag. The factory supplies the Dna2
 * instance, which is not part of the saved XML. Instantiate copies these values into a new step.
 * Execute either returns at once in simulation, or sends the mode and raises any API error through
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
    public class Set24VoltPowerCmdStep : IStep
    {
        public const string StepDescription = "PowerCanDist - Set 24V Power Cmd";
        public Set24VoltPowerCmdStep(Dna2 dna2, OnOff_e mode, bool simulation)
        {
            _dna2 = dna2;
            _mode = mode;
            _simulation = simulation;
        }

        /// <summary>
        /// Synchronous despite the Task return type: the command is sent on the calling thread, and
        /// a completed task is returned afterwards.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the node.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            // The enum is sent as its underlying value cast to a byte; its name appears only in
            // the error text.
            Dna2DLib.Utils.CheckForApiError(PowerCanDist.PowerMgmtSvc.Set24VoltPowerCmd((byte)_mode), StepDescription,
                        " setting 24V power output to" + _mode.ToString() + ".");            
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// A fresh NodeContainer per run, with an explicit check that fails the step when
        /// PowerMgmtSvc is missing rather than calling through null.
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

    public class Set24VoltPowerCmdStepFactory : IStepFactory
    {
        public string Description { get { return "PowerCanDist - Set 24V Power Cmd"; } }

        internal Set24VoltPowerCmdStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new Set24VoltPowerCmdStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer restores Simulation and Mode, but not the private Dna2 field, so the
        /// factory's instance is attached before the prototype is returned.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(Set24VoltPowerCmdStepPrototype));
            var ret = serializer.Deserialize(dataStream) as Set24VoltPowerCmdStepPrototype;
            ret.Dna2 = _dna2;
            return ret;
        }

        public class Set24VoltPowerCmdStepPrototype : IStepPrototype
        {
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; } = false;

            /// <summary>
            /// The mode is saved with the prototype and passed unchanged to every step it
            /// instantiates.
            /// </summary>
            [DisplayName("24V Power Mode")]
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

            public Set24VoltPowerCmdStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public override string ToString()
            {
                return "PowerCanDist - Set 24V Power Cmd";
            }

            /// <summary>
            /// XmlSerializer calls this constructor before reading the stream, so a saved file with
            /// no Mode element still yields ON.
            /// </summary>
            public Set24VoltPowerCmdStepPrototype()
            {
                Mode = OnOff_e.ON;
            }

            /// <summary>
            /// Values are copied at this point, so changing the prototype later does not affect
            /// steps already created.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new Set24VoltPowerCmdStep(_dna2, Mode, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(Set24VoltPowerCmdStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        private Dna2 _dna2;
    }
}
