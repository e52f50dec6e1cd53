/*
 * Supplies a step that reads one DG Master service configuration value from a chosen node. The
 * factory holds the shared Dna2 handle and passes it to every prototype it creates or
 * deserializes. The prototype stores the user's node, configuration item and simulation choice,
 * and is saved and loaded as XML. On Instantiate it builds a GetDgMasterConfigParameterStep from
 * those settings and registers the step's value getter as a double output.
 */
using DotNet.Utils;
using System;
using System.IO;
using StepInterfaces;
using Dna2CSharp;
using System.Xml.Serialization;
using Dna2DLib;
using System.ComponentModel;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class GetDgMasterConfigParameterStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        internal GetDgMasterConfigParameterStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description { get { return "DG - Get DG Master service parameter"; } }

        public IStepPrototype CreateNew()
        {
            return new GetDgMasterConfigParameterStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GetDgMasterConfigParameterStepPrototype));
            var ret = serializer.Deserialize(dataStream) as GetDgMasterConfigParameterStepPrototype;
            // XmlSerializer writes only public read/write members, so the private Dna2 handle is
            // never in the stream and must be reattached here, or the instantiated step would
            // receive null.
            ret.Dna2 = _dna2;
            return ret;
        }

        public class GetDgMasterConfigParameterStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("DG Node Hosting the Master Service")]
            public NodeIds NodeId { get; set; }

            [DisplayName("DG Master Service Configuration Item")]
            public DGMasterConfigurationIds ConfigItem { get; set; }

            public override string ToString() { return "DG - Get DG Master service parameter"; }

            public GetDgMasterConfigParameterStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer uses this public parameterless constructor when loading; it starts
            /// both selections at the enum's zero value, and values present in the saved XML then
            /// overwrite them.
            /// </summary>
            public GetDgMasterConfigParameterStepPrototype()
            {
                NodeId = default(NodeIds);
                ConfigItem = default(DGMasterConfigurationIds);
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new GetDgMasterConfigParameterStep(_dna2, NodeId, ConfigItem, Simulation);
                // The output is registered as a delegate to the getter rather than as a value, so
                // a reader sees the result only once the step has run.
                visitor.DeclareDoubleOutput(step.GetOutputDgMasterConfigValue, "DG Master Configuration Value", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var x = new XmlSerializer(typeof(GetDgMasterConfigParameterStepPrototype));
                x.Serialize(dataStream, this);
            }
        }
    }
}
