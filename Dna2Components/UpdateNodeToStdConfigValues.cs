/*
 * Brings one node's configuration in line with a JSON reference file, skips calibrated entries and
 * records the outcome. Execute reads the reference values and the node's current values for the
 * same entries. It writes every readable entry that differs by more than a small tolerance, and
 * builds a CSV-style text report and a PDF report as it goes. Both reports are saved, and only
 * when something changed does it save the config on the node and show the user the changes. The
 * factory and its XML-persisted prototype supply the node, the JSON path and a serial-number
 * input.
 */
using Dna2CSharp;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Threading.Tasks;
using Dna2DLib;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Windows.Forms.VisualStyles;

namespace Dna2Components
{
    public class UpdateNodeToStdConfigValuesStep : IStep
    {
        public const string StepDescription = "Config - Update node config to std config (excluding node calibration)";
        private readonly NodeIds _nodeId;
        private readonly string _jsonConfigPath;
        private readonly IInputSource<String> _serialNumber;
        private Dna2 _dna2;
        private bool _simulation;
        private string _jsonFile;
        private string _csvFile;
        /// <summary>
        /// Splits a ConfigId's text so the part before the first underscore can name the service
        /// type.
        /// </summary>
        private readonly char[] configDelimeter = new char[] { '_' };

        private List<string> _positionList = new List<string>();


        public UpdateNodeToStdConfigValuesStep(Dna2 dna2, NodeIds nodeId, string jsonConfigPath, IInputSource<String> serialNumber, bool simulation)
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _jsonConfigPath = jsonConfigPath;
            _serialNumber = serialNumber;
            _simulation = simulation;
        }

        public async Task Execute()
        {

            // Config IDs on this list are left untouched and appear in neither report.
            List<string> calibratedPositionList = Config_Utils.GetCalibrationValueForNode(_nodeId);

            if (!File.Exists(this._jsonConfigPath))
                throw new FileNotFoundException($"JsonConfig file {this._jsonConfigPath} not found.");
            string config = File.ReadAllText(this._jsonConfigPath);
            List<ConfigItem> exampleConfig = Dna2DLib.Utils.JsonConfigToConfigItems(config);

            var sb = new StringBuilder();
            sb.AppendLine("Node Id,Config Id,Expected Value, Actual Value");

            PdfReportGenerator report = new PdfReportGenerator();
            report.AddLine("Update " + _nodeId + " on  instrument/module " + _serialNumber.Get() + " to Standard Configuration\r\n\r\n");

            // Maps the index of each changed entry to the node's value before the write, for the
            // closing message.
            Dictionary<int, string> UpdatedConfigValue = new Dictionary<int, string>();

            // The read runs on a thread-pool thread. The loop below indexes both lists with the
            // same i, so this read must return its items in reference order and at least as many
            // of them.
            List<ConfigItem> actualValues = await Task.Run(() => Dna2DLib.Utils.ReadConfigFromNode(_dna2.Client, Dna2DLib.Utils.JsonConfigToConfigItems(config), _nodeId));
            List<ConfigItem> node_config_values = actualValues;

            for (int i = 0; i < exampleConfig.Count; i++)
            {
                string status = "";
                // Entries the node could not read are neither compared nor written. They get a CSV
                // line marked Invalid and no PDF line.
                if (node_config_values[i].Valid)
                {
                    // The continue also skips this entry's CSV line.
                    if (calibratedPositionList.Contains(exampleConfig[i].ConfigId.ToString()))
                        continue;
                    double diff = Math.Abs(node_config_values[i].Value - exampleConfig[i].Value);
                    //A different just makes the values appear the same when they are technically different.
                    if (diff > 0.0005)
                    {
                        Dna2DLib.Utils.SetConfigGeneric(_dna2.Client, _nodeId, exampleConfig[i].ConfigId, exampleConfig[i].Value, false);
                        UpdatedConfigValue.Add(i, node_config_values[i].Value.ToString());
                        report.AddLine(exampleConfig[i].ConfigId.ToString() + " = " + exampleConfig[i].Value + " (was " + node_config_values[i].Value + ")");
                    }
                    else
                    {
                        report.AddLine(exampleConfig[i].ConfigId.ToString() + " = " + exampleConfig[i].Value);
                    }
                }
                else
                {
                    status = "Invalid";
                }
                // Invariant culture keeps the decimal point fixed whatever the locale. The fourth
                // field carries the status, which is empty for readable entries.
                var line = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}",
                    exampleConfig[i].NodeId.ToString(),
                    exampleConfig[i].ConfigId.ToString(),
                    exampleConfig[i].Value,
                    status);

                sb.AppendLine(line);
            }

            var datestamp = DateTime.Now;
            // The .cfg and .pdf share this prefix, so each run's two reports pair up by name.
            var filePrefix = _serialNumber.Get() + "-" + _nodeId + "-update_to_std_config-" + datestamp.ToString("yyyy-MM-dd_hh-mm-ss");

            // Reports are written before anything is saved on the node, so they exist even if the
            // save below throws.
            File.WriteAllText(Path.Combine(Dna2DLib.Utils.MTS_REPORT_BASE_DIR, filePrefix + ".cfg"), sb.ToString());
            report.SavePdf(Path.Combine(Dna2DLib.Utils.MTS_REPORT_BASE_DIR, filePrefix + ".pdf"));

            if (UpdatedConfigValue.Count > 0)
            {
                // The service comes from the first reference entry only, so the save applies to
                // that one service. The text before its first underscore must match a ServiceTypes
                // member name, or Enum.Parse throws.
                var serviceTypeStr = exampleConfig[0].ConfigId.ToString().Split(configDelimeter)[0];
                var serviceType = (Dna2DLib.ServiceTypes)Enum.Parse(typeof(Dna2DLib.ServiceTypes), serviceTypeStr);
                dynamic serv = Dna2DLib.Utils.GetServiceForNodeFromType(_dna2.Client, _nodeId, serviceType);
                // SaveConfig is resolved at run time through dynamic dispatch on whatever service
                // object was returned.
                var resp = (Response)serv.SaveConfig();

                string messageTxt = "";
                foreach (KeyValuePair<int, string> kvp in UpdatedConfigValue)
                {
                    messageTxt += string.Format("Config value {0} from Node={1}  original value: {2}, updated value: {3}\n",
                        exampleConfig[kvp.Key].ConfigId, exampleConfig[kvp.Key].NodeId, kvp.Value, exampleConfig[kvp.Key].Value);
                }
                // Modal, so Execute does not finish until the user acknowledges the list.
                MessageBox.Show(_nodeId.ToString() + " configuration required the following updates:\n" + messageTxt, "Configuration Updated", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }

    /// <summary>
    /// Same pattern as the other step factories: the Dna2 handle is not in the XML and is set on
    /// each deserialized prototype.
    /// </summary>
    public class UpdateNodeToStdConfigValuesStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        const string ResourceJsonConfig = "JsonConfig";
        public string Description => UpdateNodeToStdConfigValuesStep.StepDescription;

        internal UpdateNodeToStdConfigValuesStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new UpdateNodeToStdConfigValuesStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(UpdateNodeToStdConfigValuesStepPrototype));
            var protoType = serializer.Deserialize(dataStream) as UpdateNodeToStdConfigValuesStepPrototype;
            protoType.Dna2 = _dna2;
            return protoType;
        }

        public class UpdateNodeToStdConfigValuesStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation;
            private string _jsonConfigPath;

            private NodeIds _node;

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get
                {
                    return _simulation;
                }

                set
                {
                    _simulation = value;
                }
            }

            [Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [DisplayName("JSON config file")]
            public string JsonConfigPath
            {
                get => _jsonConfigPath;
                set => _jsonConfigPath = value;
            }

            [DisplayName("NodeId")]
            public NodeIds NodeId
            {
                get => _node;
                set => _node = value;
            }

            public override string ToString()
            {
                return UpdateNodeToStdConfigValuesStep.StepDescription;
            }

            public UpdateNodeToStdConfigValuesStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer uses this constructor and the other one chains to it. NodeId defaults
            /// to Undefined and the path to empty, and an empty path makes Execute throw
            /// FileNotFoundException.
            /// </summary>
            public UpdateNodeToStdConfigValuesStepPrototype()
            {
                NodeId = NodeIds.Undefined;
                JsonConfigPath = "";
            }

            /// <summary>
            /// The serial number is a declared input, read at run time for the PDF heading and the
            /// report file names.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                IInputSource<String> serialNumber = visitor.DeclareStringInput("Serial number");
                var step = new UpdateNodeToStdConfigValuesStep(_dna2, _node, _jsonConfigPath, serialNumber, _simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(UpdateNodeToStdConfigValuesStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

}
