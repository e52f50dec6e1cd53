/*
 * Loads a node's configuration from a JSON file and uploads it to that node. The factory hands its
 * Dna2 to every prototype it creates or loads. A prototype holds the settings the user edits (file
 * path, node id, simulation flag) and is saved to and loaded from XML. Instantiate copies those
 * settings into a LoadConfigToNodeStep. When the step runs, Execute parses the file with Utils and
 * then calls Utils.LoadConfigToNode to send the items to the node.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components
{
    #region STEP_TO_PERFORM

    /// <summary>
    /// Reads a node's configuration from a JSON config file and uploads it to the node, which saves it.
    /// </summary>
    public class LoadConfigToNodeStep : IStep
    {
        public const string StepDescription = "Config - Read config from JSON file and uploads to Node";

        private Dna2 _dna2;
        private readonly NodeIds _nodeId;
        private readonly string _jsonConfigPath;
        private bool _simulation;

        public LoadConfigToNodeStep(Dna2 dna2, NodeIds nodeId, string jsonConfigPath, bool simulation)
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _jsonConfigPath = jsonConfigPath;
            _simulation = simulation;
        }

        /// <summary>
        /// The file is checked and parsed on the caller's thread. A missing path or a bad JSON text
        /// therefore fails before anything is sent to the node. Only the upload runs through
        /// Task.Run, so the awaiting caller is not held up while the node is written.
        /// </summary>
        public async Task Execute()
        {
            if (!File.Exists(_jsonConfigPath))
                throw new FileNotFoundException("JsonConfig file not found.");

            var configItems = Utils.JsonConfigToConfigItems(File.ReadAllText(_jsonConfigPath));

            // The client is taken from Dna2 at run time, not when the step is built.
            await Task.Run(() => Utils.LoadConfigToNode(_dna2.Client, configItems, _nodeId));
        }
    }

    #endregion

    #region FACTORY

    /// <summary>
    /// The factory, the prototype's ToString and the step all show the same StepDescription
    /// constant.
    /// </summary>
    public class LoadConfigToNodeStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => LoadConfigToNodeStep.StepDescription;

        internal LoadConfigToNodeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new LoadConfigToNodeStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer first runs the parameterless constructor, which sets the defaults. It then
        /// sets the public read/write properties found in the stream, so a property missing from
        /// the XML keeps its default.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(LoadConfigToNodeStepPrototype));
            var proto = serializer.Deserialize(dataStream) as LoadConfigToNodeStepPrototype;
            // Dna2 is not part of the XML, so it is attached again after loading.
            proto.Dna2 = _dna2;
            return proto;
        }

        /// <summary>
        /// The attributes drive the property editor: FileNameEditor opens a file picker for the
        /// path, and SimulationFlag marks the simulation switch.
        /// </summary>
        public class LoadConfigToNodeStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// The property is internal and has no getter, so XmlSerializer neither writes nor
            /// reads it. The factory has to set it.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
            [DisplayName("JSON config file")]
            public string JsonConfigPath { get; set; }

            [DisplayName("NodeId")]
            public NodeIds NodeId { get; set; }

            public override string ToString()
            {
                return LoadConfigToNodeStep.StepDescription;
            }

            /// <summary>
            /// Chains to the parameterless constructor so that the defaults are set before Dna2 is
            /// stored.
            /// </summary>
            public LoadConfigToNodeStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer.
            /// </summary>
            public LoadConfigToNodeStepPrototype()
            {
                // A new prototype starts with an Undefined node and an empty path until the user
                // chooses them.
                NodeId = NodeIds.Undefined;
                JsonConfigPath = "";
            }

            /// <summary>
            /// The current property values are copied into the step. Editing the prototype later
            /// does not change a step that has already been built.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                return new LoadConfigToNodeStep(_dna2, NodeId, JsonConfigPath, Simulation);
            }

            /// <summary>
            /// This writes the same type that the factory's Deserialize reads, so any property
            /// added here round-trips through both.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(LoadConfigToNodeStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    #endregion
}
