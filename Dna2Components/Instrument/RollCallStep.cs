/*
 * Checks that each node listed in a JSON device configuration answers on the instrument's client
 * and runs the expected firmware, then writes CSV and PDF reports. Execute first loads a map from
 * node id to name out of the file. It then walks that map once, reading identity data for nodes
 * that answer and sorting the others into a missing list or a firmware-mismatch map. After warning
 * dialogs it saves both reports, and only then fails the step if anything was wrong. The prototype
 * supplies the file path, and the serial number is a runtime input.
 */
using DotNet.Utils;
using Dna2CSharp;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dna2Components.Instrument
{
    public class RollCallStep : IStep
    {
        public const string StepDescription = "Instrument - Verifies all nodes are present of the correct version";
        private Dna2 _dna2;
        private readonly string _deviceConfiguration;
        private readonly IInputSource<string> _instrumentSN;
        private bool _simulation;

        /// <summary>
        /// Filled from the configuration file in Execute. The keys are node ids and the values are
        /// the display names used in every report row and dialog.
        /// </summary>
        Dictionary<NodeIds, string> _nodeDict = new Dictionary<NodeIds, string>();
        /// <summary>
        /// Maps each node whose firmware differs from the expected version to the version that was
        /// read. The value is "unknown" when the identity read failed.
        /// </summary>
        Dictionary<NodeIds, string> _fwVerMismatchDict = new Dictionary<NodeIds, string>();
        /// <summary>
        /// Configured nodes that are absent from the client's node list, apart from an Undefined
        /// id.
        /// </summary>
        List<NodeIds> _notPresentList = new List<NodeIds>();

        /// <summary>
        /// CSV text for the roll-call report and the firmware report. Execute starts each one with
        /// a header row.
        /// </summary>
        StringBuilder _rollCall = new StringBuilder();
        StringBuilder _fwVersions = new StringBuilder();

        public class NodeName
        {
            public string Name { get; set; }
            public NodeIds Id { get; set; }
            public bool Found { get; set; }

            public NodeName(string name, NodeIds id)
            {
                Name = name;
                Id = id;
                Found = false;
            }
        }

        public RollCallStep(Dna2 dna2, string deviceConfiguration,
            IInputSource<string> instrumentSN, bool simulation)
        {
            _dna2 = dna2;
            _deviceConfiguration = deviceConfiguration;
            _instrumentSN = instrumentSN;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // The path is checked before anything else, so a missing file fails with
            // FileNotFoundException rather than with the StepFailedException used for parse
            // errors.
            if (!File.Exists(_deviceConfiguration))
                throw new FileNotFoundException("Device configuration file not found.");
            string expectedFWVersion = Utils.GetFirmwareVersion();

            try
            {
                string jsonStr = File.ReadAllText(_deviceConfiguration);
                var dict = Formatting.JsonToDictionary(jsonStr);

                // Expects a top-level "Nodes" array whose entries have a string "Name" and a
                // hexadecimal string "Id". For example, "1A" becomes 26 before the cast to
                // NodeIds.
                foreach (var node in dict["Nodes"] as object[])
                {
                    var nodeDict = node as Dictionary<string, object>;
                    string nodeName = nodeDict["Name"] as string;
                    int intId = Convert.ToInt32(nodeDict["Id"] as string, 16);
                    NodeIds id = (NodeIds)intId;
                    // Add rejects a repeated id. That, a missing key or a malformed hex string
                    // lands in the catch below, which rethrows it as a StepFailedException
                    // carrying the original message.
                    _nodeDict.Add(id, nodeName);
                }
            }
            catch(Exception e)
            {
                throw new StepFailedException(StepDescription, e.Message);
            }

            // Fetched once, and each configured node is matched against this snapshot by
            // NodeInClientList.
            VectorDeviceInfo nodeInfo = _dna2.Client.GetNodeInfo();
            _rollCall.Append("Node Name,Configuration Version,CAN Bus ID,F/W Version,BootLoader Version,Hardware Version,Serial Number\n");
            _fwVersions.Append("Node Name,Expected F/W Verion,Actual F/W Version\n");
            PdfReportGenerator pdfReportGenerator = new PdfReportGenerator();
            pdfReportGenerator.AddLine(_instrumentSN.Get() + " PCBA Details Report");
            pdfReportGenerator.AddLine("     ");

            PdfReportGenerator pdfFwVersionReportGenerator = new PdfReportGenerator();
            pdfFwVersionReportGenerator.AddLine(_instrumentSN.Get() + " Firmware Version Report");
            pdfFwVersionReportGenerator.AddLine("     ");
            pdfFwVersionReportGenerator.AddLine("Expected firmware version:  " + expectedFWVersion);
            pdfFwVersionReportGenerator.AddLine("     "); 
            
            // Nodes are visited in the dictionary's enumeration order, which sets the row order of
            // both CSV reports and both PDF reports.
            foreach (NodeIds node in _nodeDict.Keys)
            {
                if (NodeInClientList(node, nodeInfo))
                {
                    try
                    {
                        // Any exception from this read or from the version parsing below drops
                        // into the catch. The catch records the node as a firmware mismatch with
                        // version "unknown", so an unreadable node also fails the step.
                        Ident ident = await Utils.GetIdentForNode(_dna2.Client, node);
                        _rollCall.Append(_nodeDict[node] + "," + ident.ConfigurationVersion + "," + ident.CanID.ToString("X2") + "," +
                            ident.FwVersionDetail + "," + ident.BootLoaderVersion + "," + ident.DIR_Number + "," + ident.MaterialNumber + "," + ident.SerialNumber + "\n");
                        pdfReportGenerator.AddLine(_nodeDict[node]);
                        pdfReportGenerator.AddLine("     DIR #:  " + ident.DIR_Number);
                        pdfReportGenerator.AddLine("     Material #:  " + ident.MaterialNumber);
                        pdfReportGenerator.AddLine("     Serial #:  " + ident.SerialNumber);
                        pdfReportGenerator.AddLine("     CAN ID:  " + ident.CanID);
                        pdfReportGenerator.AddLine("     Configuration Verion:  " + ident.ConfigurationVersion);
                        pdfReportGenerator.AddLine("     Bootloader Version:  " + ident.BootLoaderVersion);
                        pdfReportGenerator.AddLine("     Firmware Version:  " + ident.FwVersion);
                        pdfReportGenerator.AddLine("     Firmware Version Detail:  " + ident.FwVersionDetail);

                        char[] chars = { '-' };
                        // Only the text before the first '-' is compared, and it must equal the
                        // expected version exactly. For example, a detail of "2.1.0-17" yields
                        // "2.1.0".
                        string[] fwVersionStrings = ident.FwVersionDetail.Split(chars);
                        string fwVersion = fwVersionStrings[0];
                        // Both branches add a row to the firmware CSV. Only a mismatch adds an
                        // entry to the mismatch map and flags the node in the PDF.
                        if (fwVersion != expectedFWVersion)
                        {
                            _fwVerMismatchDict.Add(node, fwVersion);
                            _fwVersions.Append(_nodeDict[node] + "," + expectedFWVersion + "," + fwVersion + "\n");
                            pdfReportGenerator.AddLine("     #### Firmware version mismatch - should be:  " + expectedFWVersion);
                            pdfFwVersionReportGenerator.AddLine(_nodeDict[node] + " firmware version:  " + fwVersion + " --- Incorrect Version");
                        }
                        else
                        {
                            _fwVersions.Append(_nodeDict[node] + "," + expectedFWVersion + "," + fwVersion + "\n");
                            pdfFwVersionReportGenerator.AddLine(_nodeDict[node] + " firmware version:  " + fwVersion);
                        }
                    }
                    catch(Exception e)
                    {
                        _fwVerMismatchDict.Add(node, "unknown");
                        _fwVersions.Append(_nodeDict[node] + " Unable to read board configuration\n");
                        pdfReportGenerator.AddLine(_nodeDict[node] + " Unable to read board configuration");
                        pdfFwVersionReportGenerator.AddLine(_nodeDict[node] + "unable to read board configuration");
                    }
                }
                else
                {
                    // The two nodes allowed to be absent (SipperPump, Output_Valve) are another
                    // product's; this instrument has neither, so only an undefined id is let through.
                    if (node == NodeIds.Undefined)
                        continue;

                    // An Undefined id never reaches this point, and its continue also skips the
                    // blank separator line at the end of the loop. Every other absent node goes
                    // into the roll-call CSV, both PDFs and the missing list.
                    _rollCall.Append(_nodeDict[node] + ",NOT FOUND\n");
                    _notPresentList.Add(node);
                    pdfReportGenerator.AddLine(_nodeDict[node] + " --- Node Not Found");
                    pdfFwVersionReportGenerator.AddLine(_nodeDict[node] + " --- Node Not Found");
                }
                pdfReportGenerator.AddLine("     ");
            }

            if (_notPresentList.Count > 0)
            {
                pdfReportGenerator.AddLine("MISSING NODE LIST:");
                if (_notPresentList.Count == 0)
                {
                    pdfReportGenerator.AddLine("     All nodes present.");
                }
                else
                {
                    foreach (NodeIds notPresent in _notPresentList)
                    {
                        pdfReportGenerator.AddLine("     " + notPresent.ToString());
                    }
                }
            }

            // Missing nodes are shown before firmware mismatches. Each MessageBox.Show is modal,
            // so the step waits until the operator presses OK before it goes on.
            if (_notPresentList.Count > 0)
            {
                string missingList = "";
                foreach (NodeIds notpresent in _notPresentList)
                {
                    missingList = missingList + _nodeDict[notpresent] + "\n";
                }
                MessageBox.Show("Missing node list:\n" +
                        missingList,
                    "Missing Node List", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (_fwVerMismatchDict.Count > 0)
            {
                string fwError = "";
                foreach (NodeIds fwMismatch in _fwVerMismatchDict.Keys)
                {
                    // Each line pairs the node name with the version that was read, or with
                    // "unknown" when the identity could not be read.
                    fwError = fwError + _nodeDict[fwMismatch] + ":  " + _fwVerMismatchDict[fwMismatch] + "\r\n";
                }
                MessageBox.Show("Expected firmware version: " +
                    expectedFWVersion + "\r\n\r\n" + fwError,
                    "Incorrect Firmware Versions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Both file names start with the serial number from the runtime input and end with a
            // timestamp. GetTimeStamp is called separately for each name.
            string allnodesFileName = _instrumentSN.Get() + "-Roll_Call-Report-" + Formatting.GetTimeStamp();
            string fwVersionFileName = _instrumentSN.Get() + "-Firmware_Versions-Report-" + Formatting.GetTimeStamp();

            // The reports are written before the failure checks below, so they are kept even when
            // the step fails. WriteAllText does not create the report directory, so it must
            // already exist.
            File.WriteAllText(Path.Combine(Utils.MTS_REPORT_BASE_DIR, allnodesFileName + ".csv"),
                    _rollCall.ToString());

            File.WriteAllText(Path.Combine(Utils.MTS_REPORT_BASE_DIR, fwVersionFileName + ".csv"),
                    _fwVersions.ToString());

            pdfFwVersionReportGenerator.SavePdf(Path.Combine(Utils.MTS_REPORT_BASE_DIR, fwVersionFileName + ".pdf"));
            pdfReportGenerator.SavePdf(Path.Combine(Utils.MTS_REPORT_BASE_DIR, allnodesFileName + ".pdf"));

            // Missing nodes take precedence: when both collections are non-empty, only the
            // not-found failure is raised.
            if (_notPresentList.Count > 0)
            {
                throw new StepFailedException(RollCallStep.StepDescription, "Node(s) not found");
            }

            if (_fwVerMismatchDict.Count > 0)
            {
                throw new StepFailedException(RollCallStep.StepDescription, "Firmware verision missmatch detected");
            }
        }

        /// <summary>
        /// Scans the client's device list in order and returns true at the first entry whose NodeId
        /// matches.
        /// </summary>
        private bool NodeInClientList(NodeIds nodeId, VectorDeviceInfo clientNodeList)
        {
            foreach (DeviceInfo info in clientNodeList)
            {
                if (info.NodeId == nodeId)
                    return true;
            }
            return false;
        }
    }

    public class RoleCallStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return RollCallStep.StepDescription; }
        }

        internal RoleCallStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new RoleCallStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RoleCallStepPrototype));
            RoleCallStepPrototype prototype = serializer.Deserialize(dataStream) as RoleCallStepPrototype;
            // The XML must hold this prototype type. The connection is attached afterwards because
            // it is not serialized.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class RoleCallStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// Path to the JSON node list that RollCallStep.Execute reads. The default is an empty
            /// string, which fails there with FileNotFoundException because File.Exists returns
            /// false for it.
            /// </summary>
            [DisplayName("Relative location of the Dna2Devices json file")]
            public string DeviceConfiguration { get; set; }

            internal Dna2 Dna2 { set { _dna2 = value; } }

            public override string ToString()
            {
                return RollCallStep.StepDescription;
            }

            public RoleCallStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Used by XmlSerializer and by the other constructor. It sets the path to an empty
            /// string rather than leaving it null.
            /// </summary>
            public RoleCallStepPrototype()
            {
                DeviceConfiguration = "";
            }

            /// <summary>
            /// Declares a string input named "Instrument Serial Number". Execute reads the returned
            /// source through Get whenever it needs the serial number for report titles and file
            /// names.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                RollCallStep output =
                    new RollCallStep(_dna2,
                        DeviceConfiguration,
                        visitor.DeclareStringInput("Instrument Serial Number"),
                        Simulation);

                return output;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RoleCallStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
