/*
 * Backs up one node's configuration values. In non-simulation runs it reads a JSON config template
 * and asks the node for the current value of every item in it. It then writes three files that
 * share one base name into the report directory: a CSV table, a PDF listing, and a copy of the
 * JSON with each item's value replaced by the node's reading. ReplaceValue does the text
 * substitution used for that JSON copy. In simulation mode Execute does nothing and writes no
 * files.
 */
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Threading.Tasks;
using DotNet.Utils;
using NLog;
using System.Windows.Forms;
using Dna2DLib;
using Dna2CSharp;
using System.Collections.Generic;
using DrawingRectangle = System.Drawing.Rectangle;
using System.Drawing;
using System.IO;
using System.Text;
using System.Globalization;

namespace Dna2Components
{
    public class BackupNodeConfigAndCalValuesStep : IStep
    {
        public const string StepDescription = "Config - Backup node config and cal values";
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        Dna2 _dna2;
        readonly NodeIds _nodeId;
        readonly IInputSource<string> _serialNo;
        readonly string _jsonConfigPath;
        bool _simulation;

        public BackupNodeConfigAndCalValuesStep(
            Dna2 dna2,
            NodeIds nodeId,
            IInputSource<string> serialNo,
            string jsonConfigPath,
            bool simulation)
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _serialNo = serialNo;
            _jsonConfigPath = jsonConfigPath;
            _simulation = simulation;
        }

        /// <summary>
        /// Replaces the first value after cfgItem in cfg. A value runs from just after the next
        /// ':', ',', CR or LF up to the next such delimiter. Example: with cfgItem Gain and value
        /// 2, the text "Gain": 1.5, becomes "Gain":2, because the space after the colon lies inside
        /// the replaced span. Returns false and leaves cfg unchanged when that span is empty.
        /// </summary>
        public bool ReplaceValue(ref string cfg, string cfgItem, string value)
        {
            char[] id = {':', ',', '\r', '\n'};
            int start = cfg.IndexOf(cfgItem, 0) + cfgItem.Length;
            int from = cfg.IndexOfAny(id, start) + 1;
            int to = cfg.IndexOfAny(id, from);
            if (from < to)
            {
                cfg = cfg.Substring(0, from) + value + cfg.Substring(to);
            }
            return from < to;
        }


        public async Task Execute()
        {
            
            if (!_simulation)
            {
                // read cal value defs to determine names of each cal value
                List<string> ids = Config_Utils.GetCalibrationValueForNode(_nodeId);
                if (!File.Exists(_jsonConfigPath))
                    throw new FileNotFoundException("JsonConfig file " + _jsonConfigPath + " not found.");

                string config = File.ReadAllText(_jsonConfigPath);

                // config is a JSON, parse it to List
                List<ConfigItem> listConfig = Utils.JsonConfigToConfigItems(config);
                
                string outputConfig = config;

                // start a CSV file, save the config as CSV, and compose a pdf report
                StringBuilder configFile = new StringBuilder();
                configFile.AppendLine("Node Id,Config Id,Expected Value");
                
                PdfReportGenerator pdf = new PdfReportGenerator();
                pdf.AddLine("Backup of configuration and calibration data for " + _nodeId + " on instrument/module " + _serialNo.Get() + "\r\n\r\n");
                
                // comm. with node is blocking...
                Dictionary<int, string> expectedValues = new Dictionary<int, string>();
                // Node communication blocks, so the read runs on the thread pool with a fresh
                // parse of the template. The loop indexes this result alongside listConfig, so it
                // relies on one entry per template item, in the same order.
                List<ConfigItem> currConfig = await Task.Run(() => Utils.ReadConfigFromNode(_dna2.Client, Utils.JsonConfigToConfigItems(config), _nodeId));
               
                for (int i = 0; i < listConfig.Count; i++)
                {
                    string id = listConfig[i].ConfigId + ": " + listConfig[i].Value.ToString();
                    string value = "";
                    if (currConfig[i].Valid) {
                        // Invariant culture fixes '.' as the decimal separator whatever the
                        // machine locale, which the trimming below and the comma-separated CSV row
                        // depend on.
                        value = currConfig[i].Value.ToString("F7", CultureInfo.InvariantCulture);
                    } else {
                        value = "Invalid";
                    }
                    
                    // Only strings containing '.' are trimmed, so Invalid passes through
                    // unchanged. With F7 formatting, 1.5 becomes 1.5000000 and is trimmed to 1.5,
                    // while 2 becomes 2.0000000, then 2., then 2.
                    if (value.IndexOf('.') > 0)
                    {
                        value = value.TrimEnd('0').TrimEnd('.');
                    }
                    string idxLine = string.Format("{0},{1},{2}", listConfig[i].NodeId.ToString(), listConfig[i].ConfigId.ToString(), value);

                    configFile.AppendLine(idxLine);

                    // write PDF
                    pdf.AddLine(listConfig[i].ConfigId.ToString() + " = " + value);

                    // The JSON key is taken as the part of the ConfigId name after its first '_'.
                    // Readings are written as bare numbers, and Invalid is written as a JSON
                    // string. The boolean result is ignored, so an item whose key yields no
                    // replaceable span keeps its template value.
                    ReplaceValue(ref outputConfig, listConfig[i].ConfigId.ToString().Split('_')[1], currConfig[i].Valid ? value : "\"" + value + "\"");
                }

                DateTime now = DateTime.Now;
                // The local timestamp, to the second, is part of the shared base name. The serial
                // number input is read a second time here.
                string baseName = _serialNo.Get() + "-" + _nodeId + "-config_and_cal-" + now.ToString("yyyy-MM-dd_HH-mm-ss");

                // The CSV holds the header line plus one row per template item, giving node id,
                // config id and the read or Invalid value.
                File.WriteAllText(Path.Combine(Utils.MTS_REPORT_BASE_DIR, baseName + ".csv"), configFile.ToString());
                pdf.SavePdf(Path.Combine(Utils.MTS_REPORT_BASE_DIR, baseName + ".pdf"));
                File.WriteAllText(Path.Combine(Utils.MTS_REPORT_BASE_DIR, baseName + ".json"), outputConfig);
            }

        }
    }
}
