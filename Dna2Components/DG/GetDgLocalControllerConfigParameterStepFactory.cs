/*
 * Supplies the prototype for reading a DG local controller configuration item and persists it as
 * XML. Besides the Simulation flag, the prototype stores the chosen node and configuration item as
 * public enum properties, so both are saved and restored with it. The factory reattaches its Dna2
 * handle after loading. Instantiate passes node, item and flag to a new
 * GetDgLocalControllerConfigParameterStep, whose value is declared as a double output.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces; using StepInterfaces.Attributes;
using System.ComponentModel;
using Dna2CSharp;
using Dna2DLib;


namespace Dna2Components.DG
{
    public class GetDgLocalControllerConfigParameterStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => "DG - Get DG Local Controller service parameter";

        internal GetDgLocalControllerConfigParameterStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetDgLocalControllerConfigParameterStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var xmlSerializer = new XmlSerializer(typeof(GetDgLocalControllerConfigParameterStepPrototype));
            // Loading sets NodeId, ConfigItem and Simulation from the XML, and values absent from
            // it keep the constructor defaults. The Dna2 handle is supplied by this factory.
            var prototype = xmlSerializer.Deserialize(dataStream) as GetDgLocalControllerConfigParameterStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class GetDgLocalControllerConfigParameterStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// XmlSerializer writes this enum by member name, so renaming a NodeIds member would
            /// stop older saved prototypes from loading.
            /// </summary>
            [DisplayName("DG Node Hosting the Local Controller Service")]
            public NodeIds NodeId { get; set; }

            [DisplayName("DG Local Controller Service Configuration Item")]
            public DGLocalControllerConfigurationIds ConfigItem { get; set; }

            public override string ToString()
            {
                return "DG - Get DG Local Controller service parameter";
            }

            /// <summary>
            /// Chains to the parameterless constructor, so a prototype made by CreateNew starts
            /// with the same NodeId and ConfigItem defaults as one built by XmlSerializer.
            /// </summary>
            public GetDgLocalControllerConfigParameterStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Defaults to no node (Undefined) and the heater setpoint item. A new or loaded
            /// prototype that sets neither keeps these until the user chooses a node and an item.
            /// </summary>
            public GetDgLocalControllerConfigParameterStepPrototype()
            {
                NodeId = NodeIds.Undefined;
                ConfigItem = DGLocalControllerConfigurationIds.HeaterSetpoint;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetDgLocalControllerConfigParameterStep(_dna2, NodeId, ConfigItem, Simulation);
                visitor.DeclareDoubleOutput(step.GetOutputDgLocalControllerConfigValue, "DG Local Controller Configuration Value", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof(GetDgLocalControllerConfigParameterStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
