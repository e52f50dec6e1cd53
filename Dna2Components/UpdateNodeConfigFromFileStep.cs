/*
 * Backs up a node's calibration values, writes a JSON config file to the node, then reads every
 * written value back to check it. Execute first reads the calibration settings listed for the node
 * from one service and saves them to a timestamped JSON backup. It then parses the config file,
 * loads its items to the node and compares each item's read-back value with the value written. All
 * mismatches and read errors are collected into a single failure, and a message box is shown only
 * when every item matches.
 */
using DotNet.Utils;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Dna2Components
{
    public class UpdateNodeConfigFromFileStep : IStep
    {
        public const string StepDescription = "Config - Update node config from file";

        /// <summary>
        /// Node client whose Client property is used for every config read and write in Execute.
        /// </summary>
        private Dna2 _dna2;
        private readonly NodeIds _nodeId;
        private readonly string _jsonConfigPath;
        readonly IInputSource<string> _serialNumber;
        private string _jsonFile;
        private bool _simulation;
        /// <summary>
        /// Splits a setting name only at its first underscore, so the text before it names the
        /// service and the text after it names the parameter.
        /// </summary>
        private readonly char[] configDelimeter = new char[] { '_' };

        public UpdateNodeConfigFromFileStep(
            Dna2 dna2,
            NodeIds nodeId,
            string jsonConfigPath,
            IInputSource<string> serialNumber,
            bool simulation)
        {
            this._dna2 = dna2;
            this._nodeId = nodeId;
            this._jsonConfigPath = jsonConfigPath;
            this._serialNumber = serialNumber;
            this._simulation = simulation;
        }

        public async Task Execute()
        {
            // In simulation mode nothing is backed up, loaded or verified.
            if (_simulation)
            {
                return;
            }
            // An empty list skips the calibration backup entirely and goes straight to loading the
            // file.
            List<string> calibrationValues = Config_Utils.GetCalibrationValueForNode(_nodeId);
            if (calibrationValues.Count > 0)
            {
                _jsonFile = Path.Combine(Utils.MTS_REPORT_BASE_DIR, _nodeId.ToString() + "_Calibration_Only_Backup_" + Formatting.GetTimeStamp() + ".json");
                // The service is taken from the first entry's prefix alone, and every later entry
                // is read from that same service.
                var serviceString = calibrationValues[0].Split(configDelimeter, 2)[0];
                // Enum.Parse throws ArgumentException if the prefix is not a ServiceTypes member
                // name.
                var serviceType = (Dna2DLib.ServiceTypes)Enum.Parse(typeof(Dna2DLib.ServiceTypes), serviceString);
                    var service = Utils.GetServiceForNodeFromType(_dna2.Client, _nodeId, serviceType);
                    if (service == null)
                    {
                        throw new StepFailedException(StepDescription, serviceType.ToString() + " service is unavailable");
                    }
                    Dictionary<string, double> SvcCaliVal = new Dictionary<string, double>();
                    foreach (var configSetting in calibrationValues)
                    {
                        //split parameter from value example: IrisXYZ_CurrentLoopOffsetSet_0
                        var parameterName = configSetting.Split(configDelimeter, 2)[1];
                        // The whole setting string, prefix included, must parse as an
                        // AllConfigurationIds name.
                        var configId = (AllConfigurationIds)Enum.Parse(typeof(AllConfigurationIds), configSetting);
                        // Keeps only the low byte of the id for the service-level get, so an id of
                        // 0x0312 would be sent as 0x12.
                        byte response_all_value = (byte)((int)configId & 0xFF);
                        Response response = Utils.CheckForApiError(Utils.ConfigGet(service, response_all_value), "reading " + parameterName + " calibration value from the " + serviceString + " service");
                        double rslt = response.ParameterByNameAsDecimal(parameterName);
                        // Dictionary.Add throws if two entries end in the same parameter name.
                        SvcCaliVal.Add(parameterName, rslt);
                    }
                    var Svc = new Dictionary<string, object>();
                    Svc.Add(serviceString, SvcCaliVal);
                    var calibrationOnlyJson = new Dictionary<string, object>();
                    calibrationOnlyJson.Add("NodeName", _nodeId.ToString());
                    calibrationOnlyJson.Add("Services", Svc);
                    // Produces {"NodeName": node, "Services": {service: {parameter: value}}},
                    // written before the new config is loaded, so the backup holds the values from
                    // before the load.
                    var calibrationOnlyJsonString = Formatting.DictionaryToJson(calibrationOnlyJson);
                    File.WriteAllText(_jsonFile, calibrationOnlyJsonString);
            }

            if (!File.Exists(_jsonConfigPath))
                throw new FileNotFoundException("JsonConfig file not found.");
            var jsonText = File.ReadAllText(_jsonConfigPath);
            var configItems = Utils.JsonConfigToConfigItems(jsonText);
            // The blocking load runs on a thread-pool thread so that Execute can be awaited.
            await Task.Run(() => Utils.LoadConfigToNode(_dna2.Client, configItems, _nodeId));
            bool configSuccess = true;
            StringBuilder errMessage = new StringBuilder();
            // Each item is read back individually after the whole load has finished.
            foreach (ConfigItem item in configItems)
            {
                Response configValue = Utils.GetConfigGeneric(_dna2.Client, _nodeId, item.ConfigId);
                if (configValue.Status == CommunicationStatus.OK)
                {
                    //remove the Enum from the name of the config parameter
                    var configIdName = item.ConfigId.ToString();
                    // Strips everything up to the first underscore, e.g.
                    // "IrisXYZ_CurrentLoopOffsetSet" becomes "CurrentLoopOffsetSet". With no
                    // underscore, IndexOf gives -1, so the full name is kept.
                    var configName = configIdName.Substring(configIdName.IndexOf('_') + 1);
                    float configReadBackValue = configValue.ParameterByNameAsDecimal(configName);
                    // The read-back float is rounded to the decimal count given for the written
                    // value, and the two string forms are compared. If that count is 2, a written
                    // 1.25 read back as 1.2500001 rounds to 1.25 and matches.
                    if (Math.Round((double)configReadBackValue, Conversion.CountDecimalPlaces(item.Value)).ToString() != item.Value.ToString())
                    {
                        configSuccess = false;
                        errMessage.AppendLine("For config parameter " + configName + " a value of " + item.Value.ToString() + " was written but a value of " + configReadBackValue.ToString() + " was read back\n");
                    }
                }
                else
                {
                    configSuccess = false;
                    errMessage.AppendLine("For config parameter " + item.ConfigId.ToString() + " an error occurred upon read back\n");
                }
            }
            // The check runs only after every item has been read back, so the failure message
            // lists all bad items rather than only the first one.
            if (configSuccess)
            {
                System.Windows.Forms.MessageBox.Show("Configuration updated and verified", "Update Complete", 
                    System.Windows.Forms.MessageBoxButtons.OK);
            }
            else
            {
                throw new StepFailedException(StepDescription, errMessage.ToString());
            }
        }
    }
}
