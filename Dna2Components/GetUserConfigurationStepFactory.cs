/*
 * Creates, saves and reloads the settings for a step that reads a node's identity data. The
 * factory keeps the Dna2 instance and gives it to each prototype it creates or deserializes. The
 * prototype holds only the simulation flag and the node id, which are the public read/write
 * properties the XML carries. Instantiate makes a GetUserConfigurationStep from those settings and
 * declares its identity fields as nine named outputs: two unsigned integers and seven strings.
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
    public class GetUserConfigurationStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return GetUserConfigurationStep.StepDescription; }
        }

        internal GetUserConfigurationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetUserConfigurationStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(GetUserConfigurationStepPrototype));
            var deserializedObject = xmlSerializer.Deserialize(dataStream) as GetUserConfigurationStepPrototype;

            // The Dna2 link is not part of the XML, so it is set here on every loaded prototype.
            // Without it the prototype would create steps with a null Dna2.
            deserializedObject.Dna2 = _dna2;

            return deserializedObject;
        }

        public class GetUserConfigurationStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            [DisplayName("Node Id")]
            public NodeIds NodeId { get; set; }


            public override string ToString()
            {
                return GetUserConfigurationStep.StepDescription;
            }

            public GetUserConfigurationStepPrototype(Dna2 dna2) :
                this()
            {
                _dna2 = dna2;
            }

            public GetUserConfigurationStepPrototype()
            {
                // Both the Dna2 constructor, through this(), and XmlSerializer run this
                // constructor. So NodeId starts as Undefined and stays that way when the loaded
                // XML has no NodeId element.
                this.NodeId = NodeIds.Undefined;
            }

            public IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                GetUserConfigurationStep step = new GetUserConfigurationStep(_dna2, NodeId, Simulation);

                // Each output is bound to a getter of the step. It reports what the step's Execute
                // stored, the type's default before that, and 0 or empty text in simulation.
                visitor.DeclareUIntOutput(step.GetOutputConfigurationVersion, "Configuration Version", true);
                visitor.DeclareUIntOutput(step.GetOutputCanID, "CAN Id", true);
                visitor.DeclareStringOutput(step.GetOutputFwVersion, "Firmware Version", true);
                visitor.DeclareStringOutput(step.GetOutputBootLoaderVersion, "Bootloader Version", true);
                visitor.DeclareStringOutput(step.GetOutputHardwareVersion, "Hardware Version", true);
                visitor.DeclareStringOutput(step.GetOutputDIRNumber, "DIR Number", true);
                visitor.DeclareStringOutput(step.GetOutputMaterialNumber, "Material Number", true);
                visitor.DeclareStringOutput(step.GetOutputSerialNumber, "Serial Number", true);
                visitor.DeclareStringOutput(step.GetOutputModuleSerialNumber, "Module Serial Number", true);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(GetUserConfigurationStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }

    }
}
