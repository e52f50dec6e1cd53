/*
 * Provides the factory and XML-serializable prototype that build ConfigValueTempSetStep. The
 * prototype holds the node, configuration id, the double value to write and the simulation flag,
 * and Instantiate passes them to the step. Deserialize reattaches the shared Dna2 connection after
 * loading from XML.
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
    public class SetConfigValueTempSetStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        public string Description { get { return ConfigValueTempSetStep.StepDescription; } }

        internal SetConfigValueTempSetStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetConfigValueTempSetStepPrototype(_dna2);
        }

        /// <summary>
        /// Only public properties come back from the XML, so the private Dna2 link is restored here
        /// from the factory before the prototype is returned.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SetConfigValueTempSetStepPrototype));
            SetConfigValueTempSetStepPrototype proto = serializer.Deserialize(dataStream) as SetConfigValueTempSetStepPrototype;
            proto.Dna2 = _dna2;
            return proto;
        }

        public class SetConfigValueTempSetStepPrototype : IStepPrototype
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

            [DisplayName("Value")]
            public double Value { get; set; }

            public override string ToString()
            {
                return ConfigValueTempSetStep.StepDescription;
            }

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            public SetConfigValueTempSetStepPrototype(Dna2 dna2) : this ()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor. Value starts at 0, the
            /// enum settings at enum value 0, and Simulation at false.
            /// </summary>
            public SetConfigValueTempSetStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The argument order differs from the property order: the step takes the value
                // before the node and configuration id.
                var step = new ConfigValueTempSetStep(_dna2, Value, NodeId, ConfigurationId, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes the four public settings only, so the Dna2 link must be supplied again
                // through Deserialize.
                XmlSerializer serializer = new XmlSerializer(typeof(SetConfigValueTempSetStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
