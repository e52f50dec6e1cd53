using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using GenericComponents;
using Dna2CSharp;
using Dna2DLib;
using NLog;
using DotNet.Utils;

namespace Dna2Components {
    /// <summary>
    /// Reads node config and saves to CSV and PDF files.
    /// TestStand step.
    /// </summary>
    public class SaveNodeConfigToCsvPdfStep : StepInterfaces.IStep {
        /// <summary>
        /// Step description (displayed in TestStand).
        /// </summary>
        public const string StepDescription = "Config - Reads node config and saves to CSV and PDF files";

        /// <summary>
        /// DNA2 instances.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Node id.
        /// </summary>
        private readonly NodeIds _nodeId;

        /// <summary>
        /// Path to json config file.
        /// </summary>
        private readonly string _jsonConfigPath;

        /// <summary>
        /// Input serial number.
        /// </summary>
        private readonly StepInterfaces.IInputSource<string> _serialNumber;

        /// <summary>
        /// Simulation flag.
        /// </summary>
        private bool _simulation;

        /// <summary>
        /// Create a new SaveNodeConfigToCsvPdfStep
        /// </summary>
        /// <param name="dna2">DNA2</param>
        /// <param name="nodeId">Node id</param>
        /// <param name="jsonConfigPath">Path to json config file</param>
        /// <param name="serialNumber">Serial number input</param>
        /// <param name="simulation">Simulation flag</param>
        public SaveNodeConfigToCsvPdfStep(Dna2 dna2, NodeIds nodeId, string jsonConfigPath, StepInterfaces.IInputSource<string> serialNumber, bool simulation) {
            _dna2 = dna2;
            _nodeId = nodeId;
            _jsonConfigPath = jsonConfigPath;
            _serialNumber = serialNumber;
            _simulation = simulation;
        }

        /// <summary>
        /// Execute step.
        /// </summary>
        /// <returns>Task</returns>
        public async Task Execute() {
            if (_simulation)
                return;

            // The JSON config path is checked before anything is built or read, so a missing file
            // fails the step before any node read or report file is started.
            if (!File.Exists(_jsonConfigPath))
                throw new FileNotFoundException("JsonConfig file not found.");

            // Config CSV.
            StringBuilder configCsv = new StringBuilder();
            // This header row fixes the column order that every data row below must follow: node
            // id, config id, value.
            configCsv.AppendLine("Node Id,Config Id,Value");

            // Config PDF.
            PdfReportGenerator configPdf = new PdfReportGenerator();

            // Add title.
            configPdf.AddLine("Configuration data for " + _nodeId.ToString() + " on instrument/module "
                              + _serialNumber.Get() + "\r\n\r\n");

            // Get config and initial values.
            string config = File.ReadAllText(_jsonConfigPath);
            // This parse supplies the node and config ids and, through its values, the number of
            // decimal places each reported value is rounded to.
            List<ConfigItem> configItems = Utils.JsonConfigToConfigItems(config);
            // The JSON is parsed a second time so the node read gets its own list rather than the
            // one used for ids and rounding. The loop below indexes both lists together, so it
            // relies on the read returning items in the same order and count as the JSON.
            List<ConfigItem> initialValues = await Task.Run(() => Utils.ReadConfigFromNode(_dna2.Client, Utils.JsonConfigToConfigItems(config), _nodeId));

            // Populate CSV string and pdf rows.
            for (int index = 0; index < configItems.Count; ++index) {
                // An item whose read was not valid is written as the text "Invalid" in both the
                // CSV and the PDF, so the report still has one row per configured item.
                string value = "";
                // Values are rounded to the decimal places of the JSON value, so a JSON value of
                // 1.25 with a node reading of 3.14159 is reported as 3.14.
                if (initialValues[index].Valid)
                    value = System.Math.Round(initialValues[index].Value, Conversion.CountDecimalPlaces(configItems[index].Value)).ToString(CultureInfo.InvariantCulture);
                else
                    value = "Invalid";
                // Fields are joined with bare commas and no quoting, so this file stays readable
                // as CSV only while ids and values hold no commas.
                string row = String.Format("{0},{1},{2}",
                    configItems[index].NodeId.ToString(),
                    configItems[index].ConfigId.ToString(),
                    (value).ToString());
                configCsv.AppendLine(row);

                // The PDF line shows only the config id and value, without the node id, because
                // the title already names the node.
                configPdf.AddLine(configItems[index].ConfigId.ToString() + " = " + value);
            }

            // The file name holds the serial number, node id and a timestamp, so reports for the
            // same unit and node from separate runs get separate names.
            string fileName = _serialNumber.Get() + "-" + _nodeId.ToString() + "-configuration-" + Formatting.GetTimeStamp();

            // Save CSV and PDF.
            File.WriteAllText(Path.Combine(Utils.MTS_REPORT_BASE_DIR, fileName + ".cfg"), configCsv.ToString());
            // The CSV is written before the PDF, so a failure while saving the PDF still leaves
            // the .cfg file on disk.
            configPdf.SavePdf(Path.Combine(Utils.MTS_REPORT_BASE_DIR, fileName + ".pdf"));
        }

        /// <summary>
        /// Nlog instance.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    }

    /// <summary>
    /// StepInterfaces.IStepFactory implementation for SaveNodeConfigToCsvPdfStep.
    /// </summary>
    public class SaveNodeConfigToCsvPdfStepFactory : StepInterfaces.IStepFactory {
        /// <summary>
        /// DNA2 instance.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// StepDescription.
        /// </summary>
        public string Description => SaveNodeConfigToCsvPdfStep.StepDescription;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dna2">DNA2</param>
        internal SaveNodeConfigToCsvPdfStepFactory(Dna2 dna2) {
            _dna2 = dna2;
        }

        /// <summary>
        /// Create a new step.
        /// </summary>
        /// <returns>New step.</returns>
        public StepInterfaces.IStepPrototype CreateNew() {
            return new SaveNodeConfigToCsvPdfStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserialize step.
        /// </summary>
        /// <param name="dataStream">Data stream.</param>
        /// <param name="fileServices">File services.</param>
        /// <returns>Step prototype.</returns>
        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices) {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SaveNodeConfigToCsvPdfStepPrototype));
            // The link to DNA2 is not serialized, so it is set again here after loading; without
            // this the loaded prototype would build steps with no client.
            var deserializedStepPrototype = serializer.Deserialize(dataStream) as SaveNodeConfigToCsvPdfStepPrototype;
            deserializedStepPrototype.Dna2 = _dna2;
            return deserializedStepPrototype;
        }

        /// <summary>
        /// Constant for step json config resource.
        /// </summary>
        private const string ResourceJsonConfig = "JsonConfig";

        /// <summary>
        /// Step prototype.
        /// </summary>
        public class SaveNodeConfigToCsvPdfStepPrototype : StepInterfaces.IStepPrototype {
            /// <summary>
            /// DNA2 instance.
            /// </summary>
            [NonSerialized] private Dna2 _dna2;
            /// <summary>
            /// Simulation flag.
            /// </summary>
            private bool simulation;
            /// <summary>
            /// Path to config file.
            /// </summary>
            private string jsonConfigPath;
            /// <summary>
            /// Node id.
            /// </summary>
            private NodeIds nodeId;

            /// <summary>
            /// Set DNA2.
            /// </summary>
            internal Dna2 Dna2 {
                set {
                    _dna2 = value;
                }
            }

            #region Input Declarations
            /// <summary>
            /// Simulation flag.
            /// </summary>
            [SimulationFlagAttribute]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation {
                get {
                    return this.simulation;
                }
                set {
                    this.simulation = value;
                }
            }
            /// <summary>
            /// Path to config file.
            /// </summary>
            [System.ComponentModel.DisplayName("JSON config file relative path")]
            [System.ComponentModel.Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public string JsonConfigPath {
                get {
                    return jsonConfigPath;
                }
                set {
                    jsonConfigPath = value;
                }
            }
            /// <summary>
            /// Node id.
            /// </summary>
            [System.ComponentModel.DisplayName("NodeId")]
            public NodeIds NodeId {
                get {
                    return nodeId;
                }
                set {
                    nodeId = value;
                }
            }
            #endregion

            /// <summary>
            /// To string.
            /// </summary>
            /// <returns>Description of step.</returns>
            public override string ToString() {
                return SaveNodeConfigToCsvPdfStep.StepDescription;
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="dna2">DNA2</param>
            public SaveNodeConfigToCsvPdfStepPrototype(Dna2 dna2) : this() {
                _dna2 = dna2;
            }

            /// <summary>
            /// Constructor. Initialize input values.
            /// </summary>
            public SaveNodeConfigToCsvPdfStepPrototype() {
                // These defaults give an XML-loaded or new prototype a defined node id and an
                // empty path, so an unconfigured step fails on the file check rather than on a
                // null path.
                nodeId = NodeIds.Undefined;
                jsonConfigPath = "";
            }

            /// <summary>
            /// Create runtime instance of the step.
            /// </summary>
            /// <param name="visitor">Visitor.</param>
            /// <returns>Step instance.</returns>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor) {
                // The serial number is declared as a runtime input, so it is read when the step
                // runs and not stored with the prototype.
                SaveNodeConfigToCsvPdfStep step = new SaveNodeConfigToCsvPdfStep(_dna2,
                    nodeId, jsonConfigPath, visitor.DeclareStringInput("Serial number"), simulation);
                return step;
            }

            /// <summary>
            /// Serialize step.
            /// </summary>
            /// <param name="dataStream">Data stream.</param>
            /// <param name="fileServices">File services.</param>
            public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices) {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SaveNodeConfigToCsvPdfStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

    }
}
