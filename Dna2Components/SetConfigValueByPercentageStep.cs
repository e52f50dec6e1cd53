using Dna2CSharp;
using Dna2DLib;
using NLog;
using StepInterfaces.Attributes;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Dna2Components {
    /// <summary>
    /// Set configuration value to a percentage.
    /// TestStand step.
    /// </summary>
    public class SetConfigValueByPercentageStep : StepInterfaces.IStep {
        /// <summary>
        /// Step description (displayed in TestStand).
        /// </summary>
        public const string StepDescription = "Config - Set configuration value to a percentage";

        /// <summary>
        /// DNA2 instances.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Percentage of current value.
        /// </summary>
        private double _percentage;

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
        /// Delimiter between node id and configuration name.
        /// </summary>
        private readonly char[] configDelimeter = new char[] { '_' };

        /// <summary>
        /// Create a new SetConfigValueByPercentageStep
        /// </summary>
        /// <param name="dna2">DNA2</param>
        /// <param name="percentage">Percentage of current value</param>
        /// <param name="node">Node id.</param>
        /// <param name="configurationId">Configuration Id.</param>
        /// <param name="simulation">Simulation flag</param>
        public SetConfigValueByPercentageStep(Dna2 dna2, double percentage, NodeIds node, AllConfigurationIds configurationId, bool simulation) {
            _dna2 = dna2;
            _percentage = percentage;
            _nodeId = node;
            _configurationId = configurationId;
            _simulation = simulation;
        }

        /// <summary>
        /// Execute step.
        /// </summary>
        /// <returns>Task</returns>
        public Task Execute() {
            // Nothing is read or written on the device in simulation.
            if (_simulation) {
                return Task.FromResult(default(object));
            }

            // Get parameter.
            Response readResponse = Utils.GetConfigGeneric(_dna2.Client, _nodeId, _configurationId);

            // Remove node id from configuration id.
            string name = _configurationId.ToString().Split(configDelimeter, 2)[1];

            // Calculate configuration value.
            double value = readResponse.ParameterByNameAsDecimal(name) * _percentage / 100.0;

            // Set configuration value
            Response writeResponse = Utils.SetConfigGeneric(_dna2.Client, _nodeId, _configurationId, value, false);

            // Return completed task since we are not doing async/await work.
            return Task.FromResult(default(object));
        }
    }

    /// <summary>
    /// StepInterfaces.IStepFactory implementation for SetConfigValueByPercentageStep.
    /// </summary>
    public class SetConfigValueByPercentageStepFactory : StepInterfaces.IStepFactory {
        /// <summary>
        /// DNA2 instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// StepDescription.
        /// </summary>
        public string Description => SetConfigValueByPercentageStep.StepDescription;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dna2">DNA2</param>
        internal SetConfigValueByPercentageStepFactory(Dna2 dna2) {
            _dna2 = dna2;
        }

        /// <summary>
        /// Create a new step.
        /// </summary>
        /// <returns>New step.</returns>
        public StepInterfaces.IStepPrototype CreateNew() {
            return new SetConfigValueByPercentageStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserialize step.
        /// </summary>
        /// <param name="dataStream">Data stream.</param>
        /// <param name="fileServices">File services.</param>
        /// <returns>Step prototype.</returns>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices) {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SetConfigValueByPercentageStepPrototype));
            var deserializedStepPrototype = serializer.Deserialize(dataStream) as SetConfigValueByPercentageStepPrototype;
            // The DNA2 link is not part of the XML, so it is attached after loading so that
            // Instantiate has a client.
            deserializedStepPrototype.Dna2 = _dna2;
            return deserializedStepPrototype;
        }

        /// <summary>
        /// Step prototype.
        /// </summary>
        public class SetConfigValueByPercentageStepPrototype : StepInterfaces.IStepPrototype {
            /// <summary>
            /// DNA2 instance.
            /// </summary>
            [NonSerialized] private Dna2 _dna2;
            /// <summary>
            /// Simulation flag.
            /// </summary>
            private bool simulation;
            /// <summary>
            /// Percentage of current value.
            /// </summary>
            private uint percentage;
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
            /// Percentage of current value.
            /// </summary>
            [System.ComponentModel.DisplayName("Percentage of current value")]
            public uint Percentage {
                get {
                    return this.percentage;
                }
                set {
                    this.percentage = value;
                }
            }
            #endregion

            /// <summary>
            /// To string.
            /// </summary>
            /// <returns>Description of step.</returns>
            public override string ToString() {
                return SetConfigValueByPercentageStep.StepDescription;
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="dna2">DNA2</param>
            public SetConfigValueByPercentageStepPrototype(Dna2 dna2) : this() {
                _dna2 = dna2;
            }

            /// <summary>
            /// Constructor. Initialize input values.
            /// </summary>
            public SetConfigValueByPercentageStepPrototype() {
                // The default of 100 percent writes back the value that was read, so a new step
                // changes nothing until it is edited.
                Percentage = 100;
            }

            /// <summary>
            /// Create runtime instance of the step.
            /// </summary>
            /// <param name="visitor">Visitor.</param>
            /// <returns>Step instance.</returns>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor) {
                SetConfigValueByPercentageStep step = new SetConfigValueByPercentageStep(_dna2,
                    Percentage, NodeId, ConfigurationId, simulation);
                return step;
            }

            /// <summary>
            /// Serialize step.
            /// </summary>
            /// <param name="dataStream">Data stream.</param>
            /// <param name="fileServices">File services.</param>
            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices) {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SetConfigValueByPercentageStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

    }

}
