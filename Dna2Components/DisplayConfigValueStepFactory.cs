/*
 * Provides the factory and XML-serializable prototype for DisplayConfigValueStep. The prototype
 * stores the node, configuration id and simulation flag. Instantiate creates the step and
 * registers the value it reads as a double output. Deserialize reattaches the shared Dna2
 * connection, which the XML does not carry.
 */
using Dna2DLib;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;




namespace Dna2Components
{
    public class DisplayConfigValueStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        public string Description { get { return DisplayConfigValueStep.StepDescription; } }

        internal DisplayConfigValueStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new DisplayConfigValueStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer restores only the public properties, so the private Dna2 link is set here
        /// from the factory. Without it, Instantiate would pass a null connection to the step.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DisplayConfigValueStepPrototype));
            DisplayConfigValueStepPrototype proto = serializer.Deserialize(dataStream) as DisplayConfigValueStepPrototype;
            proto.Dna2 = _dna2;
            return proto;
        }

        public class DisplayConfigValueStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            [StepInterfaces.Attributes.SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Node Id")]
            public NodeIds NodeId { get; set; }

            [DisplayName("Configuration Id")]
            public AllConfigurationIds ConfigurationId { get; set; }


            public override string ToString()
            {
                return DisplayConfigValueStep.StepDescription;
            }

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            public DisplayConfigValueStepPrototype(Dna2 dna2) : this ()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor. With no explicit
            /// defaults, NodeId and ConfigurationId start at enum value 0 and Simulation at false.
            /// </summary>
            public DisplayConfigValueStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new DisplayConfigValueStep(_dna2, NodeId, ConfigurationId, Simulation);                
                // The output is bound to the GetOutputValue method rather than to a value.
                // Consumers therefore get whatever the step holds when they query it, which is 0
                // before Execute or in simulation.
                visitor.DeclareDoubleOutput(step.GetOutputValue, "Config Value", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DisplayConfigValueStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
