/*
 * Static helpers that move configuration values between JSON text, ConfigItem lists and the device
 * services of a client's nodes, plus unit conversions, RFID and OTP bulk transfers, and file-name
 * and version lookups. JsonConfigToConfigItems parses one node's JSON into ConfigItems and
 * converts axis values to raw units through ConvertConfigValue. LoadConfigToNode and
 * ReadConfigFromNode then write or read those items on a node. Each config path takes the service
 * type from the AllConfigurationIds name before the first underscore and the on-device ID from the
 * enum value's low byte. It finds the service with GetServiceForNodeFromType and calls it through
 * dynamic dispatch. The static path fields are shared state, and MTS_REPORT_BASE_DIR must be set
 * before backup names are built.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DotNet.Utils;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2DLib
{
    public static class Utils
    {
        public const double MAX_PRECISION = 0.0005;
        
        public const int NUM_HOTEL_SLOTS = 5;
        private const int NUM_AXES = 12;
        
        /// <summary>
        /// Relative path, so it resolves against the process's current directory.
        /// </summary>
        public static string INSTRUMENT_INFO = Path.Combine("Instrument", "InstrumentInfo.json");
        /// <summary>
        /// Relative path climbing two folders up from the current directory; GetFirmwareVersion
        /// reads it and falls back to "Unknown" when it is absent.
        /// </summary>
        public static string FIRMWARE_VERSION_FILE = Path.Combine("..", "..", "BuildVersion", "BuildVersion.h");

        public static string PRIVINOR_DIR = @"PriviNor";
        public static string QX_ONE_DIR = @"QX ONE";

        public static string MTS_DIR = @"MTS";

        /// <summary>
        /// The common documents folder with three fixed subfolders appended; it is computed once,
        /// when the class is first used.
        /// </summary>
        public static string DEFAULT_MTS_BASE_DIR = Path.Combine(Environment.GetFolderPath(
            Environment.SpecialFolder.CommonDocuments),
            @PRIVINOR_DIR,
            @QX_ONE_DIR,
            @MTS_DIR);

        /// <summary>
        /// Starts null and nothing here assigns it; CfgFileBackUpName passes it to Path.Combine,
        /// which throws ArgumentNullException on null, so it must be set first.
        /// </summary>
        public static string MTS_REPORT_BASE_DIR;
        public static string MTS_LOG_BASE_DIR;


        #region Calibration Backup

        public static string STD_CFG_BACKUP_ID = "-Configuration-Backup-";

        /// <summary>
        /// Builds the backup path from the report folder, the name base and the local time. For
        /// node "AxisX" the file name is "AxisX-Configuration-Backup-" followed by
        /// year-month-day_hour-minute-second. No extension is added, and two calls within the same
        /// second give the same name.
        /// </summary>
        public static string CfgFileBackUpName(string nodeName)
        {
            var time = DateTime.Now;
            var fullName = Path.Combine(MTS_REPORT_BASE_DIR, CfgFileBackUpNameBase(nodeName) + time.ToString("yyyy-MM-dd_HH-mm-ss"));
            return fullName;
        }
        
        /// <summary>
        /// Shared by CfgFileBackUpName, so any search for existing backups of a node can match on
        /// this prefix.
        /// </summary>
        public static string CfgFileBackUpNameBase(string nodeName)
        {
            var fileName = nodeName + STD_CFG_BACKUP_ID;
            return fileName;
        }
        #endregion
        
        #region Conversion functions
        
        /// <summary>
        /// Raw value is the input divided by mm per step. For example, 500 with 0.01 mm per step
        /// gives 50000. A zero step size gives infinity, or NaN when the value is also zero, rather
        /// than an exception.
        /// </summary>
        public static double AccelerationToRaw(double mmPerStep, double acceleration) { return acceleration / mmPerStep; }
        public static double DecelerationToRaw(double mmPerstep, double deceleration) { return deceleration / mmPerstep; }
        public static double SpeedToRaw(double mmPerStep, double speed) { return speed / mmPerStep; }
        /// <summary>
        /// Scales by 255/3.3 and truncates on the cast. For example, 1.65 V gives 127.5, which
        /// becomes 127. CountsToVolts(127) then gives about 1.643, so a round trip can lose up to
        /// one count.
        /// </summary>
        public static ushort VoltsToCounts(double volts) { return (ushort)((255 / 3.3) * volts); }
        public static double CountsToVolts(ushort counts) { return counts * 3.3 / 255; }

        /// <summary>
        /// Extension that appends the bytes one at a time in enumeration order; a null sequence
        /// throws when the foreach starts.
        /// </summary>
        public static void AddRange(this VectorByte listByte, IEnumerable<byte> data)
        {
            foreach (var item in data)
            {
                listByte.Add(item);
            }
        }
        #endregion

        #region ConfigItems from the json parsing section

        /// <summary>
        /// Splits AllConfigurationIds names such as "Axis_MaxSpeed" into the service part and the
        /// parameter part.
        /// </summary>
        private static readonly char[] configDelimeter = { '_' };

        /// <summary>
        /// Converts value from external to internal units
        /// </summary>
        public static double ConvertConfigValue(string nodeId, string serviceId, string configId, double value, Dictionary<string,object> conversionDict)
        {
            // Values pass through unchanged unless the node is in BOARD_NAMES and the service is
            // "Axis". Other axis config IDs also pass through.
            var convertedValue = value;

            // Uses LINQ Contains on the array; the node name arrives with the BasicL6480 or L6482
            // suffix already stripped by JsonConfigToConfigItems.
            if (BOARD_NAMES.Contains(nodeId))
            {
                if (serviceId == "Axis")
                {
                    if (conversionDict == null)
                    {
                        throw new StepFailedException("Converting axis value", "No conversions available");
                    }

                    // Expects Conversions.Stage.Step to hold the mm-per-step value as parseable
                    // text. A missing key throws KeyNotFoundException, and non-numeric text makes
                    // double.Parse throw FormatException.
                    var stage = conversionDict["Stage"] as Dictionary<string, object>;
                    var mmPerStep = double.Parse(stage["Step"].ToString());

                    if (configId == "Acceleration" || configId == "Deceleration")
                    {
                        convertedValue = AccelerationToRaw(mmPerStep, value);
                    }
                    else if (configId == "FullStepSpeed" || configId == "MinSpeed" || configId == "MaxSpeed")
                    {
                        convertedValue = SpeedToRaw(mmPerStep, value);
                    }
                    else if (configId == "OverCurrentThreshold" || configId == "StallThreshold")
                    {
                        // Thresholds are scaled by 100 with no step size involved. For example,
                        // 1.5 becomes 150.
                        convertedValue = value*100;
                    }
                }
            }
            return convertedValue;
        }

        /// <summary>
        /// Static field initialisers run before any static method of the class, so
        /// ConvertConfigValue can use this array even though it is declared below it.
        /// </summary>
        private static string[] BOARD_NAMES = new[]
        {
            "",
            "DGLocalController",
            "TCLocalController",
            "TCEjector",
            "HandlerXAxis",
            "HandlerYAxis",
            "HandlerZAxis",
            "AxisX",
            "AxisY",
            "AxisZ",
            "PistonPump1",
            "PistonPump2",
            "PistonPump3"
        };


        /// <summary>
        /// get service for the node
        /// </summary>
        public static object GetServiceForNodeFromType(Dna2Client client, NodeIds nodeId, ServiceTypes serviceType)
        {
            // Maps each ServiceTypes value to the node's matching getter. The result is dynamic,
            // so callers can call ConfigSet, ConfigGet and SaveConfig without a shared interface.
            var node = client.GetNode(nodeId);
            dynamic service = null;
            switch (serviceType)
            {
                case ServiceTypes.Unknown:
                    throw new InvalidDataException("Service type Unknown.");
                case ServiceTypes.ADC:
                    service = node.GetAdcBasedMotion();
                    break;
                case ServiceTypes.Axis:
                    service = node.GetAxis();
                    break;
                case ServiceTypes.BottleAndFan:
                    service = node.GetBottleAndFanController();
                    break;
                case ServiceTypes.BusSentinel:
                    service = node.GetBusSentinel();
                    break;
                case ServiceTypes.Detector:
                    service = node.GetDetector();
                    break;
                case ServiceTypes.DetectorLedDrive:
                    service = node.GetDetectorLedDrive();
                    break;
                case ServiceTypes.DGFluidics:
                    service = node.GetDGFluidicsController();
                    break;
                case ServiceTypes.DGLocalController:
                    service = node.GetDGLocalController();
                    break;
                case ServiceTypes.DGMaster:
                    service = node.GetDGMaster();
                    break;
                case ServiceTypes.DGOilTrim:
                    service = node.GetDGOilTrimming();
                    break;
                case ServiceTypes.EntryHotelFluidics:
                    service = node.GetDGFluidicsController();
                    break;
                case ServiceTypes.DRFluidics:
                    service = node.GetDRFluidicsRoutines();
                    break;
                case ServiceTypes.DRMaster:
                    service = node.GetDRMasterSvc();
                    break;
                case ServiceTypes.DRStage:
                    service = node.GetDRStage();
                    break;
                case ServiceTypes.DRZAxis:
                    service = node.GetDRZAxis();
                    break;
                case ServiceTypes.EntryHotel:
                    service = node.GetEntryHotel();
                    break;
                case ServiceTypes.ExitHotel:
                    service = node.GetExitHotel();
                    break;
                case ServiceTypes.FrontDoor:
                    service = node.GetFrontDoorService();
                    break;
                case ServiceTypes.GenericMotorBoard:
                    service = node.GetGenericMotorBoard();
                    break;
                case ServiceTypes.Global:
                    service = node.GetGlobalSvc();
                    break;
                case ServiceTypes.Handler:
                    service = node.GetHandlerMasterService();
                    break;
                case ServiceTypes.HandlerXAxisBoard:
                    service = node.GetHXAxisBoard();
                    break;
                case ServiceTypes.MasterPlaceholder:
                    service = node.GetMasterPlaceholder();
                    break;
                case ServiceTypes.PowerManagement:
                    service = node.GetPowerMgmtSvc();
                    break;
                case ServiceTypes.PulseGenerator:
                    service = node.GetPulseGeneratorService();
                    break;
                case ServiceTypes.RFIDWrite:
                    service = node.GetRFIDWriteService();
                    break;
                case ServiceTypes.TCLocalController:
                    service = node.GetTCLocalController();
                    break;
                case ServiceTypes.TC:
                    service = node.GetTcService();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // check status
            if (service == null)
            {
                throw new StepFailedException(
                    "Getting service", 
                    $"{serviceType} service for the {nodeId} node is unavailable");
            }

            return service;
        }

        /// <summary>
        /// Parse json into ConfigItem list
        /// </summary>
        public static List<ConfigItem> JsonConfigToConfigItems(string json)
        {
            var configItems = new List<ConfigItem>();

            // Root level
            var rootDictionary = Formatting.JsonToDictionary(json);

            // The node name is required. A non-string value gives null here, which the next check
            // reports as InvalidCastException.
            var nodeNameOriginal = rootDictionary["NodeName"] as string;
            var nodeName = nodeNameOriginal;

            if (nodeName == null) throw new InvalidCastException("Invalid or not present NodeId");

            // fudge to strip off the key id tagging for basic and L6482
            if (nodeName.EndsWith("BasicL6480"))
            {
                nodeName = nodeName.Substring(0, nodeName.Length - ("BasicL6480".Length));
            }else if (nodeName.EndsWith("L6482"))
            {
                nodeName = nodeName.Substring(0, nodeName.Length - ("L6482".Length));
            }
            
            // Conversions are optional and stay null when absent. ConvertConfigValue then throws
            // only if a board node's Axis value needs converting.
            Dictionary<string, object> conversions = null;
            if (rootDictionary.ContainsKey("Conversions"))
            { 
                conversions = rootDictionary["Conversions"] as Dictionary<string, object>;

                if (conversions == null) throw new InvalidCastException("Invalid or not present Conversions for NodeId = " + nodeNameOriginal);
            }

            var serviceIds = rootDictionary["Services"] as Dictionary<string, object>;

            if (serviceIds == null) throw new InvalidCastException("Invalid or not present ServiceIds for NodeId=" + nodeNameOriginal);

            // ServiceIds level
            foreach (var servicesPair in serviceIds)
            {
                var serviceId = servicesPair.Key;
                var configIds = servicesPair.Value as Dictionary<string, object>;

                if (configIds == null) throw new InvalidCastException(
                    $"Invalid or not present ConfigIds for NodeId={nodeName}, ServiceId={serviceId}");

                // ConfigIds level
                foreach (var configsPair in configIds)
                {
                    var configId = configsPair.Key;
                    // Each value must arrive as a boxed int or a boxed decimal. Any other numeric
                    // type, such as a boxed long or double, leaves both null and throws below.
                    var readIntValue = configsPair.Value as int?;
                    var readDecimalValue = configsPair.Value as decimal?;

                    double value = 0;

                    if (readIntValue != null) value = (double)readIntValue;
                    if (readDecimalValue != null) value = (double)(decimal)readDecimalValue;

                    if (readIntValue == null && readDecimalValue == null) throw new InvalidCastException(
                        $"Invalid value type for ConfigId={configId} for NodeId={nodeName}, ServiceId={serviceId}");

                    // convert value here
                    value = ConvertConfigValue(nodeName, serviceId, configId, value, conversions);

                    Debug.Print("{0}={1}", configId, value);

                    var name = string.Format("{0}_{1}", serviceId, configId);
                    // The pair must name an AllConfigurationIds member exactly. For example,
                    // service "Axis" with config "MaxSpeed" must match "Axis_MaxSpeed", or
                    // Enum.Parse throws ArgumentException.
                    var cfgId = (AllConfigurationIds)Enum.Parse(typeof(AllConfigurationIds), name);

                    // Parsed again for every item; the stripped node name must be a NodeIds
                    // member.
                    var srvId = (NodeIds)Enum.Parse(typeof(NodeIds), nodeName);

                    configItems.Add(new ConfigItem
                    {
                        ConfigId = cfgId,
                        Value = value,
                        NodeId = srvId
                    });
                }
            }

            return configItems;
        }
        #endregion

        //arbitrary config set/read
        #region Generic config functions

        /// <summary>
        /// Set the config generically
        /// </summary>
        public static Response SetConfigGeneric(Dna2Client client, NodeIds nodeId, AllConfigurationIds configId, double value, bool permament)
        {
            // Uses the text before the first underscore as the service type name, so
            // "Axis_MaxSpeed" selects ServiceTypes.Axis.
            var allConfigId = configId.ToString().Split(configDelimeter)[0];

            // Only the low byte of the enum value is sent as the device config ID. For example, a
            // member valued 0x0305 sends 0x05.
            var idByte = (byte)(configId & (AllConfigurationIds)(0xff));

            // convert string to enum
            var serviceType = (ServiceTypes)Enum.Parse(
                typeof(ServiceTypes), allConfigId);

            dynamic service = GetServiceForNodeFromType(client, nodeId, serviceType);

            Response response = service.ConfigSet(idByte, value);

            if (response.Status == CommunicationStatus.OK)
            {
                // With permanent set, the returned response is SaveConfig's, and its status is not
                // checked here; a failed ConfigSet throws before any save is tried.
                if (permament)
                {
                    response = service.SaveConfig();
                }
            }
            else
            {
                throw new StepInterfaces.Exceptions.StepFailedException( "Config Set Step",
                    $"Received {response.Status} error setting config value {configId} to {value}");
            }
            return response;
        }

        /// <summary>
        /// Read the config generically
        /// </summary>
        public static Response GetConfigGeneric(Dna2Client client, NodeIds nodeId, AllConfigurationIds configId)
        {
            var allConfigId = configId.ToString().Split(configDelimeter)[0];
            var idByte = (byte)(configId & (AllConfigurationIds)(0xff));

            // convert string to enum
            var serviceType = (ServiceTypes)Enum.Parse(typeof(ServiceTypes), allConfigId);

            dynamic service = GetServiceForNodeFromType(client, nodeId, serviceType);

            // The status is not checked here; ReadConfigFromNode and other callers inspect the
            // response themselves.
            var response = service.ConfigGet(idByte);

            return response;
        }
        #endregion

        #region Instrument > Configuration > InstrumentConfiguration.json

        public static void LoadConfigToNode(Dna2Client client, List<ConfigItem> configItems, NodeIds nodeId)
        {
            // Holds the service of the current item; every service touched is kept below so that
            // SaveConfig is called once on each. An empty list saves nothing.
            dynamic service = null;
            var servicesToSave = new Dictionary<ServiceTypes, dynamic>();

            foreach (var config in configItems)
            {
                // A mismatch throws in the middle of the loop. Items already set stay set on the
                // device, but no SaveConfig call runs for them.
                if (config.NodeId != nodeId)
                {
                    var errorStr = $"Configuration loaded for node {config.NodeId}, can not be applied to node {nodeId}";
                    throw new InvalidDataException(errorStr);
                }

                var serviceTypeStr = config.ConfigId.ToString().Split(configDelimeter)[0];
                var serviceType = (ServiceTypes)Enum.Parse(typeof(ServiceTypes), serviceTypeStr);

                service = GetServiceForNodeFromType(client, nodeId, serviceType);
                // Keyed by service type, so each service is saved once however many items it
                // received.
                servicesToSave[serviceType] = service;

                var idByte = (byte)(config.ConfigId & (AllConfigurationIds)(0xff));

                // set config here
                Response response = service.ConfigSet(idByte, config.Value);

                // A failed set is logged and the loop continues, so the remaining items are still
                // set and all touched services are still saved.
                if (response.Status != CommunicationStatus.OK)
                {
                    var error = $"Setting {config.ConfigId} = {config.Value} in Node = {nodeId} failed with Error:  {response.CommandId}";
                    Log.Fatal(error);
                }
            }

            // save everything
            foreach (var serviceToSave in servicesToSave.Values)
            {
                serviceToSave.SaveConfig();
            }
        }

        /// <summary>
        /// Updates the passed items in place and returns the same list. Each item is marked valid
        /// only when its read succeeded.
        /// </summary>
        public static List<ConfigItem> ReadConfigFromNode(Dna2Client client, List<ConfigItem> configItems, NodeIds nodeId)
        {
            foreach (var config in configItems)
            {
                // check valid
                if (config.NodeId != nodeId)
                {
                    var errorStr = $"Configuration loaded for node {config.NodeId}, can not be applied to node {nodeId}";
                    throw new InvalidDataException(errorStr);
                }

                // read the config
                var response = GetConfigGeneric(client, nodeId, config.ConfigId);

                if (response.Status == CommunicationStatus.OK)
                {
                    // Takes everything after the first underscore as the response parameter name,
                    // so "Axis_MaxSpeed" reads "MaxSpeed". No unit conversion is applied, so
                    // values stay in raw device units, unlike the output of
                    // JsonConfigToConfigItems.
                    var parameterName = config.ConfigId.ToString().Split(configDelimeter, 2)[1];

                    // set value
                    config.Value = response.ParameterByNameAsDecimal(parameterName);
                    config.Valid = true;
                }
                else
                {
                    config.Valid = false;
                }
            }
            return configItems;
        }
        #endregion

        #region Service Utilities

        /// <summary>
        /// Used by LoadConfigToNode to log failed config sets.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public static string TrimFFs(string inputText)
        {
            var inBytes = Conversion.ConvertToByteArray(inputText);
            return TrimFFs(inBytes);
        }

        /// <summary>
        /// Keeps bytes only up to the first 0xFF and drops everything after it. For example, 41 42
        /// FF 43 keeps just 41 42. Input with no 0xFF is kept whole.
        /// </summary>
        public static string TrimFFs(byte[] input)
        {
            return
                Conversion.ConvertToString(
                    input.TakeWhile(letter => letter != 0xFF).ToArray());
        }


        public static async Task<Ident> GetIdentForNode(Dna2Client client, NodeIds nodeId)
        {
            var node = client.GetNode(nodeId);

            var buffer = new VectorByte();
            // Reads the board identity through a reverse bulk transfer that fills the buffer. The
            // hex dump to the console follows, and then the bytes are parsed through a binary
            // reader.
            node.TransferReverse(MasterPlaceholderBulkTransferTypes.BulkTypeReadBoardIdent, buffer);

            for (var i = 0; i < buffer.Count; ++i)
                Console.Write("0x{0}, ", buffer[i].ToString("x2"));

            var identValue = Ident.Parse(Conversion.ToBinaryReader(buffer.ToArray()));
            return identValue;
        }

        public static async Task<List<byte>> PlateTagRfidRead(
            Dna2Client client, 
            string stepDescription, 
            PlateTagReader_e reader)
        {
            var buffer = new VectorByte();

            // The front reader must be started before the bulk read and stopped after it. A failed
            // start or stop throws through CheckForApiError.
            if (reader == PlateTagReader_e.FRONT_RFID)
            {
                var node = client.GetNode(NodeIds.FrontDoorBoard);

                if (node == null) throw new StepFailedException(stepDescription, "FrontDoorBoard node not found.");

                var service = node.GetFrontDoorService();
                var response = CheckForApiError(service.StartRfidScan(), stepDescription, " failed calling front door StartRfidScan");

                // Blocks the calling thread for one second between starting the scan and reading
                // the data.
                Thread.Sleep(1000);

                // Runs the blocking transfer on the thread pool and awaits it; the buffer is
                // filled in place.
                await Task.Run(() => node.TransferReverse(
                    FrontDoorBoardBulkTransferTypes.PBTReadOnlyData,
                    buffer));

                response = CheckForApiError(service.StopRfidScan(), stepDescription, " failed calling front door StopRfidScan");
            }
            else if (reader == PlateTagReader_e.TC_RFID)
            {
                var node = client.GetNode(NodeIds.BottleAndFanController);

                if (node == null) throw new StepFailedException(stepDescription, "BottleAndFanController node not found.");

                await Task.Run(() => node.TransferReverse(
                    BottleAndFanControllerBulkTransferTypes.BulkTypeReadPlateRfidTag,
                    buffer));
            }
            else
            {
                throw new StepFailedException(stepDescription, "Invalid RFID reader type.");
            }

            // Copies the bytes into a new list before the console dump, so the result does not
            // share the VectorByte.
            var pageData = new List<byte>(buffer.ToArray());

            for (var i = 0; i < buffer.Count; ++i)
                Console.Write("{0}, ", buffer[i].ToString("x2"));

            return pageData;
        }

        public static async Task<byte> PlateTagRfidWrite(
            Dna2Client client, 
            string stepDescription, 
            List<byte> data, 
            PlateTagReader_e reader)
        {
            var cccdCount = 0;

            var buffer = new VectorByte(data);

            // Only the TC reader can write; any other reader value throws.
            if (reader == PlateTagReader_e.TC_RFID)
            {
                var node = client.GetNode(NodeIds.BottleAndFanController);

                if (node == null) throw new StepFailedException(stepDescription, "Invalid BottleAndFanController node.");

                var result = await Task.Run(() => node.Transfer(
                    BottleAndFanControllerBulkTransferTypes.BulkTypeWritePlateRFID, 
                    buffer));

                cccdCount = result;
            }
            else
            {
                throw new StepFailedException(stepDescription, "BottleAndFanController node not found.");
            }

            // The cast keeps the low 8 bits in the default unchecked context, so a transfer result
            // of 300 returns 44.
            return (byte)cccdCount;
        }
        
        public static async Task<byte> OtpWrite(Dna2Client client, string stepDescription, List<byte> data, NodeIds nodeId)
        {
            var cccdCount = 0;

            var buffer = new VectorByte(data);

            var node = client.GetNode(nodeId);

            if (node == null) throw new StepFailedException(stepDescription, "Invalid Otp write hw target node.");

            // Uses the same OTP bulk transfer type whichever node ID is passed in.
            var result = await Task.Run(() => node.Transfer(
                AxisYBulkTransferTypes.BulkTypeWriteOtpData,
                buffer));
            
            cccdCount = result;
            
            return (byte)cccdCount;
        }

        /// <summary>
        /// Returns the response unchanged when its status is OK. Otherwise it throws
        /// StepFailedException with the status appended to a prefix that includes the action when
        /// one is given.
        /// </summary>
        public static Response CheckForApiError(Response response, string stepDescription,string action = "")
        {
            string newAction;
            if (action == "")
            {
                newAction = "Step failed with a repsonse of:  ";
            }
            else
            {
                newAction = "Step failed while " + action + " with a response of:  ";
            }
            if (response.Status != CommunicationStatus.OK)
            {
                throw new StepFailedException(stepDescription,newAction + response.Status);
            }
            return response;
        }
        /// <summary>Every node id except the given ones.</summary>
        public static List<NodeIds> GetNodeIdList(List<NodeIds> nodeIdsToExclude)
        {
            // Distinct removes repeated entries that GetValues returns for enum names sharing one
            // value. An empty exclusion list returns every node ID.
            return Enum.GetValues(typeof(NodeIds)).Cast<NodeIds>().Distinct()
                .Where(nodeId => !nodeIdsToExclude.Contains(nodeId)).ToList();
        }

        /// <summary>The bytes as text, without the NUL padding at the end.</summary>
        public static string ByteVectorToString(VectorByte data)
        {
            // Only trailing NUL characters are removed; NULs inside the text are kept.
            return Conversion.ConvertToString(data.ToArray()).TrimEnd('\0');
        }

        /// <summary>Reads one config item of a service got from GetServiceForNodeFromType.</summary>
        public static Response ConfigGet(object service, byte configId)
        {
            // Bound at run time; a service object without a matching ConfigGet method throws
            // RuntimeBinderException.
            return ((dynamic)service).ConfigGet(configId);
        }
        #endregion

        #region FW Version
        public static string GetFirmwareVersion()
        {
            var Version = "Unknown";

            var splitQuote = new char[] { '\"' };
            var splitHyphen = new char[] { '-' };

            // A missing file leaves the result "Unknown".
            if (File.Exists(FIRMWARE_VERSION_FILE))
            {
                var firmwareVersions = File.ReadAllLines(FIRMWARE_VERSION_FILE);
                // Every line is scanned, so the last line containing VERSION_DETAIL wins.
                foreach (var item in firmwareVersions)
                {
                    if (item.Contains("VERSION_DETAIL"))
                    {
                        // Takes the text between the first two double quotes, up to its first
                        // hyphen. For example, a line ending in "X-Y" gives "X". A matching line
                        // with no double quote throws IndexOutOfRangeException.
                        Version = item.Split(splitQuote)[1].Split(splitHyphen)[0];
                    }
                }
            }

            return Version;
        }
        #endregion
    }
}
