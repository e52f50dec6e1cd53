/*
 * Creates and restores prototypes of the node config update step, which hold its editable settings
 * and build the runnable step. CreateNew hands the factory's Dna2 to a fresh prototype.
 * Deserialize rebuilds a prototype from XML and then sets Dna2 through the internal setter,
 * because that value is not part of the serialized data. Instantiate combines the prototype's
 * settings with a serial number input that it declares through the visitor.
 */
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms.Design;
using System.Xml.Serialization;

namespace Dna2Components
{
    public class UpdateNodeConfigFromFileStepFactory : IStepFactory
    {
        private const string ResourceJsonConfig = "JsonConfig";

        private Dna2 _dna2;

        public string Description
        {
            get { return UpdateNodeConfigFromFileStep.StepDescription; }
        }

        internal UpdateNodeConfigFromFileStepFactory(Dna2 dna2)
        {
            this._dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new UpdateNodeConfigFromFileStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(UpdateNodeConfigFromFileStepPrototype));
            UpdateNodeConfigFromFileStepPrototype item =
                serializer.Deserialize(dataStream) as UpdateNodeConfigFromFileStepPrototype;

            item.Dna2 = _dna2;

            return item;
        }

        public class UpdateNodeConfigFromFileStepPrototype
            : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation;
            private string _JsonConfigPath;
            private NodeIds _nodeId;

            /// <summary>
            /// Setter-only and internal, so XmlSerializer, which writes public read/write
            /// properties, leaves it out of the XML.
            /// </summary>
            internal Dna2 Dna2
            {
                set { this._dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get => _simulation; set => _simulation = value; }

            /// <summary>
            /// FileNameEditor gives the property grid a file-open dialog for choosing the path.
            /// </summary>
            [Editor(typeof(FileNameEditor), typeof(UITypeEditor))] //This shows the editor..
            [DisplayName("JSON config file")]
            public string JsonConfigPath { get => _JsonConfigPath; set => _JsonConfigPath = value; }

            [DisplayName("NodeId")]
            public NodeIds NodeId { get => _nodeId; set => _nodeId = value; }            

            public override string ToString()
            {
                return UpdateNodeConfigFromFileStep.StepDescription;
            }

            public UpdateNodeConfigFromFileStepPrototype(Dna2 dna2)
                : this()
            {
                this._dna2 = dna2;
            }


            /// <summary>
            /// XmlSerializer needs this parameterless constructor, and it also supplies the
            /// defaults that the Dna2 constructor chains to.
            /// </summary>
            public UpdateNodeConfigFromFileStepPrototype()
            {
                this.NodeId = (NodeIds)0xFF;
                this.JsonConfigPath = "";
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each call declares a new "Instrument serial number" string input through the
                // visitor.
                var step = new UpdateNodeConfigFromFileStep(_dna2, 
                    NodeId,
                    JsonConfigPath,
                    visitor.DeclareStringInput("Instrument serial number"),
                    Simulation);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(UpdateNodeConfigFromFileStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            /// <summary>
            /// Keeps only the file name, so "C:\cfg\node.json" becomes "node.json".
            /// </summary>
            internal void ConvertAbsolutePathsToRelative()
            {
                JsonConfigPath = Path.GetFileName(JsonConfigPath);
            }
        }
    }
}
