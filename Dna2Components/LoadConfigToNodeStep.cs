/*
 * Restores a node's configuration from the newest backup JSON file in the report folder, as a step
 * built from a serializable prototype. The prototype holds the node id and the simulation flag,
 * and its factory re-attaches the shared Dna2 reference after XML deserialization. Execute picks
 * the file through GetBackupFile, reads it and converts it to config items. Unless it is
 * simulating, it then uploads the items to the node on a worker thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components
{
    #region STEP_TO_PERFORM

    // This is the actual implementation of the LoadBackupConfigToNodeStep
    public class LoadBackupConfigToNodeStep : IStep
    {
        public async Task Execute()
        {
            // When nothing matches, this is an empty string, which File.Exists reports as absent,
            // so the step fails with FileNotFoundException.
            var fileName = GetBackupFile();
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Backup JsonConfig file not found.");

            var jsonConfigFileContents = File.ReadAllText(fileName);
            var configItems = Utils.JsonConfigToConfigItems(jsonConfigFileContents);

            // Even in simulation the backup must exist and convert, so a bad file still fails the
            // step; only the upload is skipped.
            if (_simulation)
                return;

            // Task.Run moves the upload off the caller's thread while Execute awaits it.
            await Task.Run(() => Utils.LoadConfigToNode(_dna2.Client, configItems, _nodeId));
        }

        public const string StepDescription = "Config - Read config from backup file and uploads to Node";

        public LoadBackupConfigToNodeStep(Dna2 dna2, 
            NodeIds nodeId, 
            bool simulation
            )
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _simulation = simulation;
        }

        /// <summary>
        /// Lists files whose names start with the node's backup base name and end in .json, sorts
        /// them by ordinal string order and returns the last one. Ordinal order compares character
        /// by character, so between suffixes "_10" and "_9" the "_9" file is returned, because '9'
        /// sorts after '1'. A missing report folder makes Directory.GetFiles throw.
        /// </summary>
        public string GetBackupFile()
        {
            string fileMatch = Utils.CfgFileBackUpNameBase(_nodeId.ToString()) + "*.json";

            var files = Directory.GetFiles(Utils.MTS_REPORT_BASE_DIR, fileMatch);
            Array.Sort(files, StringComparer.Ordinal);

            string mostRecentFile = "";

            if (files.Length > 0)
                mostRecentFile = files[files.Length - 1];

            return mostRecentFile;
        }

        private Dna2 _dna2;
        private readonly NodeIds _nodeId;
        private bool _simulation;
    }

    #endregion

    #region FACTORY

    // This is the factory that creates prototypes of the LoadBackupConfigToNodeStep
    // step, which can be serialized and deserialized back into factories.
    public class LoadBackupConfigToNodeStepFactory : IStepFactory
    {
        public string Description => LoadBackupConfigToNodeStep.StepDescription;

        internal LoadBackupConfigToNodeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new LoadBackupConfigToNodeStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer ser 
                = 
                new System.Xml.Serialization.XmlSerializer(typeof(LoadBackupConfigToNodeStepPrototype));
            var proto = ser.Deserialize(dataStream) as LoadBackupConfigToNodeStepPrototype;
            // The reference is not in the XML, so it is restored from the factory.
            proto.Dna2= _dna2;

            return proto;
        }

        private const string ResourceJsonConfig = "JsonConfig";

        private Dna2 _dna2;



        public class LoadBackupConfigToNodeStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer skips this private field and the write-only Dna2 property, so only
            /// Simulation and NodeId are stored.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; }}

            [SimulationFlag()]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("NodeId")]
            public NodeIds NodeId { get; set; }

            public override string ToString() 
            { 
                return "Config - Read config from backup file and uploads to Node"; 
            }

            public LoadBackupConfigToNodeStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public LoadBackupConfigToNodeStepPrototype()
            {
                // New prototypes start as Undefined; when loading from XML, XmlSerializer calls
                // this constructor first and then overwrites NodeId with the stored value.
                this.NodeId = NodeIds.Undefined;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The settings are copied into the step at this point, so later edits to the
                // prototype do not change a step that already exists.
                var step = new LoadBackupConfigToNodeStep(
                    _dna2,
                    this.NodeId,
                    this.Simulation
                    );
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(LoadBackupConfigToNodeStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    #endregion
}
