/*
 * Reads one node's calibration values from its service and writes them as JSON, CSV and PDF files
 * in the report directory. Each file name is built from the instrument serial number, the node
 * name and a timestamp. The node's list of calibration value names decides which service is
 * queried and which configuration ids are read. An empty list writes no files, and simulation mode
 * skips everything.
 */
using System.Collections.Generic;
using DotNet.Utils;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Dna2Components
{
	public class SaveCalibrationValuesToFileStep : IStep
	{

		public const string StepDescription = "Config - Save node calibration to JSON file";
		/// <summary>
		/// Calibration names are split at their first underscore: the part before it is the service
		/// name and the part after it is the config name.
		/// </summary>
		private readonly char[] configDelimeter = { '_' };
		private Dna2 _dna2;
		private readonly NodeIds _nodeId;
		private IInputSource<string> _serialNumber;
		private List<string> _positionList = new List<string>();
        private bool _simulation;


		public SaveCalibrationValuesToFileStep(Dna2 dna2, NodeIds nodeId, IInputSource<string> serialNumber, bool simulation)
		{
			_dna2 = dna2;
			_nodeId = nodeId;
			_serialNumber = serialNumber;
			_simulation = simulation;
		}

		public System.Threading.Tasks.Task Execute()
		{
			if (_simulation)
			{
				return System.Threading.Tasks.Task.FromResult<object>(null);
			}
			var calValNames = Config_Utils.GetCalibrationValueForNode(_nodeId);
		    if (calValNames.Count > 0)
		    {
				string fileName = _serialNumber.Get() + "-" + _nodeId.ToString() + "_Calibration_" + Formatting.GetTimeStamp();
				string fileName1 = Path.Combine(Utils.MTS_REPORT_BASE_DIR, fileName + ".json");		
				string fileName2 = Path.Combine(Utils.MTS_REPORT_BASE_DIR, fileName + ".csv");
				string header = "";
				string data = "";
				string pdfName = Path.Combine(Utils.MTS_REPORT_BASE_DIR, fileName + ".pdf");
				var reportPdf = new PdfReportGenerator();
				reportPdf.AddLine("Calibration data for " + _nodeId.ToString() + " on instrument/module " + _serialNumber.Get() + "\r\n\r\n");
				// Only the first name picks the service, so every value in the list is read from
				// that one service.
				var serName = calValNames[0].Split(configDelimeter, 2)[0];
                // Enum.Parse throws if the prefix is not a ServiceTypes member.
                var service = (Dna2DLib.ServiceTypes)Enum.Parse(typeof(Dna2DLib.ServiceTypes),serName);
				var _nodeService = Utils.GetServiceForNodeFromType(_dna2.Client, _nodeId, service);
                if(_nodeService == null)
				{
					throw new StepFailedException(SaveCalibrationValuesToFileStep.StepDescription, service.ToString() + " service is unavailable");				
				}
				var nodeCalibrationValuesDictionary = new Dictionary<string, double>();
				foreach (var calValName in calValNames)  
				{
					// Because the split is limited to 2 parts, any further underscores stay in the
					// config name.
					var configName = calValName.Split(configDelimeter, 2)[1];
                    AllConfigurationIds allconfigId = (AllConfigurationIds)Enum.Parse(typeof(AllConfigurationIds), calValName);
                    // The full name is parsed as an AllConfigurationIds member, and only its low
                    // byte is passed to ConfigGet; for example, a member value of 0x0305 gives id
                    // 0x05.
                    var configId = (byte)((int)allconfigId & 0xFF);
					Response response = Utils.CheckForApiError(Utils.ConfigGet(_nodeService, configId), "reading " + configName + " calibration value from the " + serName + " service");
                    var point = response.ParameterByNameAsDecimal(configName);
					// Dictionary.Add throws if the same config name appears twice.
					nodeCalibrationValuesDictionary.Add(configName, point);
					header = header + calValName + ",";
					// Invariant culture keeps a '.' decimal point, so commas only separate CSV
					// fields; the PDF line below uses the current culture.
					data = data + point.ToString(CultureInfo.InvariantCulture) + ",";
					reportPdf.AddLine(calValName + " = " + point.ToString());
				}
				var nodeDictionary = new Dictionary<string, object>();
			    // The JSON shape is { "NodeName": node, "Services": { serviceName: { configName:
			    // value } } }.
			    nodeDictionary.Add(serName, nodeCalibrationValuesDictionary);
                var jsonCalObjectToSave = new Dictionary<string, object>();
			    jsonCalObjectToSave.Add("NodeName", _nodeId.ToString());
                jsonCalObjectToSave.Add("Services", nodeDictionary);

			    var pointJson = Formatting.DictionaryToJson(jsonCalObjectToSave);
                File.WriteAllText(fileName1, pointJson);
				// The CSV is one header row of full calibration names followed by one data row,
				// and both rows end with a trailing comma.
				File.WriteAllText(fileName2, header+"\n");
				File.AppendAllText(fileName2, data);
				reportPdf.SavePdf(pdfName);
			}		
			return System.Threading.Tasks.Task.FromResult<object>(null);
		}
	}
}
