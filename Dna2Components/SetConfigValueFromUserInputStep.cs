using Dna2CSharp;
using Dna2DLib;
using GenericComponents;
using NLog;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Dna2Components {
    /// <summary>
    /// Set configuration value from user input.
    /// TestStand step.
    /// </summary>
    public class SetConfigValueFromUserInputStep : StepInterfaces.IStep {
        /// <summary>
        /// Step description (displayed in TestStand).
        /// </summary>
        public const string StepDescription = "Config - Set configuration value from user input";

        /// <summary>
        /// DNA2 instances.
        /// </summary>
        private Dna2 _dna2;
        /// <summary>
        /// Configuration value.
        /// </summary>
        private double _value;
        /// <summary>
        /// User input.
        /// </summary>
        private bool _wasCancelled;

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
        /// Create a new SetConfigValueFromUserInputStep
        /// </summary>
        /// <param name="dna2">DNA2</param>
        /// <param name="node">Node id.</param>
        /// <param name="configurationId">Configuration Id.</param>
        /// <param name="simulation">Simulation flag</param>
        public SetConfigValueFromUserInputStep(Dna2 dna2, NodeIds node, AllConfigurationIds configurationId, bool simulation) {
            _dna2 = dna2;
            _nodeId = node;
            _configurationId = configurationId;
            _simulation = simulation;
        }

        /// <summary>
        /// Execute step.
        /// </summary>
        /// <returns>Task</returns>
        public Task Execute() {

            // Take user input.
            InputDialog dialog = new InputDialog("Enter configuration parameter value");
            // The dialog is shown again until the text parses as a double or the operator cancels,
            // so only a parsed number or a cancel leaves the loop.
            dialog.ShowDialog();
            while (!Double.TryParse(dialog.Response, out _value)) {
                // The loop is left on cancel only when WasCancelled holds true. A null value
                // counts as not cancelled and shows the error again.
                if (dialog.WasCancelled.GetValueOrDefault() && dialog.WasCancelled != null)
                    break;
                MessageBox.Show("The value entered was not a valid number");
                // The cancel state is reset before the dialog is shown again, so an earlier state
                // does not end the next prompt.
                dialog.WasCancelledReset();
                dialog.ShowDialog();
            }
            // This reads WasCancelled through .Value, so a null state after a valid number would
            // throw here.
            this._wasCancelled = dialog.WasCancelled.Value;

            // A cancel ends the step with StepCanceledException before any write, so the node
            // keeps its current value.
            if (_wasCancelled)
                throw new StepCanceledException("UserInputDoubleStep");

            if (_simulation) {
                return Task.FromResult(default(object));
            }

            // Set configuration value
            Response readResponse = Utils.SetConfigGeneric(_dna2.Client, _nodeId, _configurationId, _value, false);

            // Return completed task since we are not doing async/await work.
            return Task.FromResult(default(object));
        }
    }

    /// <summary>
    /// StepInterfaces.IStepFactory implementation for SetConfigValueFromUserInputStep.
    /// </summary>
    public class SetConfigValueFromUserInputStepFactory : StepInterfaces.IStepFactory {
        /// <summary>
        /// DNA2 instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// StepDescription.
        /// </summary>
        public string Description => SetConfigValueFromUserInputStep.StepDescription;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dna2">DNA2</param>
        internal SetConfigValueFromUserInputStepFactory(Dna2 dna2) {
            _dna2 = dna2;
        }

        /// <summary>
        /// Create a new step.
        /// </summary>
        /// <returns>New step.</returns>
        public StepInterfaces.IStepPrototype CreateNew() {
            return new SetConfigValueFromUserInputStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserialize step.
        /// </summary>
        /// <param name="dataStream">Data stream.</param>
        /// <param name="fileServices">File services.</param>
        /// <returns>Step prototype.</returns>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices) {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SetConfigValueFromUserInputStepPrototype));
            var deserializedStepPrototype = serializer.Deserialize(dataStream) as SetConfigValueFromUserInputStepPrototype;
            // The DNA2 link is not stored in the XML, so it is attached after loading.
            deserializedStepPrototype.Dna2 = _dna2;
            return deserializedStepPrototype;
        }

        /// <summary>
        /// Step prototype.
        /// </summary>
        public class SetConfigValueFromUserInputStepPrototype : StepInterfaces.IStepPrototype {
            /// <summary>
            /// DNA2 instance.
            /// </summary>
            [NonSerialized] private Dna2 _dna2;
            /// <summary>
            /// Simulation flag.
            /// </summary>
            private bool simulation;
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
            #endregion

            /// <summary>
            /// To string.
            /// </summary>
            /// <returns>Description of step.</returns>
            public override string ToString() {
                return SetConfigValueFromUserInputStep.StepDescription;
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="dna2">DNA2</param>
            public SetConfigValueFromUserInputStepPrototype(Dna2 dna2) : this() {
                _dna2 = dna2;
            }

            /// <summary>
            /// Constructor. Initialize input values.
            /// </summary>
            public SetConfigValueFromUserInputStepPrototype() {
                
            }

            /// <summary>
            /// Create runtime instance of the step.
            /// </summary>
            /// <param name="visitor">Visitor.</param>
            /// <returns>Step instance.</returns>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor) {
                SetConfigValueFromUserInputStep step = new SetConfigValueFromUserInputStep(_dna2,
                    NodeId, ConfigurationId, simulation);
                return step;
            }

            /// <summary>
            /// Serialize step.
            /// </summary>
            /// <param name="dataStream">Data stream.</param>
            /// <param name="fileServices">File services.</param>
            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices) {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SetConfigValueFromUserInputStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

    }

}
