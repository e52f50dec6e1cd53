/*
 * Sends one configuration value to a node of the device held by a Dna2 object.
 * ConfigValueSetFactory makes ConfigValueSetPrototype objects, either new or read back from XML,
 * and hands each one the shared Dna2, which the XML never carries. The prototype keeps the node,
 * the configuration id and the simulation flag, and Instantiate turns them into a
 * ConfigValueSetStep wired to two inputs declared on the visitor. The step reads those inputs only
 * when Execute runs, then calls Utils.SetConfigGeneric with them.
 */
using System;
using System.Threading.Tasks;
using StepInterfaces.Exceptions;
using StepInterfaces;
using System.ComponentModel;
using Dna2DLib;

namespace Dna2Components
{
    public class ConfigValueSetStep : StepInterfaces.IStep
    {
        public const string StepDescription = "Config - Set configuration value with save flag";
        private Dna2 _dna2;
        /// <summary>
        /// Both input sources are read when Execute runs, not at construction, so the value comes
        /// from whatever feeds 'Config Value' at that moment.
        /// </summary>
        private IInputSource<double> _value;
        private IInputSource<bool> _ignore;
        private readonly NodeIds _nodeId;
        private readonly AllConfigurationIds _configurationId;

        private bool _simulation;

        public ConfigValueSetStep(Dna2 dna2, IInputSource<double> value, IInputSource<bool> ignore, NodeIds node, AllConfigurationIds configurationId, bool simulation)
        {
            _dna2 = dna2;
            _value = value;
            _ignore = ignore;
            _nodeId = node;
            _configurationId = configurationId;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // In simulation the device is not contacted and neither input is read; the step just
            // completes.
            if (_simulation)
            {
                return Task.FromResult(0);
            }
            // The value input is read before the ignore input, and the ignore input is negated:
            // 'Change Ignored' true passes false as the final argument, and false passes true. The
            // task returned below is already complete, so the device call runs entirely on the
            // caller's thread.
            Response r = Utils.SetConfigGeneric(_dna2.Client, _nodeId, _configurationId, _value.Get(), !_ignore.Get());
            return Task.FromResult(0);
        }
    }

    public class ConfigValueSetFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        #region Implementation of IStepFactory

        /// <summary>
        /// Internal, so only code in this assembly can create the factory and give it the Dna2 that
        /// every prototype shares.
        /// </summary>
        internal ConfigValueSetFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Factory method that creates a new instance of ConfigValueSetPrototype.
        /// </summary>
        /// <returns>New instance of the prototype.</returns>
        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ConfigValueSetPrototype(_dna2);
        }
        /// <summary>
        /// Factory method that Deserializes the serialized ConfigValueSetPrototype.
        /// </summary>
        /// <param name="dataStream">Stream containing serialized data.</param>
        /// <param name="fileServices">Service for deserializing referenced files.</param>
        /// <returns>Deserialize instance of the prototype.</returns>
        public StepInterfaces.IStepPrototype Deserialize(System.IO.Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ConfigValueSetPrototype));
            ConfigValueSetPrototype prototype = serializer.Deserialize(dataStream) as ConfigValueSetPrototype;
            // XmlSerializer builds the object through the parameterless constructor and fills only
            // public read/write properties, so the Dna2 must be attached here. Without it, a
            // non-simulated step built from this prototype would throw a NullReferenceException on
            // _dna2.Client.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        /// <summary>
        /// Same text as StepDescription and the prototype's ToString.
        /// </summary>
        public string Description { get { return "Config - Set configuration value with save flag"; } }

        #endregion

        #region Nested type: ConfigValueSetPrototype

        // Creates step instances; also responsible for serialization/deserialization
        [Serializable]
        public class ConfigValueSetPrototype : StepInterfaces.IStepPrototype
        {
            /// <summary>
            /// Never written to the XML, because it is a private field behind an internal, set-only
            /// property, so the factory supplies it again on CreateNew and Deserialize.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            #region Serializable visual elements
            [StepInterfaces.Attributes.SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            /// <summary>
            /// NodeId, ConfigurationId and Simulation are the public read/write properties that
            /// XmlSerializer writes and restores.
            /// </summary>
            [DisplayName("Node Id")]
            public NodeIds NodeId { get; set; }

            [DisplayName("Configuration Id")]
            public AllConfigurationIds ConfigurationId { get; set; }
            #endregion

            #region Implementation of IStepPrototype
            /// <summary>
            /// Returns the prototype in a human readable form.
            /// </summary>
            public override string ToString()
            {
                return "Config - Set configuration value with save flag";
            }

            public ConfigValueSetPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer, which constructs the prototype this way and then sets its
            /// properties.
            /// </summary>
            public ConfigValueSetPrototype()
            {

            }


            /// <summary>
            /// Factory method that creates new instances of ConfigValueSetStep.
            /// Input, output and call backs are also defined here.
            /// </summary>
            /// 
            /// <returns>New instance of the step.</returns>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                // Each call yields a new step holding the current NodeId, ConfigurationId and
                // Simulation values, so later property edits do not reach steps already made. The
                // two declared inputs are the step's only ports; it declares no output.
                ConfigValueSetStep step = new ConfigValueSetStep(_dna2,
                                                                 visitor.DeclareDoubleInput("Config Value"),
                                                                 visitor.DeclareBoolInput("Change Ignored"),
                                                                 NodeId,
                                                                 ConfigurationId,
                                                                 Simulation);
                return step;
            }
            /// <summary>
            /// Serialization of prototype data.
            /// </summary>
            /// <param name="dataStream">Stream containing serialized data.</param>
            /// <param name="fileServices">Service for serializing referenced files.</param>
            public void Serialize(System.IO.Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                // Writes the same XML that the factory's Deserialize reads back.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ConfigValueSetPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
        #endregion


    }
}
