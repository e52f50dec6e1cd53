using Dna2CSharp;
using Dna2DLib;
using NLog;
using StepInterfaces.Attributes;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Dna2Components {
    /// <summary>
    /// Set configuration step.
    /// TestStand step.
    /// </summary>
    public class SetConfigValueStep : StepInterfaces.IStep {
        /// <summary>
        /// Step description (displayed in TestStand).
        /// </summary>
        public const string StepDescription = "Config - Set configuration value";

        /// <summary>
        /// DNA2 instances.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Configuration value.
        /// </summary>
        private double _value;

        /// <summary>
        /// Node id.
        /// </summary>
        private readonly NodeIds _nodeId;

        /// <summary>
        /// All configuration Id.
        /// </summary>
        private readonly AllConfigurationIds _configurationId;

        /// <summary>
        /// Simulation flag.
        /// </summary>
        private bool _simulation;

        /// <summary>
        /// Create a new SetConfigValueStep
        /// </summary>
        /// <param name="dna2">DNA2</param>
        /// <param name="value">Configuration value</param>
        /// <param name="node">Node id.</param>
        /// <param name="configurationId">Configuration Id.</param>
        /// <param name="simulation">Simulation flag</param>
        public SetConfigValueStep(Dna2 dna2, double value, NodeIds node, AllConfigurationIds configurationId, bool simulation) {
            _dna2 = dna2;
            _value = value;
            _nodeId = node;
            _configurationId = configurationId;
            _simulation = simulation;
        }

        /// <summary>
        /// Execute step.
        /// </summary>
        /// <returns>Task</returns>
        public Task Execute() {
            if (_simulation) {
                return Task.FromResult(default(object));
            }

            // Set configuration value
            Response writeResponse = Utils.SetConfigGeneric(_dna2.Client, _nodeId, _configurationId, _value, false);

            // Return completed task since we are not doing async/await work.
            return Task.FromResult(default(object));
        }
    }

    /// <summary>
    /// StepInterfaces.IStepFactory implementation for SetConfigValueStep.
    /// </summary>
    public class SetConfigValueStepFactory : StepInterfaces.IStepFactory {
        /// <summary>
        /// DNA2 instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// StepDescription.
        /// </summary>
        public string Description => SetConfigValueStep.StepDescription;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dna2">DNA2</param>
        internal SetConfigValueStepFactory(Dna2 dna2) {
            _dna2 = dna2;
        }

        /// <summary>
        /// Create a new step.
        /// </summary>
        /// <returns>New step.</returns>
        public StepInterfaces.IStepPrototype CreateNew() {
            return new SetConfigValueStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserialize step.
        /// </summary>
        /// <param name="dataStream">Data stream.</param>
        /// <param name="fileServices">File services.</param>
        /// <returns>Step prototype.</returns>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices) {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SetConfigValueStepPrototype));
            var deserializedStepPrototype = serializer.Deserialize(dataStream) as SetConfigValueStepPrototype;
            // The DNA2 link is marked NonSerialized, so it must be set again after loading, before
            // Instantiate is called.
            deserializedStepPrototype.Dna2 = _dna2;
            return deserializedStepPrototype;
        }

        /// <summary>
        /// Step prototype.
        /// </summary>
        public class SetConfigValueStepPrototype : StepInterfaces.IStepPrototype {
            /// <summary>
            /// DNA2 instance.
            /// </summary>
            [NonSerialized] private Dna2 _dna2;
            /// <summary>
            /// Simulation flag.
            /// </summary>
            private bool simulation;
            /// <summary>
            /// Configuration value.
            /// </summary>
            private double value;
            /// <summary>
            /// Node id.
            /// </summary>
            private NodeIds nodeId;
            /// <summary>
            /// All configuration Id.
            /// </summary>
            private AllConfigurationIds configurationId;

            /// <summary>
            /// Set DNA2.
            /// </summary>
            internal Dna2 Dna2 {
                set {
                    _dna2 = value;
                }
            }

            #region Input Declarations
            /// <summary>
            /// Simulation flag.
            /// </summary>
            [SimulationFlagAttribute]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation {
                get {
                    return this.simulation;
                }
                set {
                    this.simulation = value;
                }
            }
            /// <summary>
            /// Node id.
            /// </summary>
            [System.ComponentModel.DisplayName("Node Id")]
            public NodeIds NodeId {
                get {
                    return nodeId;
                }
                set {
                    nodeId = value;
                }
            }
            /// <summary>
            /// Configuration Id.
            /// </summary>
            [System.ComponentModel.DisplayName("Configuration Id")]
            public AllConfigurationIds ConfigurationId {
                get {
                    return this.configurationId;
                }
                set {
                    this.configurationId = value;
                }
            }
            /// <summary>
            /// Config value.
            /// </summary>
            [System.ComponentModel.DisplayName("Value")]
            public double Value {
                get {
                    return this.value;
                }
                set {
                    this.value = value;
                }
            }
            #endregion

            /// <summary>
            /// To string.
            /// </summary>
            /// <returns>Description of step.</returns>
            public override string ToString() {
                return SetConfigValueStep.StepDescription;
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="dna2">DNA2</param>
            public SetConfigValueStepPrototype(Dna2 dna2) : this() {
                _dna2 = dna2;
            }

            /// <summary>
            /// Constructor. Initialize input values.
            /// </summary>
            public SetConfigValueStepPrototype() {
                // A new step writes 0 unless Value is edited, because this is its default.
                Value = 0;
            }

            /// <summary>
            /// Create runtime instance of the step.
            /// </summary>
            /// <param name="visitor">Visitor.</param>
            /// <returns>Step instance.</returns>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor) {
                // The step receives a copy of the prototype's settings, so editing the prototype
                // later does not change a step that was already built.
                SetConfigValueStep step = new SetConfigValueStep(_dna2,
                    Value, NodeId, ConfigurationId, simulation);
                return step;
            }

            /// <summary>
            /// Serialize step.
            /// </summary>
            /// <param name="dataStream">Data stream.</param>
            /// <param name="fileServices">File services.</param>
            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices) {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SetConfigValueStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

    }

}
