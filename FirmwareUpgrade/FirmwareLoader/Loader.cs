/*
 * Drives a firmware upgrade of instrument nodes through a Dna2Client. Initialize connects over
 * CAN, Ethernet or RS-232, discovers devices and fills DeviceInfo with the nodes it found.
 * FirmwareUpgrade reads a node's ident and skips the job when the version already matches.
 * Otherwise it finds the image from the node name and material number, loads it into an
 * ImageHolder, and sends it chunk by chunk after resetting the node into its bootloader.
 * FirmwareUpgradeZynq sends a whole image file to InstrumentMaster with no chunking or bootloader
 * check. Callers poll shared fields for progress and outcome, and Initialize must succeed first
 * because every upgrade, reset and version check uses the client it creates.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;

using DotNet.Utils;

using Dna2CSharp;

using Lib;

using Dna2DLib;

using FirmwareUpgrade.CpuDefinitions;
using FirmwareUpgrade.DataStructure;
using FirmwareUpgrade.FilePaths;
using FirmwareUpgrade.Logging;

namespace FirmwareUpgrade.FirmwareLoader
{
    /// <summary>
    /// Uploads firmware image to the target instrument
    /// </summary>
    public class Loader
    {
        #region Constructor
        private readonly bool _debugMode;

        /// <summary>
        /// Serial port name copied from the connection; used only when the connection type is
        /// Rs232.
        /// </summary>
        private readonly string _comPort;

        /// <summary>
        /// Key passed to SystemReset by ResetOneNode, ResetNodes and ResetZynq; the image upload
        /// path resets the node with its own fixed key instead.
        /// </summary>
        private readonly uint _resetKey;

        /// <summary>
        /// TCP port for the Ethernet interface; ignored for CAN and RS-232.
        /// </summary>
        private readonly int _portNumber;

        private readonly Connection _connection;

        private readonly ICpuDefinition _cpuDef;

        /// <summary>
        /// Folder holding config.json, which ConnectToServer hands to the Dna2Client constructor.
        /// </summary>
        private readonly string _dna2ConfigPath;

        /// <summary>
        /// Create Loader
        /// </summary>
        public Loader(ICpuDefinition cpuDefinition, Connection connection, int portNumber, uint resetKey, string configPath, bool debugMode = false)
        {
            _cpuDef = cpuDefinition;

            _connection = connection;

            _portNumber = portNumber;

            _resetKey = resetKey;

            _debugMode = debugMode;

            _comPort = connection.Port;

            _dna2ConfigPath = configPath;
        }
        #endregion

        /// <summary>
        /// Count of successful uploads by this Loader, kept across calls; UploadImage and
        /// UploadImageZynq return it after each success, so the first success returns 1.
        /// </summary>
        private int _totalProcessed;
        private bool _hasFailed;
        /// <summary>
        /// True while an image file is being loaded into an ImageHolder; it is cleared only after
        /// the load succeeds.
        /// </summary>
        private bool _isOpening;
        private bool _isInitialized;
        private bool _isConnected;
        /// <summary>
        /// True while a transfer runs and Percentage is meaningful; set at the start of a transfer
        /// and cleared when the transfer reaches its end.
        /// </summary>
        private bool _hasPercentage;
        /// <summary>
        /// Current step text returned by ProgressMessage; RetrieveNodes sets it to empty once the
        /// nodes are read.
        /// </summary>
        private string _message;
        private bool _uploadComplete;

        #region Properties
        /// <summary>
        /// Get/Set the StatusMessage
        /// </summary>
        public string StatusMessage { get; set; }

        /// <summary>
        /// Check is the Loader is connected
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
        }

        /// <summary>
        /// Check if the Loader is Opening
        /// </summary>
        public bool IsOpening
        {
            get { return _isOpening; }
        }

        /// <summary>
        /// Check if the Loader Has Failed
        /// </summary>
        public bool HasFailed
        {
            get { return _hasFailed; }
        }

        /// <summary>
        /// Check if the Loader is Initialized
        /// </summary>
        public bool IsInitialized
        {
            get { return _isInitialized; }
        }

        /// <summary>
        /// Check if the Loader is reporting a progress percentage
        /// </summary>
        public bool HasPercentage
        {
            get { return _hasPercentage; }
        }

        /// <summary>
        /// Created by ConnectToServer and used by every node operation; null before Initialize runs
        /// and again after ClientDispose.
        /// </summary>
        private Dna2Client _client;
        /// <summary>
        /// Nodes found by RetrieveNodes, minus Detector and InstrumentMaster; replaced each time
        /// RetrieveNodes runs.
        /// </summary>
        private VectorDeviceInfo _deviceInfo;
        /// <summary>
        /// Log callback handed to the client; held in a field so the object stays referenced for as
        /// long as the Loader.
        /// </summary>
        Dna2DLib.LogCallback _logCallback;

        /// <summary>
        /// Device Info
        /// </summary>
        public VectorDeviceInfo DeviceInfo
        {
            get { return _deviceInfo; }
        }

        /// <summary>
        /// Get/Set the Percentage Completed
        /// </summary>
        public double Percentage { get; set; }

        /// <summary>
        /// Check to see if the loader has finished uploading the firmware
        /// </summary>
        public bool UploadComplete
        {
            get { return _uploadComplete; }
        }

        #endregion

        #region Public Functions
        /// <summary>
        /// Test to see if the node needs a new bootloader by comparing it to the minimum required version
        /// </summary>
        /// <param name="nodeId">Specify the Node Id</param>
        /// <param name="minBootLoaderVersion">Set the minimum bootloader version</param>
        /// <returns></returns>
        public async Task<bool> RequiresUpgrade(NodeIds nodeId, double minBootLoaderVersion)
        {
            // Reads the ident over the client, so Initialize must have succeeded first;
            // Version.Parse throws if the reported boot loader version is not a parseable version
            // string.
            var ident = await Utils.GetIdentForNode(_client, nodeId);

            // The versions are compared as major.minor numbers, so "1.10" is above 1.9; the minimum
            // is written with the invariant culture and at least one decimal, e.g. 2 as "2.0".
            if (Version.Parse(ident.BootLoaderVersion) < Version.Parse(minBootLoaderVersion.ToString("0.0###", CultureInfo.InvariantCulture)))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Get the Progress Message
        /// </summary>
        public string ProgressMessage()
        {
            return _message;
        }

        /// <summary>
        /// Begin uploading firmware to the target instrument
        /// </summary>
        /// <param name="deviceInfo">Device Info Object</param>
        /// <param name="path">File path to the firmware image</param>
        /// <param name="ct">Cancellation Token</param>
        /// <param name="newFwVersion">Firmware version</param>
        public async Task<int> FirmwareUpgrade(DeviceInfo deviceInfo, string path, CancellationToken ct, string newFwVersion)
        {
            // Calling before Initialize throws instead of touching a client that does not exist
            // yet.
            if (_isInitialized == true)
            {
                try
                {
                    // Both flags are cleared before the run so HasFailed and UploadComplete
                    // describe only this upgrade.
                    _hasFailed = false;
                    _uploadComplete = false;
                    
                    // Returns 1 on any failure, 0 when the node already runs newFwVersion,
                    // otherwise the running success count; a cancellation propagates to the caller
                    // as OperationCanceledException.
                    var success = await UploadImage(deviceInfo, path, ct, newFwVersion);
                    return success;
                }
                catch (OperationCanceledException ex)
                {
                    throw ex;
                }
            }
            else
            {
                throw new Exception("Firmware Loader is not initialized");
            }
        }

        /// <summary>
        /// Begin uploading firmware to the target instrument
        /// </summary>
        /// <param name="path">File path to the firmware image</param>
        /// <param name="ct">Cancellation Token</param>
        public async Task<int> FirmwareUpgradeZynq(string path, CancellationToken ct)
        {
            // Same guard and flag reset as FirmwareUpgrade, but the image path is used as given,
            // with no ident, version or material number lookup.
            if (_isInitialized == true)
            {
                try
                {
                    _hasFailed = false;
                    _uploadComplete = false;

                    var success = await UploadImageZynq(path, ct);
                    return success;
                }
                catch (OperationCanceledException ex)
                {
                    throw ex;
                }
            }
            else
            {
                throw new Exception("Firmware Loader is not initialized");
            }
        }

        /// <summary>
        /// Initializes all the components
        /// </summary>
        public Task Initialize()
        {
            // Repeat calls after a success do nothing. All the work is synchronous and the
            // returned task is already complete.
            if (_isInitialized)
            {
                return Task.FromResult<object>(null);
            }

            // The steps run in a fixed order because each needs the one before: discovery needs a
            // connected client and node retrieval needs discovered devices. If discovery or
            // retrieval fails, _isConnected stays true, so a retry of Initialize skips
            // reconnecting and reuses the same client.
            var connected = ConnectToServer();
            if (!connected)
            {
                _isInitialized = false;
                throw new Exception("Failed to connect to server, the application will now close");
            }

            var discovered = DiscoverDevicesOnServer();
            if (!discovered)
            {
                _isInitialized = false;
                throw new Exception("Failed to discover devices, the application will now close");
            }

            var retrieved = RetrieveNodes();
            if (!retrieved)
            {
                _isInitialized = false;
                throw new Exception("Failed to retrieve nodes, the application will now close");
            }

            LoggerProxy.LogInfo("Starting");
            // Start and ClearActivity run only once nodes are known; _isInitialized is set last so
            // a throw anywhere above leaves the Loader uninitialized.
            _client.Start();

            LoggerProxy.LogInfo(Environment.NewLine);
            _client.ClearActivity();

            _isInitialized = true;
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Bit positions in the node's Status word, numbered from 0 in declaration order;
        /// STATUS_ASSERT_CALLED is bit 12 and STATUS_BOOTLOADER_RUNNING is bit 13, the only two
        /// this class reads.
        /// </summary>
        private enum StatusBits
        {
            STATUS_CORRUPT_CONFIG = 0,
            STATUS_FATAL_ERROR,
            STATUS_CSPIN_FATAL,
            STATUS_I2C_ERROR,
            STATUS_SPI_ERROR,
            STATUS_MISSING_PROXY,
            STATUS_NOT_CALIBRATED,
            STATUS_CAN_TX_MESSAGE_DROPPED,
            STATUS_CAN_RX_MESSAGE_DROPPED,
            STATUS_QP_MESSAGE_DROPPED,
            STATUS_UNKNOWN_ERROR,
            STATUS_CONFIG_BAD_VERSION,
            STATUS_ASSERT_CALLED,
            STATUS_BOOTLOADER_RUNNING,
            STATUS_HSI_CLOCK_IN_USE,
            STATUS_CONFIG_NOT_STANDARD
        }

        /// <summary>
        /// Establish a connection with the Dna2 Server
        /// </summary>
        private bool ConnectToServer()
        {
            // A second call while connected returns at once and keeps the existing client.
            if (_isConnected)
            {
                return true;
            }

            _message = "Connecting to Server";
            // The client is built from config.json in the configured folder.
            var i = System.IO.Path.Combine(_dna2ConfigPath, "config.json");
            _client = new Dna2Client(i);
            _logCallback = new Dna2DLib.LogCallback();
            _logCallback.disownMemory();
            _client.SetCallbackLog(_logCallback);
            _client.SetLogType(LogTypes.Sync);
            _client.SetDebugVerbosity(LogLevel.Info, LogLevel.Info);
            // The interface must be chosen before Connect; for a connection type not listed in the
            // switch no interface is set before connecting.
            ConfigureCommunicationProtocol();

            LoggerProxy.LogInfo("Connecting");
            _isConnected = _client.Connect();

            if (!_isConnected)
            {
                LoggerProxy.LogInfo("Error: Unable to Connect");
            }

            return _isConnected;
        }

        /// <summary>
        /// Configure Interface
        /// </summary>
        private void ConfigureCommunicationProtocol()
        {
            // CAN uses channel A at 500 kbit/s, Ethernet uses the connection's IP with
            // _portNumber, and RS-232 uses the connection's port at 921600 baud.
            switch (_connection.ConnectionType)
            {
                case InstrumentConnections.CanBus:
                    LoggerProxy.LogInfo("Using CAN interface");
                    _client.UseCanKomodo(CanBitrateHz.BitRate500k, CanChannel.A);
                    break;
                case InstrumentConnections.Ethernet:
                    LoggerProxy.LogInfo("Using ETHERNET interface");
                    _client.UseNet(_connection.IP, _portNumber);
                    break;
                case InstrumentConnections.Rs232:
                    LoggerProxy.LogInfo("Using UART interface");
                    _client.UseRs232Async(_comPort, Rs232Baudrate.BaudRate921600);
                    break;
            }
        }

        /// <summary>
        /// Instruct the server to discovery all nodes
        /// </summary>
        private bool DiscoverDevicesOnServer()
        {
            LoggerProxy.LogInfo("Discovering devices");
            _message = "Discovering devices";

            // The value 200 is passed straight to the client's discovery call; a false result
            // makes Initialize throw.
            var discovered = _client.DiscoverDevices(200);
            if (!discovered)
            {
                LoggerProxy.LogInfo("Error: Discovery failed");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Retrieve all nodes
        /// </summary>
        private bool RetrieveNodes()
        {
            _message = "Retrieving Nodes";
            var nodes = _client.GetNodeInfo();
            // An empty node list counts as failure so Initialize stops; a list holding only
            // Detector or InstrumentMaster still succeeds and leaves DeviceInfo empty.
            if (nodes.Count == 0)
            {
                LoggerProxy.LogInfo("Cannot find Node info");
                return false;
            }

            // A new list replaces the old one, so anyone holding the earlier DeviceInfo keeps the
            // previous set of nodes.
            _deviceInfo = new VectorDeviceInfo();

            foreach (var deviceInfo in nodes)
            {
                // Detector and InstrumentMaster are not added to DeviceInfo, so they are never
                // offered for a normal upgrade or reset through this list.
                if (deviceInfo.NodeId != NodeIds.Detector &&
                    deviceInfo.NodeId != NodeIds.InstrumentMaster)
                {
                    _deviceInfo.Add(deviceInfo);
                    LoggerProxy.LogInfo(string.Format("Found Node: {0}", deviceInfo.NodeId));
                }
            }
            _message = string.Empty;
            return true;
        }

        /// <summary>
        /// Upload firmware
        /// </summary>
        private async Task<int> UploadImage(DeviceInfo deviceInfo, string firmwarePath, CancellationToken ct, string newFwVersion)
        {
            // Percentage carries no meaning until TransferFirmwareImage sets _hasPercentage.
            _hasPercentage = false;
            var ident = await Utils.GetIdentForNode(_client, deviceInfo.NodeId);

            if (ident == null)
            {
                string message = string.Format("Failed to get the board ident from node {0}", deviceInfo.NodeId);
                LoggerProxy.LogInfo(message);
                StatusMessage = message;
                _hasFailed = true;
                return 1;
            }

            LogIdent(deviceInfo, ident);

            // Versions are compared as exact strings, so "1.2" and "1.2.0" differ and the upload
            // goes ahead. A match counts as complete and returns 0 without incrementing
            // _totalProcessed.
            if (ident.FwVersion == newFwVersion)
            {
                string message = "Update is not performed! Firmware versions are identical (FwVer:" + newFwVersion + ").";
                StatusMessage = message;
                LoggerProxy.LogInfo(message);
                _uploadComplete = true;
                return 0;
            }

            if (string.IsNullOrEmpty(ident.MaterialNumber))
            {
                string message = string.Format("The Material Number is not set for node {0}", deviceInfo.NodeId);
                LoggerProxy.LogInfo(message);
                StatusMessage = message;
                _hasFailed = true;
                return 1;
            }

            LoggerProxy.LogInfo(string.Format("Looking for new FW image for: {0}", deviceInfo.NodeId));
            // When Item1 is false no image was found and Item2 holds the error text; otherwise
            // Item2 is the path, which is still checked for empty and for existence below.
            var firmwareFile = FilePathGenerator.GetPathToFirmwareImage(deviceInfo.NodeId.ToString(), ident.MaterialNumber, firmwarePath);

            if (!firmwareFile.Item1)
            {
                LoggerProxy.LogInfo(firmwareFile.Item2);
                StatusMessage = firmwareFile.Item2;
                _hasFailed = true;
                return 1;
            }

            var filePath = firmwareFile.Item2;

            if (filePath == string.Empty)
            {
                string message = string.Format("Error getting firmware upgrade filepath for: {0}", deviceInfo.NodeId);
                LoggerProxy.LogInfo(message);
                StatusMessage = message;
                _hasFailed = true;
                return 1;
            }

            if (!System.IO.File.Exists(filePath))
            {
                string message = string.Format("Cannot find FW from specified path: {0}", filePath);
                LoggerProxy.LogInfo(message);
                StatusMessage = message;
                _hasFailed = true;
                return 1;
            }

            LoggerProxy.LogInfo(Environment.NewLine);
            _message = "Opening Firmware image";
            LoggerProxy.LogInfo(_message);

            // The holder is built with _cpuDef and later supplies chunk zero, the following chunks
            // and the sequence count to TransferFirmwareImage.
            var imageHolder = new ImageHolder(_cpuDef);
            _isOpening = true;

            var fileOpened = imageHolder.LoadImageFromFile(filePath);

            // Cancellation is checked after the file load and before the node is contacted, so a
            // cancel here leaves the node untouched.
            ct.ThrowIfCancellationRequested();

            if (!fileOpened)
            {
                string message = string.Format("Error: Could not open firmware image: {0}", filePath);
                LoggerProxy.LogInfo(message);
                StatusMessage = message;
                _hasFailed = true;
                return 1;
            }
            _isOpening = false;

            LoggerProxy.LogInfo(Environment.NewLine);
            _message = "Uploading Firmware image";
            LoggerProxy.LogInfo(string.Format("Uploading image to: {0}", deviceInfo.NodeId));
            LoggerProxy.LogInfo(string.Format("New Image = {0}", filePath));

            var node = _client.GetNode(deviceInfo.NodeId);

            try
            {
                // Returns false on a bootloader or transfer failure; a cancellation inside it
                // propagates out of this method unchanged.
                var transfered = TransferFirmwareImage(deviceInfo.NodeId, node, imageHolder, ct);
                if (transfered)
                {
                    StatusMessage = "Transfer Successful";
                    LoggerProxy.LogInfo("Transfer Successful!");
                    _uploadComplete = true;
                }
                else
                {
                    StatusMessage = "Transfer Failed";
                    LoggerProxy.LogInfo("Error: Transfer Failed.");
                    _hasFailed = true;
                    return 1;
                }
            }
            catch (OperationCanceledException ex)
            {
                throw ex;
            }

            LoggerProxy.LogInfo(Environment.NewLine);
            // Reached only after an accepted transfer.
            _totalProcessed++;

            return _totalProcessed;
        }

        /// <summary>
        /// Upload firmware
        /// </summary>
        private async Task<int> UploadImageZynq(String firmwarePath, CancellationToken ct)
        {
            _hasPercentage = false;

            LoggerProxy.LogInfo(string.Format("Looking for new FW image for: {0}", NodeIds.InstrumentMaster));

            // Only existence is checked; the file is not parsed here but handed whole to the
            // transfer call.
            if (!System.IO.File.Exists(firmwarePath))
            {
                string message = string.Format("Cannot find FW from specified path: {0}", firmwarePath);
                LoggerProxy.LogInfo(message);
                StatusMessage = message;
                _hasFailed = true;
                return 1;
            }

            LoggerProxy.LogInfo(Environment.NewLine);
            // Both progress messages are set back to back because this path has no separate image
            // loading step.
            _message = "Opening Firmware image";
            LoggerProxy.LogInfo(_message);
            LoggerProxy.LogInfo(Environment.NewLine);
            _message = "Uploading Firmware image";
            LoggerProxy.LogInfo(string.Format("Uploading image to: {0}", NodeIds.InstrumentMaster));
            LoggerProxy.LogInfo(string.Format("New Image = {0}", firmwarePath));

            var node = _client.GetNode(NodeIds.InstrumentMaster);

            try
            {
                // Uses the file-path overload, which skips the bootloader reset, the status
                // polling and the chunking.
                var transfered = TransferFirmwareImage(NodeIds.InstrumentMaster, node, firmwarePath, ct);
                if (transfered)
                {
                    StatusMessage = "Transfer Successful";
                    LoggerProxy.LogInfo("Transfer Successful!");
                    _uploadComplete = true;
                }
                else
                {
                    StatusMessage = "Transfer Failed";
                    LoggerProxy.LogInfo("Error: Transfer Failed.");
                    _hasFailed = true;
                    return 1;
                }
            }
            catch (OperationCanceledException ex)
            {
                throw ex;
            }

            LoggerProxy.LogInfo(Environment.NewLine);
            _totalProcessed++;

            return _totalProcessed;
        }

        /// <summary>
        /// Resets a single node
        /// </summary>
        /// <param name="nodeId">Node that will be reset</param>
        public void ResetOneNode(NodeIds nodeId)
        {
            var node = _client.GetNode(nodeId);
            // No check against DeviceInfo is made here, unlike ResetNodes; the node is reset with
            // _resetKey.
            node.GetGlobalSvc().SystemReset(_resetKey);
        }

        /// <summary>
        /// Resets all the nodes
        /// </summary>
        public void ResetNodes()
        {
            // The two excluded nodes are not reset here. InstrumentMaster has its own ResetZynq.
            foreach (var deviceInfo in _deviceInfo)
            {
                // DeviceInfo is filled by RetrieveNodes, so this must follow a successful
                // Initialize.
                if (deviceInfo.NodeId != NodeIds.InstrumentMaster &&
                    deviceInfo.NodeId != NodeIds.Detector)
                {
                    var node = _client.GetNode(deviceInfo.NodeId);
                    node.GetGlobalSvc().SystemReset(_resetKey);
                }
            }
        }

        /// <summary>
        /// Resets the Instrument Master (Zynq)
        /// </summary>
        public void ResetZynq()
        {
            // Same reset key as the other reset methods, aimed only at InstrumentMaster.
            var node = _client.GetNode(NodeIds.InstrumentMaster);
            node.GetGlobalSvc().SystemReset(_resetKey);
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Log the info in the ident
        /// </summary>
        /// <param name="device">Device Object</param>
        /// <param name="ident">Specify the Node Ident</param>
        private void LogIdent(DeviceInfo device, Ident ident)
        {
            LoggerProxy.LogInfo(Environment.NewLine);
            LoggerProxy.LogInfo("///////////////////////////////////////////////////////");
            LoggerProxy.LogInfo(string.Format("Upgrade: {0}", device.NodeId));
            // CanID and ConfigurationVersion are printed in lowercase hex, so a CanID of 31 logs
            // as 0x1f; BootLoaderVersion is printed as reported, behind a 0x prefix.
            LoggerProxy.LogInfo(string.Format("Node CAN ID: 0x{0}", ident.CanID.ToString("x")));
            LoggerProxy.LogInfo(string.Format("Node DIR Number: {0}", ident.DIR_Number));
            LoggerProxy.LogInfo(string.Format("Current FirmwareVersion: {0}", ident.FwVersion));
            LoggerProxy.LogInfo(string.Format("Node ConfigurationVersion: 0x{0}", ident.ConfigurationVersion.ToString("x")));
            LoggerProxy.LogInfo(string.Format("BootLoader Version: 0x{0}", ident.BootLoaderVersion));
            LoggerProxy.LogInfo(string.Format("Material Number: {0}", ident.MaterialNumber));
            LoggerProxy.LogInfo(string.Format("Serial Number: {0}", ident.SerialNumber));
        }

        /// <summary>
        /// Log the current local time
        /// </summary>
        private void LogCurrentTime()
        {
            // Local time, written as two lines: the date as month/day/year and the time in 24-hour
            // form, each prefixed with "> ".
            var currentTime = DateTime.Now;
            LoggerProxy.LogInfo(currentTime.ToString("> MM/dd/yyyy"));
            LoggerProxy.LogInfo(currentTime.ToString("> HH:mm:ss"));
        }

        /// <summary>
        /// Transfer the Firmware Image
        /// </summary>
        /// <param name="id">Node Id</param>
        /// <param name="node">Node Object</param>
        /// <param name="image">The Image Holder</param>
        /// <param name="ct">Cancellation Token</param>
        /// <returns></returns>
        private Boolean TransferFirmwareImage(NodeIds id, Node node, ImageHolder image, CancellationToken ct)
        {
            // Set first so callers start reading Percentage; it is cleared only on the paths that
            // reach the end of the method.
            _hasPercentage = true;
            // Starts non-zero so the chunk-zero loop runs at least once; a zero return from
            // Transfer means the chunk was accepted.
            uint sequenceNumber = 0xFF;
            const int timeOutWait = 500; //ms
            var totalAttempts = 0;

            var count = 0;

            LoggerProxy.LogInfo(string.Format("{0}Begin Image Upload...", Environment.NewLine));
            LogCurrentTime();

            LoggerProxy.LogInfo("Image Size = " + image.GetImageSize());
            LoggerProxy.LogInfo("Chunks to send = " + image.TotalSequences);

            // Resets the node with a fixed key, not _resetKey, and then polls for the bootloader
            // bit; nothing is sent until the node reports it.
            node.GetGlobalSvc().SystemReset(0xB007B007);

            var stayInBootloader = false;
            const int numOfAttempts = 3;
            // Up to three polls, each after a 500 ms wait, so the node has about 1.5 s to enter
            // the bootloader. An assertion flagged in any poll is read back and logged as UTF-8
            // text, and polling continues.
            for (var i = 0; i < numOfAttempts; i++)
            {
                Thread.Sleep(TimeSpan.FromMilliseconds(timeOutWait));
                var status = node.GetGlobalSvc().GetStatus().ParameterByNameAsValue("Status").uint32;
                stayInBootloader = BitManipulation.IsBitSet(status, (int)StatusBits.STATUS_BOOTLOADER_RUNNING);

                if (BitManipulation.IsBitSet(status, (int)StatusBits.STATUS_ASSERT_CALLED))
                {
                    var assertMessage = node.BulkCmdReadAssertion().AssertMessage();
                    var message = System.Text.Encoding.UTF8.GetString(assertMessage.ToArray());
                    LoggerProxy.LogInfo(String.Format("{0} asserted: {1}", id, message));
                }

                if (stayInBootloader)
                {
                    LoggerProxy.LogInfo(String.Format("{0} is in the bootloader", id));
                    break;
                }
            }

            if (!stayInBootloader)
            {
                LoggerProxy.LogInfo(String.Format("{0} is not in the bootloader", id));
                return false;
            }

            // Chunk zero is sent first with its own retry loop of up to three attempts; Percentage
            // is set to 1 so progress shows before any numbered chunk goes out.
            var data = image.GetChunkZero();
            // dynamic makes node.Transfer pick its overload from the runtime enum type returned
            // for this node, since each node has its own transfer-type enum.
            dynamic transferType = GetFirmwareTransferType(id);

            Percentage = 1;
            while (sequenceNumber != 0 && totalAttempts < 3)
            {
                ct.ThrowIfCancellationRequested();
                sequenceNumber = node.Transfer(transferType, data);
                if (sequenceNumber != 0)
                {
                    totalAttempts++;
                    LoggerProxy.LogInfo("CRC Failed Sequ 0: " + sequenceNumber);
                }
                else
                {
                    count = count + data.Count;
                }
            }

            // Three rejected tries of chunk zero end the upload before any numbered chunk is sent.
            if (totalAttempts >= 3)
            {
                return false;
            }

            totalAttempts = 0;

            // Chunks are numbered from 1 to TotalSequences. With 200 sequences, Percentage updates
            // at 8, 16 and so on, giving 4.00 at 8 and 100.00 at 200.
            for (uint seqNum = 1; seqNum <= image.TotalSequences; seqNum++)
            {
                ct.ThrowIfCancellationRequested();
                // Set non-zero so the inner loop runs; if the chunk is empty the loop breaks with
                // this value and the method returns false.
                sequenceNumber = 0xFF;

                if (seqNum % 8 == 0)
                {
                    Percentage = ((double)seqNum / (double)image.TotalSequences) * 100;
                    LoggerProxy.LogInfo(String.Format("Percent Done: {0:0.00}", Percentage));
                }

                // This tests the attempts left over from the previous chunk, so three failures
                // there end the upload here. The last chunk has no next pass, and its non-zero
                // sequenceNumber makes the final return false instead.
                if (totalAttempts >= 3)
                    return false;

                totalAttempts = 0;

                data = image.GetNextChunk();
                if (data.Count == 0)
                {
                    LoggerProxy.LogInfo("Error: Chuck is empty");
                    break;
                }

                // Up to three tries per chunk, and a chunk that fails once or twice and then
                // succeeds still counts. A return of 4 aborts at once without further tries.
                while (sequenceNumber != 0 && totalAttempts < 3 && data.Count > 0)
                {
                    sequenceNumber = 0;
                    sequenceNumber = node.Transfer(transferType, data);

                    if (sequenceNumber != 0)
                    {
                        totalAttempts++;
                        LoggerProxy.LogInfo("CRC Failed Sequ 0: " + sequenceNumber);
                        if (sequenceNumber == 4)
                        {
                            LoggerProxy.LogInfo("Flash write failed. Aborting firmware update");
                            return false;
                        }
                    }
                    else
                    {
                        // Counts only bytes of accepted chunks, so the logged total leaves out
                        // retried sends.
                        count = count + data.Count;
                    }
                }
            }

            LogCurrentTime();
            LoggerProxy.LogInfo("Image upload complete");
            LoggerProxy.LogInfo("Total bytes sent: " + count);

            Percentage = 0.00;
            _hasPercentage = false;
            // True only when the last transfer was accepted; with zero numbered chunks this is the
            // result of chunk zero.
            return (sequenceNumber == 0);
        }

        /// <summary>
        /// Transfer the Firmware Image
        /// </summary>
        /// <param name="id">Node Id</param>
        /// <param name="node">Node Object</param>
        /// <param name="filePath">Specify the file path to the firmware image</param>
        /// <param name="ct">Cancellation Token</param>
        private Boolean TransferFirmwareImage(NodeIds id, Node node, string filePath, CancellationToken ct)
        {
            // The whole file goes in one Transfer call with up to three attempts. There is no
            // bootloader reset or status poll, and Percentage is never advanced, only reset to 0
            // at the end.
            _hasPercentage = true;
            uint sequenceNumber = 0xFF;
            var totalAttempts = 0;

            LoggerProxy.LogInfo(string.Format("{0}Begin Image Upload...", Environment.NewLine));
            LogCurrentTime();

            dynamic transferType = GetFirmwareTransferType(id);

            while (sequenceNumber != 0 && totalAttempts < 3)
            {
                ct.ThrowIfCancellationRequested();
                sequenceNumber = node.Transfer(transferType, filePath);
                if (sequenceNumber != 0)
                {
                    totalAttempts++;
                    LoggerProxy.LogInfo("CRC Failed Sequ 0: " + sequenceNumber);
                }
            }

            if (totalAttempts >= 3)
            {
                return false;
            }

            LogCurrentTime();
            LoggerProxy.LogInfo("Image upload complete");
            Percentage = 0.00;
            _hasPercentage = false;
            return (sequenceNumber == 0);
        }

        /// <summary>
        /// Get the Firmware Transfer Type
        /// </summary>
        private Object GetFirmwareTransferType(NodeIds id)
        {
            // Each node has its own enum of bulk transfer types, so the firmware-update value is
            // chosen per node and boxed as object. Nodes not listed here, such as Detector, throw
            // ApplicationException, which TransferFirmwareImage does not catch.
            switch (id)
            {
                case NodeIds.AxisX:
                    return AxisXBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.AxisY:
                    return AxisYBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.AxisZ:
                    return AxisZBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.PistonPump1:
                    return PistonPump1BulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.PistonPump2:
                    return PistonPump2BulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.DetectorLedDrive:
                    return DetectorLedDriveBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.DGFluidicsController:
                    return DGFluidicsControllerBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.DRFluidicsController:
                    return DRFluidicsControllerBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.DGLocalController:
                    return DGLocalControllerBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.TCLocalController:
                    return TCLocalControllerBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.HandlerXAxis:
                    return HandlerXAxisBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.HandlerYAxis:
                    return HandlerYAxisBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.HandlerZAxis:
                    return HandlerZAxisBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.TCEjector:
                    return TCEjectorBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.EntryHotel:
                    return EntryHotelBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.ExitHotel:
                    return ExitHotelBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.BottleAndFanController:
                    return BottleAndFanControllerBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.BusSentinel:
                    return BusSentinelBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.PowerCanDist:
                    return PowerCanDistBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.FrontDoorBoard:
                    return FrontDoorBoardBulkTransferTypes.BulkTypeFirmwareUpdate;

                case NodeIds.InstrumentMaster:
                    return InstrumentMasterBulkTransferTypes.BulkTypeFirmwareUpdate;
            }

            throw new ApplicationException(string.Format("Unrecognized node id {0}", id));

        }

        /// <summary>
        /// Disconnect from the Dna2 server
        /// </summary>
        public void Disconnect()
        {
            // Needs _client, so call it before ClientDispose; when the client reports no
            // connection nothing happens and _isConnected is left as it is.
            if (_client.IsConnected)
            {
                LoggerProxy.LogInfo("Disconnecting from server");
                _client.Disconnect();
                _isConnected = false;
            }
        }

        public void ClientDispose()
        {
            // Drops the client reference only and disconnects nothing, so Disconnect should come
            // first.
            _client = null;
        }
        #endregion



    }
}
