/*
 * Builds configuration-read steps from editable settings that are saved as XML. The factory holds
 * the Dna2 instance and passes it to every prototype it creates or loads. A prototype stores the
 * simulation flag, the node and the configuration id, and Instantiate turns these into a
 * ConfigValueGetStep whose result is published as a double output. Only public read/write
 * properties reach the XML, so the Dna2 link must be restored after each load.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components
{
    public class GetConfigValueStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return ConfigValueGetStep.StepDescription; }
        }

        internal GetConfigValueStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        
        public IStepPrototype CreateNew()
        {
            return new GetConfigValueStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(GetConfigValueStepPrototype));
            // XmlSerializer builds the object through the public parameterless constructor, so
            // _dna2 stays unset until the next statement assigns it.
            var deserializedObject = xmlSerializer.Deserialize(dataStream) as GetConfigValueStepPrototype;

            deserializedObject.Dna2 = _dna2;

            return deserializedObject;
        }

        public class GetConfigValueStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            [DisplayName("Node Id")]
            public NodeIds NodeId { get; set; }

            [DisplayName("Configuration Id")]
            public AllConfigurationIds ConfigurationId { get; set; }

            public override string ToString()
            {
                return ConfigValueGetStep.StepDescription;
            }

            public GetConfigValueStepPrototype(Dna2 dna2) :
                this()
            {
                _dna2 = dna2;
            }

            public GetConfigValueStepPrototype()
            {

            }

            public IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                // Each call makes a new step from the property values at that moment, so later
                // edits to the prototype do not reach a step already made.
                ConfigValueGetStep step = new ConfigValueGetStep(_dna2, NodeId, ConfigurationId, Simulation);

                // The output is bound to the step's getter, so it yields the value read by the
                // latest Execute, or 0 before that and in simulation.
                visitor.DeclareDoubleOutput(step.GetOutputValue, "Config Value", true);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(GetConfigValueStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
