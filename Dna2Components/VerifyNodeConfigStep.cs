/*
 * Reads a node's configuration and compares it with the values listed in a JSON file, then writes
 * a CSV-style .cfg report and a PDF report. The file is parsed into config items, the same items
 * are read back from the node on a thread-pool task, and the two lists are compared position by
 * position. Items named in the node's calibration list are skipped. Differences above 0.0005 are
 * collected, and after both reports are saved the step fails if any were found. Simulation skips
 * all of this.
 */
using Dna2DLib;
using DotNet.Utils;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Dna2Components {
    public class VerifyNodeConfigStep : IStep {
        public const string StepDescription = "Config - Reads node config and compares with file";

        private Dna2 _dna2;

        private readonly NodeIds _nodeId;
        private readonly string _jsonConfigPath;
        private readonly IInputSource<string> _serialNumber;
        private bool _simulation;

        public VerifyNodeConfigStep(Dna2 dna2,
            NodeIds nodeId,
            string jsonConfigPath,
            IInputSource<string> serialNumber,
            bool simulation) {
            _dna2 = dna2;
            _nodeId = nodeId;
            _jsonConfigPath = jsonConfigPath;
            _serialNumber = serialNumber;
            _simulation = simulation;
        }

        public async Task Execute() {
            if (_simulation) {
                return;
            }
            // Config IDs in this list are matched as strings against each item's ConfigId, and the
            // matching items are not checked against the file.
            List<string> calibratedConfig = Config_Utils.GetCalibrationValueForNode(_nodeId);

            // Read config and compare
            if (!File.Exists(_jsonConfigPath))
                throw new FileNotFoundException("JsonConfig file " + _jsonConfigPath + " not found.");

            // A missing file raises FileNotFoundException before the node is read, which is not a
            // StepFailedException like the mismatch case.
            var config = File.ReadAllText(_jsonConfigPath);
            var expectedConfig = Utils.JsonConfigToConfigItems(config);

            // Create a stringbuilder for our csv columns. And create our PDF.
            StringBuilder csv = new StringBuilder();
            csv.AppendLine("Node Id,Config Id,Expected Value, Actual Value");
            PdfReportGenerator report = new PdfReportGenerator();
            report.AddLine("Configuration verification for " + _nodeId + " on instrument/module " + _serialNumber.Get() + "\r\n\r\n");

            // Keyed by item index and holding the value read from the node; the index leads back
            // to expectedConfig for the failure message.
            Dictionary<int, string> badConfigs = new Dictionary<int, string>();
            List<ConfigItem> expected;

            // The JSON is parsed a second time so the node read gets its own item list. The loop
            // below indexes both lists by the same i.
            var actualConfig = await Task.Run(() => Utils.ReadConfigFromNode(_dna2.Client, Utils.JsonConfigToConfigItems(config), _nodeId));

            // Despite its name, expected holds the values read from the node, while expectedConfig
            // holds the file's values.
            expected = actualConfig;
            for (int i = 0; i < expectedConfig.Count; i++) {
                // Items the node read did not mark Valid are reported as invalid but are never
                // counted as failures.
                if (expected[i].Valid) {
                    // Calibrated items are skipped entirely, so they appear in neither report.
                    if (calibratedConfig.Contains(expectedConfig[i].ConfigId.ToString())) {
                        continue;
                    }
                    // With a tolerance of 0.0005, a read of 1.2340 against an expected 1.2344
                    // passes (difference 0.0004), while 1.2340 against 1.2346 fails (difference
                    // 0.0006).
                    if (Math.Abs(expected[i].Value - expectedConfig[i].Value) > 0.0005) {
                        badConfigs.Add(i, expected[i].Value.ToString());
                        // CSV values use the invariant culture so the decimal separator is always
                        // '.', while the PDF lines use the current culture.
                        csv.AppendLine(expectedConfig[i].NodeId + "," + expectedConfig[i].ConfigId + "," +
                                                       expectedConfig[i].Value.ToString(CultureInfo.InvariantCulture) + "," + expected[i].Value.ToString(CultureInfo.InvariantCulture));
                        report.AddLine(expected[i].ConfigId + " = " + expected[i].Value + " --- value should be " + expectedConfig[i].Value);
                    } else {
                        csv.AppendLine(expectedConfig[i].NodeId + "," + expectedConfig[i].ConfigId + "," +
                                                       expectedConfig[i].Value.ToString(CultureInfo.InvariantCulture) + "," + expected[i].Value.ToString(CultureInfo.InvariantCulture));
                        report.AddLine(expected[i].ConfigId + " = " + expected[i].Value);
                    }
                } else {
                    csv.AppendLine(expectedConfig[i].NodeId + "," + expectedConfig[i].ConfigId + "," +
                                                   expectedConfig[i].Value.ToString(CultureInfo.InvariantCulture) + ",Invalid");
                    report.AddLine(expected[i].ConfigId + " = " + expected[i].Value + " is invalid");
                }
            }

            report.AddLine("     ");
            // Only mismatches count here, so a node with invalid items can still be reported as
            // standard.
            if (badConfigs.Count == 0) {
                report.AddLine(_nodeId + " is at standard configuration.");
            } else {
                report.AddLine("WARNING:  " + _nodeId + " is not at standard configuration");
            }

            // Save both the PDF and the csv in the report directory.
            string fileName = _serialNumber.Get() + "-" + _nodeId + "-config_verification-" + Formatting.GetTimeStamp();

            // Both reports share a base name made of serial number, node and timestamp under the
            // report directory, and the CSV text is saved with a .cfg extension.
            File.WriteAllText(Path.Combine(Utils.MTS_REPORT_BASE_DIR, fileName + ".cfg"), csv.ToString());
            report.SavePdf(Path.Combine(Utils.MTS_REPORT_BASE_DIR, fileName + ".pdf"));

            // The reports are saved before the failure is raised, so a failing node still leaves
            // its .cfg and .pdf files behind.
            if (badConfigs.Count > 0) {
                string badConfigsText = "";
                foreach (var item in badConfigs) {
                    // One line per mismatch, giving the config ID, the node, the value read and
                    // the value expected.
                    badConfigsText += string.Format("Config value {0} from Node={1} incorrect: found {2}, expected {3}\n",
                        expectedConfig[item.Key].ConfigId, expectedConfig[item.Key].NodeId, item.Value,
                        expectedConfig[item.Key].Value);
                }
                // The same text is logged at Fatal level and then becomes the failure message.
                Log.Fatal(badConfigsText);
                throw new StepFailedException(StepDescription, badConfigsText);
            }
        }
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    }
}
