/*
 * Looks up the names of a node's calibration values in the JSON definition file
 * Configuration/CalibrationValues.json, a relative path resolved against the process working
 * directory. The file is expected to hold a Nodes object keyed by node name, each entry carrying a
 * CalibrationValues array.
 */
using DotNet.Utils;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Dna2Components
{
    public static class Config_Utils
    {
        private static readonly string _calValueDefs = Path.Combine("Configuration", "CalibrationValues.json");

        /// <summary>
        /// Returns list of calibration value names from JSON definition file
        /// for specified Node.
        /// </summary>
        public static List<string> GetCalibrationValueForNode(NodeIds nodeId)
        {
            // A missing file throws FileNotFoundException. A missing Nodes key, node key or
            // CalibrationValues key throws KeyNotFoundException from the dictionary indexer.
            if (!File.Exists(_calValueDefs))
                throw new FileNotFoundException("Calibration field definition file " + _calValueDefs + " not found.");

            string configJson = File.ReadAllText(_calValueDefs);

            Dictionary<string, object> root = Formatting.JsonToDictionary(configJson);
            Dictionary<string, object> nodes = root["Nodes"] as Dictionary<string, object>;
            Dictionary<string, object> nodeDict;
            // Seven node ids map to a JSON entry, each under the same name as its enum member. Any
            // other id, such as the broadcast id, yields an empty list rather than an error.
            switch (nodeId)
            {
                case NodeIds.EntryHotel:
                    nodeDict = nodes["EntryHotel"] as Dictionary<string, object>;
                    break;
                case NodeIds.ExitHotel:
                    nodeDict = nodes["ExitHotel"] as Dictionary<string, object>;
                    break;
                case NodeIds.FrontDoorBoard:
                    nodeDict = nodes["FrontDoorBoard"] as Dictionary<string, object>;
                    break;
                case NodeIds.HandlerXAxis:
                    nodeDict = nodes["HandlerXAxis"] as Dictionary<string, object>;
                    break;
                case NodeIds.DGLocalController:
                    nodeDict = nodes["DGLocalController"] as Dictionary<string, object>;
                    break;
                case NodeIds.TCLocalController:
                    nodeDict = nodes["TCLocalController"] as Dictionary<string, object>;
                    break;
                case NodeIds.DRMaster:
                    nodeDict = nodes["DRMaster"] as Dictionary<string, object>;
                    break;
                default:
                    nodeDict = null;
                    break;
            }

            List<string> returnList = new List<string>();
            if (nodeDict != null)
            {
                object[] ids = nodeDict["CalibrationValues"] as object[];
                // Each array element is converted with ToString, so numeric entries come back in
                // their text form.
                returnList = ids.Cast<object>().Select(x => x.ToString()).ToList();
            }
            return returnList;
        }

    }
}
