/*
 * Provides the factory and XML-serializable prototype for the backup step. CreateNew and
 * Deserialize both produce a prototype holding the factory's Dna2 connection. The prototype keeps
 * the editable settings (simulation flag, JSON path, node) as public properties. Instantiate turns
 * those settings into a BackupNodeConfigAndCalValuesStep and declares the serial-number input the
 * step needs.
 */
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using Dna2DLib;
using NLog;

namespace Dna2Components
{
    public class BackupNodeConfigAndCalValuesStepFactory : IStepFactory
    {
        private const string ResourceJsonConfig = "JsonConfig";
        private Dna2 _dna2;
        public string Description { get { return BackupNodeConfigAndCalValuesStep.StepDescription; } }

        internal BackupNodeConfigAndCalValuesStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new BackupNodeConfigAndCalValuesStepPrototype(_dna2);
        }

        /// <summary>
        /// The Dna2 link is a private field, and XmlSerializer handles public members only, so it
        /// is not restored from the stream. It is reattached here from the factory before the
        /// prototype is returned.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(BackupNodeConfigAndCalValuesStepPrototype));
            BackupNodeConfigAndCalValuesStepPrototype proto = serializer.Deserialize(dataStream) as BackupNodeConfigAndCalValuesStepPrototype;
            proto.Dna2 = _dna2;
            return proto;
        }

        public class BackupNodeConfigAndCalValuesStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            [StepInterfaces.Attributes.SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("JSON config file")]
            public string JsonConfigPath { get; set; }

            [DisplayName("NodeId")]
            public NodeIds NodeId { get; set; }

            public override string ToString()
            {
                return BackupNodeConfigAndCalValuesStep.StepDescription;
            }

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// Chains to the parameterless constructor so the node and path defaults are applied
            /// before the Dna2 link is stored.
            /// </summary>
            public BackupNodeConfigAndCalValuesStepPrototype(Dna2 dna2) : this ()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor; defaults are NodeIds.Brodcast (all nodes)
            /// and an empty JSON path.
            /// </summary>
            public BackupNodeConfigAndCalValuesStepPrototype()
            {
                NodeId = NodeIds.Brodcast;
                JsonConfigPath = "";
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The serial number is not a stored setting but a declared string input. The step
                // reads it through Get() only when it executes.
                var serialNo = visitor.DeclareStringInput("Instrument/module Serial Number");

                var step = new BackupNodeConfigAndCalValuesStep(_dna2, NodeId, serialNo, JsonConfigPath, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Writes only the public settings, so Deserialize must be used to load them back
                // with the Dna2 link reattached.
                XmlSerializer serializer = new XmlSerializer(typeof(BackupNodeConfigAndCalValuesStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
